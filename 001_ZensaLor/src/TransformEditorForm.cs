/*
 * Edits a list of HL7 transform rules, each with a path, an expression, a condition, a description
 * and an on/off flag, stored as indented JSON in .hl7x files. On load it reopens the last file; if
 * there is none it creates the demo default file under Documents\ZensaLor and opens it, or starts
 * an empty list when that default already exists. SetTransformFile subscribes to list and item
 * events so that every edit goes through ModifiedTransform, which enables quick save and, with
 * auto save on, rewrites the current file. OpenTransform and SaveTransform both update _file, the
 * caption, the recent list and the persisted settings. Test runs the rules as a workspace command,
 * and View applies them to a clone of the active message and shows the result in the text editor.
 */
#region

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Devexpress;
using ZensaLor.Properties;
using ZensaLor.Views.Transform;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Columns;
using NLog;

#endregion

sealed partial class TransformEditorForm : HideOnCloseDockContent
{
    /// <summary>
    /// Used for the load and recent-list failures below, which are logged rather than shown to the
    /// user.
    /// </summary>
    static readonly NLog.Logger _log = LogManager.GetLogger("HL7Transformer");
    
    /// <summary>
    /// Returned by Host; built from this form in the constructor.
    /// </summary>
    private readonly LoggingManager _docContext;
    /// <summary>
    /// Current rule list. It is replaced only through SetTransformFile, and the buttons and save
    /// code read it without a null check, so OnLoad must have set it first.
    /// </summary>
    private TransformFile _transforms;
    /// <summary>
    /// Path of the current file, or null while untitled. Quick save and auto save both depend on
    /// it.
    /// </summary>
    private string _file;
    /// <summary>
    /// Read once in the constructor, changed in place by the option menus and
    /// OpenTransform/SaveTransform, and written back by SaveSettings.
    /// </summary>
    private readonly ZensaLor.Common.TransformSettings _transformSettings;

    public TransformEditorForm(AppContext context, WeifenLuo.WinFormsUI.Docking.DockPanel panel)
        : base(context, panel)
    {
        InitializeComponent();
        Text = "{Untitled}";
        TabIcon = Resources.Transform;
        _transformSettings = AppHost.Settings.Get<ZensaLor.Common.TransformSettings>(SettingsRegistry.Transform, false);
        _docContext = new LoggingManager(this);
        // The recent-files menu shows only text, so its image and check margins are hidden.
        var dropDown = mnuRecent.DropDown as ToolStripDropDownMenu;
        if (dropDown != null)
        {
            dropDown.ShowImageMargin = false;
            dropDown.ShowCheckMargin = false;
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        mnuNewTransform.Click += mnuNewTransform_Click;
        mnuOpen.Click += mnuOpen_Click;
        saveToolStripButton.Click += saveToolStripButton_Click;
        mnuSaveAs.Click += mnuSaveAs_Click;
        mnuRecent.DropDownOpening += mnuRecent_DropDownOpening;
        mnuShowDescription.CheckedChanged += mnuShowDescription_CheckedChanged;
        addToolStripButton.Click += addToolStripButton_Click;
        runToolStripButton.Click += runToolStripButton_Click;
        _textEditor.WordWrapLines = true;

        // The CheckedChanged handler is attached first, so this assignment applies the saved
        // setting to the Description column, but only when it differs from the unchecked default.
        mnuShowDescription.Checked = _transformSettings.ShowDescriptions;

        //auto save option
        mnuAutoSave.CheckedChanged += mnuAutoSave_CheckedChanged;
        // The same ordering applies: a saved AutoSave of true fires the handler, which disables
        // quick save and sets its tooltip.
        mnuAutoSave.Checked = _transformSettings.AutoSave;
        helpToolStripButton.Click += (s, args) => HelpSystem.OpenWebsite("simple/transform/");
        
        // Declared outside the try so the catch can log which path failed.
        string tranformFile = null;
        try
        {
            //see if we have a previous recorded file
             tranformFile = _transformSettings.RecentFiles.LastOpenedFile;

            //validate it    
            if (!string.IsNullOrWhiteSpace(tranformFile) && File.Exists(tranformFile))
            {
                // Passing false makes read errors throw into the catch below, which logs them and
                // falls back to an empty list.
                OpenTransform(tranformFile, false);
            }
            else
            {
                //check for a default transform file
                tranformFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZensaLor", "default.hl7x");
                // The demo content is written only when the default file is missing; an existing
                // default file is not opened.
                if (!File.Exists(tranformFile))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(tranformFile));
                    File.WriteAllBytes(tranformFile,Resources.DemoTransform);
                    OpenTransform(tranformFile, false);
                }
                else
                {
                    NewTranform();
                }
            }
            
        }
        catch (Exception exception)
        {
            _log.Error("Failed to load last transform from {0}.  Error:  {1}", tranformFile, exception.GetExceptionChain());
            NewTranform();
        }
        
    }

  

    private void runToolStripButton_Click(object sender, EventArgs e)
    {
        var lookup = this.Workspace.Services.GetSingleton<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);
        // With no messages resolved for this form, Test does nothing.
        if (lookup.Messages == null)
        {
            return;
        }
        this.Workspace.Commands.Execute(new MessageTransformTask(this.Workspace, lookup.Messages, _transforms.Transforms));
    }

    private void addToolStripButton_Click(object sender, EventArgs e)
    {
        var lookup = this.Workspace.Services.GetSingleton<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);
        // The rules run on the clone rather than on lookup.Message.HL7Message itself, and the
        // changed text is shown in _textEditor.
        HL7Message msg = (HL7Message)lookup.Message.HL7Message.Clone();
        var pathResolver = new HL7PathResolver() {Resolver = msg};
        MessageTransformTask.ApplyTransforms(_transforms.Transforms, pathResolver);

        _textEditor.ShowMessage(new CachedHL7Message(null, msg.ToString(), -1));
    }

    private void mnuNewTransform_Click(object sender, EventArgs e)
    {
        NewTranform();
    }

    private void NewTranform()
    {
        // SetTransformFile runs first and _file is cleared afterwards, so a later save goes
        // through Save As.
        SetTransformFile(new TransformFile());
        _file = null;
        CaptionText = "{Untitled}";
    }

    void _dataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        ModifiedTransform();
    }

    /// <summary>
    /// Called for every list or item change. With auto save off it only enables quick save. With it
    /// on, it rewrites the file, but only when _file names an existing file, so an untitled list
    /// just stays marked as changed.
    /// </summary>
    private void ModifiedTransform()
    {
        SaveEnabled = true;
        if (!_transformSettings.AutoSave)
        {
            return;
        }

        //save as we go
        if (File.Exists(_file))
        {
            SaveTransform(_file);
        }
    }

    void saveToolStripButton_Click(object sender, EventArgs e)
    {
        // An untitled list has nowhere to quick save, so the Save As dialog is shown instead.
        if (string.IsNullOrEmpty(_file))
        {
            mnuSaveAs_Click(this, EventArgs.Empty);
            return;
        }
        SaveTransform(_file);
    }

    /// <summary>
    /// Starts the dialogs in the folder of the last opened file. It falls back to the Desktop when
    /// there is no last file, when the path has no folder part, or when that folder no longer
    /// exists.
    /// </summary>
    private string GetInitDirectory()
    {
        string lastFolder = _transformSettings.RecentFiles.LastOpenedFile;
        if (string.IsNullOrEmpty(lastFolder))
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        var folder = Path.GetDirectoryName(lastFolder);
        if (folder == null) return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        return Directory.Exists(folder) ? folder : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
    }

    private void mnuOpen_Click(object sender, EventArgs e)
    {
        var dlg = new OpenFileDialog { InitialDirectory = GetInitDirectory(), Multiselect = false, AutoUpgradeEnabled = true, Filter = "ZensaLorX Files (*.hl7x)|*.hl7x|All files (*.*)|*.*", Title = "Select ZensaLorX File" };
        if (dlg.ShowDialog(this) != DialogResult.OK) { return; }
        // True here, so a failed read shows a dialog instead of throwing.
        OpenTransform(dlg.FileName, true);
    }

    private void mnuSaveAs_Click(object sender, EventArgs e)
    {

        var dlg = new SaveFileDialog { InitialDirectory = GetInitDirectory(), OverwritePrompt = true, CheckPathExists = false, ValidateNames = true, AutoUpgradeEnabled = true, AddExtension = true, DefaultExt = "hl7x", Filter = "ZensaLorX Files (*.hl7x)|*.hl7x|All files (*.*)|*.*", Title = "Save ZensaLorX File" };
        if (dlg.ShowDialog(this) != DialogResult.OK) { return; }
        // SaveTransform also sets _file, so later quick saves and auto saves go to the chosen
        // path.
        SaveTransform(dlg.FileName);
    }

    void mnuRecent_DropDownOpening(object sender, EventArgs e)
    {
        try
        {
            // Rebuilt each time the menu opens, which also removes the designer's placeholder
            // item.
            mnuRecent.DropDownItems.Clear();
            foreach (var file in _transformSettings.RecentFiles.GetFileList())
            {
                var fileName = file;
                var item = new ToolStripMenuItem(RecentFileList.GetTrimmedFileName(fileName, 120))
                {
                    Tag = fileName,
                    DisplayStyle = ToolStripItemDisplayStyle.Text
                };
                // Paths longer than 120 characters are shown trimmed in the menu, with the full
                // path in the tooltip.
                if (fileName.Length > 120)
                {
                    item.ToolTipText = fileName;
                    item.AutoToolTip = true;
                }
                // The lambda captures this entry's path, so clicking an entry opens that file with
                // error dialogs on.
                item.Click += (s, args) => OpenTransform(fileName, true);
                mnuRecent.DropDownItems.Add(item);
            }
            if (mnuRecent.DropDownItems.Count == 0)
            {
                // This placeholder has no click handler.
                mnuRecent.DropDownItems.Add(new ToolStripMenuItem("(Empty)"));
            }

        }
        catch (Exception exception)
        {
            _log.Log(LogLevel.Error,"Failed to load recent file list.  Error: {0}", exception.GetExceptionChain());
        }
    }


    private void SaveSettings()
    {
        AppHost.Settings.Set<ZensaLor.Common.TransformSettings>(SettingsRegistry.Transform, _transformSettings, false);
    }

    private void OpenTransform(string fileName, bool showOpenMessageBoxOnFail)
    {
        try
        {
            // The share flags let other processes read, write or delete the file while it is open
            // here.
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.Read | FileShare.Write | FileShare.Delete))
            using (var reader = new StreamReader(stream))
            {
                var transforms = JsonConvert.DeserializeObject<TransformFile>(reader.ReadToEnd());
                // A file whose JSON deserializes to null is turned into an error, so it follows
                // the same failure path as unreadable JSON.
                if (transforms == null)
                    throw new InvalidDataException("The file does not contain any transforms.");
                // Current state changes only after deserialization succeeds, so a failed open
                // leaves the current list and _file as they were.
                SetTransformFile(transforms);
                _transformSettings.RecentFiles.Add(fileName);
                _file = fileName;
                SaveSettings();
                CaptionText = $"HL7 Transformer - {_file}";
                // A freshly opened file has no unsaved changes.
                SaveEnabled = false;
                gridView1.BestFitColumns(true);
            }
        }
        catch (Exception exception)
        {
            if (!showOpenMessageBoxOnFail)
                throw;

            MessageDialog.Show(this,
                string.Format("Could not read file:\n{0}\nDo you want to open a different file?", exception.GetExceptionChain()), "Retry?", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand);
        }
    }

    private void SaveTransform(string fileName)
    {
        // Repeats the write until it succeeds or the user chooses anything other than Retry.
        while (true)
        {
            try
            {
                // FileMode.Create truncates an existing file before the JSON is written.
                using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read | FileShare.Write | FileShare.Delete))
                using (var writer = new StreamWriter(stream))
                {
                    writer.Write(JsonConvert.SerializeObject(_transforms, Formatting.Indented));
                }

                // The recent list, _file and the settings change only after the write has
                // finished.
                _transformSettings.RecentFiles.Add(fileName);
                _file = fileName;
                CaptionText = $"HL7 Transformer - {_file}";
                
                //save as last opened
                SaveSettings();
                SaveEnabled = false;
                break;
            }
            catch (Exception exception)
            {

                var response = MessageDialog.Show(this,
               string.Format("Could not save :\n{0}\nTry saving again?", exception.GetExceptionChain()), "Retry?", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand);
                if (response != DialogResult.Retry)
                {
                    break;
                }
            }
        }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        // Ctrl+Up and Ctrl+Down move the current row like the arrow buttons. KeyPreview in the
        // designer lets the form see these keys first, and Handled stops further handling.
        if (e.Control)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    _transformGrid.MoveUp();
                    e.Handled = true;
                    return;
                case Keys.Down:
                    _transformGrid.MoveDown();
                    e.Handled = true;
                    return;
            }
        }
        base.OnKeyDown(e);
    }

    #region plumbing

    public override ConfigurableBase Host
    {
        get { return _docContext; }
    }

    /// <summary>
    /// Backed directly by the quick-save button's Enabled state.
    /// </summary>
    public bool SaveEnabled
    {
        get { return saveToolStripButton.Enabled; }
        set { saveToolStripButton.Enabled = value; }
    }

    /// <summary>
    /// Existing items are hooked here, and rows added later are hooked in _dataSource_AddingNew.
    /// ListChanged marks the list modified when rows are added, removed or moved.
    /// </summary>
    void SetTransformFile(TransformFile transforms)
    {
        _transforms = transforms;
        //add event handlers
        foreach (TransformItem item in _transforms.Transforms)
        {
            item.PropertyChanged += _dataSource_PropertyChanged;
        }
        _transforms.Transforms.ListChanged += _dataSource_ListChanged;
        _transforms.Transforms.AddingNew += _dataSource_AddingNew;

        // Bound after the handlers are attached, so the grid shows the list that is already being
        // watched.
        _transformGrid.DataSource = _transforms.Transforms;
    }

    void moveDownToolStripButton_Click(object sender, EventArgs e)
    {
        _transformGrid.MoveDown();

    }
    void moveUpToolStripButton_Click(object sender, EventArgs e)
    {
        _transformGrid.MoveUp();
    }

    #endregion

    void mnuShowDescription_CheckedChanged(object sender, EventArgs e)
    {
        // colSub is the Description column. Settings are written only when the value actually
        // changes.
        colSub.Visible = mnuShowDescription.Checked;
        if (_transformSettings.ShowDescriptions != mnuShowDescription.Checked)
        {
            _transformSettings.ShowDescriptions = mnuShowDescription.Checked;
            SaveSettings();
        }
    }

    void mnuAutoSave_CheckedChanged(object sender, EventArgs e)
    {
        if (_transformSettings.AutoSave != mnuAutoSave.Checked)
        {
            _transformSettings.AutoSave = mnuAutoSave.Checked;
            SaveSettings();
        }
        // With auto save on, quick save is disabled because ModifiedTransform saves after each
        // change, provided the file exists.
        if (_transformSettings.AutoSave)
        {
            saveToolStripButton.Enabled = false;
            saveToolStripButton.ToolTipText = "Transform will be quick saved after each change.";
        }
        else
        {
            saveToolStripButton.Enabled = true;
            saveToolStripButton.ToolTipText = "Manually save Transform.";
        }
    }

    void _dataSource_ListChanged(object sender, ListChangedEventArgs e)
    {
        ModifiedTransform();
    }

    void _dataSource_AddingNew(object sender, AddingNewEventArgs e)
    {
        // Supplies the object for a row added in the grid, with the change handler already
        // attached, so edits to new rows are saved like edits to loaded rows.
        TransformItem transform = new TransformItem();
        transform.PropertyChanged += _dataSource_PropertyChanged;
        e.NewObject = transform;
    }
}
