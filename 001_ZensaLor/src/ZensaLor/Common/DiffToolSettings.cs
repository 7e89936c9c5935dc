/*
 * Holds the diff tool's options and raises PropertyChanged from every property setter, but only
 * when the new value differs from the stored one. DataContract serialization covers the
 * DataMember-marked properties. Key and ignore paths are kept as free-form delimited text. They
 * are parsed into HL7Path lists only on request: GetKeyPaths and GetIgnorePaths both route through
 * GetHL7PathsFromString, which drops entries that fail validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;

using ZensaLor.Core.Hl7;

namespace ZensaLor.Common
{
	[DataContract]
	public class DiffToolSettings : INotifyPropertyChanged
	{
		/// <summary>
		/// Splitting on these with RemoveEmptyEntries lets users mix spaces, tabs, newlines, commas
		/// and semicolons, so "PID-3.1, OBX-3.1" yields two entries with no empty piece between
		/// them.
		/// </summary>
		private readonly char[] _listSeparators = new char[] { ' ', '\t', '\n', '\r', ',', ';' };
		private string _keyPaths = "PID-3.1,OBX-3.1";
		private string _ignorePaths;
		private string _lastGenerateReportDirectory;

		private Orientation _orientation = Orientation.Vertical;
		private bool _autoOpenGeneratedReport = true;
		/// <summary>
		/// A negative stored value reads back as 20 through the MaxNumberOfDifferencesPerMessage
		/// getter.
		/// </summary>
		private int _maxNumberOfDifferencesPerMessage = 20;

		private bool _synchronizeScrollbars = true;
		private bool _wordWrap = true;
		private bool _listMessagesInLeftNotInRight = true;
		private bool _listMessagesInRightNotInLeft = true;
		private bool _ignoreCase;
		private bool _ignorePathsEnabled;

		[DataMember]
		public Orientation Orientation {
			get => _orientation;
			set {
				if (_orientation == value)
				{
					return;
				}

				_orientation = value;
				OnPropertyChanged();
			}
		}

		[DataMember]
		public bool IgnoreCase {
			get => _ignoreCase;
			set {
				if (_ignoreCase == value)
				{
					return;
				}

				_ignoreCase = value;
				OnPropertyChanged();
			}
		}

		[DataMember]
		public bool WordWrap {
			get => _wordWrap;
			set {
				if (_wordWrap == value)
				{
					return;
				}

				_wordWrap = value;
				OnPropertyChanged();
			}
		}

		[DataMember]
		public bool SynchronizeScrollbars {
			get => _synchronizeScrollbars;
			set {
				if (_synchronizeScrollbars == value)
				{
					return;
				}

				_synchronizeScrollbars = value;
				OnPropertyChanged();
			}
		}

		[DataMember]
		public string KeyPaths
		{
			// Falls back to an empty string so GetKeyPaths can split it without a null check; the
			// setter compares against the raw field, so assigning "" while it is null still raises
			// a change.
			get => _keyPaths ?? string.Empty;
			set
			{
				if (_keyPaths != value)
				{
					_keyPaths = value;
					OnPropertyChanged();
				}
			}
		}

		[DataMember]
		public bool IgnorePathsEnabled {
			get => _ignorePathsEnabled;
			set {
				if (_ignorePathsEnabled == value)
				{
					return;
				}

				_ignorePathsEnabled = value;
				OnPropertyChanged();
			}
		}

		[DataMember]
		public string IgnorePaths
		{
			get => _ignorePaths ?? string.Empty;
			set
			{
				if (_ignorePaths != value)
				{
					_ignorePaths = value;
					OnPropertyChanged();
				}
			}
		}

		[DataMember]
		public bool AutoOpenGeneratedReport
		{
			get => _autoOpenGeneratedReport;
			set
			{
				if (_autoOpenGeneratedReport == value)
				{
					return;
				}

				_autoOpenGeneratedReport = value;
				OnPropertyChanged();
			}
		}

		[DataMember]
		public int MaxNumberOfDifferencesPerMessage {
			// A stored -5 reads back as 20, while zero and positive values are returned as stored.
			get => _maxNumberOfDifferencesPerMessage < 0 ? 20 : _maxNumberOfDifferencesPerMessage;
			set {
				if (_maxNumberOfDifferencesPerMessage == value)
				{
					return;
				}

				_maxNumberOfDifferencesPerMessage = value;
				OnPropertyChanged();
			}
		}

		[DataMember]
		public string LastGenerateReportDirectory {
			// Unlike KeyPaths and IgnorePaths, this getter has no fallback and can return null.
			get => _lastGenerateReportDirectory;
			set {
				if (_lastGenerateReportDirectory != value)
				{
					_lastGenerateReportDirectory = value;
					OnPropertyChanged();
				}
			}
		}

		[DataMember]
		public bool ListMessagesInLeftNotInRight {
			get => _listMessagesInLeftNotInRight;
			set {
				if (_listMessagesInLeftNotInRight == value)
				{
					return;
				}
				_listMessagesInLeftNotInRight = value;
				OnPropertyChanged();
			}
		}

		[DataMember]
		public bool ListMessagesInRightNotInLeft {
			get => _listMessagesInRightNotInLeft;
			set {
				if (_listMessagesInRightNotInLeft == value)
				{
					return;
				}

				_listMessagesInRightNotInLeft = value;
				OnPropertyChanged();
			}
		}

		public List<HL7Path> GetKeyPaths()
		{
			// Segment paths are rejected for keys, and the error text is discarded, so invalid
			// entries simply vanish from the result.
			return GetHL7PathsFromString(KeyPaths, false, out _);
		}

		public List<HL7Path> GetIgnorePaths()
		{
			// When disabled, an empty list is returned even though the stored text is kept, so
			// turning the option back on restores the old paths.
			if (!IgnorePathsEnabled || string.IsNullOrEmpty(IgnorePaths)) 
				return new List<HL7Path>();

			return GetHL7PathsFromString(IgnorePaths, true, out _);
		}

		/// <summary>
		/// Each entry is checked in order (parse, then not relative, then segment path only if
		/// allowed), and the first failing check records a message and skips that entry. Valid
		/// entries keep their input order, and error is an empty string when nothing failed.
		/// </summary>
		public List<HL7Path> GetHL7PathsFromString(string list, bool allowSegmentPaths, out string error)
		{
			var result = new List<HL7Path>();
			var errors = new StringBuilder();
			// The list must not be null; both callers pass property values whose getters never
			// return null.
			var paths = list.Split(_listSeparators, StringSplitOptions.RemoveEmptyEntries);
			foreach (var path in paths)
			{
				if (!HL7Path.TryParse(path, out HL7Path hl7path))
				{
					AppendComma(errors, path, " is not a valid hl7 path.");
					errors.Append(path);
					continue;
				}

				if (hl7path.IsRelativePath)
				{
					AppendComma(errors, path, " cannot be a relative path.");
					continue;
				}

				if (!allowSegmentPaths && hl7path.IsSegmentPath)
				{
					AppendComma(errors, path, " cannot be a segment path.");
					continue;
				}

				result.Add(hl7path);
			}
			error = errors.ToString();
			return result;
		}

		/// <summary>
		/// Every message after the first is put on its own line by a preceding CRLF; the looked-up
		/// resource text sits between the path and the reason.
		/// </summary>
		private void AppendComma(StringBuilder sb, string path, string text)
		{
			var originalLength = sb.Length;
			if (originalLength > 0)
			{
				sb.Append("\r\n");
			}
			sb.Append(path);
			sb.Append(StringResolver.LookupString(52308));
			sb.Append(text);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// CallerMemberName fills in the calling property's name, so setters call this with no
		/// argument.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
