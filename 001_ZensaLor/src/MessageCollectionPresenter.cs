/*
 * Connects one message collection to its docked view and to the application event bus. It keeps a
 * selected index, the message at that index and a parsed, optionally masked copy of it, and it
 * pushes each change to the view and to other subscribers. Collection changes arrive on a timer
 * thread and are merged by a short one-shot timer into a single UpdateSelection call, which reads
 * the collection inside a batch read and then updates the view through
 * ControlExtensions.InvokeAction. One static presenter at a time is the active one, and most
 * commands act only when this presenter is that one. RegisterEventHandlers must run before use,
 * and OnClosing undoes its subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using Appccelerate.EventBroker;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Views.MessageCollectionView;
using NLog;
using WeifenLuo.WinFormsUI.Docking;

internal sealed class MessageCollectionPresenter : ConfigurableBase
{
	private static readonly Logger log = LogManager.GetLogger(StringResolver.LookupString(21204));
	/// <summary>
	/// The docked view that shows the current message, the message count and the selected path.
	/// </summary>
	private readonly ActiveContext viewControl;
	private readonly MessageCollection messageCollection;
	/// <summary>
	/// The selected position in messageCollection, or -1 when the collection is empty;
	/// UpdateSelection and the CurrentIndex setter keep it within range.
	/// </summary>
	private volatile int selectedIndex;
	/// <summary>
	/// The message last shown by UpdateViewer, compared by reference to tell whether the selection
	/// really changed.
	/// </summary>
	private IMessage currentMessage;
	private CachedHL7Message currentHL7Message = CachedHL7Message.Empty;
	/// <summary>
	/// Lazily parsed date of the current message; UpdateViewer resets it to null whenever the shown
	/// message changes.
	/// </summary>
	private HL7DateTime? currentHL7MessageDate;
	/// <summary>
	/// Shared by all instances, so at most one presenter counts as active; IsActive compares
	/// against it, and OnClosing clears it when the active presenter closes.
	/// </summary>
	private static volatile MessageCollectionPresenter activeController;
	/// <summary>
	/// One-shot 300 ms timer: the first collection change starts it, later changes within the
	/// window do nothing, and when it fires a single UpdateSelection runs.
	/// </summary>
	private readonly Timer reloadTimer;
	/// <summary>
	/// Start position of the last term search, or -1 after the term changes, so that the next
	/// search includes the current message.
	/// </summary>
	private int searchMessageIndex;
	private string currentSearchTerm;
	/// <summary>
	/// True after an empty-term step forward has already published the path query, so that repeated
	/// steps do not publish it again.
	/// </summary>
	private bool findNext;
	private bool isBusy;

	public MessageCollectionPresenter(ActiveContext view, MessageCollection messageCollection)
		: base(view)
	{
		this.viewControl = view;
		this.messageCollection = messageCollection;
		reloadTimer = new Timer
		{
			Interval = 300.0,
			AutoReset = false,
			Enabled = false
		};
		reloadTimer.Elapsed += reloadTimer_Elapsed;
	}

	/// <summary>
	/// Clears Enabled under the same lock used by MessageCollection_CollectionChanged, so a change
	/// that arrives after this point starts a new timer cycle instead of being lost.
	/// </summary>
	private void reloadTimer_Elapsed(object sender, ElapsedEventArgs e)
	{
		lock (reloadTimer)
		{
			reloadTimer.Enabled = false;
		}
		// Passing false means the view is refreshed only if the message at the selected index is a
		// different object from the one already shown.
		UpdateSelection(false);
	}

	private void actionDispatcher_Previewed(object sender, EventArgs e)
	{
		// After a failed load RefreshMessages sets IsReady to false, so previews stop reloading
		// until something sets it back.
		if (viewControl.IsReady)
			RefreshMessages();
	}

	public void RefreshMessages()
	{
		try
		{
			messageCollection.LoadNewMessages(OnLoadProgress);
		}
		catch (Exception ex)
		{
			log.Error(StringResolver.LookupString(20794), ex.GetExceptionChain());
			// The view flag is set through InvokeAction because this handler and the load can run
			// off the UI thread.
			ControlExtensions.InvokeAction(viewControl, () => viewControl.IsReady = false);
		}
	}

	private void OnLoadProgress(object sender, StatusEventArgs args)
	{
		Context.ReportStatus(args);
	}

	private void MessageCollection_CollectionChanged(object o, MessageCollectionChangedEventArgs eventArgs)
	{
		lock (reloadTimer)
		{
			// Only the first change in a burst starts the timer; for example, 50 inserts within
			// 300 ms lead to one UpdateSelection.
			if (!reloadTimer.Enabled)
				reloadTimer.Enabled = true;
		}
	}

	private void viewControl_Activated(object sender, MessageSourceEventArgs eventArgs)
	{
		if (IsActive)
			UpdateSelection(true);
	}

	private void dataLabel_MouseDoubleClick(object sender, EventArgs eventArgs)
	{
		if (IsActive)
			viewControl.CopyMessageToClipboard();
	}

	private void dataLabel_MouseWheel(object sender, EventArgs e)
	{
		if (IsActive)
			viewControl.ScrollViewByMouse();
	}

	private void actionDispatcher_ViewChanged(object sender, ViewChangeArgs args)
	{
		if (IsActive)
			viewControl.ChangeView(args.Kind);
	}

	private void actionDispatcher_RequestIndexSelection(object sender, CollectionPagingArgs args)
	{
		if (args.Collection == messageCollection)
			args.PageSize = selectedIndex;
	}

	/// <summary>
	/// When another collection is removed, reattaches to this collection any of its sources that
	/// messages here still refer to.
	/// </summary>
	private void actionDispatcher_CollectionRemoved(object sender, CollectionArgs args)
	{
		try
		{
			// The early return below still reaches the finally block, so each BeginBatchRead is
			// matched by EndBatchRead.
			messageCollection.BeginBatchRead();
			IList<IMessageSource> sources = args.Messages.OwnedSources;
			if (messageCollection == args.Messages)
				return;

			if (messageCollection.HasTransferredSource || (sources.Count > 0 && messageCollection.OwnedSources.Count == 0))
			{
				IStreamedMessageSource lastSource = null;
				foreach (IMessage message in messageCollection)
				{
					// Messages that follow one another often share a source, so the lookup runs
					// only when the source differs from the previous message's source.
					if (message.Source != lastSource)
					{
						lastSource = message.Source;
						IMessageSource parent = sources.FirstOrDefault(s => s == message.Source);
						if (parent != null)
						{
							messageCollection.TransferSource(args.Messages, parent);

							// all sources reattached - we're done
							if (sources.Count == 0)
								break;
						}
					}
				}
			}
		}
		finally
		{
			messageCollection.EndBatchRead();
		}
	}

	public MessageCollection Messages
	{
		get
		{
			return messageCollection;
		}
	}

	private void actionDispatcher_PathQuery(object sender, MessageQueryArgs args)
	{
		if (messageCollection == args.Messages)
		{
			// Acts only when the query is about this collection, so other presenters' views keep
			// their own query and paths.
			viewControl.Query = args.Query;
			viewControl.ShowPaths(args.Paths);
		}
	}

	private void actionDispatcher_MessageCollectionSelectMessage(object sender, MessageSearchArgs args)
	{
		var messageCollection = args.Messages;
		if (messageCollection != this.messageCollection)
			return;

		// The CurrentIndex setter clamps StartIndex into range and refreshes the view.
		CurrentIndex = args.StartIndex;
		var path = args.Path;
		if (!path.IsEmpty())
			viewControl.SelectedPath = args.Path;

		if (args.Reverse)
			viewControl.ShowView();
	}

	private void actionDispatcher_SelectMessageIndex(object sender, MessageTargetArgs args)
	{
		var messageCollection = args.Messages;
		if (messageCollection != this.messageCollection)
			return;

		// A message that is not in this collection (index -1) leaves the selection as it is.
		int index = this.messageCollection.IndexOf(args.Message);
		if (index < 0)
			return;

		CurrentIndex = index;

		var path = args.Path;
		if (!path.IsEmpty())
			viewControl.SelectedPath = args.Path;
	}

	private void viewControl_PreviousMessage(object sender, EventArgs eventArgs)
	{
		if (IsActive)
		{
			// The setter clamps the result, so stepping back from 0 stays at 0 and stepping
			// forward from the last message stays there.
			CurrentIndex = CurrentIndex - 1;
		}
	}

	private void viewControl_NextMessage(object sender, EventArgs eventArgs)
	{
		if (IsActive)
		{
			CurrentIndex = CurrentIndex + 1;
		}
	}

	private void viewControl_GoToFirstMessage(object sender, EventArgs eventArgs)
	{
		if (IsActive)
			CurrentIndex = 0;
	}

	private void viewControl_GoToLastMessage(object sender, EventArgs eventArgs)
	{
		// With an empty collection this passes -1, which the setter turns back into -1 after
		// clamping.
		if (IsActive)
			CurrentIndex = Messages.Count - 1;
	}

	/// <summary>
	/// Inserts after the current message and then selects the first inserted one; for example, with
	/// current 2 the messages go in at 3 and the index becomes 3.
	/// </summary>
	public void AppendMessages(IEnumerable<IMessage> messages)
	{
		int start = CurrentIndex + 1;
		InsertRange(start, messages);
		CurrentIndex = CurrentIndex + 1;
		// Passing true makes the view redraw even if the message object at the index is the one it
		// already shows.
		UpdateSelection(true);
	}

	/// <summary>
	/// Inserts at the current position, so the index then points to the first inserted message and
	/// the old current message moves down.
	/// </summary>
	public void InsertMessages(IEnumerable<IMessage> messages)
	{
		InsertRange(this.CurrentIndex, messages);
		UpdateSelection(true);
	}

	public void SetMessageData(string data)
	{
		// With no message shown, a new empty message is inserted at the current index first; an
		// index of -1 is turned into 0 by InsertNewMessage.
		if (currentMessage == null)
			currentMessage = InsertNewMessage(CurrentIndex);
		currentMessage.SetData(data);
		UpdateSelection(true);
	}

	public void CopyCurrentMessage()
	{
		if (IsActive)
			CopyMessageToClipboard();
	}

	public void ReloadView()
	{
		if (IsActive)
			viewControl.OnAppendMessage();
	}

	private void actionDispatcher_PathResolved(object sender, PathLookupArgs args)
	{
		// Only the active presenter fills the lookup, so a request gets the state of the view in
		// focus.
		if (IsActive)
		{
			args.Messages = messageCollection;
			args.Message = CachedMessage;
			args.Path = viewControl.SelectedPath;
			args.Index = CurrentIndex;
		}
	}

	private void actionDispatcher_SelectionRequested(object sender, SelectionEventArgs2 args)
	{
		if (IsActive)
			args.Selection = viewControl;
	}

	private void actionDispatcher_RequestActiveCollectionView(object sender, CollectionEventArgs args)
	{
		if (args.Messages == messageCollection)
			args.Selection = viewControl;
	}

	private void actionDispatcher_ListUpdated(object sender, MessageCollectionListArgs args)
	{
		args.MessageCollections.Add(messageCollection);
	}

	private void actionDispatcher_ViewStateChanged(object sender, PathMessageEventArgs args)
	{
		// Skips changes raised by its own view, so a selected path is not written back to the
		// control it came from.
		if (IsActive && sender != viewControl)
			viewControl.SelectedPath = args.Path;
	}

	private void actionDispatcher_Exported(object sender, EventArgs args)
	{
		if (IsActive)
		{
			// Reuses the details window already docked for this collection; a new one is created
			// only if none is found.
			MessageDetailsWindow window = viewControl.DockPanel.Contents.FirstOrDefault(IsDetailsWindowForCollection) as MessageDetailsWindow;
			if (window == null)
				window = new MessageDetailsWindow(Context, viewControl.DockPanel, messageCollection);
			window.ShowView();
		}
	}

	private bool IsDetailsWindowForCollection(IDockContent content)
	{
		MessageDetailsWindow window = content as MessageDetailsWindow;
		if (window != null)
			return window.MessageCollection == messageCollection;
		return false;
	}

	private void actionDispatcher_PathChanged(object sender, PathChangeEventArgs args)
	{
		if (IsActive)
		{
			HL7Path path = args.Path;
			// With no path in the event, the view's selected path is used; an empty path or a
			// segment-only path gives nothing to chart, so the handler stops.
			if (path.IsEmpty())
			{
				path = viewControl.SelectedPath;
				if (path.IsEmpty() || path.IsSegmentPath)
					return;
			}

			// Cuts the path down to the requested level, for example a Field change keeps segment,
			// segment repeat and field and sets the other parts to 0.
			if (args.Kind == PathChangeEventArgs.ChangeKind.Field)
				path = new HL7Path(path.Segment, path.SegmentRepeat, path.Field, 0, 0, 0);
			else if (args.Kind == PathChangeEventArgs.ChangeKind.Repeat)
				path = new HL7Path(path.Segment, path.SegmentRepeat, path.Field, path.Repeat, 0, 0);
			else if (args.Kind == PathChangeEventArgs.ChangeKind.Component)
				path = new HL7Path(path.Segment, path.SegmentRepeat, path.Field, path.Repeat, path.Component, 0);

			// The title identifies the pane for this collection, path, header and footer, so a
			// second request for the same statistics brings the open pane to the front.
			string title = StatisticsPane.BuildPathTitle(Context, messageCollection, path, args.Header, args.Footer);
			StatisticsPane pane = viewControl.DockPanel.Contents.FirstOrDefault(content =>
			{
				StatisticsPane candidate = content as StatisticsPane;
				return candidate != null && candidate.Text == title;
			}) as StatisticsPane;

			if (pane != null && !pane.IsDisposed)
			{
				pane.ShowView();
				return;
			}

			// The StatisticsPane constructor is given the dock panel, and the title is set right
			// after it is created.
			SimpleStatisticsQuery query = new SimpleStatisticsQuery(messageCollection, path, args.Header, args.Footer);
			new StatisticsPane(Context, viewControl.DockPanel, query).Text = title;
		}
	}

	public int CurrentIndex
	{
		get
		{
			return selectedIndex;
		}
		set
		{
			// The clamp and the read of Count happen inside one batch read, so Count cannot change
			// between the two checks.
			messageCollection.BeginBatchRead();
			try
			{
				int index = value;
				// Clamping example: with 10 messages, -3 becomes 0 and 12 becomes 9; with none,
				// any value ends as -1 because of the second check.
				if (index < 0)
					index = 0;
				if (index >= messageCollection.Count)
					index = messageCollection.Count - 1;
				selectedIndex = index;
				UpdateSelection(false);
			}
			catch (Exception ex)
			{
				// Errors are logged and not rethrown, so a failing navigation leaves the old view
				// in place.
				log.Error(StringResolver.LookupString(20765), ex.GetExceptionChain());
			}
			finally
			{
				messageCollection.EndBatchRead();
			}
		}
	}

	public HL7DateTime? CurrentMessageDate
	{
		get
		{
			// Only a successful parse is cached; a missing message or an unparseable date returns
			// null and is tried again on the next call.
			if (!currentHL7MessageDate.HasValue)
			{
				if (CachedMessage == null || CachedMessage.HL7Message == null)
					return null;

				HL7DateTime date = default(HL7DateTime);
				if (!HL7DateTime.TryParse(CachedMessage.HL7Message[HL7Path.MessageDateTimePath], out date))
					return null;

				currentHL7MessageDate = date;
			}
			return currentHL7MessageDate;
		}
	}

	/// <summary>
	/// An empty or null term starts no search; otherwise a FindAll search over the whole collection
	/// starts at index 0.
	/// </summary>
	public void FilterMessages(string term)
	{
		if (!string.IsNullOrEmpty(term))
		{
			MessageQuery messageQuery = new MessageQuery();
			messageQuery.Or(HL7Path.MessagePath, QueryOperation.Matches, term, true);
			Context.Commands.Execute(new MessageSearchTask(Context, messageCollection, 0, messageQuery, MessageSearchTask.SearchType.FindAll));
		}
	}

	public void FindNextMatch(string term)
	{
		// A new term resets the start marker, so the first search for that term begins at the
		// current message itself.
		if (currentSearchTerm != term)
		{
			currentSearchTerm = term;
			searchMessageIndex = -1;
		}

		if (string.IsNullOrEmpty(term))
		{
			// An empty term steps to the next message, and only the first such step publishes an
			// empty path query for this collection.
			CurrentIndex++;
			if (!findNext)
				Context.EventBus.Publish(ViewEventKeys.PathQueryKey, this, new MessageQueryArgs(messageCollection));

			findNext = true;
			return;
		}

		// Example with 10 messages and index 4: a new term searches from 4, the same term again
		// from 5, and at index 9 it stays at 9.
		searchMessageIndex = searchMessageIndex == -1 || selectedIndex == messageCollection.Count - 1 ? selectedIndex : selectedIndex + 1;
		findNext = false;
		MessageQuery messageQuery = new MessageQuery();
		messageQuery.And(HL7Path.MessagePath, QueryOperation.Matches, term, true);
		Context.Commands.Execute(new MessageSearchTask(Context, messageCollection, searchMessageIndex, messageQuery, MessageSearchTask.SearchType.FindNext));
	}

	public void FindPreviousMatch(string term)
	{
		if (currentSearchTerm != term)
		{
			currentSearchTerm = term;
			searchMessageIndex = -1;
		}

		if (string.IsNullOrEmpty(term))
		{
			CurrentIndex--;
			return;
		}

		// Mirrors FindNextMatch going back: with index 4 a repeated term searches from 3, and at
		// index 0 it stays at 0.
		searchMessageIndex = searchMessageIndex == -1 || selectedIndex <= 0 ? selectedIndex : selectedIndex - 1;
		MessageQuery messageQuery = new MessageQuery();
		messageQuery.And(HL7Path.MessagePath, QueryOperation.Matches, term, true);
		Context.Commands.Execute(new MessageSearchTask(Context, messageCollection, searchMessageIndex, messageQuery, MessageSearchTask.SearchType.FindPrevious));
	}

	public void InsertRange(int at, IEnumerable<IMessage> messages)
	{
		// A negative position is inserted at the front, so InsertRange(-1, ...) with an empty
		// selection adds at 0.
		messageCollection.InsertRange(at < 0 ? 0 : at, messages);
	}

	public IMessage InsertNewMessage(int at)
	{
		StreamedMessage message = new StreamedMessage(String.Empty);
		messageCollection.Insert(at < 0 ? 0 : at, message);
		return message;
	}

	public void DeleteCurrentMessage(bool transfer)
	{
		if (IsActive)
			RemoveMessageAt(CurrentIndex, transfer);
	}

	/// <summary>
	/// An index outside 0..Count-1 does nothing; with transfer true the message data goes to the
	/// clipboard before removal, as a cut.
	/// </summary>
	public void RemoveMessageAt(int index, bool transfer)
	{
		if (index < 0 || index >= messageCollection.Count)
			return;

		IMessage message = Messages[index];
		if (transfer)
			ZensaLor.ClipboardHelper.SetText(message.Data);
		Messages.RemoveAt(index);
	}

	internal void RegisterEventHandlers()
	{
		Context.EventBus.Subscribe<PathMessageEventArgs>(ModelEventKeys.ViewStateChangedKey, actionDispatcher_ViewStateChanged, HandlerType.Background, this);
		Context.EventBus.Subscribe<RecordEventArgs>(ModelEventKeys.ModelChangedKey, actionDispatcher_ModelChanged, HandlerType.Background, this);
		Context.EventBus.Subscribe<CollectionArgs>(ModelEventKeys.CollectionRemovedKey, actionDispatcher_CollectionRemoved, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<MessageQueryArgs>(ViewEventKeys.PathQueryKey, actionDispatcher_PathQuery, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<MessageSearchArgs>(ViewEventKeys.MessageSearchKey, actionDispatcher_MessageCollectionSelectMessage, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<MessageTargetArgs>(ViewEventKeys.MessageSentKey, actionDispatcher_SelectMessageIndex, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<EventArgs>(ViewEventKeys.RefreshRequestedKey, viewControl_NextMessage, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<EventArgs>(ViewEventKeys.RefreshCompletedKey, viewControl_PreviousMessage, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<EventArgs>(ViewEventKeys.SearchStartedKey, viewControl_GoToFirstMessage, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<EventArgs>(ViewEventKeys.SearchCompletedKey, viewControl_GoToLastMessage, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<EventArgs>(ViewEventKeys.SaveRequestedKey, actionDispatcher_SaveRequested, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<EventArgs>(ViewEventKeys.CloseRequestedKey, actionDispatcher_CloseRequested, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<ViewChangeArgs>(ViewEventKeys.ViewChangedKey, actionDispatcher_ViewChanged, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<EventArgs>(ViewEventKeys.ClearRequestedKey, dataLabel_MouseWheel, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<CollectionPagingArgs>(TaskEventKeys.CollectionOpenedKey, actionDispatcher_RequestIndexSelection, HandlerType.Publisher, this);
		Context.EventBus.Subscribe<PathLookupArgs>(TaskEventKeys.PathResolvedKey, actionDispatcher_PathResolved, HandlerType.Publisher, this);
		Context.EventBus.Subscribe<MessageCollectionListArgs>(TaskEventKeys.ListUpdatedKey, actionDispatcher_ListUpdated, HandlerType.Publisher, this);
		Context.EventBus.Subscribe<SelectionEventArgs2>(DialogEventKeys.SelectionEvent, actionDispatcher_SelectionRequested, HandlerType.Publisher, this);
		Context.EventBus.Subscribe<CollectionEventArgs>(DialogEventKeys.CollectionEvent, actionDispatcher_RequestActiveCollectionView, HandlerType.Publisher, this);
		Context.EventBus.Subscribe<PathChangeEventArgs>(AppEventKeys.PathChangeEvent, actionDispatcher_PathChanged, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<EventArgs>(AppEventKeys.Exported, actionDispatcher_Exported, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<MessageSourceEventArgs>(ViewEventKeys2.MessageSourceEvent, viewControl_Activated, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<EventArgs>(AppEventKeys.Cleared, dataLabel_MouseDoubleClick, HandlerType.UserInterfaceAsync, this);
		Context.EventBus.Subscribe<EventArgs>(AppEventKeys.Previewed, actionDispatcher_Previewed, HandlerType.Publisher, this);

		// Starts the view on the path returned by the PathResolved request.
		viewControl.SelectedPath = Context.EventBus.Request<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this).Path;
		messageCollection.CollectionChanged += MessageCollection_CollectionChanged;

		// Sets the starting selection before the collection is announced, so subscribers see index
		// 0 for a filled collection and -1 for an empty one.
		selectedIndex = messageCollection.Count > 0 ? 0 : -1;
		Context.EventBus.Publish(ModelEventKeys.CollectionAddedKey, this, new CollectionArgs(messageCollection));
		// The first presenter registered while none is active becomes the active one.
		if (activeController != null)
			return;

		RegisterAsActive();
	}

	internal void RegisterAsActive()
	{
		// Announces the collection, the current message and the selected path so that listeners
		// change to this presenter at once.
		if (!IsActive)
		{
			activeController = this;
			Context.EventBus.Publish(ModelEventKeys.CollectionSelectedKey, this, new CollectionArgs(messageCollection));
			Context.EventBus.Publish(ModelEventKeys.ModelChangedKey, this, new RecordEventArgs(CachedMessage, viewControl, selectedIndex));
			Context.EventBus.Publish(ModelEventKeys.ViewStateChangedKey, this, new PathMessageEventArgs(CachedMessage, viewControl.SelectedPath));
		}
	}

	private bool IsActive
	{
		get
		{
			return this == activeController;
		}
	}

	internal bool IsBusy
	{
		get
		{
			return isBusy;
		}
		set
		{
			isBusy = value;
		}
	}

	public CachedHL7Message CachedMessage
	{
		get
		{
			return currentHL7Message;
		}
	}

	/// <summary>
	/// Detaches from the collection and the bus first, so no handler runs against a presenter that
	/// is being torn down; the collection is closed last.
	/// </summary>
	internal void OnClosing(CancelEventArgs e)
	{
		messageCollection.CollectionChanged -= MessageCollection_CollectionChanged;

		Context.EventBus.Unsubscribe(this);
		Context.EventBus.Unsubscribe(viewControl);
		Context.EventBus.Publish(ModelEventKeys.CollectionRemovedKey, this, new CollectionArgs(messageCollection), HandlerRestriction.None);
		if (IsActive)
		{
			// Subscribers get an empty message before the active slot is cleared, so they do not
			// keep showing a closed collection.
			Context.EventBus.Publish(ModelEventKeys.ModelChangedKey, this, new RecordEventArgs(CachedHL7Message.Empty, null, 0));
			activeController = null;
		}

		messageCollection.Close();
	}

	internal void PublishCurrentState()
	{
		// Publishes nothing while IsBusy is set, so state changes during long work are not
		// broadcast one by one.
		if (IsActive && !IsBusy)
			Context.EventBus.Publish(ModelEventKeys.ModelChangedKey, this, new RecordEventArgs(CachedMessage, viewControl, selectedIndex));
	}

	internal void UpdateSelection(bool keepSelection)
	{
		if (viewControl.IsDisposed)
			return;

		int count;
		IMessage message;
		try
		{
			// Normalises selectedIndex against the current count, for example count 3 with index 5
			// gives 2, and count 0 gives -1.
			messageCollection.BeginBatchRead();
			count = messageCollection.Count;
			if (count > 0 && selectedIndex < 0)
				selectedIndex = 0;
			if (count == 0 && selectedIndex >= 0)
				selectedIndex = -1;
			if (selectedIndex >= count)
				selectedIndex = count - 1;

			message = (selectedIndex == -1 ? null : messageCollection[selectedIndex]);
		}
		finally
		{
			messageCollection.EndBatchRead();
		}

		bool refreshed = false;

		// The view is updated through InvokeAction; the model-changed event is published only when
		// UpdateViewer reports that the shown message was rebuilt.
		ControlExtensions.InvokeAction(viewControl, () => refreshed = UpdateViewer(count, message, keepSelection));
		if (refreshed)
			PublishCurrentState();
	}

	private bool UpdateViewer(int count, IMessage current, bool keepSelection)
	{
		viewControl.UpdateCount(count, selectedIndex);
		// Without keepSelection, the same message object at the index only updates the count and
		// causes no redraw or publish.
		if (!keepSelection && current == currentMessage)
			return false;

		currentHL7MessageDate = null;
		this.currentMessage = current;
		// The cached copy keeps the collection and index together with the message; an empty
		// selection uses CachedHL7Message.Empty.
		currentHL7Message = currentMessage == null ? CachedHL7Message.Empty : new CachedHL7Message(messageCollection, current, selectedIndex);
		if (GlobalMessageMasker.Instance.Enabled)
		{
			// When the global masker is enabled, the view and every later publish get the masked
			// message.
			currentHL7Message.HL7Message = GlobalMessageMasker.Instance.MaskMessage(currentHL7Message.HL7Message);
		}
		viewControl.ShowMessage(CachedMessage);
		return true;
	}

	private void actionDispatcher_ModelChanged(object sender, RecordEventArgs args)
	{
		// Ignores its own publishes, which would otherwise make it call UpdateSelection again in
		// response to its own events.
		if (IsActive && sender != this)
			UpdateSelection(true);
	}

	public void PublishSourcesChanged()
	{
		// Nothing is reported for a collection that owns no sources.
		if (messageCollection.OwnedSources.Count > 0)
			Context.EventBus.Publish(AppEventKeys.ReportEvent, this, new CollectionArgs(messageCollection));
	}

	public void CopyMessageToClipboard()
	{
		try
		{
			// Reads the field into a local once, so the null check and the use see the same
			// message even if the selection changes meanwhile.
			IMessage message = currentMessage;
			if (message != null)
				ZensaLor.ClipboardHelper.SetText(message.Data);
		}
		catch (Exception ex)
		{
			log.Log(LogLevel.Error, StringResolver.LookupString(21236), ex.GetExceptionChain());
		}
	}

	private void actionDispatcher_SaveRequested(object sender, EventArgs args)
	{
		CopyCurrentMessage();
	}

	private void actionDispatcher_CloseRequested(object sender, EventArgs args)
	{
		ReloadView();
	}
}
