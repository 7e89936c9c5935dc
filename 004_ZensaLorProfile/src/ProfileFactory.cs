using System.Collections.Generic;
using System.Linq;

namespace ZensaLor.Profile
{
    /// <summary>
    /// The HL7 standard profiles, one per documentation provider.
    /// </summary>
    public static class ProfileFactory
    {
        /// <summary>
        /// The names of the standards there are profiles for.
        /// </summary>
        public static IEnumerable<string> HL7Stardards => HL7DocumentationProviderFactory.GetDocumentProviders().ToList();

        public static HL7Profile GetProfile(string name)
        {
            return new HL7Profile(name, HL7DocumentationProviderFactory.GetOrCreateProvider(name));
        }
    }
}
