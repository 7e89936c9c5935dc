using System.Collections.Generic;

namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// TABLE(value, 'M' ! 'Male', 'F' ! 'Female', ? ! 'Other'): the value looked up in a table; a value the table
    /// lacks gives the default after ?, or itself when there is none.
    /// </summary>
    public class TableLookupExpression : LogicalExpression
    {
        public TableLookupExpression(LogicalExpression expression)
        {
            Expression = expression;
        }

        public LogicalExpression Expression { get; }

        public IDictionary<string, string> Table { get; } = new Dictionary<string, string>();

        public string Default { get; set; }

        public override void Accept(EvaluationVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
