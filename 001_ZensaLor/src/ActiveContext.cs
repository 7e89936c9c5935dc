using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using WeifenLuo.WinFormsUI.Docking;
using ZensaLor.Views.MessageCollectionView;

/// <summary>
/// The message tab: one MessageCollection, its current message in the HL7 editor, and a bar to move through the
/// messages, insert, append, delete, copy and reload them. Its presenter (MessageCollectionPresenter) answers the
/// program's events about the collection. Text typed or pasted into the editor becomes the current message (a new
/// one in an empty tab).
/// </summary>
internal sealed class ActiveContext : DockableView
{
    private readonly MessageCollectionPresenter presenter;
    private readonly CachedMessageEditor editor = new CachedMessageEditor { Dock = DockStyle.Fill };
    private readonly ToolStrip bar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
    private readonly ToolStripLabel position = new ToolStripLabel();
    /// <summary>
    /// Typing restarts this timer, so an edit is committed 700 ms after the last keystroke.
    /// Navigation, copy, append, view change and close commit it earlier through CommitEdit.
    /// </summary>
    private readonly Timer editTimer = new Timer { Interval = 700 };
    /// <summary>
    /// Starts as Empty rather than null, so ShowMessage can unhook its handler without a check. A
    /// shown message whose MessageCollection is null makes CommitEdit create a message through the
    /// presenter instead.
    /// </summary>
    private CachedHL7Message shown = CachedHL7Message.Empty;
    private ViewChangeArgs.ViewKind viewKind = ViewChangeArgs.ViewKind.Hl7;
    /// <summary>
    /// Set while ShowMessage writes into the editor. The text and caret changes this causes are
    /// then not taken for typing or for the user moving to a field.
    /// </summary>
    private bool loading;

    public ActiveContext(AppContext context, DockPanel dockPanel, MessageCollection messages)
        : base(context, dockPanel)
    {
        presenter = new MessageCollectionPresenter(this, messages);
        DockAreas = DockAreas.Document | DockAreas.Float;
        ShowHint = DockState.Document;
        DisplayName = string.IsNullOrEmpty(messages.Name) ? "New" : messages.Name;
        IsReady = true;

        AddButton("|<", "First message (Alt+Home)", () => CurrentMessageIndex = 0);
        AddButton("<", "Previous message (Alt+Left)", () => CurrentMessageIndex--);
        bar.Items.Add(position);
        AddButton(">", "Next message (Alt+Right)", () => CurrentMessageIndex++);
        AddButton(">|", "Last message (Alt+End)", () => CurrentMessageIndex = Messages.Count - 1);
        bar.Items.Add(new ToolStripSeparator());
        AddButton("Insert", "Insert a new message before this one", () => presenter.InsertMessages(new IMessage[] { new StreamedMessage(string.Empty) }));
        AddButton("Append", "Add a new message after this one", OnAppendMessage);
        AddButton("Delete", "Delete this message", () => presenter.RemoveMessageAt(presenter.CurrentIndex, false));
        AddButton("Copy", "Copy this message (Ctrl+Shift+S)", CopyMessageToClipboard);
        AddButton("Reload", "Read what was added to the file, show the message again (Ctrl+Shift+R)", ScrollViewByMouse);
        bar.Items.Add(new ToolStripSeparator());
        AddButton("Framing", "Read the tab's files again with another message framing", presenter.PublishSourcesChanged);
        AddButton("Split", "Save the messages into several files or tabs", OnSplit);
        AddButton("XML", "Export the messages to XML", () => { var dialog = new ConversionDialog(Workspace); dialog.SetMessages(this); dialog.ShowView(); });
        var mask = new ToolStripButton("Mask") { CheckOnClick = true, Checked = GlobalMessageMasker.Instance.Enabled, ToolTipText = "Show the messages with their personal data masked (right-click: which fields)" };
        mask.CheckedChanged += (sender, e) => { GlobalMessageMasker.Instance.Enabled = mask.Checked; presenter.UpdateSelection(true); };
        mask.MouseUp += (sender, e) => { if (e.Button == MouseButtons.Right) using (var dialog = new MaskSettingsDialog()) dialog.ShowDialog(this); };
        bar.Items.Add(mask);

        editor.DocumentTextChanged += OnEditorTextChanged;
        editor.SelectionChanged += OnEditorSelectionChanged;
        editor.SelectionChanged += (sender, e) => (Workspace?.ShellWindow as MainForm2)?.SelectionChanged(sender, e); // the status bar shows the caret
        editor.ActionRequested += (sender, e) => OnAppendMessage();
        editTimer.Tick += (sender, e) => CommitEdit();
        Controls.Add(editor);
        Controls.Add(bar);
        // With no messages the index is -1: the label says "No messages" and every move, Delete
        // and Copy button is disabled.
        UpdateCount(messages.Count, messages.Count > 0 ? 0 : -1);
        ApplyEditorSettings();
        // Posted to the UI thread, so the settings are applied after the publisher has gone on.
        context.Events.Subscribe<SettingEventArgs>(ViewEventKeys2.SettingChangedEvent, (sender, e) => ApplyEditorSettings(), ZensaLor.Common.HandlerType.UserInterfaceAsync, this);
    }

    /// <summary>Shows the message as the editor settings (Options) say: font, word wrap, whitespace, line numbers, tooltips.</summary>
    private void ApplyEditorSettings()
    {
        var settings = Workspace.Settings.ReadValue(SettingsRegistry.Editor, false);
        editor.WordWrapLines = settings.WordWrap;
        editor.ShowWhitespace = settings.ShowWhitespace;
        editor.LineNumberMarginVisible = settings.ShowLineNumbers;
        editor.ShowToolTips = settings.ShowToolTips;
        if (settings.Font != null)
        {
            editor.Font = settings.Font;
        }
    }

    public override ConfigurableBase Host => presenter;

    public MessageCollection Messages => presenter.Messages;

    /// <summary>The tab's name, shown on its tab.</summary>
    public string DisplayName
    {
        get { return Text; }
        set { Text = TabCaption = value; }
    }

    /// <summary>When the tab was made or last came to the front (tabs can be ordered by it).</summary>
    public DateTime ActivatedOn { get; private set; } = DateTime.Now;

    /// <summary>The tab reads what is added to its files (the program's timer asks every few seconds).</summary>
    public bool IsReady { get; set; }

    /// <summary>Set when the main window comes to the front; the next activation leaves the tab order alone.</summary>
    public bool PreventLayout { get; set; }

    /// <summary>Shows messages with their escape sequences decoded, read-only.</summary>
    public bool ShowDecoded { get; set; }

    /// <summary>The query whose matches the tab was moved to, if any.</summary>
    public MessageQuery Query { get; set; }

    /// <summary>The HL7 path the user is at (the field under the caret).</summary>
    public HL7Path SelectedPath { get; set; }

    public int CurrentMessageIndex
    {
        get { return presenter.CurrentIndex; }
        set
        {
            // The pending typing is committed first, so it goes to the message it was typed into
            // and not to the one moved to.
            CommitEdit();
            presenter.CurrentIndex = value;
        }
    }

    /// <summary>The date and time (MSH-7) of the current message.</summary>
    public HL7DateTime? CurrentMessageDate => presenter.CurrentMessageDate;

    /// <summary>Shows the current message (from the presenter); an edit of the message shown before is kept first.</summary>
    public void ShowMessage(CachedHL7Message message)
    {
        // An edit still waiting on the timer is written onto the message it was made in. It is not
        // published, since that message is being left.
        if (editTimer.Enabled && shown.MessageCollection != null)
        {
            editTimer.Stop();
            shown.SetMessage(EditorData());
        }

        // The handler is moved to the new message, so only changes to the message on screen
        // re-show it.
        shown.MessageChanged -= OnShownMessageChanged;
        shown = message;
        shown.MessageChanged += OnShownMessageChanged;
        // Masking applies only to a non-empty message, and its masked text is the parsed message
        // written out again.
        bool masked = GlobalMessageMasker.Instance.Enabled && message.Message.Data.Length > 0;
        var data = masked ? message.HL7Message.ToString() : message.Message.Data;
        var text = ShowDecoded ? message.HL7Message.EncodingCharacters.UnescapeValue(data) : data;
        // In the HL7 view, the editor is left alone if it already holds this text, which keeps the
        // caret and undo. The comparison ignores line-break style: "MSH|a\rPID|b" and
        // "MSH|a\nPID|b" count as the same.
        if (Normalize(text) == editor.Text && viewKind == ViewChangeArgs.ViewKind.Hl7)
            return;
        loading = true;
        // Decoded, masked and XML texts are not the stored data. Read-only keeps typing in them
        // from being committed, since OnEditorTextChanged ignores a read-only document.
        editor.Document.ReadOnly = ShowDecoded || masked || viewKind == ViewChangeArgs.ViewKind.Xml;
        editor.SegmentHighlightingEnabled = viewKind == ViewChangeArgs.ViewKind.Hl7;
        // An empty message has no XML and is shown as text. The replacement puts each tag that
        // directly follows another on its own line.
        if (viewKind == ViewChangeArgs.ViewKind.Xml && message.Message.Data.Length > 0)
            editor.Text = new ZensaLor.Profile.HL7ToSimplifiedXmlConverter().Convert(message.HL7Message, true).OuterXml.Replace("><", ">\n<");
        else
            editor.ShowMessage(ShowDecoded || masked ? new CachedHL7Message(null, text, -1) : message);
        loading = false;
    }

    /// <summary>The message was changed elsewhere (the segment grid, the tree): shows its new text.</summary>
    private void OnShownMessageChanged(object sender, EventArgs e)
    {
        ControlExtensions.InvokeAction(this, () => ShowMessage(shown));
    }

    /// <summary>Shows "message n of count" and enables the buttons that can move.</summary>
    public void UpdateCount(int count, int index)
    {
        // The index is zero-based: index 0 of 5 reads "1 of 5".
        position.Text = count == 0 ? "No messages" : string.Format("{0} of {1}", index + 1, count);
        foreach (ToolStripItem item in bar.Items)
        {
            // Buttons are found by their captions, so a caption changed in the AddButton calls
            // must be changed here too.
            if (item.Text == "|<" || item.Text == "<")
                item.Enabled = index > 0;
            else if (item.Text == ">" || item.Text == ">|")
                item.Enabled = index < count - 1;
            else if (item.Text == "Delete" || item.Text == "Copy")
                item.Enabled = count > 0;
        }
    }

    /// <summary>Marks the paths of a query or watch list: the caret goes to the first of them in the message shown.</summary>
    public void ShowPaths(IList<HL7Path> paths)
    {
        // The first non-empty path is used; a null list or one with only empty paths changes
        // nothing.
        var path = paths?.FirstOrDefault(p => !p.IsEmpty()) ?? HL7Path.Empty;
        if (path.IsEmpty())
            return;
        SelectedPath = path;
        // Only the segment name is matched, with an ordinal comparison. The caret goes to the
        // start of the first line with that segment, never to a later repeat or to the field
        // itself.
        var line = editor.Document.Lines.FirstOrDefault(l => l.Text.StartsWith(path.Segment, StringComparison.Ordinal));
        if (line != null)
            editor.SelectedView.CaretOffset = line.StartOffset;
    }

    /// <summary>Shows the message as HL7 (coloured), as plain text or as XML; First, Previous and Next move in the tab.</summary>
    public void ChangeView(ViewChangeArgs.ViewKind kind)
    {
        // The moving kinds return here, so the view kind is kept.
        switch (kind)
        {
            case ViewChangeArgs.ViewKind.First:
                CurrentMessageIndex = 0;
                return;
            case ViewChangeArgs.ViewKind.Previous:
                CurrentMessageIndex--;
                return;
            case ViewChangeArgs.ViewKind.Next:
                CurrentMessageIndex++;
                return;
        }

        CommitEdit();
        viewKind = kind;
        var message = shown;
        // Clearing both makes ShowMessage reload the editor in the new view instead of keeping the
        // same text.
        shown = CachedHL7Message.Empty;
        editor.Text = string.Empty;
        ShowMessage(message);
    }

    public void CopyMessageToClipboard()
    {
        CommitEdit();
        presenter.CopyMessageToClipboard();
    }

    /// <summary>Reads what was added to the tab's files and shows the current message again as stored (unsaved typing goes).</summary>
    public void ScrollViewByMouse()
    {
        // The timer is stopped without committing, so unsaved typing is dropped on purpose.
        editTimer.Stop();
        presenter.RefreshMessages();
        // As in ChangeView, clearing forces UpdateSelection to load the message into the editor
        // again.
        shown = CachedHL7Message.Empty;
        editor.Text = string.Empty;
        presenter.UpdateSelection(true);
    }

    /// <summary>Adds a new, empty message after the current one and shows it.</summary>
    public void OnAppendMessage()
    {
        CommitEdit();
        presenter.AppendMessages(new IMessage[] { new StreamedMessage(string.Empty) });
    }

    #region Other names callers use

    public MessageCollection HL7_Messages => Messages;
    public MessageCollection File => Messages;
    public DockPanel MessageAccessor => DockPanel;

    #endregion

    protected override void OnBeforeShown()
    {
        presenter.RegisterEventHandlers();
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
        base.OnVisibleChanged(e);
        // Runs on hiding as well; only becoming visible counts as an activation.
        if (!Visible || IsDisposed)
            return;
        // PreventLayout holds for one activation only and is reset just below.
        if (!PreventLayout)
            ActivatedOn = DateTime.Now;
        PreventLayout = false;
        presenter.RegisterAsActive();
        presenter.UpdateSelection(true);
    }

    protected override void OnBeforeClose(CancelEventArgs e)
    {
        // The pending typing is committed before the presenter decides about closing, so it sees
        // the last text.
        CommitEdit();
        presenter.OnClosing(e);
    }

    protected override void Dispose(bool disposing)
    {
        // The timer is not in Controls, so the base class does not dispose it.
        if (disposing)
            editTimer.Dispose();
        base.Dispose(disposing);
    }

    private void OnSplit()
    {
        var window = new SplitWindow(Workspace, Messages);
        window.ShowView();
        // When SkipRequested is set, nothing is exported.
        if (!window.SkipRequested)
            Workspace.Tasks.Enqueue(new MessageExportTask(Workspace, window));
    }

    private void AddButton(string text, string toolTip, Action action)
    {
        bar.Items.Add(new ToolStripButton(text, null, (sender, e) => action()) { ToolTipText = toolTip });
    }

    private void OnEditorTextChanged(object sender, EventArgs e)
    {
        // Only typing in an editable view starts a commit; text loaded by ShowMessage does not.
        if (loading || editor.Document.ReadOnly)
            return;
        // Stop then Start restarts the full 700 ms wait on every change.
        editTimer.Stop();
        editTimer.Start();
    }

    /// <summary>The caret moved: the field under it becomes the selected path, which the views show.</summary>
    private void OnEditorSelectionChanged(object sender, ActiproSoftware.SyntaxEditor.SelectionEventArgs e)
    {
        if (loading)
            return;
        var path = editor.PathAt(e.Selection.StartOffset);
        // A caret off any field gives an empty path. Moving within the same field publishes
        // nothing, so each field is announced once.
        if (path.IsEmpty() || path.Equals(SelectedPath))
            return;
        SelectedPath = path;
        Workspace.Events.Publish(ModelEventKeys.ViewStateChangedKey, this, new PathMessageEventArgs(presenter.CachedMessage, path));
    }

    /// <summary>Makes the editor's text the current message's (a new message in an empty tab).</summary>
    private void CommitEdit()
    {
        if (!editTimer.Enabled)
            return;
        editTimer.Stop();
        var data = EditorData();
        if (shown.MessageCollection == null)
        {
            // An empty tab gets a new message made from the typed text.
            presenter.SetMessageData(data);
            return;
        }

        shown.SetMessage(data);
        // Published so the other views show the edited message.
        presenter.PublishCurrentState();
    }

    private string EditorData()
    {
        // The editor breaks lines with \n; HL7 ends segments with \r. For example, "MSH|a\nPID|b"
        // becomes "MSH|a\rPID|b".
        return editor.Text.Replace('\n', '\r');
    }

    private static string Normalize(string text)
    {
        // "\r\n" is replaced first, else it would become two breaks: "A\r\nB\rC" gives "A\nB\nC".
        return text.Replace("\r\n", "\n").Replace('\r', '\n');
    }
}
