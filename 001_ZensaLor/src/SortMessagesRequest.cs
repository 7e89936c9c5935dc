/*
 * Keeps the message collection given at construction and, on each Sort call, queues a
 * MessageSortTask with it, the criteria and the flag.
 */
using ZensaLor.Core;
using System.Collections.Generic;

internal sealed class SortMessagesRequest : ConfigurableBase
{
    private readonly MessageCollection messages;

    public SortMessagesRequest(MessageSelectionDialog owner, MessageCollection messageCollection) : base(owner)
    {
        messages = messageCollection;
    }

    public void Sort(IList<SortCriteria> criteria, bool option)
    {
        Context.Tasks.Enqueue(new MessageSortTask(Context, messages, option, criteria));
    }
}
