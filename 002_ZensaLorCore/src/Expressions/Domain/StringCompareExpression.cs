namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// A value matched against a pattern: LIKE 'A%_', REGEX '^\d+$', CONTAINS 'abc' (or LIKE(value, 'A%') and so on).
    /// </summary>
    public class StringCompareExpression : LogicalExpression
    {
        public StringCompareExpression(StringCompareExpressionType type, LogicalExpression expression, string pattern)
        {
            Type = type;
            Expression = expression;
            Pattern = pattern;
        }

        public StringCompareExpressionType Type { get; }

        public LogicalExpression Expression { get; }

        public string Pattern { get; }

        public override void Accept(EvaluationVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
