/*
 * Orders messages by a list of criteria and records the criteria text as the collection's
 * SortQuery. Sort handles offset, size and descending criteria with LINQ on stored message data.
 * For other criteria it parses each message, loads the looked-up values into a DataTable and lets
 * DataTable.Select sort the rows. SortByFirstMessage orders whole collections by their first
 * messages through Sort and appends them to result in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core
{
    public static class MessageSorter
    {
        /// <summary>
        /// Empty collections have no first message and are left out of result.
        /// </summary>
        public static void SortByFirstMessage(IList<MessageCollection> collections, IList<SortCriteria> criteria, MessageCollection result)
        {
            var collection1 = new MessageCollection((IEnumerable<IMessage>)null, "_sortedFirstMessages", 0);
            foreach (MessageCollection collection2 in (IEnumerable<MessageCollection>)collections)
            {
                IMessage message = collection2.FirstOrDefault<IMessage>();
                if (message != null)
                    collection1.Add(message);
            }
            MessageSorter.Sort((ProgressDelegate)null, collection1, criteria, true);
            foreach (IMessage firstMessage in collection1)
            {
                // Matches by reference, so a collection is tied to its own first message even when
                // another has an identical one.
                foreach (var collection in collections.Where((candidate) =>
                  {
                      IMessage message1 = candidate.FirstOrDefault<IMessage>();
                      if (message1 != null)
                          return (object)firstMessage == (object)message1;
                      return false;
                  }))
                {
                    result.AddRange((IEnumerable<IMessage>)collection);
                }
            }
        }

        public static MessageCollection Sort(ProgressDelegate progressDelegate, MessageCollection messageCollection, IList<SortCriteria> criteria, bool inPlace)
        {
            const int progressReportFrequency = 1000;
            int count = criteria.Count;
            // Only the first entry is checked for null.
            if (count < 1 || criteria[0] == null)
                throw new ArgumentException("criteria", "Sort criteria cannot contain empty or null values!");
            var statusEventArgs = new StatusEventArgs();
            var sortQuery = new StringBuilder();
            criteria.ForEach((SortCriteria criterion) =>
            {
                if (sortQuery.Length > 0)
                    sortQuery.Append(", ");
                sortQuery.Append((object)criterion);
            });
            SortCriteria firstCriterion = criteria[0];
            // Only the first criterion decides this path; later ones appear in SortQuery but have
            // no effect on the order. MessageOffset and Descending sort by Position, Descending
            // then reversed. MessageSize sorts by Size and breaks ties by Position.
            if (firstCriterion.SortType == SortCriteria.MessageSortType.MessageOffset || firstCriterion.SortType == SortCriteria.MessageSortType.MessageSize || firstCriterion.SortType == SortCriteria.MessageSortType.Descending)
            {
                MessageCollection collection1 = inPlace
                  ? messageCollection
                  : new MessageCollection((IEnumerable<IMessage>)null, messageCollection.Name, 0);
                List<IMessage> list = (firstCriterion.SortType != SortCriteria.MessageSortType.MessageSize
                  ? messageCollection.OrderBy((Func<IMessage, long>)((m) => m.Position)).ToList<IMessage>()
                  : messageCollection.OrderBy((Func<IMessage, int>)((m) => m.Size)).ThenBy((Func<IMessage, long>)((m) => m.Position)).ToList<IMessage>());
                if (firstCriterion.SortType == SortCriteria.MessageSortType.Descending)
                    list.Reverse();
                // no progress reports unless moving messages around
                collection1.Clear();
                // The list was materialized by ToList before Clear, so clearing the source
                // collection in place does not lose its messages.
                collection1.Add((IEnumerable<IMessage>)list, 0);
                collection1.SortQuery = sortQuery.ToString();
                return collection1;
            }

            // One string column per criterion, named by its path text, plus the message itself at
            // index criteria.Count. Two criteria with the same path make Columns.Add throw
            // DuplicateNameException.
            var table = new DataTable();
            foreach (SortCriteria criterion in criteria)
                table.Columns.Add(criterion.Path.ToString());
            DataColumn messageColumn = table.Columns.Add("_message", typeof(IMessage));
            var totalMessageCount = messageCollection.Count;
            var messageIndex = 0;

            var parser = new HL7Parser();
            foreach (IMessage item in messageCollection)
            {
                if (statusEventArgs.StopRequested)
                    break;
                if (progressDelegate != null)
                {
                    // reduce the number of calls to UI to 1 in 1000 to make sure that StopRequested is responsive
                    if (++messageIndex % progressReportFrequency == 0)
                    {
                        // With 2500 messages, reports fire at message 1000 (40 percent) and 2000
                        // (80 percent).
                        statusEventArgs.PercentComplete = messageIndex * 100 / totalMessageCount;
                        progressDelegate(null, statusEventArgs);
                    }
                }

                DataRow dataRow = table.NewRow();
                // The row is added before parsing, so a message that fails to parse keeps empty
                // sort values for its remaining columns but still appears in the result.
                dataRow[criteria.Count] = (object)item;
                table.Rows.Add(dataRow);
                try
                {
                    parser.Message = item.Data;
                    int index = 0;
                    foreach (SortCriteria criterion in criteria)
                    {
                        string value;
                        // Values are stored as strings, so ordering is textual: "10" sorts before
                        // "9".
                        parser.SeekValue(criterion.Path, out value);
                        dataRow[index] = (object)value;
                        ++index;
                    }
                }
                catch (ParserException)
                {
                }
            }

            var sortExpression = new StringBuilder();
            criteria.ForEach((SortCriteria criterion) =>
            {
                if (sortExpression.Length > 0)
                    sortExpression.Append(", ");
                sortExpression.Append(criterion.ToString());
            });
            // Select reads this text as a DataTable sort expression, so each criterion's ToString
            // has to produce a column name with an optional direction in that syntax.
            DataRow[] rows = table.Select((string)null, sortExpression.ToString());
            if (progressDelegate != null)
                progressDelegate(null, StatusEventArgs.End);

            if (inPlace)
            {
                // A stopped sort leaves the in-place collection unchanged. The copy path below
                // still returns the rows read before the stop.
                if (statusEventArgs.StopRequested)
                    return messageCollection;
                messageCollection.AddRange(rows.Select((row) => row[messageColumn] as IMessage), true);
                messageCollection.SortQuery = sortQuery.ToString();
                return messageCollection;
            }
            return new MessageCollection(rows.Select((row) => row[messageColumn] as IMessage), messageCollection.Name, 0)
            {
                SortQuery = sortQuery.ToString()
            };
        }
    }
}
