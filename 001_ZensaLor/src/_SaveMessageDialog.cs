/*
 * Lets the user choose a target file and export options for a message collection, then starts
 * writing the messages there. SaveMessagesDialog collects the path and the split, one-file and
 * limit choices. When OK is pressed it checks whether an existing file may be replaced, then calls
 * FileExportJob.WriteMessages. That method reads the choices back through the dialog's properties,
 * opens the stream, wraps it in a FileWriteRequest, and either runs a FileExportTask at once or
 * queues it. TransientPopup is a small topmost "Saving..." window that appears over a control
 * without taking focus and hides itself shortly after it is told to.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ZensaLor.Core;
using ZensaLor.Properties;
using WeifenLuo.WinFormsUI.Docking;

/// <summary>
/// Keeps no settings of its own: every option is read from the dialog when WriteMessages is called,
/// so it must be called while the dialog's controls still exist.
/// </summary>
internal sealed class FileExportJob : ConfigurableBase
{
    private readonly SaveMessagesDialog dialog;

    public FileExportJob(SaveMessagesDialog dialog) : base(dialog)
    {
        this.dialog = dialog;
    }

    public void WriteMessages(MessageCollection messages, bool runImmediately, bool publish)
    {
        // AppendMode is false, so FileMode.Create truncates an existing file to zero length. The
        // share flags let other processes read, write or delete the file while the stream is open.
        // The stream is not disposed here; it is passed on inside the request.
        var fs = new FileStream(dialog.OutputPath,
            dialog.AppendMode ? FileMode.OpenOrCreate : FileMode.Create,
            FileAccess.ReadWrite,
            FileShare.Read | FileShare.Write | FileShare.Delete);

        // The count is -1 when the limit box is unchecked; otherwise it is the up-down value,
        // which ranges from 1 to 100000.
        var request = new FileWriteRequest(messages, fs, dialog.SelectedFraming, dialog.SplitEnabled, dialog.OneFile, dialog.LimitEnabled ? dialog.LimitCount : -1);

        var append = dialog.AppendMode;

        if (append)
        {
            fs.Seek(0, SeekOrigin.End);
        }

        // ShouldPublish carries the dialog's QueueSilently flag, which the dialog constructor sets
        // to true.
        var task = new FileExportTask(Context, request) { ShouldPublish = publish };

        // With runImmediately the task runs inside this call, on the caller's thread. Otherwise it
        // is added to Context.Processor and this method returns before anything is written.
        if (runImmediately)
        {
            task.Run();
        }
        else
        {
            Context.Processor.Add(task);
        }
    }
}

/// <summary>
/// Floating, locked dock view whose public properties are read live from its controls.
/// FileExportJob therefore sees whatever the controls hold when OK is pressed.
/// </summary>
internal sealed class SaveMessagesDialog : DockableView
{
    #region Properties

    private readonly FileExportJob controller;
    private readonly MessageCollection _messages;
    private IContainer components;
    private GroupBox groupBox1;
    private TextBox fileNameTextBox;
    private Button okButton;
    private Button cancelButton;
    private GroupBox groupBox2;
    private Panel panel2;
    private Label sizeLabel;
    private Button chooseButton;
    private FramingSettings framingControl;
    private Label alreadyExistsLabel;
    private NumericUpDown splitCountUpDown;
    private CheckBox splitCheckBox;
    private CheckBox limitCheckBox;
    private CheckBox oneFileCheckBox;
    private Panel panel3;
    private TableLayoutPanel tableLayoutPanel1;

    public bool RunImmediately { get; set; }

    public bool QueueSilently { get; set; }

    public bool AppendMode { get { return false; } }

    public bool SplitEnabled => splitCheckBox.Checked;

    public bool OneFile => oneFileCheckBox.Checked;

    public bool LimitEnabled => limitCheckBox.Checked;

    public int LimitCount => (int)splitCountUpDown.Value;

    public string OutputPath => fileNameTextBox.Text;

    /// <summary>
    /// Builds a new framing object from the framing control on every read.
    /// </summary>
    public MessageFraming SelectedFraming => framingControl.BuildFraming();

    public override ConfigurableBase Host => controller;

    #endregion

    #region Constructors

    public SaveMessagesDialog(AppContext context, MessageCollection messages) : base(context, (DockPanel)null)
    {
        if (messages == null)
        {
            throw (new ArgumentException(Resources.MessagesNullError, nameof(messages)));
        }

        // Callers may change QueueSilently or RunImmediately after construction; both are read
        // only when OK is pressed.
        QueueSilently = true;
        InitializeComponent();
        TabIcon = Resources.save16;
        IsLocked = true;

        controller = new FileExportJob(this);
        _messages = messages;
    }

    #endregion

    #region Overridden methods

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // The browse button is wired here, while the other handlers are attached in
        // InitializeComponent.
        chooseButton.Click += chooseButton_Click;

        Text = $"Save Messages from '{_messages.Name}'";

        var length = _messages.Count;

        if (length > 0)
        {
            // Takes the first message whose Source is set. If none has one, the encoding and the
            // default file name are both left unset.
            var firstSource = _messages.Where(message => message.Source != null).Select(message => message.Source).FirstOrDefault();

            if (firstSource != null)
            {
                framingControl.SetEncoding(firstSource.Framing.Encoding);

                // A directory remembered from an earlier save, if any; otherwise the user's
                // personal documents folder is used.
                var defaultFilePath = Workspace.Settings.Read<string>(SettingsRegistry.StoredTextA, false);

                if (string.IsNullOrEmpty(defaultFilePath))
                {
                    defaultFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }

                var name = Path.GetFileNameWithoutExtension(FileUtility.CleanFileName(_messages.Name, ""));

                // Tries name0 through name99 in that directory, with no extension. For example, if
                // C:\Data\Feed0 exists but Feed1 does not, C:\Data\Feed1 is proposed. If all 100
                // names exist, the text box stays empty.
                for (var i1 = 0; i1 < 100; i1++)
                {
                    var defaultFileName = $@"{defaultFilePath}{Path.DirectorySeparatorChar}{name}{i1}";

                    if (File.Exists(defaultFileName))
                    {
                        continue;
                    }

                    fileNameTextBox.Text = defaultFileName;

                    break;
                }
            }
        }

        fileNameTextBox.Select();
        // Hidden after the default name is set, since that name was picked because no such file
        // exists.
        alreadyExistsLabel.Visible = false;

        RegisterShortcut(Keys.Escape, Close);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    #region Eventy

    private void cancelButton_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        try
        {
            var create = File.Exists(fileNameTextBox.Text);

            if (create)
            {
                try
                {
                    // Opening with FileShare.None fails if another process holds the file, which
                    // sends control to the catch below. The exclusive handle stays open during the
                    // replace prompt and closes before WriteMessages opens its own stream.
                    using (
                        File.Open(fileNameTextBox.Text, FileMode.Open, FileAccess.ReadWrite,
                            FileShare.None))
                    {
                        // File is not locked, so we can overwrite it.
                        if (MessageDialog.Show(this,
                                $@"The file {fileNameTextBox.Text} already exists. Replace it?", @"Save Messages",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) !=
                            DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
                catch
                {
                    MessageDialog.Show(this,
                        $@"The file {fileNameTextBox.Text} cannot be accessed. It maybe in use by another program.", @"Save Messages",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // Export options are read from the controls inside this call, before the dialog
            // closes.
            controller.WriteMessages(_messages, RunImmediately, QueueSilently);
            var test = Path.GetFullPath(Path.GetDirectoryName(fileNameTextBox.Text));

            // Only paths with a drive letter are remembered. For example, "C:\Data" has ':' at
            // index 1 and is stored, while "\\server\share" is not.
            if (test.Length > 2 && ':' == test[1])
            {
                Workspace.Settings.Write<string>(SettingsRegistry.StoredTextA, test, false);
            }

            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception ex)
        {
            // Any failure, including one raised while starting the export, is shown here and
            // leaves the dialog open.
            MessageDialog.Show(this, ex.Message, Resources.ZensaLorInformation, MessageBoxButtons.OKCancel,
                MessageBoxIcon.Error);
        }
    }

    private void chooseButton_Click(object sender, EventArgs e)
    {
        var dlg = new SaveFileDialog
        {
            OverwritePrompt = true,
            CheckPathExists = true,
            AutoUpgradeEnabled = true,
            AddExtension = true,
            DefaultExt = @"*.hl7",
            Filter = @"HL7 Files (*.hl7)|*.hl7"
        };

        // Starts the file chooser in the typed folder, or else in the typed file's parent folder
        // if that exists; otherwise it uses the dialog's own default.
        if (fileNameTextBox.Text.Length > 0)
        {
            if (Directory.Exists(fileNameTextBox.Text))
            {
                dlg.InitialDirectory = fileNameTextBox.Text;
            }
            else
            {
                var path2 = Path.GetDirectoryName(fileNameTextBox.Text);

                if (Directory.Exists(path2))
                {
                    dlg.InitialDirectory = path2;
                }
            }
        }

        if (dlg.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }

        fileNameTextBox.Text = dlg.FileName;
    }

    private void fileNameTextBox_TextChanged(object sender, EventArgs e)
    {
        alreadyExistsLabel.Visible = File.Exists(fileNameTextBox.Text);
    }

    #endregion

    #region Local methods

    /// <summary>
    /// Limit and one-file only make sense when splitting, and framing is turned off while splitting
    /// is on.
    /// </summary>
    private void splitCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        var split = splitCheckBox.Checked;

        if (!split)
        {
            // Clearing one-file fires its handler, which re-enables the limit box. The Enabled
            // line below runs afterwards and disables it again, so this order matters. Clearing
            // the limit box likewise disables the up-down through its own handler.
            oneFileCheckBox.Checked = false;
            limitCheckBox.Checked = false;
        }

        limitCheckBox.Enabled = splitCheckBox.Checked;
        oneFileCheckBox.Enabled = splitCheckBox.Checked;

        framingControl.FramingEnabled = !splitCheckBox.Checked;
    }

    private void limitCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        splitCountUpDown.Enabled = limitCheckBox.Checked;
    }

    /// <summary>
    /// One-file and limit are mutually exclusive: checking one-file clears and locks the limit box,
    /// and unchecking it unlocks the box again.
    /// </summary>
    private void oneFileCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        bool oneFile = oneFileCheckBox.Checked;

        if (oneFile)
        {
            limitCheckBox.Checked = false;
        }

        limitCheckBox.Enabled = !oneFileCheckBox.Checked;
    }

    /// <summary>
    /// Builds the layout. Control names, captions and the font face come from StringResolver keys.
    /// The up-down starts at 1000 within 1 to 100000 and is disabled, as are the limit and one-file
    /// boxes, until the user checks the boxes that enable them.
    /// </summary>
    private void InitializeComponent()
    {
        groupBox1 = new GroupBox();
        panel3 = new Panel();
        tableLayoutPanel1 = new TableLayoutPanel();
        splitCountUpDown = new NumericUpDown();
        splitCheckBox = new CheckBox();
        limitCheckBox = new CheckBox();
        oneFileCheckBox = new CheckBox();
        groupBox2 = new GroupBox();
        chooseButton = new Button();
        fileNameTextBox = new TextBox();
        framingControl = new FramingSettings();
        okButton = new Button();
        cancelButton = new Button();
        panel2 = new Panel();
        alreadyExistsLabel = new Label();
        sizeLabel = new Label();
        groupBox1.SuspendLayout();
        panel3.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        ((ISupportInitialize)splitCountUpDown).BeginInit();
        groupBox2.SuspendLayout();
        panel2.SuspendLayout();
        SuspendLayout();

        groupBox1.Controls.Add(panel3);
        groupBox1.Controls.Add(framingControl);
        groupBox1.Dock = DockStyle.Fill;
        groupBox1.Location = new Point(0, 0);
        groupBox1.Margin = new Padding(2);
        groupBox1.Name = StringResolver.LookupString(40930);
        groupBox1.Padding = new Padding(2);
        groupBox1.Size = new Size(421, 250);
        groupBox1.TabIndex = 5;
        groupBox1.TabStop = false;
        groupBox1.Text = StringResolver.LookupString(61603);

        panel3.Controls.Add(tableLayoutPanel1);
        panel3.Controls.Add(groupBox2);
        panel3.Dock = DockStyle.Fill;
        panel3.Location = new Point(2, 132);
        panel3.Margin = new Padding(2);
        panel3.MinimumSize = new Size(385, 109);
        panel3.Name = StringResolver.LookupString(64326);
        panel3.Size = new Size(417, 116);
        panel3.TabIndex = 5;

        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        tableLayoutPanel1.Controls.Add(splitCountUpDown, 1, 1);
        tableLayoutPanel1.Controls.Add(splitCheckBox, 0, 0);
        tableLayoutPanel1.Controls.Add(limitCheckBox, 0, 1);
        tableLayoutPanel1.Controls.Add(oneFileCheckBox, 1, 0);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(0, 0);
        tableLayoutPanel1.MinimumSize = new Size(385, 50);
        tableLayoutPanel1.Name = StringResolver.LookupString(43396);
        tableLayoutPanel1.RowCount = 2;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50.74627f));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 49.25373f));
        tableLayoutPanel1.Size = new Size(417, 60);
        tableLayoutPanel1.TabIndex = 5;

        splitCountUpDown.Enabled = false;
        splitCountUpDown.Location = new Point(210, 32);
        splitCountUpDown.Margin = new Padding(2);
        splitCountUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        splitCountUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        splitCountUpDown.Name = StringResolver.LookupString(61623);
        splitCountUpDown.Size = new Size(70, 20);
        splitCountUpDown.TabIndex = 2;
        splitCountUpDown.ThousandsSeparator = true;
        splitCountUpDown.Value = new decimal(new int[] { 1000, 0, 0, 0 });

        splitCheckBox.AutoSize = true;
        splitCheckBox.Location = new Point(2, 2);
        splitCheckBox.Margin = new Padding(2);
        splitCheckBox.Name = StringResolver.LookupString(61583);
        splitCheckBox.Size = new Size(141, 17);
        splitCheckBox.TabIndex = 1;
        splitCheckBox.Text = StringResolver.LookupString(61595);
        splitCheckBox.UseVisualStyleBackColor = true;
        splitCheckBox.CheckedChanged += splitCheckBox_CheckedChanged;

        limitCheckBox.AutoSize = true;
        limitCheckBox.Enabled = false;
        limitCheckBox.Location = new Point(2, 32);
        limitCheckBox.Margin = new Padding(2);
        limitCheckBox.Name = StringResolver.LookupString(61554);
        limitCheckBox.Size = new Size(124, 17);
        limitCheckBox.TabIndex = 3;
        limitCheckBox.Text = StringResolver.LookupString(61512);
        limitCheckBox.UseVisualStyleBackColor = true;
        limitCheckBox.CheckedChanged += limitCheckBox_CheckedChanged;

        oneFileCheckBox.AutoSize = true;
        oneFileCheckBox.Enabled = false;
        oneFileCheckBox.Location = new Point(210, 2);
        oneFileCheckBox.Margin = new Padding(2);
        oneFileCheckBox.Name = StringResolver.LookupString(61477);
        oneFileCheckBox.Size = new Size(163, 17);
        oneFileCheckBox.TabIndex = 4;
        oneFileCheckBox.Text = StringResolver.LookupString(61442);
        oneFileCheckBox.UseVisualStyleBackColor = true;
        oneFileCheckBox.CheckedChanged += oneFileCheckBox_CheckedChanged;

        groupBox2.Controls.Add(chooseButton);
        groupBox2.Controls.Add(fileNameTextBox);
        groupBox2.Dock = DockStyle.Bottom;
        groupBox2.Location = new Point(0, 60);
        groupBox2.Margin = new Padding(2);
        groupBox2.MinimumSize = new Size(385, 49);
        groupBox2.Name = StringResolver.LookupString(61465);
        groupBox2.Padding = new Padding(2);
        groupBox2.Size = new Size(417, 56);
        groupBox2.TabIndex = 0;
        groupBox2.TabStop = false;
        groupBox2.Text = StringResolver.LookupString(61935);

        chooseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        chooseButton.FlatStyle = FlatStyle.System;
        chooseButton.Font = new Font(StringResolver.LookupString(44304), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        chooseButton.Location = new Point(370, 18);
        chooseButton.Margin = new Padding(2);
        chooseButton.Name = StringResolver.LookupString(42049);
        chooseButton.Size = new Size(44, 23);
        chooseButton.TabIndex = 1;
        chooseButton.Text = StringResolver.LookupString(34490);
        chooseButton.TextAlign = ContentAlignment.TopCenter;
        chooseButton.UseVisualStyleBackColor = true;

        fileNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        fileNameTextBox.Location = new Point(7, 19);
        fileNameTextBox.Margin = new Padding(2);
        fileNameTextBox.Name = StringResolver.LookupString(42064);
        fileNameTextBox.Size = new Size(350, 20);
        fileNameTextBox.TabIndex = 0;
        fileNameTextBox.WordWrap = false;
        fileNameTextBox.TextChanged += fileNameTextBox_TextChanged;

        framingControl.Dock = DockStyle.Top;
        framingControl.FramingEnabled = true;
        framingControl.Location = new Point(2, 15);
        framingControl.Name = StringResolver.LookupString(61941);
        framingControl.Size = new Size(417, 117);
        framingControl.TabIndex = 0;
        framingControl.TabStop = false;

        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        okButton.Location = new Point(253, 6);
        okButton.Margin = new Padding(2);
        okButton.Name = StringResolver.LookupString(42828);
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 2;
        okButton.Text = StringResolver.LookupString(42837);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += okButton_Click;

        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cancelButton.Location = new Point(336, 6);
        cancelButton.Margin = new Padding(2);
        cancelButton.Name = StringResolver.LookupString(43826);
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 3;
        cancelButton.Text = StringResolver.LookupString(44235);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += cancelButton_Click;

        panel2.Controls.Add(alreadyExistsLabel);
        panel2.Controls.Add(sizeLabel);
        panel2.Controls.Add(okButton);
        panel2.Controls.Add(cancelButton);
        panel2.Dock = DockStyle.Bottom;
        panel2.Location = new Point(0, 250);
        panel2.Margin = new Padding(2);
        panel2.Name = StringResolver.LookupString(44557);
        panel2.Size = new Size(421, 37);
        panel2.TabIndex = 12;

        alreadyExistsLabel.AutoSize = true;
        alreadyExistsLabel.Location = new Point(7, 9);
        alreadyExistsLabel.Margin = new Padding(2, 0, 2, 0);
        alreadyExistsLabel.Name = StringResolver.LookupString(61901);
        alreadyExistsLabel.Size = new Size(91, 13);
        alreadyExistsLabel.TabIndex = 11;
        alreadyExistsLabel.Text = StringResolver.LookupString(42175);

        sizeLabel.AutoSize = true;
        sizeLabel.Location = new Point(7, 5);
        sizeLabel.Margin = new Padding(2, 0, 2, 0);
        sizeLabel.Name = StringResolver.LookupString(61904);
        sizeLabel.Size = new Size(0, 13);
        sizeLabel.TabIndex = 10;

        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(421, 287);
        Controls.Add(groupBox1);
        Controls.Add(panel2);
        DockAreas = DockAreas.Float;
        Font = new Font(StringResolver.LookupString(44304), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        IsLocked = true;
        Margin = new Padding(2);
        MaximizeBox = false;
        MinimizeBox = false;
        MinimumSize = new Size(437, 321);
        Name = StringResolver.LookupString(61858);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;

        groupBox1.ResumeLayout(false);
        panel3.ResumeLayout(false);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ((ISupportInitialize)splitCountUpDown).EndInit();
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        panel2.ResumeLayout(false);
        panel2.PerformLayout();
        ResumeLayout(false);
    }

    #endregion
}

/// <summary>
/// Small "Saving..." window. CenterOverAnchor places and shows it without activation, and
/// StartHideTimer hides it about 100 ms later.
/// </summary>
internal sealed class TransientPopup : Form
{
    private const int SW_SHOWNOACTIVATE = 4;
    private const int HWND_TOPMOST = -1;
    private const uint SWP_NOACTIVATE = 0x0010;

    private const int WS_EX_NOACTIVATE = 0x08000000;
    private const int WS_EX_TOOLWINDOW = 0x00000080;

    private readonly Control ownerControl;
    /// <summary>
    /// Acts as a one-shot timer: its Tick handler disables it before hiding the window.
    /// </summary>
    private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer
    {
        Enabled = false,
        Interval = 100
    };

    [DllImport("User32.dll", EntryPoint = "SetWindowPos")]
    private static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

    [DllImport("User32.dll", EntryPoint = "ShowWindow")]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

    public TransientPopup(Control owner)
    {
        ownerControl = owner;

        TopMost = true;
        ControlBox = false;
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        Size = new System.Drawing.Size(300, 70);
        StartPosition = FormStartPosition.Manual;

        // The label fills the client area, inset 5 pixels on each side.
        Rectangle area = ClientRectangle;
        area.Inflate(-5, -5);

        Label label = new Label();
        label.Bounds = area;
        label.Parent = this;
        label.Text = "Saving...";

        _timer.Tick += _timer_Tick;
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams result = base.CreateParams;
            // No-activate keeps focus in the window the user was working in. Tool-window style
            // keeps the popup out of the taskbar and the Alt+Tab list.
            result.ExStyle |= WS_EX_NOACTIVATE | WS_EX_TOOLWINDOW;
            return result;
        }
    }

    protected override bool ShowWithoutActivation
    {
        get { return true; }
    }

    public void CenterOverAnchor()
    {
        // Centers the popup on the owner. For example, a 400x200 owner and a 300x70 popup give an
        // offset of (50, 65) from the owner's client origin, which is then converted to screen
        // coordinates.
        Point location = ownerControl.PointToScreen(new System.Drawing.Point(ownerControl.Size.Width / 2 - Size.Width / 2, ownerControl.Size.Height / 2 - Size.Height / 2));
        Location = location;
        // Resolves to the private static Show below, because Form is a closer match than
        // IWin32Window. Refresh paints the label at once instead of waiting for a queued paint
        // message.
        Show(this);
        Refresh();
    }

    public void StartHideTimer()
    {
        _timer.Enabled = true;
    }

    private void _timer_Tick(object sender, EventArgs e)
    {
        _timer.Enabled = false;
        Hide();
    }

    private static void Show(Form form)
    {
        // Platforms other than Win32NT take the managed path. There the window is disabled before
        // it is shown.
        if (Environment.OSVersion.Platform != PlatformID.Win32NT)
        {
            form.Enabled = false; // Mono gives a shown form the keyboard focus and keeps it there when it hides; a disabled one it leaves alone
            form.Show();
            return;
        }

        // Shows the window without activating it, then makes it topmost at its current bounds,
        // still without activation.
        ShowWindow(form.Handle, SW_SHOWNOACTIVATE);
        var handle = form.Handle;
        SetWindowPos(handle.ToInt32(), HWND_TOPMOST, form.Left, form.Top, form.Width, form.Height, SWP_NOACTIVATE);
    }
}
