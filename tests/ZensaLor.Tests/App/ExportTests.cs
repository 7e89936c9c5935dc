using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZensaLor.Common.Forms;
using ZensaLor.Core;
using ZensaLor.Profile;

namespace ZensaLor.Tests.App {
	/// <summary>Framing, encoding, save, split, XML and grid export (jobs 25-30), behind the shell's gates.</summary>
	public class ExportTests : IDisposable {
		private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

		private readonly string folder = Path.Combine(Path.GetTempPath(), "zensalor-" + Guid.NewGuid().ToString("N"));
		private readonly TestContext context = new TestContext();

		public ExportTests() {
			Directory.CreateDirectory(folder);
			ServiceLocator.RegisterSingle<AppContext>(context);
		}

		public void Dispose() {
			Directory.Delete(folder, true);
		}

		private static string Message(int i) =>
			$"MSH|^~\\&|APP|FAC|RCV|RFAC|2024010112{i:00}00||ADT^A01|{i}|P|2.5\rPID|1||{i}||M\u00dcLLER^J\u00d6RG\r";

		private static byte[] Mllp(int count) =>
			Enumerable.Range(0, count).SelectMany(i => new byte[] { 0x0B }.Concat(Latin1.GetBytes(Message(i))).Concat(new byte[] { 0x1C, 0x0D })).ToArray();

		private MessageCollection Tab(int count, MessageFraming framing = null) {
			var path = Path.Combine(folder, "in.hl7");
			File.WriteAllBytes(path, Mllp(count));
			var source = new StreamSource(path, File.OpenRead(path)) { Framing = framing };
			source.Load(null);
			var messages = new MessageCollection(null, "in.hl7");
			messages.AdoptSource(source);
			return messages;
		}

		private static void Set<T>(object owner, string field, Action<T> change) =>
			change((T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner));

		[Fact]
		public void ATabIsReadAgainWithTheFramingChosenForIt() {
			var messages = Tab(3, MessageFraming.Default);

			new FramingUpdateTask(context, messages, Framings.MLLPv1).Run();

			Assert.Equal("MLLP", ((StreamSource)messages.OwnedSources[0]).Framing.Name);
			Assert.Equal(3, messages.Count);
		}

		[Fact]
		public void FramingBytesAreTypedAsHex() {
			Assert.Equal(new byte[] { 0x1C, 0x0D }, HexString.DecodeToArray("0x1C, 0d"));
			Assert.Equal(new byte[] { 0x1C, 0x0D }, HexString.DecodeToArray("1C0D"));
			Assert.Equal(new byte[] { 0x0B }, HexString.DecodeToArray("0B zz"));
			Assert.Equal("1C 0D", HexString.ToDisplayString(new byte[] { 0x1C, 0x0D }));
		}

		[Fact]
		public void TheChosenEncodingAndFrameMakeTheFraming() {
			var settings = new FramingSettings();
			settings.ShowFraming(Framings.MLLPv1);
			settings.SetEncoding(Encoding.UTF8);

			var framing = settings.BuildFraming();

			Assert.Equal(new byte[] { 0x0B }, framing.StartFrameBytes);
			Assert.Equal(new byte[] { 0x1C, 0x0D }, framing.EndFrameBytes);
			Assert.Equal(65001, framing.Encoding.CodePage);
		}

		[Fact]
		public void MessagesAreSavedWithMllpFramingInIso88591() {
			var messages = Tab(3);
			var path = Path.Combine(folder, "saved.hl7");
			var framing = new MessageFraming(Latin1, new byte[] { 0x0B }, null, new byte[] { 0x1C, 0x0D });
			using (var stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
				new FileExportTask(context, new FileWriteRequest(messages, stream, framing, false, false, -1)) { ShouldPublish = false }.Run();

			Assert.Equal(Mllp(3), File.ReadAllBytes(path));
		}

		[Fact]
		public void SavedBatchesAreEnclosedInHeadersAndTrailers() {
			var messages = Tab(5);
			var path = Path.Combine(folder, "batched.hl7");
			using (var stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
				new FileExportTask(context, new FileWriteRequest(messages, stream, Framings.MLLPv1, true, false, 3)) { ShouldPublish = false }.Run();

			var segments = File.ReadAllText(path, Latin1).Split(new[] { '\r' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(s => s.Substring(0, 3)).Where(s => s != "PID");
			Assert.Equal("FHS BHS MSH MSH MSH BTS BHS MSH MSH BTS FTS", string.Join(" ", segments));
		}

		[Fact]
		public void TenMessagesAreSplitIntoFilesOfThree() {
			var messages = Tab(10);
			var output = Path.Combine(folder, "split");
			var window = new SplitWindow(context, messages);
			Set<NumericUpDown>(window, "maxDelay", c => c.Value = 3);
			Set<TextBox>(window, "folderTextBox", c => c.Text = output);

			new MessageExportTask(context, window).Run();

			var counts = Directory.GetFiles(output).OrderBy(f => f).Select(f => Core.MessageCollectionTests.Open(f).Count);
			Assert.Equal(new[] { 3, 3, 3, 1 }, counts);
		}

		[Fact]
		public void MessagesAreExportedToXml() {
			var messages = Tab(4);
			var tab = new ActiveContext(context, new DockPanel(), messages);

			new ConversionTask(context, new HL7ToSimplifiedXmlConverter(), tab, folder, 2, 4, true).Run();

			var files = Directory.GetFiles(folder, "*.xml").OrderBy(f => f).ToList();
			Assert.Equal(3, files.Count);
			Assert.Equal("2", XDocument.Load(files[1]).Descendants("MSH").Single().Element("F10").Value); // the third message's MSH-10
		}

		[Fact]
		public void AGridIsExportedAsThePrintPreviewLaysItOut() {
			var table = new DataTable("Fields");
			table.Columns.Add("Path");
			table.Columns.Add("Count", typeof(int));
			for (int i = 0; i < 120; i++)
				table.Rows.Add("PID-" + i, i);
			var grid = new GridControl { DataSource = table };
			grid.MainView = new GridView { GridControl = grid };

			var csv = new MemoryStream();
			var pdf = new MemoryStream();
			using (var preview = new PrintPreviewForm { Component = grid }) {
				preview.PrintableComponentLink.ExportToCsv(csv);
				preview.PrintableComponentLink.ExportToPdf(pdf, new DevExpress.XtraPrinting.PdfExportOptions());
			}

			var lines = Encoding.UTF8.GetString(csv.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(121, lines.Length);
			Assert.EndsWith("Path,Count", lines[0]);
			Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf.ToArray(), 0, 4));
			Assert.Contains("No data", GridExporter.TableToText(new DataTable()));
		}

		/// <summary>The program as the jobs see it: a real event bus, job queue and settings; no window.</summary>
		private sealed class TestContext : AppContext {
			public TestContext() {
				Events = new EventBus();
				Tasks = new TaskQueue(this);
			}

			public EventBus Events { get; }
			public EventBus EventBus => Events;
			public EventBus EventBroker => Events;
			public EventBus EventAggregator => Events;
			public EventBus Broker => Events;
			public EventBus EventPublisher => Events;
			public EventBus Messenger => Events;
			public EventBus Hub => Events;
			public EventBus Services => Events;
			public EventBus mda => Events;
			public TaskQueue Tasks { get; }
			public TaskQueue TaskQueue => Tasks;
			public TaskQueue Commands => Tasks;
			public TaskQueue Executor => Tasks;
			public TaskQueue Processor => Tasks;
			public TaskQueue mdc => Tasks;
			public AppHost Settings => AppHost.Instance;
			public AppHost SettingsProvider => Settings;
			public AppHost SettingsStore => Settings;
			public AppHost CoreSettings => Settings;
			public AppHost ProfileManager => Settings;
			public AppHost mde => Settings;
			public Form ShellWindow => null;
			public Form MainWindow => null;
			public Form MainForm => null;
			public Form Content => null;
			public Form ClientArea => null;
			public Form Parent => null;
			public DockPanel DockArea => null;
			public DockPanel mdg => null;
			public IDocumentationProvider DocumentationProvider => null;
			public IDocumentationProvider DetectedDataProvider => null;
			public IDocumentationProvider Profile => null;
			public IDocumentationProvider mdd => null;
			public RecentFileList RecentFiles { get; } = new RecentFileList();
			public RecentFileList RecentDocuments => RecentFiles;
			public ErrorReporter ViewRegistry { get; } = new ErrorReporter();
			public ErrorReporter Dialogs => ViewRegistry;
			public AppContext Host => this;
			public ActiveContext ActiveView => null;
			public void ReportStatus(StatusEventArgs e) { }
			public void OnStatusChanged(StatusEventArgs e) { }
			public void RaiseProcessingEventBroker(StatusEventArgs e) { }
			public void RaiseEvent(StatusEventArgs e) { }
			public void StatusMessageReceived(StatusEventArgs e) { }
			public void __nf5f5dfa21fe4b9119a22ef64(StatusEventArgs e) { }
			public void SendStatus(StatusEventArgs e) { }
			public void TrackUsage(UsageEventArgs e) { }
			public void OpenFileDialogAndLoad() { }
		}
	}
}
