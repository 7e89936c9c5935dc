using ZensaLor.Core.Hl7;
using ZensaLor.Profile;

namespace ZensaLor.Views.HL7StandardView
{
    /// <summary>A field or component of the HL7 standard, as the standard view lists it.</summary>
    internal sealed class HL7QueryResults
    {
        /// <param name="documentation">The definitions the item comes from (for its code table).</param>
        /// <param name="path">Where the item is.</param>
        /// <param name="member">The field, or the component of a field's data type.</param>
        public HL7QueryResults(IDocumentationProvider documentation, HL7Path path, IDataTypeMember member)
        {
            Path = path;
            Description = member.Description ?? string.Empty;
            Field = member as Field ?? new Field
            {
                Description = member.Description,
                DataType = member.DataType,
                CodeTableName = member.CodeTableName,
                Reference = member.Reference
            };
            Table = string.IsNullOrEmpty(member.CodeTableName) ? null : documentation.GetCodeTable(member.CodeTableName);
        }

        public HL7Path Path { get; }

        public string Description { get; }

        /// <summary>Gets the field; for a component, a field made of the component's definition.</summary>
        public Field Field { get; }

        public CodeTable Table { get; }
    }
}
