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
    private readonly CombineMode sortType;
    private readonly IList<SortCriteria> sorting;

    public MessageCombiner(AppContext view, IList<MessageCollection> hl7MessageCollection, CombineMode sortType, IList<SortCriteria> sorting) : base(view, false, false) {
        this.hl7MessageCollection = hl7MessageCollection;
        this.sortType = sortType;
        this.sorting = sorting;
    }

    public override void Run() {
        var statusChange = new StatusEventArgs();

        var sourceFiles = new StringBuilder();
        sourceFiles.AppendFormat("{0}:", sortType);

        for (var i = 0; i < hl7MessageCollection.Count; i++)
            sourceFiles.Append(hl7MessageCollection[i].Name + (i < hl7MessageCollection.Count - 1 ? "," : ""));

        var result = new MessageCollection(null, sourceFiles.ToString());
        switch (sortType) {
            case CombineMode.Concatenate:
                if (sorting.Count == 0)
                    MessageSorter.SortByFirstMessage(hl7MessageCollection, SortCriteria.Default, result);
                else
                    hl7MessageCollection.ForEach(result.AddRange);
                break;

            case CombineMode.Difference: {
                var longestCollection = hl7MessageCollection.OrderBy(e => e.Count).First();

                if (longestCollection.Count == 0)
                    return;

                var hashSets = new List<HashSet<IMessage>>();

                var totalCount = hl7MessageCollection.Sum(e => e.Count);
                var counter = 0;
                foreach (var messageCollection in hl7MessageCollection) {
                    if (messageCollection == longestCollection)
                        continue;
                    var hashSet = new HashSet<IMessage>(new IMessageComparer());
                    hashSets.Add(hashSet);
                    foreach (var message in messageCollection) {
                        if (++counter%100 == 0 && totalCount > 0)
                            view.OnStatusChanged(statusChange.Set("Merging...", counter*100/totalCount));
                        hashSet.Add(message);
                    }
                }

                var notFoundMessages = new List<IMessage>(longestCollection.Count);
                foreach (var message in longestCollection) {
                    if (++counter%100 == 0 && totalCount > 0)
                        view.OnStatusChanged(statusChange.Set("Merging...", counter*100/totalCount));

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
                        hashSet.Add(message);
                    }

                result.AddRange(hashSet);
                break;
            }
            default:
                throw new Exception(string.Format("Unsupported merge operation: {0}", sortType));
        }

        if (sorting.Count > 0)
            result = MessageSorter.Sort(delegate(object sender, StatusEventArgs status) { view.OnStatusChanged(statusChange.Set("Merging (Pass 2)...", status.PercentComplete)); }, result, sorting, true);

        view.Messenger.SendUIMessage(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(result));
        view.OnStatusChanged(StatusEventArgs.End);
    }

    public override bool ConflictsWith(AppCommand other) {
        return false;
    }
}
