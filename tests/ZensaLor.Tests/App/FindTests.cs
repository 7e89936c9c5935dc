/*
 * Drives the main window's find, sort, merge, clean-up and query tools against a small fixed set
 * of HL7 messages, and checks which messages end up in which tab. Open publishes a message
 * collection to make a tab, and the Show helpers raise the event behind each shortcut and look up
 * the form that appears. The checks compare MSH-10 control IDs in tab order. Dialogs that appear
 * later are answered through WhenShown, registered before the action that opens them. Background
 * work is waited for by pumping until the expected state appears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZensaLor.Common.BackgroundTasks;
using ZensaLor.Common.Controls;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using Xunit;
using static ZensaLor.Tests.App.AppShell;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// Find, sort, merge, clean up and the HL7 query from the main window, as its shortcuts, loader and
    /// tool windows reach them.
    /// </summary>
    [Collection("App")]
    public class FindTests
    {
        /// <summary>
        /// Seven messages, chosen so each tool has something to act on. There are ADTs 1001 to 1003
        /// out of time order, with 1001 twice, plus an AA and an AE ACK whose IDs are K followed by
        /// the acked ID. Last is an MSH-only 1004 with a date but no time.
        /// </summary>
        private static readonly string[] Sample =
        {
            Adt("20240103080000", "1003", "DOE^JANE"),
            Ack("20240103080001", "1003", "AA"),
            Adt("20240101090000", "1001", "ROE^RICHARD"),
            Adt("20240101090000", "1001", "ROE^RICHARD"),
            Ack("20240101090001", "1001", "AE"),
            Adt("20240102100000", "1002", "DOE^JOHN"),
            "MSH|^~\\&|APP|FAC|RCV|RFAC|20240104||ADT^A04|1004|P|2.5\r"
        };

        /// <summary>
        /// PID-5 holds the name, whose first component is the family name the tests search and
        /// select on.
        /// </summary>
        private static string Adt(string time, string id, string name) => "MSH|^~\\&|APP|FAC|RCV|RFAC|" + time + "||ADT^A01|" + id + "|P|2.5\rPID|1||P" + id + "||" + name + "\r";

        /// <summary>
        /// MSA-1 holds the ack code and MSA-2 the acked control ID.
        /// </summary>
        private static string Ack(string time, string id, string code) => "MSH|^~\\&|RCV|RFAC|APP|FAC|" + time + "||ACK^A01|K" + id + "|P|2.5\rMSA|" + code + "|" + id + "\r";

        [Fact]
        public void FindAllByPathAndValueOpensTheMatchesInANewTab()
        {
            AppShell.Run(shell =>
            {
                Open(shell, "sample", Sample);
                var find = ShowFindDialog(shell);
                Find<PathEditor>(find).Text = "PID-5.1";
                Find<ComboBox>(find).Text = "DOE";

                Find<Button>(find, "Find All").PerformClick();

                // Only 1003 (DOE^JANE) and 1002 (DOE^JOHN) have DOE in PID-5.1. They come in their
                // Sample order, in the second tab.
                Assert.Equal(new[] { "1003", "1002" }, Ids(WaitForTabs(shell, 2).Last().Messages));
            });
        }

        [Fact]
        public void AFindWithABadRegularExpressionIsRefused()
        {
            AppShell.Run(shell =>
            {
                Open(shell, "sample", Sample);
                var find = ShowFindDialog(shell);
                Find<PathEditor>(find).Text = "PID-5.1";
                Find<CheckBox>(find, "Regular expression").Checked = true;
                Find<ComboBox>(find).Text = "DOE(";
                string refusal = null;
                // Registered before the click, so the refusal dialog is read and closed as soon as
                // it appears.
                WhenShown<MessageDialog>(dialog => { refusal = Find<RichTextBox>(dialog).Text; dialog.Close(); });

                Find<Button>(find, "Find All").PerformClick();
                AppShell.Pump(800);

                Assert.Equal("No search filter was given.", refusal);
                // No tab was added for the refused search.
                Assert.Single(AppShell.Tabs(shell));
            });
        }

        [Fact]
        public void SeveralFilesLoadIntoOneTabSortedAsTheSortDialogSays()
        {
            AppShell.Run(shell =>
            {
                string folder = AppShell.TempFolder();
                File.WriteAllText(Path.Combine(folder, "a.hl7"), string.Concat(Sample));
                File.WriteAllText(Path.Combine(folder, "b.hl7"), Adt("20231231070000", "2001", "POE^EDGAR"));
                WhenShown<MessageSortDialog>(dialog =>
                {
                    // The dialog's controls are found by their captions, looked up through
                    // StringResolver.
                    Find<RadioButton>(dialog, StringResolver.LookupString(15536)).Checked = true;
                    Find<RadioButton>(dialog, StringResolver.LookupString(64262)).Checked = true;
                    Find<Button>(dialog, StringResolver.LookupString(44307)).PerformClick();
                });

                // The files are sorted by name so a.hl7 loads before b.hl7. With Prompt, the
                // loader brings up the sort dialog answered above.
                shell.AppController.Tasks.Enqueue(new MessageFileLoader(shell.AppController, Directory.GetFiles(folder).OrderBy(f => f).ToArray(), true, LoadFileMode.Prompt));

                var tab = AppShell.WaitForTab(shell);
                // Sorting lands after the tab exists. Unsorted, the first ID would be 1003, so
                // 2001 first means the sort ran.
                for (int i = 0; i < 50 && Ids(tab.Messages)[0] != "2001"; i++)
                    AppShell.Pump(100);
                // Ascending by MSH-7: 2001 (2023-12-31) first, both 1001 at 09:00:00, K1001 one
                // second later, then 1002, 1003 and K1003. 1004, dated only 20240104, comes last.
                Assert.Equal(new[] { "2001", "1001", "1001", "K1001", "1002", "1003", "K1003", "1004" }, Ids(tab.Messages));
            });
        }

        [Fact]
        public void CtrlShiftMMergesTwoTabsIntoOneSortedByDateTime()
        {
            AppShell.Run(shell =>
            {
                Open(shell, "sample", Sample);
                Open(shell, "second", Adt("20231231070000", "2001", "POE^EDGAR"));
                WhenShown<MergeForm>(form => Find<Button>(form, "Merge").PerformClick());

                // Publishing this event opens the merge form, which WhenShown then answers.
                shell.AppController.Events.Publish(AppEventKeys.Printed, shell, EventArgs.Empty);

                var merged = WaitForTabs(shell, 3).Last();
                // 1001 at index 1 shows the merged tab has been sorted.
                for (int i = 0; i < 50 && Ids(merged.Messages)[1] != "1001"; i++)
                    AppShell.Pump(100);
                Assert.Equal(new[] { "2001", "1001", "1001", "K1001", "1002", "1003", "K1003", "1004" }, Ids(merged.Messages));

                // the difference of the first two tabs: the smaller one's messages that the other lacks
                WhenShown<MergeForm>(form =>
                {
                    // Item 2, the tab made by the first merge, is unchecked so only the first two
                    // tabs take part.
                    Find<CheckedListBox>(form).SetItemChecked(2, false);
                    Find<RadioButton>(form, "Only the messages of the smallest tab that no other tab has").Checked = true;
                    Find<Button>(form, "Merge").PerformClick();
                });
                shell.AppController.Events.Publish(AppEventKeys.Printed, shell, EventArgs.Empty);
                // The second tab, with one message, is the smaller one, and 2001 is not in Sample.
                Assert.Equal(new[] { "2001" }, Ids(WaitForTabs(shell, 4).Last().Messages));
            });
        }

        [Fact]
        public void CtrlShiftQCleansUpDuplicatesAcksAndMshOnlyMessages()
        {
            AppShell.Run(shell =>
            {
                var tab = Open(shell, "sample", Sample);
                var form = ShowCleanUp(shell);
                // Together these boxes remove the second 1001, both ACKs and the MSH-only 1004.
                foreach (var box in new[] { "Duplicates, by the value of:", "ACKs with MSA-1 AA", "ACKs with MSA-1 AE", "Messages with only an MSH segment" })
                    Find<CheckBox>(form, box).Checked = true;

                Find<Button>(form, "Clean up").PerformClick();

                // Waits until the count moves off the seven messages the tab started with.
                for (int i = 0; i < 50 && tab.Messages.Count == Sample.Length; i++)
                    AppShell.Pump(100);
                // What is left keeps Sample's order.
                Assert.Equal(new[] { "1003", "1001", "1002" }, Ids(tab.Messages));
            });
        }

        [Fact]
        public void ACleanUpWithABadConditionIsRefused()
        {
            AppShell.Run(shell =>
            {
                var tab = Open(shell, "sample", Sample);
                var form = ShowCleanUp(shell);
                Find<CheckBox>(form, "Messages where:").Checked = true;
                // The condition box is the expression box set to expect a condition, which tells
                // it apart from any other expression box on the form.
                Find<ExpressionTextBox>(form, box => box.ExpectCondition).Text = "PID-5.1 =";
                string refusal = null;
                WhenShown<MessageDialog>(dialog => { refusal = Find<RichTextBox>(dialog).Text; dialog.Close(); });

                Find<Button>(form, "Clean up").PerformClick();
                AppShell.Pump(800);

                Assert.StartsWith("'PID-5.1 =' is not a valid condition", refusal);
                // The tab keeps all seven messages.
                Assert.Equal(Sample.Length, tab.Messages.Count);
            });
        }

        [Fact]
        public void TheHl7QueryWindowListsTheFieldValuesOfASelect()
        {
            AppShell.Run(shell =>
            {
                Open(shell, "sample", Sample);
                // Picks ADTs that have a family name, which leaves out both ACKs and the MSH-only
                // 1004.
                var view = ShowQueryWindow(shell, "SELECT MSH-10, PID-5.1 AS family WHERE MSH-9.1 = 'ADT' AND PID-5.1 <> ''");
                var grid = Find<DataGridView>(view);

                Run(view);

                for (int i = 0; i < 50 && grid.RowCount < 4; i++)
                    AppShell.Pump(100);
                // The grid puts a # column before the selected fields, and the alias names the
                // second field.
                Assert.Equal(new[] { "#", "MSH-10", "family" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // Columns 1 and 2 are MSH-10 and family. The rows follow Sample's order, including
                // the duplicate 1001.
                Assert.Equal(new[] { "1003 DOE", "1001 ROE", "1001 ROE", "1002 DOE" }, Enumerable.Range(0, grid.RowCount).Select(r => grid[1, r].Value + " " + grid[2, r].Value));

                // a second query with as many columns shows its own headers
                Find<TextBox>(view, box => !box.ReadOnly).Text = "SELECT MSH-10, MSA-1 WHERE MSH-9.1 = 'ACK'";
                // This query has the same column count as the first; the check below shows the
                // headers are replaced rather than kept.
                Run(view);
                for (int i = 0; i < 50 && grid.RowCount != 2; i++)
                    AppShell.Pump(100);
                Assert.Equal(new[] { "#", "MSH-10", "MSA-1" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            });
        }

        [Fact]
        public void ABadQueryIsReported()
        {
            AppShell.Run(shell =>
            {
                Open(shell, "sample", Sample);
                var view = ShowQueryWindow(shell, "SELECT PID-5 WHERE PID-5.1 =");
                string report = null;
                WhenShown<MessageDialog>(dialog => { report = Find<RichTextBox>(dialog).Text; dialog.Close(); });

                Run(view);
                AppShell.Pump(800);

                Assert.StartsWith("The query is not valid: ", report);
                // No rows are shown for the refused query.
                Assert.Equal(0, Find<DataGridView>(view).RowCount);
            });
        }

        private static FindDialog2 ShowFindDialog(MainForm2 shell)
        {
            // what Ctrl+F raises in the message view (Ctrl+F in the main window brings that view forward)
            shell.AppController.Events.Publish(AppEventKeys.Refreshed, shell, EventArgs.Empty);
            // Gives the event time to show the dialog before it is looked up.
            AppShell.Pump(500);
            // Matched by Workspace, so only the find dialog of this shell's controller counts.
            return Application.OpenForms.OfType<FindDialog2>().Single(form => form.Workspace == shell.AppController);
        }

        private static FilterContext ShowCleanUp(MainForm2 shell)
        {
            shell.AppController.Events.Publish(AppEventKeys.Searched, shell, EventArgs.Empty); // Ctrl+Shift+Q
            AppShell.Pump(500);
            return Application.OpenForms.OfType<FilterContext>().Single(form => form.Workspace == shell.AppController);
        }

        private static ResultPresenter ShowQueryWindow(MainForm2 shell, string query)
        {
            // The query window is docked in the main window and found among the dock area's
            // contents.
            var view = shell.AppController.DockArea.Contents.OfType<ResultPresenter>().Single();
            view.ShowView();
            AppShell.Pump(300);
            // The query box is the first editable text box found in the view.
            Find<TextBox>(view, box => !box.ReadOnly).Text = query;
            return view;
        }

        private static void Run(ResultPresenter view)
        {
            // Takes the first button whose text starts with Run, so a caption with more after that
            // word still matches.
            Find<ToolStrip>(view).Items.OfType<ToolStripButton>().First(b => b.Text.StartsWith("Run")).PerformClick();
        }

        private static string[] Ids(MessageCollection messages)
        {
            // Parses each message and reads its MSH-10.
            return messages.Select(m => new HL7Message(m.Data)[new HL7Path("MSH-10")]).ToArray();
        }

        private static ActiveContext Open(MainForm2 shell, string name, params string[] messages)
        {
            // Each message gets a distinct Position, i * 100, in the collection passed with the
            // event.
            var collection = new MessageCollection(messages.Select((m, i) => (IMessage)new StreamedMessage(m) { Position = i * 100 }), name, 0);
            int count = AppShell.Tabs(shell).Count();
            // Publishing this event with the collection opens it as a new tab. The tab count taken
            // first tells which tab is the new one.
            shell.AppController.Events.Publish(AppEventKeys.ExportOptionsEvent, shell, new MessageCollectionEventArgs(collection));
            return WaitForTabs(shell, count + 1).Last();
        }

        private static T Find<T>(Control parent, string text) where T : Control
        {
            // Matches the control's Text exactly.
            return Find<T>(parent, control => control.Text == text);
        }

        private static T Find<T>(Control parent, Func<T, bool> pick = null) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                // Searches depth first. A control of type T that passes pick is returned at once;
                // otherwise its children are searched, so a rejected T can still contain the
                // match. Returns null if nothing in the tree matches.
                var found = control is T match && (pick == null || pick(match)) ? match : Find(control, pick);
                if (found != null)
                    return found;
            }

            return null;
        }
    }
}
