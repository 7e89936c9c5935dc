using System;
using System.Runtime.Serialization;

namespace ZensaLor.Model.Entity {
	/// <summary>
	/// One usage or error event sent to the licence service through IZensaLorService.LogEvents.
	/// </summary>
	[Serializable]
	[DataContract(IsReference = true)]
	public class EventHistory {
		[DataMember]
		public string Kind { get; set; }

		[DataMember]
		public string Note { get; set; }

		[DataMember]
		public int? First { get; set; }

		[DataMember]
		public int? Second { get; set; }

		[DataMember]
		public int? Third { get; set; }

		[DataMember]
		public DateTime CreatedDateTime { get; set; }
	} // EventHistory
}
