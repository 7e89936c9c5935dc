/*
 * Generates made-up US patient demographics, drawing every value from one seeded Random so that a
 * key fixes the whole sequence. Create turns the key into a seed, NextPerson draws the person's
 * fields in a fixed order, and Pick and Digits consume further draws from that same generator.
 */
using System;

namespace ZensaLor.Core
{
    /// <summary>
    /// Makes up people for test messages. Generators created with the same key make the same people in the same order.
    /// </summary>
    public class DataGenerator
    {
        private static readonly string[] MaleNames = { "JAMES", "JOHN", "ROBERT", "MICHAEL", "WILLIAM", "DAVID", "RICHARD", "JOSEPH", "THOMAS", "CHARLES" };
        private static readonly string[] FemaleNames = { "MARY", "PATRICIA", "JENNIFER", "LINDA", "ELIZABETH", "BARBARA", "SUSAN", "JESSICA", "SARAH", "KAREN" };
        private static readonly string[] FamilyNames = { "SMITH", "JOHNSON", "WILLIAMS", "BROWN", "JONES", "GARCIA", "MILLER", "DAVIS", "WILSON", "ANDERSON", "TAYLOR", "MOORE" };
        private static readonly string[] Streets = { "MAIN ST", "OAK AVE", "PINE RD", "MAPLE DR", "CEDAR LN", "ELM ST" };
        /// <summary>
        /// Each row pairs a city with its state code, so picking one row index keeps the city and
        /// state consistent.
        /// </summary>
        private static readonly string[,] Cities = { { "SPRINGFIELD", "IL" }, { "FRANKLIN", "TN" }, { "GREENVILLE", "SC" }, { "BRISTOL", "CT" }, { "SALEM", "OR" } };

        private readonly Random _random;

        private DataGenerator(int seed)
        {
            _random = new Random(seed);
        }

        public static DataGenerator Create(string key)
        {
            // String hash in the style of 17 and 31: key "AB" gives 17*31+65=592, then
            // 592*31+66=18418; a null or empty key gives 17.
            int seed = 17;
            // unchecked lets long keys wrap around int instead of throwing when the build checks
            // arithmetic.
            foreach (char c in key ?? string.Empty)
                seed = unchecked(seed * 31 + c);
            return new DataGenerator(seed);
        }

        /// <summary>
        /// A new person of the given sex (any when <see cref="Sex.Any" />), with HL7-formatted birth date and sex
        /// </summary>
        public Person NextPerson(Sex sex = Sex.Any)
        {
            // Resolving Any draws an extra random number, so a key with Sex.Any yields different
            // later values than the same key with an explicit sex.
            if (sex == Sex.Any)
                sex = _random.Next(2) == 0 ? Sex.Male : Sex.Female;
            string[] givenNames = sex == Sex.Male ? MaleNames : FemaleNames;
            int city = _random.Next(Cities.GetLength(0));
            // Values depend on the order of _random calls, so reordering these assignments changes
            // every person for a key. Birth dates lie 0 to 32849 days after 1930-01-01; an offset
            // of 1 gives "19300102".
            return new Person
                       {
                           Identifier = Digits(7),
                           FamilyName = Pick(FamilyNames),
                           GivenName = Pick(givenNames),
                           MiddleName = ((char)('A' + _random.Next(26))).ToString(),
                           BirthDate = new DateTime(1930, 1, 1).AddDays(_random.Next(90 * 365)).ToString("yyyyMMdd"),
                           Sex = sex == Sex.Male ? "M" : "F",
                           SSN = Digits(3) + "-" + Digits(2) + "-" + Digits(4),
                           HomeNumber = "(555)555-" + Digits(4),
                           WorkNumber = "(555)555-" + Digits(4),
                           Address = new Address
                                         {
                                             MailingAddress = (1 + _random.Next(9999)) + " " + Pick(Streets),
                                             City = Cities[city, 0],
                                             StateOrProvince = Cities[city, 1],
                                             ZipOrPostalCode = Digits(5),
                                             Country = "USA"
                                         }
                       };
        }

        private string Pick(string[] values)
        {
            return values[_random.Next(values.Length)];
        }

        /// <summary>
        /// Building characters keeps leading zeros, so Digits(2) can return "07".
        /// </summary>
        private string Digits(int count)
        {
            var chars = new char[count];
            for (int i = 0; i < count; i++)
                chars[i] = (char)('0' + _random.Next(10));
            return new string(chars);
        }
    }
}
