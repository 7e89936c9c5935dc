namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// Literal/Constant expressions.
    /// e.g. 123, "abc", 123.2, @"c:\test\test.doc"
    /// </summary>
    public enum ValueType { Integer, String, DateTime, Float, Boolean }
}
