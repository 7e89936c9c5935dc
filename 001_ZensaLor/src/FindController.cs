/*
 * Runs message searches for a find dialog and remembers the last query text, the collection
 * searched and a current message index, so repeated Find Next or Find Previous presses move on
 * from the selected message. Search asks the event bus for the current path lookup, resets the
 * index when the query or the collection changes, then either runs a find-all task and closes the
 * dialog, or runs a search in one direction from a computed start index. The constructor's
 * subscriptions update the dialog title when a collection is selected and show the selected path's
 * value on refresh.
 */
using System;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

internal sealed class FindController : ConfigurableBase {
  #region ctor

  private readonly FindDialog2 m_owner;
  private string m_lastQuery;
  private MessageCollection m_messages;
  /// <summary>
  /// Holds -1 until a directional search has run against the current query and collection, so the
  /// next search starts at the selected message.
  /// </summary>
  private int m_currentMessageIndex = -1;

  public FindController(FindDialog2 owner) : base(owner) {
    this.m_owner = owner;
    this.Context.EventBus.Subscribe<EventArgs>(AppEventKeys.Refreshed, this.OnRefreshed, HandlerType.UserInterfaceAsync, this);
    this.Context.EventBus.Subscribe<CollectionArgs>(ModelEventKeys.CollectionSelectedKey, this.OnCollectionSelected, HandlerType.UserInterface, this);
  }
  #endregion


  public void Search(MessageQuery filter, MessageSearchTask.SearchType searchType) {
    if (filter == null) {
      this.Context.EventBus.Publish<KeyValueEventArgs>(AppEventKeys.KeyValueEvent, this, new KeyValueEventArgs(StringResolver.LookupString(10890), "Message Search"));
      return;
    }
    if (filter.IsEmpty) {
      this.Context.EventBus.Publish<KeyValueEventArgs>(AppEventKeys.KeyValueEvent, this, new KeyValueEventArgs("Your filter has no valid search criteria set.", "Message Search"));
      return;
    }
    var lookup = this.Context.EventBus.RequestData<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);
    var query = filter.ToString();
    if (this.m_lastQuery != query) {
      this.m_lastQuery = query;
      this.m_currentMessageIndex = -1;
    }
    if (this.m_messages != lookup.Messages) {
      this.m_messages = lookup.Messages;
      this.m_currentMessageIndex = -1;
    }
    // The index resets above still happen when no collection is available.
    if (lookup.Messages == null) return;
    if (searchType == MessageSearchTask.SearchType.FindAll) {
      this.Context.Commands.Execute(new MessageSearchTask(this.Context, lookup.Messages, 0, filter, searchType));
      this.m_owner.Close();
      return;
    }
    // For example, with 10 messages, a stored index of 3, a selected index of 3 and Find Next, the
    // start becomes 4. With a stored index of -1 and a selected index of 3, the start is 3. At
    // either end of the collection, the search starts at the selected index.
    if (this.m_currentMessageIndex != lookup.Index || searchType == MessageSearchTask.SearchType.FindNext && this.m_currentMessageIndex >= lookup.Messages.Count - 1) this.m_currentMessageIndex = lookup.Index;
    else if (searchType == MessageSearchTask.SearchType.FindPrevious && this.m_currentMessageIndex <= 0) this.m_currentMessageIndex = lookup.Index;
    else this.m_currentMessageIndex = searchType == MessageSearchTask.SearchType.FindNext ? lookup.Index + 1 : lookup.Index - 1;
    this.Context.Commands.Execute(new MessageSearchTask(this.Context, lookup.Messages, this.m_currentMessageIndex, filter, searchType));
  }

  private void OnCollectionSelected(object sender, CollectionArgs e) {
    this.m_owner.UpdateTitle(e.Messages);
  }

  /// <summary>
  /// Returns an empty string when the path is empty, no message is cached, or no subcomponent
  /// matches the path.
  /// </summary>
  public string ReadSelectedValue(out HL7Path path) {
    var lookup = this.Context.EventBus.RequestData<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);
    string value = null;
    var cachedHl7Message = lookup.Message;
    path = lookup.Path;
    if (!path.IsEmpty() && cachedHl7Message != null && cachedHl7Message.HL7Message != null) {
      var subComponentFromPath = cachedHl7Message.HL7Message?.GetSubComponentFromPath(path, false);
      if (subComponentFromPath != null) value = subComponentFromPath.Value;
    }
    // if the parser failes a path may not be found, fall back to an missing value 
    return value ?? "";
  }

  private void OnRefreshed(object sender, System.EventArgs e) {
    HL7Path path;
    // The dialog is filled with the selected path and its value before it is shown.
    var selectedFindData = this.ReadSelectedValue(out path);
    this.m_owner.ShowSelection(path, selectedFindData);
    this.m_owner.ShowView();
  }
}
