/*
 * Tests MLLP exchange between HL7Client and HL7Server over loopback and how failures are reported.
 * Each test instance starts a server, and its events, raised on other threads, fill blocking
 * queues of received messages and close reasons that the tests drain; Dispose stops the server.
 * Take waits at most ten seconds, so a missing event fails the test instead of hanging it.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Tests.Core {
	public class MllpTests : IDisposable {
		private static readonly string[] Messages = {
			"MSH|^~\\&|A|B|C|D|20240101||ADT^A01|MSG1|P|2.5\rPID|1||1||DOE^JOHN\r",
			"MSH|^~\\&|A|B|C|D|20240102||ADT^A08|MSG2|P|2.5\rPID|1||2||ROE^JANE\r"
		};

		private readonly HL7Server server = new HL7Server { Framing = Framings.MLLPv1, KeepAlive = true };
		private readonly BlockingCollection<string> received = new BlockingCollection<string>();
		private readonly BlockingCollection<CommError> closed = new BlockingCollection<CommError>();

		public MllpTests() {
			server.MessageReceived += (connection, text) => received.Add(text);
			server.ConnectionClosed += (connection, error, text) => closed.Add(error);
			// Port 0 lets the system pick a free port, which the client reads back from
			// server.EndPoint.
			server.Start(IPAddress.Loopback, 0);
		}

		public void Dispose() {
			server.Stop();
		}

		private static HL7Client Client(int port, BlockingCollection<Exception> errors) {
			var client = new HL7Client(IPAddress.Loopback, port) { Framing = Framings.MLLPv1, KeepAlive = true };
			client.OnException += (c, ex) => errors.Add(ex);
			return client;
		}

		private static T Take<T>(BlockingCollection<T> items) {
			// 10000 ms timeout; on expiry the assertion fails with "nothing arrived".
			Assert.True(items.TryTake(out var item, 10000), "nothing arrived");
			return item;
		}

		[Fact]
		public async Task ListenerHandsOnEachMessageAndTheClientReportsEachAck() {
			var errors = new BlockingCollection<Exception>();
			var client = Client(server.EndPoint.Port, errors);
			var acks = new BlockingCollection<string>();
			client.AckReceived += (c, ack) => acks.Add(ack);

			foreach (var message in Messages)
				await client.SendAsync(message, HL7SendOption.VerifyFramingAndParse, CancellationToken.None);
			client.Close();

			Assert.Equal(Messages, new[] { Take(received), Take(received) });
			var ackMessages = acks.Select(ack => new HL7Message(ack)).ToList();
			// Each ack accepts with AA and echoes the sent message's MSH-10 in MSA-2.
			Assert.Equal(new[] { "AA", "AA" }, ackMessages.Select(ack => ack[new HL7Path("MSA-1")]));
			Assert.Equal(new[] { "MSG1", "MSG2" }, ackMessages.Select(ack => ack[new HL7Path("MSA-2")]));
			Assert.Equal("ACK", ackMessages[0][new HL7Path("MSH-9")]);
			// Closing the client makes the server report CloseRequestedByClient.
			Assert.Equal(CommError.CloseRequestedByClient, Take(closed));
			Assert.Empty(errors);
		}

		[Fact]
		public async Task RefusedConnectionIsReported() {
			// Starting and stopping a listener yields a port number nothing listens on, so the
			// connect is refused.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();

			var errors = new BlockingCollection<Exception>();
			// The failure surfaces twice: SendAsync throws, and the same SocketException reaches
			// OnException.
			await Assert.ThrowsAnyAsync<Exception>(() => Client(port, errors).SendAsync(Messages[0], CancellationToken.None));

			var error = Assert.IsType<SocketException>(Take(errors));
			Assert.Equal(SocketError.ConnectionRefused, error.SocketErrorCode);
		}

		[Fact]
		public async Task PeerThatClosesBeforeTheAckIsReported() {
			var peer = new TcpListener(IPAddress.Loopback, 0);
			peer.Start();
			// The fake peer reads until it sees 0x1C, the MLLP end-of-block byte, then closes the
			// socket without sending an ack.
			var reading = Task.Run(() => {
				using (var socket = peer.AcceptSocket()) {
					var buffer = new byte[4096];
					var length = 0;
					// IndexOf searches only the first length bytes, those received so far.
					while (Array.IndexOf(buffer, (byte)0x1C, 0, length) < 0)
						length += socket.Receive(buffer, length, buffer.Length - length, SocketFlags.None);
				}
			});

			var errors = new BlockingCollection<Exception>();
			var client = Client(((IPEndPoint)peer.LocalEndpoint).Port, errors);
			await Assert.ThrowsAnyAsync<Exception>(() => client.SendAsync(Messages[0], CancellationToken.None));
			await reading;
			peer.Stop();

			Assert.Contains("Connection closed by remote endpoint", Take(errors).Message);
			// No ack was read, so LastAck stays null.
			Assert.Null(client.LastAck);
		}

		[Fact]
		public void ClientThatClosesMidMessageIsReported() {
			using (var client = new TcpClient()) {
				client.Connect(server.EndPoint);
				// Only the 0x0B start byte and the first 20 characters are sent, with no end
				// block, before the client is disposed.
				var part = Encoding.ASCII.GetBytes("\x0b" + Messages[0].Substring(0, 20));
				client.GetStream().Write(part, 0, part.Length);
			}

			// The cut-off message is dropped: the server reports the close and hands on nothing.
			Assert.Equal(CommError.CloseRequestedByClient, Take(closed));
			Assert.Empty(received);
		}
	}
}
