/// <summary>The events of the messages and their collections.</summary>
internal static class ModelEventKeys
{
    /// <summary>
    /// Each key pairs an event name with the argument type its subscribers receive;
    /// NavigatorContentManager handles this one on the UI thread.
    /// </summary>
    public static readonly EventKey<RecordEventArgs> ModelChangedKey = new EventKey<RecordEventArgs>("Model.ModelChanged");
    /// <summary>
    /// Both PathEditor and NavigatorContentManager follow this key; PathEditor ignores empty paths,
    /// while the navigator shows the message header for them.
    /// </summary>
    public static readonly EventKey<PathMessageEventArgs> ViewStateChangedKey = new EventKey<PathMessageEventArgs>("Model.ViewStateChanged");
    public static readonly EventKey<CollectionArgs> CollectionRemovedKey = new EventKey<CollectionArgs>("Model.CollectionRemoved");
    public static readonly EventKey<CollectionArgs> CollectionSelectedKey = new EventKey<CollectionArgs>("Model.CollectionSelected");
    public static readonly EventKey<CollectionArgs> CollectionAddedKey = new EventKey<CollectionArgs>("Model.CollectionAdded");
}
