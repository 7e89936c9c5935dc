/*
 * Runs a docked editor for user-written custom function classes. A grid lists the controller's
 * DynamicClass objects; selecting one loads its C# source into a syntax editor, compiles it and
 * shows the errors. Each class keeps its own editor document and modified flag in an EditorState
 * held in its Tag. ShowDynamicClass creates that state lazily, and StoreSourceCode writes the
 * document back to SourceCode before saves, runs, reference changes and view switches. Runs go
 * through Run, which disables the buttons and hands the class to the controller with
 * CompileAndExecute as the callback; that callback reports compiler errors, re-enables the buttons
 * and routes the function's log events and output collections.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.CSharp;
using ActiproSoftware.SyntaxEditor.Addons.DotNet.Ast;
using ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Model.License;
using ZensaLor.Properties;
using NLog;
using WeifenLuo.WinFormsUI.Docking;

internal sealed class CustomFunctionEditor : HideOnCloseDockContent
{
  #region Private fields

  /// <summary>
  /// Class-wide logger; the static helpers StoreSourceCode and LoadSourceIntoDocument use it to
  /// record failures they catch.
  /// </summary>
  private static readonly Logger _log = LogManager.GetLogger(StringResolver.LookupString(2572));

  /// <summary>
  /// Reflection cache directory given to each DotNetProjectResolver that ShowDynamicClass builds
  /// for IntelliPrompt.
  /// </summary>
  private readonly string _cachePath;
  /// <summary>
  /// Popup centred over the syntax editor while ShowDynamicClass gathers assembly references, then
  /// hidden by its timer.
  /// </summary>
  private readonly TransientPopup _loadingPopup;
  /// <summary>
  /// Owns the DynamicClass list and does the loading, saving, compiling and running; it is also
  /// exposed through Host.
  /// </summary>
  private readonly CustomCodeController _controller;
  private readonly FindReplaceOptions _findReplaceOptions = new FindReplaceOptions();
  private readonly UserInterfaceElements _userInterfaceElements = new UserInterfaceElements();
  /// <summary>
  /// Created on first use by OnFindClick and then reused, so find options and window position
  /// persist between searches.
  /// </summary>
  private FindReplaceForm _findReplaceForm;
  /// <summary>
  /// Set once in OnLoad when the registration is invalid; EnableRunButtons then never re-enables
  /// the run, single-step and message-navigation buttons.
  /// </summary>
  private bool _licenseInvalid;

  private IContainer components;
  private ToolStrip _toolStrip;
  private ImageList _imageList;
  private ToolStripButton _cancelButton;
  private ToolStripButton _previousBookmarkButton;
  private ToolStripButton _nextBookmarkButton;
  private ToolStripButton _compileButton;
  private ToolStripButton _listOverridesButton;
  private ToolStripSeparator _toolStripSeparator1;
  private ToolStripButton _runButton;
  private TabPage _tabPageErrors;
  private ErrorListView _errorList;
  private TabPage _tabPageSourceCode;
  private SyntaxEditor _syntaxEditor;
  private TabControl _tabControl;
  private ToolStripButton _previousMessageButton;
  private ToolStripButton _nextMessageButton;
  private ToolStripSeparator _toolStripSeparator3;
  private ToolStripButton _singleStepButton;
  private ToolStripButton _fullSourceCodeButton;
  private ToolStripButton _lineNumbersButton;
  private ToolStripSeparator _toolStripSeparator2;
  private ToolStripButton _findButton;
  private ToolStripButton _expandButton;
  private ToolStripButton _collapseButton;
  private ToolStripButton _referencesButton;
  private SplitContainer _splitContainer;
  private ContextMenuStrip _gridContextMenu;
  private System.Windows.Forms.ToolTip _toolTip;
  private ToolStrip _listToolStrip;
  private ToolStripDropDownButton _fileDropDownButton;
  private ToolStripMenuItem _saveMenuItem;
  private ToolStripMenuItem _importMenuItem;
  private ToolStripMenuItem _exportMenuItem;
  private ToolStripButton _saveButton;
  private ToolStripButton _addButton;
  private ToolStripButton _deleteButton;
  private GridControl _gridControl;
  private GridView _gridView;
  private GridColumn _nameColumn;
  private ToolStripTextBox _filterTextBox;
  private ToolStripLabel _filterLabel;
  private SplitContainer _listSplitContainer;
  private DevExpress.XtraEditors.MemoEdit _descriptionMemo;

  #endregion

  #region Constructor

  /// <summary>
  /// Builds the designer controls, then creates the controller and loading popup and tunes the
  /// grid: multi-row selection for bulk delete, with column filtering, grouping, menus and the find
  /// panel turned off.
  /// </summary>
  public CustomFunctionEditor(AppContext context, DockPanel dockPanel)
    : base(context, dockPanel)
  {
    InitializeComponent();

    _fileDropDownButton.Visible = false;
    _toolStrip.ImageScalingSize = new Size(16, 16);
    _listToolStrip.ImageScalingSize = new Size(16, 16);

    Text = StringResolver.LookupString(62104);
    TabIcon = Resources.FormulaEvaluator;

    _controller = new CustomCodeController(this);
    _cachePath = AssemblyResolver.ReflectionDataDirectory;
    _loadingPopup = new TransientPopup(_syntaxEditor);

    _gridView.OptionsView.ColumnAutoWidth = true;

    _gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
    _gridView.OptionsSelection.MultiSelect = true;

    _gridView.OptionsCustomization.AllowQuickHideColumns = false;
    _gridView.OptionsBehavior.AllowIncrementalSearch = true;
    _gridView.OptionsCustomization.AllowFilter = false;
    _gridView.OptionsCustomization.AllowGroup = false;
    _gridView.OptionsCustomization.CustomizationFormSearchBoxVisible = false;
    _gridView.OptionsFind.AllowFindPanel = false;
    _gridView.OptionsMenu.EnableColumnMenu = false;
    _gridView.OptionsMenu.EnableFooterMenu = false;
    _gridView.OptionsMenu.EnableGroupPanelMenu = false;
    _gridView.OptionsView.ShowAutoFilterRow = false;
    _gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
    _gridView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
    _gridView.OptionsNavigation.AutoFocusNewRow = true;
    _gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;

    _nameColumn.OptionsFilter.AllowFilter = false;

    _fileDropDownButton.Visible = false;
  }

  #endregion

  #region Public properties

  /// <summary>
  /// Exposes the controller as this window's configurable host.
  /// </summary>
  public override ConfigurableBase Host
  {
    get { return _controller; }
  }

  #endregion

  #region Protected methods

  /// <summary>
  /// Adds the grid context-menu entries and wires the handlers not set in InitializeComponent. It
  /// registers the editor shortcuts, applies the license restriction, and hands the four run
  /// buttons to _userInterfaceElements so a custom function can adjust them.
  /// </summary>
  protected override void OnLoad(EventArgs e)
  {
    base.OnLoad(e);

    _gridContextMenu.Items.Add(StringResolver.LookupString(62060), Resources.Add, OnInsertMenuClick);
    _gridContextMenu.Items.Add(StringResolver.LookupString(62075), Resources.Copy_16x16, OnDuplicateMenuClick);
    _gridContextMenu.Items.Add(StringResolver.LookupString(62021), Resources.Delete_16x16, OnDeleteMenuClick);

    //link events
    _addButton.Click += OnAddButtonClick;
    _deleteButton.Click += OnDeleteButtonClick;
    _errorList.ErrorSelected += OnErrorSelected;

    _syntaxEditor.VirtualSpaceAtDocumentEndEnabled = true;
    _syntaxEditor.IndentType = IndentType.Smart;

    //register shortcut keys
    RegisterShortcut(Keys.S | Keys.Control, SaveSelected);
    RegisterShortcut(Keys.N | Keys.Control, GoToNextBookmark);
    RegisterShortcut(Keys.P | Keys.Control, GoToPreviousBookmark);
    RegisterShortcut(Keys.Space | Keys.Control, ShowMemberList);
    RegisterShortcut(Keys.Decimal, ShowMemberListOnDecimal);
    RegisterShortcut(Keys.F | Keys.Control, ShowFindForm);

    // The tool strip has ShowItemToolTips turned off, so these handlers show each item's tooltip
    // through _toolTip instead.
    foreach (ToolStripItem tsItem in _toolStrip.Items)
    {
      tsItem.MouseHover += OnToolStripItemMouseHover;
      tsItem.MouseLeave += OnToolStripItemMouseLeave;
    }

    if (!LicenseChecker.Registration.IsValid)
    {
      _licenseInvalid = true;
      _singleStepButton.Enabled = false;
      _singleStepButton.ToolTipText = StringResolver.LookupString(60126);
      _runButton.Enabled = false;
      _runButton.ToolTipText = StringResolver.LookupString(60126);
      _nextMessageButton.Enabled = false;
      _nextMessageButton.ToolTipText = StringResolver.LookupString(60126);
      _previousMessageButton.Enabled = false;
      _previousMessageButton.ToolTipText = StringResolver.LookupString(60126);
    }

    // These wrappers are what CompileAndExecute passes to the function's OnUserInterfaceSetup
    // before calling Update.
    _userInterfaceElements.RunButton = new ButtonSettings(_runButton);
    _userInterfaceElements.RunOnceButton = new ButtonSettings(_singleStepButton);
    _userInterfaceElements.NextButton = new ButtonSettings(_nextMessageButton);
    _userInterfaceElements.PreviousButton = new ButtonSettings(_previousMessageButton);

    _nameColumn.SortMode = ColumnSortMode.DisplayText;
    _nameColumn.SortOrder = ColumnSortOrder.Ascending;

    // Names are not editable by default; OnGridMouseDoubleClick turns editing on for one edit, and
    // OnHiddenEditor turns it off again.
    _nameColumn.OptionsColumn.AllowEdit = false;
  }

  /// <summary>
  /// Loads the custom code and binds the grid on first display.
  /// </summary>
  protected override void OnShown(EventArgs e)
  {
    base.OnShown(e);

    _controller.LoadCustomCode();
    _gridControl.DataSource = _controller.DynamicClasses;
    // Selection is cleared and the grid handlers are attached only after binding, so setting the
    // data source does not fire ShowSelected or mark rows as updated.
    _gridView.ClearSelection();

    _gridView.FocusedRowChanged += OnFocusedRowChanged;
    _gridView.SelectionChanged += OnGridSelectionChanged;
    _gridView.RowUpdated += OnRowUpdated;
    _gridView.CustomRowFilter += OnCustomRowFilter;
    _gridControl.MouseDoubleClick += OnGridMouseDoubleClick;
    _gridView.HiddenEditor += OnHiddenEditor;
    _gridControl.PreviewKeyDown += OnGridPreviewKeyDown;
  }

  /// <summary>
  /// Saves every modified class when the panel is hidden and stops the semantic parser;
  /// ShowDynamicClass starts the parser again when a document next needs it.
  /// </summary>
  protected override void OnHiding(CancelEventArgs e)
  {
    SaveAll();
    SemanticParserService.Stop();
    base.OnHiding(e);
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();

    base.Dispose(disposing);
  }

  #endregion

  #region Grid

  private void OnHiddenEditor(object sender, EventArgs e)
  {
    _nameColumn.OptionsColumn.AllowEdit = false;
  }

  /// <summary>
  /// Double-clicking a cell in the first column, the name column, opens an in-place editor for
  /// renaming; clicks elsewhere do nothing.
  /// </summary>
  private void OnGridMouseDoubleClick(object sender, MouseEventArgs e)
  {
    GridHitInfo info = _gridView.CalcHitInfo(e.Location);
    if (info.Column == _gridView.Columns[0])
    {
      _gridView.Columns[0].OptionsColumn.AllowEdit = true;
      _gridView.ShowEditor();
    }
  }

  /// <summary>
  /// Asks once for confirmation listing all selected classes, then removes each through the
  /// controller.
  /// </summary>
  private void RemoveSelectedItems()
  {
    if (_gridView.SelectedRowsCount == 0)
      return;

    // Rows are resolved to DynamicClass objects before anything is removed, so removal never
    // depends on row handles that shift as rows disappear.
    var focusedRowHandles = _gridView.GetSelectedRows();

    var dynamicClasses = new List<DynamicClass>(focusedRowHandles.Length);

    foreach (var rr in focusedRowHandles)
    {
      var dynamicClass = (DynamicClass)_gridView.GetRow(rr);
      dynamicClasses.Add(dynamicClass);
    }

    if (MessageDialog.Show(this, string.Format(StringResolver.LookupString(62037), dynamicClasses.Count, dynamicClasses.Stringify(StringResolver.LookupString(57325))), StringResolver.LookupString(62009), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
      return;

    foreach (var dynamicClass in dynamicClasses)
      _controller.RemoveDynamicClass(dynamicClass);
  }

  /// <summary>
  /// Creates a new class derived from BaseCustomFunction with no source, then scrolls to it. If the
  /// current filter hides the new row, FindRowHandle returns -1 and nothing is scrolled.
  /// </summary>
  private void OnAddButtonClick(object sender, EventArgs e)
  {
    var dynamicClass = _controller.CreateDynamicClass(typeof(BaseCustomFunction), StringResolver.LookupString(61981), null);

    var rr = FindRowHandle(dynamicClass);
    if (rr == -1)
      return;

    _gridView.MakeRowVisible(rr);
  }

  /// <summary>
  /// Linear scan of the view's visible rows by reference identity; returns -1 when the object is
  /// not currently shown.
  /// </summary>
  private int FindRowHandle(object tag)
  {
    for (int rr = 0; rr < _gridView.RowCount; rr++)
    {
      var row = _gridView.GetRow(rr);
      if (row == tag)
        return rr;
    }

    return -1;
  }

  /// <summary>
  /// Returns null unless exactly one row is selected, so multi-selection disables editing, running
  /// and saving of a single class.
  /// </summary>
  private DynamicClass GetSelectedDynamicClass()
  {
    if (_gridView.SelectedRowsCount != 1)
      return null;

    return (DynamicClass)_gridView.GetRow(_gridView.FocusedRowHandle);
  }

  private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
  {
  }

  private void OnGridSelectionChanged(object sender, SelectionChangedEventArgs e)
  {
    ShowSelected();
  }

  /// <summary>
  /// Extends the name find filter with descriptions. A row already hidden by the filter is forced
  /// visible when its Description contains the filter text, ignoring case. For example, filter
  /// "adt" shows a class named "Merge" whose description reads "ADT cleanup". Rows with a null
  /// description stay hidden.
  /// </summary>
  private void OnCustomRowFilter(object sender, RowFilterEventArgs e)
  {
    if (e.Visible)
      return;

    if (string.IsNullOrWhiteSpace(_filterTextBox.Text))
      return;

    var row = (DynamicClass)_gridView.DataController.GetListSourceRow(e.ListSourceRow);
    if (row == null)
      return;

    if ((row.Description?.IndexOf(_filterTextBox.Text, StringComparison.OrdinalIgnoreCase) ?? -1) < 0)
      return;

    e.Visible = true;
    e.Handled = true;
  }

  /// <summary>
  /// Any edit committed in the grid, such as a rename, marks that class modified.
  /// </summary>
  private void OnRowUpdated(object sender, RowObjectEventArgs e)
  {
    var script = (DynamicClass)e.Row;
    if (script != null)
      SetModified(script, true);
  }

  private void OnFilterTextChanged(object sender, EventArgs e)
  {
    _gridView.ApplyFindFilter(_filterTextBox.Text);
  }

  private void OnGridPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
  {
    if (e.KeyCode == Keys.Delete)
      RemoveSelectedItems();
  }

  private void OnInsertMenuClick(object sender, EventArgs e)
  {
    _gridView.AddNewRow();
  }

  private void OnDuplicateMenuClick(object sender, EventArgs e)
  {
    DuplicateSelected();
  }

  private void OnDeleteMenuClick(object sender, EventArgs e)
  {
    RemoveSelectedItems();
  }

  private void OnDeleteButtonClick(object sender, EventArgs e)
  {
    RemoveSelectedItems();
  }

  /// <summary>
  /// Copies the selected class's base type and source under its name plus a suffix, then scrolls to
  /// the copy if it is visible.
  /// </summary>
  private void DuplicateSelected()
  {
    var dynamicClass = GetSelectedDynamicClass();
    if (dynamicClass == null)
      return;

    var copy = _controller.CreateDynamicClass(dynamicClass.BaseType, dynamicClass.Name + StringResolver.LookupString(62718), dynamicClass.SourceCode);

    var rr = FindRowHandle(copy);
    if (rr >= 0)
      _gridView.MakeRowVisible(rr);
  }

  #endregion

  #region Errors

  /// <summary>
  /// Only errors tied to a message collection can navigate. Component and subcomponent are raised
  /// to at least 1, so an error at component 0 searches component 1.
  /// </summary>
  private void OnErrorSelected(ErrorInfo error)
  {
    if (error.MessageCollection == null)
      return;

    var path = new HL7Path(error.Path.Segment, error.Path.SegmentRepeat, error.Path.Field, error.Path.Repeat, Math.Max(1, error.Path.Component), Math.Max(1, error.Path.Subcomponent));
    Workspace.Events.Fire<MessageSearchArgs>(ViewEventKeys.MessageSearchKey, this, new MessageSearchArgs(error.MessageCollection, error.Index, path));
  }

  /// <summary>
  /// Bookmark navigation buttons are enabled only while the shown document holds at least one
  /// bookmark indicator; compiler errors add those indicators in CompileAndExecute.
  /// </summary>
  private void OnIndicatorChanged(object sender, IndicatorEventArgs e)
  {
    var hasBookmarks = _syntaxEditor.Document.LineIndicators.Contains(BookmarkLineIndicator.DefaultName);
    _previousBookmarkButton.Enabled = hasBookmarks;
    _nextBookmarkButton.Enabled = hasBookmarks;
  }

  #endregion

  #region Run

  /// <summary>
  /// Common entry for compile and run. A negative index clears the error list and stops. Otherwise
  /// the run buttons are disabled, the editor text is written back to SourceCode so the controller
  /// sees the current edits, and onCompiled is passed on for the controller to call with the
  /// result.
  /// </summary>
  private void Run(DynamicClass script, RunType runType, MessageCollection messages, int index, Action<DynamicClass, BaseCustomFunction, RunType> onCompiled)
  {
    _errorList.ClearErrors();

    if (index < 0)
      return;

    lock (this)
    {
      EnableRunButtons(false);
      StoreSourceCode(script);
      _controller.RunDynamicClass(script, runType, messages, index, onCompiled);
    }
  }

  private void RunSelected(RunType runType, MessageCollection messages, int index, Action<DynamicClass, BaseCustomFunction, RunType> onCompiled)
  {
    var dynamicClass = GetSelectedDynamicClass();
    if (dynamicClass == null)
      return;

    Run(dynamicClass, runType, messages, index, onCompiled);
  }

  /// <summary>
  /// Callback the controller invokes after compiling and, depending on runType, running. It resets
  /// the function UI, re-enables the buttons and clears old line indicators. It then lists
  /// reference load errors and compiler errors, applies the function's UI setup, and on a clean
  /// build collects log events and handles each output collection.
  /// </summary>
  public void CompileAndExecute(DynamicClass dynamicClass, BaseCustomFunction function, RunType runType)
  {
    lock (this)
    {
      _userInterfaceElements.Rest();
      EnableRunButtons(true);
      _syntaxEditor.Document.LineIndicators.Clear();

      // file load errors
      foreach (var assemblyFile in dynamicClass.References.Where(reference => !string.IsNullOrEmpty(reference.Error)))
      {
        _errorList.AddError(new ErrorInfo(_errorList.Errors.Count)
        {
          Severity = Severity.Error,
          Description = assemblyFile.Error
        });
      }

      var errorCount = dynamicClass.CompilerResults.Errors.Cast<CompilerError>().Count(filterError => !filterError.IsWarning);
      var warningCount = dynamicClass.CompilerResults.Errors.Cast<CompilerError>().Count(filterWarning => filterWarning.IsWarning);
      _tabPageSourceCode.ToolTipText = string.Format(StringResolver.LookupString(61977), errorCount, warningCount);

      if (errorCount > 0 || warningCount > 0)
      {
        var sb = new StringBuilder();
        BookmarkLineIndicator indicator = null;

        foreach (CompilerError compilerError in dynamicClass.CompilerResults.Errors)
        {
          var number = Math.Max(0, _fullSourceCodeButton.Checked ? compilerError.Line : compilerError.Line - dynamicClass.LinesToClassBody);
          var text = string.Format(StringResolver.LookupString(62448), number, compilerError.Column, compilerError.ErrorText);

          _errorList.AddError(new ErrorInfo(_errorList.Errors.Count)
          {
            Severity = compilerError.IsWarning ? Severity.Warning : Severity.Error,
            Description = text
          });

          sb.AppendLine(text);

          var lineIndex = Math.Max(0, number - 1);
          // Consecutive errors on the same line share one indicator, whose tooltip collects all
          // their texts, and its colour comes from the first of them. A later error on a line that
          // is not the previous one starts a new indicator.
          if (indicator == null || indicator.DocumentLineIndex != lineIndex)
          {
            indicator = new BookmarkLineIndicator
            {
              BackColor = compilerError.IsWarning ? Color.Yellow : Color.Red
            };

            indicator.Tag = new EscapedText(text);
          }
          else
          {
            var tooltip = indicator.Tag as EscapedText;
            tooltip?.Append(text);
          }

          //indicator not added multiple times
          if (!_syntaxEditor.Document.LineIndicators.Contains(indicator))
            _syntaxEditor.Document.LineIndicators.Add(indicator, lineIndex);
        }

        // Image index 0 of _imageList marks the source tab as failed; index 1 below marks it as
        // built cleanly.
        _tabPageSourceCode.ImageIndex = 0;
        _tabPageSourceCode.ToolTipText = sb.ToString();
        _tabPageSourceCode.BackColor = Color.LightSalmon;
      }

      // UI setup runs even when the build has errors, as long as a function instance was produced;
      // exceptions from it are logged through the function rather than thrown.
      if (function != null)
      {
        //initialize custom function UI
        try
        {
          function.OnUserInterfaceSetup(_userInterfaceElements);
          _userInterfaceElements.Update();
        }
        catch (Exception exception)
        {
          function.Log(Severity.Error, string.Format(StringResolver.LookupString(62400), exception.GetExceptionChain(false)));
        }
      }

      // Compiler warnings alone do not stop the run; only errors do.
      if (errorCount != 0)
        return;

      _previousBookmarkButton.Enabled = false;
      _nextBookmarkButton.Enabled = false;

      _tabPageSourceCode.ImageIndex = 1;
      _tabPageSourceCode.BackColor = SystemColors.Control;

      // Compile-only requests (RunType.None), such as after selection or save, stop here once the
      // tab state is updated.
      if (function == null || runType == RunType.None)
        return;

      // Messages the function logged are moved into the error list and cleared from the function,
      // and the errors tab is brought forward.
      if (function.LogEvents.Count > 0)
      {
        _errorList.AddErrors(function.LogEvents);
        function.LogEvents.Clear();

        //show errors
        _tabControl.SelectedTab = _tabPageErrors;
      }

      if (function.OutputCollections.Count <= 0)
        return;

      //order outputs by name
      foreach (var messageCollection in function.OutputCollections.Values.OrderBy(collection => collection.Name))
      {
        if (!function.SortPath.IsEmpty())
        {
          var sortCriterias = new List<SortCriteria>
          {
            new SortCriteria
            {
              Path = function.SortPath
            }
          };

          Workspace.Commands.Execute(new MessageSortTask(Workspace, messageCollection, true, sortCriterias));
        }
        else
        {
          Workspace.Events.Fire<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, null, new MessageCollectionEventArgs(messageCollection));
        }
      }
    }
  }

  /// <summary>
  /// Compile and Cancel are always opposite: while a run is in progress only Cancel is enabled.
  /// </summary>
  private void EnableRunButtons(bool enabled)
  {
    _compileButton.Enabled = enabled;
    _cancelButton.Enabled = !enabled;

    if (_licenseInvalid)
      return;

    _nextMessageButton.Enabled = enabled;
    _previousMessageButton.Enabled = enabled;
    _runButton.Enabled = enabled;
    _singleStepButton.Enabled = enabled;
  }

  private void Compile()
  {
    RunSelected(RunType.None, null, 0, CompileAndExecute);
  }

  private void OnCompileClick(object sender, EventArgs e)
  {
    Compile();
  }

  /// <summary>
  /// Runs the function once on the message at the index currently resolved in the workspace.
  /// </summary>
  private void OnSingleStepClick(object sender, EventArgs e)
  {
    var args = Workspace.Events.Fire<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);
    RunSelected(RunType.SingleShot, args.Messages, args.Index, CompileAndExecute);
  }

  /// <summary>
  /// Runs over the whole resolved collection from index 0 and records a usage event first.
  /// </summary>
  private void OnRunClick(object sender, EventArgs e)
  {
    Workspace.TrackUsage(new UsageEventArgs(UsageEventType.ExecuteCustomFunction));
    var args = Workspace.Events.Fire<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);
    RunSelected(RunType.All, args.Messages, 0, CompileAndExecute);
  }

  /// <summary>
  /// If the first listed error belongs to the current message, the run moves one message ahead,
  /// capped at the last. For example, index 3 of 5 becomes 4, while index 4 stays 4. An empty
  /// collection gives -1, which Run rejects.
  /// </summary>
  private void OnNextMessageClick(object sender, EventArgs e)
  {
    var args = Workspace.Events.Fire<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);
    var index = args.Index;

    if (_errorList.Errors.Count > 0 && _errorList.Errors[0].Index == args.Index)
      index = Math.Min(index + 1, args.Messages.Count - 1);

    RunSelected(RunType.Next, args.Messages, index, CompileAndExecute);
  }

  /// <summary>
  /// Mirror of OnNextMessageClick: steps one message back when the first error is at the current
  /// index, never below 0.
  /// </summary>
  private void OnPreviousMessageClick(object sender, EventArgs e)
  {
    var args = Workspace.Events.Fire<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);
    var index = args.Index;

    if (_errorList.Errors.Count > 0 && _errorList.Errors[0].Index == args.Index)
      index = Math.Max(0, index - 1);

    RunSelected(RunType.Previous, args.Messages, index, CompileAndExecute);
  }

  private void OnCancelClick(object sender, EventArgs e)
  {
    _controller.CancelRunningFunction();
  }

  #endregion

  #region Source code

  /// <summary>
  /// Rebuilds SourceCode as header plus editable text plus footer, the reverse of the split made by
  /// LoadSourceIntoDocument. Classes without an editor document are left unchanged.
  /// </summary>
  private static void StoreSourceCode(DynamicClass dynamicClass)
  {
    var tag = dynamicClass != null ? dynamicClass.Tag : null;
    var state = (EditorState)tag;

    var document = state != null ? state.Document : null;
    if (document == null)
      return;

    try
    {
      var syntaxContent = new StringBuilder(4096);
      syntaxContent.Append(state.Document.HeaderText);
      syntaxContent.Append(state.Document.Text);
      syntaxContent.Append(state.Document.FooterText);
      dynamicClass.SourceCode = syntaxContent.ToString();
    }
    catch (Exception exception)
    {
      _log.Log(LogLevel.Error, StringResolver.LookupString(62397), exception.GetExceptionChain(false));
    }
  }

  /// <summary>
  /// Splits SourceCode into a read-only header, the editable class body and a read-only footer,
  /// unless full-source view is on. The header ends at OffsetToClassBody, and the footer starts at
  /// the last occurrence of the language's ClassEnd text. For example, with length 100, offset 20
  /// and ClassEnd at 90, the header is characters 0 to 19, the text 20 to 89 and the footer 90 to
  /// 99.
  /// </summary>
  private void LoadSourceIntoDocument(DynamicClass dynamicClass)
  {
    var tag = dynamicClass != null ? dynamicClass.Tag : null;
    var state = (EditorState)tag;

    var document = state != null ? state.Document : null;
    if (document == null)
      return;

    try
    {
      // Lexical parsing is paused while the three parts are replaced and always resumed in
      // finally, even if a Substring throws.
      state.Document.LexicalParsingEnabled = false;
      state.Document.HeaderText = state.Document.FooterText = state.Document.Text = string.Empty;

      if (_fullSourceCodeButton.Checked)
      {
        state.Document.Text = dynamicClass.SourceCode;
        return;
      }

      var startSegmentCode = dynamicClass.OffsetToClassBody;

      // invalid start of segment code, treat as full show
      if (startSegmentCode < 0)
      {
        state.Document.Text = dynamicClass.SourceCode;
        return;
      }

      state.Document.HeaderText = dynamicClass.SourceCode.Substring(0, startSegmentCode);

      var endSegmentCode = dynamicClass.SourceCode.LastIndexOf(dynamicClass.LanguageConstants.ClassEnd, StringComparison.Ordinal);
      if (endSegmentCode < 0)
      {
        state.Document.HeaderText = string.Empty;
        state.Document.Text = dynamicClass.SourceCode;
        return;
      }

      state.Document.FooterText = dynamicClass.SourceCode.Substring(endSegmentCode);
      state.Document.Text = dynamicClass.SourceCode.Substring(startSegmentCode, endSegmentCode - startSegmentCode);
    }
    catch (Exception exception)
    {
      _log.Log(LogLevel.Error, StringResolver.LookupString(62334), exception.GetExceptionChain(false));
    }
    finally
    {
      state.Document.LexicalParsingEnabled = true;
    }
  }

  /// <summary>
  /// Unhooks and disposes the class's document and gives the editor a fresh empty one, so the
  /// editor never holds a disposed document. The state object itself is kept.
  /// </summary>
  private void DetachDocument(DynamicClass dynamicClass)
  {
    var tag = dynamicClass != null ? dynamicClass.Tag : null;
    var state = (EditorState)tag;
    if (state == null)
      return;

    if (state.Document != null)
    {
      state.Document.IndicatorAdded -= OnIndicatorChanged;
      state.Document.IndicatorRemoved -= OnIndicatorChanged;
      state.Document.Dispose();
    }

    _syntaxEditor.Document = new Document();
  }

  /// <summary>
  /// Gives a class its editor state on first use and switches the editor to its document. A new
  /// document is built only when the state has none, so a class keeps its text, undo history and
  /// outlining across selections. The document stays unparsed until references and source are in
  /// place.
  /// </summary>
  private void ShowDynamicClass(DynamicClass dynamicClass, bool showFullSourceCode)
  {
    if (dynamicClass.Tag == null)
    {
      var newState = new EditorState();
      ((INotifyBase)dynamicClass).PropertyChanged += (sender, args) => SetModified(dynamicClass, true);
      dynamicClass.Tag = newState;
    }

    var state = (EditorState)dynamicClass.Tag;
    if (state.Document == null)
    {
      _errorList.ClearErrors();
      _fullSourceCodeButton.Checked = showFullSourceCode;

      var language = new CSharpSyntaxLanguage { ErrorDisplayEnabled = true };
      // A unique Guid file name keeps each class's document distinct for the semantic parser.
      state.Document = new Document
      {
        LexicalParsingEnabled = false,
        SemanticParsingEnabled = false,
        TabSize = 2,
        AutoConvertTabsToSpaces = true,
        Filename = Guid.NewGuid().ToString(),
        Language = language,
        HeaderText = string.Empty,
        FooterText = string.Empty
      };

      var projectResolver = new DotNetProjectResolver { CachePath = _cachePath };

      _loadingPopup.CenterOverAnchor();

      // The resolver cache is pruned only when the parser service is not yet running; pruning
      // failures are ignored so the document still opens.
      if (!SemanticParserService.IsRunning)
      {
        try
        {
          projectResolver.PruneCache();
        }
        catch
        {
        }

        SemanticParserService.Start();
      }

      // References are fed to the resolver for IntelliPrompt in this order: mscorlib, the base
      // type's assembly, the assembly defining DynamicClass, the class's own references, its GAC
      // references and the global references by file path.
      projectResolver.AddExternalReferenceForMSCorLib();
      AddAssemblyReference(projectResolver, dynamicClass.BaseType.Assembly);
      AddAssemblyReference(projectResolver, typeof(DynamicClass).Assembly);

      // A reference that fails to load keeps its error text on the AssemblyFile; CompileAndExecute
      // later shows it in the error list.
      foreach (AssemblyFile assemblyFile in dynamicClass.References)
      {
        try
        {
          assemblyFile.Load();
          projectResolver.AddExternalReference(assemblyFile.Assembly);
        }
        catch (Exception exception)
        {
          assemblyFile.Error = string.Format(StringResolver.LookupString(62712), exception.GetExceptionChain(false));
        }
      }

      // Global references not already among the class's own references are added to its GAC
      // references, so the loop below also resolves them.
      foreach (AssemblyFile assemblyFile in BaseCustomFunction.GlobalReferences)
      {
        if (!dynamicClass.References.Contains(assemblyFile))
          dynamicClass.AddGacReferences(new[] { assemblyFile });
      }

      foreach (AssemblyFile assemblyFile in dynamicClass.GacReferences)
      {
        try
        {
          projectResolver.AddExternalReference(assemblyFile.Assembly);
        }
        catch (Exception exception)
        {
          var message = string.Format(StringResolver.LookupString(62600), exception.GetExceptionChain(false));
          _log.Warn(message);
        }
      }

      foreach (AssemblyFile assemblyFile in BaseCustomFunction.GlobalReferences)
      {
        try
        {
          projectResolver.AddExternalReference(assemblyFile.FilePath);
        }
        catch (Exception exception)
        {
          var message = string.Format(StringResolver.LookupString(62600), exception.GetExceptionChain(false));
          _log.Warn(message);
        }
      }

      _loadingPopup.StartHideTimer();

      // Source is loaded before parsing is enabled, so the parser and outlining run once on the
      // complete text.
      LoadSourceIntoDocument(dynamicClass);

      state.Document.LanguageData = projectResolver;
      state.Document.Outlining.Mode = OutliningMode.Automatic;
      state.Document.SemanticParsingEnabled = true;
      state.Document.LexicalParsingEnabled = true;

      state.Document.IndicatorAdded += OnIndicatorChanged;
      state.Document.IndicatorRemoved += OnIndicatorChanged;
      // After loading, any text edit marks the class modified; setting the text above happens
      // before this handler is attached.
      state.Document.TextChanged += (sender, args) => SetModified(dynamicClass, true);
    }

    // Runs on every call, also when the document already existed, so reselecting a class shows its
    // retained document.
    _syntaxEditor.Document = state.Document;
  }

  private void AddAssemblyReference(DotNetProjectResolver projectResolver, Assembly assembly)
  {
    try
    {
      projectResolver.AddExternalReference(assembly);
    }
    catch (Exception exception)
    {
      var message = string.Format(StringResolver.LookupString(62950), exception.GetExceptionChain(false));
      _log.Warn(message);
    }
  }

  /// <summary>
  /// Changes the flag only when it differs. The tab title, the class name with a suffix while
  /// modified, is updated only when this class's document is the one in the editor.
  /// </summary>
  private void SetModified(DynamicClass dynamicClass, bool modified)
  {
    var state = (EditorState)dynamicClass.Tag;

    var document = state != null ? state.Document : null;
    if (document == null)
      return;

    if (state.IsModified == modified)
      return;

    state.IsModified = modified;

    if (state.Document != _syntaxEditor.Document)
      return;

    _tabPageSourceCode.Text = dynamicClass.Name;

    if (modified)
      _tabPageSourceCode.Text += StringResolver.LookupString(62705);
  }

  /// <summary>
  /// Refreshes the editor for the single selected row: it shows the class's document, sets the tab
  /// title and binds the description box to the class, then compiles without running to refresh
  /// errors.
  /// </summary>
  private void ShowSelected()
  {
    _errorList.ClearErrors();

    var dynamicClass = GetSelectedDynamicClass();
    if (dynamicClass == null)
      return;

    _userInterfaceElements.Rest();

    lock (this)
    {
      _tabControl.SelectedTab = _tabPageSourceCode;
      // A class shown for the first time opens in segment view; one already open keeps the current
      // view mode.
      ShowDynamicClass(dynamicClass, dynamicClass.Tag != null && _fullSourceCodeButton.Checked);

      //title of the tab
      _tabPageSourceCode.Text = dynamicClass.Name;

      var state = (EditorState)dynamicClass.Tag;
      if (state != null && state.IsModified)
        _tabPageSourceCode.Text += StringResolver.LookupString(62705);

      // The toggle is synced to the document: an empty header means full source is showing, either
      // chosen or forced by an invalid offset or missing ClassEnd.
      _fullSourceCodeButton.Checked = string.IsNullOrEmpty(_syntaxEditor.Document.HeaderText);
      _descriptionMemo.DataBindings.Clear();
      _descriptionMemo.DataBindings.Add(StringResolver.LookupString(40274), dynamicClass, StringResolver.LookupString(42584), true, DataSourceUpdateMode.OnPropertyChanged);

      RunSelected(RunType.None, null, 0, CompileAndExecute);
    }
  }

  #endregion

  #region Save

  /// <summary>
  /// Saves the selected class. With force set it saves even when unmodified. A failing save offers
  /// Retry until it succeeds or the user cancels; on cancel the class stays marked modified. With
  /// rebuild set it recompiles afterwards.
  /// </summary>
  private void Save(bool force, bool rebuild)
  {
    lock (this)
    {
      var dynamicClass = GetSelectedDynamicClass();
      if (dynamicClass == null)
        return;

      var state = dynamicClass.Tag as EditorState;
      if (state == null)
        return;

      if (!force && !state.IsModified)
        return;

      StoreSourceCode(dynamicClass);

      while (true)
      {
        try
        {
          _controller.SaveDynamicClass(dynamicClass);
          break;
        }
        catch (Exception exception)
        {
          if (MessageDialog.Show(this, exception.Message, StringResolver.LookupString(62374), MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) != DialogResult.Retry)
            return;
        }
      }

      SetModified(dynamicClass, false);

      if (rebuild)
        RunSelected(RunType.None, null, 0, CompileAndExecute);
    }
  }

  /// <summary>
  /// Saves every class that has editor state and is marked modified. Unlike Save it shows no retry
  /// prompt, and the first save that throws ends the loop with that exception.
  /// </summary>
  private void SaveAll()
  {
    foreach (DynamicClass dynamicClass in _controller.DynamicClasses)
    {
      var state = dynamicClass.Tag as EditorState;
      if (state == null)
        continue;

      if (!state.IsModified)
        continue;

      StoreSourceCode(dynamicClass);
      _controller.SaveDynamicClass(dynamicClass);
      SetModified(dynamicClass, false);
    }
  }

  private void OnSaveClick(object sender, EventArgs e)
  {
    SaveAll();
  }

  /// <summary>
  /// Target of Ctrl+S: forces a save of the selected class and recompiles it.
  /// </summary>
  private void SaveSelected()
  {
    Save(true, true);
  }

  #endregion

  #region Editor tool strip

  /// <summary>
  /// Gathers the default code of every override whose signature text does not yet appear in the
  /// editor's document, and shows it for copying. When all are present, a message is shown instead.
  /// </summary>
  private void OnListOverridesClick(object sender, EventArgs e)
  {
    var dynamicClass = GetSelectedDynamicClass();
    if (dynamicClass == null)
      return;

    var sb = new StringBuilder();

    lock (this)
    {
      foreach (CodeFragment cf in dynamicClass.OverrideMethods)
      {
        if (!_syntaxEditor.Document.Text.Contains(cf.Signature))
        {
          sb.Append(cf.DefaultSourceCode);
          sb.AppendLine();
          sb.AppendLine();
        }
      }
    }

    if (sb.Length > 0)
    {
      var dlg = new SyntaxViewerDialog(_syntaxEditor.Document.Language, sb.ToString());
      dlg.ShowDialog(this);
      return;
    }

    MessageDialog.Show(this, StringResolver.LookupString(62267), StringResolver.LookupString(62690), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
  }

  /// <summary>
  /// Toggles the view mode. The text is first stored using the old split, then reloaded with the
  /// new one; reversing the two calls would lose unsaved edits.
  /// </summary>
  private void OnFullSourceCodeClick(object sender, EventArgs e)
  {
    _fullSourceCodeButton.Checked = !_fullSourceCodeButton.Checked;

    var dynamicClass = GetSelectedDynamicClass();
    if (dynamicClass == null)
      return;

    StoreSourceCode(dynamicClass);
    LoadSourceIntoDocument(dynamicClass);
  }

  private void OnLineNumbersClick(object sender, EventArgs e)
  {
    _lineNumbersButton.Checked = !_lineNumbersButton.Checked;
    _syntaxEditor.LineNumberMarginVisible = _lineNumbersButton.Checked;
  }

  private void OnPreviousBookmarkClick(object sender, EventArgs e)
  {
    _syntaxEditor.SelectedView.GotoPreviousLineIndicator(BookmarkLineIndicator.DefaultName);
  }

  private void OnNextBookmarkClick(object sender, EventArgs e)
  {
    _syntaxEditor.SelectedView.GotoNextLineIndicator(BookmarkLineIndicator.DefaultName);
  }

  private void OnFindClick(object sender, EventArgs e)
  {
    if (_findReplaceForm == null)
      _findReplaceForm = new FindReplaceForm(_syntaxEditor, _findReplaceOptions);

    if (_findReplaceForm.Visible)
      _findReplaceForm.Activate();
    else
      _findReplaceForm.Show();
  }

  private void OnCollapseAllClick(object sender, EventArgs e)
  {
    SetOutliningExpanded(_syntaxEditor.Document, false);
  }

  private void OnExpandAllClick(object sender, EventArgs e)
  {
    SetOutliningExpanded(_syntaxEditor.Document, true);
  }

  private static void SetOutliningExpanded(Document document, bool expand)
  {
    SetOutliningExpanded(document.Outlining.RootNode, expand);
  }

  /// <summary>
  /// Sets the expanded state of namespace, class and interface nodes without descending into them.
  /// It looks inside method nodes without changing the method nodes themselves, and skips nodes of
  /// other kinds together with their children.
  /// </summary>
  private static void SetOutliningExpanded(OutliningNode node, bool expand)
  {
    foreach (OutliningNode childNode in node)
    {
      var astNode = childNode.ParseData as AstNode;
      if (astNode == null)
        continue;

      if (astNode.NodeType == DotNetNodeType.Namespace ||
          astNode.NodeType == DotNetNodeType.Class ||
          astNode.NodeType == DotNetNodeType.Interface)
      {
        childNode.Expanded = expand;
        continue;
      }

      if (astNode.NodeType == DotNetNodeType.Method)
        SetOutliningExpanded(childNode, expand);
    }
  }

  /// <summary>
  /// Stores the current source, lets the user pick references, and replaces the class's references
  /// with the selection, leaving out global ones. It then rebuilds the editor state so
  /// IntelliPrompt sees the new set. The class is recompiled and marked modified because the
  /// rebuilt state starts unmodified.
  /// </summary>
  private void OnReferencesClick(object sender, EventArgs e)
  {
    var dynamicClass = GetSelectedDynamicClass();
    if (dynamicClass == null)
      return;

    StoreSourceCode(dynamicClass);

    var selectionForm = new AssemblySelectionForm(dynamicClass);
    if (selectionForm.ShowDialog(this) != DialogResult.OK)
      return;

    dynamicClass.ClearReferences();

    foreach (AssemblyFile assemblyFile in selectionForm.SelectedReferences)
    {
      if (!BaseCustomFunction.GlobalReferences.Contains(assemblyFile))
        dynamicClass.AddReferences(new[] { assemblyFile });
    }

    DetachDocument(dynamicClass);

    dynamicClass.Tag = null;

    ShowDynamicClass(dynamicClass, _fullSourceCodeButton.Checked);
    RunSelected(RunType.None, null, 0, CompileAndExecute);
    SetModified(dynamicClass, true);
  }

  private void OnToolStripItemMouseLeave(object sender, EventArgs e)
  {
    _toolTip.Hide(_toolStrip);
  }

  /// <summary>
  /// Shows the item's tooltip for 5000 ms above the strip at the item's left edge; items without
  /// tooltip text hide any shown tooltip.
  /// </summary>
  private void OnToolStripItemMouseHover(object sender, EventArgs e)
  {
    var item = sender as ToolStripItem;

    if (string.IsNullOrEmpty(item?.ToolTipText))
    {
      _toolTip.Hide(_toolStrip);
      return;
    }

    _toolTip.Show(item.ToolTipText, _toolStrip, item.Bounds.X, _toolStrip.Location.Y - item.Bounds.Height, 5000);
  }

  #endregion

  #region Syntax editor

  /// <summary>
  /// For the first display line of a document line in the indicator margin, shows the tooltip of
  /// the last visible indicator with a glyph. If that indicator carries no EscapedText, no tooltip
  /// is shown.
  /// </summary>
  private void OnEditorViewMouseHover(object sender, EditorViewMouseEventArgs e)
  {
    if (e.HitTestResult.Target != SyntaxEditorHitTestTarget.IndicatorMargin)
      return;

    if (!e.HitTestResult.DisplayLine.IsFirstForDocumentLine)
      return;

    if (e.HitTestResult.DocumentLine == null)
      return;

    var visibleIndicators = e.HitTestResult.DocumentLine.GetAllVisibleIndicators();

    for (var index = visibleIndicators.Length - 1; index >= 0; index--)
    {
      var indicator = visibleIndicators[index];
      if (!indicator.HasGlyph)
        continue;

      var tooltip = indicator.Tag as EscapedText;
      if (tooltip == null)
        return;

      e.ToolTipText = tooltip.ToString();
      return;
    }
  }

  private void OnEditorKeyUp(object sender, KeyEventArgs e)
  {
    // XOR with Control removes the Control flag when it is pressed, so only Ctrl plus a bare
    // letter matches a case. Plain S turns into S|Control and matches nothing, and so does
    // Ctrl+Shift+S.
    var keys = e.KeyData ^ Keys.Control;
    switch (keys)
    {
      case Keys.S:
        Save(true, true);
        break;
      case Keys.G:
        _syntaxEditor.ShowGoToLineForm(_syntaxEditor);
        break;
      case Keys.Y:
        _syntaxEditor.Document.UndoRedo.Redo();
        break;
      case Keys.Z:
        _syntaxEditor.Document.UndoRedo.Undo();
        break;
    }
  }

  private void GoToNextBookmark()
  {
    OnNextBookmarkClick(this, EventArgs.Empty);
  }

  private void GoToPreviousBookmark()
  {
    OnPreviousBookmarkClick(this, EventArgs.Empty);
  }

  private void ShowMemberList()
  {
    if (_syntaxEditor.IntelliPrompt.MemberList.Count > 0)
      _syntaxEditor.IntelliPrompt.MemberList.Show();
  }

  private void ShowMemberListOnDecimal()
  {
    if (_syntaxEditor.IntelliPrompt.MemberList.Count > 0)
      _syntaxEditor.IntelliPrompt.MemberList.Show();
  }

  private void ShowFindForm()
  {
    OnFindClick(this, EventArgs.Empty);
  }

  #endregion

  #region Designer

  /// <summary>
  /// Builds the layout: the left split holds the list tool strip above the class grid and
  /// description box, and the right holds the editor tool strip above tabs for source code and
  /// errors. It also wires most click handlers. The image list's two entries are the tab icons that
  /// CompileAndExecute selects by index.
  /// </summary>
  private void InitializeComponent()
  {
    components = new Container();
    var resources = new ComponentResourceManager(typeof(CustomFunctionEditor));
    var document = new Document();
    var superToolTip = new DevExpress.Utils.SuperToolTip();
    var toolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
    var toolTipItem = new DevExpress.Utils.ToolTipItem();
    _imageList = new ImageList(components);
    _toolStrip = new ToolStrip();
    _findButton = new ToolStripButton();
    _lineNumbersButton = new ToolStripButton();
    _expandButton = new ToolStripButton();
    _collapseButton = new ToolStripButton();
    _fullSourceCodeButton = new ToolStripButton();
    _listOverridesButton = new ToolStripButton();
    _referencesButton = new ToolStripButton();
    _toolStripSeparator1 = new ToolStripSeparator();
    _compileButton = new ToolStripButton();
    _previousBookmarkButton = new ToolStripButton();
    _nextBookmarkButton = new ToolStripButton();
    _toolStripSeparator2 = new ToolStripSeparator();
    _cancelButton = new ToolStripButton();
    _singleStepButton = new ToolStripButton();
    _runButton = new ToolStripButton();
    _toolStripSeparator3 = new ToolStripSeparator();
    _previousMessageButton = new ToolStripButton();
    _nextMessageButton = new ToolStripButton();
    _tabPageErrors = new TabPage();
    _errorList = new ErrorListView();
    _tabPageSourceCode = new TabPage();
    _syntaxEditor = new SyntaxEditor();
    _tabControl = new TabControl();
    _splitContainer = new SplitContainer();
    _listSplitContainer = new SplitContainer();
    _gridControl = new GridControl();
    _gridContextMenu = new ContextMenuStrip(components);
    _gridView = new GridView();
    _nameColumn = new GridColumn();
    _descriptionMemo = new DevExpress.XtraEditors.MemoEdit();
    _listToolStrip = new ToolStrip();
    _fileDropDownButton = new ToolStripDropDownButton();
    _saveMenuItem = new ToolStripMenuItem();
    _importMenuItem = new ToolStripMenuItem();
    _exportMenuItem = new ToolStripMenuItem();
    _saveButton = new ToolStripButton();
    _addButton = new ToolStripButton();
    _deleteButton = new ToolStripButton();
    _filterTextBox = new ToolStripTextBox();
    _filterLabel = new ToolStripLabel();
    _toolTip = new System.Windows.Forms.ToolTip(components);
    _toolStrip.SuspendLayout();
    _tabPageErrors.SuspendLayout();
    _tabPageSourceCode.SuspendLayout();
    _tabControl.SuspendLayout();
    ((ISupportInitialize)_splitContainer).BeginInit();
    _splitContainer.Panel1.SuspendLayout();
    _splitContainer.Panel2.SuspendLayout();
    _splitContainer.SuspendLayout();
    ((ISupportInitialize)_listSplitContainer).BeginInit();
    _listSplitContainer.Panel1.SuspendLayout();
    _listSplitContainer.Panel2.SuspendLayout();
    _listSplitContainer.SuspendLayout();
    ((ISupportInitialize)_gridControl).BeginInit();
    ((ISupportInitialize)_gridView).BeginInit();
    ((ISupportInitialize)_descriptionMemo.Properties).BeginInit();
    _listToolStrip.SuspendLayout();
    SuspendLayout();
    // 
    // _imageList
    // 
    _imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringResolver.LookupString(62827));
    _imageList.TransparentColor = Color.Magenta;
    _imageList.Images.SetKeyName(0, StringResolver.LookupString(62797));
    _imageList.Images.SetKeyName(1, StringResolver.LookupString(62803));
    // 
    // _toolStrip
    // 
    _toolStrip.Items.AddRange(new ToolStripItem[]
    {
      _findButton,
      _lineNumbersButton,
      _expandButton,
      _collapseButton,
      _fullSourceCodeButton,
      _listOverridesButton,
      _referencesButton,
      _toolStripSeparator1,
      _compileButton,
      _previousBookmarkButton,
      _nextBookmarkButton,
      _toolStripSeparator2,
      _cancelButton,
      _singleStepButton,
      _runButton,
      _toolStripSeparator3,
      _previousMessageButton,
      _nextMessageButton
    });
    _toolStrip.Location = new Point(0, 0);
    _toolStrip.Name = StringResolver.LookupString(42866);
    _toolStrip.Padding = new Padding(1, 0, 0, 0);
    _toolStrip.ShowItemToolTips = false;
    _toolStrip.Size = new Size(411, 25);
    _toolStrip.TabIndex = 1;
    _toolStrip.Text = StringResolver.LookupString(42823);
    // 
    // _findButton
    // 
    _findButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    _findButton.Image = Resources.Find_16x16;
    _findButton.Name = StringResolver.LookupString(62759);
    _findButton.Padding = new Padding(5, 0, 0, 0);
    _findButton.Size = new Size(25, 22);
    _findButton.Text = StringResolver.LookupString(62770);
    _findButton.ToolTipText = StringResolver.LookupString(62720);
    _findButton.Click += OnFindClick;
    // 
    // _lineNumbersButton
    // 
    _lineNumbersButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    _lineNumbersButton.Image = Resources.LineNumber;
    _lineNumbersButton.Name = StringResolver.LookupString(62750);
    _lineNumbersButton.Size = new Size(23, 22);
    _lineNumbersButton.Text = StringResolver.LookupString(63214);
    _lineNumbersButton.ToolTipText = StringResolver.LookupString(63228);
    _lineNumbersButton.Click += OnLineNumbersClick;
    // 
    // _expandButton
    // 
    _expandButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    _expandButton.Image = Resources.Collapsed;
    _expandButton.Name = StringResolver.LookupString(63178);
    _expandButton.Size = new Size(23, 22);
    _expandButton.ToolTipText = StringResolver.LookupString(63196);
    _expandButton.Click += OnExpandAllClick;
    // 
    // _collapseButton
    // 
    _collapseButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    _collapseButton.Image = Resources.Expanded;
    _collapseButton.Name = StringResolver.LookupString(63145);
    _collapseButton.Size = new Size(23, 22);
    _collapseButton.Text = StringResolver.LookupString(63161);
    _collapseButton.ToolTipText = StringResolver.LookupString(63126);
    _collapseButton.Click += OnCollapseAllClick;
    // 
    // _fullSourceCodeButton
    // 
    _fullSourceCodeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    _fullSourceCodeButton.Image = Resources.FullSourceCode;
    _fullSourceCodeButton.Name = StringResolver.LookupString(63073);
    _fullSourceCodeButton.Size = new Size(23, 22);
    _fullSourceCodeButton.Text = StringResolver.LookupString(63102);
    _fullSourceCodeButton.ToolTipText = StringResolver.LookupString(63048);
    _fullSourceCodeButton.Click += OnFullSourceCodeClick;
    // 
    // _listOverridesButton
    // 
    _listOverridesButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    _listOverridesButton.Image = Resources.ListOverrideFunctions;
    _listOverridesButton.Name = StringResolver.LookupString(63010);
    _listOverridesButton.Size = new Size(23, 22);
    _listOverridesButton.Text = StringResolver.LookupString(63025);
    _listOverridesButton.ToolTipText = StringResolver.LookupString(62993);
    _listOverridesButton.Click += OnListOverridesClick;
    // 
    // _referencesButton
    // 
    _referencesButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    _referencesButton.Image = Resources.VSProject_reference;
    _referencesButton.Name = StringResolver.LookupString(63473);
    _referencesButton.Size = new Size(23, 22);
    _referencesButton.Text = StringResolver.LookupString(63439);
    _referencesButton.ToolTipText = StringResolver.LookupString(63397);
    _referencesButton.Click += OnReferencesClick;
    // 
    // _toolStripSeparator1
    // 
    _toolStripSeparator1.Name = StringResolver.LookupString(47400);
    _toolStripSeparator1.Size = new Size(6, 25);
    // 
    // _compileButton
    // 
    _compileButton.Image = Resources.Compile;
    _compileButton.Name = StringResolver.LookupString(63419);
    _compileButton.Size = new Size(72, 22);
    _compileButton.Text = StringResolver.LookupString(63375);
    _compileButton.ToolTipText = StringResolver.LookupString(63383);
    _compileButton.Click += OnCompileClick;
    // 
    // _previousBookmarkButton
    // 
    _previousBookmarkButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    _previousBookmarkButton.Enabled = false;
    _previousBookmarkButton.Image = Resources.PrevBookmark;
    _previousBookmarkButton.Name = StringResolver.LookupString(63341);
    _previousBookmarkButton.Size = new Size(23, 22);
    _previousBookmarkButton.Text = StringResolver.LookupString(63296);
    _previousBookmarkButton.Click += OnPreviousBookmarkClick;
    // 
    // _nextBookmarkButton
    // 
    _nextBookmarkButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    _nextBookmarkButton.Enabled = false;
    _nextBookmarkButton.Image = Resources.NextBookMark;
    _nextBookmarkButton.Name = StringResolver.LookupString(63276);
    _nextBookmarkButton.Size = new Size(23, 22);
    _nextBookmarkButton.Text = StringResolver.LookupString(63235);
    _nextBookmarkButton.Click += OnNextBookmarkClick;
    // 
    // _toolStripSeparator2
    // 
    _toolStripSeparator2.Name = StringResolver.LookupString(47798);
    _toolStripSeparator2.Size = new Size(6, 25);
    // 
    // _cancelButton
    // 
    _cancelButton.Enabled = false;
    _cancelButton.Image = Resources.Stop_16x16;
    _cancelButton.Name = StringResolver.LookupString(46757);
    _cancelButton.Size = new Size(51, 22);
    _cancelButton.Text = StringResolver.LookupString(46764);
    _cancelButton.ToolTipText = StringResolver.LookupString(46775);
    _cancelButton.Click += OnCancelClick;
    // 
    // _singleStepButton
    // 
    _singleStepButton.Image = Resources.SingleStep;
    _singleStepButton.Name = StringResolver.LookupString(2275);
    _singleStepButton.Size = new Size(79, 20);
    _singleStepButton.Text = StringResolver.LookupString(2295);
    _singleStepButton.ToolTipText = StringResolver.LookupString(2302);
    _singleStepButton.Click += OnSingleStepClick;
    // 
    // _runButton
    // 
    _runButton.Image = Resources.Play;
    _runButton.Name = StringResolver.LookupString(2258);
    _runButton.Size = new Size(48, 20);
    _runButton.Text = StringResolver.LookupString(46722);
    _runButton.ToolTipText = StringResolver.LookupString(2265);
    _runButton.Click += OnRunClick;
    // 
    // _toolStripSeparator3
    // 
    _toolStripSeparator3.Name = StringResolver.LookupString(47465);
    _toolStripSeparator3.Size = new Size(6, 25);
    // 
    // _previousMessageButton
    // 
    _previousMessageButton.Image = Resources.Previous;
    _previousMessageButton.Name = StringResolver.LookupString(2183);
    _previousMessageButton.Size = new Size(72, 20);
    _previousMessageButton.Text = StringResolver.LookupString(2186);
    _previousMessageButton.ToolTipText = StringResolver.LookupString(2193);
    _previousMessageButton.Click += OnPreviousMessageClick;
    // 
    // _nextMessageButton
    // 
    _nextMessageButton.Image = Resources.Next;
    _nextMessageButton.Name = StringResolver.LookupString(2086);
    _nextMessageButton.Size = new Size(51, 20);
    _nextMessageButton.Text = StringResolver.LookupString(2093);
    _nextMessageButton.ToolTipText = StringResolver.LookupString(2088);
    _nextMessageButton.Click += OnNextMessageClick;
    // 
    // _tabPageErrors
    // 
    _tabPageErrors.Controls.Add(_errorList);
    _tabPageErrors.Location = new Point(4, 23);
    _tabPageErrors.Margin = new Padding(0);
    _tabPageErrors.Name = StringResolver.LookupString(2559);
    _tabPageErrors.Size = new Size(403, 328);
    _tabPageErrors.TabIndex = 2;
    _tabPageErrors.Text = StringResolver.LookupString(2501);
    _tabPageErrors.UseVisualStyleBackColor = true;
    // 
    // _errorList
    // 
    _errorList.Dock = DockStyle.Fill;
    _errorList.Location = new Point(0, 0);
    _errorList.Name = StringResolver.LookupString(2510);
    _errorList.Size = new Size(403, 328);
    _errorList.TabIndex = 0;
    // 
    // _tabPageSourceCode
    // 
    _tabPageSourceCode.Controls.Add(_syntaxEditor);
    _tabPageSourceCode.Location = new Point(4, 23);
    _tabPageSourceCode.Margin = new Padding(0);
    _tabPageSourceCode.Name = StringResolver.LookupString(2527);
    _tabPageSourceCode.Size = new Size(403, 328);
    _tabPageSourceCode.TabIndex = 0;
    _tabPageSourceCode.Text = StringResolver.LookupString(2465);
    _tabPageSourceCode.UseVisualStyleBackColor = true;
    // 
    // _syntaxEditor
    // 
    _syntaxEditor.BracketHighlightingInclusive = true;
    _syntaxEditor.BracketHighlightingVisible = true;
    _syntaxEditor.ContentDividersVisible = true;
    _syntaxEditor.Dock = DockStyle.Fill;
    document.AutoCaseCorrectEnabled = true;
    document.AutoCaseCorrectOnlyOnModification = true;
    document.AutoConvertTabsToSpaces = true;
    document.LineModificationMarkingEnabled = true;
    document.TabSize = 2;
    _syntaxEditor.Document = document;
    _syntaxEditor.Location = new Point(0, 0);
    _syntaxEditor.Margin = new Padding(0);
    _syntaxEditor.Name = StringResolver.LookupString(60654);
    _syntaxEditor.Size = new Size(403, 328);
    _syntaxEditor.TabIndex = 0;
    _syntaxEditor.ViewMouseHover += OnEditorViewMouseHover;
    _syntaxEditor.KeyUp += OnEditorKeyUp;
    // 
    // _tabControl
    // 
    _tabControl.Controls.Add(_tabPageSourceCode);
    _tabControl.Controls.Add(_tabPageErrors);
    _tabControl.Dock = DockStyle.Fill;
    _tabControl.ImageList = _imageList;
    _tabControl.Location = new Point(0, 25);
    _tabControl.Margin = new Padding(0);
    _tabControl.Multiline = true;
    _tabControl.Name = StringResolver.LookupString(2485);
    _tabControl.SelectedIndex = 0;
    _tabControl.ShowToolTips = true;
    _tabControl.Size = new Size(411, 355);
    _tabControl.TabIndex = 3;
    // 
    // _splitContainer
    // 
    _splitContainer.Dock = DockStyle.Fill;
    _splitContainer.FixedPanel = FixedPanel.Panel1;
    _splitContainer.Location = new Point(0, 0);
    _splitContainer.Margin = new Padding(0, 1, 0, 1);
    _splitContainer.Name = StringResolver.LookupString(44570);
    _splitContainer.Panel1.Controls.Add(_listSplitContainer);
    _splitContainer.Panel1.Controls.Add(_listToolStrip);
    _splitContainer.Panel2.Controls.Add(_tabControl);
    _splitContainer.Panel2.Controls.Add(_toolStrip);
    _splitContainer.Size = new Size(723, 380);
    _splitContainer.SplitterDistance = 311;
    _splitContainer.SplitterWidth = 1;
    _splitContainer.TabIndex = 6;
    // 
    // _listSplitContainer
    // 
    _listSplitContainer.Dock = DockStyle.Fill;
    _listSplitContainer.Location = new Point(0, 25);
    _listSplitContainer.Margin = new Padding(1, 2, 1, 2);
    _listSplitContainer.Name = StringResolver.LookupString(2489);
    _listSplitContainer.Orientation = Orientation.Horizontal;
    _listSplitContainer.Panel1.Controls.Add(_gridControl);
    _listSplitContainer.Panel2.Controls.Add(_descriptionMemo);
    _listSplitContainer.Size = new Size(311, 355);
    _listSplitContainer.SplitterDistance = 294;
    _listSplitContainer.SplitterWidth = 2;
    _listSplitContainer.TabIndex = 2;
    // 
    // _gridControl
    // 
    _gridControl.ContextMenuStrip = _gridContextMenu;
    _gridControl.Dock = DockStyle.Fill;
    _gridControl.EmbeddedNavigator.Margin = new Padding(1, 2, 1, 2);
    _gridControl.Location = new Point(0, 0);
    _gridControl.MainView = _gridView;
    _gridControl.Margin = new Padding(1, 2, 1, 2);
    _gridControl.Name = StringResolver.LookupString(2441);
    _gridControl.Size = new Size(311, 294);
    _gridControl.TabIndex = 2;
    _gridControl.ViewCollection.AddRange(new BaseView[] { _gridView });
    // 
    // _gridContextMenu
    // 
    _gridContextMenu.Name = StringResolver.LookupString(2463);
    _gridContextMenu.Size = new Size(61, 4);
    // 
    // _gridView
    // 
    _gridView.Columns.AddRange(new GridColumn[] { _nameColumn });
    _gridView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
    _gridView.GridControl = _gridControl;
    _gridView.Name = StringResolver.LookupString(47895);
    _gridView.NewItemRowText = StringResolver.LookupString(2408);
    _gridView.OptionsBehavior.AutoExpandAllGroups = true;
    _gridView.OptionsDetail.EnableMasterViewMode = false;
    _gridView.OptionsView.ShowGroupPanel = false;
    // 
    // _nameColumn
    // 
    _nameColumn.Caption = StringResolver.LookupString(33864);
    _nameColumn.FieldName = StringResolver.LookupString(33864);
    _nameColumn.Name = StringResolver.LookupString(2391);
    _nameColumn.Visible = true;
    _nameColumn.VisibleIndex = 0;
    // 
    // _descriptionMemo
    // 
    _descriptionMemo.Dock = DockStyle.Fill;
    _descriptionMemo.Location = new Point(0, 0);
    _descriptionMemo.Name = StringResolver.LookupString(2399);
    _descriptionMemo.Properties.NullText = StringResolver.LookupString(2336);
    _descriptionMemo.Properties.NullValuePrompt = StringResolver.LookupString(2336);
    _descriptionMemo.Properties.NullValuePromptShowForEmptyValue = true;
    _descriptionMemo.Properties.ShowNullValuePromptWhenFocused = true;
    _descriptionMemo.Size = new Size(311, 59);
    toolTipTitleItem.Text = StringResolver.LookupString(2367);
    toolTipItem.LeftIndent = 6;
    toolTipItem.Text = StringResolver.LookupString(2323);
    superToolTip.Items.Add(toolTipTitleItem);
    superToolTip.Items.Add(toolTipItem);
    _descriptionMemo.SuperTip = superToolTip;
    _descriptionMemo.TabIndex = 0;
    // 
    // _listToolStrip
    // 
    _listToolStrip.Items.AddRange(new ToolStripItem[]
    {
      _fileDropDownButton,
      _saveButton,
      _addButton,
      _deleteButton,
      _filterTextBox,
      _filterLabel
    });
    _listToolStrip.Location = new Point(0, 0);
    _listToolStrip.Name = StringResolver.LookupString(2757);
    _listToolStrip.Padding = new Padding(0);
    _listToolStrip.Size = new Size(311, 25);
    _listToolStrip.TabIndex = 1;
    // 
    // _fileDropDownButton
    // 
    _fileDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
    _fileDropDownButton.DropDownItems.AddRange(new ToolStripItem[]
    {
      _saveMenuItem,
      _importMenuItem,
      _exportMenuItem
    });
    _fileDropDownButton.Image = (Image)resources.GetObject(StringResolver.LookupString(2770));
    _fileDropDownButton.ImageTransparentColor = Color.Magenta;
    _fileDropDownButton.Name = StringResolver.LookupString(2723);
    _fileDropDownButton.Size = new Size(38, 22);
    _fileDropDownButton.Text = StringResolver.LookupString(2730);
    _fileDropDownButton.Visible = false;
    // 
    // _saveMenuItem
    // 
    _saveMenuItem.Image = Resources.save16;
    _saveMenuItem.Name = StringResolver.LookupString(2741);
    _saveMenuItem.ShortcutKeyDisplayString = "Ctrl+S"; // RegisterShortcut saves with Ctrl+S here; Mono gives a menu item's shortcut the keys of every window (the main window's Ctrl+S save)
    _saveMenuItem.Size = new Size(138, 22);
    _saveMenuItem.Text = StringResolver.LookupString(42837);
    // 
    // _importMenuItem
    // 
    _importMenuItem.Image = Resources.Import_Text_16x16;
    _importMenuItem.Name = StringResolver.LookupString(2749);
    _importMenuItem.Size = new Size(138, 22);
    _importMenuItem.Text = StringResolver.LookupString(2691);
    // 
    // _exportMenuItem
    // 
    _exportMenuItem.Image = Resources.Export_Text_16x16;
    _exportMenuItem.Name = StringResolver.LookupString(2697);
    _exportMenuItem.Size = new Size(138, 22);
    _exportMenuItem.Text = StringResolver.LookupString(2719);
    // 
    // _saveButton
    // 
    _saveButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    _saveButton.Image = Resources.save16;
    _saveButton.Name = StringResolver.LookupString(2661);
    _saveButton.Size = new Size(23, 22);
    _saveButton.Text = StringResolver.LookupString(2668);
    _saveButton.Click += OnSaveClick;
    // 
    // _addButton
    // 
    _addButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    _addButton.Image = Resources.Add;
    _addButton.Name = StringResolver.LookupString(53773);
    _addButton.Size = new Size(23, 22);
    _addButton.Text = StringResolver.LookupString(2636);
    // 
    // _deleteButton
    // 
    _deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    _deleteButton.Image = Resources.Delete_16x16;
    _deleteButton.Name = StringResolver.LookupString(53776);
    _deleteButton.Size = new Size(23, 22);
    _deleteButton.Text = StringResolver.LookupString(2599);
    // 
    // _filterTextBox
    // 
    _filterTextBox.Alignment = ToolStripItemAlignment.Right;
    _filterTextBox.Name = StringResolver.LookupString(2618);
    _filterTextBox.Overflow = ToolStripItemOverflow.Never;
    _filterTextBox.Size = new Size(100, 25);
    _filterTextBox.TextChanged += OnFilterTextChanged;
    // 
    // _filterLabel
    // 
    _filterLabel.Alignment = ToolStripItemAlignment.Right;
    _filterLabel.Name = StringResolver.LookupString(55322);
    _filterLabel.Size = new Size(30, 22);
    _filterLabel.Text = StringResolver.LookupString(2561);
    // 
    // CustomFunctionEditor
    // 
    AutoHidePortion = 0.4;
    AutoScaleDimensions = new SizeF(6f, 13f);
    AutoScaleMode = AutoScaleMode.Font;
    ClientSize = new Size(723, 380);
    Controls.Add(_splitContainer);
    DockAreas = DockAreas.Float | DockAreas.DockBottom;
    DoubleBuffered = true;
    Font = new Font(StringResolver.LookupString(44304), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
    HideOnClose = true;
    Margin = new Padding(0);
    Name = StringResolver.LookupString(2572);
    ShowHint = DockState.DockBottom;
    _toolStrip.ResumeLayout(false);
    _toolStrip.PerformLayout();
    _tabPageErrors.ResumeLayout(false);
    _tabPageSourceCode.ResumeLayout(false);
    _tabControl.ResumeLayout(false);
    _splitContainer.Panel1.ResumeLayout(false);
    _splitContainer.Panel1.PerformLayout();
    _splitContainer.Panel2.ResumeLayout(false);
    _splitContainer.Panel2.PerformLayout();
    ((ISupportInitialize)_splitContainer).EndInit();
    _splitContainer.ResumeLayout(false);
    _listSplitContainer.Panel1.ResumeLayout(false);
    _listSplitContainer.Panel2.ResumeLayout(false);
    ((ISupportInitialize)_listSplitContainer).EndInit();
    _listSplitContainer.ResumeLayout(false);
    ((ISupportInitialize)_gridControl).EndInit();
    ((ISupportInitialize)_gridView).EndInit();
    ((ISupportInitialize)_descriptionMemo.Properties).EndInit();
    _listToolStrip.ResumeLayout(false);
    _listToolStrip.PerformLayout();
    ResumeLayout(false);
  }

  #endregion

  #region Private types

  /// <summary>
  /// Per-class editor data kept in DynamicClass.Tag: the document, created lazily and dropped when
  /// references change, and whether it has unsaved changes.
  /// </summary>
  private class EditorState
  {
    public Document Document { get; set; }

    public bool IsModified { get; set; }
  }

  #endregion
}
