/*
 * Connects a MessageView to the workspace event bus: model changes load messages into its grid,
 * view-state changes from other senders move its selected path, and the loaded event shows the
 * view. The handlers are registered with the UserInterfaceAsync handler type.
 */
using System;

internal sealed class MessageViewController: ConfigurableBase
{
    #region Fields

    readonly MessageView view;

    #endregion Fields

    #region Constructor

    public MessageViewController(MessageView viewForm): base(viewForm)
    {
        this.view = viewForm;

        // The controller is passed as the owner of each registration.
        this.Context.EventBus.Register<RecordEventArgs>(ModelEventKeys.ModelChangedKey, this.OnModelChanged, ZensaLor.Common.HandlerType.UserInterfaceAsync, this);
        this.Context.EventBus.Register<PathMessageEventArgs>(ModelEventKeys.ViewStateChangedKey, this.OnViewStateChanged, ZensaLor.Common.HandlerType.UserInterfaceAsync, this);
        this.Context.EventBus.Register<EventArgs>(AppEventKeys.Loaded, this.OnLoaded, ZensaLor.Common.HandlerType.UserInterfaceAsync, this);
    }

    #endregion Constructor

    #region Methods

    void OnModelChanged(object sender, RecordEventArgs e)
    {
        this.view.Messages = e.Messages;
        // The collection is assigned before the single message is set on the grid.
        this.view.GridView.SetMessage(e.Message);
    }
    void OnViewStateChanged(object sender, PathMessageEventArgs e)
    {
        // Events sent by this controller or its own view are skipped, so a path chosen in this
        // grid does not come back to it.
        if (sender != this && sender != this.view)
        {
            // An empty incoming path selects the message header path instead.
            this.view.GridView.SelectedPath = e.Path.IsEmpty() ? ZensaLor.Core.Hl7.HL7Path.MessageHeaderPath : e.Path;
        }
    }
    void OnLoaded(object sender, EventArgs e)
    {
        this.view.ShowView();
    }

    #endregion Methods
}
