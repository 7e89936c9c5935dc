namespace ZensaLor.Profile
{
    /// <summary>
    /// The kind of a code table (<see cref="CodeTable.CodeTableTypeId"/>).
    /// </summary>
    public enum TableType : short
    {
        Unknown = 0,
        User = 1,
        HL7 = 2
    }
}
