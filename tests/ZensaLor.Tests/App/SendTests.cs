using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Model.License;
using ZensaLor.Profile;
using ZensaLor.Views.SendHL7;

namespace ZensaLor.Tests.App {
	public class SendTests : IDisposable {
		private static readonly string[] Texts = {
			"MSH|^~\\&|A|B|C|D|20240101||ADT^A01|MSG1|P|2.5\rPID|1||1||DOE^JOHN\r",
			"MSH|^~\\&|A|B|C|D|20240102||ADT^A08|MSG2|P|2.5\rPID|1||2||ROE^JANE\r",
			"MSH|^~\\&|A|B|C|D|20240103||ADT^A03|MSG3|P|2.5\rPID|1||3||POE^JIM\r"
		};

		private readonly string folder = Path.Combine(Path.GetTempPath(), "ZensaLorSendTests-" + Guid.NewGuid().ToString("N"));
		private readonly TestContext context;
		private readonly BlockingCollection<MessageCollection> tabs = new BlockingCollection<MessageCollection>();

		public SendTests() {
			AppHost.Instance = new AppHost(Path.Combine(folder, "Roaming"), Path.Combine(folder, "Local"));
			context = new TestContext();
			context.Events.Subscribe<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, (sender, e) => tabs.Add(e.Messages), HandlerType.Publisher, this);
		}

		public void Dispose() {
			foreach (var tab in tabs)
				tab.Close();
			try {
				Directory.Delete(folder, true);
			} catch (IOException) {
			}
		}

		private static MessageCollection Collection(params string[] texts) {
			var source = new StreamSource("tab.hl7", new MemoryStream()) { Framing = MessageFraming.Default };
			var messages = new MessageCollection(null, "tab.hl7", 0);
			messages.AdoptSource(source);
			foreach (var text in texts)
				messages.Add(source.WriteMessage(text));
			return messages;
		}

		private static T Take<T>(BlockingCollection<T> items) {
			Assert.True(items.TryTake(out var item, 10000), "nothing arrived");
			return item;
		}

		private static int FreePort() {
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		[Fact]
		public void TabIsSentToAListenerAndEachAckComesBack() {
			var received = new BlockingCollection<string>();
			var listener = new HL7Server { Framing = Framings.MLLPv1 };
			listener.MessageReceived += (connection, text) => received.Add(text);
			listener.Start(IPAddress.Loopback, 0);
			try {
				using (var window = new MessageDetailsWindow(context, null, Collection(Texts))) {
					var presenter = (SendHL7Presenter)window.Host;
					presenter.StartSending(new HL7TargetSetting { Host = "127.0.0.1", Port = listener.EndPoint.Port, SendTimeout = 10 }, 0, 0, false, null);

					Assert.Equal(Texts, new[] { Take(received), Take(received), Take(received) });
					var replies = Take(tabs);
					Assert.True(SpinWait.SpinUntil(() => replies.Count == 3, 10000));
					var acks = replies.Select(reply => new HL7Message(reply.Data)).ToList();
					Assert.Equal(new[] { "AA", "AA", "AA" }, acks.Select(ack => ack[new HL7Path("MSA-1")]));
					Assert.Equal(new[] { "MSG1", "MSG2", "MSG3" }, acks.Select(ack => ack[new HL7Path("MSA-2")]));
					Assert.Equal(3, presenter.Status.MessageCount);
					Assert.Equal(3, presenter.Status.TimeoutCount); // the accepted ones
					Assert.Equal(0, presenter.Status.ErrorCount + presenter.Status.SkippedCount + presenter.Status.ResponseCount);
				}
			} finally {
				listener.Stop();
			}
		}

		[Fact]
		public void RefusedConnectionIsShownAndNothingIsSent() {
			using (var window = new MessageDetailsWindow(context, null, Collection(Texts))) {
				var presenter = (SendHL7Presenter)window.Host;
				presenter.StartSending(new HL7TargetSetting { Host = "127.0.0.1", Port = FreePort(), SendTimeout = 10 }, 0, 0, false, null);

				Assert.True(SpinWait.SpinUntil(() => presenter.Status.ResponseCount == 1, 10000));
				Assert.StartsWith("Could not send", presenter.Status.StatusText);
				Assert.Equal(0, presenter.Status.MessageCount);
				Assert.Empty(tabs);
			}
		}

		[Fact]
		public void InboxStartsNoListenerWhileUnlicensed() {
			Assert.False(LicenseChecker.Registration.IsValid);
			var port = FreePort();
			using (var dialog = new ServerSettingsDialog(context)) {
				dialog.Port = port;
				dialog.Confirm(); // what --mllpport N does

				Assert.Empty(dialog.Servers);
			}

			Assert.Empty(tabs);
			using (var client = new TcpClient())
				Assert.ThrowsAny<SocketException>(() => client.Connect(IPAddress.Loopback, port));
		}

		[Fact]
		public void ListenerTheInboxWouldStartReceivesIntoATab() {
			using (var dialog = new ServerSettingsDialog(context)) {
				// past the licence gate: the listener and monitor the dialog's Start sets up
				dialog.Servers.Add(new HL7Server { Framing = MessageFraming.Default, EndPoint = new IPEndPoint(IPAddress.Loopback, 0), BatchMode = BatchMode.Auto });
				var monitor = new ServerMonitorPresenter(context);
				monitor.Configure(dialog);
				monitor.View.Bind(monitor.CreateModel());
				monitor.StartServers();
				try {
					var client = new HL7Client(IPAddress.Loopback, dialog.Servers[0].EndPoint.Port) { Framing = Framings.MLLPv1 };
					foreach (var text in Texts.Take(2))
						client.SendAsync(text, HL7SendOption.VerifyFramingAndParse, CancellationToken.None).Wait();
					client.Close();

					var tab = Take(tabs);
					Assert.True(SpinWait.SpinUntil(() => tab.Count == 2, 10000));
					Assert.Equal(Texts.Take(2), tab.Select(message => message.Data));
				} finally {
					monitor.StopServers();
				}
			}
		}

		private sealed class TestContext : AppContext {
			private readonly Form shell = new Form();

			public TestContext() {
				Tasks = new TaskQueue(this);
			}

			public EventBus Events { get; } = new EventBus();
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
			public Form ShellWindow => shell;
			public Form MainWindow => shell;
			public Form MainForm => shell;
			public void SendStatus(StatusEventArgs e) { }
			public Form Content => shell;
			public Form ClientArea => shell;
			public Form Parent => shell;
			public DockPanel DockArea => null;
			public DockPanel mdg => null;
			public IDocumentationProvider DocumentationProvider => null;
			public IDocumentationProvider DetectedDataProvider => null;
			public IDocumentationProvider Profile => null;
			public IDocumentationProvider mdd => null;
			public RecentFileList RecentFiles => null;
			public RecentFileList RecentDocuments => null;
			public ErrorReporter ViewRegistry => null;
			public ErrorReporter Dialogs => null;
			public AppContext Host => this;
			public ActiveContext ActiveView => null;
			public void ReportStatus(StatusEventArgs e) { }
			public void OnStatusChanged(StatusEventArgs e) { }
			public void RaiseProcessingEventBroker(StatusEventArgs e) { }
			public void RaiseEvent(StatusEventArgs e) { }
			public void StatusMessageReceived(StatusEventArgs e) { }
			public void __nf5f5dfa21fe4b9119a22ef64(StatusEventArgs e) { }
			public void TrackUsage(UsageEventArgs e) { }
			public void OpenFileDialogAndLoad() { }
		}
	}
}
