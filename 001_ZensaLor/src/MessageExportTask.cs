using System;
using System.Collections.Generic;
using System.Linq;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using NLog;

/// <summary>
/// Writes the split window's messages into new .hl7 files in its output directory, in one of five
/// ways. Each file can be framed with FHS/BHS headers and trailers. Afterwards, up to ten files
/// open as tabs and the rest are closed.
/// </summary>
internal sealed class MessageExportTask : AppCommand
{
    private static readonly Logger Logger = LogManager.GetLogger("oigjpfjhalfnmgjj");

    /// <summary>
    /// At most this many files open as tabs. Only files created while fewer than this many exist
    /// can get DeleteOnClose.
    /// </summary>
    private const int MaxOpenedStreams = 10;

    private readonly SplitWindow _window;
    private readonly List<StreamSource> _streamSources = new List<StreamSource>();
    private readonly bool _addBatchEnvelopes;

    private int _streamCounter;
    private int _percentComplete;

    private readonly StatusEventArgs _statusEvent = new StatusEventArgs();

    public MessageExportTask(AppContext e, SplitWindow f)
        : base(e, false, false)
    {
        _window = f;

        // Headers are written when each file is created in CreateStreamSource; trailers are
        // written in Run after all messages.
        _addBatchEnvelopes = _window.BhsEnabled || _window.FhsEnabled;
    }

    public override void Run()
    {
        try
        {
            _statusEvent.Reset();
            // Only the first option that is set runs. With none set, nothing is written, but the
            // rest of Run still runs.
            _statusEvent.Message = string.Format("Converting messages from {0}...", _window.Name);

            // Dispatch to converter logic
            if (_window.ByMessageNumber)
            {
                SplitEveryNMessages();
            }
            else if (_window.ByMessageCount)
            {
                SplitBySize();
            }
            else if (_window.ByInterval)
            {
                SplitByInterval();
            }
            else if (_window.ByMessageRange)
            {
                ExportRange();
            }
            else if (_window.ByDateRange)
            {
                ExportDateRange();
            }
            else
            {
                Logger.Error("No conversion option was specified");
            }

            // Open folder enumerating new files
            if (!_window.OpenInNewTabs)
            {
                try
                {
                    // The folder is shown only when files do not open as tabs. Failing to start
                    // explorer does not fail the export.
                    System.Diagnostics.Process.Start("explorer.exe", _window.OutputDirectory);
                }
                catch
                {
                    // ignored
                }
            }

            // Clean up batch headers' info
            if (_addBatchEnvelopes)
            {
                foreach (var stream in _streamSources)
                {
                    // When both are enabled, the BHS template is used for the trailer.
                    var name = _window.BhsEnabled ? _window.BhsTemplate : _window.FhsTemplate;

                    // Each file's trailer carries that file's own message count.
                    var batchMessage = HL7Helper.CreateBatchTrailer(name, _window.FhsEnabled, _window.BhsEnabled,
                                                                    stream.Messages.Count);

                    var batchTrailer = batchMessage.Segments.OfType<BTS>().FirstOrDefault();
                    if (batchTrailer != null)
                    {
                        stream.WriteSegment(batchTrailer.ToString());
                    }

                    var fileTrailer = batchMessage.Segments.OfType<FTS>().FirstOrDefault();
                    if (fileTrailer != null)
                    {
                        stream.WriteSegment(fileTrailer.ToString());
                    }
                }
            }

            // Open resulting wmessages
            for (int i = 0; i < _streamSources.Count; i++)
            {
                var current = _streamSources[i];
                // Opened files pass to the new collection through AdoptSource instead of being
                // closed. Files past the tenth, or all files when tabs are off, are closed here.
                if (_window.OpenInNewTabs && i < MaxOpenedStreams)
                {
                    var messages = new MessageCollection {Name = System.IO.Path.GetFileName(current.Path)};
                    messages.AdoptSource(current);
                    // ForceNew gives each file its own tab.
                    Context.EventBroker.Publish(AppEventKeys.ExportOptionsEvent, this,
                                                new MessageCollectionEventArgs(messages) {ForceNew = true});
                }
                else
                {
                    current.Close();
                }
            }
        }
        catch (Exception e)
        {
            // The new message names the collection whose export failed.
            throw new Exception(string.Format("{0} failed: {1}", _window.Messages.Name, e.Message));
        }
        finally
        {
            // End is raised on success, failure and stop alike.
            Context.RaiseEvent(StatusEventArgs.End);
        }
    }

    private void ExportDateRange()
    {
        var messages = _window.Messages.ToList();
        var startDate = _window.DateRangeStart;
        var endDate = _window.DateRangeEnd;

        StreamSource current = null;
        // The loop stops at the first dated message past endDate, so the range relies on messages
        // being in time order. Undated messages are always written.
        for (int i = 0; i < messages.Count; i++)
        {
            var message = messages[i];

            // Check message within time constraints
            var testDate = message.GetMessageDateTime();
            if (testDate != null)
            {
                var testValue = testDate.Value.DateTime;
                if (testValue > endDate) break;
                if (testValue < startDate) continue;
            }

            // Create stream source for message
            if (current == null) current = CreateStreamSource(message, i);

            // Copy message to new stream
            current.WriteMessage(message.Data, !_addBatchEnvelopes);

            // Next message if still open
            if (ReportProgress(i, messages.Count)) break;
        }
    }

    private void ExportRange()
    {
        // A zero or negative length writes no file.
        if (_window.RangeLength <= 0) return;

        var messages = _window.Messages.GetRange(_window.RangeStartIndex, _window.RangeLength, false);

        StreamSource current = null;
        for (int i = 0; i < messages.Count; i++)
        {
            // Create stream source for message
            var message = messages[i];
            if (current == null) current = CreateStreamSource(message, i);

            // Copy message to new stream
            current.WriteMessage(message.Data, !_addBatchEnvelopes);

            // Next message if still open
            if (ReportProgress(i, messages.Count)) break;
        }
    }

    private void SplitByInterval()
    {
        var messages = _window.Messages.ToList();

        // MinValue makes the first dated message start a file. Each later dated message past
        // chunkStartDate starts another file and moves chunkStartDate to RoundToInterval of its
        // time. Undated messages stay in the current file.
        var chunkStartDate = DateTime.MinValue;
        StreamSource current = null;
        for (int i = 0; i < messages.Count; i++)
        {
            // Create stream source for message - by time chunk
            var message = messages[i];
            var testDate = message.GetMessageDateTime();
            if (testDate != null)
            {
                var testValue = testDate.Value.DateTime;
                if (testValue > chunkStartDate)
                {
                    chunkStartDate = _window.RoundToInterval(testValue);
                    current = null;
                }
            }

            // Create stream source for message
            if (current == null) current = CreateStreamSource(message, i);

            // Copy message to new stream
            current.WriteMessage(message.Data, !_addBatchEnvelopes);

            // Next message if still open
            if (ReportProgress(i, messages.Count)) break;
        }
    }

    private void SplitBySize()
    {
        // With MessageCount 5 the limit is 5 * 1,000,000 = 5,000,000 bytes.
        const int BYTESINMEGABYTE = 1000*1000;

        var maxSize = _window.MessageCount*BYTESINMEGABYTE;
        var messages = _window.Messages.ToList();

        StreamSource current = null;
        for (int i = 0; i < messages.Count; i++)
        {
            // Create stream source for message
            var message = messages[i];
            // A new file starts when the next message would pass the limit; header bytes already
            // written count toward Length. A message larger than the limit still gets a file,
            // alone.
            if ((current == null) ||
                (current.Stream.Length + message.Size > maxSize))
            {
                current = CreateStreamSource(message, i);
            }

            // Copy message to new stream
            current.WriteMessage(message.Data, !_addBatchEnvelopes);

            // Next message if still open
            if (ReportProgress(i, messages.Count)) break;
        }
    }

    private void SplitEveryNMessages()
    {
        var messages = _window.Messages.ToList();

        StreamSource current = null;
        for (int i = 0; i < messages.Count; i++)
        {
            // Create stream source for message
            var message = messages[i];
            if (current == null) current = CreateStreamSource(message, i);

            // Copy message to new stream
            current.WriteMessage(message.Data, !_addBatchEnvelopes);

            // Next file whenever message count reaches Max
            if (current.Messages.Count%_window.MessageNumber == 0)
            {
                current = null;
            }

            // Next message if still open
            if (ReportProgress(i, messages.Count)) break;
        }
    }

    #region Utility functions and properties

    /// <summary>
    /// Returns true once a stop was requested, which ends the caller's loop. Progress is raised
    /// only when the whole percent changes: e 37 of f 200 gives 3700 / 200 = 18.
    /// </summary>
    private bool ReportProgress(int e, int f)
    {
        if (_statusEvent.StopRequested) return true;

        // Update progress indicator if necessary
        var percent = e*100/f;
        if (percent != _percentComplete)
        {
            _statusEvent.PercentComplete = _percentComplete = percent;
            Context.RaiseEvent(_statusEvent);
        }

        return false;
    }

    private StreamSource CreateStreamSource(IMessage e, int f)
    {
        // Create directory if necessary
        if (!System.IO.Directory.Exists(_window.OutputDirectory))
        {
            System.IO.Directory.CreateDirectory(_window.OutputDirectory);
        }

        // Setup file name components
        var cleanSourceName = FileUtility.CleanFileName(_window.Messages.Name, ".");
        var combinedFile = System.IO.Path.Combine(_window.OutputDirectory, cleanSourceName);
        var messageDateTime = e.GetMessageDateTime();

        // Create file name prototype: include date-time if available, otherwise index number
        // 100 is a magic-number... after 100 attempts, fails with IO exception due to duplicate file name in CreateNew below.
        string path = null;
        // Names run Log_7.hl7, then Log_7.1.hl7, Log_7.2.hl7, with the message time appended when
        // there is one. The first name not on disk is used.
        for (int i = 0; i < 100; i++)
        {
            var index = i > 0 ? "." + i : null;
            path = messageDateTime == null
                       ? String.Format("{0}_{1}{2}.hl7", combinedFile, f, index)
                       : String.Format("{0}_{1}{2}_{3:yyyyMMddHHmmss}.hl7", combinedFile, f, index,
                                       messageDateTime.Value.DateTime);

            if (!System.IO.File.Exists(path))
            {
                break;
            }
        }

        // Create new source for output stream
        var framing = e.Source != null ? e.Source.Framing : MessageFraming.Default;
        // Files past the tenth are closed in Run instead of opening as tabs, so DeleteOnClose on
        // them would remove the output as soon as it was written.
        var fileOptions = _streamSources.Count < MaxOpenedStreams && _window.DeleteFileOnTabClose
                              ? System.IO.FileOptions.DeleteOnClose
                              : System.IO.FileOptions.None;
        // CreateNew throws IOException if the name still exists. FileShare.Delete lets the file be
        // deleted or renamed while this stream holds it.
        var source = new StreamSource(path, new System.IO.FileStream(path, System.IO.FileMode.CreateNew,
                                                                     System.IO.FileAccess.ReadWrite,
                                                                     System.IO.FileShare.ReadWrite |
                                                                     System.IO.FileShare.Delete,
                                                                     4096, fileOptions))
                      {
                          Framing = framing
                      };
        _streamSources.Add(source);

        // Files are numbered from 1 in their batch headers, in order of creation.
        _streamCounter++;
        var timestamp = DateTime.Now;

        // if we add batch envelopes and the source doesn't have any, add the appropriate batch and file headers
        if (_window.FhsEnabled || _window.BhsEnabled)
        {
            var name1 = _window.FhsEnabled ? _window.FhsTemplate : null;
            var name2 = _window.BhsEnabled ? _window.BhsTemplate : null;
            var batchMessage = HL7Helper.CreateBatchHeader(name1, name2, timestamp, _streamCounter);
            source.WriteSegment(batchMessage.ToString());
        }

        return source;
    }

    public override bool ConflictsWith(AppCommand e)
    {
        return false;
    }

    #endregion
}

internal sealed class ExportOptionsHolder : ConfigurableBase
{
    private readonly SplitWindow _window;

    public ExportOptionsHolder(SplitWindow e)
        : base(e)
    {
        _window = e;
    }
}
