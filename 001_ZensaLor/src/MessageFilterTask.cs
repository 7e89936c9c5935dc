/*
 * Runs one cleanup or filter pass over a FilterContext's messages, deciding for each message
 * whether it stays or is removed and counting the reason. Each message's data is loaded into a
 * shared CachingHL7Parser, which the key and condition expressions read through an
 * HL7PathResolver, so the parser must be set before any evaluator runs. Counts go to the context
 * at each whole-percent change and once at the end, when the collections are published.
 * Per-message errors are gathered and thrown together after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Core.Expressions;
using ZensaLor.Core.Hl7;

internal sealed class MessageFilterTask : ConfigurableBase {
    /// <summary>
    /// Path into the MSA segment whose value is compared with the acknowledgement codes AA, AE and
    /// AR.
    /// </summary>
    private static readonly HL7Path MshPath = new HL7Path("MSA", 1, 1, 1, 1, 1);
    private readonly FilterContext cleanup;

    public MessageFilterTask(FilterContext cleanup) : base(cleanup) {
        this.cleanup = cleanup;
    }

    public bool IsStopRequested { get; set; }

    internal void Run() {
        string mshId = null;
        // Keys seen so far, compared case-insensitively; a repeated key marks a duplicate however
        // far apart the two messages are.
        var processed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        var allMessages = this.cleanup.Messages.ToList();

        var hasFilteredResult = this.cleanup.FilterOnly;
        List<IMessage> leftMessages = null;
        int duplicateCount = 0,
                duplicateConCount = 0,
                userConditionCount = 0,
                metaAACount = 0,
                metaAECount = 0,
                metaARCount = 0,
                mshStartsInCount = 0;

        // In filter-only mode there is no kept list, so kept messages are not collected and
        // nothing is added back to the source collection.
        if (!this.cleanup.FilterOnly)
            leftMessages = new List<IMessage>(allMessages.Count);

        MessageCollection errorResult = new MessageCollection(null, "MSH|^~\\&|Cleanup result: " + this.cleanup.Messages.Name, 0);
        MessageCollection removedResult = this.cleanup.FilterOnly || this.cleanup.RemovedToNewTab ? new MessageCollection(null, this.cleanup.Messages.Name + (this.cleanup.FilterOnly ? " - Cleaned" : " - Left only"), 0) : null;

        var processedCount = 0;
        var step = 0;
        var totalCount = allMessages.Count;

        var status = new StatusEventArgs(hasFilteredResult ? "Filtering..." : "Cleanup...", 0, int.MaxValue);
        duplicateConCount = duplicateCount = userConditionCount = metaAACount = metaAECount = metaARCount = mshStartsInCount = 0;

        var repIgnoreConsecutiveDuplicate = this.cleanup.RemoveConsecutiveDuplicates;
        var repIgnoreAA = this.cleanup.RemoveAAs;
        var repIgnoreAE = this.cleanup.RemoveAEs;
        var repIgnoreAR = this.cleanup.RemoveARs;
        var repMshOnly = this.cleanup.RemoveWithMshOnly;

        var checkMeta = repIgnoreAA || repIgnoreAE || repIgnoreAR;

        var keyEvaluator = this.cleanup.KeyExpression == null ? null : new ExpressionEvaluator {Expression = this.cleanup.KeyExpression.Expression};
        var conditionEvaluator = this.cleanup.Condition == null ? null : new ExpressionEvaluator {Expression = this.cleanup.Condition.Expression};

        var resolver = new HL7PathResolver();
        var parser = new CachingHL7Parser();
        resolver.Resolver = parser;

        var errors = new StringBuilder();
        string prevMessageStr = null;
        foreach (var message in allMessages) {
            var leaveMessage = true;
            try {
                // With 200 messages the first gives 0, equal to step, so nothing is reported, and
                // the second gives 1 and triggers a report; an empty list never enters the loop,
                // so totalCount is never zero here.
                var percentProgress = (++processedCount) * 100 / totalCount;
                if (percentProgress != step) {
                    status.PercentComplete = step = percentProgress;
                    this.Context.ReportStatus(status);
                    ControlExtensions.InvokeAction(this.cleanup, () => this.cleanup.ShowCounts(duplicateConCount, duplicateCount, userConditionCount, metaAACount, metaAECount, metaARCount, mshStartsInCount, percentProgress));
                }

                // Returning here skips the final counts, the published collections and the error
                // exception.
                if (status.StopRequested || this.IsStopRequested)
                    return;

                // Stores this message's data and loads it into the parser while comparing it with
                // the previous data, so a copy of the message just before gives false.
                var isNewMessageValue = prevMessageStr != (prevMessageStr = parser.Message = message.Data);

                var processedResult = keyEvaluator?.Evaluate(resolver) as string;
                // The first match decides the reason, in order: repeated key, consecutive
                // duplicate (only without a key expression), condition true, a message with a
                // single segment, then the AA, AE or AR code.
                if (processedResult != null && !processed.Add(processedResult)) {
                    leaveMessage = false;
                    ++duplicateCount;
                } else if (keyEvaluator == null && repIgnoreConsecutiveDuplicate && !isNewMessageValue) {
                    leaveMessage = false;
                    ++duplicateConCount;
                } else {
                    var result = conditionEvaluator?.Evaluate(resolver) as bool?;
                    if (result == true) {
                        leaveMessage = false;
                        ++userConditionCount;
                    } else if (repMshOnly && parser.Parser.Segments.Count == 1) {
                        leaveMessage = false;
                        ++mshStartsInCount;
                    } else if (checkMeta && parser.TryGet(MshPath, out mshId) == SeekResult.Found) {
                        if (repIgnoreAA && mshId == "AA") {
                            leaveMessage = false;
                            ++metaAACount;
                        } else if (repIgnoreAE && mshId == "AE") {
                            leaveMessage = false;
                            ++metaAECount;
                        } else if (repIgnoreAR && mshId == "AR") {
                            leaveMessage = false;
                            ++metaARCount;
                        }
                    }
                }
            } catch (Exception exception) {
                // Text grows only while under 2048 characters, so one long final entry can pass
                // that; a failing message is kept and also added to the error collection.
                if (errors.Length < 2048)
                    errors.AppendFormat("Message #{0}: {1}\n", message.Position, exception.Message);

                leaveMessage = true;
                errorResult.Add(message);
            }

            if (leaveMessage)
                leftMessages?.Add(message);
            else
                removedResult?.Add(message);
        }
        ControlExtensions.InvokeAction(this.cleanup, () => {
            var dupCount = duplicateConCount;
            var dupePreviousCount = duplicateCount;
            var userConditionCountFinal = userConditionCount;
            var metaAACountFinal = metaAACount;
            var metaAECountFinal = metaAECount;
            var metaARCountFinal = metaARCount;
            var mshStartsInCountFinal = mshStartsInCount;
            var percentProgress = 100;

            this.cleanup.ShowCounts(dupCount, dupePreviousCount, userConditionCountFinal, metaAACountFinal, metaAECountFinal, metaARCountFinal, mshStartsInCountFinal, percentProgress);

            var messages = leftMessages;
            if (messages != null)
                this.cleanup.Messages.AddRange(messages, true);

            // Error and removed collections are published only when non-empty; the source
            // collection is always published last.
            if (errorResult.Count > 0)
                this.Context.Events.Publish<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(errorResult));

            if (removedResult != null && removedResult.Count > 0)
                this.Context.Events.Publish<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(removedResult));

            this.Context.Events.Publish<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(this.cleanup.Messages));
        });

        // Thrown after the final update is handed to the control, with one line per failed
        // message.
        if (errors.Length > 0)
            throw new Exception(errors.ToString());
    }
}
