/*
 * Holds one watched HL7 location as both a parsed HL7Path and its text, plus a description and a
 * current value, and raises change notifications when any of them changes. Setting the text
 * reparses it, and after deserialization the text is rebuilt from the path if only the path came
 * through.
 */
using System;
using System.Runtime.Serialization;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Views.Watch
{
	public class WatchedItem : System.ComponentModel.INotifyPropertyChanged
	{
		private HL7Path path;
		private string description;
		private string pathString;
		private string value;

		public WatchedItem()
		{
		}

		public WatchedItem(string path)
		{
			pathString = path;
			HL7Path newPath;
			// If the text can't be parsed, it is kept as given while the path falls back to Empty,
			// so the two can disagree.
			this.path = HL7Path.TryParse(path, out newPath) ? newPath : HL7Path.Empty;
		}

		public WatchedItem(HL7Path path)
		{
			pathString = path.IsEmpty() ? String.Empty : path.ToString(false, false);
			this.path = path;
		}


		[OnDeserialized]
		internal void EnsurePathString(StreamingContext context)
		{
			// Text that came through deserialization wins; it is rebuilt only when a non-empty
			// path arrived without it.
			if (path.IsEmpty() || !String.IsNullOrEmpty(pathString))
			{
				return;
			}
			pathString = path.ToString(false, false);
		}

		[System.Runtime.Serialization.DataMember]
		public HL7Path Path
		{
			get { return path; }
			private set
			{
				if (path == value)
				{
					return;
				}
				path = value;
				OnPropertyChanged(StringResolver.LookupString(42589));
			}
		}

		public string Value
		{
			get { return value; }
			set
			{
				if (this.value == value)
				{
					return;
				}
				this.value = value;
				OnPropertyChanged(StringResolver.LookupString(41797));
			}
		}

		[System.Runtime.Serialization.DataMember]
		public string Description
		{
			get { return description; }
			set
			{
				if (description == value)
				{
					return;
				}
				description = value;
				OnPropertyChanged(StringResolver.LookupString(42584));
			}
		}

		[System.Runtime.Serialization.DataMember]
		public string PathString
		{
			get { return pathString; }
			set
			{
				if (pathString == value)
				{
					return;
				}
				HL7Path resultPath;
				pathString = value;
				// Writing the field directly skips the Path setter's equality check, so both
				// notifications below fire even when the parsed path is unchanged.
				path = HL7Path.TryParse(value, out resultPath) ? resultPath : HL7Path.Empty;
				OnPropertyChanged(StringResolver.LookupString(42540));
				OnPropertyChanged(StringResolver.LookupString(42589));
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(
		 [System.Runtime.CompilerServices.CallerMemberName]
		 string propertyName = null)
		{
			// The local copy keeps the null check and the call on the same handler list.
			var handler = PropertyChanged;
			handler?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}
}
