/*
 * Builds a panel of one or two Pane controls, each listing a folder of a FileSystemBase. The left
 * side is always this computer's personal folder; the right side, when there is a login, uses the
 * file system its LoginType picks. Every listing, change of directory, open and copy goes through
 * Pane.Run, which chains the work on that pane's own task, runs it on a worker thread and hands
 * the result back on the UI thread. The login's side does nothing until
 * SynchronizeConnectionSettings sets connectionHandedOn; its Reload then connects, asking for a
 * password through OnPasswordRequired when needed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using NLog;
using Rebex.IO;
using SecurePasswordTextBox;
using ZensaLor.Core;
using ZensaLor.Views.FileBrowser;

/// <summary>
/// The file browser's panel of one login: this computer's folders on the left, the login's (an FTP or SFTP server, or
/// a folder) on the right; without a login, this computer's only. A file opens into a tab with a double click (a
/// remote one is fetched into the file cache first); files are copied between the sides with the copy button or by
/// dragging them across.
/// </summary>
internal partial class FileDropTarget
{
    private static readonly Logger Log = LogManager.GetLogger("FileBrowser");

    private readonly LoginBrowserView view;
    private readonly ConnectionSettings settings;
    private readonly FileSystemBase fileSystem;
    private readonly Pane localPane;
    private readonly Pane remotePane;
    /// <summary>
    /// Set once by SynchronizeConnectionSettings and never cleared; until then Pane.Run on the
    /// login's side returns without doing any work, so nothing connects before the login is chosen.
    /// </summary>
    private bool connectionHandedOn;

    public FileDropTarget(AppContext context, LoginBrowserView view, ConnectionSettings settings)
    {
        this.view = view;
        this.settings = settings;
        // This computer's side starts in the user's personal folder, through a settings object of
        // its own, so the login's settings are not touched.
        var local = new ConnectionSettings { LoginType = LoginType.File, Directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) };
        localPane = new Pane(this, new LocalFileSystem(local), "This computer");
        // Without a login, fileSystem and remotePane stay null and there is no split; the members
        // below check for null because of this.
        if (settings == null)
        {
            Controls.Add(localPane);
            return;
        }

        // File logins list a folder of this computer, SFTP logins use SFTP, and every other login
        // type falls back to FTP.
        fileSystem = settings.LoginType == LoginType.File ? new LocalFileSystem(settings)
            : settings.LoginType == LoginType.SFTP ? new SftpFileSystem(settings) : (FileSystemBase)new FtpFileSystem(settings);
        fileSystem.LogWriter = new NLogWriter();
        fileSystem.OnPasswordRequired = OnPasswordRequired;
        remotePane = new Pane(this, fileSystem, settings.Description);
        // Each side knows the other so that copying and drag-and-drop can find the target pane.
        localPane.Other = remotePane;
        remotePane.Other = localPane;

        var split = new SplitContainer { Dock = DockStyle.Fill };
        split.Panel1.Controls.Add(localPane);
        split.Panel2.Controls.Add(remotePane);
        Controls.Add(split);
        // The splitter is set on Load, once the width is known, so both sides start at half the
        // width each.
        Load += (sender, e) => split.SplitterDistance = split.Width / 2;
    }

    /// <summary>Gets or sets whether the FTP client opens the data connections (passive mode); from the next connection on.</summary>
    public bool AllowPassiveFtp
    {
        get { return settings != null && settings.Passive; }
        set
        {
            // The configuration is saved only when the value really changes, not on every
            // assignment of the same value.
            if (settings == null || settings.Passive == value)
                return;
            settings.Passive = value;
            view.SaveConfiguration();
        }
    }

    public Rebex.LogLevel ConnectionLogLevel
    {
        // Without a login there is no file system to ask, so Error is reported and setting the
        // level does nothing.
        get { return fileSystem != null ? fileSystem.LogLevel : Rebex.LogLevel.Error; }
        set
        {
            if (fileSystem != null)
                fileSystem.LogLevel = value;
        }
    }

    public bool IsConnected
    {
        get { return fileSystem != null && fileSystem.IsConnected; }
    }

    /// <summary>Shows the login's folder: connects if need be, and lists again when <paramref name="synchronize"/>.</summary>
    public void SynchronizeConnectionSettings(bool synchronize)
    {
        // Must be set before ManualRefresh, or Pane.Run would skip the login pane's Reload. When
        // already connected and not asked to synchronize, the panes keep their listings.
        connectionHandedOn = true;
        if (synchronize || !IsConnected)
            ManualRefresh();
    }

    public void ManualRefresh()
    {
        localPane.Reload();
        remotePane?.Reload();
    }

    public void CloseConnection()
    {
        if (fileSystem == null)
            return;
        // A failed disconnect is only logged as a warning; the caller carries on.
        try
        {
            fileSystem.Disconnect();
        }
        catch (Exception exception)
        {
            Log.Warn("Could not disconnect from {0}: {1}", settings.Description, exception.Message);
        }
    }

    /// <summary>Opens a local file: with the viewing application if one is set, else into a tab.</summary>
    private void Open(string path)
    {
        string viewer = view.Configuration.ViewingApplication;
        if (!string.IsNullOrEmpty(viewer))
        {
            // The path is quoted so that a path with spaces reaches the viewer as one argument.
            Process.Start(viewer, "\"" + path + "\"");
            return;
        }

        // LocalPath is set first because OpenFile publishes whatever it holds.
        LocalPath = path;
        OpenFile();
    }

    // asked from the thread that connects
    private void OnPasswordRequired(object sender, PasswordRequiredEventArgs e)
    {
        // Invoke blocks the connecting thread until the dialog closes, so the user name, password
        // and Cancel are in e before the connection goes on.
        Invoke((Action)(() =>
        {
            using (var form = new Form { Text = settings.Description, FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(300, 120), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var user = new TextBox { Text = e.UserName, Location = new Point(80, 28), Width = 208 };
                var password = new SecureTextBox { PasswordChar = '*', Location = new Point(80, 56), Width = 208 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(132, 88) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(213, 88) };
                // The top label shows the error of the last attempt in dark red when there is one;
                // otherwise it asks the user to log in to the server.
                form.Controls.AddRange(new Control[]
                {
                    new Label { Text = e.LastError ?? "Log in to " + settings.Server, Location = new Point(8, 6), AutoSize = true, ForeColor = e.LastError != null ? Color.DarkRed : ForeColor },
                    new Label { Text = "User", Location = new Point(8, 31), AutoSize = true }, user,
                    new Label { Text = "Password", Location = new Point(8, 59), AutoSize = true }, password, ok, cancel
                });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Cancel is set when the dialog ends with anything other than OK. The trimmed user
                // name and the password are copied back either way.
                e.Cancel = form.ShowDialog(this) != DialogResult.OK;
                e.UserName = user.Text.Trim();
                e.Password = password.SecureText;
            }
        }));
    }

    private sealed class NLogWriter : Rebex.LogWriterBase
    {
        public override void Write(Rebex.LogLevel level, Type objectType, int objectId, string area, string message)
        {
            // Error and Debug keep their level; every other Rebex level is logged as Info.
            NLog.LogLevel mapped = level == Rebex.LogLevel.Error ? NLog.LogLevel.Error : level == Rebex.LogLevel.Debug ? NLog.LogLevel.Debug : NLog.LogLevel.Info;
            Log.Log(mapped, "{0} {1}: {2}", objectType.Name, area, message);
        }
    }

    /// <summary>One side of the panel: a folder of a file system, listed.</summary>
    private sealed class Pane : UserControl
    {
        private readonly FileDropTarget owner;
        private readonly TextBox pathBox = new TextBox { Dock = DockStyle.Top };
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, AllowDrop = true };
        private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 18 };
        private readonly string title;
        private string summary;
        /// <summary>
        /// The tail of this pane's work chain. Each Run appends to it, so work on one side never
        /// overlaps.
        /// </summary>
        private Task last = Task.FromResult(0);

        public Pane(FileDropTarget owner, FileSystemBase fileSystem, string title)
        {
            this.owner = owner;
            FileSystem = fileSystem;
            Dock = DockStyle.Fill;

            this.title = title;
            var tools = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            tools.Items.Add("Up", null, (sender, e) => ChangeDirectory(".."));
            tools.Items.Add("Refresh", null, (sender, e) => Reload());
            tools.Items.Add("Open", null, (sender, e) => OpenSelected());
            tools.Items.Add("Copy", null, (sender, e) => CopyToOther()).ToolTipText = "Copy the chosen files to the other side";
            pathBox.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    ChangeDirectory(pathBox.Text.Trim());
            };

            list.Columns.Add("Name", 200);
            list.Columns.Add("Size", 70, HorizontalAlignment.Right);
            list.Columns.Add("Modified", 120);
            list.ItemActivate += (sender, e) => OpenSelected();
            list.ItemDrag += OnItemDrag;
            // Only a drag that carries the other pane is accepted. Drags from this pane itself, or
            // from outside the panel, get no effect.
            list.DragEnter += (sender, e) => e.Effect = Other != null && e.Data.GetData(typeof(Pane)) == Other ? DragDropEffects.Copy : DragDropEffects.None;
            // Dropping here copies the other pane's chosen files into this pane's folder, the same
            // as pressing Copy on the other side.
            list.DragDrop += (sender, e) => Other.CopyToOther();

            Controls.Add(list);
            Controls.Add(pathBox);
            Controls.Add(tools);
            Controls.Add(status);
        }

        public FileSystemBase FileSystem { get; }

        /// <summary>The pane on the other side, if any.</summary>
        public Pane Other { get; set; }

        /// <summary>This computer's side lists itself when it first shows; the login's side waits for the login to be chosen.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The login's side lists itself only after SynchronizeConnectionSettings.
            if (this == owner.localPane)
                Reload();
        }

        public void Reload()
        {
            // ToList fetches the whole listing on the worker thread, so ShowItems on the UI thread
            // never touches the connection.
            Run("Listing", () => FileSystem.ListDirectory(null).ToList(), ShowItems);
        }

        private void ShowItems(List<FileSystemItem> items)
        {
            pathBox.Text = FileSystem.CurrentDirectory;
            list.BeginUpdate();
            list.Items.Clear();
            // The first row is '..' and has no Tag; SelectedFiles skips it, and OpenSelected
            // treats it as going up.
            list.Items.Add(new ListViewItem(".."));
            // Folders come first, because false sorts before true for !IsDirectory. Names then
            // follow in case-insensitive current-culture order.
            foreach (FileSystemItem item in items.OrderBy(i => !i.IsDirectory).ThenBy(i => i.Name, StringComparer.CurrentCultureIgnoreCase))
            {
                list.Items.Add(new ListViewItem(new[]
                {
                    item.IsDirectory ? "[" + item.Name + "]" : item.Name,
                    item.IsDirectory ? string.Empty : Util.FormatSize(item.Length),
                    item.LastWriteTime.HasValue ? item.LastWriteTime.Value.ToString("g") : string.Empty
                }) { Tag = item });
            }
            list.EndUpdate();
            // summary is kept so that Run can put it back in the status line after each later
            // piece of work.
            status.Text = summary = string.Format("{0}: {1} folders, {2} files", title, items.Count(i => i.IsDirectory), items.Count(i => !i.IsDirectory));
        }

        private void ChangeDirectory(string directory)
        {
            // Reload runs from done on the UI thread, so the new listing is queued behind the
            // change of directory.
            Run("Opening " + directory, () => FileSystem.ChangeDirectory(directory), path => Reload());
        }

        private IEnumerable<FileSystemItem> SelectedFiles
        {
            // Only rows of files are returned: '..' (no Tag) and folders are left out. The list is
            // taken at once, so later changes to the selection do not affect it.
            get { return list.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag as FileSystemItem).Where(i => i != null && !i.IsDirectory).ToList(); }
        }

        private void OpenSelected()
        {
            // Only the first chosen row is opened.
            ListViewItem chosen = list.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (chosen == null)
                return;
            var item = chosen.Tag as FileSystemItem;
            if (item == null || item.IsDirectory)
            {
                ChangeDirectory(item == null ? ".." : FileSystem.GetFullPath(item.Name));
                return;
            }

            string path = FileSystem.GetFullPath(item.Name);
            // The default tail size converted from kilobytes to bytes. The long multiplication
            // keeps large settings from overflowing int.
            long tail = owner.view.Configuration.DefaultTailSizeKiloBytes * 1024L;
            Run("Opening " + item.Name, () =>
            {
                // A file longer than the tail is opened from Length minus tail. For example, a 512
                // KB tail (524,288 bytes) on a 2,000,000-byte file starts at 1,475,712. A tail of
                // 0, or a shorter file, opens from the start.
                RemoteFile file = FileSystem.OpenFile(path, tail > 0 && item.Length > tail ? item.Length - tail : 0, true);
                // A partly fetched file is only logged and is still opened.
                if (file.LastError != null)
                    Log.Warn("{0} was fetched only in part: {1}", path, file.LastError.Message);
                return file.LocalFilePath;
            }, owner.Open);
        }

        /// <summary>Copies the chosen files into the other side's folder (a download or an upload), asking first about files there already.</summary>
        private void CopyToOther()
        {
            List<FileSystemItem> files = SelectedFiles.ToList();
            if (Other == null || files.Count == 0)
                return;

            // Duplicates are found by name in the other pane's listing as last shown; its file
            // system is not asked again.
            var present = new HashSet<string>(Other.list.Items.Cast<ListViewItem>().Select(i => i.Tag).OfType<FileSystemItem>().Select(i => i.Name));
            List<string> duplicates = files.Select(f => f.Name).Where(present.Contains).ToList();
            if (duplicates.Count > 0)
            {
                using (var form = new DuplicateFileForm { FileList = string.Join(Environment.NewLine, duplicates) })
                {
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;
                    // SkipExisting drops the files already there. Any other choice copies them
                    // all, and a download then replaces the local file, since FileMode.Create
                    // truncates it.
                    if (form.DuplicateFileHandlingMode == DuplicateFileHandlingMode.SkipExisting)
                        files.RemoveAll(f => present.Contains(f.Name));
                }
            }

            // The side that is not this computer's does the work: this pane for a download, the
            // other pane for an upload.
            bool download = this != owner.localPane;
            Pane remote = download ? this : Other;
            // Full paths are worked out on the UI thread before the work starts, from each pane's
            // current directory.
            var pairs = files.Select(f => new { From = FileSystem.GetFullPath(f.Name), To = Other.FileSystem.GetFullPath(f.Name) }).ToList();
            // Running on the remote pane's chain keeps the copy from overlapping that connection's
            // listings. Before the connection is handed on, nothing is copied.
            remote.Run(download ? "Downloading" : "Uploading", () =>
            {
                foreach (var pair in pairs)
                {
                    if (download)
                    {
                        // The FileShare flags let other programs keep the target open for reading,
                        // writing or deleting while it is written.
                        using (var target = new FileStream(pair.To, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
                            FileSystem.CopyFile(pair.From, target);
                    }
                    else
                    {
                        using (var source = new FileStream(pair.From, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            Other.FileSystem.PutFile(source, pair.To);
                    }
                }
                return pairs.Count;
            }, count => Other.Reload());
        }

        private void OnItemDrag(object sender, ItemDragEventArgs e)
        {
            if (!SelectedFiles.Any())
                return;
            var data = new DataObject();
            data.SetData(typeof(Pane), this);
            // Only this computer's side also offers FileDrop, because the login's paths are not
            // local files that other programs could open.
            if (this == owner.localPane)
                data.SetData(DataFormats.FileDrop, SelectedFiles.Select(f => FileSystem.GetFullPath(f.Name)).ToArray());
            DoDragDrop(data, DragDropEffects.Copy);
        }

        /// <summary>
        /// Does the work on a worker thread, after the pane's earlier work, then <paramref name="done"/> here. The login's
        /// side does nothing until the login browser has handed it the connection (SynchronizeConnectionSettings).
        /// </summary>
        private void Run<T>(string doing, Func<T> work, Action<T> done)
        {
            if (this == owner.remotePane && !owner.connectionHandedOn)
                return;
            status.Text = doing + "...";
            // Must be taken here, on the UI thread, so that the result handler comes back to it.
            TaskScheduler ui = TaskScheduler.FromCurrentSynchronizationContext();
            // The work follows the previous task whether or not that task failed, so one error
            // does not block the pane's later work. TaskScheduler.Default puts the work on the
            // thread pool.
            last = last.ContinueWith(previous => work(), TaskScheduler.Default).ContinueWith(task =>
            {
                // The pane may have been closed while the work ran; its controls are then left
                // alone.
                if (IsDisposed)
                    return;
                if (task.IsFaulted)
                {
                    // GetBaseException unwraps the task's AggregateException down to the error of
                    // the work itself.
                    Exception error = task.Exception.GetBaseException();
                    Log.Warn("{0} failed: {1}", doing, error.GetExceptionChain(false));
                    status.Text = error is LoginCanceledException ? "Login cancelled." : error.Message;
                    return;
                }
                // The status goes back to the last summary before done runs; a done that lists
                // again writes a new summary.
                status.Text = summary;
                done(task.Result);
            }, ui);
        }
    }
}
