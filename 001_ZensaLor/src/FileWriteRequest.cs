/*
 * Carries the read-only settings of one file export that FileExportTask reads: the messages, the
 * open destination stream, the framing and the batch options.
 */
using System.IO;
using ZensaLor.Core;

internal sealed class FileWriteRequest {
    private readonly MessageCollection messages;
    private readonly FileStream stream;
    private readonly MessageFraming framing;
    private readonly bool batched;
    private readonly bool continuesBatch;
    private readonly int batchSize;

    /// <summary>
    /// batchSize is the number of messages per batch and is only checked when batched is true;
    /// continuesBatch makes the export skip the file header and trailer.
    /// </summary>
    public FileWriteRequest(MessageCollection messages, FileStream stream, MessageFraming framing, bool batched, bool continuesBatch, int batchSize) {
        this.messages = messages;
        this.stream = stream;
        this.framing = framing;
        this.batched = batched;
        this.continuesBatch = continuesBatch;
        this.batchSize = batchSize;
    }

    public MessageCollection Messages {
        get { return messages; }
    }

    public FileStream Stream {
        get { return stream; }
    }

    public MessageFraming Framing {
        get { return framing; }
    }

    public bool Batched {
        get { return batched; }
    }

    public bool ContinuesBatch {
        get { return continuesBatch; }
    }

    public int BatchSize {
        get { return batchSize; }
    }
}
