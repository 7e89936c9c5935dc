/*
 * Holds split-tab options; the constructor sets OpenFilesInNewTabs to true, leaving the others
 * null or false.
 */
using System;

namespace ZensaLor.Common
{
	[Serializable]
	public class SplitTabSettings
	{
		public SplitTabSettings()
		{
			OpenFilesInNewTabs = true;
		}

		public string OutputDirectory { get; set; }

		public bool OpenFilesInNewTabs { get; set; }

		public bool DeleteFileOnTabClose { get; set; }
	}
}
