/*
 * Runs three kinds of background work (loading message files, searching a message collection and
 * sorting it), reporting progress through MainWindow.RaiseProcessingEventBroker and publishing
 * results through MainWindow.Hub.Send. The loader works in two passes keyed on Stage: a Run call
 * while Pending opens the files, optionally concatenating them into one temporary file, and
 * creates message sources, then sends ItemFlagEvent. A Run call once Stage has left Pending loads
 * every source with progress, logs its load errors and sends ItemFlagEvent again. With 100 or more
 * opened streams, the first pass loads the sources itself and ends at Parsed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using ZensaLor.Common.BackgroundTasks;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

/// <summary>
/// Load files in the background.
/// </summary>
internal sealed class MessageFileLoader : AppCommand
{
	/// <summary>
	/// Collects error text for Log; AppendToLog puts a looked-up separator between entries, and
	/// each pass of Run empties it first.
	/// </summary>
	private readonly StringBuilder reportBuilder = new StringBuilder();
	/// <summary>
	/// Every FileStream opened in the first pass, in file order; message sources are opened from
	/// these. In combined mode index 0 is the temporary file.
	/// </summary>
	private readonly List<FileStream> streamsToDelete = new List<FileStream>();
	/// <summary>
	/// Started at the top of each Run and stopped only after the second pass, so the reported
	/// milliseconds count from the first Run call.
	/// </summary>
	private readonly Stopwatch timer = new Stopwatch();
	private readonly bool closeExistingTabs;
	/// <summary>
	/// Cache behind Description; a non-empty value also becomes the description of the combined
	/// temporary file's source.
	/// </summary>
	private string reportCache;
	private LoadFileMode loadFileMode;
	private string displayName;
	private readonly List<IMessageSource> messageSources = new List<IMessageSource>();
	/// <summary>
	/// Chooses the branch Run takes: Pending opens files, any other value loads the sources already
	/// opened.
	/// </summary>
	private LoadStage stage;
	private bool useCombinedFile;
	private bool verifyOnLoad;
	private readonly List<string> fileNames = new List<string>();

	/// <summary>
	/// Paths keep their given order, which is the order the files are concatenated in combined
	/// mode.
	/// </summary>
	public MessageFileLoader(AppContext mainWindow, IEnumerable<string> filesPaths, bool closeExistingTabs, LoadFileMode loadFileMode = LoadFileMode.Prompt)
		: base(mainWindow, false, true)
	{
		FileNames.AddRange(filesPaths);
		this.closeExistingTabs = closeExistingTabs;
		this.LoadMode = loadFileMode;
	}

	public LoadFileMode LoadMode
	{
		get { return this.loadFileMode; }
		private set { this.loadFileMode = value; }
	}

	public string Log
	{
		get { return this.reportBuilder.ToString(); }
	}

	public string DisplayName
	{
		get { return this.displayName; }
		set { this.displayName = value; }
	}

	public List<IMessageSource> MessageSources
	{
		get { return this.messageSources; }
	}

	public LoadStage Stage
	{
		get { return this.stage; }
		private set { this.stage = value; }
	}

	public bool UseCombinedFile
	{
		get { return this.useCombinedFile; }
		set { this.useCombinedFile = value; }
	}

	public bool VerifyOnLoad
	{
		get { return this.verifyOnLoad; }
		set { this.verifyOnLoad = value; }
	}

	public string Description
	{
		get
		{
			// Null or empty means rebuild, so a value read before any source exists is rebuilt on
			// the next read.
			if (string.IsNullOrEmpty(this.reportCache))
			{
				var report = new StringBuilder();
				for (int a = 0; a < this.MessageSources.Count; a++)
				{
					// Appending stops once 100 characters are reached, so the text can exceed 100
					// by the last description: descriptions of 60 and 50 characters give 111
					// characters.
					if (report.Length >= 100)
						break;

					if (a > 0)
						report.Append('+');

					report.Append(this.MessageSources[a].Description);
				}

				this.reportCache = report.ToString();
			}
			return this.reportCache;
		}
		set
		{
			this.reportCache = value;
		}
	}

	public List<string> FileNames
	{
		get { return this.fileNames; }
	}

	/// <summary>
	/// Copies each file in 64000-byte chunks into a temporary file that is deleted on close,
	/// writing a '\r' after each one; files with three listed extensions stay as separate streams.
	/// </summary>
	private void ConvertFilesToFileStreams()
	{
		StatusEventArgs args = new StatusEventArgs();

		FileStream tempFileStream = new FileStream(Path.GetTempFileName(), FileMode.Open, FileAccess.ReadWrite, FileShare.Read | FileShare.Write | FileShare.Delete, 32 * 1024, FileOptions.DeleteOnClose);
		this.streamsToDelete.Add(tempFileStream);

		int lastProgressPercent = 0;
		int fileCount = 0;
		byte[] fileBuffer = new byte[64000];

		// Copy all files into a single new file one after the other
		foreach (string filePath in this.FileNames)
		{
			// Returning here leaves the remaining files unread and uncopied.
			if (args.StopRequested)
				return;

			// Integer percent of files handled: with 3 files this gives 33, 66, 100; with 300
			// files it changes every third file, so an event is raised only when the percent
			// changes.
			int progressDone = ++fileCount * 100 / this.FileNames.Count;
			if (progressDone != lastProgressPercent)
			{
				args.PercentComplete = lastProgressPercent = progressDone;
				this.MainWindow.RaiseProcessingEventBroker(args.Set(string.Format(StringResolver.LookupString(81865), fileCount, this.FileNames.Count), progressDone, int.MaxValue));
			}

			try
			{
				FileStream sourceFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);

				// GetExtension may return null, and comparisons use the upper-case extension.
				string extension = (Path.GetExtension(filePath) ?? string.Empty).ToUpperInvariant();

				// Files with these extensions are kept as separate streams; all others are appended to the temp file stream.
				if (extension == StringResolver.LookupString(81825) || extension == StringResolver.LookupString(29874) || extension == StringResolver.LookupString(29878))
				{
					// The stream stays open because continue skips the using block below; it is
					// loaded on its own later.
					this.streamsToDelete.Add(sourceFileStream);
					continue;
				}

				using (sourceFileStream)
				{
					int count;
					while ((count = sourceFileStream.Read(fileBuffer, 0, fileBuffer.Length)) > 0)
					{
						tempFileStream.Write(fileBuffer, 0, count);
					}

					// The carriage return ends the last line of one file so it cannot join the
					// first line of the next, which matters because HL7 segments end with CR.
					tempFileStream.WriteByte((byte)'\r');
				}
			}
			catch (Exception ex)
			{
				// A file that fails to open or copy is logged and skipped; the rest still go into
				// the temporary file.
				this.AppendToLog(string.Format(StringResolver.LookupString(81837), filePath, ex.GetExceptionChain(false)));
			}
		}
	}

	private void AppendToLog(string value)
	{
		// Separator goes only between entries, never before the first.
		if (this.reportBuilder.Length > 0)
		{
			this.reportBuilder.Append(StringResolver.LookupString(116207));
		}
		this.reportBuilder.Append(value);
	}

	public override void Run()
	{
		StatusEventArgs args = new StatusEventArgs();

		// Start Stopwatch
		this.timer.Start();

		if (this.Stage == LoadStage.Pending)
		{
			// Clears the log of any earlier pass.
			this.reportBuilder.Length = 0;

			if (this.UseCombinedFile)
			{
				this.ConvertFilesToFileStreams();
				this.Stage = LoadStage.Streamed;
			}
			else
			{
				for (int i = 0; i < this.FileNames.Count; ++i)
				{
					string filePath = this.FileNames[i];
					try
					{
						this.streamsToDelete.Add(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete));

						// Only the first five files go to the recent-documents list.
						if (i < 5)
							this.MainWindow.RecentDocuments.AddDocument(filePath);
					}
					catch (Exception ex)
					{
						// remove file from recent list
						this.MainWindow.RecentDocuments.RemoveDocument(filePath);

						// The loop goes on, so one unreadable file does not stop the others from
						// opening.
						this.AppendToLog(string.Format(StringResolver.LookupString(81837), filePath, ex.GetExceptionChain(false)));
					}
				}
			}

			// Under 100 streams, sources are only opened here and loaded in the second pass with
			// per-source progress; with 100 or more, each source is loaded here with one progress
			// event per percent of streams.
			if (this.streamsToDelete.Count < 100)
			{
				// Open message sources
				foreach (FileStream sourceFileStream in this.streamsToDelete)
				{
					try
					{
						// A new factory per stream, each given the registered password provider.
						SourceFactory sourceFactory = new SourceFactory(ServiceLocator.GetInstance<IPasswordProvider>());
						foreach (IMessageSource m in sourceFactory.Open(sourceFileStream.Name, sourceFileStream, ProgressNotification))
						{
							// the combined (temporary) file goes by the loader's description, not its temporary name
							var combined = m as StreamSource;
							// Applies only to sources from the first stream in combined mode, and
							// only if reportCache was set or built before this point.
							if (this.UseCombinedFile && sourceFileStream == this.streamsToDelete[0] && combined != null && !string.IsNullOrEmpty(this.reportCache))
								combined.Description = this.reportCache;
							this.MessageSources.Add(m);
						}
					}
					catch (Exception ex)
					{
						// An open failure is logged for that stream and the next stream is still
						// tried.
						this.AppendToLog(string.Format(StringResolver.LookupString(81807), sourceFileStream.Name, ex.GetExceptionChain(false)));
					}
				}

				this.Stage = LoadStage.Streamed;
			}
			else
			{
				int fileCount = 0;
				int lastProgressPercent = 0;

				// Open and load message sources with progress events.
				foreach (FileStream sourceFileStream in this.streamsToDelete)
				{
					try
					{
						// Stops the loop; sources already added stay in MessageSources.
						if (args.StopRequested)
							break;

						int progressDone = ++fileCount * 100 / this.streamsToDelete.Count;
						if (progressDone != lastProgressPercent)
						{
							lastProgressPercent = progressDone;
							this.MainWindow.RaiseProcessingEventBroker(args.Set(string.Format(StringResolver.LookupString(81766), fileCount, this.streamsToDelete.Count), progressDone, int.MaxValue));
						}

						SourceFactory sourceFactory = new SourceFactory(ServiceLocator.GetInstance<IPasswordProvider>());
						foreach (IMessageSource m in sourceFactory.Open(sourceFileStream.Name, sourceFileStream, null))
						{
							// Loads without a callback, so progress comes only from the file count
							// above.
							m.Load(null);
							this.MessageSources.Add(m);
						}
					}
					catch (Exception ex)
					{
						this.AppendToLog(string.Format(StringResolver.LookupString(81790), sourceFileStream.Name, ex.GetExceptionChain(false)));
					}
				}
				this.Stage = LoadStage.Parsed;
			}

			// Signals the end of the first pass, passing whether existing tabs should be closed.
			this.MainWindow.Hub.Send(ViewEventKeys2.ItemFlagEvent, this, new ItemFlagEventArgs(this, this.closeExistingTabs));
			return;
		}

		// Second pass: loads every source opened in the first pass.
		this.reportBuilder.Length = 0;

		foreach (IMessageSource messageSource in this.messageSources)
		{
			// Built per source so each callback reports its own source's description.
			string message = string.Concat(StringResolver.LookupString(81751), messageSource.Description, StringResolver.LookupString(81870));
			messageSource.Load((sender, progressNotification) =>
			       {
					   progressNotification.Message = message;
					   this.MainWindow.RaiseProcessingEventBroker(progressNotification);
				   });

			// Load errors stay on the source; a copy is appended here, joined by the log
			// separator.
			if (messageSource.LoadErrors.Count > 0)
				this.AppendToLog(messageSource.LoadErrors.Stringify(StringResolver.LookupString(116207)));
		}

		// Ends the progress display before the elapsed-time status is sent.
		this.MainWindow.RaiseProcessingEventBroker(StatusEventArgs.End);
		this.Stage = LoadStage.Parsed;

		// Stop Stopwatch
		this.timer.Stop();

		// Send Status
		this.MainWindow.RaiseProcessingEventBroker(args.Set(string.Format(StringResolver.LookupString(81704), this.timer.ElapsedMilliseconds), 100, 2));

		// Send Message
		this.MainWindow.Hub.Send(ViewEventKeys2.ItemFlagEvent, this, new ItemFlagEventArgs(this, this.closeExistingTabs));
	}

	/// <summary>
	/// Loader commands are never merged with any other command.
	/// </summary>
	public override bool CanMerge(AppCommand other)
	{
		return false;
	}

	private void ProgressNotification(object sender, StatusEventArgs e)
	{
		// Rewrites the notification's text to include its own message and percent before
		// forwarding it.
		this.MainWindow.RaiseProcessingEventBroker(e.Set(string.Format(StringResolver.LookupString(81669), e.Message, e.PercentComplete), e.PercentComplete, int.MaxValue));
	}

	public enum LoadStage
	{
		Pending = 0,
		Streamed = 1,
		Parsed = 2,
		/// <summary>
		/// Alias with the same value as Streamed, so the two compare equal.
		/// </summary>
		Scanned = Streamed,
	}
}

/// <summary>
/// Finds text in the background
/// </summary>
internal sealed class MessageSearchTask : AppCommand
{
	private readonly MessageCollection messageCollection;
	private readonly MessageQuery query;
	private readonly SearchType searchType;
	private readonly int lastRow;
	private HL7Path startPath;

	public HL7Path Path
	{
		get { return this.startPath; }
		set { this.startPath = value; }
	}

	/// <summary>
	/// currentRow is where FindNext or FindPrevious starts searching.
	/// </summary>
	public MessageSearchTask(AppContext mainWindow, MessageCollection messageCollection, int currentRow, MessageQuery query, SearchType searchType)
		: base(mainWindow, false, false)
	{
		this.messageCollection = messageCollection;
		this.query = query;
		this.searchType = searchType;
		this.lastRow = currentRow;
	}

	public override void Run()
	{
		// FindAll runs the whole query and publishes the matching collection with the query on
		// ExportOptionsEvent.
		if (this.searchType == SearchType.FindAll)
		{
			MessageCollection found = this.query.RunQuery(this.messageCollection, SearchProgressNotification);
			this.MainWindow.Hub.Send(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(found, this.query));
			this.MainWindow.RaiseProcessingEventBroker(StatusEventArgs.End);
			return;
		}

		// Searches forward from lastRow for FindNext and backward for FindPrevious; null means no
		// match.
		int? messageIndex = this.query.FindNextMessageIndex(this.messageCollection, this.lastRow, this.searchType == SearchType.FindNext, ProgressNotification);

		if (!messageIndex.HasValue)
		{
			// With no match the view is moved to the end searched toward: the last index for
			// FindNext, 0 for FindPrevious.
			this.MainWindow.Hub.Send(ViewEventKeys.MessageSearchKey, this, new MessageSearchArgs(this.messageCollection, this.searchType == SearchType.FindNext ? this.messageCollection.Count - 1 : 0) { Path = this.Path });
			this.MainWindow.Hub.Send(ViewEventKeys.MessageRefreshKey, this, new CollectionSearchArgs(this.messageCollection, StringResolver.LookupString(81691)));
			this.MainWindow.RaiseProcessingEventBroker(new StatusEventArgs(StringResolver.LookupString(78070), 100, 5));
			return;
		}

		// A match selects that message and publishes the query for path highlighting.
		this.MainWindow.Hub.Send(ViewEventKeys.MessageSearchKey, this, new MessageSearchArgs(this.messageCollection, messageIndex.Value) { Path = this.Path });
		this.MainWindow.Hub.Send(ViewEventKeys.PathQueryKey, this, new MessageQueryArgs(this.messageCollection, this.query));
		this.MainWindow.RaiseProcessingEventBroker(new StatusEventArgs(StringResolver.LookupString(78023), 100, 5));
	}

	private void SearchProgressNotification(object sender, StatusEventArgs e)
	{
		// Same status text as ProgressNotification, used for FindAll.
		this.MainWindow.RaiseProcessingEventBroker(e.Set(StringResolver.LookupString(78027), e.PercentComplete, int.MaxValue));
	}

	private void ProgressNotification(object sender, StatusEventArgs e)
	{
		this.MainWindow.RaiseProcessingEventBroker(e.Set(StringResolver.LookupString(78027), e.PercentComplete, int.MaxValue));
	}

	public override bool CanMerge(AppCommand other)
	{
		// Any two search tasks may merge; the criteria are not compared.
		return (other is MessageSearchTask);
	}

	public enum SearchType
	{
		FindAll = 0,
		FindNext = 1,
		FindPrevious = 2,
	}
}

/// <summary>
/// Sort messages in the background
/// </summary>
internal sealed class MessageSortTask : AppCommand
{
	private readonly MessageCollection messageCollection;
	private readonly IList<SortCriteria> sortCriterionCollection;
	private readonly bool descending;

	public MessageSortTask(AppContext mainWindow, MessageCollection messageCollection, bool descending, IList<SortCriteria> sortCriterionCollection)
		: base(mainWindow, false, false)
	{
		this.messageCollection = messageCollection;
		this.sortCriterionCollection = sortCriterionCollection;
		this.descending = descending;
	}

	public override void Run()
	{
		// Sorting yields a new collection, published on ExportOptionsEvent.
		MessageCollection sortedMessageCollection = MessageSorter.Sort(this.SortProgressNotification, this.messageCollection, this.sortCriterionCollection, this.descending);
		this.MainWindow.Hub.Send(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(sortedMessageCollection));
		this.MainWindow.RaiseProcessingEventBroker(StatusEventArgs.End);
	}

	public override bool CanMerge(AppCommand other)
	{
		// Any two sort tasks may merge, whatever their criteria.
		return (other is MessageSortTask);
	}

	private void SortProgressNotification(object sender, StatusEventArgs e)
	{
		this.MainWindow.RaiseProcessingEventBroker(e.Set(StringResolver.LookupString(81447), e.PercentComplete, int.MaxValue));
	}
}
