/*
 * Runs a SimpleStatisticsQuery over a message collection and builds one
 * StatisticsQueryItemResults. For each message the query includes, it picks the segments the path
 * names and reads their values through Values. The message is then filed under each distinct
 * non-empty value, or among the missing segments or missing fields. A dictionary keyed by value
 * shares each entry across messages, so a value appears once in Results, in the order it was first
 * met. A stop requested on the status ends the loop early and returns what was counted so far.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;
using ZensaLor.Profile.Querying;

namespace ZensaLor.Core
{
    /// <summary>
    /// Counts the values of a path over the messages of a collection.
    /// </summary>
    public static class MessageFieldStatistics
    {
        /// <summary>
        /// Runs a query. A segment repeat of 0 reads every segment of that name, a field repeat below 0
        /// each repeat on its own, 0 the whole field; component and subcomponent 0 the whole part.
        /// </summary>
        public static StatisticsQueryResults CalculateFieldStats(ProgressDelegate progress, SimpleStatisticsQuery query)
        {
            var watch = Stopwatch.StartNew();
            var path = query.Path;
            var item = new StatisticsQueryItemResults(new StatisticsQueryItem(path, HL7DocumentationProviderFactory.DocumentProvider(query.MessageCollection)));
            var entries = new Dictionary<string, StatisticsQueryItemEntry>();
            var messages = query.MessageCollection.ToList();
            var status = new StatusEventArgs("Calculating statistics...", 0, int.MaxValue);

            for (var index = 0; index < messages.Count && !status.StopRequested; index++)
            {
                // Reports only when the whole percentage changes: with 250 messages, index 3 gives
                // 1, 5 gives 2 and 8 gives 3, and the indices in between report nothing.
                if (progress != null && index * 100 / messages.Count != status.PercentComplete)
                {
                    status.PercentComplete = index * 100 / messages.Count;
                    progress(null, status);
                }

                var message = new HL7Message(messages[index].Data);
                if (!query.Includes(message))
                    continue;

                var segments = message.Segments.Where(s => s.SegmentName == path.Segment).ToList();
                // A segment repeat of 2 keeps only the second segment of that name; a message with
                // fewer is counted below as missing the segment.
                if (path.SegmentRepeat > 0)
                    segments = segments.Skip(path.SegmentRepeat - 1).Take(1).ToList();

                if (segments.Count == 0)
                {
                    item.MissingSegments.Add(index, messages[index]);
                    continue;
                }

                // Distinct counts a message once per value, even when several segments or repeats
                // hold that value. Empty values are dropped, so a message whose matches are all
                // empty lands in MissingFields.
                var values = segments.SelectMany(s => Values(s, path)).Where(v => v.Length > 0).Distinct().ToList();
                if (values.Count == 0)
                    item.MissingFields.Add(index, messages[index]);

                foreach (var value in values)
                {
                    if (!entries.TryGetValue(value, out var entry))
                    {
                        entries.Add(value, entry = new StatisticsQueryItemEntry(value));
                        item.Results.Add(entry);
                    }

                    // The SortedList is keyed by message index. Because values are distinct per
                    // message, a message reaches a given entry at most once and Add never meets a
                    // duplicate key.
                    entry.Messages.Add(index, messages[index]);
                }
            }

            var results = new StatisticsQueryResults(query) { CalculationTime = watch.Elapsed };
            results.Results.Add(item);
            return results;
        }

        private static IEnumerable<string> Values(HL7Segment segment, HL7Path path)
        {
            // A repeat of 0 or above reads a single value; only a negative repeat goes through
            // every repeat of the field.
            if (path.Repeat >= 0)
                return new[] { segment.GetValue(path.Field, path.Repeat, path.Component, path.Subcomponent) };

            var field = segment.GetOrCreate(path.Field, false);
            // A missing field gives no values, so the caller files the message under
            // MissingFields.
            return field == null
                ? Enumerable.Empty<string>()
                : field.Repeats.Select(r => segment.GetValue(path.Field, r.Index, path.Component, path.Subcomponent)).ToList();
        }
    }
}
