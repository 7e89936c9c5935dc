/*
 * Holds a postal location as six separate free-text parts, plus one shared instance whose parts
 * are all empty strings.
 */
namespace ZensaLor.Core
{
    public class Address
    {
        /// <summary>
        /// One instance is shared by every reader, and each part starts as an empty string rather
        /// than null, so string operations on its parts need no null check.
        /// </summary>
        public static Address Default = new Address
                                            {
                                                MailingAddress = "",
                                                City = "",
                                                StateOrProvince = "",
                                                ZipOrPostalCode = "",
                                                Country = "",
                                                OtherGeographicDesignation = ""
                                            };
        public string MailingAddress { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string ZipOrPostalCode { get; set; }
        public string Country { get; set; }
        public string OtherGeographicDesignation { get; set; }
    }
}
