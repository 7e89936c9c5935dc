/*
 * Shows text in a fill-docked SyntaxEditor highlighted by the supplied language, between a header
 * label and a bottom Close button, in a resizable tool window centered on its parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using Document = ActiproSoftware.SyntaxEditor.Document;

internal sealed class SyntaxViewerDialog : Form
{
	private IContainer components;

	private Panel buttonPanel;

	private Button closeButton;

	private SyntaxEditor syntaxEditor;

	private Panel headerPanel;

	private Label headerLabel;

	public SyntaxViewerDialog()
	{
		this.InitializeComponent();
	}

	public SyntaxViewerDialog(SyntaxLanguage language, string text) : this()
	{
		((Control)this.syntaxEditor).Text = text;
		this.syntaxEditor.Document.Language = language;
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		// Escape closes the dialog, but the key still goes on to the base handler rather than
		// being reported as handled here.
		if (keyData == Keys.Escape)
		{
			this.Close();
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		this.Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The editor is added to Controls before both panels, so its Fill docking takes only the space
	/// left between the top and bottom panels.
	/// </summary>
	private void InitializeComponent()
	{
		Document document = new Document();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SyntaxViewerDialog));
		this.buttonPanel = new Panel();
		this.closeButton = new Button();
		this.syntaxEditor = new SyntaxEditor();
		this.headerPanel = new Panel();
		this.headerLabel = new Label();
		this.buttonPanel.SuspendLayout();
		this.headerPanel.SuspendLayout();
		this.SuspendLayout();
		this.buttonPanel.Controls.Add(this.closeButton);
		this.buttonPanel.Dock = DockStyle.Bottom;
		this.buttonPanel.Location = new Point(0, 203);
		this.buttonPanel.Name = StringResolver.LookupString(44557);
		this.buttonPanel.Size = new Size(492, 31);
		this.buttonPanel.TabIndex = 0;
		this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.closeButton.Location = new Point(405, 4);
		this.closeButton.Name = StringResolver.LookupString(42712);
		this.closeButton.Size = new Size(75, 23);
		this.closeButton.TabIndex = 6;
		this.closeButton.Text = StringResolver.LookupString(54129);
		this.closeButton.UseVisualStyleBackColor = true;
		this.closeButton.Click += this.CloseButton_Click;
		this.syntaxEditor.BracketHighlightingInclusive = true;
		this.syntaxEditor.BracketHighlightingVisible = true;
		((Control)this.syntaxEditor).Dock = DockStyle.Fill;
		this.syntaxEditor.Document = document;
		((Control)this.syntaxEditor).Location = new Point(0, 43);
		((Control)this.syntaxEditor).Name = StringResolver.LookupString(2589);
		this.syntaxEditor.ScrollBarType = ScrollBarType.None;
		((Control)this.syntaxEditor).Size = new Size(492, 160);
		((Control)this.syntaxEditor).TabIndex = 1;
		this.headerPanel.Controls.Add(this.headerLabel);
		this.headerPanel.Dock = DockStyle.Top;
		this.headerPanel.Location = new Point(0, 0);
		this.headerPanel.Name = StringResolver.LookupString(64326);
		this.headerPanel.Size = new Size(492, 43);
		this.headerPanel.TabIndex = 2;
		this.headerLabel.AutoSize = true;
		this.headerLabel.Location = new Point(13, 13);
		this.headerLabel.Name = StringResolver.LookupString(3040);
		this.headerLabel.Size = new Size(449, 13);
		this.headerLabel.TabIndex = 0;
		this.headerLabel.Text = StringResolver.LookupString(3049);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(492, 234);
		base.Controls.Add(this.syntaxEditor);
		base.Controls.Add(this.headerPanel);
		base.Controls.Add(this.buttonPanel);
		base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
		base.Icon = (Icon)componentResourceManager.GetObject(StringResolver.LookupString(44440));
		base.Name = StringResolver.LookupString(2953);
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringResolver.LookupString(2915);
		this.buttonPanel.ResumeLayout(false);
		this.headerPanel.ResumeLayout(false);
		this.headerPanel.PerformLayout();
		this.ResumeLayout(false);
	}
}
