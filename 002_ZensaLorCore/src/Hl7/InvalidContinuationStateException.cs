/*
 * Signals that a continuation chain could not be rebuilt from stored parts.
 */
using System;

namespace ZensaLor.Core.Hl7
{
	public class InvalidContinuationStateException : Exception
	{
		public InvalidContinuationStateException(string message)
			: base(message)
		{

		}
	}
}
