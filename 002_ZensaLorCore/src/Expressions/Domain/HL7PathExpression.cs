using System;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// An HL7PATH token: a path whose value is read from the message (PID-3[2].1, OBX[*]-5, [PID-5]), or a
    /// bracketed name that is no path, a parameter ([limit]). A segment repeat of * is 0 and a field repeat of * is -1,
    /// the values for which <see cref="HL7PathResolver"/> walks the repeats.
    /// </summary>
    public class HL7PathExpression : LogicalExpression
    {
        public HL7PathExpression(string text)
        {
            Text = text;
            string s = text.StartsWith("[", StringComparison.Ordinal) ? text.Substring(1, text.Length - 2).Trim() : text;
            HL7Path path;
            if (HL7Path.TryParse(s.Replace("[*]", "[0]"), out path) && path.Segment != null && (path.Field > 0 || s.IndexOf('[') > 0))
            {
                int field = s.IndexOfAny(new[] { '-', '.', ':' });
                if (field > 0 && s.IndexOf("[*]", field, StringComparison.Ordinal) > 0)
                    path.Repeat = -1;
                Path = path;
            }
            else
            {
                Name = s;
            }
        }

        /// <summary>The token as written.</summary>
        public string Text { get; }

        /// <summary>The path, or null for a parameter.</summary>
        public HL7Path? Path { get; }

        /// <summary>The name of the parameter, or null for a path.</summary>
        public string Name { get; }

        public override void Accept(EvaluationVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
