/*
 * Shows a locked, sizable tool window holding a sort-criteria editor above a Sort and Cancel
 * button row. On Sort, it checks the editor's criteria and passes a copy of them to a
 * SortMessagesRequest built for the given collection, then closes with OK. Host exposes that
 * request as the view's configurable object.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZensaLor.Core;

/// <summary>
/// Asks in what order to put a tab's messages, and has SortMessagesRequest sort them in place.
/// </summary>
internal sealed class MessageSelectionDialog : DockableView
{
    private readonly SortMessagesRequest _request;
    private readonly SortCriteriaEditor _sortEditor = new SortCriteriaEditor { Dock = DockStyle.Fill, Title = "Sort by" };

    public MessageSelectionDialog(AppContext context, MessageCollection messages)
        : base(context, null)
    {
        // The request is bound to this view and to the collection whose messages it sorts.
        _request = new SortMessagesRequest(this, messages);
        Text = "Sort Messages: " + messages.Name;
        Name = "MessageSelectionDialog";
        IsLocked = true;
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        ShowInTaskbar = false;
        Size = new Size(480, 330);

        var ok = new Button { Text = "Sort" };
        var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        ok.Click += OnOkClick;
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
        // Right-to-left flow puts the first control added, Cancel, at the right edge, with Sort to
        // its left.
        buttons.Controls.AddRange(new Control[] { cancel, ok });
        // The Fill editor is added before the Bottom button row, so the row takes its strip first
        // and the editor fills what is left.
        Controls.Add(_sortEditor);
        Controls.Add(buttons);
        AcceptButton = ok;
        CancelButton = cancel;
    }

    public override ConfigurableBase Host => _request;

    private void OnOkClick(object sender, EventArgs e)
    {
        // Invalid paths and an empty list both stop here and leave the dialog open; the warning
        // names invalid paths first when both hold.
        if (_sortEditor.HasErrors || _sortEditor.SortCriteriaList.Count == 0)
        {
            MessageDialog.Show(this, _sortEditor.HasErrors ? "The sort paths are not valid." : "Choose an order.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // ToList hands the request its own list, so later edits in the editor do not change it.
        _request.Sort(_sortEditor.SortCriteriaList.ToList(), true);
        DialogResult = DialogResult.OK;
        Close();
    }
}
