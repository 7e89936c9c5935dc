namespace ZensaLor.Profile
{
    /// <summary>
    /// A member of a definition that has a data type: a segment's field or a data type's component.
    /// </summary>
    public interface IDataTypeMember
    {
        string Description { get; }
        DataType DataType { get; }
        string CodeTableName { get; }
        string Reference { get; }
    }
}
