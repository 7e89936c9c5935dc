using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZensaLor.Core
{
    /// <summary>
    /// Rows of caret-separated values, loaded from a file or a list, from which random rows or
    /// single values are drawn.
    /// </summary>
    public class UserDictionary
    {
        private static readonly char[] sep = new[] { '^' };
        private static readonly string[] emptyStrArray = new string[0];

        private readonly System.Random _random = new System.Random();

        /// <summary>Instantiates a UserDictionary from a delimited text file.</summary>
        /// <param name="basename">Name of file without extension.</param>
        /// <param name="location">Directory containing the file.</param>
        /// <param name="extension">Extension of file (no dot.)</param>
        internal UserDictionary(string basename, string location, string extension)
        {
            // The capacity only presizes the list; files of any length still load.
            Values = new List<string[]>(5000);
            var filePath = Path.Combine(location, basename + "." + extension);
            if (!File.Exists(filePath))
                throw new Exception(string.Format("User dictionary file '{0}' was not found.", filePath));

            using (var r = new StreamReader(filePath))
            {
                var line = r.ReadLine();
                while (line != null)
                {
                    // Rows may differ in length. An empty line becomes a one-element row holding
                    // an empty string.
                    Values.Add(line.Split(sep));
                    line = r.ReadLine();
                }
            }
        }

        internal UserDictionary(List<string> lines)
        {
            Values = new List<string[]>(5000);
            lines.ForEach(l => Values.Add(l.Split(sep)));
        }

        /// <summary>Returns a random row from this UserDictionary.</summary>
        /// <returns>A random row from this dictionary or an empty array if it contains no rows.</returns>
        public string[] GetRandomRow()
        {
            if (Values.Count == 0)
                return emptyStrArray;

            // The upper bound is exclusive, so the index always falls inside Values.
            var randomIndex = _random.Next(0, Values.Count);
            // The stored array itself is returned, so changes made by the caller alter this
            // dictionary.
            return Values[randomIndex];
        }

        /// <summary>Retreive a random value from this user dictionary.</summary>
        /// <param name="columnIndex">The zero-based index of the returned word from each row.</param>
        /// <returns>A random word.</returns>
        public string GetRandomValue(int columnIndex)
        {
            var row = GetRandomRow();
            // Null is returned both for an empty dictionary and for a column the chosen row does
            // not have.
            return row == null || columnIndex < 0 || columnIndex >= row.Length ? null : row[columnIndex];
        }

        public List<string[]> Values { get; private set; }
    }
}
