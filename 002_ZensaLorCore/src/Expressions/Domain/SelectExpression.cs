using System.Collections.Generic;

namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// SELECT [TOP n] column [AS name], ... [INTO name] [WHERE condition]. Evaluated on one message it gives the values
    /// of its columns (null for <c>*</c>, which stands for the message itself), or null when the message does not match.
    /// </summary>
    public class SelectExpression : LogicalExpression
    {
        /// <summary>How many messages at most; 0 for all.</summary>
        public int Top { get; set; }

        /// <summary>The columns; null for <c>*</c>.</summary>
        public IList<LogicalExpression> Columns { get; } = new List<LogicalExpression>();

        /// <summary>The name of each column: its alias, its path or <c>Column</c> and its number.</summary>
        public IList<string> Names { get; } = new List<string>();

        public string Into { get; set; }

        public LogicalExpression Where { get; set; }

        public override void Accept(EvaluationVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
