using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Properties;

namespace ZensaLor.Views.OpenFolder
{
    #region FileScannerStatusEventArgs Support Class

    /// <summary>
    /// EventArgs for FileScanner status update events.
    /// </summary>
    public class FileScannerStatusEventArgs : EventArgs
    {
        private readonly Stopwatch _stopwatch = new Stopwatch();

        private readonly List<Exception> _errors = new List<Exception>();
        private FileSystemInfo _currentFileSystemInfo;
        private int _filesProcessed;
        private int _filesMatched;
        private int _percentCompleted;

        /// <summary>
        /// Constructs a new FileScannerStatusEventArgs.
        /// </summary>
        public FileScannerStatusEventArgs()
        {
            // Timing starts when the args are created, so the first throttled update comes about
            // 100 ms after the scan starts.
            Stopwatch.Restart();
        }

        /// <summary>
        /// The Stopwatch used to throttle event dispatch.
        /// </summary>
        public Stopwatch Stopwatch
        {
            get { return _stopwatch; }
        }

        /// <summary>
        /// Gets or sets the most recent FileSystemInfo that is being evaluated.
        /// </summary>
        public FileSystemInfo CurrentFileSystemInfo
        {
            get { return _currentFileSystemInfo; }
            set { _currentFileSystemInfo = value; }
        }

        /// <summary>
        /// The total number of files processed.
        /// </summary>
        public int FilesProcessed
        {
            get { return _filesProcessed; }
            set { _filesProcessed = value; }
        }

        /// <summary>
        /// The number of files that matched the current criteria.
        /// </summary>
        public int FilesMatched
        {
            get { return _filesMatched; }
            set { _filesMatched = value; }
        }

        /// <summary>
        /// The percentage of total processing completed.
        /// </summary>
        public int PercentCompleted
        {
            get { return _percentCompleted; }
            set { _percentCompleted = value; }
        }

        /// <summary>
        /// The list of errors encountered thus far.
        /// </summary>
        public List<Exception> Errors
        {
            get { return _errors; }
        }
    }

    #endregion 

    /// <summary>
    /// Enables scanning of files for matches based on specific criteria.
    /// </summary>
    public class FileScanner
    {
        /// <summary>
        /// Occurs for each processed file.
        /// </summary>
        public EventHandler<FileScannerStatusEventArgs> OnStatus;

        /// <summary>
        /// The scanner never resets this flag, so a reused instance stays cancelled until a caller
        /// clears it.
        /// </summary>
        private bool _cancel;

        /// <summary>
        /// Gets or sets a value indicating whether the user has requested cancellation.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        /// <summary>
        /// Search the directory for all matches
        /// </summary>
        /// <param name="directory">The directory to search in</param>
        /// <param name="extensions">As a string list of additional extensions or as a Regular Expression</param>
        /// <param name="useRegex"></param>
        /// <param name="recursive">Enables or disables recursion into subdirectories</param>
        /// <returns>A List of FileInfo objectts for all files that match the criteria.</returns>
        public List<FileInfo> FindMatchingFiles(string directory, string extensions, bool useRegex, bool recursive)
        {
            // Verify we have a valid directory where we are supposed to start looking for files.
            var directoryInfo = new DirectoryInfo(directory);
            if (!directoryInfo.Exists)
                throw new DirectoryNotFoundException(directory);

            var foundFiles = new List<FileInfo>(10000);
            // One args instance is shared by every recursive call, so the counters and Errors grow
            // across the whole tree. Handlers receive this same object each time and see it keep
            // changing.
            var args = new FileScannerStatusEventArgs();

            // Create the extension match criteria.
            IMatcher matcher = useRegex
                ? (IMatcher) new RegexMatcher(extensions, false)
                : new ExtensionCompareMatcher(extensions);

            // Start the file search.
            Evaluate(args, foundFiles, directoryInfo, matcher, recursive);

            // The final event carries the totals even when the throttle never fired, and it is
            // also raised after a cancel.
            if (OnStatus != null)
                OnStatus(this, args);

            return foundFiles;
        }


        private void Evaluate(FileScannerStatusEventArgs args, List<FileInfo> foundFiles, DirectoryInfo directoryInfo,
            IMatcher matcher, bool recursive)
        {
            // In this scan the current item is the directory, not each file.
            args.CurrentFileSystemInfo = directoryInfo;

            // Any exception in this directory, such as access denied, ends the scan of this
            // directory and its subdirectories and is recorded in Errors. The caller's loop then
            // carries on with the next sibling, because each recursive call catches its own
            // failures.
            try
            {
                foreach (var fileInfo in directoryInfo.EnumerateFiles())
                {
                    // A cancelled scan returns at once and leaves the partial results in
                    // foundFiles.
                    if (Cancel)
                        return;

                    args.FilesProcessed++;

                    if (matcher.Matches(fileInfo.FullName))
                    {
                        args.FilesMatched++;
                        foundFiles.Add(fileInfo);
                    }

                    // Throttle updates to once every 100ms.
                    if ((args.Stopwatch.ElapsedMilliseconds > 100) && (OnStatus != null))
                    {
                        OnStatus(this, args);
                        // Restarting after each dispatch measures the 100 ms from the last event,
                        // not from the start.
                        args.Stopwatch.Restart();
                    }
                }

                // Bail if we don't need to do a recursive search
                if (!recursive)
                    return;

                // Search subdirectories
                foreach (var subDir in directoryInfo.EnumerateDirectories())
                {
                    if (Cancel)
                        return;

                    Evaluate(args, foundFiles, subDir, matcher, true);
                }
            }
            catch (Exception ex)
            {
                args.Errors.Add(ex);
            }
        }


        /// <summary>
        /// Open each file in the original list, searching it's contents for any file that matches the 
        /// search criteria.  The returned match list is a subset of the original list.
        /// </summary>
        /// <param name="inFiles">List of files to check for text matches.</param>
        /// <param name="searchText">The text to match.</param>
        /// <param name="useRegex">Indicates whether or not the match criteria is a regular expression.</param>
        /// <param name="matchCase">Indicates if the match should respect case.</param>
        /// <returns>Returns a list of only those files that met the inclusion criteria.</returns>
        public List<FileInfo> FindFilesWithMatchingText(List<FileInfo> inFiles, string searchText, bool useRegex, bool matchCase)
        {
            // An empty input raises no status events at all.
            if (inFiles.Count == 0)
                return new List<FileInfo>();

            // The result is a subset of the input, so its count is enough capacity.
            var foundFiles = new List<FileInfo>(inFiles.Count);

            IMatcher matcher = useRegex ? (IMatcher)new RegexMatcher(searchText, matchCase) : new StringCompareMatcher(searchText, matchCase);

            var args = new FileScannerStatusEventArgs();

            for (var x = 0; x < inFiles.Count && !Cancel; x ++)
            {
                var fileInfo = inFiles[x];

                args.FilesProcessed++;

                // Calculate the current percent completed.
                int percent = x*100/inFiles.Count;

                // Only trigger an event when percentages change.
                if (OnStatus != null && args.PercentCompleted != percent)
                {
                    args.CurrentFileSystemInfo = fileInfo;
                    args.PercentCompleted = percent;
                    OnStatus(this, args);
                }

                try
                {
                    // Open in read only mode with shared read, write and delete so files in use by others can still be read.
                    var stream = new StreamReader(new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete), true);

                    // Search for any line that matches the search text.
                    string line;
                    while ((line = stream.ReadLine()) != null)
                    {
                        // The break only ends this file. The outer loop condition then stops
                        // before the next file.
                        if (Cancel)
                            break;

                        if (matcher.Matches(line))
                        {
                            args.FilesMatched++;
                            foundFiles.Add(fileInfo);
                            // Stopping at the first matching line adds each file at most once.
                            break;
                        }
                    }

                    stream.Close();
                }
                catch (Exception ex)
                {
                    // The wrapper records which file failed, and the loop moves on to the next
                    // file.
                    args.Errors.Add(new Exception(String.Format("Error reading file '{0}.'", fileInfo.FullName), ex));
                }
            }

            if (OnStatus != null)
                OnStatus(this, args);

            return foundFiles;
        }
    }

    #region String Compare Match Evaluation

    public class StringCompareMatcher : IMatcher
    {
        private readonly string _searchText;
        private readonly StringComparison _stringComparison;

        public StringCompareMatcher(string searchText, bool matchCase)
        {
            _searchText = searchText;
            // Comparisons follow the current culture's rules.
            _stringComparison = matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
        }

        public bool Matches(string line)
        {
            // An empty search text matches every line. A file with no lines never matches, because
            // ReadLine returns null straight away.
            return line.IndexOf(_searchText, _stringComparison) >= 0;
        }
    }

    /// <summary>
    /// A class to match based on a list of comma or semi-colon delimited
    /// extensions to search in.
    /// </summary>
    public class ExtensionCompareMatcher : IMatcher
    {
        private readonly List<string> _extensions = new List<string>();

        public ExtensionCompareMatcher(string extensions)
        {
            // An empty list makes Matches accept every path.
            if (string.IsNullOrWhiteSpace(extensions))
                return;

            // If there's no semi-colon or comma, then there's a single extension to map.
            if (!extensions.Contains(';') && !extensions.Contains(','))
            {
                // "*.cs" becomes ".cs". Only leading asterisks are removed.
                _extensions.Add(extensions.Trim().TrimStart('*'));
                return;
            }
                
            // "*.cs; .txt,,*.md" yields ".cs", ".txt" and ".md". An entry made only of spaces
            // survives the split, trims to an empty string, and then matches every path.
            _extensions.AddRange(
                extensions
                    .Split(new[] {',', ';'}, StringSplitOptions.RemoveEmptyEntries)
                    .Select(e => e.Trim().TrimStart('*')));
        }

        public bool Matches(string line)
        {
            if (_extensions.Count == 0)
                return true;

            // Entries are plain case-insensitive suffixes of the full path, so "cs" without a dot
            // also matches a name like "docs".
            return _extensions.Any(e => line.EndsWith(e, StringComparison.CurrentCultureIgnoreCase));
        }
      
    }

    #endregion

    #region Regex Match Evaluation

    /// <summary>
    /// A class to match based on a .NET Regular Expression.
    /// </summary>
    public class RegexMatcher : IMatcher
    {
        private readonly Regex _regex;

        public RegexMatcher(string searchText, bool matchCase)
        {
            _regex = new Regex(searchText,
                matchCase
                    ? RegexOptions.Compiled | RegexOptions.Singleline
                    : RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnoreCase);
        }

        public bool Matches(string line)
        {
            return _regex.IsMatch(line);
        }
    }

    #endregion


    /// <summary>
    /// Shows the Win32 folder browser and scrolls its tree view so that the selected folder is visible.
    /// </summary>
    public static class FolderBrowserLauncher
    {
        private const string FolderBrowserDialogCaption = "Browse For Folder";
        private const int BrowseForFolderClassIndex = 0;
        private const int TreeViewControlClassIndex = 100;

        private const int TV_FIRST = 0x1100;
        private const int TVM_SELECTITEM = TV_FIRST + 11;
        private const int TVM_GETNEXTITEM = TV_FIRST + 10;
        private const int TVM_GETITEM = TV_FIRST + 12;
        private const int TVM_ENSUREVISIBLE = TV_FIRST + 20;
        private const int TVGN_ROOT = 0x0;
        private const int TVGN_NEXT = 0x1;
        private const int TVGN_CHILD = 0x4;
        private const int TVGN_FIRSTVISIBLE = 0x5;
        private const int TVGN_NEXTVISIBLE = 0x6;
        private const int TVGN_CARET = 0x9;


        [System.Runtime.InteropServices.DllImport("User32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);

        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        private static readonly NLog.Logger Log = NLog.LogManager.GetLogger("ZensaLor.Views.OpenFolder");

        /// <summary>
        /// Shows the folder browser dialog and, once it is open, scrolls the selected folder into view.
        /// </summary>
        public static DialogResult ShowFolderBrowser(FolderBrowserDialog dlg, IWin32Window parent = null)
        {
            var result = DialogResult.Cancel;
            var countdownTicks = 10;

            // A WinForms timer ticks on the UI thread, and the modal loop inside ShowDialog keeps
            // dispatching it. That lets the handler reach the dialog after it has opened. Ten
            // attempts at 10 ms give it roughly 100 ms to appear.
            using (var tmr = new Timer())
            {
                tmr.Tick += (sender, e) =>
                {
                    try
                    {
                        if (countdownTicks > 0)
                        {
                            countdownTicks--; // Counter to limit the number of attempts.

                            // Get the HWND for the folder browser dialog box.
                            // Use FindWindow.
                            var folderBdlgHwnd = FindWindow(null, FolderBrowserDialogCaption);
                            if (folderBdlgHwnd == IntPtr.Zero)
                                return;

                            // Get to the container control indexed at 0.
                            var browseForFolderClassCtrlHwnd = GetDlgItem(folderBdlgHwnd, BrowseForFolderClassIndex);
                            if (browseForFolderClassCtrlHwnd == IntPtr.Zero)
                                return;

                            // Get to the tree view indexed at 100 within that container.
                            var treeViewClassCtrlHwnd = GetDlgItem(browseForFolderClassCtrlHwnd, TreeViewControlClassIndex);
                            if (treeViewClassCtrlHwnd == IntPtr.Zero)
                                return;

                            // Get the currently selected tree item.
                            var selectedItemHandle = SendMessage(treeViewClassCtrlHwnd, TVM_GETNEXTITEM, new IntPtr(TVGN_CARET),
                                IntPtr.Zero);
                            if (selectedItemHandle == IntPtr.Zero)
                                return;

                            SendMessage(treeViewClassCtrlHwnd, TVM_ENSUREVISIBLE, IntPtr.Zero, selectedItemHandle);

                            // Zeroing the counter and stopping the timer means a successful scroll
                            // happens only once.
                            countdownTicks = 0;
                            tmr.Stop();
                        }
                        else
                        {
                            tmr.Stop();

                            SendKeys.Send("{^}E");
                        }
                    }

                    catch (Exception ex)
                    {
                        // The exception is logged and not rethrown, so a failure here never
                        // escapes the timer handler while the dialog is open.
                        Log.Error("Failure during call to FindWindow(). {0}", ex.GetExceptionChain(false));
                    }
                };


                tmr.Interval = 10;
                tmr.Start();

                result = dlg.ShowDialog(parent);
            }

            return result;
        }
    }
}
