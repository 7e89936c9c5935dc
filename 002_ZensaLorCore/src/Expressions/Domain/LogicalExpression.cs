/*
 * Turns the ANTLR tree from the parser into the expression nodes that EvaluationVisitor walks.
 * Create dispatches on each node's token type and recurses into children through Child, which
 * throws an EvaluationException when a node has fewer children than its case reads. Negated
 * operators become a Not around the positive node, and IS NULL becomes an equality with a null
 * literal. A nil root with several children is read as a SELECT statement by CreateSelect, which
 * fills a SelectExpression one part at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Antlr.Runtime.Tree;
using P = ZensaLor.Core.Expressions.ExpressionEvaluatorParser;

namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// A node of an expression, built from the tree <see cref="ExpressionEvaluatorParser"/> gives.
    /// </summary>
    public abstract class LogicalExpression
    {
        public abstract void Accept(EvaluationVisitor visitor);

        /// <summary>
        /// Builds the expression of a tree of <c>Expression()</c>, or a <see cref="SelectExpression"/> of a tree of <c>SelectStatement()</c>.
        /// </summary>
        public static LogicalExpression Create(CommonTree ast)
        {
            if (ast == null)
                throw new EvaluationException("The expression is empty");

            // A nil node has no token of its own: with one child it just wraps that expression,
            // and with more its children are taken as the parts of a SELECT.
            if (ast.IsNil)
                return ast.ChildCount == 1 ? Create(Child(ast, 0)) : CreateSelect(ast);

            switch (ast.Type)
            {
                case P.AND: return Binary(BinaryExpressionType.And, ast);
                case P.OR: return Binary(BinaryExpressionType.Or, ast);
                case P.EQUALS: return Binary(BinaryExpressionType.Equal, ast);
                case P.NOTEQUALS: return Binary(BinaryExpressionType.NotEqual, ast);
                case P.LT: return Binary(BinaryExpressionType.Lesser, ast);
                case P.LTEQ: return Binary(BinaryExpressionType.LesserOrEqual, ast);
                case P.GT: return Binary(BinaryExpressionType.Greater, ast);
                case P.GTEQ: return Binary(BinaryExpressionType.GreaterOrEqual, ast);
                case P.PLUS: return Binary(BinaryExpressionType.Plus, ast);
                case P.MINUS: return Binary(BinaryExpressionType.Minus, ast);
                case P.MULT: return Binary(BinaryExpressionType.Times, ast);
                case P.DIV: return Binary(BinaryExpressionType.Div, ast);
                case P.MOD: return Binary(BinaryExpressionType.Modulo, ast);
                case P.POW: return Binary(BinaryExpressionType.Pow, ast);
                case P.NULLCOALESCE: return Binary(BinaryExpressionType.NullCoalesce, ast);
                // IS NULL and IS NOT NULL reuse = and != against a null literal; the visitor's
                // AreEqual treats null and empty text alike, so an empty field also counts as
                // null.
                case P.IS_NULL: return new BinaryExpression(BinaryExpressionType.Equal, Create(Child(ast, 0)), new ValueExpression(null, ValueType.String));
                case P.NOT_NULL: return new BinaryExpression(BinaryExpressionType.NotEqual, Create(Child(ast, 0)), new ValueExpression(null, ValueType.String));
                case P.IN: return In(ast);
                // NOT IN and the other negated forms are built as a Not around the positive node,
                // so the visitor needs no separate cases for them.
                case P.NOT_IN: return new UnaryExpression(UnaryExpressionType.Not, In(ast));
                case P.NOT: return new UnaryExpression(UnaryExpressionType.Not, Create(Child(ast, 0)));
                case P.NEGATE: return new UnaryExpression(UnaryExpressionType.Negate, Create(Child(ast, 0)));
                // Child 2 is skipped: the condition and the two branches are read from children 0,
                // 1 and 3.
                case P.CONDITION: return new TernaryExpression(Create(Child(ast, 0)), Create(Child(ast, 1)), Create(Child(ast, 3)));
                case P.LIKE: return StringCompare(StringCompareExpressionType.Like, ast);
                case P.REGEX: return StringCompare(StringCompareExpressionType.Regex, ast);
                case P.CONTAINS: return StringCompare(StringCompareExpressionType.Contains, ast);
                case P.NOT_LIKE: return new UnaryExpression(UnaryExpressionType.Not, StringCompare(StringCompareExpressionType.Like, ast));
                case P.NOT_REGEX: return new UnaryExpression(UnaryExpressionType.Not, StringCompare(StringCompareExpressionType.Regex, ast));
                case P.NOT_CONTAINS: return new UnaryExpression(UnaryExpressionType.Not, StringCompare(StringCompareExpressionType.Contains, ast));
                case P.INTEGER: return Integer(ast.Text);
                // Invariant culture keeps the decimal point a dot whatever the machine's locale.
                case P.FLOAT: return new ValueExpression(double.Parse(ast.Text, NumberStyles.Float, CultureInfo.InvariantCulture), ValueType.Float);
                case P.STRING: return new ValueExpression(ast.Text, ValueType.String);
                case P.BOOLEAN: return new ValueExpression(bool.Parse(ast.Text), ValueType.Boolean);
                case P.NULL: return new ValueExpression(null, ValueType.String);
                case P.DATETIME:
                    DateTime date;
                    // Dates are read with the visitor's TryDate, so a literal takes the same HL7
                    // or invariant forms as message values, and a bad one fails while the tree is
                    // built.
                    if (!EvaluationVisitor.TryDate(ast.Text, out date))
                        throw new EvaluationException(string.Format("'{0}' is not a date", ast.Text));
                    return new ValueExpression(date, ValueType.DateTime);
                // HL7PathExpression decides for itself whether the text is a message path or a
                // bracketed parameter name.
                case P.HL7PATH: return new HL7PathExpression(ast.Text);
                case P.IDENT: return new FunctionExpression(ast.Text, Children(ast, 0));
                case P.TABLE: return Table(ast);
            }

            throw new EvaluationException(string.Format("Unexpected '{0}'", ast));
        }

        /// <summary>
        /// Turns a missing child into an EvaluationException that names the incomplete node.
        /// </summary>
        private static CommonTree Child(CommonTree ast, int index)
        {
            if (index >= ast.ChildCount)
                throw new EvaluationException(string.Format("'{0}' is incomplete", ast.Text));
            return (CommonTree)ast.GetChild(index);
        }

        private static List<LogicalExpression> Children(CommonTree ast, int from)
        {
            // Builds every child from index from onward; Math.Max keeps the count at zero when
            // there are fewer, so a call with no arguments gets an empty list.
            return Enumerable.Range(from, Math.Max(0, ast.ChildCount - from)).Select(i => Create(Child(ast, i))).ToList();
        }

        private static LogicalExpression Binary(BinaryExpressionType type, CommonTree ast)
        {
            return new BinaryExpression(type, Create(Child(ast, 0)), Create(Child(ast, 1)));
        }

        private static LogicalExpression In(CommonTree ast)
        {
            // Child 0 is the tested value and each later child is a list item: for x IN (1, 2) the
            // list holds 1 and 2.
            return new BinaryExpression(BinaryExpressionType.In, Create(Child(ast, 0)), new ListExpression(Children(ast, 1)));
        }

        private static LogicalExpression StringCompare(StringCompareExpressionType type, CommonTree ast)
        {
            // The pattern is the raw text of child 1, not an expression, so it is never evaluated.
            return new StringCompareExpression(type, Create(Child(ast, 0)), Child(ast, 1).Text);
        }

        private static LogicalExpression Integer(string text)
        {
            int i;
            long l;
            // NumberStyles.None takes digits only, since a sign comes from NEGATE: 42 stays an
            // int, 3000000000 overflows int and becomes a long, and a number past long.MaxValue
            // becomes a double.
            if (int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out i))
                return new ValueExpression(i, ValueType.Integer);
            if (long.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out l))
                return new ValueExpression(l, ValueType.Integer);
            return new ValueExpression(double.Parse(text, CultureInfo.InvariantCulture), ValueType.Float);
        }

        // TABLE(value, "key" ! "result", ..., ? ! "default")
        private static LogicalExpression Table(CommonTree ast)
        {
            var table = new TableLookupExpression(Create(Child(ast, 0)));
            for (int i = 1; i < ast.ChildCount; i++)
            {
                CommonTree pair = Child(ast, i);
                // A pair whose key is the ? token (CONDITION) sets the default; otherwise the key
                // text maps to the result text, and a repeated key keeps its last result.
                if (Child(pair, 0).Type == P.CONDITION)
                    table.Default = Child(pair, 1).Text;
                else
                    table.Table[Child(pair, 0).Text] = Child(pair, 1).Text;
            }

            return table;
        }

        // [TOP n] EXPLIST [INTO name] [WHERE condition] EOF
        private static LogicalExpression CreateSelect(CommonTree ast)
        {
            var select = new SelectExpression();
            for (int i = 0; i < ast.ChildCount; i++)
            {
                CommonTree part = Child(ast, i);
                switch (part.Type)
                {
                    case P.TOP:
                        select.Top = int.Parse(Child(part, 0).Text, CultureInfo.InvariantCulture);
                        break;
                    case P.INTO:
                        select.Into = Child(part, 0).Text;
                        break;
                    case P.WHERE:
                        select.Where = Create(Child(part, 0));
                        break;
                    case P.EXPLIST:
                        for (int j = 0; j < part.ChildCount; j++)
                        {
                            CommonTree column = Child(part, j);
                            CommonTree value = column.Type == P.AS ? Child(column, 0) : column;
                            // A bare * (MULT with no operands) has a null column, and its name is
                            // the * text.
                            bool all = value.Type == P.MULT && value.ChildCount == 0;
                            select.Columns.Add(all ? null : Create(value));
                            // The name is the alias, else the * or path text, else the position:
                            // the third column with no such name is Column3.
                            select.Names.Add(column.Type == P.AS ? Child(column, 1).Text : all || value.Type == P.HL7PATH ? value.Text : "Column" + (j + 1));
                        }

                        break;
                    case P.EOF:
                        break;
                    default:
                        throw new EvaluationException(string.Format("Unexpected '{0}'", part));
                }
            }

            // Every EXPLIST column adds one name, so no names means the tree held no EXPLIST.
            if (select.Names.Count == 0)
                throw new EvaluationException("Not a SELECT statement");
            return select;
        }
    }
}
