/*
 * Evaluates an expression tree by double dispatch: each node's Accept calls the matching Visit,
 * which leaves its value in Result, and Evaluate reads that back so a Visit can evaluate its
 * children recursively. Message paths go through the resolver, parameters come from Parameters and
 * then the EvaluateParameter event, and functions go first to EvaluateFunction. Comparisons,
 * arithmetic and truth tests share converters that treat null and empty text as null.
 */
namespace ZensaLor.Core.Expressions
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using Domain;
	using Hl7;
	using RegularExpression = System.Text.RegularExpressions.Regex;
	using RegexOptions = System.Text.RegularExpressions.RegexOptions;

	/// <summary>
	/// Evaluates a <see cref="LogicalExpression"/>; <see cref="Result"/> holds the value of the node visited last.
	/// HL7 paths are read through <see cref="HL7PathResolver"/> (a path not found reads as empty, and empty counts as null).
	/// Values are compared as numbers, dates or booleans when one side is one and the other reads as one, else as text
	/// (= exactly; LIKE with % and _ and CONTAINS ignoring case).
	/// </summary>
	public class EvaluationVisitor
	{
		/// <summary>
		/// Occurs for a function the visitor does not know (or to answer one it knows).
		/// </summary>
		public event EvaluateFunctionHandler EvaluateFunction;

		/// <summary>
		/// Occurs for a parameter that <see cref="Parameters"/> lacks.
		/// </summary>
		public event EvaluateParameterHandler EvaluateParameter;

		public Hashtable Parameters { get; set; }

		public IPathResolver HL7PathResolver { get; set; }

		/// <summary>
		/// Overwritten by every Visit; after a whole tree is evaluated it holds the root's value.
		/// </summary>
		public object Result { get; private set; }

		private object Evaluate(LogicalExpression expression)
		{
			expression.Accept(this);
			return Result;
		}

		public void Visit(ValueExpression expression)
		{
			Result = expression.Value;
		}

		public void Visit(HL7PathExpression expression)
		{
			// With no resolver a path reads as null; otherwise whatever TryGet writes to value
			// becomes the result.
			if (expression.Path.HasValue)
			{
				string value = null;
				if (HL7PathResolver != null)
					HL7PathResolver.TryGet(expression.Path.Value, out value);
				Result = value;
				return;
			}

			if (Parameters != null && Parameters.ContainsKey(expression.Name))
			{
				Result = Parameters[expression.Name];
				return;
			}

			// A name missing from Parameters goes to EvaluateParameter; if no handler sets a
			// result, evaluation stops with an exception.
			var args = new ParameterArgs();
			EvaluateParameter?.Invoke(expression.Name, args);
			if (!args.HasResult)
				throw new EvaluationException(string.Format("Parameter '{0}' is not defined", expression.Name));
			Result = args.Result;
		}

		public void Visit(BinaryExpression expression)
		{
			// The left side is evaluated first, and And, Or and ?? return before the right, so
			// false AND x never evaluates x.
			object left = Evaluate(expression.Left);
			switch (expression.Type)
			{
				case BinaryExpressionType.And:
					Result = ToBoolean(left) && ToBoolean(Evaluate(expression.Right));
					return;
				case BinaryExpressionType.Or:
					Result = ToBoolean(left) || ToBoolean(Evaluate(expression.Right));
					return;
				case BinaryExpressionType.NullCoalesce:
					Result = IsNull(left) ? Evaluate(expression.Right) : left;
					return;
			}

			object right = Evaluate(expression.Right);
			switch (expression.Type)
			{
				case BinaryExpressionType.Equal:
					Result = AreEqual(left, right);
					break;
				case BinaryExpressionType.NotEqual:
					Result = !AreEqual(left, right);
					break;
				case BinaryExpressionType.Lesser:
					// Compare gives null when either side is null or empty, and a comparison with
					// null is false, so both x < '' and x >= '' are false.
					Result = Compare(left, right) < 0;
					break;
				case BinaryExpressionType.LesserOrEqual:
					Result = Compare(left, right) <= 0;
					break;
				case BinaryExpressionType.Greater:
					Result = Compare(left, right) > 0;
					break;
				case BinaryExpressionType.GreaterOrEqual:
					Result = Compare(left, right) >= 0;
					break;
				case BinaryExpressionType.In:
					// Create puts a ListExpression on the right of In, whose Visit yields an
					// object array; the left matches if it equals any item.
					Result = ((object[])right).Any(item => AreEqual(left, item));
					break;
				default:
					Result = Arithmetic(expression.Type, left, right);
					break;
			}
		}

		public void Visit(UnaryExpression expression)
		{
			object value = Evaluate(expression.Expression);
			// Not goes through ToBoolean, so null or empty text gives true; negation keeps null
			// and otherwise computes 0 - value, so -'5' gives the int -5.
			Result = expression.Type == UnaryExpressionType.Not ? !ToBoolean(value) : IsNull(value) ? null : Arithmetic(BinaryExpressionType.Minus, 0, value);
		}

		public void Visit(TernaryExpression expression)
		{
			Result = ToBoolean(Evaluate(expression.Condition)) ? Evaluate(expression.WhenTrue) : Evaluate(expression.WhenFalse);
		}

		public void Visit(StringCompareExpression expression)
		{
			string text = ToText(Evaluate(expression.Expression));
			switch (expression.Type)
			{
				case StringCompareExpressionType.Like:
					var pattern = new StringBuilder("^");
					foreach (char c in expression.Pattern)
						pattern.Append(c == '%' ? ".*" : c == '_' ? "." : RegularExpression.Escape(c.ToString()));
					Result = RegularExpression.IsMatch(text, pattern.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
					break;
				case StringCompareExpressionType.Regex:
					// REGEX uses the pattern as written, case-sensitive and unanchored unless the
					// pattern has ^ or $.
					Result = RegularExpression.IsMatch(text, expression.Pattern);
					break;
				default:
					Result = text.IndexOf(expression.Pattern, StringComparison.OrdinalIgnoreCase) >= 0;
					break;
			}
		}

		public void Visit(ListExpression expression)
		{
			Result = expression.Items.Select(Evaluate).ToArray();
		}

		public void Visit(FunctionExpression expression)
		{
			// Arguments are evaluated before the handlers run, and a handler that sets a result
			// overrides NOW and DATEADD too.
			object[] args = expression.Arguments.Select(Evaluate).ToArray();
			var function = new FunctionArgs { Parameters = args };
			EvaluateFunction?.Invoke(expression.Name, function);
			if (function.HasResult)
			{
				Result = function.Result;
				return;
			}

			// A known name with the wrong argument count breaks out to the arity error below; an
			// unknown name throws at once.
			switch (expression.Name.ToUpperInvariant())
			{
				case "NOW":
					if (args.Length != 0)
						break;
					Result = DateTime.Now;
					return;
				case "DATEADD":
					if (args.Length != 3)
						break;
					Result = DateAdd(ToText(args[0]), args[1], args[2]);
					return;
				default:
					throw new EvaluationException(string.Format("Function '{0}' is not defined", expression.Name));
			}

			throw new EvaluationException(string.Format("Function '{0}' does not take {1} arguments", expression.Name, args.Length));
		}

		public void Visit(TableLookupExpression expression)
		{
			string result;
			object value = Evaluate(expression.Expression);
			// The key is the value as invariant text, so the number 1 finds key '1'; a missing key
			// gives Default, or the original value itself when there is none.
			Result = expression.Table.TryGetValue(ToText(value), out result) ? result : expression.Default ?? value;
		}

		public void Visit(SelectExpression expression)
		{
			// A WHERE that is false, null or empty gives a null Result, and the columns are not
			// evaluated.
			if (expression.Where != null && !ToBoolean(Evaluate(expression.Where)))
			{
				Result = null;
				return;
			}

			Result = expression.Columns.Select(column => column == null ? null : Evaluate(column)).ToArray();
		}

		// DATEADD(part, number, date): part is year (yy, yyyy), quarter (qq, q), month (mm, m), week (wk, ww), day (dd, d),
		// hour (hh), minute (mi, n) or second (ss, s); an empty date gives null
		private static object DateAdd(string part, object number, object date)
		{
			DateTime value;
			decimal n;
			// An unreadable or empty date, or an empty number, gives null; a number that is
			// present but not numeric throws.
			if (!TryDate(date, out value) || IsNull(number))
				return null;
			if (!TryNumber(number, out n))
				throw new EvaluationException(string.Format("'{0}' is not a number", number));

			switch (part.ToUpperInvariant())
			{
				// Years, quarters and months take n truncated, so 1.9 months adds one month; weeks
				// and smaller keep fractions, so 1.5 days adds 36 hours.
				case "YEAR": case "YY": case "YYYY": return value.AddYears((int)n);
				case "QUARTER": case "QQ": case "Q": return value.AddMonths(3 * (int)n);
				case "MONTH": case "MM": case "M": return value.AddMonths((int)n);
				case "WEEK": case "WK": case "WW": return value.AddDays(7 * (double)n);
				case "DAY": case "DD": case "D": return value.AddDays((double)n);
				case "HOUR": case "HH": return value.AddHours((double)n);
				case "MINUTE": case "MI": case "N": return value.AddMinutes((double)n);
				case "SECOND": case "SS": case "S": return value.AddSeconds((double)n);
			}

			throw new EvaluationException(string.Format("'{0}' is not a part of a date", part));
		}

		private static bool IsNull(object value)
		{
			// Null and empty text are treated alike by comparisons, truth tests, ?? and
			// arithmetic; whitespace is not empty.
			return value == null || (value is string && ((string)value).Length == 0);
		}

		private static bool IsNumber(object value)
		{
			TypeCode code = Convert.GetTypeCode(value);
			return code >= TypeCode.SByte && code <= TypeCode.Decimal;
		}

		private static bool TryNumber(object value, out decimal number)
		{
			number = 0;
			// Invariant culture with NumberStyles.Float reads '1.5' and '-2e3' as numbers but not
			// '1,000'.
			if (value is string)
				return decimal.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
			if (!IsNumber(value))
				return false;

			try
			{
				number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
				return true;
			}
			catch (OverflowException)
			{
				return false;
			}
		}

		/// <summary>
		/// Reads a date: a DateTime, an HL7 date and time (20240131, 202401311030+0100) or an invariant date (2024-01-31 10:30).
		/// </summary>
		internal static bool TryDate(object value, out DateTime date)
		{
			date = DateTime.MinValue;
			HL7DateTime hl7;
			if (value is DateTime)
				date = (DateTime)value;
			else if (HL7DateTime.TryParse(value as string, out hl7))
				date = hl7.DateTimeOffset.LocalDateTime;
			else
				return value is string && DateTime.TryParse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
			return true;
		}

		private static string ToText(object value)
		{
			return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		private static bool ToBoolean(object value)
		{
			bool result;
			// Only a bool, null, empty text or text reading true or false in any case is a truth
			// value; 1 throws.
			if (value is bool)
				return (bool)value;
			if (IsNull(value))
				return false;
			if (value is string && bool.TryParse((string)value, out result))
				return result;
			throw new EvaluationException(string.Format("'{0}' is not true or false", value));
		}

		private static bool AreEqual(object left, object right)
		{
			// Two nulls or empties are equal and one alone equals nothing; otherwise Compare
			// decides, so '1' equals 1.0.
			if (IsNull(left) || IsNull(right))
				return IsNull(left) && IsNull(right);
			return Compare(left, right) == 0;
		}

		// compares as dates, booleans or numbers when one side is one and the other reads as one; else as text
		private static int? Compare(object left, object right)
		{
			if (IsNull(left) || IsNull(right))
				return null;

			// Types are tried in order date, boolean, number; when a side fails to convert, the
			// pair falls through to text, so 'abc' against 5 compares 'abc' with '5'.
			if (left is DateTime || right is DateTime)
			{
				DateTime x, y;
				if (TryDate(left, out x) && TryDate(right, out y))
					return x.CompareTo(y);
			}
			else if (left is bool || right is bool)
			{
				bool x, y;
				if (bool.TryParse(ToText(left), out x) && bool.TryParse(ToText(right), out y))
					return x.CompareTo(y);
			}
			else if (IsNumber(left) || IsNumber(right))
			{
				decimal x, y;
				if (TryNumber(left, out x) && TryNumber(right, out y))
					return x.CompareTo(y);
			}

			// Ordinal comparison is by character code: 'a' is greater than 'B', and the text '10'
			// is less than '9'.
			return string.CompareOrdinal(ToText(left), ToText(right));
		}

		// + adds numbers (and texts that read as numbers) and joins other texts; the others take numbers
		private static object Arithmetic(BinaryExpressionType type, object left, object right)
		{
			decimal x, y;
			bool numbers = TryNumber(left, out x) & TryNumber(right, out y);
			// + joins when the pair is not two numbers and one side is text: '1' + 2 gives 3, 'A'
			// + 1 gives 'A1', and 'A' + null gives 'A'.
			if (type == BinaryExpressionType.Plus && !numbers && (left is string || right is string))
				return ToText(left) + ToText(right);
			// Other null or empty operands give null, so 5 * '' is null, not an error.
			if (IsNull(left) || IsNull(right))
				return null;
			if (!numbers)
				throw new EvaluationException(string.Format("Cannot calculate with '{0}' and '{1}'", left, right));

			switch (type)
			{
				case BinaryExpressionType.Plus: return Normalize(x + y);
				case BinaryExpressionType.Minus: return Normalize(x - y);
				case BinaryExpressionType.Times: return Normalize(x * y);
				case BinaryExpressionType.Pow: return Math.Pow((double)x, (double)y);
			}

			if (y == 0)
				throw new EvaluationException("Division by zero");
			// Division keeps decimal precision: 7 / 2 gives 3.5 as a double, 6 / 3 gives the int
			// 2.
			return Normalize(type == BinaryExpressionType.Div ? x / y : x % y);
		}

		// a whole number as an int (or long), else a double
		private static object Normalize(decimal value)
		{
			// A fractional value becomes a double; a whole one becomes an int if it fits, else a
			// long, so 5000000000 is a long, and past long range a double.
			if (value != decimal.Truncate(value))
				return (double)value;
			if (value >= int.MinValue && value <= int.MaxValue)
				return (int)value;
			if (value >= long.MinValue && value <= long.MaxValue)
				return (long)value;
			return (double)value;
		}
	}
}
