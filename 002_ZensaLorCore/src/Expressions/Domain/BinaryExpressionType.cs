namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// Binary expression.
    /// </summary>
    public enum BinaryExpressionType { And, Or, NotEqual, LesserOrEqual, GreaterOrEqual, Lesser, Greater, Equal, Minus, Plus, Modulo, Div, Times, Pow, In, NullCoalesce }
}
