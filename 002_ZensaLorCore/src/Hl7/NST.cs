namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Application statistics Segment (NST). 
	/// </summary>
	public class NST:BaseSegment
	{
		#region Constructor

		public NST():base("NST")
		{

		}

		#endregion

		private ID statisticsAvailable;
		private ST sourceIdentifier;
		private ID sourceType;
		private DTM statisticsStart;
		private DTM statisticsEnd;
		private NM receiveCharacterCount;
		private NM sendCharacterCount;
		private NM messagesReceived;
		private NM messagesSent;
		private NM checksumErrorsReceived;
		private NM lengthErrorsReceived;
		private NM otherErrorsReceived;
		private NM connectTimeouts;
		private NM receiveTimeouts;
		private NM applicationControlLevelErrors;
		/// <summary>
		///  <ol>
		///  <li>Y: Statistics is available for the specified time interval</li>
		///  <li>N: Statistics is not available for the specified time interval</li>
		///  </ol>
		/// </summary>
public ID StatisticsAvailable_01
{
	get
	{
		ID result;
		if ((result = statisticsAvailable) == null)
		{
			var newObj = new ID
			{
				FieldIndex = 1,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (statisticsAvailable = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Name or ID used to distinguish this set of statistics from others occurring at the same time on a multiple-connection node, such as a server.
		/// </summary>
public ST SourceIdentifier_02
{
	get
	{
		ST result;
		if ((result = sourceIdentifier) == null)
		{
			var newObj = new ST
			{
				FieldIndex = 2,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (sourceIdentifier = newField);
		}
		return result;
	}
}
		/// <summary>
		///  <ol>
		///  <li>L: Local statistics, external system to local host interface</li>
		///  <li>R: Remote statistics, local system to remote host interface</li>
		///  </ol>
		/// </summary>
public ID SourceType_03
{
	get
	{
		ID result;
		if ((result = sourceType) == null)
		{
			var newObj = new ID
			{
				FieldIndex = 3,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (sourceType = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Statistics include events occurring after this date-time
		/// </summary>
public DTM StatisticsStart_04
{
	get
	{
		DTM result;
		if ((result = statisticsStart) == null)
		{
			var newObj = new DTM
			{
				FieldIndex = 4,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (statisticsStart = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Statistics include events occurring before this date-time
		/// </summary>
public DTM StatisticsEnd_05
{
	get
	{
		DTM result;
		if ((result = statisticsEnd) == null)
		{
			var newObj = new DTM
			{
				FieldIndex = 5,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (statisticsEnd = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Total count of all data characters received by the interface
		/// </summary>
public NM ReceiveCharacterCount_06
{
	get
	{
		NM result;
		if ((result = receiveCharacterCount) == null)
		{
			var newObj = new NM
			{
				FieldIndex = 6,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (receiveCharacterCount = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Total count of all data characters sent by the interface
		/// </summary>
public NM SendCharacterCount_07
{
	get
	{
		NM result;
		if ((result = sendCharacterCount) == null)
		{
			var newObj = new NM
			{
				FieldIndex = 7,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (sendCharacterCount = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Total count of messages received by the interface
		/// </summary>
public NM MessagesReceived_08
{
	get
	{
		NM result;
		if ((result = messagesReceived) == null)
		{
			var newObj = new NM
			{
				FieldIndex = 8,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (messagesReceived = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Total count of messages sent by the interface
		/// </summary>
public NM MessagesSent_09
{
	get
	{
		NM result;
		if ((result = messagesSent) == null)
		{
			var newObj = new NM
			{
				FieldIndex = 9,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (messagesSent = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Count of message checksum errors received by the interface
		/// </summary>
public NM ChecksumErrorsReceived_10
{
	get
	{
		NM result;
		if ((result = checksumErrorsReceived) == null)
		{
			var newObj = new NM
			{
				FieldIndex = 10,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (checksumErrorsReceived = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Count of message-length errors
		/// </summary>
public NM LengthErrorsReceived_11
{
	get
	{
		NM result;
		if ((result = lengthErrorsReceived) == null)
		{
			var newObj = new NM
			{
				FieldIndex = 11,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (lengthErrorsReceived = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Count of any other type of errors received by the interface
		/// </summary>
public NM OtherErrorsReceived_12
{
	get
	{
		NM result;
		if ((result = otherErrorsReceived) == null)
		{
			var newObj = new NM
			{
				FieldIndex = 12,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (otherErrorsReceived = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Count of number of communications connect timeouts
		/// </summary>
public NM ConnectTimeouts_13
{
	get
	{
		NM result;
		if ((result = connectTimeouts) == null)
		{
			var newObj = new NM
			{
				FieldIndex = 13,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (connectTimeouts = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Count of time outs while pending to receive data
		/// </summary>
public NM ReceiveTimeouts_14
{
	get
	{
		NM result;
		if ((result = receiveTimeouts) == null)
		{
			var newObj = new NM
			{
				FieldIndex = 14,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (receiveTimeouts = newField);
		}
		return result;
	}
}
		/// <summary>
		///  Count of application-level errors
		/// </summary>
public NM ApplicationControl_LevelErrors_15
{
	get
	{
		NM result;
		if ((result = applicationControlLevelErrors) == null)
		{
			var newObj = new NM
			{
				FieldIndex = 15,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (applicationControlLevelErrors = newField);
		}
		return result;
	}
}
	}
}
