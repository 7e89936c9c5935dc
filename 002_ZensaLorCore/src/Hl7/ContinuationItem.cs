using System;
using System.IO;

namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// A part of a continued message held by the <see cref="ContinuationManager"/>, kept in a file while it waits for the rest.
	/// </summary>
	public class ContinuationItem
	{
		private HL7Message message;

		public ContinuationItem(string filePath, string forwardPointer, HL7Message message)
		{
			this.FilePath = filePath;
			this.ForwardPointer = forwardPointer;
			this.Message = message;
		}

		public string FilePath { get; private set; }

		public string ForwardPointer { get; private set; }

		public DateTime InsertedDateTime { get; set; }

		public HL7Message Message
		{
			get { return this.message; }
			set
			{
				this.message = value;
				if (!string.IsNullOrEmpty(this.FilePath))
					File.WriteAllText(this.FilePath, value.ToString());
			}
		}
	}
}
