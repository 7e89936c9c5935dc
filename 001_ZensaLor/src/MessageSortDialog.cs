/*
 * Modal dialog that asks which messages to act on (all, current only, or selected) and how to sort
 * them. The caller calls LoadCounts before showing it, which fills the read-only count boxes and
 * may preselect Selected or disable Current. The sort radios start disabled. The two
 * CheckedChanged handlers enable them once the scope allows a sort. OnOkClick turns the checked
 * sort radio into a SortCriteria list and closes with OK, and the caller then reads the *Chosen
 * properties and SortCriteriaList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZensaLor.Common;
using ZensaLor.Core;
using System.Collections;

internal sealed class MessageSortDialog : Form
{
  private IList<SortCriteria> m_sortCriteria;
  private int m_selectedMessageCount;
  private bool m_sortApplied;

  private IContainer components;
  private Button btnOK;
  private GroupBox grpSortOptions;
  private RadioButton rbNoSort;
  private RadioButton rbSortByDefault;
  private RadioButton rbSortByMessageControlID;
  private RadioButton rbSortBySequenceNumber;
  private TextBox txtSelectedCount;
  private Label lblSelectedCount;
  private Label lblTotalCount;
  private TextBox txtTotalCount;
  private RadioButton rbSelected;
  private RadioButton rbCurrentOnly;
  private ToolTip toolTip;
  private Panel pnlButtons;
  private Panel pnlCounts;
  private RadioButton rbAllMessages;
  private TableLayoutPanel tlpSortOptions;

  public MessageSortDialog(AppContext context)
  {
    InitializeComponent();
    toolTip.SetToolTip(rbCurrentOnly, StringResolver.LookupString(14921));
    toolTip.SetToolTip(rbSelected, StringResolver.LookupString(14911));
    Text = StringResolver.LookupString(14878);
  }

  protected override void OnLoad(EventArgs e)
  {
    base.OnLoad(e);
    // the choices one after the other, each as wide as its text (Mono's font is wider than the designer's)
    rbCurrentOnly.Left = rbAllMessages.Right + 12;
    rbSelected.Left = rbCurrentOnly.Right + 12;
    ClientSize = new Size(Math.Max(ClientSize.Width, rbSelected.Right + btnOK.Width + 16), ClientSize.Height);
  }

  public bool SelectedChosen
  {
    get { return rbSelected.Checked; }
  }

  public bool SortApplied
  {
    get { return m_sortApplied; }
    private set { m_sortApplied = value; }
  }

  public void LoadCounts(List<IMessageSource> messages, int totalCount)
  {
    SortApplied = true;
    m_selectedMessageCount = messages.Count;

    // With 15 selected, Selected is checked; with 25, Current is also disabled and its tooltip is
    // changed.
    if (m_selectedMessageCount > 10)
    {
      rbSelected.Checked = true;
    }

    if (m_selectedMessageCount > 20)
    {
      CurrentOnlyEnabled = false;
      toolTip.SetToolTip(rbCurrentOnly, StringResolver.LookupString(15347));
    }

    txtSelectedCount.Text = messages.Count.ToString();
    txtTotalCount.Text = totalCount.ToString();
  }

  public bool CurrentOnlyChosen
  {
    get { return rbCurrentOnly.Checked; }
    set { rbCurrentOnly.Checked = value; }
  }

  public bool CurrentOnlyEnabled
  {
    get { return rbCurrentOnly.Enabled; }
    set
    {
      rbCurrentOnly.Enabled = value;

      // On any set, a checked Current moves its check to Selected, or to All if Selected is
      // disabled.
      if (rbCurrentOnly.Checked)
      {
        if (rbSelected.Enabled)
        {
          rbSelected.Checked = true;
          return;
        }
        rbAllMessages.Checked = true;
      }
    }
  }

  public bool AllMessagesChosen
  {
    get { return rbAllMessages.Checked; }
    set
    {
      rbAllMessages.Checked = value;

      // If All ends up checked but disabled, the check moves to Selected instead.
      if (rbAllMessages.Checked)
      {
        if (rbAllMessages.Enabled)
        {
          rbAllMessages.Checked = true;
          return;
        }
        rbSelected.Checked = true;
      }
    }
  }

  public bool AllMessagesEnabled
  {
    get { return rbAllMessages.Enabled; }
    set { rbAllMessages.Enabled = value; }
  }

  public IList<SortCriteria> SortCriteriaList
  {
    get { return m_sortCriteria; }
  }

  private void OnOkClick(object sender, EventArgs e)
  {
    // With No sort checked or Current chosen, m_sortCriteria is not assigned, so it keeps its
    // earlier value (null on first use).
    if (rbSelected.Checked || rbAllMessages.Checked)
    {
      if (rbSortByDefault.Checked)
      {
        m_sortCriteria = SortCriteria.Default;
      }
      else if (rbSortByMessageControlID.Checked)
      {
        m_sortCriteria = SortCriteria.ControlIdMsh10;
      }
      else if (rbSortBySequenceNumber.Checked)
      {
        m_sortCriteria = SortCriteria.SequenceNumberMsh13;
      }
    }

    SortApplied = false;
    DialogResult = DialogResult.OK;
    Close();
  }

  private void OnSelectedCheckedChanged(object sender, EventArgs e)
  {
    // && binds tighter than ||: All always enables sorting, while Selected enables it only with
    // two or more messages.
    EnableSortOptions(rbSelected.Checked && m_selectedMessageCount > 1 || rbAllMessages.Checked);
  }

  private void EnableSortOptions(bool enabled)
  {
    rbSortByMessageControlID.Enabled = enabled;
    rbSortByDefault.Enabled = enabled;
    rbNoSort.Enabled = enabled;
    rbSortBySequenceNumber.Enabled = enabled;
    toolTip.SetToolTip(grpSortOptions, enabled ? StringResolver.LookupString(15221) : StringResolver.LookupString(15281));
  }

  private void OnAllMessagesCheckedChanged(object sender, EventArgs e)
  {
    // Both scope radios need this handler, because checking one unchecks the other and each raises
    // its own event.
    EnableSortOptions(rbSelected.Checked && m_selectedMessageCount > 1 || rbAllMessages.Checked);
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// The scope radios share pnlButtons and the sort radios share tlpSortOptions, so they form two
  /// separate radio groups; Current and No sort start checked.
  /// </summary>
  private void InitializeComponent()
  {
    components = new Container();
    toolTip = new ToolTip(components);
    grpSortOptions = new GroupBox();
    tlpSortOptions = new TableLayoutPanel();
    rbSortByMessageControlID = new RadioButton();
    rbNoSort = new RadioButton();
    rbSortBySequenceNumber = new RadioButton();
    rbSortByDefault = new RadioButton();
    pnlCounts = new Panel();
    txtTotalCount = new TextBox();
    txtSelectedCount = new TextBox();
    lblSelectedCount = new Label();
    lblTotalCount = new Label();
    pnlButtons = new Panel();
    rbCurrentOnly = new RadioButton();
    btnOK = new Button();
    rbAllMessages = new RadioButton();
    rbSelected = new RadioButton();
    grpSortOptions.SuspendLayout();
    tlpSortOptions.SuspendLayout();
    pnlCounts.SuspendLayout();
    pnlButtons.SuspendLayout();
    SuspendLayout();
    // 
    // grpSortOptions
    // 
    grpSortOptions.Controls.Add(tlpSortOptions);
    grpSortOptions.Dock = DockStyle.Fill;
    grpSortOptions.Location = new Point(0, 34);
    grpSortOptions.Margin = new Padding(2);
    grpSortOptions.Name = StringResolver.LookupString(64335);
    grpSortOptions.Padding = new Padding(2);
    grpSortOptions.Size = new Size(454, 69);
    grpSortOptions.TabIndex = 23;
    grpSortOptions.TabStop = false;
    grpSortOptions.Text = StringResolver.LookupString(15149);
    // 
    // tlpSortOptions
    // 
    tlpSortOptions.ColumnCount = 2;
    tlpSortOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
    tlpSortOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
    tlpSortOptions.Controls.Add(rbSortByMessageControlID, 1, 1);
    tlpSortOptions.Controls.Add(rbNoSort, 1, 0);
    tlpSortOptions.Controls.Add(rbSortBySequenceNumber, 0, 1);
    tlpSortOptions.Controls.Add(rbSortByDefault, 0, 0);
    tlpSortOptions.Dock = DockStyle.Fill;
    tlpSortOptions.Location = new Point(2, 15);
    tlpSortOptions.Name = StringResolver.LookupString(43396);
    tlpSortOptions.RowCount = 2;
    tlpSortOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
    tlpSortOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
    tlpSortOptions.Size = new Size(450, 52);
    tlpSortOptions.TabIndex = 65;
    // 
    // rbSortByMessageControlID
    // 
    rbSortByMessageControlID.AutoSize = true;
    rbSortByMessageControlID.Enabled = false;
    rbSortByMessageControlID.Location = new Point(227, 28);
    rbSortByMessageControlID.Margin = new Padding(2);
    rbSortByMessageControlID.Name = StringResolver.LookupString(64742);
    rbSortByMessageControlID.Size = new Size(120, 17);
    rbSortByMessageControlID.TabIndex = 55;
    rbSortByMessageControlID.Text = StringResolver.LookupString(64745);
    rbSortByMessageControlID.UseVisualStyleBackColor = true;
    // 
    // rbNoSort
    // 
    rbNoSort.AutoSize = true;
    rbNoSort.Checked = true;
    rbNoSort.Enabled = false;
    rbNoSort.Location = new Point(227, 2);
    rbNoSort.Margin = new Padding(2);
    rbNoSort.Name = StringResolver.LookupString(64344);
    rbNoSort.Size = new Size(103, 17);
    rbNoSort.TabIndex = 62;
    rbNoSort.TabStop = true;
    rbNoSort.Text = StringResolver.LookupString(15154);
    rbNoSort.UseVisualStyleBackColor = true;
    // 
    // rbSortBySequenceNumber
    // 
    rbSortBySequenceNumber.AutoSize = true;
    rbSortBySequenceNumber.Enabled = false;
    rbSortBySequenceNumber.Location = new Point(2, 28);
    rbSortBySequenceNumber.Margin = new Padding(2);
    rbSortBySequenceNumber.Name = StringResolver.LookupString(64709);
    rbSortBySequenceNumber.Size = new Size(162, 17);
    rbSortBySequenceNumber.TabIndex = 56;
    rbSortBySequenceNumber.Text = StringResolver.LookupString(64723);
    rbSortBySequenceNumber.UseVisualStyleBackColor = true;
    // 
    // rbSortByDefault
    // 
    rbSortByDefault.AutoSize = true;
    rbSortByDefault.Enabled = false;
    rbSortByDefault.Location = new Point(2, 2);
    rbSortByDefault.Margin = new Padding(2);
    rbSortByDefault.Name = StringResolver.LookupString(64305);
    rbSortByDefault.Size = new Size(191, 17);
    rbSortByDefault.TabIndex = 57;
    rbSortByDefault.Text = StringResolver.LookupString(64262);
    rbSortByDefault.UseVisualStyleBackColor = true;
    // 
    // pnlCounts
    // 
    pnlCounts.Controls.Add(txtTotalCount);
    pnlCounts.Controls.Add(txtSelectedCount);
    pnlCounts.Controls.Add(lblSelectedCount);
    pnlCounts.Controls.Add(lblTotalCount);
    pnlCounts.Dock = DockStyle.Top;
    pnlCounts.Location = new Point(0, 0);
    pnlCounts.Name = StringResolver.LookupString(64326);
    pnlCounts.Size = new Size(454, 34);
    pnlCounts.TabIndex = 64;
    // 
    // txtTotalCount
    // 
    txtTotalCount.Location = new Point(214, 5);
    txtTotalCount.Margin = new Padding(2);
    txtTotalCount.Name = StringResolver.LookupString(15105);
    txtTotalCount.ReadOnly = true;
    txtTotalCount.Size = new Size(118, 20);
    txtTotalCount.TabIndex = 27;
    // 
    // txtSelectedCount
    // 
    txtSelectedCount.Location = new Point(48, 5);
    txtSelectedCount.Margin = new Padding(2);
    txtSelectedCount.Name = StringResolver.LookupString(15135);
    txtSelectedCount.ReadOnly = true;
    txtSelectedCount.Size = new Size(59, 20);
    txtSelectedCount.TabIndex = 24;
    // 
    // lblSelectedCount
    // 
    lblSelectedCount.AutoSize = true;
    lblSelectedCount.Location = new Point(3, 9);
    lblSelectedCount.Margin = new Padding(2, 0, 2, 0);
    lblSelectedCount.Name = StringResolver.LookupString(33145);
    lblSelectedCount.Size = new Size(31, 13);
    lblSelectedCount.TabIndex = 25;
    lblSelectedCount.Text = StringResolver.LookupString(15584);
    // 
    // lblTotalCount
    // 
    lblTotalCount.AutoSize = true;
    lblTotalCount.Location = new Point(137, 9);
    lblTotalCount.Margin = new Padding(2, 0, 2, 0);
    lblTotalCount.Name = StringResolver.LookupString(33036);
    lblTotalCount.Size = new Size(58, 13);
    lblTotalCount.TabIndex = 26;
    lblTotalCount.Text = StringResolver.LookupString(15593);
    // 
    // pnlButtons
    // 
    pnlButtons.Controls.Add(rbCurrentOnly);
    pnlButtons.Controls.Add(btnOK);
    pnlButtons.Controls.Add(rbAllMessages);
    pnlButtons.Controls.Add(rbSelected);
    pnlButtons.Dock = DockStyle.Bottom;
    pnlButtons.Location = new Point(0, 103);
    pnlButtons.Name = StringResolver.LookupString(44557);
    pnlButtons.Size = new Size(454, 38);
    pnlButtons.TabIndex = 63;
    // 
    // rbCurrentOnly
    // 
    rbCurrentOnly.AutoSize = true;
    rbCurrentOnly.Checked = true;
    rbCurrentOnly.Location = new Point(126, 10);
    rbCurrentOnly.Margin = new Padding(2);
    rbCurrentOnly.Name = StringResolver.LookupString(15615);
    rbCurrentOnly.Size = new Size(82, 17);
    rbCurrentOnly.TabIndex = 29;
    rbCurrentOnly.TabStop = true;
    rbCurrentOnly.Text = StringResolver.LookupString(15553);
    rbCurrentOnly.UseVisualStyleBackColor = true;
    // 
    // btnOK
    // 
    btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    btnOK.Location = new Point(376, 7);
    btnOK.Margin = new Padding(2);
    btnOK.Name = StringResolver.LookupString(42712);
    btnOK.Size = new Size(75, 23);
    btnOK.TabIndex = 0;
    btnOK.Text = StringResolver.LookupString(44307);
    btnOK.UseVisualStyleBackColor = true;
    btnOK.Click += new EventHandler(OnOkClick);
    // 
    // rbAllMessages
    // 
    rbAllMessages.AutoSize = true;
    rbAllMessages.Location = new Point(8, 10);
    rbAllMessages.Margin = new Padding(2);
    rbAllMessages.Name = StringResolver.LookupString(15572);
    rbAllMessages.Size = new Size(81, 17);
    rbAllMessages.TabIndex = 30;
    rbAllMessages.Text = StringResolver.LookupString(15526);
    rbAllMessages.UseVisualStyleBackColor = true;
    rbAllMessages.CheckedChanged += new EventHandler(OnAllMessagesCheckedChanged);
    // 
    // rbSelected
    // 
    rbSelected.AutoSize = true;
    rbSelected.Location = new Point(241, 10);
    rbSelected.Margin = new Padding(2);
    rbSelected.Name = StringResolver.LookupString(15530);
    rbSelected.Size = new Size(101, 17);
    rbSelected.TabIndex = 28;
    rbSelected.Text = StringResolver.LookupString(15536);
    rbSelected.UseVisualStyleBackColor = true;
    rbSelected.CheckedChanged += new EventHandler(OnSelectedCheckedChanged);
    // 
    // MessageSortDialog
    // 
    AutoScaleDimensions = new SizeF(6f, 13f);
    AutoScaleMode = AutoScaleMode.Font;
    ClientSize = new Size(454, 141);
    Controls.Add(grpSortOptions);
    Controls.Add(pnlCounts);
    Controls.Add(pnlButtons);
    Font = new Font(StringResolver.LookupString(44304), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
    FormBorderStyle = FormBorderStyle.SizableToolWindow;
    Margin = new Padding(2);
    MaximizeBox = false;
    MinimizeBox = false;
    MinimumSize = new Size(381, 160);
    Name = StringResolver.LookupString(15489);
    ShowIcon = false;
    ShowInTaskbar = false;
    StartPosition = FormStartPosition.CenterParent;
    grpSortOptions.ResumeLayout(false);
    tlpSortOptions.ResumeLayout(false);
    tlpSortOptions.PerformLayout();
    pnlCounts.ResumeLayout(false);
    pnlCounts.PerformLayout();
    pnlButtons.ResumeLayout(false);
    pnlButtons.PerformLayout();
    ResumeLayout(false);
  }
}
