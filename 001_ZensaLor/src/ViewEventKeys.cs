/*
 * Declares fifteen event keys for the message tabs and their views. Each key pairs a unique name
 * starting with "View." with the type of argument its handlers receive. Keys typed EventArgs carry
 * no data of their own.
 */
using System;

/// <summary>The events of the message tabs and their views.</summary>
internal static class ViewEventKeys
{
    /// <summary>
    /// The type parameter fixes the argument type that publishers and handlers use with this key.
    /// </summary>
    public static readonly EventKey<MessageSearchArgs> MessageSearchKey = new EventKey<MessageSearchArgs>("View.MessageSearch");
    public static readonly EventKey<ViewChangeArgs> ViewChangedKey = new EventKey<ViewChangeArgs>("View.ViewChanged");
    /// <summary>
    /// Paired with RefreshCompletedKey below; the two names differ only in their last word.
    /// </summary>
    public static readonly EventKey<EventArgs> RefreshRequestedKey = new EventKey<EventArgs>("View.RefreshRequested");
    public static readonly EventKey<EventArgs> RefreshCompletedKey = new EventKey<EventArgs>("View.RefreshCompleted");
    public static readonly EventKey<EventArgs> SaveRequestedKey = new EventKey<EventArgs>("View.SaveRequested");
    public static readonly EventKey<MessageQueryArgs> PathQueryKey = new EventKey<MessageQueryArgs>("View.PathQuery");
    /// <summary>
    /// Paired with LoadCompletedKey, which follows it.
    /// </summary>
    public static readonly EventKey<EventArgs> LoadStartedKey = new EventKey<EventArgs>("View.LoadStarted");
    public static readonly EventKey<EventArgs> LoadCompletedKey = new EventKey<EventArgs>("View.LoadCompleted");
    public static readonly EventKey<EventArgs> CloseRequestedKey = new EventKey<EventArgs>("View.CloseRequested");
    /// <summary>
    /// Paired with SearchCompletedKey, which follows it.
    /// </summary>
    public static readonly EventKey<EventArgs> SearchStartedKey = new EventKey<EventArgs>("View.SearchStarted");
    public static readonly EventKey<EventArgs> SearchCompletedKey = new EventKey<EventArgs>("View.SearchCompleted");
    /// <summary>
    /// Its handlers get a MessagePairArgs.
    /// </summary>
    public static readonly EventKey<MessagePairArgs> MessageOpenedKey = new EventKey<MessagePairArgs>("View.MessageOpened");
    public static readonly EventKey<EventArgs> ClearRequestedKey = new EventKey<EventArgs>("View.ClearRequested");
    public static readonly EventKey<MessageTargetArgs> MessageSentKey = new EventKey<MessageTargetArgs>("View.MessageSent");
    /// <summary>
    /// Named "MessageRefresh", but its argument type is CollectionSearchArgs.
    /// </summary>
    public static readonly EventKey<CollectionSearchArgs> MessageRefreshKey = new EventKey<CollectionSearchArgs>("View.MessageRefresh");
}
