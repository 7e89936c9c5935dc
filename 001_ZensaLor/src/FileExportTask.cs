/*
 * Writes a collection of HL7 messages to a file stream, optionally wrapping them in batch
 * segments: an FHS file header, a BHS before each batch, a BTS after it and an FTS at the end. Run
 * first looks for an MSH among the messages and stores it in the msh field, and the segment
 * writers reuse it for encoding characters and header fields. Progress is reported as a rising
 * percentage. The finished source is then either handed to the UI or closed, depending on
 * ShouldPublish.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using Resources = StringResources;

internal sealed class FileExportTask : AppCommand {
    private readonly FileWriteRequest request;
    private readonly MessageFraming messageFraming;
    /// <summary>
    /// Stays null when not batched or when no message yields an MSH; the writers then fall back to
    /// default encoding characters and empty header fields.
    /// </summary>
    private MSH msh;

    public FileExportTask(AppContext view, FileWriteRequest request) : base(view, false, false) {
        this.request = request;
        // Batch mode keeps only the request's encoding and passes null for the three byte arrays,
        // so the request's framing bytes are not used; otherwise the request's framing is used as
        // given.
        this.messageFraming = this.request.Batched ? new MessageFraming(request.Framing.Encoding, (byte[])null, (byte[])null, (byte[])null) : request.Framing;
        ShouldPublish = true;
    }

    public bool ShouldPublish { get; set; }

    public override void Run() {
        var statusChange = new StatusEventArgs(string.Format("Writing file {0}...", Path.GetFileName(request.Stream.Name)));
        StreamSource destinationSource = null;
        try {
            if (request.Batched) {
                var messageParser = new HL7Message();
                foreach (var message in request.Messages) {
                    try {
                        messageParser.RawMessage = message.Data;
                        // A message that fails to parse is skipped by the empty catch; the loop
                        // stops at the first message containing an MSH.
                        msh = messageParser.Segments.FirstOrDefault<MSH>();
                        if (msh != null)
                            break;
                    } catch {
                    }
                }
            }

            // counter counts written messages, currentCounter holds the last reported percentage,
            // currentCounter2 counts messages in the open batch, and batchCounter numbers batches
            // from 1.
            int counter = 0,
                currentCounter = 0,
                currentCounter2 = 0,
                batchCounter = 0;

            destinationSource = new StreamSource(request.Stream.Name, request.Stream) {
                Framing = messageFraming
            };

            // A continuing batch gets no FHS here and no FTS at the end, only batch segments.
            if (request.Batched && !request.ContinuesBatch)
                WriteFileStart(destinationSource);


            foreach (var currentMessage in request.Messages) {
                if (statusChange.StopRequested)
                    break;

                if (request.Batched) {
                    // The first message of each batch opens it with a BHS; 5 messages with
                    // BatchSize 2 give batches of 2, 2 and 1, numbered 1 to 3.
                    if (++currentCounter2 == 1) {
                        batchCounter++;
                        WriteBatchStart(destinationSource, batchCounter);
                    }
                }

                destinationSource.WriteMessage(currentMessage.Data);

                int iMax = request.Messages.Count;
                if (iMax > 0) {
                    // Integer division: with 200 messages, the first gives 100/200 = 0 and reports
                    // nothing, the second gives 200/200 = 1 and reports 1 percent. currentCounter
                    // rises by at most one per message.
                    if ((++counter*100)/iMax != currentCounter) {
                        currentCounter++;
                        statusChange.PercentComplete = currentCounter;
                        view.OnStatusChanged(statusChange);
                    }
                }

                // A BatchSize of 0 or less never matches, so every message lands in one batch that
                // is closed after the loop.
                if (request.Batched && currentCounter2 == request.BatchSize) {
                    WriteBatchEnd(destinationSource, currentCounter2, batchCounter);
                    currentCounter2 = 0;
                }
            }

            if (request.Batched) {
                // Closes a partly filled last batch, including one cut short by a stop request;
                // the 5-message example writes its third BTS here, then an FTS counting 3 batches.
                if (currentCounter2 > 0)
                    WriteBatchEnd(destinationSource, currentCounter2, batchCounter);
                if (!request.ContinuesBatch)
                    WriteFileEnd(destinationSource, batchCounter);
            }
        } catch (Exception ex) {
            // Only the stream name and the original message text survive; the original exception
            // is not attached as inner exception.
            throw new Exception(string.Format("Error writing '{0}' - {1}", request.Stream.Name, ex.Message));
        } finally {
            // Runs after success, stop or failure alike, always reporting 100 percent.
            view.OnStatusChanged(statusChange.Set(string.Format("Writing file {0}...done", Path.GetFileName(request.Stream.Name)), 100));
            if (destinationSource != null) {
                // When publishing, the still-open source is adopted by a new collection sent with
                // ExportOptionsEvent instead of being closed.
                if (ShouldPublish) {
                    var saveCollection = new MessageCollection(null, destinationSource.Description);
                    saveCollection.AdoptSource(destinationSource);
                    view.Messenger.SendUIMessage(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(saveCollection));
                } else
                    destinationSource.Close();
            }
        }
    }

    private void WriteBatchStart(StreamSource splittedFileSource, int counter) {
        var templateMSH = msh;
        var encodingChars = templateMSH == null ? EncodingCharacters.Default : templateMSH.Segment.Message.EncodingCharacters;
        var bhs = new BHS {
            BatchFieldSeparator_01 = {Value = encodingChars.MSH_01},
            BatchEncodingCharacters_02 = {Value = encodingChars.MSH_02},
            BatchReceivingApplication_05 = {NamespaceID_01 = {Value = templateMSH != null ? templateMSH.ReceivingApplication_05.NamespaceID_01.Value : String.Empty}},
            BatchReceivingFacility_06 = {NamespaceID_01 = {Value = templateMSH != null ? templateMSH.ReceivingFacility_06.NamespaceID_01.Value : String.Empty}},
            BatchSendingApplication_03 = {NamespaceID_01 = {Value = Resources.ZensaLor}},
            BatchSendingFacility_04 = {NamespaceID_01 = {Value = templateMSH != null ? templateMSH.SendingFacility_04.NamespaceID_01.Value : String.Empty}},
            BatchCreationDateTime_07 = {Value = HL7DateTime.Now.ToDTM(HL7DateTimeFormat.FullWithTimeZone)},
            BatchComment_10 = {Value = string.Format("Batch #{0}", counter)}
        };
        // The control ID reuses the creation timestamp string, so both fields of this header
        // match.
        bhs.BatchControlID_11.Value = bhs.BatchCreationDateTime_07.Value;
        var sb = new StringBuilder(512);
        bhs.Segment.Get(sb, encodingChars);
        splittedFileSource.WriteSegment(sb.ToString());
    }

    private void WriteBatchEnd(StreamSource splittedFileSource, int messagesInBatch, int batchesInFile) {
        var encodingChars = msh == null ? EncodingCharacters.Default : msh.Segment.Message.EncodingCharacters;
        var bts = new BTS {
            BatchMessageCount_01 = {Value = messagesInBatch.ToString(System.Globalization.CultureInfo.InvariantCulture)},
            BatchComment_02 = {Value = string.Format("{0} message(s)", batchesInFile)}
        };
        var sb = new StringBuilder(512);
        bts.Segment.Get(sb, encodingChars);
        splittedFileSource.WriteSegment(sb.ToString());
    }

    private void WriteFileStart(StreamSource splittedFileSource) {
        var templateMSH = msh;
        var encodingChars = templateMSH == null ? EncodingCharacters.Default : templateMSH.Segment.Message.EncodingCharacters;
        var fhs = new FHS {
            FileFieldSeparator_01 = {Value = encodingChars.MSH_01},
            FileEncodingCharacters_02 = {Value = encodingChars.MSH_02},
            FileReceivingApplication_05 = {NamespaceID_01 = {Value = templateMSH != null ? templateMSH.ReceivingApplication_05.NamespaceID_01.Value : String.Empty}},
            FileReceivingFacility_06 = {NamespaceID_01 = {Value = templateMSH != null ? templateMSH.ReceivingFacility_06.NamespaceID_01.Value : String.Empty}},
            FileSendingApplication_03 = {NamespaceID_01 = {Value = Resources.ZensaLor}},
            FileSendingFacility_04 = {NamespaceID_01 = {Value = templateMSH != null ? templateMSH.SendingFacility_04.NamespaceID_01.Value : String.Empty}},
            FileCreationDateTime_07 = {Value = HL7DateTime.Now.ToDTM(HL7DateTimeFormat.FullWithTimeZone)}
        };
        fhs.FileControlID_11.Value = fhs.FileCreationDateTime_07.Value;
        var sb = new StringBuilder(512);
        fhs.Segment.Get(sb, encodingChars);
        splittedFileSource.WriteSegment(sb.ToString());
    }

    private void WriteFileEnd(StreamSource splittedFileSource, int batchesInFile) {
        var templateMSH = msh;
        var encodingChars = templateMSH == null ? EncodingCharacters.Default : templateMSH.Segment.Message.EncodingCharacters;
        var fts = new FTS {
            FileBatchCount_01 = {Value = batchesInFile.ToString(System.Globalization.CultureInfo.InvariantCulture)}
        };
        var sb = new StringBuilder(512);
        fts.Segment.Get(sb, encodingChars);
        splittedFileSource.WriteSegment(sb.ToString());
    }

    /// <summary>
    /// Reports no conflict with any other command.
    /// </summary>
    public override bool ConflictsWith(AppCommand other) {
        return false;
    }
}
