/*
 * Keeps the latest selected message and path for the viewer form in step with event-bus
 * notifications. A model change stores the message and has the owner form display it. A view-state
 * change only records the path and does not update the display. Both handlers run as asynchronous
 * UI handlers, and the properties can only be set from inside the class.
 */
using System;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

internal sealed class MessageSelectionWatcher : ConfigurableBase {
  #region ctor

  private readonly MessageViewerForm m_owner;
  private CachedHL7Message m_selectedMessage;
  private HL7Path m_currentPath;

  public MessageSelectionWatcher(MessageViewerForm owner) : base(owner) {
    this.m_owner = owner;
    this.Context.EventBus.Subscribe<PathMessageEventArgs>(ModelEventKeys.ViewStateChangedKey, this.OnPathChanged, HandlerType.UserInterfaceAsync, this);
    this.Context.EventBus.Subscribe<RecordEventArgs>(ModelEventKeys.ModelChangedKey, this.OnSelectedMessageChanged, HandlerType.UserInterfaceAsync, this);
  }
  #endregion

  public CachedHL7Message Message {
    get { return this.m_selectedMessage; }
    private set { this.m_selectedMessage = value; }
  }

  public HL7Path Path {
    get { return this.m_currentPath; }
    private set { this.m_currentPath = value; }
  }

  private void OnSelectedMessageChanged(object sender, RecordEventArgs e) {
    this.Message = e.Message;
    this.m_owner.DisplayMessage(this.Message);
  }

  private void OnPathChanged(object sender, PathMessageEventArgs e) {
    this.Path = e.Path;
  }
}
