namespace ZensaLor.Core.Expressions
{
	using Antlr.Runtime;

	/// <summary>
	/// A string stream whose look-ahead is in upper case, so the lexer matches keywords written in any case;
	/// the text of each token is still taken from the expression as it was written.
	/// </summary>
	public class CaseInsensitiveStringStream : ANTLRStringStream
	{
		public CaseInsensitiveStringStream(string input)
			: base(input)
		{
		}

		public override int LA(int i)
		{
			int c = base.LA(i);
			return c <= 0 ? c : char.ToUpperInvariant((char)c);
		}
	}
}
