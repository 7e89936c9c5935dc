/*
 * A dockable view that, once loaded, shows a close button whose click hides the content rather
 * than disposing it; the parameterless constructor passes a null parent and panel.
 */
using System;
using WeifenLuo.WinFormsUI.Docking;

internal class HideOnCloseDockContent : DockableView
{
    public HideOnCloseDockContent() : this(null, null)
    {
    }
    public HideOnCloseDockContent(AppContext mdiParent, DockPanel dockPanel) : base(mdiParent, dockPanel)
    {
    }
    protected override void OnLoad(EventArgs e)
    {
        base.CloseButton = (base.CloseButtonVisible = (base.HideOnClose = true));
        base.OnLoad(e);
    }
}
