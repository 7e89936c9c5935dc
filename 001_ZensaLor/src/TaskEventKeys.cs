/// <summary>The requests jobs and views make of the active message tab.</summary>
internal static class TaskEventKeys
{
    public static readonly EventKey<PathLookupArgs> PathResolvedKey = new EventKey<PathLookupArgs>("Task.PathResolved");
    public static readonly EventKey<CollectionPagingArgs> CollectionOpenedKey = new EventKey<CollectionPagingArgs>("Task.CollectionOpened");
    public static readonly EventKey<MessageCollectionListArgs> ListUpdatedKey = new EventKey<MessageCollectionListArgs>("Task.ListUpdated");
}
