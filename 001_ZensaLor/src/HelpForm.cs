using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZensaLor.Properties;

/// <summary>
/// Dialog displaying the supplied document text.
/// </summary>
internal sealed class HelpForm : DockableView
{
    private readonly HelpFormManager host; // initialize upon creation
    private IContainer components;
    private Panel panel1;
    private Panel panel2;
    private Button btnClose;
    private TextBox wbxLicenseOrCredit;

    #region construction
    /// <summary>
    /// Initializes a new instance of the <see cref="HelpForm"/> class with
    /// the specified window name and HTML to display.
    /// </summary>
    /// <param name="name">The name of the window.</param>
    /// <param name="text">The text to display.</param>
    public HelpForm(string name, string text)
        : base(null, null)
    {
        // InitializeComponent
        InitializeComponent();
        // Set the window text
        Text = name;
        // Set the image
        TabIcon = Resources.Help_2_16x16;
        // Create the docked content's host
        host = new HelpFormManager(this);
        // Set the body
        wbxLicenseOrCredit.Text = text;
    }
    #endregion

    #region properties
    /// <summary>
    /// Get the overridden DockContent host.
    /// </summary>
    public override ConfigurableBase Host { get { return host; } }
    #endregion properties

    #region events
    private void HandleCloseClick(object sender, System.EventArgs e)
    {
        Close();
    }
    #endregion events

    #region dispose
    /// <summary>
    /// Release allocated resources.
    /// </summary>
    /// <param name="disposing">Whether unmanaged resources shall also be released.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }
    #endregion dispose

    #region windows designer
    /// <summary>
    /// Initialize the visual components.
    /// </summary>
    private void InitializeComponent()
    {
        panel1 = new Panel();
        wbxLicenseOrCredit = new TextBox();
        panel2 = new Panel();
        btnClose = new Button();
        panel1.SuspendLayout();
        panel2.SuspendLayout();
        SuspendLayout();
        // 
        // panel1
        // 
        panel1.Controls.Add(wbxLicenseOrCredit);
        panel1.Controls.Add(panel2);
        panel1.Dock = DockStyle.Fill;
        panel1.Location = new Point(0, 0);
        panel1.Name = "panel1";
        panel1.Size = new Size(538, 432);
        panel1.TabIndex = 33;
        // 
        // webBrowser1
        // 
        wbxLicenseOrCredit.Multiline = true;
        wbxLicenseOrCredit.ReadOnly = true;
        wbxLicenseOrCredit.BackColor = SystemColors.Window;
        wbxLicenseOrCredit.ScrollBars = ScrollBars.Vertical;
        wbxLicenseOrCredit.Dock = DockStyle.Fill;
        wbxLicenseOrCredit.Location = new Point(0, 0);
        wbxLicenseOrCredit.MinimumSize = new Size(20, 20);
        wbxLicenseOrCredit.Name = "webBrowser1";
        wbxLicenseOrCredit.Size = new Size(538, 394);
        wbxLicenseOrCredit.TabIndex = 1;
        // 
        // panel2
        // 
        panel2.Controls.Add(btnClose);
        panel2.Dock = DockStyle.Bottom;
        panel2.Location = new Point(0, 394);
        panel2.Name = "pnlBottom";
        panel2.Size = new Size(538, 38);
        panel2.TabIndex = 0;
        // 
        // btnClose
        // 
        btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnClose.Location = new Point(451, 6);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(75, 23);
        btnClose.TabIndex = 0;
        btnClose.Text = @"Close";
        btnClose.UseVisualStyleBackColor = true;
        btnClose.Click += new EventHandler(HandleCloseClick);
        // 
        // LicenseCreditWindow
        // 
        AutoScaleMode = AutoScaleMode.Inherit;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ClientSize = new Size(538, 432);
        Controls.Add(panel1);
        Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        HideOnClose = true;
        Name = "LicenseCreditWindow";
        SizeGripStyle = SizeGripStyle.Show;
        StartPosition = FormStartPosition.CenterParent;
        panel1.ResumeLayout(false);
        panel2.ResumeLayout(false);
        ResumeLayout(false);
    }
    #endregion windows designer
}
