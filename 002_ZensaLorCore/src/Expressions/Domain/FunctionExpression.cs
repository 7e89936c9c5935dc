using System.Collections.Generic;

namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// A call: NOW(), DATEADD('day', 1, PID-7), or a function the host answers.
    /// </summary>
    public class FunctionExpression : LogicalExpression
    {
        public FunctionExpression(string name, IList<LogicalExpression> arguments)
        {
            Name = name;
            Arguments = arguments;
        }

        public string Name { get; }

        public IList<LogicalExpression> Arguments { get; }

        public override void Accept(EvaluationVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
