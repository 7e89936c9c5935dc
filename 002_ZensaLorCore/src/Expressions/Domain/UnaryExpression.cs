/*
 * Wraps one operand for NOT or negation; Create also uses it to invert IN, LIKE, REGEX and
 * CONTAINS, and the visitor negates by computing 0 minus the value.
 */
namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// NOT or the minus sign before an operand.
    /// </summary>
    public class UnaryExpression : LogicalExpression
    {
        public UnaryExpression(UnaryExpressionType type, LogicalExpression expression)
        {
            Type = type;
            Expression = expression;
        }

        public UnaryExpressionType Type { get; }

        public LogicalExpression Expression { get; }

        public override void Accept(EvaluationVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
