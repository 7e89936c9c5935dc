namespace ZensaLor.Core.Expressions
{
	/// <summary>
	/// An expression that cannot be read or evaluated.
	/// </summary>
	public class EvaluationException : System.Exception
	{
		public EvaluationException(string message)
			: base(message)
		{
		}
	}
}
