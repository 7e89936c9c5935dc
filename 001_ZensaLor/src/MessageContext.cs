using ZensaLor.Core.Hl7;

/// <summary>
/// A batch to send: its header (an FHS and a BHS segment), the messages it holds (from StartOffset, EndOffset of
/// them) and the text BTS-3 counts in them.
/// </summary>
internal sealed class MessageContext
{
	public HL7Message Hl7Message { get; set; }

	public string Label { get; set; }

	public int StartOffset { get; set; }

	public int EndOffset { get; set; }

	/// <summary>Gets the header's FHS segment; a batch with one ends with an FTS segment.</summary>
	public FHS FileHeader => Hl7Message?.Segments.FirstOrDefault<FHS>();
}
