using System.Collections.Generic;
using System.IO;
using ZensaLor.Core;

namespace ZensaLor.Sqlite
{
    /// <summary>
    /// This factory checks new files with the .log extension to see if they are compatible with the
    /// Cloverleaf log format.
    /// </summary>
    public class CloverleafStreamFactory : IStreamFactory
    {
        /// <summary>
        /// Checks whether the stream is a file that looks like a Cloverleaf log database.
        /// </summary>
        public bool CanHandle(Stream stream)
        {
            return SqliteMessageSource.IsSqliteFile(stream);
        }
        
        /// <summary>Creates a set of message sources for the given stream.</summary>
        /// <param name="name">The user-friendly name of the source.</param>
        /// <param name="stream">The stream to attempt to parse.</param>
        /// <param name="resultsDelegate">To report progress.</param>
        /// <param name="passwordProvider">The password source for the encrypted database.</param>
        /// <returns>A set of message sources for the given stream.</returns>
        public IEnumerable<IMessageSource> GetSources(string name, Stream stream, ProgressDelegate resultsDelegate, IPasswordProvider passwordProvider)
        {
            yield return new SqliteMessageSource(name);
        }
        
        /// <summary>The name of this factory for displaying in the user interface.</summary>
        public string Name
        {
            get { return "Cloverleaf Log Factory"; }
        }

        /// <summary>The file extension that this factory can understand.</summary>
        public string FileExtension
        {
            get { return ".log"; }
        }
    }
}
