/*
 * Opens message tabs in the main window by each route the program offers and checks their content.
 * Folder splits three fixed messages over a.hl7 (the first two) and b.hl7 (the third). Dialogs the
 * loader shows are answered by handlers registered with WhenShown before the action that opens
 * them. Keys go through Press, which calls the window's non-public ProcessCmdKey by reflection.
 * Click presses a tab's toolbar buttons by their text, and ColourAt reads the highlighting of one
 * character. After each action the tests pump the message loop so queued work can run before the
 * assertions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ZensaLor.Common.BackgroundTasks;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Model.License;
using Xunit;
using static ZensaLor.Tests.App.AppShell;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// The message tab in the main window: opening behind the licence gate, the range and sort dialogs
    /// the loader asks, Load From, New, and browsing and editing a tab with the keys the window binds.
    /// </summary>
    [Collection("App")]
    public class TabsTests
    {
        private const string First = "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101080000||ADT^A01|A1|P|2.5\rPID|1||1001||Smith^Anna\r";
        private const string Second = "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101090000||ADT^A02|A2|P|2.5\rPID|1||1002||Jones^Bob\r";
        private const string Third = "MSH|^~\\&|LAB|FAC|EHR|HOSP|20240102100000||ORU^R01|B1|P|2.5\rPID|1||2001||Brown^Carl\r";

        [Fact]
        public void OpenIsRefusedWhileUnlicensedAndItsLoaderOpensTheFilesInATab()
        {
            AppShell.Run(shell =>
            {
                var files = Folder();
                // The licence must be invalid in the test run: LoadFiles then opens no tab, while
                // the loader enqueued directly still opens one.
                Assert.False(LicenseChecker.Registration.IsValid);
                shell.AppController.LoadFiles(files, true);
                AppShell.Pump(500);
                Assert.Empty(AppShell.Tabs(shell));

                shell.AppController.Tasks.Enqueue(new MessageFileLoader(shell.AppController, files, true, LoadFileMode.SingleTab));
                var tab = AppShell.WaitForTab(shell);
                Assert.Equal(new[] { First, Second, Third }, tab.Messages.Select(message => message.Data));
            });
        }

        [Fact]
        public void AFileThatCannotBeReadIsReportedAndOpensNoTab()
        {
            AppShell.Run(shell =>
            {
                string shown = null;
                // The error dialog is searched for any control text naming the missing file, and
                // then closed.
                WhenShown<MessageDialog>(dialog => { shown = Descendants(dialog).Select(control => control.Text).FirstOrDefault(text => text != null && text.Contains("missing.hl7")); dialog.Close(); });
                // A path in a fresh folder where no such file is ever written.
                var missing = Path.Combine(AppShell.TempFolder(), "missing.hl7");
                shell.AppController.Tasks.Enqueue(new MessageFileLoader(shell.AppController, new[] { missing }, true, LoadFileMode.SingleTab));

                AppShell.Pump(2000);
                Assert.NotNull(shown);
                Assert.Empty(AppShell.Tabs(shell));
            });
        }

        [Fact]
        public void ABigFileLoadsTheRangeChosenInTheRangeDialog()
        {
            var file = Path.Combine(AppShell.TempFolder(), "big.hl7");
            var message = Encoding.ASCII.GetBytes(First);
            // Writes copies of First until the file is past 52428800 bytes (50 × 1024 × 1024),
            // large enough for LoadFileMode.Prompt to show the range dialog the test answers.
            using (var stream = File.Create(file))
                for (long size = 0; size <= 52428800L; size += message.Length)
                    stream.Write(message, 0, message.Length);
            try
            {
                AppShell.Run(shell =>
                {
                    WhenShown<LoadRangeDialog>(dialog =>
                    {
                        // The dialog's only number box is set to 2, the count the tab must then
                        // hold.
                        Descendants(dialog).OfType<NumericUpDown>().Single().Value = 2;
                        Descendants(dialog).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                    });
                    shell.AppController.Tasks.Enqueue(new MessageFileLoader(shell.AppController, new[] { file }, true, LoadFileMode.Prompt));

                    var tab = AppShell.WaitForTab(shell);
                    Assert.Equal(2, tab.Messages.Count);
                    // Position 0 means the loaded range starts at the file's first message.
                    Assert.Equal(0, ((IMessageData)tab.Messages[0]).Position);
                });
            }
            finally
            {
                // The large file is deleted even when an assertion fails.
                File.Delete(file);
            }
        }

        [Fact]
        public void LoadFromOpensATabPerFileWhenTheSortDialogKeepsThemApart()
        {
            AppShell.Run(shell =>
            {
                var folder = Path.GetDirectoryName(Folder()[0]);
                // HandlerContext is the Load From dialog here; FillLoadFrom gives it the folder
                // and pattern with combining off.
                WhenShown<HandlerContext>(dialog => FillLoadFrom(dialog, folder, false));
                // The sort dialog is accepted as shown, which keeps the files apart: a.hl7 gives 2
                // messages and b.hl7 gives 1.
                WhenShown<MessageSortDialog>(dialog => Descendants(dialog).OfType<Button>().Single(button => button.Text == "OK").PerformClick());
                shell.AppController.ImportMessages();

                AppShell.WaitForTab(shell, "b.hl7");
                // Both tabs are read by file name once b.hl7 has opened.
                Assert.Equal(new[] { 2, 1 }, new[] { "a.hl7", "b.hl7" }.Select(name => AppShell.WaitForTab(shell, name).Messages.Count));
            });
        }

        [Fact]
        public void LoadFromCombinesTheFolderIntoOneNamedTab()
        {
            AppShell.Run(shell =>
            {
                var folder = Path.GetDirectoryName(Folder()[0]);
                // With combining on, all three messages land in one tab named from the text box,
                // in file order.
                WhenShown<HandlerContext>(dialog => FillLoadFrom(dialog, folder, true));
                shell.AppController.ImportMessages();

                var tab = AppShell.WaitForTab(shell);
                Assert.Equal("Both", tab.DisplayName);
                Assert.Equal(new[] { First, Second, Third }, tab.Messages.Select(message => message.Data));
            });
        }

        [Fact]
        public void CtrlNOpensANewTabWhereAPastedMessageBecomesItsMessage()
        {
            AppShell.Run(shell =>
            {
                Press(shell, Keys.Control | Keys.N);
                // Ctrl+N opens an empty tab named New.
                var tab = AppShell.WaitForTab(shell, "New");
                Assert.Equal(0, tab.Messages.Count);

                // Adds an OBX segment with the \S\ escape in its fifth field to the third message.
                Clipboard.SetText(Third + "OBX|1|TX|||X\\S\\Y\r");
                var box = Descendants(tab).OfType<RichTextBox>().Single();
                box.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Paste").PerformClick();
                AppShell.Pump(1500);
                Assert.Equal(new[] { Third + "OBX|1|TX|||X\\S\\Y\r" }, tab.Messages.Select(message => message.Data));

                // segment IDs, separators, every other field and escape sequences in their colours
                var obx = box.Text.IndexOf("OBX", StringComparison.Ordinal);
                // Offsets from OBX: 0 is the segment id, 3 the first separator, 4 field 1, and 13
                // the S inside \S\.
                Assert.Equal(new[] { Color.Maroon, Color.Blue, Color.DarkGreen, Color.DarkMagenta }, new[] { 0, 3, 4, 13 }.Select(at => ColourAt(box, obx + at)));
            });
        }

        [Fact]
        public void TheCaretNamesTheValueUnderItWithMSHCountingItsSeparatorAsAField()
        {
            AppShell.Run(shell =>
            {
                // An MSH line, then two PID segments; each assertion names the character just
                // after the start of the searched text.
                var editor = new Hl7SyntaxEditor { Text = "MSH|^~\\&|APP|FAC\nPID|1||A~B^C&D\nPID|2" };
                Func<string, HL7Path> after = text => editor.PathAt(editor.Text.IndexOf(text, StringComparison.Ordinal) + 1);

                // FAC is MSH-4 because the | after MSH counts as MSH-1 and the encoding characters
                // as MSH-2.
                Assert.Equal(new HL7Path("MSH", 1, 4, 1, 1, 1), after("FAC"));
                // In A~B^C&D, D lies in field 3's second repetition, that repetition's second
                // component and that component's second subcomponent.
                Assert.Equal(new HL7Path("PID", 1, 3, 2, 2, 2), after("&D"));
                Assert.Equal(new HL7Path("PID", 2, 1, 1, 1, 1), after("|2"));
                // A caret inside the segment id gives a path to the segment only, here the second
                // PID.
                Assert.Equal(new HL7Path("PID", 2), after("PID|2"));
            });
        }

        [Fact]
        public void MessagesAreBrowsedInsertedAppendedDeletedCopiedAndReloadedFromTheGrowingFile()
        {
            AppShell.Run(shell =>
            {
                var file = Folder()[0];
                shell.AppController.Tasks.Enqueue(new MessageFileLoader(shell.AppController, new[] { file }, true, LoadFileMode.SingleTab));
                var tab = AppShell.WaitForTab(shell);

                // Alt+Right moves to the next message, Alt+Home to the first and Alt+End to the
                // last; the file holds two.
                Press(shell, Keys.Alt | Keys.Right);
                Assert.Equal(1, tab.CurrentMessageIndex);
                Press(shell, Keys.Alt | Keys.Home);
                Assert.Equal(0, tab.CurrentMessageIndex);
                Press(shell, Keys.Alt | Keys.End);
                Assert.Equal(1, tab.CurrentMessageIndex);

                // Insert puts an empty message before the current one at index 1; Delete then
                // removes it again.
                Click(tab, "Insert");
                Assert.Equal(new[] { First, "", Second }, tab.Messages.Select(message => message.Data));
                Click(tab, "Delete");
                // Append adds an empty message at the end and makes it current; the next Delete
                // removes it.
                Click(tab, "Append");
                Assert.Equal(new[] { First, Second, "" }, tab.Messages.Select(message => message.Data));
                Assert.Equal(2, tab.CurrentMessageIndex);
                Click(tab, "Delete");

                Press(shell, Keys.Alt | Keys.Left);
                // After going back to the first message, Ctrl+Shift+S copies its text to the
                // clipboard.
                Press(shell, Keys.Control | Keys.Shift | Keys.S);
                Assert.Equal(First, Clipboard.GetText());

                File.AppendAllText(file, Third);
                // Ctrl+Shift+R reloads the tab from the file, which now holds a third message.
                Press(shell, Keys.Control | Keys.Shift | Keys.R);
                Assert.Equal(new[] { First, Second, Third }, tab.Messages.Select(message => message.Data));

                File.AppendAllText(file, Second);
                // Publishing Previewed must make the tab pick up the appended message, giving four
                // in all.
                shell.AppController.Events.Publish(AppEventKeys.Previewed, shell, EventArgs.Empty); // the window's timer, every 5 s
                AppShell.Pump(500);
                Assert.Equal(4, tab.Messages.Count);
            });
        }

        /// <summary>A folder with a.hl7 (two messages) and b.hl7 (one); its files.</summary>
        private static string[] Folder()
        {
            var folder = AppShell.TempFolder();
            File.WriteAllText(Path.Combine(folder, "a.hl7"), First + Second);
            File.WriteAllText(Path.Combine(folder, "b.hl7"), Third);
            return new[] { Path.Combine(folder, "a.hl7"), Path.Combine(folder, "b.hl7") };
        }

        private static void FillLoadFrom(HandlerContext dialog, string folder, bool combine)
        {
            // Text boxes are addressed by position: 0 is the folder, 1 the pattern and 3 the tab
            // name; box 2 keeps its value.
            var boxes = dialog.Controls.OfType<TextBox>().ToList();
            boxes[0].Text = folder;
            boxes[1].Text = "*.hl7";
            boxes[3].Text = combine ? "Both" : "";
            // The Load all checkbox turns combining on or off to match the name set above.
            dialog.Controls.OfType<CheckBox>().Single(check => check.Text.StartsWith("Load all")).Checked = combine;
            dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
        }

        /// <summary>A key as the main window takes it (MainForm2.ProcessCmdKey).</summary>
        internal static void Press(MainForm2 shell, Keys keys)
        {
            var method = typeof(MainForm2).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
            // The call passes an empty Message; ProcessCmdKey must return true, which shows the
            // key is bound.
            Assert.True((bool)method.Invoke(shell, new object[] { new Message(), keys }));
            AppShell.Pump(300);
        }

        private static void Click(ActiveContext tab, string button)
        {
            // Searches the toolbars anywhere in the tab; Single fails if no button has that text
            // or more than one does.
            Descendants(tab).OfType<ToolStrip>().SelectMany(strip => strip.Items.OfType<ToolStripButton>()).Single(item => item.Text == button).PerformClick();
            AppShell.Pump(300);
        }

        private static Color ColourAt(RichTextBox box, int offset)
        {
            // Selecting exactly one character makes SelectionColor the colour of that character.
            box.Select(offset, 1);
            return box.SelectionColor;
        }
    }
}
