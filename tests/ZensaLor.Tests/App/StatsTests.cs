/*
 * Loads four messages from a temporary file into one tab through OnTab. It then opens each
 * statistics tool on that tab the way the main window does and reads the tool's output from its
 * controls. Results are read through Wait, given functions that return null until the control
 * holds data. Three messages are ADT from one sender (two A01, one A08) and one is an ORU from
 * another, timed 08:00, 08:10, 09:30 and 12:00. The expected counts in each test follow from these
 * four messages. The last test checks the CSV writer on its own, using a memory stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using ZensaLor.Common.BackgroundTasks;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Views.Report;
using ZensaLor.Views.Statistics;
using ZensaLor.Views.Timeline;
using ZensaLor.Views.Watch;
using Xunit;
using static ZensaLor.Tests.App.AppShell;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// The statistics jobs in the main window: a tab of four messages, then the profiler, value statistics,
    /// report, timeline and watch list on it, reached as the program reaches them; and the CSV writer's quoting.
    /// </summary>
    [Collection("App")]
    public class StatsTests
    {
        private const string Messages =
            "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101080000||ADT^A01|A1|P|2.5\rPID|1||1001||Smith^Anna||19700101|F\r\n" +
            "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101081000||ADT^A01|A2|P|2.5\rPID|1||1002||Jones^Bob||19800101|M\r\n" +
            "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101093000||ADT^A08|A3|P|2.5\rPID|1||1003||Brown^Carl||19900101|M\r\n" +
            "MSH|^~\\&|LAB|FAC|EHR|HOSP|20240101120000||ORU^R01|B1|P|2.5\rOBX|1|ST|GLU||5.5\r\n";

        [Fact]
        public void ProfilerListsTheTabsMessageTypesSegmentsAndFieldCountsWhenItsTabIsChosen()
        {
            OnTab((shell, tab) =>
            {
                var panel = View<MessageStatisticsPanel>(shell);
                // Showing the panel is what makes it profile the active tab.
                panel.ShowView();

                // The tree counts as ready once its root has child nodes; until then the function
                // returns null.
                var tree = Wait(() => Find<TreeView>(panel).FirstOrDefault(t => t.Nodes.Count > 0 && t.Nodes[0].Nodes.Count > 0));
                var types = tree.Nodes[0].Nodes.Cast<TreeNode>().ToList();
                Assert.Equal("All messages (4)", tree.Nodes[0].Text);
                // Two of the four messages are ADT^A01, which gives 50.0%.
                Assert.Contains("ADT^A01 (2, 50.0%)", types.Select(n => n.Text));
                // Segments are counted under their message type: the two A01 messages hold two MSH
                // and two PID segments.
                Assert.Equal(new[] { "MSH (2)", "PID (2)" }, types.Single(n => n.Text.StartsWith("ADT^A01")).Nodes.Cast<TreeNode>().Select(n => n.Text));

                // Field rows are read from the grid's data source once it is a non-empty list of
                // statistics items.
                var fields = Wait(() => Find<GridControl>(panel).Single().DataSource is List<HL7StatisticsItem> rows && rows.Count > 0 ? rows : null);
                Assert.Equal(2, fields.Single(f => f.Path == "PID-8").Count);
            });
        }

        [Fact]
        public void FieldStatisticsFromTheContextMenuCountValuesNavigateToOneAndOpenItsMessages()
        {
            OnTab((shell, tab) =>
            {
                var menu = new ContextMenuStrip();
                // A path to PID-8 in the first PID segment, the field holding F or M in the test
                // data.
                new StatsContextMenuBuilder(shell.AppController).AddStatsMenuItems(menu, new HL7Path("PID", 1, 8, 1, 1, 0));
                // The menu item is found by the start of its text, since the full text goes on to
                // name the field.
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text.StartsWith("Statistics of field")).PerformClick();

                var pane = Wait(() => shell.AppController.DockArea.Contents.OfType<StatisticsPane>().FirstOrDefault());
                var grid = Find<GridControl>(pane).Single();
                var values = Wait(() => grid.DataSource as List<StatsItem>);
                // F occurs once and M twice; sorting the pairs makes the check independent of the
                // grid's row order.
                Assert.Equal(new[] { "F:1", "M:2" }, values.Select(v => v.Value + ":" + v.Num).OrderBy(v => v));

                var view = (GridView)grid.MainView;
                view.ClearSelection();
                // Focuses and selects only the row whose value is M, found by value rather than by
                // position.
                view.FocusedRowHandle = Enumerable.Range(0, view.DataRowCount).Single(row => ((StatsItem)view.GetRow(row)).Value == "M");
                view.SelectRow(view.FocusedRowHandle);
                // The > button moves from message 0 (F) to the next message with the selected
                // value: message 1.
                Find<Button>(pane).Single(b => b.Text == ">").PerformClick();
                AppShell.Pump(500);
                Assert.Equal(1, tab.CurrentMessageIndex);

                // Search > opens the matching messages in a new tab, which must hold the two
                // messages with M.
                Find<Button>(pane).Single(b => b.Text == "Search >").PerformClick();
                var opened = Wait(() => AppShell.Tabs(shell).FirstOrDefault(t => t != tab));
                Assert.Equal(2, opened.Messages.Count);
            });
        }

        [Fact]
        public void WatchListPrintShowsTheReportOfItsPathsWhichSavesAsRtf()
        {
            OnTab((shell, tab) =>
            {
                var watch = View<WatchWindow>(shell);
                watch.ShowView();
                // The report button is found by its Name, not by its text.
                Find<ToolStrip>(watch).SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == "btnReport").PerformClick();

                // The report opens as its own form, so it is looked up among the application's
                // open forms.
                var report = Wait(() => Application.OpenForms.OfType<ReportWindow>().FirstOrDefault());
                var file = Path.Combine(AppShell.TempFolder(), "report.rtf");
                try
                {
                    ((StatisticsReportContent)report.Host).ExportReport(file, FileType.Rtf);
                    var rtf = File.ReadAllText(file);
                    Assert.StartsWith("{\\rtf", rtf);
                    Assert.Contains("MSH-9: Message Type", rtf);
                    // The type, then one or more spaces, then its count of 2, as the report lays
                    // out its columns.
                    Assert.Matches(@"ADT\^A01 +2 ", rtf);
                }
                finally
                {
                    // Closed in finally, so a failed assertion leaves no report window open for
                    // the next test.
                    report.Close();
                }
            });
        }

        [Fact]
        public void TimelineCountsTheMessagesInFiveMinuteBucketsByMsh7()
        {
            OnTab((shell, tab) =>
            {
                var timeline = View<TimelineView>(shell);
                timeline.ShowView();

                // Waits for a timeline chart whose series has data, then reads its buckets.
                var chart = Wait(() => Find<TimelineUserControl>(timeline).FirstOrDefault(c => c.Series.DataSource != null));
                var buckets = (IList<ZensaLor.Views.Timeline.Record>)chart.Series.DataSource;
                // Empty five-minute buckets are skipped; the four filled ones are the MSH-7 times
                // of the four messages.
                Assert.Equal(new[] { "08:00", "08:10", "09:30", "12:00" }, buckets.Where(r => r.Count > 0).Select(r => r.DateTime.ToString("HH:mm")));
                // One message in a five-minute bucket is a rate of 12 per hour: 1 × 60 / 5.
                Assert.All(buckets.Where(r => r.Count > 0), r => Assert.Equal(12, r.MessagesPerHour));
            });
        }

        [Fact]
        public void CtrlShiftWWatchesTheSelectedPathShowsItPerMessageAndExportsCsvAndExcel()
        {
            OnTab((shell, tab) =>
            {
                var events = shell.AppController.Events;
                // Publishing a view-state change with PID-8 selects that field in the tab; Wait
                // checks the selection before going on.
                events.Publish(ModelEventKeys.ViewStateChangedKey, shell, new PathMessageEventArgs(new HL7Path("PID-8")));
                Wait(() => tab.SelectedPath.Field == 8 ? tab : null);
                // Raising OptionalPathEvent must add the selected path to the watch list, which
                // Wait then finds as PID-8.
                events.Raise(AppEventKeys.OptionalPathEvent, shell);

                var presenter = (WatchPresenter)View<WatchWindow>(shell).Host;
                var watched = Wait(() => presenter.WatchedItems.FirstOrDefault(i => i.PathString == "PID-8"));
                // A search event for message index 2 moves the watched values to that message,
                // whose PID-8 is M and MSH-9 is ADT^A08.
                events.Publish(ViewEventKeys.MessageSearchKey, shell, new MessageSearchArgs(tab.Messages, 2));
                Wait(() => watched.Value == "M" ? watched : null);
                // MSH-9 is expected in the watch list alongside PID-8 without having been added in
                // this test.
                Assert.Equal("ADT^A08", presenter.WatchedItems.Single(i => i.PathString == "MSH-9").Value);

                var folder = AppShell.TempFolder();
                var csv = Path.Combine(folder, "watch.csv");
                new WatchListExporter(shell.AppController, tab.Messages, File.Create(csv), presenter.WatchedItems.ToList(), ",", true, true).Run();
                var lines = File.ReadAllLines(csv);
                Assert.Equal(5, lines.Length);
                Assert.Equal("20240101081000,ADT^A01,M", lines[2]);

                var xls = Path.Combine(folder, "watch.xls");
                // With no delimiter and TypedValues set, the exporter writes an Excel workbook,
                // and MSH-7 becomes a date cell.
                new WatchListExporter(shell.AppController, tab.Messages, File.Create(xls), presenter.WatchedItems.ToList(), null, true, true) { TypedValues = true }.Run();
                using (var stream = File.OpenRead(xls))
                {
                    // Row 4 counted from 0 is the fourth message after the heading row: the ORU at
                    // 12:00.
                    var row = new HSSFWorkbook(stream).GetSheetAt(0).GetRow(4);
                    Assert.Equal(new DateTime(2024, 1, 1, 12, 0, 0), row.GetCell(0).DateCellValue);
                    Assert.Equal("ORU^R01", row.GetCell(1).StringCellValue);
                }
            });
        }

        [Fact]
        public void CsvWriterQuotesValuesAndCanEndEachValueWithTheDelimiter()
        {
            var stream = new MemoryStream();
            // Delimiter ; with false as the last argument: every value, headings included, is
            // followed by the delimiter, and each row ends in CRLF.
            var writer = new CsvExportWriter(stream, ";", false);
            writer.WriteColumnDefinition(new[] { "A", "B" }, null);
            writer.WriteRow(new[] { "x;y", "say \"hi\"" });
            writer.WriteEndDocument();
            // A value holding the delimiter or a quote is enclosed in quotes, and inner quotes are
            // doubled, so say "hi" is written as "say ""hi""".
            Assert.Equal("A;B;\r\n\"x;y\";\"say \"\"hi\"\"\";\r\n", new StreamReader(new MemoryStream(stream.ToArray())).ReadToEnd());
        }

        /// <summary>Runs a test in the main window with a tab of the messages, loaded from a file as Load From does.</summary>
        private static void OnTab(Action<MainForm2, ActiveContext> test)
        {
            AppShell.Run(shell =>
            {
                var file = Path.Combine(AppShell.TempFolder(), "stats.hl7");
                File.WriteAllText(file, Messages);
                // The loader goes through the shell's own task queue, so the test waits for the
                // resulting tab instead of taking it from the call.
                shell.AppController.Tasks.Enqueue(new MessageFileLoader(shell.AppController, new[] { file }, true, LoadFileMode.SingleTab));
                test(shell, AppShell.WaitForTab(shell));
            });
        }

        /// <summary>The tool window the main window made at start.</summary>
        private static T View<T>(MainForm2 shell) where T : HideOnCloseDockContent
        {
            // Single requires exactly one instance of each tool window in ViewList.
            return shell.ViewList.OfType<T>().Single();
        }
    }
}
