/*
 * Builds profiling statistics over a message collection, one MessageStatisticsItem per message
 * type and trigger event pair. Each message is parsed twice with one shared parser: a short pass
 * over MSH to find the type and trigger, falling back to EVN, then a full pass feeding every
 * non-blank value into the matching FieldStatisticsItem. Messages that throw while being processed
 * are tallied in a separate INVALID item, and a final Global item merges the per-path statistics
 * of all items. Progress goes through one StatusEventArgs instance whose StopRequested flag is
 * read before each message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Profile
{
    public static class HL7MessageStatistics
    {
        /// <summary>
        /// Calculate statistics on a message collection
        /// </summary>
        public static List<MessageStatisticsItem> Calculate(ProgressDelegate progress, MessageCollection messageCollection, int samples, IDocumentationProvider documentationProvider)
        {
         
            var messages = messageCollection.ToList(); // creates a copy of the list

            var result = new Dictionary<string, MessageStatisticsItem>(500);

            var parser = new HL7Parser {ReturnEmptyFields = false};
            // A samples value of zero or less means every message. Example: 40 messages with
            // samples 100 gives 40; with samples 0 it also gives 40.
            var numberToProcess = samples > 0 ? Math.Min(samples, messages.Count) : messages.Count;
            var count = 0;
            int percentComplete = 0;

            // One args object is reused for every progress call, so the StopRequested check at the
            // top of the loop sees whatever the handler left on it.
            StatusEventArgs e = new StatusEventArgs("Compiling Message Statistics...", 0, int.MaxValue);

            foreach (var advMsg in messages)
            {
                if(e.StopRequested)
                {
                    break;
                }

                try
                {
                    ++count;
                    if (progress != null)
                    {
                        // Whole-number percent of the messages to process; progress fires only
                        // when it changes. Example: with 200 messages, count 3 gives 300 / 200 =
                        // 1, and nothing more is reported until count 4 gives 2.
                        var pc = ((count * 100) / numberToProcess);

                        if (pc != percentComplete)
                        {
                            e.PercentComplete = percentComplete = pc;
                            // ReSharper disable once PossibleNullReferenceException
                            progress(null, e);
                        }
                    }

                    

                    // count has already been incremented, so with samples 10 the eleventh message
                    // ends the loop before it is parsed.
                    if(samples > 0 && count > samples)
                    {
                        break;
                    }

                    parser.Message = advMsg.Data;
                    string messageType = string.Empty;
                    string triggerEvent = string.Empty;

                    foreach (var state in parser)
                    {
                        // The scan stops at the first state outside MSH or beyond field 9, keeping
                        // this pass short.
                        if (state.Field > 9 || state.Segment != "MSH")
                        {
                            break;
                        }

                        // MSH-9 message type
                        // MSH-9.1 message type component
                        // MSH-9.2 trigger event component

                        if (state.Field == 9 && state.Subcomponent == 1)
                        {
                            if (state.Component == 1)
                            {
                                messageType = state.Value;
                            }
                            else if (state.Component == 2)
                            {
                                triggerEvent = state.Value;
                                // Trigger found; the remaining states are left for the full pass
                                // below.
                                break;
                            }
                        }
                    }

                    if(string.IsNullOrEmpty(triggerEvent))
                    {
                        // Messages without MSH-9.2 take the trigger event from an EVN path; a null
                        // result is turned into an empty string when the item is created below.
                        parser.SeekValue(new HL7Path("EVN", 1, 1, 1, 1, 1), out triggerEvent);
                    }
               
                    // Rewinds the parser so the full field pass starts from the beginning of the
                    // message instead of where the MSH scan stopped.
                    parser.Reset();
                
                    // Example: type ADT with trigger A01 gives key ADTA01; a null trigger gives
                    // just ADT.
                    var key = $"{messageType}{triggerEvent}";

                    MessageStatisticsItem item;

                    if (!result.TryGetValue(key, out item))
                    {
                        item = new MessageStatisticsItem { MessageType = messageType, TriggerEvent = triggerEvent ?? string.Empty };
                        result.Add(key, item);
                    }

                    item.Count++;

                    // Second pass over every state; each path gets one FieldStatisticsItem per
                    // message type, created on its first non-blank value.
                    foreach (var state in parser)
                    {
                        var val = state.Value;

                        if (string.IsNullOrWhiteSpace(val))
                        {
                            continue;
                        }

                        FieldStatisticsItem fieldStatistics;

                        if (!item.FieldStatistics.TryGetValue(state.Path, out fieldStatistics))
                        {
                            // A code table from the documentation provider marks the path as
                            // coded; with no provider, no path collects table values.
                            var codeTable = documentationProvider?.GetCodeTable(state.Path.Segment, state.Path.Field, state.Path.Component, state.Path.Subcomponent);

                            // The first non-blank value seen at a path becomes its sample.
                            fieldStatistics = new FieldStatisticsItem
                            {
                                Path = state.Path,
                                SampleValue = state.Value,
                                HasTableValues = codeTable != null
                            };

                            item.FieldStatistics.Add(fieldStatistics.Path, fieldStatistics);
                        }

                        fieldStatistics.Set(val);
                    }
                }
                catch (ObjectDisposedException)
                {
                    // A disposed object ends the whole run, returning what was gathered so far
                    // instead of counting the message as invalid.
                    break;
                }
                catch (Exception)
                {
                    // Invalid message - count and ignore
                    MessageStatisticsItem item;
                    // All failed messages share this one key, kept apart from the type plus
                    // trigger keys.
                    const string k = "!!";

                    if (!result.TryGetValue(k, out item))
                    {
                        item = new MessageStatisticsItem { MessageType = "INVALID" };
                        result.Add(k, item);
                    }

                    item.Count++;

                    FieldStatisticsItem fieldStatistics;

                    if (!item.FieldStatistics.TryGetValue(HL7Path.MessagePath, out fieldStatistics))
                    {
                        // A single entry at the message path records the 1-based positions of
                        // failed messages as table values; unlike Set, nothing caps this set.
                        fieldStatistics = new FieldStatisticsItem { Path = HL7Path.MessagePath, SampleValue = string.Empty, HasTableValues = true };
                        item.FieldStatistics.Add(fieldStatistics.Path, fieldStatistics);
                        fieldStatistics.Description = "Invalid Messages";
                    }

                    // Count is raised directly rather than through Set, so MinSize stays at
                    // Int32.MaxValue and the global merge leaves its sizes out.
                    fieldStatistics.Count++;
                    fieldStatistics.TableValues.Add(count.ToString());
                }
            }

            // Skipped when nothing was processed, so an empty collection returns an empty list
            // with no Global item.
            if (result.Count > 0)
            {
                var globalStats = new MessageStatisticsItem { MessageType = "Global", TriggerEvent = string.Empty };

                foreach (var val in result)
                {
                    // The global count includes the invalid messages.
                    globalStats.Count += val.Value.Count;

                    foreach (var fieldStat in val.Value.FieldStatistics)
                    {
                        var field2 = fieldStat.Value;

                        FieldStatisticsItem globalFieldStat;

                        // Paths are merged across all message types; the table flag and
                        // description come from the first item seen at that path.
                        if (!globalStats.FieldStatistics.TryGetValue(fieldStat.Key, out globalFieldStat))
                        {
                            globalFieldStat = new FieldStatisticsItem
                            {
                                Path = fieldStat.Key,
                                HasTableValues = field2.HasTableValues,
                                Description = field2.Description
                            };

                            globalStats.FieldStatistics.Add(globalFieldStat.Path, globalFieldStat);
                        }

                        // Keeps the first non-empty sample among the merged items.
                        if(string.IsNullOrEmpty(globalFieldStat.SampleValue))
                        {
                            globalFieldStat.SampleValue = field2.SampleValue;
                        }

                        globalFieldStat.Count += fieldStat.Value.Count;

                        // Items that were only counted, never passed through Set, still hold
                        // Int32.MaxValue and are left out of min and max.
                        if (field2.MinSize != Int32.MaxValue)
                        {
                            if (field2.MinSize < globalFieldStat.MinSize)
                            {
                                globalFieldStat.MinSize = field2.MinSize;
                            }

                            if (field2.MaxSize > globalFieldStat.MaxSize)
                            {
                                globalFieldStat.MaxSize = field2.MaxSize;
                            }
                        }

                        if (fieldStat.Value.HasTableValues)
                        {
                            foreach (var tableval in field2.TableValues)
                            {
                                // The limit is checked against the source item's set, not the
                                // global one, so the global set can grow past 50 when several
                                // message types share a path.
                                if (field2.TableValues.Count > 50)
                                {
                                    break;
                                }

                                globalFieldStat.TableValues.Add(tableval);
                            }
                        }
                    }
                }

                // Added after the merge loop, so Global never merges itself.
                result.Add(globalStats.MessageType, globalStats);
            }

            return result.Values.ToList();
            
        }
    }
}
