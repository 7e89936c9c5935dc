/*
 * Recognizes streams through CanHandle and turns a named stream into message sources, reporting
 * progress and asking for passwords.
 */
using System.Collections.Generic;
using System.IO;

namespace ZensaLor.Core
{
    public interface IStreamFactory
    {
        bool CanHandle(Stream stream);
        IEnumerable<IMessageSource> GetSources(string name, Stream stream, ProgressDelegate resultsDelegate, IPasswordProvider passwordProvider);
        string Name { get; }
        string FileExtension { get; }
    }
}
