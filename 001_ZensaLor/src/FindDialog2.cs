/*
 * Hosts a dockable search panel with three query editors that the user switches between from a
 * toolbar: path, standard grid and auto. The panel takes a path and text, pushes them into all
 * three editors, and then focuses the active one. Button clicks and keyboard shortcuts both pass
 * through OnSearchClick, which hands the active editor's query to the FindController. The panel
 * also follows the main window when it moves by storing its offset from the workspace client area.
 * m_isRepositioning marks the moves it makes itself, so those moves do not overwrite that stored
 * offset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Properties;

internal sealed class FindDialog2 : DockableView {
  #region ctor

  /// <summary>
  /// Created after InitializeComponent, so the controls exist before the controller is built; Host
  /// returns it in place of the dialog.
  /// </summary>
  private readonly FindController m_dialogController;
  /// <summary>
  /// used with transparency to determine our position vs the parent form.
  /// </summary>
  private Point m_currentPosition;
  /// <summary>
  /// used in events to determine if the location was set programmatically and we may ignore the event
  /// </summary>
  private bool m_isRepositioning;

  public FindDialog2(AppContext context) : base(context, null) {
    this.InitializeComponent();
    this.AutoSize = false; // Mono's self-sizing form keeps its docked panels at their designed width
    this.m_pathMessageView.Host = context;
    this.m_addPathButton.Visible = this.m_removePathButton.Visible = this.m_addWatchButton.Visible = false;
    this.Text = "Message Search Results";
    this.TransparencyKey = Color.Magenta;
    this.TabIcon = Resources.Find_16x16;
    this.RegisterShortcut(Keys.Enter, this.OnSearchNormalFromKeyboard);
    this.RegisterShortcut(Keys.F3, this.OnSearchFromKeyboard);
    this.RegisterShortcut(Keys.Escape, this.Close);
    // These two Control-modified combinations run the add-path and remove-path actions, which only
    // act in standard mode.
    this.RegisterShortcut(Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Control, this.OnFindAllFromKeyboard);
    this.RegisterShortcut(Keys.RButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Control, this.OnFindFromKeyboard);
    this.m_findButton.Click += this.OnSearchNormalClick;
    this.m_findAllButton.Click += this.OnSearchNextClick;
    this.m_dialogController = new FindController(this);
    this.Workspace.MainWindow.LocationChanged += this.OnLocationChanged;
  }

  /// <summary>
  /// Main window moved: with the stored offset (250,120) and the client area now at (300,80), the
  /// target is (550,200). The dialog only moves if that rectangle still overlaps the client area
  /// and fits wholly on the virtual screen. The flag stops the dialog's own LocationChanged from
  /// recording this move.
  /// </summary>
  private void OnLocationChanged(object sender, EventArgs e) {
    if (this.m_currentPosition == Point.Empty) return; //not initialized so ignore
    this.m_isRepositioning = true;
    Rectangle parent = this.Workspace.ClientArea.RectangleToScreen(this.Workspace.ClientArea.DisplayRectangle);
    Point point = new Point(parent.X + this.m_currentPosition.X, parent.Y + this.m_currentPosition.Y);
    Rectangle find = new Rectangle(point, this.Size);
    if (this.Location != point && parent.IntersectsWith(find)) {
      Rectangle screen = SystemInformation.VirtualScreen;
      if (screen.Contains(find)) this.Location = point;
    }
    this.m_isRepositioning = false;
  }
  #endregion

  public override ConfigurableBase Host {
    get { return this.m_dialogController; }
  }

  #region DockableControlFormBase methods

  /// <summary>
  /// All three editors get the path and text so that switching modes later shows the same
  /// selection; only the active mode's editor is focused, and auto mode is reset instead.
  /// </summary>
  public void ShowSelection(HL7Path path, string find) {
    this.m_pathMessageView.SetPath(path, find);
    this.m_normalMessageView.SetQuery(path, find);
    this.m_findMessageListView.SetPathAndLength(path, find);
    if (this.m_normalPathRadioButton.Checked) {
      this.m_pathMessageView.FocusValue();
      return;
    }
    if (this.m_findNormalRadioButton.Checked) {
      this.m_normalMessageView.FocusNewRow();
      return;
    }
    this.m_findMessageListView.Reset();
  }

  /// <summary>
  /// StartPosition is Manual, so this centering sets where the dialog first appears.
  /// </summary>
  protected override void OnBeforeShown() {
    base.OnBeforeShown();
    this.CenterOnParent();
  }

  /// <summary>
  /// Passing null makes UpdateTitle ask the event bus for the current message collection.
  /// </summary>
  protected override void OnShowing() {
    base.OnShowing();
    this.UpdateTitle(null);
  }
  #endregion

  #region Event handling methods

  protected override void OnVisibleChanged(EventArgs e) {
    base.OnVisibleChanged(e);
    // hidden, it hands the keyboard back to the main window (Mono without a window manager leaves it with the hidden dialog)
    Form main = this.Workspace.MainWindow;
    // IsDisposed and Visible are checked so that no activation is attempted while the main window
    // is closing or hidden.
    if (!this.Visible && !main.IsDisposed && main.Visible) main.Activate();
  }

  protected override void OnLocationChanged(EventArgs e) {
    base.OnLocationChanged(e);
    if (this.m_isRepositioning) return;
    // User moves update the offset; moving the dialog off the client area yields Point.Empty,
    // which detaches it. An offset of exactly (0,0) is treated the same way.
    this.m_currentPosition = this.GetParentRelativePosition();
  }

  // returns the dialogs position relative to the parent's display area.
  private Point GetParentRelativePosition() {
    Rectangle parent = this.Workspace.ClientArea.RectangleToScreen(this.Workspace.ClientArea.DisplayRectangle);
    Rectangle find = new Rectangle(this.Location, this.Size);
    if (!parent.IntersectsWith(find)) return Point.Empty;
    // it intersects, return our top corner - the parents
    return new Point(find.X - parent.X, find.Y - parent.Y);
  }

  /// <summary>
  /// An explicit collection skips the event bus lookup; when neither source gives one, the title
  /// has no name suffix.
  /// </summary>
  internal void UpdateTitle(MessageCollection message = null) {
    MessageCollection messages = message;
    if (messages == null) {
      PathLookupArgs lookup = this.Workspace.EventBus.RequestData<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);
      messages = lookup.Messages;
    }
    if (messages == null) {
      this.Text = "Message Search Results";
      return;
    }
    this.Text = "Message Search Results for : " + messages.Name;
  }

  private void OnSearchNormalClick(object sender, EventArgs e) {
    this.OnSearchClick(MessageSearchTask.SearchType.FindAll);
  }

  private void OnSearchNextClick(object sender, EventArgs e) {
    this.OnSearchClick(MessageSearchTask.SearchType.FindNext);
  }

  private void OnSearchPreviousClick(object sender, EventArgs e) {
    this.OnSearchClick(MessageSearchTask.SearchType.FindPrevious);
  }

  /// <summary>
  /// Reads the query from whichever mode button is checked; auto mode is the fallback when neither
  /// of the other two is checked. Only the path editor records the query in its history.
  /// </summary>
  private void OnSearchClick(MessageSearchTask.SearchType searchType) {
    if (this.m_normalPathRadioButton.Checked) {
      this.m_dialogController.Search(this.m_pathMessageView.Query, searchType);
      this.m_pathMessageView.UpdateHistory();
      return;
    }
    if (this.m_findNormalRadioButton.Checked) {
      this.m_dialogController.Search(this.m_normalMessageView.Query, searchType);
      return;
    }
    this.m_dialogController.Search(this.m_findMessageListView.CurrentQuery, searchType);
  }

  private void OnPathModeChanged(object sender, System.EventArgs e) {
    this.SetViewMode(true, false, false);
  }

  private void OnStandardModeChanged(object sender, System.EventArgs e) {
    this.SetViewMode(false, true, false);
  }

  private void OnAutoModeChanged(object sender, System.EventArgs e) {
    this.SetViewMode(false, false, true);
  }

  /// <summary>
  /// The three toolbar buttons behave as a radio group: each mode handler passes exactly one true,
  /// so the other buttons are unchecked and their editors hidden. The add, remove and watch buttons
  /// and their separator appear only in standard mode.
  /// </summary>
  private void SetViewMode(bool path, bool standard, bool auto) {
    this.m_normalPathRadioButton.Checked = path;
    this.m_pathMessageView.Visible = path;
    this.m_findNormalRadioButton.Checked = standard;
    this.FindToolStrip.Visible = standard;
    this.m_normalMessageView.Visible = standard;
    this.m_addPathButton.Visible = standard;
    this.m_removePathButton.Visible = standard;
    this.m_addWatchButton.Visible = standard;
    this.m_findNextButton.Checked = auto;
    this.m_findMessageListView.Visible = auto;
    if (path) {
      this.m_pathMessageView.FocusValue();
      return;
    }
    if (standard) {
      this.m_normalMessageView.FocusNewRow();
      return;
    }
    this.m_findMessageListView.Reset();
  }

  /// <summary>
  /// Ignored outside standard mode because the grid is hidden there; the controller returns both
  /// the selected value and its path.
  /// </summary>
  private void OnAddToPathClick(object sender, EventArgs e) {
    if (!this.m_findNormalRadioButton.Checked) return;
    HL7Path path;
    string str = this.m_dialogController.ReadSelectedValue(out path);
    this.m_normalMessageView.AddRow(path, str);
  }

  private void OnRemovePathClick(object sender, EventArgs e) {
    if (!this.m_findNormalRadioButton.Checked) return;
    this.m_normalMessageView.DeleteCurrentRow();
  }

  /// <summary>
  /// No mode check here: it replaces the grid's current row instead of adding one.
  /// </summary>
  private void OnAddToWatchListClick(object sender, EventArgs e) {
    HL7Path path;
    string str = this.m_dialogController.ReadSelectedValue(out path);
    this.m_normalMessageView.UpdateCurrentRow(path, str);
  }

  private void OnCancelClick(object sender, EventArgs e) {
    this.Close();
  }
  #endregion

  /// <summary>
  /// m_components owns the tooltip, so disposing it frees the tooltip with the form.
  /// </summary>
  protected override void Dispose(bool disposing) {
    if (disposing && this.m_components != null) {
      this.m_components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Windows Form Designer generated code

  /// <summary>
  /// The first column of the button table takes all spare width, which pushes the right-anchored
  /// buttons to the right edge. The Cancel button is also the form's CancelButton, and HideOnClose
  /// is set on the form.
  /// </summary>
  private void InitializeComponent() {
    this.m_components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindDialog2));
    this.m_findButton = new System.Windows.Forms.Button();
    this.m_findAllButton = new System.Windows.Forms.Button();
    this.m_findCloseButton = new System.Windows.Forms.Button();
    this.m_findToolTip = new System.Windows.Forms.ToolTip(this.m_components);
    this.m_closeButton = new System.Windows.Forms.Button();
    this.m_findBottomPanel = new System.Windows.Forms.Panel();
    this.m_findButtonTable = new System.Windows.Forms.TableLayoutPanel();
    this.m_findContentPanel = new System.Windows.Forms.Panel();
    this.m_pathMessageView = new QueryEditor2();
    this.m_findMessageListView = new QueryEditor();
    this.m_normalMessageView = new QueryGridControl();
    this.mnuTop = new System.Windows.Forms.ToolStrip();
    this.m_normalPathRadioButton = new System.Windows.Forms.ToolStripButton();
    this.ToolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
    this.m_findNormalRadioButton = new System.Windows.Forms.ToolStripButton();
    this.ToolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
    this.m_removePathButton = new System.Windows.Forms.ToolStripButton();
    this.m_addPathButton = new System.Windows.Forms.ToolStripButton();
    this.m_findNextButton = new System.Windows.Forms.ToolStripButton();
    this.ToolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
    this.FindToolStrip = new System.Windows.Forms.ToolStripSeparator();
    this.m_addWatchButton = new System.Windows.Forms.ToolStripButton();
    this.m_findBottomPanel.SuspendLayout();
    this.m_findButtonTable.SuspendLayout();
    this.m_findContentPanel.SuspendLayout();
    this.mnuTop.SuspendLayout();
    this.SuspendLayout();
    // 
    // m_findButton
    // 
    this.m_findButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
    this.m_findButton.Location = new System.Drawing.Point(241, 5);
    this.m_findButton.Name = "m_findButton";
    this.m_findButton.Size = new System.Drawing.Size(75, 23);
    this.m_findButton.TabIndex = 1;
    this.m_findButton.Text = "Find All";
    this.m_findToolTip.SetToolTip(this.m_findButton, "Clone the current message and find everything matching the criteria");
    this.m_findButton.UseVisualStyleBackColor = true;
    // 
    // m_findAllButton
    // 
    this.m_findAllButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
    this.m_findAllButton.Location = new System.Drawing.Point(146, 5);
    this.m_findAllButton.Name = "m_findAllButton";
    this.m_findAllButton.Size = new System.Drawing.Size(89, 23);
    this.m_findAllButton.TabIndex = 0;
    this.m_findAllButton.Text = "Find";
    this.m_findToolTip.SetToolTip(this.m_findAllButton, "Find strings in the current message");
    this.m_findAllButton.UseVisualStyleBackColor = true;
    // 
    // m_findCloseButton
    // 
    this.m_findCloseButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
    this.m_findCloseButton.Location = new System.Drawing.Point(51, 5);
    this.m_findCloseButton.Name = "m_findCloseButton";
    this.m_findCloseButton.Size = new System.Drawing.Size(89, 23);
    this.m_findCloseButton.TabIndex = 2;
    this.m_findCloseButton.Text = "Prev";
    this.m_findToolTip.SetToolTip(this.m_findCloseButton, "Clone the current message and Find the previous one with the search criteria");
    this.m_findCloseButton.UseVisualStyleBackColor = true;
    this.m_findCloseButton.Click += new System.EventHandler(this.OnSearchPreviousClick);
    // 
    // m_closeButton
    // 
    this.m_closeButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
    this.m_closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.m_closeButton.Location = new System.Drawing.Point(322, 5);
    this.m_closeButton.Name = "m_closeButton";
    this.m_closeButton.Size = new System.Drawing.Size(75, 23);
    this.m_closeButton.TabIndex = 3;
    this.m_closeButton.Text = "Cancel";
    this.m_findToolTip.SetToolTip(this.m_closeButton, "Find strings in the current message");
    this.m_closeButton.UseVisualStyleBackColor = true;
    this.m_closeButton.Click += new System.EventHandler(this.OnCancelClick);
    // 
    // m_findBottomPanel
    // 
    this.m_findBottomPanel.Controls.Add(this.m_findButtonTable);
    this.m_findBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.m_findBottomPanel.Location = new System.Drawing.Point(0, 205);
    this.m_findBottomPanel.Name = "m_findBottomPanel";
    this.m_findBottomPanel.Size = new System.Drawing.Size(400, 31);
    this.m_findBottomPanel.TabIndex = 27;
    // 
    // m_findButtonTable
    // 
    this.m_findButtonTable.ColumnCount = 5;
    this.m_findButtonTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
    this.m_findButtonTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
    this.m_findButtonTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
    this.m_findButtonTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
    this.m_findButtonTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
    this.m_findButtonTable.Controls.Add(this.m_closeButton, 4, 0);
    this.m_findButtonTable.Controls.Add(this.m_findButton, 3, 0);
    this.m_findButtonTable.Controls.Add(this.m_findAllButton, 2, 0);
    this.m_findButtonTable.Controls.Add(this.m_findCloseButton, 0, 0);
    this.m_findButtonTable.Dock = System.Windows.Forms.DockStyle.Fill;
    this.m_findButtonTable.Location = new System.Drawing.Point(0, 0);
    this.m_findButtonTable.Name = "m_findButtonTable";
    this.m_findButtonTable.RowCount = 1;
    this.m_findButtonTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
    this.m_findButtonTable.Size = new System.Drawing.Size(400, 31);
    this.m_findButtonTable.TabIndex = 0;
    // 
    // m_findContentPanel
    // 
    this.m_findContentPanel.Controls.Add(this.m_pathMessageView);
    this.m_findContentPanel.Controls.Add(this.m_findMessageListView);
    this.m_findContentPanel.Controls.Add(this.m_normalMessageView);
    this.m_findContentPanel.Controls.Add(this.mnuTop);
    this.m_findContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    this.m_findContentPanel.Location = new System.Drawing.Point(0, 0);
    this.m_findContentPanel.Name = "m_findContentPanel";
    this.m_findContentPanel.Size = new System.Drawing.Size(400, 205);
    this.m_findContentPanel.TabIndex = 28;
    // 
    // m_pathMessageView
    // 
    this.m_pathMessageView.AutoSize = true;
    this.m_pathMessageView.Dock = System.Windows.Forms.DockStyle.Fill;
    this.m_pathMessageView.Location = new System.Drawing.Point(0, 25);
    this.m_pathMessageView.Margin = new System.Windows.Forms.Padding(4);
    this.m_pathMessageView.MinimumSize = new System.Drawing.Size(335, 140);
    this.m_pathMessageView.Name = "m_pathMessageView";
    this.m_pathMessageView.Size = new System.Drawing.Size(400, 180);
    this.m_pathMessageView.TabIndex = 4;
    // 
    // m_findMessageListView
    // 
    this.m_findMessageListView.AutoSize = true;
    this.m_findMessageListView.Dock = System.Windows.Forms.DockStyle.Fill;
    this.m_findMessageListView.Location = new System.Drawing.Point(0, 25);
    this.m_findMessageListView.Margin = new System.Windows.Forms.Padding(4);
    this.m_findMessageListView.Name = "m_findMessageListView";
    this.m_findMessageListView.Size = new System.Drawing.Size(400, 180);
    this.m_findMessageListView.TabIndex = 3;
    this.m_findMessageListView.TabStop = false;
    // 
    // m_normalMessageView
    // 
    this.m_normalMessageView.AutoSize = true;
    this.m_normalMessageView.Dock = System.Windows.Forms.DockStyle.Fill;
    this.m_normalMessageView.Location = new System.Drawing.Point(0, 25);
    this.m_normalMessageView.Margin = new System.Windows.Forms.Padding(4);
    this.m_normalMessageView.Name = "m_normalMessageView";
    this.m_normalMessageView.Size = new System.Drawing.Size(400, 180);
    this.m_normalMessageView.TabIndex = 2;
    this.m_normalMessageView.TabStop = false;
    this.m_normalMessageView.Visible = false;
    // 
    // mnuTop
    // 
    this.mnuTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
    this.mnuTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.m_normalPathRadioButton, this.ToolStripSeparator8, this.m_findNormalRadioButton, this.ToolStripSeparator9, this.m_removePathButton, this.m_addPathButton, this.m_findNextButton, this.ToolStripSeparator10, this.FindToolStrip, this.m_addWatchButton });
    this.mnuTop.Location = new System.Drawing.Point(0, 0);
    this.mnuTop.Name = "mnuTop";
    this.mnuTop.Size = new System.Drawing.Size(400, 25);
    this.mnuTop.TabIndex = 1;
    this.mnuTop.Text = "mnuTop";
    // 
    // m_normalPathRadioButton
    // 
    this.m_normalPathRadioButton.Checked = true;
    this.m_normalPathRadioButton.CheckOnClick = true;
    this.m_normalPathRadioButton.CheckState = System.Windows.Forms.CheckState.Checked;
    this.m_normalPathRadioButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
    this.m_normalPathRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("m_normalPathRadioButton.Image")));
    this.m_normalPathRadioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.m_normalPathRadioButton.Name = "m_normalPathRadioButton";
    this.m_normalPathRadioButton.Size = new System.Drawing.Size(70, 22);
    this.m_normalPathRadioButton.Text = "GoTo Path";
    this.m_normalPathRadioButton.Click += new System.EventHandler(this.OnPathModeChanged);
    // 
    // ToolStripSeparator8
    // 
    this.ToolStripSeparator8.Name = "ToolStripSeparator8";
    this.ToolStripSeparator8.Size = new System.Drawing.Size(6, 25);
    // 
    // m_findNormalRadioButton
    // 
    this.m_findNormalRadioButton.CheckOnClick = true;
    this.m_findNormalRadioButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
    this.m_findNormalRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("m_findNormalRadioButton.Image")));
    this.m_findNormalRadioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.m_findNormalRadioButton.Name = "m_findNormalRadioButton";
    this.m_findNormalRadioButton.Size = new System.Drawing.Size(82, 22);
    this.m_findNormalRadioButton.Text = "Standard Find";
    this.m_findNormalRadioButton.Click += new System.EventHandler(this.OnStandardModeChanged);
    // 
    // ToolStripSeparator9
    // 
    this.ToolStripSeparator9.Name = "ToolStripSeparator9";
    this.ToolStripSeparator9.Size = new System.Drawing.Size(6, 25);
    // 
    // m_removePathButton
    // 
    this.m_removePathButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.m_removePathButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.m_removePathButton.Image = global::ZensaLor.Properties.Resources.Delete_16x16;
    this.m_removePathButton.Name = "m_removePathButton";
    this.m_removePathButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
    this.m_removePathButton.Size = new System.Drawing.Size(23, 22);
    this.m_removePathButton.Text = "Remove";
    this.m_removePathButton.ToolTipText = "Remove last section of the path";
    this.m_removePathButton.Click += new System.EventHandler(this.OnRemovePathClick);
    // 
    // m_addPathButton
    // 
    this.m_addPathButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.m_addPathButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.m_addPathButton.Image = global::ZensaLor.Properties.Resources.Add;
    this.m_addPathButton.Name = "m_addPathButton";
    this.m_addPathButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
    this.m_addPathButton.Size = new System.Drawing.Size(23, 22);
    this.m_addPathButton.Text = "Add";
    this.m_addPathButton.ToolTipText = "Add a new path fragment";
    this.m_addPathButton.Click += new System.EventHandler(this.OnAddToPathClick);
    // 
    // m_findNextButton
    // 
    this.m_findNextButton.CheckOnClick = true;
    this.m_findNextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
    this.m_findNextButton.Image = ((System.Drawing.Image)(resources.GetObject("m_findNextButton.Image")));
    this.m_findNextButton.ImageTransparentColor = System.Drawing.Color.Magenta;
    this.m_findNextButton.Name = "m_findNextButton";
    this.m_findNextButton.Size = new System.Drawing.Size(64, 22);
    this.m_findNextButton.Text = "AutoFind";
    this.m_findNextButton.Click += new System.EventHandler(this.OnAutoModeChanged);
    // 
    // ToolStripSeparator10
    // 
    this.ToolStripSeparator10.Name = "ToolStripSeparator10";
    this.ToolStripSeparator10.Size = new System.Drawing.Size(6, 25);
    // 
    // FindToolStrip
    // 
    this.FindToolStrip.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.FindToolStrip.Name = "FindToolStrip";
    this.FindToolStrip.Size = new System.Drawing.Size(6, 25);
    this.FindToolStrip.Visible = false;
    // 
    // m_addWatchButton
    // 
    this.m_addWatchButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this.m_addWatchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.m_addWatchButton.Image = global::ZensaLor.Properties.Resources.AddWatch;
    this.m_addWatchButton.Name = "m_addWatchButton";
    this.m_addWatchButton.Size = new System.Drawing.Size(23, 22);
    this.m_addWatchButton.Text = "Add Watch";
    this.m_addWatchButton.ToolTipText = "Add to watch list for tracking";
    this.m_addWatchButton.Click += new System.EventHandler(this.OnAddToWatchListClick);
    // 
    // FindForm
    // 
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
    this.AutoScroll = true;
    this.AutoSize = true;
    this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
    this.CancelButton = this.m_closeButton;
    this.ClientSize = new System.Drawing.Size(520, 236);
    this.Controls.Add(this.m_findContentPanel);
    this.Controls.Add(this.m_findBottomPanel);
    this.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
    this.HideOnClose = true;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.MinimumSize = new System.Drawing.Size(395, 275);
    this.Name = "Find";
    this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
    this.m_findBottomPanel.ResumeLayout(false);
    this.m_findButtonTable.ResumeLayout(false);
    this.m_findContentPanel.ResumeLayout(false);
    this.m_findContentPanel.PerformLayout();
    this.mnuTop.ResumeLayout(false);
    this.mnuTop.PerformLayout();
    this.ResumeLayout(false);
 }

  #endregion

  #region Key handling

  /// <summary>
  /// Enter runs the search of the focused button: m_findButton gives FindAll, m_findCloseButton
  /// gives FindPrevious, and anything else gives FindNext, matching what those buttons do when
  /// clicked.
  /// </summary>
  private void OnSearchNormalFromKeyboard() {
    if (this.m_findButton.ContainsFocus) {
      this.OnSearchClick(MessageSearchTask.SearchType.FindAll);
      return;
    }
    if (this.m_findCloseButton.ContainsFocus) {
      this.OnSearchClick(MessageSearchTask.SearchType.FindPrevious);
      return;
    }
    this.OnSearchClick(MessageSearchTask.SearchType.FindNext);
  }

  /// <summary>
  /// F3 always searches forward, whatever has focus.
  /// </summary>
  private void OnSearchFromKeyboard() {
    this.OnSearchNextClick(null, null);
  }

  private void OnFindAllFromKeyboard() {
    this.OnAddToPathClick(null, null);
  }

  private void OnFindFromKeyboard() {
    this.OnRemovePathClick(null, null);
  }

  #endregion

  #region UI elements

  private System.ComponentModel.IContainer m_components;
  private System.Windows.Forms.Button m_findButton;
  private System.Windows.Forms.Button m_findAllButton;
  private System.Windows.Forms.Button m_findCloseButton;
  private System.Windows.Forms.ToolTip m_findToolTip;
  private System.Windows.Forms.Button m_closeButton;
  private System.Windows.Forms.Panel m_findBottomPanel;
  private System.Windows.Forms.Panel m_findContentPanel;
  private System.Windows.Forms.ToolStrip mnuTop;
  private System.Windows.Forms.ToolStripButton m_normalPathRadioButton;
  private System.Windows.Forms.ToolStripButton m_findNormalRadioButton;
  private System.Windows.Forms.ToolStripButton m_removePathButton;
  private QueryEditor m_findMessageListView;
  private QueryGridControl m_normalMessageView;
  private QueryEditor2 m_pathMessageView;
  private System.Windows.Forms.ToolStripSeparator ToolStripSeparator8;
  private System.Windows.Forms.ToolStripSeparator ToolStripSeparator9;
  private System.Windows.Forms.TableLayoutPanel m_findButtonTable;
  private System.Windows.Forms.ToolStripButton m_addPathButton;
  private System.Windows.Forms.ToolStripButton m_findNextButton;
  private System.Windows.Forms.ToolStripSeparator ToolStripSeparator10;
  private System.Windows.Forms.ToolStripSeparator FindToolStrip;
  private System.Windows.Forms.ToolStripButton m_addWatchButton;

  #endregion
}
