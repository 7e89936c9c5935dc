/*
 * Declares typed event keys in three static holder classes, then the sealed EventArgs payload
 * classes those keys carry. Each key's generic argument fixes the payload type its event uses, and
 * its name comes from StringResolver.LookupString when the holder class is first initialized. Most
 * payloads are filled once by a constructor and exposed through getters with private setters. A
 * few expose public or internal setters, so code holding the object can fill in values after
 * construction, and whoever raised the event can read them afterwards.
 */
using System;
using System.Collections.Generic;

#region Event definitions

/// <summary>
/// Keys for view-level events. ViewFirstShownKey is a const, so the compiler copies it into each
/// place that uses it; reading it does not run the static initializers that resolve the other keys'
/// names.
/// </summary>
internal static class ViewEventKeys2
{
	public const string ViewFirstShownKey = "ViewFirstShown";
	public static readonly EventKey<ItemEventArgs> ItemSelectedEvent = new EventKey<ItemEventArgs>(StringResolver.LookupString(68639));
	public static readonly EventKey<SettingEventArgs> SettingChangedEvent = new EventKey<SettingEventArgs>(StringResolver.LookupString(69091));
	public static readonly EventKey<ItemFlagEventArgs> ItemFlagEvent = new EventKey<ItemFlagEventArgs>(StringResolver.LookupString(69108));
	public static readonly EventKey<MessageSourceEventArgs> MessageSourceEvent = new EventKey<MessageSourceEventArgs>(StringResolver.LookupString(69063));
	public static readonly EventKey<DynamicClassEventArgs> DynamicClassEvent = new EventKey<DynamicClassEventArgs>(StringResolver.LookupString(69074));
}

/// <summary>
/// Holder for application-level keys. Most of these keys use plain EventArgs, so they carry no data
/// and the key alone identifies what happened. StatusEvent is the one NotifyKey here and carries a
/// payload type from ZensaLor.Core.
/// </summary>
internal static class AppEventKeys
{
	public static readonly EventKey<SizedItemEventArgs> SizedItemEvent = new EventKey<SizedItemEventArgs>(StringResolver.LookupString(69032));
	public static readonly NotifyKey<ZensaLor.Core.StatusEventArgs> StatusEvent = new NotifyKey<ZensaLor.Core.StatusEventArgs>(StringResolver.LookupString(69049));
	public static readonly EventKey<KeyValueEventArgs> KeyValueEvent = new EventKey<KeyValueEventArgs>(StringResolver.LookupString(69007));
	public static readonly EventKey<UsageEventArgs> UsageEvent = new EventKey<UsageEventArgs>(StringResolver.LookupString(69011));
	public static readonly EventKey<OptionalPathEventArgs> OptionalPathEvent = new EventKey<OptionalPathEventArgs>(StringResolver.LookupString(123497));
	public static readonly EventKey<EventArgs> Opened = new EventKey<EventArgs>(StringResolver.LookupString(68967));
	public static readonly EventKey<EventArgs> Closed = new EventKey<EventArgs>(StringResolver.LookupString(68968));
	public static readonly EventKey<EventArgs> Loaded = new EventKey<EventArgs>(StringResolver.LookupString(68928));
	public static readonly EventKey<EventArgs> Saved = new EventKey<EventArgs>(StringResolver.LookupString(68954));
	public static readonly EventKey<EventArgs> Refreshed = new EventKey<EventArgs>(StringResolver.LookupString(68915));
	public static readonly EventKey<EventArgs> Started = new EventKey<EventArgs>(StringResolver.LookupString(68868));
	public static readonly EventKey<EventArgs> Stopped = new EventKey<EventArgs>(StringResolver.LookupString(68886));
	public static readonly EventKey<CollectionArgs> ReportEvent = new EventKey<CollectionArgs>(StringResolver.LookupString(69359));
	public static readonly EventKey<EventArgs> Cleared = new EventKey<EventArgs>(StringResolver.LookupString(69368));
	public static readonly EventKey<EventArgs> Exported = new EventKey<EventArgs>(StringResolver.LookupString(69323));
	public static readonly EventKey<PathChangeEventArgs> PathChangeEvent = new EventKey<PathChangeEventArgs>(StringResolver.LookupString(69342));
	/// <summary>
	/// PathMessageEvent and PathMessageRaised share the PathMessageEventArgs payload type, but they
	/// are separate fields with separately resolved names.
	/// </summary>
	public static readonly EventKey<PathMessageEventArgs> PathMessageEvent = new EventKey<PathMessageEventArgs>(StringResolver.LookupString(69280));
	public static readonly EventKey<StatisticsEventArgs> StatisticsEvent = new EventKey<StatisticsEventArgs>(StringResolver.LookupString(69306));
	public static readonly EventKey<MessageCollectionEventArgs> ExportOptionsEvent = new EventKey<MessageCollectionEventArgs>(StringResolver.LookupString(69259));
	public static readonly EventKey<PathMessageEventArgs> PathMessageRaised = new EventKey<PathMessageEventArgs>(StringResolver.LookupString(69221));
	public static readonly EventKey<EventArgs> Imported = new EventKey<EventArgs>(StringResolver.LookupString(69237));
	public static readonly EventKey<EventArgs> Connected = new EventKey<EventArgs>(StringResolver.LookupString(69190));
	public static readonly EventKey<EventArgs> Disconnected = new EventKey<EventArgs>(StringResolver.LookupString(69197));
	public static readonly EventKey<EventArgs> Reset = new EventKey<EventArgs>(StringResolver.LookupString(69200));
	public static readonly EventKey<EventArgs> Validated = new EventKey<EventArgs>(StringResolver.LookupString(69152));
	public static readonly EventKey<FlagEventArgs> FlagEvent = new EventKey<FlagEventArgs>(StringResolver.LookupString(69168));
	public static readonly EventKey<TextEventArgs> TextEvent = new EventKey<TextEventArgs>(StringResolver.LookupString(69127));
	public static readonly EventKey<EventArgs> Sorted = new EventKey<EventArgs>(StringResolver.LookupString(69134));
	public static readonly EventKey<EventArgs> Filtered = new EventKey<EventArgs>(StringResolver.LookupString(69139));
	public static readonly EventKey<EventArgs> Searched = new EventKey<EventArgs>(StringResolver.LookupString(69145));
	public static readonly EventKey<EventArgs> Printed = new EventKey<EventArgs>(StringResolver.LookupString(69611));
	public static readonly EventKey<EventArgs> Closing = new EventKey<EventArgs>(StringResolver.LookupString(69629));
	public static readonly EventKey<PathEventArgs> PathNameEvent = new EventKey<PathEventArgs>(StringResolver.LookupString(69582));
	public static readonly EventKey<EventArgs> Previewed = new EventKey<EventArgs>(StringResolver.LookupString(69598));
}

/// <summary>
/// Each of these three keys is a NotifyKey. Each of their payload types has at least one publicly
/// settable property: Confirmed, Selection, or Selection again.
/// </summary>
internal static class DialogEventKeys
{
	public static readonly NotifyKey<ConfirmEventArgs> ConfirmEvent = new NotifyKey<ConfirmEventArgs>(StringResolver.LookupString(69540));
	public static readonly NotifyKey<SelectionEventArgs2> SelectionEvent = new NotifyKey<SelectionEventArgs2>(StringResolver.LookupString(69554));
	public static readonly NotifyKey<CollectionEventArgs> CollectionEvent = new NotifyKey<CollectionEventArgs>(StringResolver.LookupString(69534));
}

#endregion

#region EventArgs

/// <summary>
/// Has no constructor, so Flag is false until something sets it, and any holder of the object may
/// change it.
/// </summary>
internal sealed class FlagEventArgs : System.EventArgs
{
	private bool flag;

	public bool Flag
	{
		get
		{
			return this.flag;
		}
		set
		{
			this.flag = value;
		}
	}
}

/// <summary>
/// Holds whatever settings object the constructor receives, including null, and it cannot be
/// replaced afterwards.
/// </summary>
internal sealed class EditorSettingsEventArgs : System.EventArgs
{
	private ZensaLor.Common.EditorSettings editor;

	public ZensaLor.Common.EditorSettings Editor
	{
		get
		{
			return this.editor;
		}
		private set
		{
			this.editor = value;
		}
	}

	public EditorSettingsEventArgs(ZensaLor.Common.EditorSettings settings)
	{
		Editor = settings;
	}
}

/// <summary>
/// Both fields are readonly, so path and message are fixed once the constructor returns.
/// </summary>
internal sealed class PathMessageEventArgs : System.EventArgs
{
	private readonly ZensaLor.Core.Hl7.HL7Path path;
	private readonly ZensaLor.Core.CachedHL7Message message;

	public ZensaLor.Core.Hl7.HL7Path Path
	{
		get
		{
			return this.path;
		}
	}

	public ZensaLor.Core.CachedHL7Message Message
	{
		get
		{
			return this.message;
		}
	}

	/// <summary>
	/// Chains to the two-argument constructor with a null message, so handlers of path-only
	/// instances must expect Message to be null.
	/// </summary>
	public PathMessageEventArgs(ZensaLor.Core.Hl7.HL7Path path)
		: this(null, path)
	{
	}

	/// <summary>
	/// The parameters come message first, then path, which is the reverse of how the properties are
	/// declared.
	/// </summary>
	public PathMessageEventArgs(ZensaLor.Core.CachedHL7Message message, ZensaLor.Core.Hl7.HL7Path path)
	{
		this.path = path;
		this.message = message;
	}
}

/// <summary>
/// Carries one string fixed at construction. Null is stored as given.
/// </summary>
internal sealed class TextEventArgs : System.EventArgs
{
	private string text;

	public string Text
	{
		get
		{
			return this.text;
		}
		private set
		{
			this.text = value;
		}
	}

	public TextEventArgs(string text)
	{
		Text = text;
	}
}

/// <summary>
/// Carries the DockableView the event is about, fixed at construction.
/// </summary>
internal sealed class ItemEventArgs : System.EventArgs
{
	private DockableView item;

	public DockableView Item
	{
		get
		{
			return this.item;
		}
		private set
		{
			this.item = value;
		}
	}

	public ItemEventArgs(DockableView item)
	{
		Item = item;
	}
}

/// <summary>
/// Name is fixed by the constructor, while Path can be set publicly later. HL7Path is a value type
/// (OptionalPathEventArgs wraps it in Nullable), so until assigned, Path reads as default(HL7Path),
/// not null.
/// </summary>
internal sealed class PathEventArgs : System.EventArgs
{
	private string name;
	private ZensaLor.Core.Hl7.HL7Path path;

	public PathEventArgs(string name)
	{
		Name = name;
	}

	public string Name
	{
		get
		{
			return this.name;
		}
		private set
		{
			this.name = value;
		}
	}

	public ZensaLor.Core.Hl7.HL7Path Path
	{
		get
		{
			return this.path;
		}
		set
		{
			this.path = value;
		}
	}
}

/// <summary>
/// Has no constructor, so Offset and Length both start at zero. Nothing here relates the two values
/// or checks that they are non-negative.
/// </summary>
internal sealed class TotalsEventArgs : System.EventArgs
{
	private long offset;
	private long length;

	public long Offset
	{
		get
		{
			return this.offset;
		}
		set
		{
			this.offset = value;
		}
	}

	public long Length
	{
		get
		{
			return this.length;
		}
		set
		{
			this.length = value;
		}
	}
}

/// <summary>
/// Carries a DynamicClass value fixed at construction.
/// </summary>
internal sealed class DynamicClassEventArgs : System.EventArgs
{
	private ZensaLor.Core.DynamicClass data;

	public ZensaLor.Core.DynamicClass Data
	{
		get
		{
			return this.data;
		}
		private set
		{
			this.data = value;
		}
	}

	public DynamicClassEventArgs(ZensaLor.Core.DynamicClass data)
	{
		Data = data;
	}
}

/// <summary>
/// Size is a System.Drawing.Size struct, so the stored value is a copy and later changes to the
/// caller's variable do not affect it.
/// </summary>
internal sealed class SizedItemEventArgs : System.EventArgs
{
	private DockableView item;
	private System.Drawing.Size size;

	public DockableView Item
	{
		get
		{
			return this.item;
		}
		private set
		{
			this.item = value;
		}
	}

	public System.Drawing.Size Size
	{
		get
		{
			return this.size;
		}
		private set
		{
			this.size = value;
		}
	}

	public SizedItemEventArgs(DockableView item, System.Drawing.Size size)
	{
		Item = item;
		Size = size;
	}
}

/// <summary>
/// The parameterless constructor leaves Path without a value (HasValue is false). The other
/// constructor always gives it a value, even default(HL7Path), so handlers should test HasValue
/// rather than compare with a default path.
/// </summary>
internal sealed class OptionalPathEventArgs : System.EventArgs
{
	private System.Nullable<ZensaLor.Core.Hl7.HL7Path> path;

	public OptionalPathEventArgs()
	{
	}

	public OptionalPathEventArgs(ZensaLor.Core.Hl7.HL7Path path)
	{
		Path = path;
	}

	public System.Nullable<ZensaLor.Core.Hl7.HL7Path> Path
	{
		get
		{
			return this.path;
		}

		private set
		{
			this.path = value;
		}
	}
}

/// <summary>
/// The constructor takes messages before source. Both are stored as given, with no null check.
/// </summary>
internal sealed class MessageSourceEventArgs : System.EventArgs
{
	private ZensaLor.Core.IMessageSource source;
	private ZensaLor.Core.MessageCollection messages;

	public MessageSourceEventArgs(ZensaLor.Core.MessageCollection messages, ZensaLor.Core.IMessageSource source)
	{
		Messages = messages;
		Source = source;
	}

	public ZensaLor.Core.IMessageSource Source
	{
		get
		{
			return this.source;
		}
		private set
		{
			this.source = value;
		}
	}

	public ZensaLor.Core.MessageCollection Messages
	{
		get
		{
			return this.messages;
		}
		private set
		{
			this.messages = value;
		}
	}
}

/// <summary>
/// Pairs a MessageFileLoader with an enabled flag, both fixed at construction.
/// </summary>
internal sealed class ItemFlagEventArgs : System.EventArgs
{
	private MessageFileLoader item;
	private bool enabled;

	public MessageFileLoader Item
	{
		get
		{
			return this.item;
		}
		private set
		{
			this.item = value;
		}
	}

	public bool Enabled
	{
		get
		{
			return this.enabled;
		}
		private set
		{
			this.enabled = value;
		}
	}

	public ItemFlagEventArgs(MessageFileLoader item, bool enabled)
	{
		Item = item;
		Enabled = enabled;
	}
}

/// <summary>
/// Carries one ISetting fixed at construction.
/// </summary>
internal sealed class SettingEventArgs : System.EventArgs
{
	private ZensaLor.Common.ISetting setting;

	public ZensaLor.Common.ISetting Setting
	{
		get
		{
			return this.setting;
		}
		private set
		{
			this.setting = value;
		}
	}

	public SettingEventArgs(ZensaLor.Common.ISetting setting)
	{
		Setting = setting;
	}
}

/// <summary>
/// Carries query results fixed at construction.
/// </summary>
internal sealed class StatisticsEventArgs : System.EventArgs
{
	private ZensaLor.Core.StatisticsQueryResults results;

	public ZensaLor.Core.StatisticsQueryResults Results
	{
		get
		{
			return this.results;
		}
		private set
		{
			this.results = value;
		}
	}

	public StatisticsEventArgs(ZensaLor.Core.StatisticsQueryResults results)
	{
		Results = results;
	}
}

/// <summary>
/// Kind is fixed at construction. Path, Header and Footer have internal setters, so code in the
/// same assembly can fill them after the object is created. With the kind-only constructor, Path
/// stays default(HL7Path) and Header and Footer stay null unless set.
/// </summary>
internal sealed class PathChangeEventArgs : System.EventArgs
{
	private PathChangeEventArgs.ChangeKind kind;
	private ZensaLor.Core.Hl7.HL7Path path;
	private string header;
	private string footer;

	public PathChangeEventArgs(PathChangeEventArgs.ChangeKind kind)
	{
		Kind = kind;
	}

	public PathChangeEventArgs(ZensaLor.Core.Hl7.HL7Path path, PathChangeEventArgs.ChangeKind kind)
	{
		Path = path;
		Kind = kind;
	}

	/// <summary>
	/// Field, Repeat, Component and Subcomponent are aliases for the values 0 to 3. For example,
	/// Field equals Primary, so a switch cannot list both as cases (duplicate case labels will not
	/// compile), and calling ToString on the value 0 may return either name. Single, Multiple and
	/// Select (4 to 6) have no aliases.
	/// </summary>
	public enum ChangeKind
	{
		Primary = 0,
		Secondary = 1,
		Tertiary = 2,
		Quaternary = 3,
		Field = Primary,
		Repeat = Secondary,
		Component = Tertiary,
		Subcomponent = Quaternary,
		Single = 4,
		Multiple = 5,
		Select = 6,
	}

	public PathChangeEventArgs.ChangeKind Kind
	{
		get
		{
			return this.kind;
		}
		private set
		{
			this.kind = value;
		}
	}

	public ZensaLor.Core.Hl7.HL7Path Path
	{
		get
		{
			return this.path;
		}
		internal set
		{
			this.path = value;
		}
	}

	public string Header
	{
		get
		{
			return this.header;
		}
		internal set
		{
			this.header = value;
		}
	}

	public string Footer
	{
		get
		{
			return this.footer;
		}
		internal set
		{
			this.footer = value;
		}
	}
}

/// <summary>
/// Describes one message together with its context and index. Message is never null after
/// construction, but Holder may be null.
/// </summary>
internal sealed class RecordEventArgs : System.EventArgs
{
	private ZensaLor.Core.CachedHL7Message message;
	private ActiveContext holder;
	private int index;

	public ZensaLor.Core.CachedHL7Message Message
	{
		get
		{
			return this.message;
		}
		private set
		{
			this.message = value;
		}
	}

	/// <summary>
	/// Computed on each read rather than stored. It returns the Holder's current Messages, or null
	/// when there is no Holder, so it follows any change to the holder's collection after the args
	/// were built.
	/// </summary>
	public ZensaLor.Core.MessageCollection Messages
	{
		get
		{
			if (Holder != null)
			{
				return Holder.Messages;
			}

			return null;
		}
	}

	public ActiveContext Holder
	{
		get
		{
			return this.holder;
		}
		private set
		{
			this.holder = value;
		}
	}

	public int Index
	{
		get
		{
			return this.index;
		}
		private set
		{
			this.index = value;
		}
	}

	public RecordEventArgs(ZensaLor.Core.CachedHL7Message message, ActiveContext holder, int index)
	{
		// A null message is replaced with CachedHL7Message.Empty, so readers never need to check
		// Message for null. Holder gets no such substitution.
		Message = message ?? ZensaLor.Core.CachedHL7Message.Empty;
		Holder = holder;
		// The index is stored as given; nothing here checks it against the bounds of Messages.
		Index = index;
	}
}

/// <summary>
/// Carries one label string fixed at construction.
/// </summary>
internal sealed class LabelEventArgs2 : System.EventArgs
{
	private string label;

	public LabelEventArgs2(string label)
	{
		Label = label;
	}

	public string Label
	{
		get
		{
			return this.label;
		}

		private set
		{
			this.label = value;
		}
	}
}

/// <summary>
/// Kind and Timestamp are fixed at construction. First, Second, Third and Note are publicly
/// settable and start as null, so consumers must treat a missing value as absent rather than zero.
/// </summary>
internal sealed class UsageEventArgs : System.EventArgs
{
	private ZensaLor.Common.UsageEventType kind;
	private System.DateTimeOffset timestamp;
	private System.Nullable<int> first;
	private System.Nullable<int> second;
	private System.Nullable<int> third;
	private string note;

	/// <summary>
	/// Takes the timestamp from DateTimeOffset.Now when the object is constructed, which may be
	/// earlier than when the event is handled.
	/// </summary>
	public UsageEventArgs(ZensaLor.Common.UsageEventType kind)
		: this(kind, System.DateTimeOffset.Now)
	{
	}

	public UsageEventArgs(ZensaLor.Common.UsageEventType kind, System.DateTimeOffset timestamp)
	{
		Kind = kind;
		Timestamp = timestamp;
	}

	public ZensaLor.Common.UsageEventType Kind
	{
		get
		{
			return this.kind;
		}
		private set
		{
			this.kind = value;
		}
	}

	public System.DateTimeOffset Timestamp
	{
		get
		{
			return this.timestamp;
		}
		private set
		{
			this.timestamp = value;
		}
	}

	public System.Nullable<int> First
	{
		get
		{
			return this.first;
		}
		set
		{
			this.first = value;
		}
	}

	public System.Nullable<int> Second
	{
		get
		{
			return this.second;
		}
		set
		{
			this.second = value;
		}
	}

	public System.Nullable<int> Third
	{
		get
		{
			return this.third;
		}
		set
		{
			this.third = value;
		}
	}

	public string Note
	{
		get
		{
			return this.note;
		}
		set
		{
			this.note = value;
		}
	}
}

/// <summary>
/// Carries a key and a value string, both fixed at construction and stored as given, including
/// null.
/// </summary>
internal sealed class KeyValueEventArgs : System.EventArgs
{
	private string key;
	private string value;

	public KeyValueEventArgs(string key, string value)
	{
		Key = key;
		Value = value;
	}

	public string Key
	{
		get
		{
			return this.key;
		}
		private set
		{
			this.key = value;
		}
	}

	public string Value
	{
		get
		{
			return this.value;
		}
		// The this. prefix is needed here because the field is also called value, the same name as
		// the setter's implicit parameter.
		private set
		{
			this.value = value;
		}
	}
}

/// <summary>
/// Title and Message are fixed at construction. Confirmed starts false and stays false unless
/// something sets it.
/// </summary>
internal sealed class ConfirmEventArgs : System.EventArgs
{
	private string title;
	private string message;
	private bool confirmed;

	public string Title
	{
		get
		{
			return this.title;
		}
		private set
		{
			this.title = value;
		}
	}

	public string Message
	{
		get
		{
			return this.message;
		}
		private set
		{
			this.message = value;
		}
	}

	public bool Confirmed
	{
		get
		{
			return this.confirmed;
		}
		set
		{
			this.confirmed = value;
		}
	}

	public ConfirmEventArgs(string title, string message)
	{
		Title = title;
		Message = message;
	}
}

/// <summary>
/// Has no constructor, so Selection is null until something assigns it.
/// </summary>
internal sealed class SelectionEventArgs2 : System.EventArgs
{
	private ActiveContext selection;

	public ActiveContext Selection
	{
		get
		{
			return this.selection;
		}
		set
		{
			this.selection = value;
		}
	}
}

/// <summary>
/// Messages is fixed by the constructor, while Selection starts null and is publicly settable.
/// </summary>
internal sealed class CollectionEventArgs : System.EventArgs
{
	private ActiveContext selection;
	private ZensaLor.Core.MessageCollection messages;

	public ActiveContext Selection
	{
		get
		{
			return this.selection;
		}
		set
		{
			this.selection = value;
		}
	}

	public ZensaLor.Core.MessageCollection Messages
	{
		get
		{
			return this.messages;
		}
		private set
		{
			this.messages = value;
		}
	}

	public CollectionEventArgs(ZensaLor.Core.MessageCollection messages)
	{
		Messages = messages;
	}
}

/// <summary>
/// Pairs a predicate over DockableView with an item list. The Items setter is private, but the list
/// itself can be changed, so holders can add to it without replacing it.
/// </summary>
internal sealed class FilteredItemsEventArgs : System.EventArgs
{
	private Func<DockableView, bool> filter;
	private List<DockableView> items;

	public Func<DockableView, bool> Filter
	{
		get
		{
			return this.filter;
		}
		private set
		{
			this.filter = value;
		}
	}

	public List<DockableView> Items
	{
		get
		{
			return this.items;
		}
		private set
		{
			this.items = value;
		}
	}

	/// <summary>
	/// Uses a filter that accepts every item, so callers that want no filtering can use this
	/// constructor.
	/// </summary>
	public FilteredItemsEventArgs()
		: this(item => true)
	{
	}

	public FilteredItemsEventArgs(Func<DockableView, bool> filter)
	{
		// Each instance starts with its own new empty list. The filter is stored as given, so a
		// null passed to this constructor stays null.
		Items = new List<DockableView>();
		Filter = filter;
	}
}

#endregion
