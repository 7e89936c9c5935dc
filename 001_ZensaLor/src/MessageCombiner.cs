/*
 * Merges several message collections into one, either by concatenating them, by taking their
 * union, or by keeping the messages of the smallest collection that appear in no other collection.
 * Run builds a named result collection and fills it according to the mode. It sorts the result
 * when sort criteria are given, then passes it on with the export options event, reporting
 * progress to the view throughout. In union and difference, equality between messages is decided
 * by IMessageComparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

internal sealed class MessageCombiner : AppCommand {
    public enum CombineMode {
        Concatenate,
        Union,
        Difference
    };

    private readonly IList<MessageCollection> hl7MessageCollection;
    private readonly CombineMode combineMode;
    private readonly IList<SortCriteria> sorting;

    public MessageCombiner(AppContext view, IList<MessageCollection> hl7MessageCollection, CombineMode combineMode, IList<SortCriteria> sorting) : base(view, false, false) {
        this.hl7MessageCollection = hl7MessageCollection;
        this.combineMode = combineMode;
        this.sorting = sorting;
    }

    public override void Run() {
        var statusChange = new StatusEventArgs();

        var sourceFiles = new StringBuilder();
        // The result's name is the mode followed by the source names, separated by commas. For
        // example, collections named a and b give "Union:a,b".
        sourceFiles.AppendFormat("{0}:", combineMode);

        for (var i = 0; i < hl7MessageCollection.Count; i++)
            sourceFiles.Append(hl7MessageCollection[i].Name + (i < hl7MessageCollection.Count - 1 ? "," : ""));

        var result = new MessageCollection(null, sourceFiles.ToString());
        switch (combineMode) {
            case CombineMode.Concatenate:
                // With no criteria, the collections are merged by SortByFirstMessage using the
                // default criteria. Otherwise they are appended in list order, because the sorting
                // pass at the end orders them anyway.
                if (sorting.Count == 0)
                    MessageSorter.SortByFirstMessage(hl7MessageCollection, SortCriteria.Default, result);
                else
                    hl7MessageCollection.ForEach(result.AddRange);
                break;

            case CombineMode.Difference: {
                // OrderBy is stable, so when two collections have the same count, the earlier one
                // in the list becomes the filtered collection.
                var smallestCollection = hl7MessageCollection.OrderBy(e => e.Count).First();

                // An empty smallest collection ends the command here, so no export event and no
                // end status are sent.
                if (smallestCollection.Count == 0)
                    return;

                var hashSets = new List<HashSet<IMessage>>();

                var totalCount = hl7MessageCollection.Sum(e => e.Count);
                var counter = 0;
                foreach (var messageCollection in hl7MessageCollection) {
                    // This is a reference comparison, so only the chosen collection itself is
                    // skipped, not another collection that merely holds equal messages.
                    if (messageCollection == smallestCollection)
                        continue;
                    var hashSet = new HashSet<IMessage>(new IMessageComparer());
                    hashSets.Add(hashSet);
                    foreach (var message in messageCollection) {
                        // Progress is reported every 100 messages, as a percentage of all
                        // messages. For example, counter 300 of 1200 gives 25. The counter keeps
                        // running in the next loop, so the percentage keeps rising.
                        if (++counter%100 == 0 && totalCount > 0)
                            view.OnStatusChanged(statusChange.Set("Merging...", counter*100/totalCount));
                        hashSet.Add(message);
                    }
                }

                var notFoundMessages = new List<IMessage>(smallestCollection.Count);
                foreach (var message in smallestCollection) {
                    if (++counter%100 == 0 && totalCount > 0)
                        view.OnStatusChanged(statusChange.Set("Merging...", counter*100/totalCount));

                    // A message is kept only when none of the other collections' sets holds an
                    // equal message.
                    if (!hashSets.Any(e => e.Contains(message)))
                        notFoundMessages.Add(message);
                }

                result.AddRange(notFoundMessages);
                break;
            }
            case CombineMode.Union: {
                var totalCount = hl7MessageCollection.Sum(e => e.Count);
                var counter = 0;

                var hashSet = new HashSet<IMessage>(new IMessageComparer());
                foreach (var messageCollection in hl7MessageCollection)
                    foreach (var message in messageCollection) {
                        if (++counter%100 == 0 && totalCount > 0)
                            view.OnStatusChanged(statusChange.Set("Merging...", counter*100/totalCount));
                        // Add ignores a message equal to one already present, so the first copy
                        // seen is the one kept.
                        hashSet.Add(message);
                    }

                result.AddRange(hashSet);
                break;
            }
            default:
                throw new Exception(string.Format("Unsupported merge operation: {0}", combineMode));
        }

        // This second pass relays the sorter's percentage under its own status text.
        if (sorting.Count > 0)
            result = MessageSorter.Sort(delegate(object sender, StatusEventArgs status) { view.OnStatusChanged(statusChange.Set("Merging (Pass 2)...", status.PercentComplete)); }, result, sorting, true);

        view.Messenger.SendUIMessage(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(result));
        view.OnStatusChanged(StatusEventArgs.End);
    }

    public override bool ConflictsWith(AppCommand other) {
        return false;
    }
}
