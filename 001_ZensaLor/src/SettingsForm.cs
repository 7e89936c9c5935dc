/*
 * Edits the message framing of a tab's files, or of the files of the next load. OK takes the
 * framing from the editor. When the form has a collection, OK passes the framing to
 * `content.ChangeFraming`. Otherwise it subscribes a one-time handler that gives the framing to
 * the stream sources of the next item flagged.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Properties;

/// <summary>
/// The message framing of a tab's files, or of the files about to be opened: a <see cref="FramingEditor"/> with OK
/// and Cancel. OK reads the tab's files again with the framing, or gives it to the files of the next load.
/// </summary>
internal sealed class SettingsForm : DockableView
{
    private readonly MessageCollectionContent content;
    private FramingEditor framingEditor;
    private Panel bottomPanel;
    private Button okButton;
    private Button cancelButton;

    public SettingsForm(AppContext context, MessageCollection messages) : base(context, null)
    {
        InitializeComponent();
        TabIcon = Resources.MessageFraming;
        // Starts as Cancel, so closing with Escape, Cancel or the window box reports Cancel; only
        // OK sets OK.
        DialogResult = DialogResult.Cancel;
        RegisterShortcut(Keys.Escape, Close);

        // `messages` may be null; that case is what OK uses to choose the next-load path.
        content = new MessageCollectionContent(this, messages);
    }

    public override ConfigurableBase Host
    {
        get { return content; }
    }

    /// <summary>
    /// Shows the framing of the files of <paramref name="name"/>.
    /// </summary>
    public void SetFraming(string name, MessageFraming framing)
    {
        Text = string.Format("{0} - {1}", StringResolver.LookupString(125995), name);
        // The editor is filled from the framing passed in.
        framingEditor.Framing = framing;
    }

    private void OkButtonClick(object sender, EventArgs e)
    {
        var framing = framingEditor.Framing;
        if (content.Messages != null)
        {
            content.ChangeFraming(framing);
        }
        else
        {
            LoadNextFilesWith(framing);
        }

        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Gives the file sources of the next load the framing, before they are read (or reads them again with it).
    /// </summary>
    private void LoadNextFilesWith(MessageFraming framing)
    {
        // A fresh object serves as the subscription's owner, so Unsubscribe removes this handler
        // and no other.
        var subscriber = new object();
        Workspace.Events.Subscribe<ItemFlagEventArgs>(ViewEventKeys2.ItemFlagEvent, (sender, e) =>
        {
            // Unsubscribes on the first event, so only the first item flagged after OK gets the
            // framing.
            Workspace.Events.Unsubscribe(subscriber);
            foreach (var source in e.Item.MessageSources.OfType<StreamSource>())
            {
                // Each source gets its own clone, so the sources do not share one framing object.
                source.Framing = framing.Clone();
                // An item that is already parsed is loaded again with the new framing.
                if (e.Item.Stage == MessageFileLoader.LoadStage.Parsed)
                {
                    source.Load(null, true);
                }
            }
        }, HandlerType.Publisher, subscriber);
    }

    private void CancelButtonClick(object sender, EventArgs e)
    {
        Close();
    }

    private void InitializeComponent()
    {
        framingEditor = new FramingEditor();
        bottomPanel = new Panel();
        okButton = new Button();
        cancelButton = new Button();
        bottomPanel.SuspendLayout();
        SuspendLayout();

        framingEditor.AutoSize = false;
        framingEditor.Dock = DockStyle.Fill;
        framingEditor.Name = "framingEditor";

        okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        okButton.Location = new Point(424, 8);
        okButton.Name = "okButton";
        okButton.Size = new Size(75, 23);
        okButton.Text = StringResolver.LookupString(3593);
        okButton.Click += OkButtonClick;

        cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        cancelButton.Location = new Point(505, 8);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new Size(75, 23);
        cancelButton.Text = StringResolver.LookupString(44235);
        cancelButton.Click += CancelButtonClick;

        bottomPanel.Controls.Add(okButton);
        bottomPanel.Controls.Add(cancelButton);
        bottomPanel.Dock = DockStyle.Bottom;
        bottomPanel.Name = "bottomPanel";
        bottomPanel.Size = new Size(592, 40);

        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new Size(592, 380);
        Controls.Add(framingEditor);
        Controls.Add(bottomPanel);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        IsLocked = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "SettingsForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        bottomPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
