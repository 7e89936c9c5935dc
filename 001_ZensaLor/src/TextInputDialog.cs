/*
 * A single-line text prompt. The result starts as Cancel, and only the OK button changes it to OK
 * before closing. Enter triggers OK and Escape triggers Cancel. Callers read EnteredText after it
 * closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class TextInputDialog : Form
{
    private IContainer components;
    private TextBox textBox;
    private Button okButton;
    private Button cancelButton;
    private ToolTip toolTip;
    private TableLayoutPanel tableLayoutPanel;

    public TextInputDialog()
    {
        InitializeComponent();
        // This preset makes every close that does not go through OkClick, including the window's
        // close box, report Cancel.
        DialogResult = DialogResult.Cancel;
    }

    public string EnteredText
    {
        get { return textBox.Text; }
    }

    private void OkClick( object sender, EventArgs e )
    {
        // The result is set before Close, so ShowDialog returns OK.
        DialogResult = DialogResult.OK;
        Close();
    }

    private void CancelClick( object sender, EventArgs e )
    {
        Close();
    }

    protected override void Dispose( bool disposing )
    {
        if ( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        this.textBox = new TextBox();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.toolTip = new ToolTip( this.components );
        this.tableLayoutPanel = new TableLayoutPanel();
        Label label = new Label();
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // label
        // 
        label.Anchor = AnchorStyles.None;
        label.AutoSize = true;
        label.Location = new Point( 13, 16 );
        label.Name = StringResolver.LookupString( 11825 );
        label.Size = new Size( 44, 13 );
        label.TabIndex = 4;
        label.Text = StringResolver.LookupString( 64943 );
        // 
        // textBox
        // 
        this.textBox.Anchor = AnchorStyles.None;
        this.tableLayoutPanel.SetColumnSpan( this.textBox, 2 );
        this.textBox.Location = new Point( 63, 13 );
        this.textBox.Name = StringResolver.LookupString( 3735 );
        this.textBox.Size = new Size( 367, 20 );
        this.textBox.TabIndex = 0;
        this.toolTip.SetToolTip( this.textBox, StringResolver.LookupString( 32049 ) );
        // 
        // okButton
        // 
        this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.okButton.Location = new Point( 274, 39 );
        this.okButton.Name = StringResolver.LookupString( 42712 );
        this.okButton.Size = new Size( 75, 23 );
        this.okButton.TabIndex = 3;
        this.okButton.Text = StringResolver.LookupString( 54129 );
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler( this.OkClick );
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point( 355, 39 );
        this.cancelButton.Name = StringResolver.LookupString( 43826 );
        this.cancelButton.Size = new Size( 75, 23 );
        this.cancelButton.TabIndex = 5;
        this.cancelButton.Text = StringResolver.LookupString( 33116 );
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new EventHandler( this.CancelClick );
        // 
        // toolTip
        // 
        this.toolTip.ToolTipIcon = ToolTipIcon.Info;
        this.toolTip.ToolTipTitle = StringResolver.LookupString( 32355 );
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.ColumnCount = 5;
        this.tableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 10F ) );
        this.tableLayoutPanel.ColumnStyles.Add( new ColumnStyle() );
        this.tableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
        this.tableLayoutPanel.ColumnStyles.Add( new ColumnStyle() );
        this.tableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 10F ) );
        this.tableLayoutPanel.Controls.Add( label, 1, 1 );
        this.tableLayoutPanel.Controls.Add( this.textBox, 2, 1 );
        this.tableLayoutPanel.Controls.Add( this.okButton, 2, 2 );
        this.tableLayoutPanel.Controls.Add( this.cancelButton, 3, 2 );
        this.tableLayoutPanel.Dock = DockStyle.Fill;
        this.tableLayoutPanel.Location = new Point( 0, 0 );
        this.tableLayoutPanel.Name = StringResolver.LookupString( 43396 );
        this.tableLayoutPanel.RowCount = 4;
        this.tableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Absolute, 10F ) );
        this.tableLayoutPanel.RowStyles.Add( new RowStyle() );
        this.tableLayoutPanel.RowStyles.Add( new RowStyle() );
        this.tableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Absolute, 10F ) );
        this.tableLayoutPanel.Size = new Size( 443, 77 );
        this.tableLayoutPanel.TabIndex = 6;
        // 
        // TextInputDialog
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new SizeF( 6F, 13F );
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size( 443, 77 );
        this.Controls.Add( this.tableLayoutPanel );
        this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
        this.MinimumSize = new Size( 367, 105 );
        this.Name = StringResolver.LookupString( 32716 );
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResolver.LookupString( 32678 );
        this.TopMost = true;
        this.tableLayoutPanel.ResumeLayout( false );
        this.tableLayoutPanel.PerformLayout();
        this.ResumeLayout( false );
    }
}
