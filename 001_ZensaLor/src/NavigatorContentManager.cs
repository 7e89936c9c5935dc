using ZensaLor.Common;
using ZensaLor.Core.Hl7;

/// <summary>
/// The presenter of the message tree: shows the current message of the active tab and selects the path the other
/// views select.
/// </summary>
internal sealed class NavigatorContentManager : ConfigurableBase
{
    private readonly PathNavigatorWindow _window;

    public NavigatorContentManager(PathNavigatorWindow window)
        : base(window)
    {
        _window = window;

        Context.EventBus.Subscribe<RecordEventArgs>(ModelEventKeys.ModelChangedKey, OnModelChanged, HandlerType.UserInterfaceAsync, this);
        Context.EventBus.Subscribe<PathMessageEventArgs>(ModelEventKeys.ViewStateChangedKey, OnViewStateChanged, HandlerType.UserInterfaceAsync, this);
    }

    private void OnModelChanged(object sender, RecordEventArgs e)
    {
        _window.Messages = e.Messages;
        _window.Model.SetMessage(e.Message);
    }

    private void OnViewStateChanged(object sender, PathMessageEventArgs e)
    {
        if (sender != _window)
        {
            _window.Model.SelectedPath = e.Path.IsEmpty() ? HL7Path.MessageHeaderPath : e.Path;
        }
    }
}
