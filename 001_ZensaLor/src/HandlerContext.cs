/*
 * Lets the user pick a folder and filter its files, then hands the sorted list of found paths to
 * the caller. The constructor lays out the rows with AddRow and fills them from the stored
 * OpenFolderSettings; OnBrowse only changes the folder box. OnOk asks FileScanner for files by
 * type and, when a text is given, narrows them by content. Only a non-empty result stores the
 * choices and closes with OK; the caller then reads GetSelectedFiles, SourcePath, DisplayName and
 * UseCombinedFile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZensaLor.Common;
using ZensaLor.Views.OpenFolder;
using WeifenLuo.WinFormsUI.Docking;

/// <summary>
/// "Load From": chooses a folder and the files in it to load (by extension or regular expression, in subfolders,
/// holding a text), into one tab or a tab per file. The choices are kept in OpenFolderSettings.
/// </summary>
internal sealed class HandlerContext : DockableView
{
    /// <summary>
    /// Read once in the constructor and written back by OnOk, so the choices come back the next
    /// time the dialog opens.
    /// </summary>
    private readonly OpenFolderSettings settings;
    private readonly TextBox folderBox = new TextBox { Width = 330 };
    private readonly TextBox extensionsBox = new TextBox { Width = 330 };
    private readonly CheckBox regexCheck = new CheckBox { Text = "Regular expressions", AutoSize = true };
    private readonly CheckBox recursiveCheck = new CheckBox { Text = "Include subfolders", AutoSize = true };
    private readonly TextBox textBox = new TextBox { Width = 330 };
    private readonly CheckBox matchCaseCheck = new CheckBox { Text = "Match case", AutoSize = true };
    private readonly TextBox nameBox = new TextBox { Width = 330 };
    private readonly CheckBox combineCheck = new CheckBox { Text = "Load all files into one tab", AutoSize = true };
    private readonly Label resultLabel = new Label { AutoSize = true, ForeColor = Color.DarkRed };
    /// <summary>
    /// Full paths found by the last OK press; starts empty and is never null, since it is only
    /// replaced by a ToList result.
    /// </summary>
    private List<string> files = new List<string>();

    public HandlerContext(AppContext context, DockPanel dockPanel)
        : base(context, dockPanel)
    {
        settings = context.Settings.ReadValue(SettingsRegistry.OpenFolder, false);
        Text = "Load From Folder";
        IsLocked = true;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MinimizeBox = MaximizeBox = ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new Size(530, 300);
        // Stays Cancel until OnOk sets OK, so closing the dialog any other way reports Cancel to
        // the caller.
        DialogResult = DialogResult.Cancel;

        var browse = new Button { Text = "Browse...", AutoSize = true };
        browse.Click += OnBrowse;
        var ok = new Button { Text = "OK", Location = new Point(360, 265) };
        ok.Click += OnOk;
        var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(445, 265) };
        AcceptButton = ok;
        CancelButton = cancel;
        int y = 12;
        AddRow("Folder:", folderBox, ref y, browse);
        AddRow("File types:", extensionsBox, ref y, null);
        AddRow(string.Empty, regexCheck, ref y, recursiveCheck);
        AddRow("Containing:", textBox, ref y, null);
        AddRow(string.Empty, matchCaseCheck, ref y, null);
        AddRow("Tab name:", nameBox, ref y, null);
        AddRow(string.Empty, combineCheck, ref y, null);
        // After seven rows y is 12 + 7 × 30 = 222, so the result label sits at 226, just below the
        // last check box.
        resultLabel.Location = new Point(12, y + 4);
        Controls.AddRange(new Control[] { resultLabel, ok, cancel });

        folderBox.Text = settings.Folder;
        extensionsBox.Text = settings.Extensions;
        regexCheck.Checked = settings.UseRegex;
        recursiveCheck.Checked = settings.Recursive;
        textBox.Text = settings.SearchText;
        matchCaseCheck.Checked = settings.MatchCase;
        combineCheck.Checked = settings.UseCombinedFile;
    }

    /// <summary>The folder the files were found in.</summary>
    public string SourcePath => folderBox.Text;

    /// <summary>The name of the new tab (empty: named after its files).</summary>
    public string DisplayName => nameBox.Text.Trim().Length > 0 ? nameBox.Text.Trim() : null;

    /// <summary>All files go into one tab (else a tab per file).</summary>
    public bool UseCombinedFile => combineCheck.Checked;

    /// <summary>
    /// Returns the list from the last OK press, sorted by path ignoring case; before any OK it is
    /// empty.
    /// </summary>
    public List<string> GetSelectedFiles()
    {
        return files;
    }

    /// <summary>
    /// Puts the label at x 12 and the control at x 90 on row y, with an optional extra control 8
    /// pixels to its right; a button is raised one pixel to line up with the text box. Then moves y
    /// down 30 for the next row.
    /// </summary>
    private void AddRow(string label, Control control, ref int y, Control extra)
    {
        Controls.Add(new Label { Text = label, AutoSize = true, Location = new Point(12, y + 3) });
        control.Location = new Point(90, y);
        Controls.Add(control);
        if (extra != null)
        {
            extra.Location = new Point(control.Right + 8, y - (extra is Button ? 1 : 0));
            Controls.Add(extra);
        }

        y += 30;
    }

    private void OnBrowse(object sender, EventArgs e)
    {
        // The browser opens at the folder already typed, and the folder box changes only when the
        // user confirms with OK.
        using (var dialog = new FolderBrowserDialog { SelectedPath = folderBox.Text, ShowNewFolderButton = false })
        {
            if (FolderBrowserLauncher.ShowFolderBrowser(dialog, this) == DialogResult.OK)
                folderBox.Text = dialog.SelectedPath;
        }
    }

    /// <summary>Finds the files; the dialog closes when there are some.</summary>
    private void OnOk(object sender, EventArgs e)
    {
        try
        {
            var scanner = new FileScanner();
            var found = scanner.FindMatchingFiles(folderBox.Text, extensionsBox.Text, regexCheck.Checked, recursiveCheck.Checked);
            // An empty Containing box skips the content search, so every file of the chosen types
            // is kept.
            if (textBox.Text.Length > 0)
                found = scanner.FindFilesWithMatchingText(found, textBox.Text, regexCheck.Checked, matchCaseCheck.Checked);
            // Full paths are sorted without regard to case, so "A.hl7" comes before "b.hl7".
            files = found.Select(file => file.FullName).OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToList();
        }
        catch (Exception ex) when (ex is IOException || ex is ArgumentException || ex is UnauthorizedAccessException)
        {
            // A bad folder, pattern or access right shows its message under the rows and keeps the
            // dialog open, with the earlier list left as it was.
            resultLabel.Text = ex.Message;
            return;
        }

        // No match also keeps the dialog open; files now holds the empty list.
        if (files.Count == 0)
        {
            resultLabel.Text = "No file in the folder matches.";
            return;
        }

        // The choices are stored only after a search found files, so a failed attempt leaves the
        // saved settings untouched.
        settings.Folder = folderBox.Text;
        settings.Extensions = extensionsBox.Text;
        settings.UseRegex = regexCheck.Checked;
        settings.Recursive = recursiveCheck.Checked;
        settings.SearchText = textBox.Text;
        settings.MatchCase = matchCaseCheck.Checked;
        settings.UseCombinedFile = combineCheck.Checked;
        Workspace.Settings.StoreValue(SettingsRegistry.OpenFolder, settings, false);
        DialogResult = DialogResult.OK;
        Close();
    }
}
