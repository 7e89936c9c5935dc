using System.Collections.Generic;
using ZensaLor.Core;

namespace ZensaLor.Profile
{
    /// <summary>
    /// Hands out the documentation providers. The one set of definitions there is comes from Core's
    /// typed segments (<see cref="HL7DocumentationProvider"/>), named "HL7 2.5.1".
    /// </summary>
    public static class HL7DocumentationProviderFactory
    {
        public const string DefaultProviderName = "HL7 2.5.1";

        private static readonly object Sync = new object();
        private static HL7DocumentationProvider defaultProvider;

        /// <summary>
        /// Builds the definitions ahead of their first use (the app runs this in the background at start).
        /// </summary>
        public static void Initialize()
        {
            var provider = DefaultDocumentProvider;
        }

        public static IDocumentationProvider DefaultDocumentProvider
        {
            get
            {
                lock (Sync)
                {
                    return defaultProvider ?? (defaultProvider = new HL7DocumentationProvider("2.5.1"));
                }
            }
        }

        /// <summary>
        /// The names of the providers, as <see cref="GetOrCreateProvider"/> takes them.
        /// </summary>
        public static IEnumerable<string> GetDocumentProviders()
        {
            return new[] { DefaultProviderName };
        }

        public static IDocumentationProvider GetOrCreateProvider(string name)
        {
            return DefaultDocumentProvider;
        }

        /// <summary>
        /// The provider for the messages of a collection.
        /// </summary>
        public static IDocumentationProvider DocumentProvider(MessageCollection messages)
        {
            return DefaultDocumentProvider;
        }
    }
}
