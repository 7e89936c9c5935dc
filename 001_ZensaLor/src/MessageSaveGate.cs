/*
 * Queues a FramingUpdateTask for the messages and framing; if any message is modified it first
 * publishes a confirm event and queues nothing unless confirmed.
 */
using ZensaLor.Core;
using NLog;
using System.Linq;

internal sealed class MessageSaveGate : ConfigurableBase
{
    public MessageSaveGate(EncodingPickerDialog owner) : base(owner) {}

    public void SaveMessages(MessageCollection messages, MessageFraming framing)
    {
        if (messages.Any(message => message.Modified))
        {
            if (!Context.EventBus.Publish(DialogEventKeys.ConfirmEvent, this, new ConfirmEventArgs(StringResolver.LookupString(63768), StringResolver.LookupString(64070))).Confirmed) return;
        }

        Context.Tasks.Enqueue(new FramingUpdateTask(Context, messages, framing));
    }
}
