/*
 * Sends a collection of HL7 messages over an HL7Client connection and tracks the results in a
 * ProgressTracker that the owning window displays. StartSending copies a range of the collection
 * into _batch, then SendBatchAsync runs on a worker task, sends each message and repeats the pass
 * while the window asks for more. Responses come back through ClientAckReceived, which counts them
 * by acknowledgment code and may copy them into a temporary "sent" collection created on first
 * use. A keep-alive timer runs only while a connection is open. The _stopRequested flag is shared
 * across threads and ends both the send loop and retries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ZensaLor;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Views.SendHL7;
using NLog;

/// <summary>
/// Provides a generalized mechanism for sending collections of messages to a remote system.
/// </summary>
internal sealed class SendHL7Presenter : ConfigurableBase
{
	private static readonly Logger Logger = LogManager.GetLogger(StringResolver.LookupString(7430));
	/// <summary>
	/// Position of the acknowledgment code that ClientAckReceived reads from each response.
	/// </summary>
	private static readonly HL7Path AcknowledgmentCodePath = new HL7Path(StringResolver.LookupString(7445), 1, 1, 1, 1, 1);

	private readonly ProgressTracker _status;
	private readonly MessageDetailsWindow _form;
	private readonly MessageCollection _collection;
	/// <summary>
	/// Starts on the loopback address; ConfigureClient replaces the endpoint and socket options
	/// before any connect or send.
	/// </summary>
	private readonly HL7Client _client = new HL7Client(IPAddress.Loopback, 12000);
	private readonly HL7Parser _hl7Parser = new HL7Parser();
	private readonly System.Threading.Timer _keepAliveTimer;

	/// <summary>
	/// The messages of the current run; SendBatchAsync resets it to an empty list when it finishes,
	/// so AckCount math in ClientAckReceived is only meaningful during a run.
	/// </summary>
	private List<IMessage> _batch = new List<IMessage>(1);
	/// <summary>
	/// Volatile because the UI thread, the event bus and the worker task all read or set it.
	/// </summary>
	private volatile bool _stopRequested;
	private MessageCollection _sentCollection;
	private StreamSource _sentSource;

	/// <summary>
	/// Initializes a new instance of the <see cref="SendHL7Presenter"/> class.
	/// </summary>
	/// <param name="form">The <see cref="MessageDetailsWindow"/> instance that owns this object.</param>
	/// <param name="collection">The message collection to send.</param>
	public SendHL7Presenter(MessageDetailsWindow form, MessageCollection collection)
		: base(form)
	{
		_form = form;
		_collection = collection;
		_status = new ProgressTracker(_client);
		// The window title is built from a looked-up format string and the collection name.
		_form.Text = string.Format(StringResolver.LookupString(7631), _collection.Name);

		AppServices.EventBus.Subscribe<CollectionArgs>(ModelEventKeys.CollectionRemovedKey, CollectionRemoved,
			HandlerType.UserInterface, this);

		// ForwardOnAccept is left false, so responses in its branch are not copied unless a caller
		// enables it.
		ForwardOnError = true;
		ForwardOnReject = true;
		_status.ResetCounters();

		_client.OnConnected += ClientConnected;
		_client.AckReceived += ClientAckReceived;
		_client.OnConnectionClosed += ClientConnectionClosed;
		_client.LogLevel = ProtocolLogLevel.None;

		// Created without a due time, so the callback does not fire until ClientConnected arms it.
		_keepAliveTimer = new System.Threading.Timer(KeepAlive_Callback);
	}

	public bool ForwardOnAccept { get; set; }

	public bool ForwardOnError { get; set; }

	public bool ForwardOnReject { get; set; }

	/// <summary>
	/// Gets the progress information being used with this presenter.
	/// </summary>
	public ProgressTracker Status => _status;

	public MessageCollection Messages => _collection;

	public int ReadCursor { get; set; }

	private void LogProtocolEvent(object sender, HL7ClientProtocolEventArgs e)
	{
		Logger.Debug(e);
	}

	/// <summary>
	/// Runs every KeepAliveTimerInterval while connected; if the client has dropped, Close raises
	/// OnConnectionClosed, which stops this timer.
	/// </summary>
	private void KeepAlive_Callback(object state)
	{
		if (!_client.Connected)
		{
			_status.StatusText = StringResolver.LookupString(7632);
			_client.Close();
		}
	}

	private void ClientConnected(HL7Client client)
	{
		// Arms the keep-alive check every 10000 ms, as both the first delay and the period.
		_keepAliveTimer.Change(KeepAliveTimerInterval, KeepAliveTimerInterval);

		_status.StatusText = string.Empty;
		ControlExtensions.InvokeAction(_form, _form.UpdateConnectionStatus);
	}

	private void ClientAckReceived(HL7Client client, string inboundData)
	{
		var model = _status;

		// MessageCount is incremented before classification, so every inbound payload counts
		// toward the finally-block remainder, including the two special strings.
		++model.MessageCount;
		try
		{
			if (inboundData == StringResolver.LookupString(7615))
			{
				++model.TimeoutCount;
				return;
			}

			if (inboundData == StringResolver.LookupString(7613))
			{
				++model.SkippedCount;
				model.StatusText = string.Format(StringResolver.LookupString(7611), model.RetryCount);
				return;
			}

			// If the acknowledgment segment is not found with argument 2, the data is parsed again
			// with -1 and the lookup repeated.
			_hl7Parser.SetMessageData(inboundData, 2);

			string code;
			var acceptResult = _hl7Parser.SeekValue(AcknowledgmentCodePath, out code);
			if (acceptResult == SeekResult.SegmentNotFound)
			{
				_hl7Parser.SetMessageData(inboundData, -1);
				acceptResult = _hl7Parser.SeekValue(AcknowledgmentCodePath, out code);
			}

			// Each pair of codes increments its own counter and is copied only if its Forward flag
			// is set; any other code, an unparseable response or an exception is counted in
			// ResponseCount and always copied.
			if (acceptResult == SeekResult.Found)
			{
				if (code == StringResolver.LookupString(7527) || code == StringResolver.LookupString(7524))
				{
					++model.TimeoutCount;
					if (ForwardOnAccept)
						CopyToSentCollection(inboundData);
				}
				else if (code == StringResolver.LookupString(7521) || code == StringResolver.LookupString(7534))
				{
					++model.SkippedCount;
					if (ForwardOnError)
						CopyToSentCollection(inboundData);
				}
				else if (code == StringResolver.LookupString(7531) || code == StringResolver.LookupString(7528))
				{
					++model.ErrorCount;
					if (ForwardOnReject)
						CopyToSentCollection(inboundData);
				}
				else
				{
					++model.ResponseCount;
					CopyToSentCollection(inboundData);
				}
			}
			else
			{
				model.StatusText = StringResolver.LookupString(7541);
				ControlExtensions.InvokeAction(_form, _form.UpdateConnectionStatus);
				++model.ResponseCount;
				CopyToSentCollection(inboundData);
			}
		}
		catch (Exception ex)
		{
			model.StatusText = string.Format(StringResolver.LookupString(7459), ex.Message);
			ControlExtensions.InvokeAction(_form, _form.UpdateConnectionStatus);
			++model.ResponseCount;
			CopyToSentCollection(inboundData);
		}
		finally
		{
			// Remaining responses: with 10 messages in the batch and 3 responses received,
			// AckCount becomes 7.
			model.AckCount = _batch.Count - model.MessageCount;
		}
	}

	/// <summary>
	/// Lazily creates a temp file opened with DeleteOnClose, wraps it in a StreamSource using the
	/// client's current framing, and publishes the new collection once; later calls only append.
	/// </summary>
	private void CopyToSentCollection(string data)
	{
		if (_sentCollection == null)
		{
			var stream = new FileStream(Path.GetTempFileName(), FileMode.Open, FileAccess.ReadWrite,
				FileShare.Read | FileShare.Write | FileShare.Delete, 32768, FileOptions.DeleteOnClose);
			_sentSource = new StreamSource(stream.Name, stream)
			{
				Framing = _client.Framing,
				Description = string.Concat(_collection.Name, StringResolver.LookupString(7481), _client.RemoteEndPoint)
			};
			_sentCollection = new MessageCollection(null, _sentSource.Description, 0);
			_sentCollection.AdoptSource(_sentSource);

			AppServices.EventBus.Publish(AppEventKeys.ExportOptionsEvent, this,
				new MessageCollectionEventArgs(_sentCollection));
		}

		_sentCollection.Add(_sentSource.WriteMessage(data));
	}

	/// <summary>
	/// Called when a collection is being removed.
	/// </summary>
	private void CollectionRemoved(object sender, CollectionArgs e)
	{
		if (e.Messages == _collection)
		{
			_stopRequested = true;
			_form.Close();
			return;
		}

		if (e.Messages == _sentCollection)
		{
			// Dropping the reference makes the next copied response start a new temporary
			// collection.
			_sentCollection = null;
		}
	}

	/// <summary>
	/// Immediately stops this presenter and prevents future operations from executing.
	/// </summary>
	internal void Shutdown()
	{
		_stopRequested = true;
		_keepAliveTimer.Change(Timeout.Infinite, Timeout.Infinite);
		_client.OnConnected -= ClientConnected;
		_client.AckReceived -= ClientAckReceived;
		_client.OnConnectionClosed -= ClientConnectionClosed;
		CloseConnection(false);
	}

	private void ConfigureClient(HL7TargetSetting targetSetting)
	{
		// Without SSL the certificate value is empty, so switching SSL off also counts as a
		// change.
		var certificateHashValue = targetSetting.UseSsl ? targetSetting.CertificateNameOrHash : string.Empty;
		// The client is rebuilt only when an endpoint, certificate or socket option differs, which
		// forces the open connection to close first.
		if (!_client.RemoteEndPoint.Equals(targetSetting.EndPoint)
			|| _client.SslCertificateHashString != certificateHashValue
			|| !_client.Framing.Equals(targetSetting.MessageFraming, false)
			|| _client.KeepAlive != targetSetting.KeepAlive
			|| _client.DontLinger != targetSetting.DontLinger
			|| _client.NoDelay != targetSetting.NoDelay)
		{
			CloseConnection(true);

			// User has changed the target setting since the session was 
			// initialized, so we need to reset the client using the new setting.
			_client.RemoteEndPoint = targetSetting.EndPoint;
			_client.SslEndpointHostName = targetSetting.Host;
			_client.SslCertificateHashString = certificateHashValue;
			_client.Framing = targetSetting.MessageFraming;
			_client.KeepAlive = targetSetting.KeepAlive;
			_client.DontLinger = targetSetting.DontLinger;
			_client.NoDelay = targetSetting.NoDelay;
		}

		// SendTimeout is in seconds: 30 gives 30000 ms for both send and receive; zero or negative
		// keeps the current timeouts.
		if (targetSetting.SendTimeout > 0)
		{
			_client.SendTimeout = targetSetting.SendTimeout*1000;
			_client.ReceiveTimeout = targetSetting.SendTimeout*1000;
		}
	}

	private void ClientConnectionClosed(HL7Client client)
	{
		_keepAliveTimer.Change(Timeout.Infinite, Timeout.Infinite);
		ControlExtensions.InvokeAction(_form, _form.UpdateConnectionStatus);
	}

	/// <summary>
	/// Closes the current connection.
	/// </summary>
	/// <param name="updateStatus"><see langword="true"/> to refresh the status shown by the window.</param>
	public void CloseConnection(bool updateStatus)
	{
		// The null-conditional guards calls made before the readonly field is set.
		_client?.Close();

		if (updateStatus)
			ControlExtensions.InvokeAction(_form, _form.UpdateStatus);
	}

	public void StartSending(HL7TargetSetting setting, int startIndex, int count, bool resume, MessageContext options)
	{
		try
		{
			_collection.BeginBatchRead();

			var itemCount = _collection.Count;
			// A count of zero or less means "to the end": with 30 items and startIndex 10, any
			// count of 20 or more sends 20 items.
			var rangeToSend = count <= 0 ? itemCount - startIndex : Math.Min(count, itemCount - startIndex);
			// When nothing is in range, _batch keeps its current contents.
			if (rangeToSend > 0)
				_batch = _collection.GetRange(startIndex, rangeToSend, false).ToList();
		}
		finally
		{
			_collection.EndBatchRead();
		}

		// Fire-and-forget; completion is reported through FinishSending on the window's thread.
		Task.Run(() => SendBatchAsync(setting, startIndex, resume, options));
	}

	private async Task SendBatchAsync(HL7TargetSetting setting, int startIndex, bool resume, MessageContext options)
	{
		try
		{
			_stopRequested = false;
			ConfigureClient(setting);

			if (resume)
			{
				_status.StartTime = DateTime.Now;
			}
			else
			{
				_status.ResetCounters();
				_status.StartTime = DateTime.Now;
			}

			var firstPass = true;
			var hasMultipleMessages = _batch.Count > 1;
			var labelCount = 0;
			var timer = Stopwatch.StartNew();

			// The non-short-circuit | makes ContinueListUpdate run on every pass, including the
			// first, while firstPass guarantees at least one pass.
			while (!_stopRequested && (_form.ContinueListUpdate() | firstPass))
			{
				firstPass = false;
				// RetryCount is used as the absolute index of the next message, starting at
				// startIndex and advancing once per message.
				_status.RetryCount = startIndex;
				_status.AckCount = _batch.Count;
				_status.MessageCount = 0;

				var lastIndex = _batch.Count - 1;
				for (var i = 0; i <= lastIndex; ++i)
				{
					var message = _batch[i];
					if (_stopRequested)
						return;

					// With options the batch is framed: options.Hl7Message is sent before the
					// first message and a trailer after the last; these sends have no retry loop,
					// so a failure ends the run in the catch block.
					if (options != null)
					{
						if (!string.IsNullOrEmpty(options.Label))
							labelCount += CountOccurrences(options.Label, message.Data);

						if (i == 0)
						{
							await _client
								.SendAsync(options.Hl7Message.ToString(), HL7SendOption.VerifyFraming, CancellationToken.None)
								.ConfigureAwait(false);
						}

						await _client.SendAsync(message.Data, HL7SendOption.None, CancellationToken.None).ConfigureAwait(false);

						if (i == lastIndex)
						{
							var trailer = new HL7Message();
							trailer.Segments.Clear();
							var btsSegment = trailer.Segments.Append<BTS>();
							// For a batch of 5 the trailer's batch count and, when an FTS segment
							// is added, the file batch count are both "5".
							var batchCount = (i + 1).ToString();
							btsSegment.BatchMessageCount_01.Value = batchCount;

							if (!string.IsNullOrEmpty(options.Label))
							{
								btsSegment.BatchTotals_03.First.Value = labelCount.ToString();
							}

							btsSegment[4] = "";

							if (options.FileHeader != null)
							{
								var fileSegment = trailer.Segments.Append<FTS>();
								fileSegment.FileBatchCount_01.Value = batchCount;
								fileSegment.FileTrailerComment_02.Value = "";
							}

							await _client.SendAsync(trailer.ToString(), HL7SendOption.Parse, CancellationToken.None).ConfigureAwait(false);
						}
					}
					else if (!await TrySendMessageAsync(message, setting.RetryOnError ? int.MaxValue : 0))
					{
						return;
					}

					++_status.RetryCount;
					// Status refreshes on the form are limited to about one every 100 ms.
					if (timer.ElapsedMilliseconds > 100)
					{
						ControlExtensions.InvokeAction(_form, _form.UpdateStatus);
						timer.Restart();
					}

					if (hasMultipleMessages && setting.InterMessageDelayInMilliseconds > 0)
						Thread.Sleep(setting.InterMessageDelayInMilliseconds);
				}

				// A resumed run makes a single pass over the batch.
				if (resume)
					return;
			}
		}
		catch (Exception e)
		{
			_status.StatusText = e.Message;
			++_status.ResponseCount;
			ControlExtensions.InvokeAction(_form, _form.UpdateStatus);
		}
		finally
		{
			// When TimeoutCount is non-zero, a search event is published with the index where
			// sending stopped.
			if (_status.TimeoutCount > 0)
			{
				AppServices.EventBus.Publish(ViewEventKeys.MessageSearchKey, this,
					new MessageSearchArgs(Messages, _status.RetryCount));
			}
			_batch = new List<IMessage>(1);
			// Marks the presenter idle so late retries or keep-alive work do not continue the run.
			_stopRequested = true;
			ControlExtensions.InvokeAction(_form, FinishSending);
		}
	}

	/// <summary>
	/// Removes trailing control characters from the builder and optionally terminates it with a carriage return.
	/// </summary>
	public static void TrimTrailingLineBreaks(StringBuilder builder, bool appendCarriageReturn)
	{
		// Removes every trailing control character, not only CR and LF: "A\r\n\t" becomes "A",
		// then "A\r" when appendCarriageReturn is set; an all-control builder ends empty with no
		// CR.
		while (builder.Length > 0 && char.IsControl(builder[builder.Length - 1]))
		{
			builder.Length = builder.Length - 1;
		}

		if (appendCarriageReturn && builder.Length > 0)
		{
			builder.Append('\r');
		}
	}

	/// <summary>
	/// With retryCount 0 the first failure decrements it to -1 and returns false; with int.MaxValue
	/// it keeps retrying every 5 seconds until success or stop.
	/// </summary>
	private async Task<bool> TrySendMessageAsync(IMessage message, int retryCount)
	{
		while (!_stopRequested)
		{
			try
			{
				await _client.SendAsync(message.Data, HL7SendOption.VerifyFramingAndParse, CancellationToken.None);
				_status.StatusText = string.Empty;
				return true;
			}
			catch (Exception ex)
			{
				// A disposed client means the connection was closed, so retrying cannot succeed.
				if (ex is ObjectDisposedException || ex.InnerException is ObjectDisposedException)
					return false;

				_status.StatusText = string.Format(StringResolver.LookupString(7441), ex.GetExceptionChain(false));
				++_status.ResponseCount;
				ControlExtensions.InvokeAction(_form, _form.UpdateStatus);

				if (_stopRequested || --retryCount < 0)
					return false;

				Thread.Sleep(5000); // 5sec
			}
		}

		return false;
	}

	/// <summary>
	/// Stops sending messages and closes a secure connection that has not been authenticated.
	/// </summary>
	public void StopSending()
	{
		_stopRequested = true;
		// Only a client configured with a certificate that has not finished authentication is
		// closed here; otherwise only the flag is set.
		if (!string.IsNullOrEmpty(_client.SslCertificateHashString))
		{
			if (!_client.IsAuthenticated)
				_client.Close();
		}
	}

	/// <summary>
	/// Tries to connect to the given destination.
	/// </summary>
	public async Task ConnectAsync(HL7TargetSetting setting)
	{
		CancellationTokenSource cancellation = null;
		try
		{
			ConfigureClient(setting);
			// ConfigureClient closes the connection when settings changed, so this early return
			// only keeps a connection whose settings still match.
			if (_client.Connected)
				return;

			cancellation = new CancellationTokenSource();
			// Connecting is cancelled after 5 seconds; the catch block then reports a fixed reason
			// instead of the exception chain.
			cancellation.CancelAfter(5000);
			await _client.ConnectAsync(cancellation.Token);
		}
		catch (Exception ex)
		{
			var reason = cancellation != null && cancellation.IsCancellationRequested
				? StringResolver.LookupString(7919)
				: ex.GetExceptionChain(false);
			_status.StatusText = string.Format(StringResolver.LookupString(7929), setting.EndPoint, reason);
			ControlExtensions.InvokeAction(_form, _form.UpdateStatus);
		}
		finally
		{
			cancellation?.Dispose();
		}
	}

	/// <summary>
	/// Counts non-overlapping ordinal matches: "aa" in "aaaa" gives 2; it is called only when the
	/// label is non-empty.
	/// </summary>
	private static int CountOccurrences(string value, string text)
	{
		var count = 0;
		var index = 0;
		while ((index = text.IndexOf(value, index, StringComparison.Ordinal)) >= 0)
		{
			count++;
			index += value.Length;
		}
		return count;
	}

	private void FinishSending()
	{
		_form.CompleteSending(true);
	}

	const int KeepAliveTimerInterval = 10000;
}
