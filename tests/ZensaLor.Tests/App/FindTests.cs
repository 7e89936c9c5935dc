using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZensaLor.Common.Controls;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Shared.Resources;
using Xunit;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// Find, sort, merge, clean up and the HL7 query (jobs 10 to 14) as the program joins them: the main window
    /// (MainForm2 with its MainForm) under Xvfb, its event bus, job queue and tabs.
    /// </summary>
    public class FindTests
    {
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

        private static string Adt(string time, string id, string name) => "MSH|^~\\&|APP|FAC|RCV|RFAC|" + time + "||ADT^A01|" + id + "|P|2.5\rPID|1||P" + id + "||" + name + "\r";

        private static string Ack(string time, string id, string code) => "MSH|^~\\&|RCV|RFAC|APP|FAC|" + time + "||ACK^A01|K" + id + "|P|2.5\rMSA|" + code + "|" + id + "\r";

        [Fact]
        public void FindByPathAndValueOpensTheMatchesInANewTab()
        {
            OnShell(shell =>
            {
                Open(shell, "sample", Sample);
                var editor = new QueryEditor2();
                editor.SetPath(new HL7Path("PID-5.1"), "DOE");
                var find = (FindController)new FindDialog2(shell.AppController).Host;

                find.Search(editor.Query, MessageSearchTask.SearchType.FindAll);

                var found = WaitForTabs(shell, 2).Last();
                Assert.Equal(new[] { "1003", "1002" }, Ids(found.Messages));
            });
        }

        [Fact]
        public void AQueryGridRowWithABadRegularExpressionGivesNoQuery()
        {
            var grid = new QueryGridControl();
            grid.AddRow(new HL7Path("PID", 1, 5, 1, 1, 1), "DOE(");
            var rows = Find<DataGridView>(grid, g => true).Rows;
            rows[0].Cells[2].Value = ResourceProvider.GetString("MATCHES_REGEX");

            Assert.Null(grid.Query);
            Assert.StartsWith("Invalid regular expression", rows[0].ErrorText);

            rows[0].Cells[3].Value = "^D";
            Assert.Equal("PID-5.1.1 MATCH ^D", grid.Query.ToString());
        }

        [Fact]
        public void SortByAFieldReordersTheTab()
        {
            OnShell(shell =>
            {
                var tab = Open(shell, "sample", Sample);
                var editor = new SortCriteriaEditor();
                Find<RadioButton>(editor, b => b.Text == "Custom paths").Checked = true;
                Find<RichTextBox>(editor, b => true).Text = "PID-5.1, MSH-7 DESC";
                Assert.False(editor.HasErrors);

                ((SortMessagesRequest)new MessageSelectionDialog(shell.AppController, tab.Messages).Host).Sort(editor.SortCriteriaList, true);
                for (int i = 0; i < 50 && Ids(tab.Messages)[0] != "1004"; i++)
                    Pump(100);

                Assert.Equal(new[] { "1004", "K1003", "K1001", "1003", "1002", "1001", "1001" }, Ids(tab.Messages));
                Find<RichTextBox>(editor, b => true).Text = "PID-5.x";
                Assert.True(editor.HasErrors);
            });
        }

        [Fact]
        public void TwoTabsMergeIntoOneOrderedByTheirMessages()
        {
            OnShell(shell =>
            {
                Open(shell, "sample", Sample);
                Open(shell, "second", Adt("20240100070000", "2001", "POE^EDGAR"));
                WhenShown<MergeForm>(form => Find<Button>(form, b => b.Text == "Merge").PerformClick());

                shell.AppController.Events.Publish(AppEventKeys.Printed, shell, EventArgs.Empty);

                var merged = WaitForTabs(shell, 3).Last();
                Pump(500);
                Assert.Equal(8, merged.Messages.Count);
                Assert.Equal("2001", Ids(merged.Messages)[0]);
                Assert.Equal("1004", Ids(merged.Messages)[7]);
            });
        }

        [Fact]
        public void CleanUpRemovesDuplicatesAcksAndMshOnlyMessagesAndRefusesABadCondition()
        {
            OnShell(shell =>
            {
                var tab = Open(shell, "sample", Sample);
                shell.AppController.Events.Publish(AppEventKeys.Searched, shell, EventArgs.Empty);
                Pump(500);
                var form = Application.OpenForms.OfType<FilterContext>().Single();
                foreach (var box in new[] { "Duplicates, by the value of:", "ACKs with MSA-1 AA", "ACKs with MSA-1 AE", "ACKs with MSA-1 AR", "Messages with only an MSH segment", "Messages where:" })
                    Find<CheckBox>(form, b => b.Text == box).Checked = true;
                Find<ExpressionTextBox>(form, b => b.ExpectCondition).Text = "PID-5.1 =";
                string refusal = null;
                WhenShown<MessageDialog>(dialog => { refusal = dialog.Text; dialog.Close(); });

                Find<Button>(form, b => b.Text == "Clean up").PerformClick();
                Pump(500);
                Assert.Equal("Clean Up Messages", refusal);
                Assert.Equal(7, tab.Messages.Count);

                Find<CheckBox>(form, b => b.Text == "Messages where:").Checked = false;
                Find<Button>(form, b => b.Text == "Clean up").PerformClick();
                for (int i = 0; i < 50 && tab.Messages.Count == 7; i++)
                    Pump(100);

                Assert.Equal(new[] { "1003", "1001", "1002" }, Ids(tab.Messages));
            });
        }

        [Fact]
        public void ASelectQueryListsFieldValuesAndABadOneIsRefused()
        {
            OnShell(shell =>
            {
                var tab = Open(shell, "sample", Sample);
                var view = new ResultPresenter(shell.AppController);
                view.ShowView();
                Find<TextBox>(view, b => !b.ReadOnly).Text = "SELECT MSH-10, PID-5.1 AS family WHERE MSH-9.1 = 'ADT' AND PID-5.1 <> ''";
                Find<ToolStrip>(view, s => true).Items.OfType<ToolStripButton>().First(b => b.Text.StartsWith("Run")).PerformClick();
                var grid = Find<DataGridView>(view, g => true);
                for (int i = 0; i < 50 && grid.RowCount < 4; i++)
                    Pump(100);

                Assert.Equal(new[] { "#", "MSH-10", "family" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(new[] { "1003 DOE", "1001 ROE", "1001 ROE", "1002 DOE" }, Enumerable.Range(0, grid.RowCount).Select(r => grid[1, r].Value + " " + grid[2, r].Value));
                Assert.Throws<ArgumentException>(() => new HL7Query("SELECT PID-5 FROM HL7", tab.Messages));
            });
        }

        private static string[] Ids(MessageCollection messages)
        {
            return messages.Select(m => new HL7Message(m.Data)[new HL7Path("MSH-10")]).ToArray();
        }

        private static ActiveContext Open(MainForm2 shell, string name, params string[] messages)
        {
            var collection = new MessageCollection(messages.Select((m, i) => (IMessage)new StreamedMessage(m) { Position = i * 100 }), name, 0);
            int count = Tabs(shell).Count();
            shell.AppController.Events.Publish(AppEventKeys.ExportOptionsEvent, shell, new MessageCollectionEventArgs(collection));
            return WaitForTabs(shell, count + 1).Last();
        }

        private static T Find<T>(Control parent, Func<T, bool> pick) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                var found = control as T != null && pick((T)control) ? (T)control : Find(control, pick);
                if (found != null)
                    return found;
            }

            return null;
        }

        /// <summary>Acts on the first form of type T that shows from now on (a modal one included).</summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Runs a test with a new main window, on the one UI thread of the test run (Mono's WinForms posts every
        /// thread's BeginInvoke to the first UI thread, so a UI thread per test would wait for a dead one).
        /// </summary>
        private static void OnShell(Action<MainForm2> test)
        {
            lock (typeof(FindTests))
            {
                if (ui == null)
                {
                    var ready = new ManualResetEvent(false);
                    var thread = new Thread(() =>
                    {
                        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                        ui = new Control();
                        ui.CreateControl();
                        ready.Set();
                        Application.Run();
                    }) { IsBackground = true };
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.WaitOne();
                }
            }

            Exception failure = null;
            ui.Invoke((Action)(() =>
            {
                AppHost.Instance = new AppHost(Path.Combine(Path.GetTempPath(), "FindTests" + Guid.NewGuid().ToString("N")), Path.GetTempPath());
                ServiceLocator.RegisterSingle(new WebserviceTarget());
                ServiceLocator.RegisterSingle<IPasswordProvider>(new PasswordPrompt());
                using (var shell = new MainForm2())
                {
                    shell.Show();
                    try
                    {
                        Pump(300);
                        test(shell);
                    }
                    catch (Exception exception)
                    {
                        failure = exception;
                    }
                }
            }));
            if (failure != null)
                throw new Xunit.Sdk.XunitException(failure.ToString());
        }

        private static Control ui;

        private static IEnumerable<ActiveContext> Tabs(MainForm2 shell)
        {
            return shell.AppController.DockArea.Contents.OfType<ActiveContext>();
        }

        private static List<ActiveContext> WaitForTabs(MainForm2 shell, int count)
        {
            for (int i = 0; i < 100 && Tabs(shell).Count() < count; i++)
                Pump(100);
            Pump(300);
            return Tabs(shell).ToList();
        }

        private static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
