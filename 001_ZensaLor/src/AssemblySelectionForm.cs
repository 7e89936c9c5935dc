/*
 * Lets the user choose assembly references for a DynamicClass from three lists: the current
 * selection (seeded from its GAC and plain references), DLLs in the plugin directory, and
 * assemblies enumerated from the assembly cache. Three toolbar buttons act as tabs, and
 * SetGridSelection binds the grid to the checked tab's list, building the plugin or cache list on
 * first use. Entries found in the selection are reused by the other lists, and checking a row
 * copies its state into the selection by assembly name. Callers read the Selected* properties
 * after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ZensaLor.Common.Controls;
using ZensaLor.Core;
using ZensaLor.Properties;
using NLog;

internal sealed partial class AssemblySelectionForm : Form
{
  private static readonly Logger _logger = LogManager.GetLogger("Dialog_Reference");
  /// <summary>
  /// DLLs from the plugin directory plus files added through the open-file dialog; filled once by
  /// BuildGrid_BuildAll.
  /// </summary>
  private readonly BindableList<AssemblyFile> _bindToPlugin = new BindableList<AssemblyFile>();
  /// <summary>
  /// The working selection returned by SelectedReferences; the other lists reuse its objects or
  /// copy their checked state into it by assembly name.
  /// </summary>
  private readonly BindableList<AssemblyFile> _bindToBinding = new BindableList<AssemblyFile>();
  /// <summary>
  /// Static, so the slow cache enumeration runs once per process and its entries persist between
  /// dialogs.
  /// </summary>
  private static readonly BindableList<AssemblyFile> _bindToUser = new BindableList<AssemblyFile>();
  /// <summary>
  /// Filtered copy of the active tab's list, bound only while the filter box has text.
  /// </summary>
  private readonly BindableList<AssemblyFile> _bindVirtualList = new BindableList<AssemblyFile>();

  private readonly List<ToolStripButton> _buttonList;
  /// <summary>
  /// Both colours are read from designer state: the initially checked button's highlight and an
  /// unchecked button's default; Button_Click reuses them.
  /// </summary>
  private readonly Color _lightBlue;
  private readonly Color _lightGray;
  private readonly DynamicClass _dynamicClass;
  /// <summary>
  /// Created on the first add and reused by later clicks.
  /// </summary>
  private OpenFileDialog _openFileDialog;

  public AssemblySelectionForm(DynamicClass dynamicClass)
  {
    _dynamicClass = dynamicClass;
    InitializeComponent();
    _loadingLabel.Visible = false;

    // The designer defines the columns with DataPropertyName bindings; auto-generation would add a
    // column for every AssemblyFile property.
    _referenceGrid.AutoGenerateColumns = false;

    _lightBlue = _button_Selected.BackColor;
    _lightGray = _button_UserDefined.BackColor;
    _buttonList = new List<ToolStripButton> {_button_Selected, _allAssemblies, _button_UserDefined};
    foreach (var button in _buttonList)
    {
      button.Click += Button_Click;
    }


    _toolStripTextBox1_filterBox.TextChanged += Filter_Activate;


    //Set selection to false on all.
    _bindToUser.ForEach(dr => dr.Selected = false);

    // Every existing reference starts checked.
    foreach (var reference in _dynamicClass.GacReferences.Concat(_dynamicClass.References))
    {
      reference.Selected = true;
      _bindToBinding.Add(reference);
    }

    // This event fires as soon as a checkbox is clicked, before the cell loses focus, so the bound
    // Selected value updates at once.
    _referenceGrid.CurrentCellDirtyStateChanged += Handle_CellCheck_Activate;

    DialogResult = DialogResult.OK;
  }

  /// <summary>
  /// Commits the pending checkbox edit, then mirrors the row's state into _bindToBinding, adding
  /// the assembly there if no entry has that name.
  /// </summary>
  private void Handle_CellCheck_Activate(object sender, EventArgs e)
  {
    if (_referenceGrid.IsCurrentCellDirty == false)
      return;
    _referenceGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
    if (_referenceGrid.CurrentRow == null)
      return;
    var asmFile = (AssemblyFile)_referenceGrid.CurrentRow.DataBoundItem;
    SyncAssemblyFileAndFileName(_bindToBinding, asmFile, asmFile.Selected);
  }

  /// <summary>
  /// Clicking the already checked button does nothing; otherwise it takes the highlight, the others
  /// are cleared, and the grid is rebound to the new tab's list.
  /// </summary>
  private void Button_Click(object sender, EventArgs eventArgs)
  {
    var currentButton = (ToolStripButton)sender;
    if (currentButton.Checked)
      return;
    currentButton.BackColor = _lightBlue;
    currentButton.Checked = true;

    foreach (var button in _buttonList.Where(button => button != currentButton))
    {
      button.BackColor = _lightGray;
      button.Checked = false;
    }
    SetGridSelection();
  }

  protected override void OnLoad(EventArgs e)
  {
    base.OnLoad(e);
    // _button_Selected is checked in the designer, so the first view shows the current selection.
    SetGridSelection();
  }

  #region Public result interface.

  /// <summary>
  /// Lazy queries: they reflect the Selected flags at the moment they are enumerated.
  /// </summary>
  public IEnumerable<AssemblyFile> SelectedReferences => _bindToBinding.Where(d => d.Selected);

  public IEnumerable<AssemblyFile> SelectedPlugins => _bindToPlugin.Where(d => d.Selected);

  public IEnumerable<AssemblyFile> SelectedGac => _bindToUser.Where(d => d.Selected);

  #endregion

  #region Grid Interactablity

  /// <summary>
  /// Only the plugin list loses the entry, and only when the row's Tag is an AssemblyFile.
  /// </summary>
  private void RemoveListOnDeleted(object sender, DataGridViewRowEventArgs e)
  {
    var currentRow = e.Row.Tag as AssemblyFile;
    if (currentRow != null)
      _bindToPlugin.Remove(currentRow);
  }

  private void Button_OK_OnClick(object sender, EventArgs e)
  {
    DialogResult = DialogResult.OK;
    Close();
  }

  /// <summary>
  /// Each chosen file is loaded, cached, and added checked to both the plugin and selection lists.
  /// </summary>
  private void AddReferencesClicked(object sender, EventArgs e)
  {
    //get files using dialog
    if (_openFileDialog == null)
    {
      _openFileDialog = new OpenFileDialog
      {
        CheckPathExists = true,
        ReadOnlyChecked = true,
        CheckFileExists = true,
        Multiselect = true,
        AutoUpgradeEnabled = true,
        Filter = SpyStrings.References_add_allowed,
        Title = SpyStrings.References_dialog_caption
      };
    }
    var dialogResult = _openFileDialog.ShowDialog(this);
    if (dialogResult != DialogResult.OK)
      return;
    if (string.IsNullOrEmpty(_openFileDialog.FileName))
      return;

    // Failures are collected so one bad file does not stop the rest; the builder exists only after
    // a failure, so the message box appears only then.
    StringBuilder sb = null;
    foreach (var fileName in _openFileDialog.FileNames)
    {
      try
      {
        var asm = new AssemblyFile(fileName);
        AssemblyResolver.Instance.CacheAssembly(asm, null);
        // Runs before the merge: if the new file went into an empty plugin list first, the nonzero
        // count would make BuildGrid_BuildAll skip the directory scan.
        BuildGrid_BuildAll();
        SyncAssemblyFileAndFileName(_bindToPlugin, asm);
        SyncAssemblyFileAndFileName(_bindToBinding, asm);
      }
      catch (Exception ex)
      {
        if (sb == null)
          sb = new StringBuilder(SpyStrings.References_add_unable);
        sb.AppendLine(ex.GetExceptionChain());
      }
    }
    if (sb != null)
      MessageDialog.Show(this, sb.ToString(), SpyStrings.References_message_caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

    //set the grid
    SetGridSelection();
  }

  #endregion

  #region Grid Building

  /// <summary>
  /// Matches by exact AssemblyNameString equality; an existing entry keeps its object and only gets
  /// the new flag, otherwise asm itself is added.
  /// </summary>
  private void SyncAssemblyFileAndFileName(BindableList<AssemblyFile> bindingList, AssemblyFile asm, bool selected = true)
  {
    var current = bindingList.FirstOrDefault(d => d.AssemblyNameString == asm.AssemblyNameString);
    if (current == null)
    {
      bindingList.Add(current = asm);
    }
    current.Selected = selected;
  }

  /// <summary>
  /// Empty text restores the active tab's full list; otherwise that list is filtered into
  /// _bindVirtualList, sorted, and bound, with the finally block rebinding even if filtering
  /// throws.
  /// </summary>
  private void Filter_Activate(object sender, EventArgs e)
  {
    var len = _toolStripTextBox1_filterBox.Text.Length;

    if (len == 0)
    {
      SetGridSelection();
      _bindVirtualList.Clear();
      return;
    }
    try
    {
      var userListSelected = _button_UserDefined.Checked;
      // The checked tab decides the source: Selected, then User Defined, else the plugin list.
      var baseList = _button_Selected.Checked
        ? _bindToBinding
        : userListSelected
        ? _bindToUser
        : _bindToPlugin;
      _referenceGrid.SuspendLayout();
      _referenceGrid.DataSource = null;
      _bindVirtualList.Clear();
      _bindVirtualList.AddRange(baseList.Where(Where_Filter));
      SetGridSelection(_bindVirtualList);
    }
    finally
    {
      _referenceGrid.DataSource = _bindVirtualList;
      _referenceGrid.ResumeLayout();
    }
  }

  /// <summary>
  /// Binds the grid to the checked tab's list, building that list on first use and sorting it
  /// first.
  /// </summary>
  private void SetGridSelection()
  {
    try
    {
      _referenceGrid.SuspendLayout();
      if (_button_Selected.Checked)
      {
        // Rows may be deleted on the selection and plugin tabs but not on the cache tab.
        _referenceGrid.AllowUserToDeleteRows = true;
        // Unbinding first keeps the clear-and-refill in the sort from updating the grid row by
        // row.
        _referenceGrid.DataSource = null;

        SetGridSelection(_bindToBinding);

        _referenceGrid.DataSource = _bindToBinding;
      }
      else if (_button_UserDefined.Checked)
      {
        _referenceGrid.AllowUserToDeleteRows = false;
        _referenceGrid.DataSource = null;

        BuildGrid_BuildFromCache();
        SetGridSelection(_bindToUser);
        _referenceGrid.DataSource = _bindToUser;
      }
      else
      {
        _referenceGrid.AllowUserToDeleteRows = true;
        _referenceGrid.DataSource = null;

        BuildGrid_BuildAll();
        SetGridSelection(_bindToPlugin);
        _referenceGrid.DataSource = _bindToPlugin;

        if (_bindToPlugin.Count == 0)
        {
          // Shown when the plugin directory yielded no loadable DLLs.
          _infoText.Text = SpyStrings.References_add_helpText;
        }
      }
    }
    finally
    {
      _referenceGrid.ResumeLayout();
    }
  }

  /// <summary>
  /// Reads directory to build initial selected list (using AsmCache takes forever).
  /// </summary>
  private void BuildGrid_BuildAll()
  {
    // A nonempty list means it was already built.
    if (_bindToPlugin.Count > 0)
      return;
    //build up a dictionary to set selection.
    var previouslySelectedReferences =
      _bindToBinding
        .Distinct(x => x.AssemblyNameString)
        .ToDictionary(pr => pr.AssemblyNameString, pr => pr, StringComparer.OrdinalIgnoreCase);

    //don't use our assembly cache;since it takes FOREVER.
    var newFiles = new Dictionary<string, AssemblyFile>(1000, StringComparer.OrdinalIgnoreCase);
    // Only top-level *.dll files are read; for names seen twice the first file wins, and files
    // that fail to load are logged and skipped. When a name is already in the selection, that
    // object is listed instead, so checking it here changes the selection directly.
    var userFiles = Directory.GetFiles(AssemblyResolver.PluginDirectory, "*.dll", SearchOption.TopDirectoryOnly);
    foreach (var userFile in userFiles)
    {
      try
      {
        var asmFile = new AssemblyFile(userFile);
        if (newFiles.ContainsKey(asmFile.AssemblyNameString) == false)
        {
          AssemblyFile oldAsmFile;
          newFiles.Add(asmFile.AssemblyNameString,
            previouslySelectedReferences.TryGetValue(asmFile.AssemblyNameString, out oldAsmFile)
              ? oldAsmFile
              : asmFile);
        }
      }
      catch (Exception e)
      {
        _logger.Warn("Unable to load assembly from local directory ({0}). Error: ({1})", userFile, e.GetExceptionChain());
      }
    }
    _bindToPlugin.AddRange(newFiles.Values);
  }

  /// <summary>
  /// Same merge as BuildGrid_BuildAll, but over the assembly cache enumeration; the static list
  /// means this runs once per process.
  /// </summary>
  private void BuildGrid_BuildFromCache()
  {
    if (_bindToUser.Count > 0)
      return;

    //build up a dictionary to set selection.
    var previouslySelectedReferences =
      _bindToBinding
        .Distinct(x => x.AssemblyNameString)
        .ToDictionary(kvp => kvp.AssemblyNameString, kvp => kvp, StringComparer.OrdinalIgnoreCase);

    var newFiles = new Dictionary<string, AssemblyFile>(1000, StringComparer.OrdinalIgnoreCase);
    try
    {
      var assemblyLocated = 0;
      _loadingLabel.Visible = true;
      // The loop blocks the UI thread, so the label is painted before it starts.
      _loadingLabel.Refresh();
      var timer = Stopwatch.StartNew();

      var enumerator = new AssemblyCacheEnum(null);
      while (true)
      {
        var assemblyInfo = enumerator.GetNextAssembly();
        if (assemblyInfo == null)
        {
          break;
        }

        var parsedName = new AssemblyName(assemblyInfo);
        // Satellite resource assemblies are left out.
        if (parsedName.Name.EndsWith(".resources", StringComparison.InvariantCultureIgnoreCase))
        {
          continue;
        }

        //add that file to our cache
        var asmStr = AssemblyCache.QueryAssemblyInfo(assemblyInfo);
        var asmFile = new AssemblyFile(asmStr);
        if (newFiles.ContainsKey(asmFile.AssemblyNameString) == true)
          continue;
        AssemblyFile asmOld;
        if (previouslySelectedReferences.TryGetValue(asmFile.AssemblyNameString, out asmOld))
        {
          newFiles.Add(asmFile.AssemblyNameString, asmOld);
        }
        else
        {
          newFiles.Add(asmFile.AssemblyNameString, asmFile);
        }
        // Progress updates at most every 500 ms; countDot cycles 1, 2, 3, padded with spaces to
        // three characters (".  ", ".. ", "..."). DoEvents repaints but also lets other handlers
        // run mid-loop.
        if (timer.ElapsedMilliseconds <= 500)
          continue;

        timer.Restart();
        var countDot = assemblyLocated % 3 + 1;
        _loadingLabel.Text = String.Format(SpyStrings.References_load_progress, newFiles.Count, new String('.', countDot), new string(' ', 3 - countDot));
        Application.DoEvents();
        assemblyLocated += 1;
      }
      // Results are added only after a full enumeration; on an exception nothing is added, so the
      // count stays 0 and the next visit retries.
      _bindToUser.AddRange(newFiles.Values);
      return;
    }
    catch (Exception e)
    {
      _logger.Warn(SpyStrings.References_load_error, e.GetExceptionChain());
    }
    finally
    {
      _loadingLabel.Visible = false;
    }
  }

  /// <summary>
  /// True when the filter text occurs in Name or, if set, CompanyName, ignoring case; "xml" matches
  /// "System.Xml".
  /// </summary>
  private bool Where_Filter(AssemblyFile refer)
  {
      var tbi = _toolStripTextBox1_filterBox.Text;
      var ind1 = refer.Name.IndexOf(tbi, StringComparison.InvariantCultureIgnoreCase);
      var ind2 = 0;
      if (ind1 >= ind2)
              return true;
          if (!string.IsNullOrEmpty(refer.CompanyName))
          {
            if (refer.CompanyName.IndexOf(tbi, StringComparison.InvariantCultureIgnoreCase) >= 0)
              return true;

          }

      return false;

      }
  

  /// <summary>
  /// Sorts in place, checked entries first, then by name: [B unchecked, A checked, C checked]
  /// becomes A, C, B.
  /// </summary>
  private void SetGridSelection(IList<AssemblyFile> dynamicList)
  {
    var orderedList = dynamicList
      .OrderByDescending(d => d.Selected)
      .ThenBy(d => d.AssemblyNameString)
      .ToList();
    dynamicList.Clear();
    dynamicList.AddRange(orderedList);
  }


  private void OnSelectionChanged(object sender, EventArgs e)
  {
    // Cleared first so a row with no bound AssemblyFile leaves the panel empty.
    _infoText.Clear();
    _infoText.Refresh();
    var bindingList = _referenceGrid.DataSource as BindableList<AssemblyFile>;
    if (bindingList == null)
      return;
    if (_referenceGrid.CurrentRow == null)
      return;
    var result = _referenceGrid.CurrentRow.DataBoundItem as AssemblyFile;
    if (result == null)
      return;
    BuildTextBox(result);
    _referenceGrid.Refresh();
  }

  #endregion

  #region TextBox Building

  /// <summary>
  /// Entries with an Error show it as plain text; others load details and are shown as a minimal
  /// RTF document of bold headers and values.
  /// </summary>
  private void BuildTextBox(AssemblyFile asm)
  {
    if (string.IsNullOrEmpty(asm.Error))
    {
      asm.LoadDetail();
      var infoText = new StringBuilder(@"{\rtf1");
      BuildTextBox_AppendLine(infoText, "Product: ", asm.Name);
      BuildTextBox_AppendLine(infoText, "Company: ", asm.CompanyName);

      BuildTextBox_AppendLine(infoText, "Assembly Version: ", asm.AssemblyVersion);
      BuildTextBox_AppendLine(infoText, "File Version: ", asm.FileVersion);
      if (asm.BuildDateTime != null)
        BuildTextBox_AppendLine(infoText, "Build Date: ", asm.BuildDateTime.Value.ToLongDateString());

      infoText.Append("}");
      _infoText.Rtf = infoText.ToString();
    }
    else
    {
      _infoText.Text = asm.Error;
    }
  }

  /// <summary>
  /// Appends "{\b header}\line", then the value and, unless appendLine is false, another "\line".
  /// </summary>
  private void BuildTextBox_AppendLine(StringBuilder stringbuilder, string headerText, string info, bool appendLine = true)
  {
    stringbuilder.Append(@"{\b ");
    stringbuilder.Append(headerText)
      .Append(@"}")
      .AppendLine(@"\line ")
      .Append(info);
    if (appendLine)
      stringbuilder.AppendLine(@"\line ");
  }

  #endregion

  #region Disposing

  /// <summary>Clean up any resources being used.</summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #endregion

}
