/*
 * Holds the items after IN; the visitor turns them into an object array, which the In case of the
 * BinaryExpression visit searches with AreEqual.
 */
using System.Collections.Generic;

namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// The values after IN: ('A', 'B', PID-8).
    /// </summary>
    public class ListExpression : LogicalExpression
    {
        public ListExpression(IList<LogicalExpression> items)
        {
            Items = items;
        }

        public IList<LogicalExpression> Items { get; }

        public override void Accept(EvaluationVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
