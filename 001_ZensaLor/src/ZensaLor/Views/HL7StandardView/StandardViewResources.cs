/*
 * Constant captions, column keys and messages of the HL7 standard view; as const values, they are
 * compiled into the code that uses them.
 */
namespace ZensaLor.Views.HL7StandardView
{
    /// <summary>The texts of the HL7 standard view; the sort keys equal its column headers.</summary>
    internal static class StandardViewResources
    {
        public const string HL7Standard = "HL7 Standard";
        public const string TabCaption = "HL7 Standard";
        /// <summary>
        /// The trailing space lets a version number be appended directly.
        /// </summary>
        public const string Version = "Version ";
        public const string Key = "Key";
        public const string Description = "Description";
        public const string DataType = "DataType";
        public const string Table = "Table";
        public const string ItemNo = "ItemNo";
        public const string CodeTable = "No code table";
        /// <summary>
        /// {0} is a composite-format placeholder that string.Format fills.
        /// </summary>
        public const string CodeTableV = "Table {0}";
        public const string NoTableValue = "-";
        public const string NoTableDescription = "No code table for this item";
    }
}
