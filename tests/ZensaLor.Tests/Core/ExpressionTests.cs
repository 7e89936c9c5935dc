/*
 * Checks the HL7 expression language. ExpressionEvaluator parses an expression, reports syntax and
 * type problems through ValidationError, and evaluates it against an HL7PathResolver over a parsed
 * sample ORU message. Parse drives the ANTLR lexer and parser directly, so that SELECT statements
 * and host callbacks can be run through an EvaluationVisitor, one message at a time.
 */
using System.Collections.Generic;
using System.Linq;
using Antlr.Runtime;
using Xunit;
using ZensaLor.Core;
using ZensaLor.Core.Expressions;
using ZensaLor.Core.Expressions.Domain;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Tests.Core {
	public class ExpressionTests {
		const string Oru =
			"MSH|^~\\&|LAB|SENDFAC|RECVAPP|RECVFAC|20240102103000||ORU^R01|MSG00001|P|2.5\r" +
			"PID|1||123^^^HOSP^MR~456^^^STATE^SS||DOE^JOHN^Q||19700101|M|||1 MAIN ST^^TOWN^ST^12345\r" +
			"OBX|1|NM|GLU^Glucose||5.4|mmol/l|||||F\r" +
			"OBX|2|ST|NOTE^Note||pending||||||F\r";

		/// <summary>
		/// Each call parses the text afresh, so a resolver can be built for a changed copy of the
		/// message.
		/// </summary>
		static HL7PathResolver Resolver(string message) => new HL7PathResolver { Resolver = new HL7Parser(message) };

		static object Evaluate(string expression) {
			var evaluator = new ExpressionEvaluator(expression);
			// A validation error would otherwise surface inside Evaluate; asserting it here shows
			// which case failed.
			Assert.Null(evaluator.ValidationError);
			return evaluator.Evaluate(Resolver(Oru));
		}

		/// <summary>
		/// Errors from the lexer and parser are collected in the list instead of thrown. Text that
		/// starts with SELECT, after trimming and in any case, goes through the select rule;
		/// anything else goes through the expression rule.
		/// </summary>
		static LogicalExpression Parse(string text, List<RecognitionException> errors) {
			var lexer = new ExpressionEvaluatorLexer(new CaseInsensitiveStringStream(text));
			var parser = new ExpressionEvaluatorParser(new CommonTokenStream(lexer));
			lexer.OnError += errors.Add;
			parser.OnError += errors.Add;
			return LogicalExpression.Create(text.TrimStart().ToUpperInvariant().StartsWith("SELECT") ? parser.SelectStatement().Tree : parser.Expression().Tree);
		}

		[Fact]
		public void EvaluatesAConditionOnAParsedMessage() {
			var condition = new ExpressionEvaluator { IsCondition = true, Expression = "MSH-9.1 = 'ORU' AND (PID-8 = \"F\" OR PID-5.1 = 'DOE')" };

			Assert.Null(condition.ValidationError);
			Assert.Equal(typeof(bool), condition.ExpressionType);
			// The name clause makes the second message false: its family name is no longer DOE,
			// and PID-8 is M, not F.
			Assert.Equal(true, condition.Evaluate(Resolver(Oru)));
			Assert.Equal(false, condition.Evaluate(Resolver(Oru.Replace("DOE", "ROE"))));
		}

		/// <summary>
		/// Worked cases: 5.4 * 10 = 54 and 1 + 2 = 3 across the two OBX segments; (123 + 1) / 4 =
		/// 31; 2 ^ 3 - -1 % 5 is 8 - (-1) = 9, so power and modulus bind tighter than subtraction.
		/// Doubled quotes escape inside strings, a missing field is null yet equals '', ?? falls
		/// back to PID-8, and '?' in TABLE is the fallback entry. The first case is true even
		/// though its right side divides by zero.
		/// </summary>
		[Theory]
		[InlineData("NOT (PID-8 = 'F') && PID-8 <> 'U' || 1 / 0 = 1", true)]
		[InlineData("obx-5 > 5 and OBX-5 <= 5.4 and OBX-5 < 10", true)]
		[InlineData("OBX-5 * 10 = 54 AND OBX-1 + OBX[2]-1 = 3", true)]
		[InlineData("(PID-3.1 + 1) / 4", 31)]
		[InlineData("2 ^ 3 - -1 % 5", 9)]
		[InlineData("PID-5.2 + ' ' + PID-5.1 + \" \"\"\" + 'it''s'", "JOHN DOE \"it's")]
		[InlineData("MSH-7 > #2024-01-01# AND MSH-7 < #2024-01-03#", true)]
		[InlineData("PID-99 IS NULL AND PID-8 IS NOT NULL AND PID-99 = ''", true)]
		[InlineData("PID-99 ?? PID-8", "M")]
		[InlineData("PID-8 = 'M' ? 'Male' : 'Female'", "Male")]
		[InlineData("TABLE(PID-8, 'F' ! 'Female', 'M' ! 'Male') + TABLE(PID-5.1, ? ! '-')", "Male-")]
		public void ComparesCalculatesAndCombines(string expression, object expected) {
			Assert.Equal(expected, Evaluate(expression));
		}

		/// <summary>
		/// LIKE uses '_' for one character and '%' for any run, and ignores case. CONTAINS ignores
		/// case too, as 'END' in 'pending' and 'main st' show. OBX-5 is 5.4, so it is in neither 5
		/// nor 6.
		/// </summary>
		[Theory]
		[InlineData("PID-5.1 LIKE 'd_e%'", true)]
		[InlineData("PID-5.1 NOT LIKE 'D%'", false)]
		[InlineData("LIKE(PID-5, 'DOE^J%')", true)]
		[InlineData("PID-3.1 REGEX '^\\d{3}$' AND PID-5 NOT REGEX '\\d'", true)]
		[InlineData("REGEX(PID-11.1, '^1 MAIN')", true)]
		[InlineData("PID-8 IN ('F', 'M') AND PID-8 NOT IN ('F', 'U')", true)]
		[InlineData("OBX-5 IN (5, 6) OR IN(PID-8, 'F')", false)]
		[InlineData("OBX[2]-5 CONTAINS 'END' AND CONTAINS(PID-11, 'main st')", true)]
		[InlineData("OBX-3.2 NOT CONTAINS 'gluc'", false)]
		public void MatchesPatternsAndLists(string expression, bool expected) {
			Assert.Equal(expected, Evaluate(expression));
		}

		/// <summary>
		/// Units may be written in full or short ('day' or 'd', 'mm' for a month), and adding to a
		/// missing field gives null rather than an error.
		/// </summary>
		[Theory]
		[InlineData("PID-7 < DATEADD('year', -18, NOW())")]
		[InlineData("DATEADD('day', 1, #2024-02-28#) = #2024-02-29#")]
		[InlineData("DATEADD('mm', 1, MSH-7) = #2024-02-02 10:30:00#")]
		[InlineData("DATEADD('d', 1, PID-99) IS NULL")]
		public void AddsToDates(string expression) {
			Assert.Equal(true, Evaluate(expression));
		}

		[Fact]
		public void WalksRepeatingPaths() {
			var resolver = Resolver(Oru);

			// A repetition index picks that repetition; a plain Evaluate of a [*] path compares
			// only the first, so the '456' check is false.
			Assert.Equal("456", Evaluate("PID-3[2].1"));
			Assert.Equal(false, Evaluate("PID-3[*].1 = '456'"));
			// EvaluateBooleanExpression tries each repetition of a [*] path and is true when one
			// matches. No OBX-3.1 is 'X' and plain OBX-3.1 is the first OBX's code, so the
			// bracketed OBX[*] check stays false.
			Assert.True(resolver.EvaluateBooleanExpression(new ExpressionEvaluator("PID-3[*].1 = '456'")));
			Assert.False(resolver.EvaluateBooleanExpression(new ExpressionEvaluator("PID-3[*].1 = '789'")));
			Assert.True(resolver.EvaluateBooleanExpression(new ExpressionEvaluator("OBX[*]-3.1 = 'NOTE'")));
			Assert.False(resolver.EvaluateBooleanExpression(new ExpressionEvaluator("OBX-3.1 = 'NOTE' OR [OBX[*]-3.1] = 'X'")));
			// Repetition 0 means the whole field with every repetition, so it equals the full text
			// and not the first identifier.
			Assert.False(resolver.EvaluateBooleanExpression(new ExpressionEvaluator("PID-3[0] = '123'")));
			Assert.Equal(true, Evaluate("PID-3[0] = '123^^^HOSP^MR~456^^^STATE^SS'"));
		}

		[Fact]
		public void RunsASelectQueryOverMessages() {
			var errors = new List<RecognitionException>();
			// Column names are the alias when given, the path text for a bare path, ColumnN by
			// position for a computed column, and '*' as written.
			var select = (SelectExpression)Parse("select top 5 PID-5.1 AS name, OBX[2]-3.2, OBX-5 * 2, * into results where OBX-5 > 5", errors);
			var visitor = new EvaluationVisitor();

			var rows = new[] { Oru, Oru.Replace("|5.4|", "|4.1|") }.Select(message => {
				visitor.HL7PathResolver = Resolver(message);
				select.Accept(visitor);
				// The visitor is reused; setting its resolver before each Accept moves it to the
				// next message.
				return (object[])visitor.Result;
			}).ToList();

			Assert.Empty(errors);
			Assert.Equal(5, select.Top);
			Assert.Equal("results", select.Into);
			Assert.Equal(new[] { "name", "OBX[2]-3.2", "Column3", "*" }, select.Names);
			// OBX-5 * 2 gives 10.8 and '*' yields null. The second message has OBX-5 at 4.1, fails
			// the WHERE clause and gives no row.
			Assert.Equal(new object[] { "DOE", "Note", 10.8, null }, rows[0]);
			Assert.Null(rows[1]);
		}

		[Fact]
		public void AsksTheHostForParametersAndFunctions() {
			var evaluator = new ExpressionEvaluator();
			evaluator.Parameters["limit"] = 5;
			// [limit] is taken from Parameters, while [PID-8], having no parameter of that name,
			// reads the field.
			evaluator.Expression = "OBX-5 > [limit] AND [PID-8] = 'M'";
			Assert.Equal(true, evaluator.Evaluate(Resolver(Oru)));

			var visitor = new EvaluationVisitor { HL7PathResolver = Resolver(Oru) };
			// Unknown names go to the host. The parameter handler returns the name's length, 3 for
			// abc, and AGE subtracts the birth year from 2024, giving 54, so the sum is 57.
			visitor.EvaluateParameter += (name, args) => args.Result = name.Length;
			visitor.EvaluateFunction += (name, args) => {
				if (name == "AGE") args.Result = 2024 - int.Parse(((string)args.Parameters[0]).Substring(0, 4));
			};
			Parse("AGE(PID-7) + [abc]", new List<RecognitionException>()).Accept(visitor);
			Assert.Equal(57, visitor.Result);
		}

		[Theory]
		[InlineData("PID-8 = ", "line 1:8")]
		[InlineData("PID-8 = 'M' $", "'$'")]
		[InlineData("PID-8 = 'M", "<EOF>")]
		[InlineData("PID-8 'M'", "line 1:7")]
		[InlineData("PID-8 = 'M' AMD PID-5 = 'X'", "'AMD'")]
		[InlineData("(PID-8 = 'M'", "CLOSE")]
		public void ReportsASyntaxError(string expression, string message) {
			// The cases report a position as line:column, the offending token, <EOF> for an open
			// string, or the expected closing token; Evaluate throws that very same exception.
			var condition = new ExpressionEvaluator { IsCondition = true, Expression = expression };

			Assert.IsType<EvaluationException>(condition.ValidationError);
			Assert.Contains(message, condition.ValidationError.Message);
			Assert.Same(condition.ValidationError, Record.Exception(() => condition.Evaluate(Resolver(Oru))));
		}

		[Fact]
		public void ReportsErrorsWhileEvaluating() {
			// A condition must be boolean, so a bare field is rejected at validation, while an
			// unknown function, arithmetic on text and a missing parameter fail only when
			// evaluated.
			Assert.Contains("boolean", new ExpressionEvaluator { IsCondition = true, Expression = "PID-5.1" }.ValidationError.Message);
			Assert.IsType<EvaluationException>(Record.Exception(() => Evaluate("FOO(1) = 1")));
			Assert.IsType<EvaluationException>(Record.Exception(() => Evaluate("PID-5.1 * 2")));
			Assert.IsType<EvaluationException>(Record.Exception(() => Evaluate("[missing] = 1")));
			// CaseSensitive accepts keywords only in upper case.
			Assert.NotNull(new ExpressionEvaluator { CaseSensitive = true, Expression = "PID-8 = 'M' and true" }.ValidationError);
			Assert.Null(new ExpressionEvaluator { CaseSensitive = true, Expression = "PID-8 = 'M' AND TRUE" }.ValidationError);

			var errors = new List<RecognitionException>();
			// The select grammar has no FROM clause, so the parser reports one error at that
			// token.
			Parse("SELECT * FROM HL7 WHERE PID-8 = 'M'", errors);
			Assert.Contains("FROM", errors.Single().Token.Text);
		}
	}
}
