/*
 * Drives the running main window through its export paths and checks the files they write. Each
 * test goes through OnTab, which writes ten messages to a file in a given encoding and loads them
 * into one tab. Answer then handles each modal dialog: a Windows Forms timer, started before the
 * dialog opens, runs inside the dialog's own message loop, fills in the private fields that Field
 * reaches by name, and clicks a button. Saves finish in the background, so results are read back
 * by polling, and Written hands back bytes only once all ten messages are in the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using ZensaLor.Common.BackgroundTasks;
using ZensaLor.Common.Forms;
using ZensaLor.Core;
using ZensaLor.Views.Statistics;
using Xunit;
using static ZensaLor.Tests.App.AppShell;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// Framing, encoding, save, split, XML and grid export in the main window: a tab of ten messages
    /// loaded as Load From loads them, then the tab's bar, Ctrl+S and the profiler's export menu, each dialog answered
    /// as a user answers it.
    /// </summary>
    [Collection("App")]
    public class ExportTests
    {
        /// <summary>
        /// Code page 28591 is ISO-8859-1, which maps each byte to exactly one character; Written
        /// relies on that to count message headers in files of either encoding.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        /// <summary>
        /// Message i has control ID i and minute i in its timestamp, so i = 3 gives 20240101120300
        /// and MSH-10 3. The Ü and Ö in the name take one byte in ISO-8859-1 and two in UTF-8, so
        /// the name only reads back correctly in the encoding the file was written in.
        /// </summary>
        private static string Message(int i) =>
            $"MSH|^~\\&|APP|FAC|RCV|RFAC|2024010112{i:00}00||ADT^A01|{i}|P|2.5\rPID|1||{i}||M\u00dcLLER^J\u00d6RG\r";

        [Fact]
        public void TheTabsFramingButtonReadsItsFileAgainInTheChosenEncoding()
        {
            // The ten messages are written in UTF-8, so the name only matches once the tab rereads
            // the file with code page 65001.
            OnTab(Encoding.UTF8, (shell, tab) =>
            {
                Assert.DoesNotContain("M\u00dcLLER", tab.Messages[0].Data); // ISO-8859-1 until told otherwise
                Answer<SettingsForm>(() => Click(tab, "Framing"), form =>
                {
                    // The framing editor's drop-down is private. The strict standard framing is
                    // picked from its items by name, and Single throws if none or several match.
                    var framings = Field<ComboBox>(Find<FramingEditor>(form).Single(), "_DropDownList");
                    framings.SelectedItem = framings.Items.OfType<MessageFraming>().Single(f => f.Name == MessageFraming.StrictHL7Standard.Name);
                    // 65001 is UTF-8.
                    Find<EncodingPicker>(form).Single().SelectEncoding(65001);
                    Field<Button>(form, "okButton").PerformClick();
                });

                // The file is reread in the background, so the test waits until all ten messages
                // are back and the last one decodes the name correctly.
                Wait(() => tab.Messages.Count == 10 && tab.Messages[9].Data.Contains("M\u00dcLLER^J\u00d6RG"));

                // opened again, the dialog shows the tab's framing and encoding
                Answer<SettingsForm>(() => Click(tab, "Framing"), form =>
                {
                    var editor = Find<FramingEditor>(form).Single();
                    Assert.Equal(MessageFraming.StrictHL7Standard.Name, (Field<ComboBox>(editor, "_DropDownList").SelectedItem as MessageFraming)?.Name);
                    // The start-bytes box reflects the strict framing just chosen, shown as hex.
                    Assert.Equal("4D 53 48", Field<TextBox>(editor, "_StartHl7TextBox").Text);
                    Assert.Equal(65001, Find<EncodingPicker>(form).Single().GetSelectedEncoding().CodePage);
                    Field<Button>(form, "cancelButton").PerformClick();
                });

                // a framing with a string replacement opens again with its replacement
                Answer<SettingsForm>(() => Click(tab, "Framing"), form =>
                {
                    // Adds one row straight to the editor's backing table, as if it had been typed
                    // into the replacement grid; the three values fill the table's three columns.
                    Field<System.Data.DataTable>(Find<FramingEditor>(form).Single(), "_StringsToReplace").Rows.Add("XYZ", "XYZ", false);
                    Field<Button>(form, "okButton").PerformClick();
                });
                Wait(() => tab.Messages.Count == 10);
                Answer<SettingsForm>(() => Click(tab, "Framing"), form =>
                {
                    Assert.Equal(1, Field<System.Data.DataTable>(Find<FramingEditor>(form).Single(), "_StringsToReplace").Rows.Count);
                    // The grid shows one row more than its table, consistent with a trailing row
                    // for new entries. So 2 here means the saved replacement came back once, not
                    // twice.
                    Assert.Equal(2, Field<DataGridView>(Find<FramingEditor>(form).Single(), "_ReplaceWithDataGridView").Rows.Count);
                    Field<Button>(form, "cancelButton").PerformClick();
                });
            });
        }

        [Fact]
        public void AnEncodingFoundInThePickerIsTheOneTheMessagesAreSavedIn()
        {
            OnTab(Latin1, (shell, tab) =>
            {
                var file = Path.Combine(AppShell.TempFolder(), "utf8.hl7");
                Answer<SaveMessagesDialog>(() => shell.AppController.Events.Raise(AppEventKeys.Imported, shell), form => // Ctrl+S
                {
                    var picker = Find<EncodingPicker>(form).Single();
                    // The picker's more button opens a modal dialog of its own. It is answered
                    // from inside the save dialog's answer, so two modal loops are nested here.
                    Answer<EncodingPickerDialog>(() => Field<Button>(picker, "moreButton").PerformClick(), dialog =>
                    {
                        Field<TextBox>(dialog, "regexTextBox").Text = "utf-8";
                        // The filter leaves UTF-8 first in the list; selecting it and pressing OK
                        // hands its code page back to the picker.
                        Field<ListView>(dialog, "textEncodingListView").Items[0].Selected = true;
                        Field<Button>(dialog, "okButton").PerformClick();
                    });
                    Assert.Equal(65001, picker.GetSelectedEncoding().CodePage);
                    Field<TextBox>(form, "fileNameTextBox").Text = file;
                    Field<Button>(form, "okButton").PerformClick();
                });

                // Written returns null until the file holds ten MSH headers, so the bytes decoded
                // here are the finished file.
                var text = Encoding.UTF8.GetString(Wait(() => Written(file, 10)));
                Assert.Contains("M\u00dcLLER^J\u00d6RG", text);
            });
        }

        [Fact]
        public void CtrlSSavesTheTabWithMllpFramingInIso88591()
        {
            OnTab(Latin1, (shell, tab) =>
            {
                var file = Path.Combine(AppShell.TempFolder(), "mllp.hl7");
                Answer<SaveMessagesDialog>(() => shell.AppController.Events.Raise(AppEventKeys.Imported, shell), form => // Ctrl+S
                {
                    var framing = Find<FramingSettings>(form).Single();
                    var protocols = Field<ComboBox>(framing, "protocolSelector");
                    protocols.SelectedItem = protocols.Items.Cast<MessageFraming>().Single(f => f.Name == "MLLP");
                    Find<EncodingPicker>(framing).Single().SelectEncoding(28591);
                    Field<TextBox>(form, "fileNameTextBox").Text = file;
                    Field<Button>(form, "okButton").PerformClick();
                });

                // Each message is framed the MLLP way, with 0x0B before it and 0x1C 0x0D after it.
                // For message 0 that is 0B, then its ISO-8859-1 bytes, then 1C 0D. The ten frames
                // follow one another with nothing in between.
                var expected = Enumerable.Range(0, 10).SelectMany(i => new byte[] { 0x0B }.Concat(Latin1.GetBytes(Message(i))).Concat(new byte[] { 0x1C, 0x0D }));
                Assert.Equal(expected, Wait(() => Written(file, 10)));
            });
        }

        [Fact]
        public void TheTabsSplitButtonSavesTenMessagesIntoFilesOfThree()
        {
            OnTab(Latin1, (shell, tab) =>
            {
                var folder = AppShell.TempFolder();
                Answer<SplitWindow>(() => Click(tab, "Split"), window =>
                {
                    // This up-down sets how many messages go into each file; 10 messages at 3 per
                    // file give files of 3, 3, 3 and 1.
                    Field<NumericUpDown>(window, "maxDelay").Value = 3;
                    Field<TextBox>(window, "folderTextBox").Text = folder;
                    // Left unchecked so the split files do not add tabs to the window.
                    Field<CheckBox>(window, "openFilesInNewTabsCheckbox").Checked = false;
                    Field<Button>(window, "okButton").PerformClick();
                });

                // Sorted by name so the counts come in a fixed order; each count is the number of
                // MSH headers in one file.
                Func<int[]> counts = () => Directory.GetFiles(folder).OrderBy(f => f).Select(f => Count(File.ReadAllText(f, Latin1), "MSH|")).ToArray();
                // The sum reaching 10 means every file has been written before the exact split is
                // checked.
                Wait(() => counts().Sum() == 10);
                Assert.Equal(new[] { 3, 3, 3, 1 }, counts());
            });
        }

        [Fact]
        public void TheTabsXmlButtonExportsEachMessageToAnXmlFile()
        {
            OnTab(Latin1, (shell, tab) =>
            {
                var folder = AppShell.TempFolder();
                Answer<ConversionDialog>(() => Click(tab, "XML"), dialog =>
                {
                    Field<RadioButton>(dialog, "radAllMessages").Checked = true;
                    Field<RadioButton>(dialog, "radFile").Checked = true;
                    Field<TextBox>(dialog, "txtFilePath").Text = folder;
                    Field<Button>(dialog, "btnOk").PerformClick();
                });

                Wait(() => Directory.GetFiles(folder, "*.xml").Length == 10);
                // The files are named after the source file and numbered from 1. So ten_3.xml
                // holds the third message, i = 2, whose control ID is 2.
                Assert.Contains("<MSH.10>2</MSH.10>", File.ReadAllText(Path.Combine(folder, "ten_3.xml")));
            });
        }

        [Fact]
        public void TheProfilersGridExportsToPdfExcelAndCsvAndItsPrintPreviewShowsAPage()
        {
            OnTab(Latin1, (shell, tab) =>
            {
                var panel = shell.ViewList.OfType<MessageStatisticsPanel>().Single();
                panel.ShowView();
                var view = Find<MessageStatisticsView>(panel).Single();
                // The statistics fill in after the view shows; an export taken before that would
                // lack the PID row checked below.
                Wait(() => Find<GridControl>(view).Single().DataSource is System.Collections.IList rows && rows.Count > 0);
                var folder = AppShell.TempFolder();

                // Shared by the three exports: answers the save form with a path in the temp
                // folder, unchecks its cbShowGrid box, and returns the bytes written.
                Func<string, Action, byte[]> export = (name, open) =>
                {
                    var file = Path.Combine(folder, name);
                    Answer<SaveFileForm>(open, form =>
                    {
                        Field<TextBox>(form, "txtPath").Text = file;
                        Field<CheckBox>(form, "cbShowGrid").Checked = false;
                        Field<Button>(form, "btnOk").PerformClick();
                    });
                    return File.ReadAllBytes(file);
                };
                // Each format is checked by its signature: a PDF starts with %PDF, and an xlsx
                // file is a zip archive, whose first bytes are PK.
                Assert.Equal("%PDF", Encoding.ASCII.GetString(export("fields.pdf", () => MenuItem(view, "Export to PDF").PerformClick()), 0, 4));
                Assert.Equal("PK", Encoding.ASCII.GetString(export("fields.xlsx", () => MenuItem(view, "Export to Excel").PerformClick()), 0, 2));
                var grid = (GridView)Find<GridControl>(view).Single().MainView;
                var csv = Encoding.UTF8.GetString(export("fields.csv", () => GridExporter.ExportGridView(grid, ExportTarget.Csv, "fields"))).Split('\n');
                Assert.StartsWith("\ufeffPath,Count,", csv[0]);
                // PID-5.1.1 occurs once in each of the ten messages, with MÜLLER as its value,
                // which also shows the ISO-8859-1 source was read correctly.
                Assert.Contains(csv, line => line.StartsWith("PID-5.1.1,10,") && line.Contains(",MÜLLER,"));

                MenuItem(view, "Print").PerformClick();
                // The preview is found among the open forms after the click returns; disposing it
                // closes it once the check is done.
                using (var preview = Application.OpenForms.OfType<PrintPreviewForm>().Single())
                {
                    var pages = preview.Ribbon.Items.OfType<PrintPreviewStaticItem>().Single(i => i.Type == "TotalPagesCount");
                    // The page count caption fills in once the document is built, and this grid is
                    // expected to fit on one page.
                    Wait(() => pages.Caption.EndsWith(" 1"));
                }
            });
        }

        /// <summary>Runs a test in the main window with a tab of ten messages, read from a file in <paramref name="encoding"/>.</summary>
        private static void OnTab(Encoding encoding, Action<MainForm2, ActiveContext> test)
        {
            // Writes the file in the given encoding and waits until the loader has filled the tab
            // with all ten messages before the test body runs.
            AppShell.Run(shell =>
            {
                var file = Path.Combine(AppShell.TempFolder(), "ten.hl7");
                File.WriteAllBytes(file, encoding.GetBytes(string.Concat(Enumerable.Range(0, 10).Select(Message))));
                // SingleTab puts every message of the file into one tab.
                shell.AppController.Tasks.Enqueue(new MessageFileLoader(shell.AppController, new[] { file }, true, LoadFileMode.SingleTab));
                var tab = AppShell.WaitForTab(shell);
                Wait(() => tab.Messages.Count == 10);
                test(shell, tab);
            });
        }

        /// <summary>
        /// Does <paramref name="open"/>, which shows a modal <typeparamref name="T"/> (at once or from the event queue),
        /// and answers it with <paramref name="answer"/> from inside its message loop.
        /// </summary>
        private static void Answer<T>(Action open, Action<T> answer) where T : Form
        {
            bool seen = false, answered = false;
            ExceptionDispatchInfo failure = null;
            // A Windows Forms timer ticks on the UI thread through whatever message loop is
            // running. That is how its handler can run while open() is still inside a modal loop.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Only a visible form of type T counts, so a hidden instance left over from
                    // earlier is ignored.
                    var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (form == null || answered || !(seen = !seen) /* a tick after it showed, so it has loaded */)
                        return;
                    // answered is set and the timer stopped before calling answer, so a nested
                    // dialog answered inside it cannot trigger this handler again.
                    answered = true;
                    timer.Stop();
                    try
                    {
                        answer(form);
                    }
                    catch (Exception exception)
                    {
                        // The exception is kept with its stack trace and the form is closed.
                        // Closing ends the modal loop, so open() returns and the failure can be
                        // rethrown outside it.
                        failure = ExceptionDispatchInfo.Capture(exception);
                        form.Close();
                    }
                };
                // Started before open(), because open() may not return until the dialog has
                // closed.
                timer.Start();
                open();
                // Keeps pumping, for up to 100 calls of Pump(100), for dialogs that are shown
                // later from the event queue rather than inside open().
                for (int i = 0; i < 100 && !answered; i++)
                    AppShell.Pump(100);
            }

            // A failure inside answer is rethrown first, with its original stack, so the assertion
            // below only reports a dialog that never appeared.
            failure?.Throw();
            Assert.True(answered, typeof(T).Name + " did not open");
        }

        private static void Click(ActiveContext tab, string button)
        {
            // Searches every tool strip in the tab; Single fails the test if no button, or more
            // than one, carries this text.
            Find<ToolStrip>(tab).SelectMany(bar => bar.Items.OfType<ToolStripButton>()).Single(b => b.Text == button).PerformClick();
        }

        private static ToolStripItem MenuItem(Control owner, string text)
        {
            // Declared null first so the lambda can call itself. It yields each item and, for
            // drop-down items, all of their nested items.
            Func<ToolStripItemCollection, IEnumerable<ToolStripItem>> all = null;
            all = items => items.Cast<ToolStripItem>().SelectMany(item => new[] { item }.Concat(item is ToolStripDropDownItem menu ? all(menu.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
            return Find<ToolStrip>(owner).SelectMany(strip => all(strip.Items)).Single(item => item.Text == text);
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field of the object's runtime type by name. GetField
            // returns null for a missing name, and private fields of base classes are not found
            // this way.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>The file's bytes once the save (in the job queue) has written its messages and closed it.</summary>
        private static byte[] Written(string file, int messages)
        {
            try
            {
                // With FileShare.Read, the open fails with an IOException while another handle
                // still has the file open for writing. That failure and a short count both give
                // null.
                using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    var bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);
                    // Decoding as ISO-8859-1 keeps one character per byte, so MSH| is found in
                    // UTF-8 and ISO-8859-1 files alike.
                    return Count(Latin1.GetString(bytes), "MSH|") == messages ? bytes : null;
                }
            }
            catch (IOException)
            {
                return null;
            }
        }

        private static int Count(string text, string part)
        {
            // Counts non-overlapping occurrences by the length removed. "MSH|aMSH|" is 9
            // characters long and 1 without the marker, so (9 - 1) / 4 = 2. part must not be
            // empty.
            return (text.Length - text.Replace(part, "").Length) / part.Length;
        }
    }
}
