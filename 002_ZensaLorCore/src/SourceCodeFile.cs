/*
 * Pairs a path with its source code text in two settable properties.
 */
namespace ZensaLor.Core
{
    public class SourceCodeFile
    {
        public string Path { get; set; }
        public string SourceCode { get; set; }
    }
}
