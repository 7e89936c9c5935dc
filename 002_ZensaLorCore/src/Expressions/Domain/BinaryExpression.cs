namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// Two operands and an operator: logic, comparison, arithmetic, IN (the right is a <see cref="ListExpression"/>) and ??.
    /// </summary>
    public class BinaryExpression : LogicalExpression
    {
        public BinaryExpression(BinaryExpressionType type, LogicalExpression left, LogicalExpression right)
        {
            Type = type;
            Left = left;
            Right = right;
        }

        public BinaryExpressionType Type { get; }

        public LogicalExpression Left { get; }

        public LogicalExpression Right { get; }

        public override void Accept(EvaluationVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
