/*
 * Shows a modal message box built on a WinForms Form and returns which button closed it. Show
 * creates the form and has InitString build a three-row layout: a thin top strip, an icon-and-text
 * row, and a button row. Show then sets the message, adds buttons for the requested
 * MessageBoxButtons and picks an icon for the MessageBoxIcon. Before the modal display it sets the
 * form height from the number of text lines, the other rows and the window frame. Each button
 * handler, and the key handler, stores a result in a private field and closes the form, and Show
 * returns that field once ShowDialog ends.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZensaLor.Properties;
using DialogResult = System.Windows.Forms.DialogResult;

internal sealed class MessageDialog : Form
{
    private Button abortBtn;
    private Button cancelBtn;
    private Button ignoreBtn;
    private Button noBtn;
    private Button okBtn;
    private Button retryBtn;
    private Button yesBtn;
    /// <summary>
    /// Show returns this field, not the form's DialogResult property. It keeps its default None
    /// unless a handler sets it, so closing through the title bar yields None.
    /// </summary>
    private DialogResult dialogResult;
    private FlowLayoutPanel flowLayoutPanel1;
    private RichTextBox rtb;
    private Label gerbTB;
    private TableLayoutPanel TablePanel;
    private PictureBox picBox;
    private readonly IWin32Window _parent;
    /// <summary>
    /// The initializer makes Info the fallback icon, because InitIcon leaves this field untouched
    /// for icon values it does not map.
    /// </summary>
    private Icon icon = Resources.Info;

    /// <summary>
    /// The constructor is protected, so callers go through Show. The constructor itself builds no
    /// controls: InitString must run before any field such as rtb or TablePanel is used.
    /// </summary>
    protected MessageDialog(IWin32Window parent)
    {
        _parent = parent;
    }

    /// <summary>
    /// Builds every control and its nesting inside one SuspendLayout/ResumeLayout pair. The caption
    /// is applied here and applied again by Show.
    /// </summary>
    private void InitString(string caption)
    {
        this.SuspendLayout();
        this.Text = caption;
        this.Size = new Size(500, 200);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.AutoSize = false; // Mono leaves the docked table at its default size in an auto-sized form; Show sets the height from the text
        this.StartPosition = FormStartPosition.CenterParent;
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.BackColor = Color.White;

        this.TablePanel = new TableLayoutPanel();
        // The three row styles are a 15-pixel strip, a row that takes all remaining height, and a
        // 50-pixel button row. The three controls added later fill these rows in the order they
        // are added.
        this.TablePanel.RowCount = 3;
        this.TablePanel.ColumnCount = 0;
        this.TablePanel.Dock = DockStyle.Fill;
        this.TablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 15f));
        this.TablePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        this.TablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
        this.TablePanel.BackColor = Color.Transparent;
        this.TablePanel.Padding = new Padding(2, 5, 2, 2);

        this.gerbTB = new Label();
        this.gerbTB.Dock = DockStyle.Fill;
        this.gerbTB.BackColor = Color.Transparent;
        this.gerbTB.ForeColor = Color.White;
        // The looked-up string is passed as the font family name, and the same lookup is reused
        // for every font in this class.
        this.gerbTB.Font = new Font(StringResolver.LookupString(34481), 5f, FontStyle.Bold);

        this.rtb = new RichTextBox();
        this.rtb.ReadOnly = true;
        this.rtb.HideSelection = true;
        this.rtb.TabStop = false;
        this.rtb.BorderStyle = BorderStyle.None;
        this.rtb.Dock = DockStyle.Fill;
        this.rtb.BackColor = Color.White;
        this.rtb.Font = new Font(StringResolver.LookupString(34481), 9f, FontStyle.Regular);
        // This text is set before the TextChanged handler is attached, so it does not trigger a
        // resize.
        this.rtb.Text = StringResolver.LookupString(74842);
        // With no scroll bars, text that does not fit would be cut off, which is why Show and
        // OnMessageTextChanged grow the form to fit the lines.
        this.rtb.ScrollBars = RichTextBoxScrollBars.None;
        this.rtb.TextChanged += OnMessageTextChanged;

        this.picBox = new PictureBox();

        this.flowLayoutPanel1 = new FlowLayoutPanel();
        // Buttons flow right to left, so the first one added sits rightmost.
        this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
        this.flowLayoutPanel1.Padding = new Padding(0, 5, 5, 0);
        this.flowLayoutPanel1.Dock = DockStyle.Fill;
        this.flowLayoutPanel1.BackColor = Color.FromArgb(240, 240, 240);

        TableLayoutPanel contentPanel = new TableLayoutPanel();
        contentPanel.BackColor = Color.White;
        contentPanel.Dock = DockStyle.Fill;
        contentPanel.ColumnCount = 2;
        contentPanel.RowCount = 0;
        contentPanel.Padding = new Padding(4, 5, 4, 4);
        // A 50-pixel first column holds the picture box, which Show fills with a 38x38 image. The
        // text box takes the remaining width.
        contentPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
        contentPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        contentPanel.Controls.Add(this.picBox);
        contentPanel.Controls.Add(this.rtb);

        this.TablePanel.Controls.Add(this.gerbTB);
        this.TablePanel.Controls.Add(contentPanel);
        this.TablePanel.Controls.Add(this.flowLayoutPanel1);
        this.Controls.Add(this.TablePanel);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Runs each time the message text changes, including Show's assignment of the message. It adds
    /// one font height per line to the heights plus vertical padding of the filtered TablePanel
    /// children, then adds the frame thickness (Bounds height minus client height). Show sets
    /// Height again afterwards, so Show's value is the one in effect when the form appears.
    /// </summary>
    private void OnMessageTextChanged(object sender, EventArgs e)
    {
        int num = (from Control item in TablePanel.Controls
            where IsNotMessageText(item)
            select item).Sum<Control>((Control item) => item.Height + item.Padding.Vertical);
        this.Height = (rtb.GetLineFromCharIndex(this.Text.Length) + 1) * this.Font.Height + 1 + this.Margin.Vertical +
                      num + this.Bounds.Height - this.ClientRectangle.Height;
    }

    public static DialogResult Show(IWin32Window owner, string message, string caption, MessageBoxButtons buttons,
        MessageBoxIcon icon)
    {
        MessageDialog messageBoxForm = new MessageDialog(owner);
        messageBoxForm.InitString(caption);
        messageBoxForm.Text = caption;
        messageBoxForm.rtb.Text = message;
        messageBoxForm.InitButtons(buttons);
        messageBoxForm.InitIcon(icon);
        // Adds up Height plus vertical Padding for every direct child of TablePanel other than
        // rtb.
        int num = (from Control item in messageBoxForm.TablePanel.Controls
            where !object.Equals(messageBoxForm.rtb, item)
            select item).Sum<Control>((Control item) => item.Height + item.Padding.Vertical);
        // InitIcon must already have run, because this scales whichever icon it chose.
        Image image1 = new Bitmap(messageBoxForm.icon.ToBitmap(), 38, 38);
        messageBoxForm.picBox.Image = image1;
        // Height is (lines + 2) times the form font height, plus 1, the form's vertical margin,
        // the summed row heights, and the frame thickness. For example, 3 lines with a 13-pixel
        // font give 5 * 13 = 65 before the other terms.
        messageBoxForm.Height = (messageBoxForm.rtb.Lines.Length + 2) * messageBoxForm.Font.Height + 1 +
                                messageBoxForm.Margin.Vertical + num + messageBoxForm.Bounds.Height -
                                messageBoxForm.ClientRectangle.Height;
        // Blocks until a handler calls Close. The return value of ShowDialog is ignored in favour
        // of the field.
        messageBoxForm.ShowDialog(owner);
        return messageBoxForm.dialogResult;
    }

    /// <summary>
    /// Only a keyData equal to 27 matches. Modifier keys are OR-ed into keyData, so the same key
    /// pressed with Shift, Ctrl or Alt does not match. The key is still passed to the base class
    /// after the form is closed.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        int num = 27;
        if ((int)keyData == num)
        {
            dialogResult = DialogResult.Cancel;
            Close();
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void OnClickOk(object sender, EventArgs e)
    {
        dialogResult = DialogResult.OK;
        Close();
    }

    private void OnClickAbort(object sender, EventArgs e)
    {
        dialogResult = DialogResult.Abort;
        Close();
    }

    private void OnClickRetry(object sender, EventArgs e)
    {
        dialogResult = DialogResult.Retry;
        Close();
    }

    private void OnClickIgnore(object sender, EventArgs e)
    {
        dialogResult = DialogResult.Ignore;
        Close();
    }

    private void OnClickCancel(object sender, EventArgs e)
    {
        dialogResult = DialogResult.Cancel;
        Close();
    }

    private void OnClickYes(object sender, EventArgs e)
    {
        dialogResult = DialogResult.Yes;
        Close();
    }

    private void OnClickNo(object sender, EventArgs e)
    {
        dialogResult = DialogResult.No;
        Close();
    }

    private void AddOkButton()
    {
        // OK and Yes get TabIndex 0 and the other buttons get 1, so the affirmative button comes
        // first in tab order when both kinds are present.
        this.okBtn = new Button();
        this.okBtn.Text = StringResolver.LookupString(44307);
        this.okBtn.Size = new Size(80, 25);
        this.okBtn.BackColor = Color.FromArgb(255, 255, 255);
        this.okBtn.Font = new Font(StringResolver.LookupString(34481), 8f, FontStyle.Regular);
        this.okBtn.Click += OnClickOk;
        this.okBtn.TabStop = true;
        this.okBtn.TabIndex = 0;
        this.flowLayoutPanel1.Controls.Add(this.okBtn);
    }

    private void AddAbortButton()
    {
        this.abortBtn = new Button();
        this.abortBtn.Text = StringResolver.LookupString(30245);
        this.abortBtn.Size = new Size(80, 25);
        this.abortBtn.BackColor = Color.FromArgb(255, 255, 255);
        this.abortBtn.Font = new Font(StringResolver.LookupString(34481), 8f, FontStyle.Regular);
        this.abortBtn.Click += OnClickAbort;
        this.abortBtn.TabStop = true;
        this.abortBtn.TabIndex = 1;
        this.flowLayoutPanel1.Controls.Add(this.abortBtn);
    }

    private void AddRetryButton()
    {
        this.retryBtn = new Button();
        this.retryBtn.Text = StringResolver.LookupString(74789);
        this.retryBtn.Size = new Size(80, 25);
        this.retryBtn.BackColor = Color.FromArgb(255, 255, 255);
        this.retryBtn.Font = new Font(StringResolver.LookupString(34481), 8f, FontStyle.Regular);
        this.retryBtn.Click += OnClickRetry;
        this.retryBtn.TabStop = true;
        this.retryBtn.TabIndex = 1;
        this.flowLayoutPanel1.Controls.Add(this.retryBtn);
    }

    private void AddIgnoreButton()
    {
        this.ignoreBtn = new Button();
        this.ignoreBtn.Text = StringResolver.LookupString(74799);
        this.ignoreBtn.Size = new Size(80, 25);
        this.ignoreBtn.BackColor = Color.FromArgb(255, 255, 255);
        this.ignoreBtn.Font = new Font(StringResolver.LookupString(34481), 8f, FontStyle.Regular);
        this.ignoreBtn.Click += OnClickIgnore;
        this.ignoreBtn.TabStop = true;
        this.ignoreBtn.TabIndex = 1;
        this.flowLayoutPanel1.Controls.Add(this.ignoreBtn);
    }

    private void AddCancelButton()
    {
        this.cancelBtn = new Button();
        this.cancelBtn.Text = StringResolver.LookupString(44235);
        this.cancelBtn.Size = new Size(80, 25);
        this.cancelBtn.BackColor = Color.FromArgb(255, 255, 255);
        this.cancelBtn.Font = new Font(StringResolver.LookupString(34481), 8f, FontStyle.Regular);
        this.cancelBtn.Click += OnClickCancel;
        this.cancelBtn.TabStop = true;
        this.cancelBtn.TabIndex = 1;
        this.flowLayoutPanel1.Controls.Add(this.cancelBtn);
    }

    private void AddYesButton()
    {
        this.yesBtn = new Button();
        this.yesBtn.Text = StringResolver.LookupString(74792);
        this.yesBtn.Size = new Size(80, 25);
        this.yesBtn.BackColor = Color.FromArgb(255, 255, 255);
        this.yesBtn.Font = new Font(StringResolver.LookupString(34481), 8f, FontStyle.Regular);
        this.yesBtn.Click += OnClickYes;
        this.yesBtn.TabStop = true;
        this.yesBtn.TabIndex = 0;
        this.flowLayoutPanel1.Controls.Add(this.yesBtn);
    }

    private void AddNoButton()
    {
        this.noBtn = new Button();
        this.noBtn.Text = StringResolver.LookupString(74804);
        this.noBtn.Size = new Size(80, 25);
        this.noBtn.BackColor = Color.FromArgb(255, 255, 255);
        this.noBtn.Font = new Font(StringResolver.LookupString(34481), 8f, FontStyle.Regular);
        this.noBtn.Click += OnClickNo;
        this.noBtn.TabStop = true;
        this.noBtn.TabIndex = 1;
        this.flowLayoutPanel1.Controls.Add(this.noBtn);
    }

    /// <summary>
    /// Buttons are added in reverse of their on-screen order because the panel flows right to left.
    /// For example, OKCancel adds Cancel and then OK, so OK ends up on the left. A value with no
    /// case adds no button, which leaves only the key handler or the title bar to close the form.
    /// </summary>
    private void InitButtons(MessageBoxButtons buttons)
    {
        switch (buttons)
        {
            case MessageBoxButtons.OK:
            {
                this.AddOkButton();
                return;
            }
            case MessageBoxButtons.OKCancel:
            {
                this.AddCancelButton();
                this.AddOkButton();
                return;
            }
            case MessageBoxButtons.AbortRetryIgnore:
            {
                this.AddIgnoreButton();
                this.AddRetryButton();
                this.AddAbortButton();
                return;
            }
            case MessageBoxButtons.YesNoCancel:
            {
                this.AddCancelButton();
                this.AddNoButton();
                this.AddYesButton();
                return;
            }
            case MessageBoxButtons.RetryCancel:
            {
                this.AddCancelButton();
                this.AddRetryButton();
                return;
            }
            case MessageBoxButtons.YesNo:
            {
                this.AddNoButton();
                this.AddYesButton();
                return;
            }
        }
    }

    /// <summary>
    /// Hand, Question, Exclamation and Asterisk each select a resource icon. The enum's aliases
    /// share those values, so Error and Stop match Hand, Warning matches Exclamation and
    /// Information matches Asterisk. Any other value, such as None, keeps the icon from the field
    /// initializer.
    /// </summary>
    private void InitIcon(MessageBoxIcon icon)
    {
        switch (icon)
        {
            case MessageBoxIcon.Hand:
            {
                this.icon = Resources.Error1;
                break;
            }
            case MessageBoxIcon.Question:
            {
                this.icon = Resources.Question;
                break;
            }
            default:
            {
                if (icon == MessageBoxIcon.Exclamation)
                {
                    this.icon = Resources.Warning1;
                    break;
                }
                else
                {
                    if (icon != MessageBoxIcon.Asterisk)
                    {
                        break;
                    }

                    this.icon = Resources.Info;
                    break;
                }
            }
        }
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.ClientSize = new Size(292, 273);
        this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
        this.Name = StringResolver.LookupString(74801);
        this.StartPosition = FormStartPosition.CenterParent;
        this.TopMost = true;
        this.ResumeLayout(false);
    }

    /// <summary>
    /// This is the filter OnMessageTextChanged uses to leave rtb out of its height sum. It compares
    /// references, so only the very same control instance is excluded.
    /// </summary>
    private bool IsNotMessageText(Control c)
    {
        return !object.ReferenceEquals(this.rtb, c);
    }
}
