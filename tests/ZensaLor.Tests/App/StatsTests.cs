using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using NPOI.HSSF.UserModel;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Views.Report;
using ZensaLor.Views.Statistics;
using ZensaLor.Views.Timeline;
using ZensaLor.Views.Watch;
using Xunit;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// The statistics jobs (15 to 19) in the main window under Xvfb: a tab of four messages, then the profiler, value
    /// statistics, report, timeline and watch list on it; and the rules of the writers they export with.
    /// </summary>
    public class StatsTests
    {
        private const string Messages =
            "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101080000||ADT^A01|A1|P|2.5\rPID|1||1001||Smith^Anna||19700101|F\r\n" +
            "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101081000||ADT^A01|A2|P|2.5\rPID|1||1002||Jones^Bob||19800101|M\r\n" +
            "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101093000||ADT^A08|A3|P|2.5\rPID|1||1003||Brown^Carl||19900101|M\r\n" +
            "MSH|^~\\&|LAB|FAC|EHR|HOSP|20240101120000||ORU^R01|B1|P|2.5\rOBX|1|ST|GLU||5.5\r\n";

        [Fact]
        public void ProfilerListsMessageTypesSegmentsAndFieldCounts()
        {
            OnTab((shell, tab) =>
            {
                var panel = new MessageStatisticsPanel(shell.AppController, shell.DockHost);
                panel.ShowView();
                shell.AppController.Events.Publish(ModelEventKeys.CollectionSelectedKey, tab, new CollectionArgs(tab.Messages));

                var tree = Wait(() => Find<TreeView>(panel).FirstOrDefault(t => t.Nodes.Count > 0 && t.Nodes[0].Nodes.Count > 0));
                var types = tree.Nodes[0].Nodes.Cast<TreeNode>().ToList();
                Assert.Equal("All messages (4)", tree.Nodes[0].Text);
                Assert.Contains("ADT^A01 (2, 50.0%)", types.Select(n => n.Text));
                Assert.Equal(new[] { "MSH (2)", "PID (2)" }, types.Single(n => n.Text.StartsWith("ADT^A01")).Nodes.Cast<TreeNode>().Select(n => n.Text));

                var fields = Wait(() => Find<GridControl>(panel).Single().DataSource is List<HL7StatisticsItem> rows && rows.Count > 0 ? rows : null);
                Assert.Equal(2, fields.Single(f => f.Path == "PID-8").Count);
            });
        }

        [Fact]
        public void ValueStatisticsCountValuesNavigateAndOpenTheirMessages()
        {
            OnTab((shell, tab) =>
            {
                shell.AppController.Events.Publish(AppEventKeys.PathChangeEvent, shell, new PathChangeEventArgs(new HL7Path("PID", 1, 8, 1, 1, 0), PathChangeEventArgs.ChangeKind.Field));

                var pane = Wait(() => shell.DockHost.Contents.OfType<StatisticsPane>().FirstOrDefault());
                var grid = Find<GridControl>(pane).Single();
                var values = Wait(() => grid.DataSource as List<StatsItem>);
                Assert.Equal(new[] { "F:1", "M:2" }, values.Select(v => v.Value + ":" + v.Num).OrderBy(v => v));

                var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                view.ClearSelection();
                view.FocusedRowHandle = Enumerable.Range(0, view.DataRowCount).Single(row => ((StatsItem)view.GetRow(row)).Value == "M");
                view.SelectRow(view.FocusedRowHandle);
                Find<Button>(pane).Single(b => b.Name == "findNextButton").PerformClick();
                Pump(500);
                Assert.Equal(1, tab.CurrentMessageIndex);

                Find<Button>(pane).Single(b => b.Text == "Search >").PerformClick();
                Pump(1000);
                Assert.Equal(2, Tabs(shell).Single(t => t != tab).Messages.Count);
            });
        }

        [Fact]
        public void ReportOfTheWatchedPathsIsSavedAsRtfAndText()
        {
            OnTab((shell, tab) =>
            {
                var query = new StatisticsQuery(tab.Messages, new[] { new QueryItem(new HL7Path("MSH", 1, 9, 1, 1, 0)), new QueryItem(new HL7Path("PID", 1, 8, 1, 1, 0)) });
                shell.AppController.Tasks.Enqueue(new StatisticsOpenCommand(shell.AppController, query));

                var report = Wait(() => Application.OpenForms.OfType<ReportWindow>().FirstOrDefault());
                var file = Path.GetTempFileName();
                try
                {
                    ((StatisticsReportContent)report.Host).ExportReport(file, FileType.Rtf);
                    var rtf = File.ReadAllText(file);
                    Assert.StartsWith("{\\rtf", rtf);
                    Assert.Contains("Statistics of ", rtf);

                    ((StatisticsReportContent)report.Host).ExportReport(file, FileType.Tsv);
                    var lines = File.ReadAllLines(file);
                    Assert.Contains(lines, l => l.StartsWith("ADT\t3\t"));
                    Assert.Contains(lines, l => l.StartsWith("M\t2\t"));
                    Assert.Contains(lines, l => l.StartsWith("Missing segments\t1\t"));
                }
                finally
                {
                    File.Delete(file);
                    report.Close();
                }
            });
        }

        [Fact]
        public void TimelineCountsTheMessagesByTheirTime()
        {
            OnTab((shell, tab) =>
            {
                var timeline = new TimelineView(shell.AppController, shell.DockHost);
                timeline.ShowView();
                shell.AppController.Events.Publish(ModelEventKeys.CollectionSelectedKey, tab, new CollectionArgs(tab.Messages));

                var chart = Wait(() => Find<TimelineUserControl>(timeline).FirstOrDefault(c => c.Series.DataSource != null));
                var buckets = (IList<ZensaLor.Views.Timeline.Record>)chart.Series.DataSource;
                Assert.Equal(4, buckets.Sum(r => r.Count));
                Assert.Equal(new DateTime(2024, 1, 1, 8, 0, 0), buckets.First().DateTime);
                Assert.Equal(12, buckets.First().MessagesPerHour);
            });
        }

        [Fact]
        public void WatchListShowsItsPathsPerMessageAndExportsThem()
        {
            OnTab((shell, tab) =>
            {
                var watch = new WatchWindow(shell.AppController, shell.DockHost);
                shell.AppController.Events.Raise(AppEventKeys.Started, shell);
                Pump(500);
                var presenter = (WatchPresenter)watch.Host;
                presenter.WatchedItems.Add(new WatchedItem(new HL7Path("PID", 1, 8, 0, 0, 0)));

                shell.AppController.Events.Publish(ViewEventKeys.MessageSearchKey, shell, new MessageSearchArgs(tab.Messages, 2));
                Wait(() => presenter.WatchedItems.Last().Value == "M" ? presenter : null);
                Assert.Equal("ADT^A08", presenter.WatchedItems.Single(i => i.PathString == "MSH-9").Value);

                var csv = Path.GetTempFileName();
                var xls = Path.ChangeExtension(csv, ".xls");
                try
                {
                    new WatchListExporter(shell.AppController, tab.Messages, File.Create(csv), presenter.WatchedItems.ToList(), ",", true, true).Run();
                    var lines = File.ReadAllLines(csv);
                    Assert.Equal(5, lines.Length);
                    Assert.EndsWith(",M", lines[3]);

                    new WatchListExporter(shell.AppController, tab.Messages, File.Create(xls), presenter.WatchedItems.ToList(), null, true, true).Run();
                    using (var stream = File.OpenRead(xls))
                    {
                        var sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                        Assert.Equal("ORU^R01", sheet.GetRow(4).GetCell(1).StringCellValue);
                    }
                }
                finally
                {
                    File.Delete(csv);
                    File.Delete(xls);
                }
            });
        }

        [Fact]
        public void CsvWriterQuotesValuesAndCanEndEachValueWithTheDelimiter()
        {
            var stream = new MemoryStream();
            var writer = new CsvExportWriter(stream, ";", false);
            writer.WriteColumnDefinition(new[] { "A", "B" }, null);
            writer.WriteRow(new[] { "x;y", "say \"hi\"" });
            writer.WriteEndDocument();
            Assert.Equal("A;B;\r\n\"x;y\";\"say \"\"hi\"\"\";\r\n", new StreamReader(new MemoryStream(stream.ToArray())).ReadToEnd());
        }

        [Fact]
        public void ExcelWriterKeepsNumbersAndDatesTyped()
        {
            var file = Path.ChangeExtension(Path.GetTempFileName(), ".xls");
            try
            {
                using (var stream = File.Create(file))
                {
                    var writer = new ExcelExportWriter(stream);
                    writer.WriteColumnDefinition(new[] { "Count", "When", "Name" }, null);
                    writer.WriteRow(new object[] { 3, new DateTime(2024, 1, 2), "x" });
                    writer.WriteEndDocument();
                }

                using (var stream = File.OpenRead(file))
                {
                    var row = new HSSFWorkbook(stream).GetSheetAt(0).GetRow(1);
                    Assert.Equal(3d, row.GetCell(0).NumericCellValue);
                    Assert.Equal(new DateTime(2024, 1, 2), row.GetCell(1).DateCellValue);
                    Assert.Equal("x", row.GetCell(2).StringCellValue);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>Runs a test on the UI thread, in a main window that holds a tab of the messages.</summary>
        private static void OnTab(Action<MainForm2, ActiveContext> test)
        {
            UiThread.Run(() =>
            {
                AppHost.Instance = new AppHost(Path.Combine(Path.GetTempPath(), "StatsTests" + Guid.NewGuid().ToString("N")), Path.GetTempPath());
                ServiceLocator.RegisterSingle(new WebserviceTarget());
                ServiceLocator.RegisterSingle<IPasswordProvider>(new PasswordPrompt());
                using (var shell = new MainForm2())
                {
                    shell.Show();
                    Pump(300);
                    var messages = Messages.Split('\n').Where(m => m.Length > 0).Select(m => (IMessage)new StreamedMessage(m));
                    shell.AppController.Events.Publish(AppEventKeys.ExportOptionsEvent, shell, new MessageCollectionEventArgs(new MessageCollection(messages, "stats", 0)));
                    test(shell, Wait(() => Tabs(shell).FirstOrDefault()));
                }
            });
        }

        private static IEnumerable<ActiveContext> Tabs(MainForm2 shell)
        {
            return shell.DockHost.Contents.OfType<ActiveContext>();
        }

        private static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T found)
                    yield return found;
                foreach (var inner in Find<T>(child))
                    yield return inner;
            }
        }

        private static T Wait<T>(Func<T> found) where T : class
        {
            for (int i = 0; i < 100; i++)
            {
                var result = found();
                if (result != null)
                    return result;
                Pump(100);
            }

            throw new TimeoutException(typeof(T).Name + " did not come");
        }

        private static void Pump(int milliseconds) => UiThread.Pump(milliseconds);
    }
}
