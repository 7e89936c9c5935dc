/*
 * Holds the three parts of condition ? a : b, built by LogicalExpression.Create from children 0, 1
 * and 3 of a CONDITION node; the visitor evaluates the condition, then only the chosen branch.
 */
namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// condition ? value : other value.
    /// </summary>
    public class TernaryExpression : LogicalExpression
    {
        public TernaryExpression(LogicalExpression condition, LogicalExpression whenTrue, LogicalExpression whenFalse)
        {
            Condition = condition;
            WhenTrue = whenTrue;
            WhenFalse = whenFalse;
        }

        public LogicalExpression Condition { get; }

        public LogicalExpression WhenTrue { get; }

        public LogicalExpression WhenFalse { get; }

        public override void Accept(EvaluationVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
