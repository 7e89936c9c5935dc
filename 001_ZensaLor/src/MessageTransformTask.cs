/*
 * Runs a list of transform items over every HL7 message in a collection and writes each rewritten
 * message into a new collection backed by a temporary file. Run loads each message into one shared
 * HL7Message that the resolver reads, then calls ApplyTransforms, which calls ApplyPathValues for
 * each item in order. ApplyPathValues expands wildcard segment and field repeats, checks each
 * position's condition through Validate, and assigns the expression result there. Progress is
 * reported only when the whole percentage changes, and a stop request ends the loop after the
 * current message has been written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

internal sealed class MessageTransformTask : AppCommand
{
    private readonly MessageCollection _messageCollection;
    private readonly MessageFraming _framing;
    private readonly List<TransformItem> _transformItems = new List<TransformItem>();

    public MessageTransformTask(AppContext context, MessageCollection messageCollection, IEnumerable<TransformItem> transformItems)
        : base(context, false, false)
    {
        _messageCollection = messageCollection;
        var firstMsg = _messageCollection.FirstOrDefault();
        // An empty collection, or a first message with no source, falls back to the default
        // framing.
        _framing = firstMsg?.Source != null ? firstMsg.Source.Framing : MessageFraming.Default;
        _transformItems.AddRange(transformItems);
    }

    public override void Run()
    {
        var status = new StatusEventArgs(string.Format(StringResolver.LookupString(41977), _messageCollection.Name), 0, int.MaxValue);

        try
        {
            var processed = 0;
            var lastPercent = 0;

            var tempFilePath = Path.GetTempFileName();
            var messageStream = new FileStream(tempFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read | FileShare.Write | FileShare.Delete);
            var stream = new StreamSource(messageStream.Name, messageStream)
            {
                Framing = _framing
            };

            var result = new MessageCollection(null, string.Format(StringResolver.LookupString(41928), _messageCollection.Name), 0);

            result.AdoptSource(stream);

            // The result collection is announced before any message is added to it.
            Presenter.EventBroker.Fire<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(result));

            var resolver = new HL7PathResolver();
            var hl7Message = new HL7Message();
            // One HL7Message is reused for every message, and its RawMessage is replaced each
            // time, so the resolver always reads the message being processed.
            resolver.Resolver = hl7Message;

            var messages = _messageCollection.ToList();

            foreach (var msg in messages)
            {
                try
                {
                    hl7Message.RawMessage = msg.Data;

                    ApplyTransforms(_transformItems, resolver);
                }
                catch 
                {
                    throw;
                }

                // The message is written before the stop check, so the message in hand is kept in
                // the result.
                result.Add(stream.WriteMessage(hl7Message.ToString()));

                if (status.StopRequested)
                {
                    break;
                }

                if (messages.Count > 0)
                {
                    // With 3 messages, this gives 33, 66 and then 100, and a status event is fired
                    // only when the value changes.
                    var percent = ++processed * 100 / messages.Count;

                    if (percent != lastPercent)
                    {
                        status.PercentComplete = lastPercent = percent;
                        Presenter.StatusMessageReceived(status);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw new Exception(string.Format(StringResolver.LookupString(41894), _messageCollection.Name, ex.Message));
        }
        finally
        {
            // Runs after success, failure or stop alike, so the status always ends at 100.
            Presenter.StatusMessageReceived(status.Set(string.Format(StringResolver.LookupString(41861), Path.GetFileName(_messageCollection.Name)), 100, int.MaxValue));
        }
    }

    public override bool ShouldSkip(AppCommand command)
    {
        return false;
    }

    private static bool Validate(TransformItem transformItem, HL7PathResolver resolver)
    {
        // The condition is skipped when the evaluator is empty or when the condition text equals
        // its default expression, compared ignoring case.
        if (transformItem.ConditionEvaluator.IsEmpty
            || string.Compare(transformItem.Condition, transformItem.ConditionEvaluator.DefaultExpression, StringComparison.OrdinalIgnoreCase) == 0)
        {
            return true;
        }

        // The evaluator's result must be a boolean for this cast to succeed.
        return (bool) transformItem.ConditionEvaluator.Evaluate(resolver);
    }

    public static void ApplyTransforms(IEnumerable<TransformItem> transformItems, HL7PathResolver resolver)
    {
        foreach (var transformItem in transformItems)
        {
            ApplyPathValues(transformItem, resolver);
        }
    }

    public static bool ApplyPathValues(TransformItem transformItem, HL7PathResolver resolver)
    {
        // Items with no path, or disabled items, change nothing and return false.
        if (!transformItem.Hl7Path.HasValue)
        {
            return false;
        }

        if (!transformItem.Enabled)
        {
            return false;
        }

        var hl7 = (HL7Message) resolver.Resolver;
        var hl7Path = transformItem.Hl7Path.Value;
        var result = false;

        // A repeat of -1 means every repeat; with three matching segments, this loops from 1 to 3.
        // Repeats are counted from 1.
        var fromSegmentRepeat = hl7Path.SegmentRepeat == -1 ? 1 : hl7Path.SegmentRepeat;
        var toSegmentRepeat = hl7Path.SegmentRepeat == -1 ? hl7.Segments.GetCount(hl7Path.Segment) : hl7Path.SegmentRepeat;

        for (var segment = fromSegmentRepeat; segment <= toSegmentRepeat; ++segment)
        {
            var fromFieldRepeat = hl7Path.Repeat == -1 ? 1 : hl7Path.Repeat;
            // The field repeat count is read for each segment, because segments can differ.
            var toFieldRepeat = hl7Path.Repeat == -1 ? hl7.Segments.GetFieldRepeatCount(hl7Path.Segment, segment, hl7Path.Field) : hl7Path.Repeat;

            for (var repeat = fromFieldRepeat; repeat <= toFieldRepeat; ++repeat)
            {
                // Positions the resolver so the condition and the expression both see the current
                // repeat.
                resolver.SegmentRepeat = segment;
                resolver.FieldRepeat = repeat;

                if (Validate(transformItem, resolver))
                {
                    // True once any position passes its condition, even when the expression then
                    // returns null.
                    result = true;

                    var expressionResult = transformItem.ExpressionEvaluator.Evaluate(resolver);

                    if (expressionResult != null)
                    {
                        // Component and subcomponent come from the item's path unchanged; only the
                        // segment and field repeats are substituted.
                        hl7[new HL7Path(hl7Path.Segment, segment, hl7Path.Field, repeat, hl7Path.Component, hl7Path.Subcomponent)] = expressionResult.ToString();
                    }
                }
            }
        }

        return result;
    }
}
