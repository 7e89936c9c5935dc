/*
 * Applies a new message framing to each stream-backed source of a collection and re-splits those
 * whose framing changed, replacing their messages in the collection. Each such source is announced
 * to the UI, and an end status follows the loop.
 */
using System;
using System.Collections.Generic;
using ZensaLor.Core;

internal sealed class FramingUpdateTask : AppCommand {
    private readonly MessageCollection messageCollection;
    private readonly MessageFraming frame;

    public FramingUpdateTask(AppContext view, MessageCollection messageCollection, MessageFraming frame) : base(view, false, false) {
        this.frame = frame;
        this.messageCollection = messageCollection;
    }

    public override void Run() {
        foreach (var messageSource in messageCollection.OwnedSources) {
            var streamSource = messageSource as StreamSource;
            if (streamSource == null)
                continue;

            void handler(object sender, StatusEventArgs e) => view.OnStatusChanged(e.Set($"Splitting '{streamSource.Description}'...", e.PercentComplete));

            // Framings count as the same only if Equals(frame, true) holds and the names match;
            // the new framing is assigned either way, but only a change triggers a reload.
            var sameFrame = streamSource.Framing.Equals(this.frame, true) && streamSource.Framing.Name == this.frame.Name;
            streamSource.Framing = frame;
            if (!sameFrame) {
                messageCollection.RemoveAll(e => (e.Source == streamSource));
                streamSource.Load(handler, true);

                messageCollection.AddRange(streamSource.Messages, true);
            }
            view.Messenger.SendUIMessage(ViewEventKeys2.MessageSourceEvent, this, new MessageSourceEventArgs(messageCollection, streamSource));
        }
        view.OnStatusChanged(StatusEventArgs.End);
    }

    public override bool ConflictsWith(AppCommand other) {
        return false;
    }
}
