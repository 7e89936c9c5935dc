using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZensaLor.Core;

/// <summary>
/// Asks which tabs to merge into a new tab, how, and in what order. Appending is left to the caller (MergedCollections,
/// SortCriteriaList); the other ways are queued here as a MessageCombiner job.
/// </summary>
internal sealed class MergeForm : DockableView
{
    private readonly List<MessageCollection> _collections;
    private readonly CheckedListBox _tabs = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
    private readonly RadioButton _append = new RadioButton { Text = "One after the other, tabs ordered by their first message", AutoSize = true, Checked = true };
    private readonly RadioButton _union = new RadioButton { Text = "All, each message once", AutoSize = true };
    private readonly RadioButton _difference = new RadioButton { Text = "Only the messages of the smallest tab that no other tab has", AutoSize = true };
    private readonly SortCriteriaEditor _sortEditor = new SortCriteriaEditor { Dock = DockStyle.Fill, Title = "Sort the merged messages by" };

    public MergeForm(AppContext context, List<MessageCollection> collections)
        : base(context, null)
    {
        _collections = collections;
        Text = "Merge Tabs";
        Name = "MergeForm";
        IsLocked = true;
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        ShowInTaskbar = false;
        Size = new Size(520, 560);

        // Items are added in collection order and all start checked, so checked index i maps back
        // to _collections[i].
        foreach (var collection in collections)
        {
            _tabs.Items.Add(string.IsNullOrEmpty(collection.Name) ? "New" : collection.Name, true); // as the tab names it
        }

        var modes = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true };
        modes.Controls.AddRange(new Control[] { _append, _union, _difference });
        // DialogResult.None keeps the form open when OnOkClick rejects the input. OnOkClick sets
        // OK itself when it accepts.
        var ok = new Button { Text = "Merge", DialogResult = DialogResult.None };
        var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        ok.Click += OnOkClick;
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
        buttons.Controls.AddRange(new Control[] { cancel, ok });

        var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, Padding = new Padding(6) };
        // Controls fill the rows in the order they are added: label, tab list (40% of spare
        // height), modes, sort editor (60%), buttons.
        layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        layout.RowStyles.Add(new RowStyle(SizeType.Percent, 40));
        layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        layout.RowStyles.Add(new RowStyle(SizeType.Percent, 60));
        layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        layout.Controls.Add(new Label { Text = "Tabs to merge:", AutoSize = true });
        layout.Controls.Add(_tabs);
        layout.Controls.Add(modes);
        layout.Controls.Add(_sortEditor);
        layout.Controls.Add(buttons);
        Controls.Add(layout);
        AcceptButton = ok;
        CancelButton = cancel;
    }

    /// <summary>Gets whether nothing is left for the caller to merge: the user cancelled, or the merge was queued here.</summary>
    public bool CanMerge { get; private set; } = true;

    /// <summary>Gets the tabs' collections to append, in the order of the tabs.</summary>
    public IList<MessageCollection> MergedCollections { get; private set; }

    /// <summary>Gets the order to sort the merged messages in, or null to keep them as merged.</summary>
    public IList<SortCriteria> SortCriteriaList { get; private set; }

    private void OnOkClick(object sender, EventArgs e)
    {
        var chosen = _tabs.CheckedIndices.Cast<int>().Select(i => _collections[i]).ToList();
        // With nothing checked, the user is told and the form stays open.
        if (chosen.Count == 0)
        {
            MessageDialog.Show(this, "Choose at least one tab.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // Invalid sort paths keep the form open, both for appending and for queued merges.
        if (_sortEditor.HasErrors)
        {
            MessageDialog.Show(this, "The sort paths are not valid.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        var criteria = _sortEditor.SortCriteriaList.ToList();
        if (_append.Checked)
        {
            MergedCollections = chosen;
            // For appending, an empty sort list becomes null, so the caller keeps the merged
            // order.
            SortCriteriaList = criteria.Count > 0 ? criteria : null;
            // Appending is left to the caller, which reads MergedCollections and SortCriteriaList.
            CanMerge = false;
        }
        else
        {
            // One radio button is always checked, so anything other than append or union is
            // Difference.
            var mode = _union.Checked ? MessageCombiner.CombineMode.Union : MessageCombiner.CombineMode.Difference;
            // The combiner gets the criteria even when the list is empty.
            Workspace.Tasks.Enqueue(new MessageCombiner(Workspace, chosen, mode, criteria));
        }

        DialogResult = DialogResult.OK;
        Close();
    }
}
