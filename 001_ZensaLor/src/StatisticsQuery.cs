using System.Collections.Generic;
using System.Linq;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

/// <summary>
/// A statistics query over several paths of a collection's messages, all messages counted.
/// </summary>
internal sealed class StatisticsQuery : SimpleStatisticsQuery
{
	public StatisticsQuery(MessageCollection messages, IEnumerable<QueryItem> items)
		: base(messages, HL7Path.Empty, null, (string)null)
	{
		Items = items.ToList();
	}

	public IList<QueryItem> Items { get; }
}
