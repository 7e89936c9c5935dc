using System.Windows.Forms;
using ZensaLor;
using ZensaLor.Core.Hl7;
using ZensaLor.Properties;

/// <summary>
/// Adds to a view's context menu what can be done with the selected item of a message: copy its value or path,
/// and show its definition in the HL7 standard view.
/// </summary>
internal sealed class ContextMenuBuilder
{
    private readonly AppContext _context;

    public ContextMenuBuilder(AppContext context)
    {
        _context = context;
    }

    public void AddMenuItems(ContextMenuStrip menu, HL7Path path, string value)
    {
        menu.Items.Add(new ToolStripSeparator());
        menu.Items.Add("Copy Value", Resources.Copy_16x16, (s, e) => ClipboardHelper.SetText(value));
        menu.Items.Add("Copy Path", null, (s, e) => ClipboardHelper.SetText(path.ToString()));
        menu.Items.Add(new ToolStripMenuItem("HL7 Definition", Resources.Hl7Standard, (s, e) => _context.EventBus.Publish(AppEventKeys.PathMessageRaised, this, new PathMessageEventArgs(path)))
        {
            ShortcutKeyDisplayString = "F1"
        });
    }

    public void Build(ContextMenuStrip menu, HL7Path path, string value) => AddMenuItems(menu, path, value);
}
