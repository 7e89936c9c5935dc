/*
 * Holds transform options. RecentFiles is created on first read when null with FilesToMaintain 10,
 * so its getter never returns null. ShowDescriptions and AutoSave default to true.
 */
using System;

namespace ZensaLor.Common
{
	[Serializable]
	public class TransformSettings
	{
		private RecentFileList _recentFiles;
		private bool _showDescriptions = true;
		private bool _autoSave = true;

		public RecentFileList RecentFiles { get => _recentFiles ?? (_recentFiles = new RecentFileList() { FilesToMaintain = 10 }); set => _recentFiles = value; }
		
		public bool ShowDescriptions
		{
			get => _showDescriptions;
			set => _showDescriptions = value;
		}
		
		public bool AutoSave
		{
			get => _autoSave;
			set => _autoSave = value;
		}
	}
}
