namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// Unary expressions.
    /// e.g. !(x = "123")
    /// </summary>
    public enum UnaryExpressionType { Not, Negate }
}
