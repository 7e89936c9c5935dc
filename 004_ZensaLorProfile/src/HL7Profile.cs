namespace ZensaLor.Profile
{
    /// <summary>
    /// A named HL7 standard profile: the definitions <see cref="HL7Xml"/> names a message's parts by.
    /// </summary>
    public class HL7Profile
    {
        public HL7Profile(string name, IDocumentationProvider definitions)
        {
            Name = name;
            Definitions = definitions;
        }

        public string Name { get; }

        public IDocumentationProvider Definitions { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
