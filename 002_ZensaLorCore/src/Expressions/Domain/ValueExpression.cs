/*
 * Holds a literal and its ValueType; the visitor returns Value unchanged, and Create uses a null
 * string-typed value for NULL and for IS NULL.
 */
namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// A literal: 123, 1.5, "abc", #2024-01-31#, true, null.
    /// </summary>
    public class ValueExpression : LogicalExpression
    {
        public ValueExpression(object value, ValueType type)
        {
            Value = value;
            Type = type;
        }

        public object Value { get; }

        public ValueType Type { get; }

        public override void Accept(EvaluationVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
