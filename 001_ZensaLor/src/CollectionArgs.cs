using System;
using System.Collections.Generic;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

/// <summary>A message collection, for events about it.</summary>
internal class CollectionArgs : EventArgs
{
    public CollectionArgs(MessageCollection messages)
    {
        Messages = messages;
    }

    public MessageCollection Messages { get; set; }
}

/// <summary>A collection to show in a tab: a new tab, or the tab that holds it.</summary>
internal sealed class MessageCollectionEventArgs : CollectionArgs
{
    public MessageCollectionEventArgs(MessageCollection messages)
        : base(messages)
    {
    }

    /// <param name="messages">The messages a query found.</param>
    /// <param name="query">The query, shown as the tab's tooltip.</param>
    public MessageCollectionEventArgs(MessageCollection messages, MessageQuery query)
        : base(messages)
    {
        ToolTip = query?.ToString();
    }

    public string DisplayName { get; set; }

    public string ToolTip { get; set; }

    public bool ShowDecoded { get; set; }

    /// <summary>Gets or sets whether the collection's file stays out of the recent files.</summary>
    public bool RemoveFromRecentFilesList { get; set; }

    /// <summary>Gets or sets whether a new tab opens even when one holds the collection.</summary>
    public bool ForceNew { get; set; }
}

/// <summary>The message tab, message and path the user is at, filled in by the active tab.</summary>
internal sealed class PathLookupArgs : CollectionArgs
{
    public PathLookupArgs()
        : base(null)
    {
    }

    public CachedHL7Message Message { get; set; }

    public HL7Path Path { get; set; }

    public int Index { get; set; }
}

/// <summary>Selects a message (by index) and a path in a collection's tab.</summary>
internal sealed class MessageSearchArgs : CollectionArgs
{
    public MessageSearchArgs(MessageCollection messages, int startIndex)
        : base(messages)
    {
        StartIndex = startIndex;
    }

    public MessageSearchArgs(MessageCollection messages, int startIndex, HL7Path path)
        : this(messages, startIndex)
    {
        Path = path;
    }

    public int StartIndex { get; }

    public HL7Path Path { get; set; }

    /// <summary>Gets or sets whether the tab is also brought to the front.</summary>
    public bool Reverse { get; set; }
}

/// <summary>Selects a message (by reference) and a path in a collection's tab.</summary>
internal sealed class MessageTargetArgs : CollectionArgs
{
    public MessageTargetArgs(MessageCollection messages, IMessage message, HL7Path path)
        : base(messages)
    {
        Message = message;
        Path = path;
    }

    public IMessage Message { get; }

    public HL7Path Path { get; }
}

/// <summary>Marks, in a collection's tab, what a query found or the paths being watched.</summary>
internal sealed class MessageQueryArgs : CollectionArgs
{
    public MessageQueryArgs(MessageCollection messages)
        : base(messages)
    {
    }

    public MessageQueryArgs(MessageCollection messages, MessageQuery query)
        : base(messages)
    {
        Query = query;
    }

    public MessageQueryArgs(MessageCollection messages, IList<HL7Path> paths)
        : base(messages)
    {
        Paths = paths;
    }

    public MessageQuery Query { get; }

    public IList<HL7Path> Paths { get; }
}

/// <summary>Asks a collection's tab for its current message index (answered in PageSize).</summary>
internal sealed class CollectionPagingArgs : CollectionArgs
{
    public CollectionPagingArgs(MessageCollection collection)
        : base(collection)
    {
    }

    public MessageCollection Collection => Messages;

    public int PageSize { get; set; }
}

/// <summary>Gathers the collections of all the tabs.</summary>
internal sealed class MessageCollectionListArgs : EventArgs
{
    public List<MessageCollection> MessageCollections { get; } = new List<MessageCollection>();
}

/// <summary>Moves a tab to another message or shows its message another way.</summary>
internal sealed class ViewChangeArgs : EventArgs
{
    public ViewChangeArgs(ViewKind kind)
    {
        Kind = kind;
    }

    public ViewKind Kind { get; }

    public enum ViewKind
    {
        First,
        Previous,
        Next,
        Text,
        Xml,
        Hl7
    }
}

/// <summary>A collection searched, and what was searched for.</summary>
internal sealed class CollectionSearchArgs : CollectionArgs
{
    public CollectionSearchArgs(MessageCollection messages, string text)
        : base(messages)
    {
        Text = text;
    }

    public string Text { get; }
}
