/*
 * Checks sending and receiving HL7 over MLLP through the main window, using real sockets on the
 * loopback address. The sending tests load three messages into a tab, open the send window, point
 * its target at a port and press Send. WithListener supplies a listener on that port which queues
 * each text it receives, and the window's labels report the ACK counts. The receiving tests check
 * the licence gate on the inbox, and that a started server puts what it receives into a tab.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using ZensaLor.Common.BackgroundTasks;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Model.License;
using ZensaLor.Views.SendHL7;
using static ZensaLor.Tests.App.AppShell;

namespace ZensaLor.Tests.App {
	/// <summary>Sending a tab over MLLP and receiving with listeners, from the main window.</summary>
	[Collection("App")]
	public class SendTests {
		/// <summary>
		/// Control IDs MSG1 to MSG3 let the ACKs be matched back to the messages they answer.
		/// </summary>
		private static readonly string[] Texts = {
			"MSH|^~\\&|A|B|C|D|20240101||ADT^A01|MSG1|P|2.5\rPID|1||1||DOE^JOHN\r",
			"MSH|^~\\&|A|B|C|D|20240102||ADT^A08|MSG2|P|2.5\rPID|1||2||ROE^JANE\r",
			"MSH|^~\\&|A|B|C|D|20240103||ADT^A03|MSG3|P|2.5\rPID|1||3||POE^JIM\r"
		};

		[Fact]
		public void CtrlAltSSendsTheTabToAListenerAndEachAckGoesToARepliesTab() {
			AppShell.Run(shell => WithListener((port, received) => {
				var tab = OpenTab(shell);
				var window = OpenSendWindow(shell, port);
				Click(window, "Send");

				Wait(() => Shows(window, "ACKs 3: 3 accepted"));
				// The listener got the three texts in order and unchanged.
				Assert.Equal(Texts, received);
				// The replies tab is the only other tab. Each ACK is AA and names the message it
				// answers in MSA-2.
				var replies = AppShell.Tabs(shell).Single(other => other != tab);
				var acks = replies.Messages.Cast<IMessage>().Select(reply => new HL7Message(reply.Data)).ToList();
				Assert.Equal(new[] { "AA", "AA", "AA" }, acks.Select(ack => ack[new HL7Path("MSA-1")]));
				Assert.Equal(new[] { "MSG1", "MSG2", "MSG3" }, acks.Select(ack => ack[new HL7Path("MSA-2")]));
			}));
		}

		[Fact]
		public void ABatchIsSentBetweenItsHeaderAndATrailerCountingTheMessages() {
			AppShell.Run(shell => WithListener((port, received) => {
				OpenTab(shell);
				var window = OpenSendWindow(shell, port);
				Find<CheckBox>(window).Single(box => box.Text == "Batch").Checked = true;
				// Answers the batch settings form with its defaults once it appears.
				WhenShown<BatchSettingsForm>(form => Click(form, "OK"));
				Click(window, "Send");

				// The batch goes out as one message, so one ACK is expected.
				Wait(() => Shows(window, "ACKs 1: 1 accepted"));
				var batch = string.Concat(received);
				Assert.StartsWith("BHS|^~\\&|\r", batch);
				Assert.Contains(string.Concat(Texts), batch);
				// BTS-1 is 3, the number of messages in the batch.
				Assert.EndsWith("BTS|3|||\r", batch);
			}));
		}

		[Fact]
		public void ARefusedConnectionIsShownAndNoRepliesTabOpens() {
			AppShell.Run(shell => {
				var tab = OpenTab(shell);
				// A port that was free a moment ago has no listener, so the connection is refused.
				var window = OpenSendWindow(shell, FreePort());
				Click(window, "Send");

				Wait(() => Shows(window, "Could not send"));
				Assert.True(Shows(window, "ACKs 0: 0 accepted"));
				Assert.Equal(new[] { tab }, AppShell.Tabs(shell));
			});
		}

		[Fact]
		public void InboxAndMllpPortStartNoListenerWhileUnlicensed() {
			AppShell.Run(shell => {
				// The test runs without a valid registration.
				Assert.False(LicenseChecker.Registration.IsValid);
				bool? startEnabled = null;
				WhenShown<ServerSettingsDialog>(dialog => {
					startEnabled = Find<Button>(dialog).Single(button => button.Text == "Start").Enabled;
					dialog.Close();
				});
				shell.AppController.Events.Raise(AppEventKeys.Validated, shell, EventArgs.Empty); // Inbox, Ctrl+Alt+R
				Wait(() => startEnabled != null);
				Assert.False(startEnabled);

				var port = FreePort();
				// The port is passed as a startup option; no tab opens and nothing accepts a
				// connection on it.
				shell.AppController.LoadStartupOptions(new ZensaLorOptions(new[] { "--mllpport", port.ToString() }));
				AppShell.Pump(300);
				Assert.Empty(AppShell.Tabs(shell));
				using (var client = new TcpClient())
					Assert.ThrowsAny<SocketException>(() => client.Connect(IPAddress.Loopback, port));
			});
		}

		[Fact]
		public void TheListenerTheInboxWouldStartReceivesIntoATab() {
			AppShell.Run(shell => {
				using (var dialog = new ServerSettingsDialog(shell.AppController)) {
					// past the licence gate: the listener and the monitor the dialog's Start sets up
					dialog.Servers.Add(new HL7Server { Framing = MessageFraming.Default, EndPoint = new IPEndPoint(IPAddress.Loopback, 0), BatchMode = BatchMode.Auto });
					// The servers start from the view's ViewShown handler, so ShowView must come
					// after that handler is attached.
					var monitor = new ServerMonitorPresenter(shell.AppController);
					monitor.Configure(dialog);
					monitor.View.Bind(monitor.CreateModel());
					monitor.View.ViewShown += (o, args) => monitor.StartServers();
					monitor.View.ShowView();
					try {
						// The port is read from the server entry after the servers have started on
						// port 0.
						var client = new HL7Client(IPAddress.Loopback, dialog.Servers[0].EndPoint.Port) { Framing = Framings.MLLPv1 };
						// Sending runs on a pool thread so the UI thread stays free to handle what
						// arrives.
						var sending = Task.Run(async () => {
							foreach (var text in Texts.Take(2))
								await client.SendAsync(text, HL7SendOption.VerifyFramingAndParse, default);
							client.Close();
						});
						Wait(() => sending.IsCompleted);
						// After the wait above, the task is done, so this only rethrows a send
						// failure, wrapped in an AggregateException.
						sending.Wait();

						var tab = AppShell.WaitForTab(shell);
						Wait(() => tab.Messages.Count == 2);
						Assert.Equal(Texts.Take(2), tab.Messages.Cast<IMessage>().Select(message => message.Data));
					} finally {
						// Stops the servers whether or not the checks passed.
						monitor.StopServers();
					}
				}
			});
		}

		/// <summary>Loads the three messages into a tab as Open does.</summary>
		private static ActiveContext OpenTab(MainForm2 shell) {
			var file = Path.Combine(AppShell.TempFolder(), "three.hl7");
			// The three messages go into one file, separated by newlines.
			File.WriteAllText(file, string.Join("\n", Texts));
			shell.AppController.Tasks.Enqueue(new MessageFileLoader(shell.AppController, new[] { file }, true, LoadFileMode.SingleTab));
			return AppShell.WaitForTab(shell);
		}

		/// <summary>Opens the send window as Ctrl+Alt+S does and points its target at <paramref name="port"/>.</summary>
		private static MessageDetailsWindow OpenSendWindow(MainForm2 shell, int port) {
			shell.AppController.Events.Raise(AppEventKeys.Exported, shell);
			AppShell.Pump(500);
			var window = shell.AppController.DockArea.Contents.OfType<MessageDetailsWindow>().Single();
			var target = (HL7TargetSetting)Find<PropertyGrid>(window).Single().SelectedObject;
			target.Port = port;
			target.SendTimeout = 10;
			return window;
		}

		/// <summary>Runs <paramref name="test"/> with an MLLP listener on a free port that queues what it receives.</summary>
		private static void WithListener(Action<int, ConcurrentQueue<string>> test) {
			var received = new ConcurrentQueue<string>();
			var listener = new HL7Server { Framing = Framings.MLLPv1 };
			// A concurrent queue is used because the handler can run on a thread other than the
			// test's.
			listener.MessageReceived += (connection, text) => received.Enqueue(text);
			// Port 0 lets the system pick a free port, which is read back from EndPoint.
			listener.Start(IPAddress.Loopback, 0);
			try {
				test(listener.EndPoint.Port, received);
			} finally {
				// Stopped even when the test fails, which frees the port.
				listener.Stop();
			}
		}

		private static bool Shows(Control window, string text) {
			// Matches any label that contains the text, not only one equal to it.
			return Find<Label>(window).Any(label => label.Text.Contains(text));
		}

		private static void Click(Control parent, string text) {
			Find<Button>(parent).Single(button => button.Text == text).PerformClick();
		}

		private static int FreePort() {
			// Binds port 0 so the system picks a free port, then releases it; nothing reserves
			// that port afterwards.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}
	}
}
