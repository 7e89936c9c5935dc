namespace ZensaLor.Core.Expressions
{
	using System.Collections.Generic;
	using System.Text;
	using Antlr.Runtime;
	using P = ExpressionEvaluatorParser;

	/// <summary>
	/// The lexer of ExpressionEvaluator.g: it cuts an expression into the tokens <see cref="ExpressionEvaluatorParser"/> reads.
	/// Keywords are matched in upper case (a <see cref="CaseInsensitiveStringStream"/> lets them be written in any case).
	/// An HL7 path is written as it is, <c>PID-3[2].1</c>, <c>OBX[*]-5</c> (<c>*</c> or <c>0</c>: every repeat), or in brackets,
	/// <c>[PID-3]</c>; a bracketed name that is no path (<c>[limit]</c>) is a parameter. Strings are quoted with ' or " (or @"),
	/// a quote doubled inside them stands for itself and a backslash is kept as it is; dates are written <c>#2024-01-31#</c>.
	/// </summary>
	public class ExpressionEvaluatorLexer : Lexer
	{
		private static readonly Dictionary<string, int> Keywords = new Dictionary<string, int>
		{
			{ "AND", P.AND }, { "OR", P.OR }, { "NOT", P.NOT }, { "IN", P.IN }, { "IS", P.IS }, { "AS", P.AS },
			{ "LIKE", P.LIKE }, { "REGEX", P.REGEX }, { "CONTAINS", P.CONTAINS }, { "NULL", P.NULL },
			{ "TRUE", P.BOOLEAN }, { "FALSE", P.BOOLEAN }, { "SELECT", P.SELECT }, { "TOP", P.TOP },
			{ "WHERE", P.WHERE }, { "INTO", P.INTO }, { "TABLE", P.TABLE }
		};

		/// <summary>
		/// Occurs for each character the lexer cannot read.
		/// </summary>
		public event RecognitionErrorDelegate OnError;

		public ExpressionEvaluatorLexer(ICharStream input)
			: base(input, new RecognizerSharedState())
		{
		}

		public override string GrammarFileName
		{
			get { return "ExpressionEvaluator.g"; }
		}

		public override string[] TokenNames
		{
			get { return P.tokenNames; }
		}

		public override void ReportError(RecognitionException e)
		{
			OnError?.Invoke(e);
		}

		public override void mTokens()
		{
			int c = input.LA(1);
			switch (c)
			{
				case ' ':
				case '\t':
				case '\r':
				case '\n':
					while (input.LA(1) == ' ' || input.LA(1) == '\t' || input.LA(1) == '\r' || input.LA(1) == '\n')
						input.Consume();
					state.type = P.WS;
					Skip();
					return;
				case '(': Single(P.OPEN); return;
				case ')': Single(P.CLOSE); return;
				case ',': Single(P.COMMA); return;
				case '+': Single(P.PLUS); return;
				case '-': Single(P.MINUS); return;
				case '*': Single(P.MULT); return;
				case '%': Single(P.MOD); return;
				case '^': Single(P.POW); return;
				case ':': Single(P.T__70); return;
				case '=': Double('=', P.EQUALS, P.EQUALS); return;
				case '!': Double('=', P.T__69, P.NOTEQUALS); return;
				case '>': Double('=', P.GT, P.GTEQ); return;
				case '?': Double('?', P.CONDITION, P.NULLCOALESCE); return;
				case '<':
					Double('=', P.LT, P.LTEQ);
					if (state.type == P.LT && input.LA(1) == '>')
					{
						input.Consume();
						state.type = P.NOTEQUALS;
					}
					return;
				case '&':
					input.Consume();
					Match('&');
					state.type = P.AND;
					return;
				case '|':
					input.Consume();
					Match('|');
					state.type = P.OR;
					return;
				case '/':
					mSlash();
					return;
				case '\'':
				case '"':
					mString(c);
					return;
				case '@':
					input.Consume();
					if (input.LA(1) != '"')
						Match('"');
					mString('"');
					return;
				case '#':
					mDelimited('#', '#', P.DATETIME);
					Text = input.Substring(state.tokenStartCharIndex + 1, CharIndex - state.tokenStartCharIndex - 2);
					return;
				case '[':
					mDelimited('[', ']', P.HL7PATH);
					return;
				case '.':
					if (!IsDigit(input.LA(2)))
						break;
					mNumber();
					return;
				default:
					if (IsLetter(c))
					{
						mWord();
						return;
					}

					if (IsDigit(c))
					{
						mNumber();
						return;
					}

					break;
			}

			throw new NoViableAltException(string.Empty, 0, 0, input);
		}

		private static bool IsDigit(int c)
		{
			return c >= '0' && c <= '9';
		}

		private static bool IsLetter(int c)
		{
			return (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '_';
		}

		private void Single(int type)
		{
			input.Consume();
			state.type = type;
		}

		private void Double(int second, int one, int two)
		{
			input.Consume();
			state.type = one;
			if (input.LA(1) == second)
			{
				input.Consume();
				state.type = two;
			}
		}

		private void Digits()
		{
			while (IsDigit(input.LA(1)))
				input.Consume();
		}

		// DIV, or a COMMENT /* ... */ or a LINE_COMMENT // ..., both skipped
		private void mSlash()
		{
			input.Consume();
			state.type = P.DIV;
			if (input.LA(1) == '/')
			{
				while (input.LA(1) != '\n' && input.LA(1) != CharStreamConstants.EndOfFile)
					input.Consume();
				Skip();
			}
			else if (input.LA(1) == '*')
			{
				input.Consume();
				while (input.LA(1) != '*' || input.LA(2) != '/')
				{
					if (input.LA(1) == CharStreamConstants.EndOfFile)
						Match("*/");
					input.Consume();
				}

				Match("*/");
				Skip();
			}
		}

		// INTEGER or FLOAT: 12, 1.5, .5, 2e-3
		private void mNumber()
		{
			state.type = P.INTEGER;
			Digits();
			if (input.LA(1) == '.' && IsDigit(input.LA(2)))
			{
				input.Consume();
				Digits();
				state.type = P.FLOAT;
			}

			if (input.LA(1) == 'e' || input.LA(1) == 'E')
			{
				int sign = input.LA(2) == '+' || input.LA(2) == '-' ? 1 : 0;
				if (IsDigit(input.LA(2 + sign)))
				{
					input.Consume();
					if (sign == 1)
						input.Consume();
					Digits();
					state.type = P.FLOAT;
				}
			}
		}

		// STRING: its text is what is between the quotes, a doubled quote read as one
		private void mString(int quote)
		{
			input.Consume();
			int start = CharIndex;
			while (true)
			{
				int c = input.LA(1);
				if (c == CharStreamConstants.EndOfFile)
					Match(quote);
				input.Consume();
				if (c == quote)
				{
					if (input.LA(1) != quote)
						break;
					input.Consume();
				}
			}

			string q = ((char)quote).ToString();
			state.type = P.STRING;
			Text = input.Substring(start, CharIndex - start - 1).Replace(q + q, q);
		}

		// DATETIME #...# or a bracketed HL7PATH [...], which may hold brackets: [PID-3[2]]
		private void mDelimited(int start, int end, int type)
		{
			input.Consume();
			for (int depth = 1; depth > 0; input.Consume())
			{
				int c = input.LA(1);
				if (c == CharStreamConstants.EndOfFile)
					Match(end);
				depth += c == end ? -1 : c == start ? 1 : 0;
			}

			state.type = type;
		}

		// a keyword, an HL7PATH (SEG[n]-F[r].C.S, or SEG[n]) or an IDENT
		private void mWord()
		{
			var word = new StringBuilder();
			while (IsLetter(input.LA(1)) || IsDigit(input.LA(1)))
			{
				word.Append((char)input.LA(1));
				input.Consume();
			}

			int type;
			if (Keywords.TryGetValue(word.ToString(), out type))
			{
				state.type = type;
				return;
			}

			state.type = P.IDENT;
			if (word.Length < 2 || word.Length > 4)
				return;

			bool path = mRepeat();
			int c = input.LA(1);
			if ((c == '-' || c == '.' || c == ':') && IsDigit(input.LA(2)))
			{
				input.Consume();
				Digits();
				mRepeat();
				for (int i = 0; i < 2 && input.LA(1) == '.' && IsDigit(input.LA(2)); i++)
				{
					input.Consume();
					Digits();
				}

				path = true;
			}

			if (path)
				state.type = P.HL7PATH;
		}

		// an optional repeat of a path: [n] or [*]
		private bool mRepeat()
		{
			if (input.LA(1) != '[')
				return false;

			input.Consume();
			if (input.LA(1) == '*')
			{
				input.Consume();
			}
			else
			{
				MatchRange('0', '9');
				Digits();
			}

			Match(']');
			return true;
		}
	}
}
