/*
 * Converts a parsed HL7 message into an XmlDocument and runs a TCP listener that accepts HL7
 * connections. HL7XmlV2 rebuilds its document each time it gets message text. For each segment it
 * tries to create a typed segment class by name and walk its numbered properties, recursing
 * through nested nodes; segments without such a class instead emit one element per non-empty
 * subcomponent. HL7ConnectionServer binds once and keeps one accept pending at a time. Its
 * completion handler registers each new connection, removes it when it closes, raises
 * ClientConnected and then re-arms the accept, with the connection list guarded by one shared lock
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core.Hl7 {
	public class HL7XmlV2 {
		private readonly HL7Message hl7;
		private const string rootNodeName = "hl7";

		private bool excludeFieldPositionInNames;
		private readonly XmlDocument document = new XmlDocument();

		/// <summary>
		/// Shared by all instances and filled once per runtime type. It holds only public instance
		/// properties whose names end in an underscore plus a number.
		/// </summary>
		private static readonly Dictionary<Type, List<PropertyInfo>> objPropertiesByType =
			new Dictionary<Type, List<PropertyInfo>>();

		/// <summary>
		/// Builds no document, so Document stays empty until SetMessage is called.
		/// </summary>
		public HL7XmlV2() {
			hl7 = new HL7Message();
		}

		public HL7XmlV2(string data, bool excludeFieldPositionInNames = false) {
			// Set before CreateDocument because the element names depend on it.
			ExcludeFieldPositionInNames = excludeFieldPositionInNames;

			hl7 = new HL7Message(data);

			CreateDocument();
		}

		public bool ExcludeFieldPositionInNames {
			get { return excludeFieldPositionInNames; }
			set { excludeFieldPositionInNames = value; }
		}

		public XmlDocument Document {
			get { return document; }
		}

		public string EventType {
			get { return hl7.MessageType; }
		}

		public void SetMessage(string message) {
			hl7.RawMessage = message;

			CreateDocument();
		}

		private string GetNormalizedPropertyName(PropertyInfo property) {
			return GetNormalizedPropertyName(property, ExcludeFieldPositionInNames);
		}

		/// <summary>
		/// Returns null for names not ending in "_&lt;integer&gt;". Examples: "Name" has no
		/// underscore, so numberIndex is 0; "Name_" has numberIndex equal to Length; "Name_x" fails
		/// the parse. For "PatientName_5", numberIndex is 12 and the result is "PatientName_5", or
		/// "PatientName" when excludePosition is true.
		/// </summary>
		private string GetNormalizedPropertyName(PropertyInfo property, bool excludePosition) {
			var name = property.Name;

			var numberIndex = name.LastIndexOf('_') + 1;
			if (numberIndex <= 0 || numberIndex == name.Length)
				return null;

			int number;
			if (!int.TryParse(name.Substring(numberIndex), out number))
				return null;

			return excludePosition ? name.Substring(0, numberIndex - 1) : name;
		}

		/// <summary>
		/// Returns true when parent ends up with content, so a caller attaches its new element only
		/// when something was written into it. Null and any other type return false.
		/// </summary>
		private bool BuildXmlElement(object obj, XmlNode parent) {
			var valueNode = obj as HL7ValueNode;

			if (valueNode != null) {
				string val = valueNode.Value;

				if (val.Length > 0) {
					parent.AppendChild(document.CreateTextNode(val));
					return true;
				}

				return false;
			}

			if (obj is HL7Node) {
				foreach (var property in GetPropertiesForType(obj.GetType())) {
					var name = GetNormalizedPropertyName(property);

					if (name == null)
						continue;

					XmlNode n = document.CreateElement(name);
					var value = property.GetValue(obj, null);

					if (BuildXmlElement(value, n))
						parent.AppendChild(n);
				}
				// Also counts children appended to parent before this call, as when several
				// enumerated items share one element.
				return parent.HasChildNodes;
			}

			return false;
		}

		private List<PropertyInfo> GetPropertiesForType(Type t) {
			List<PropertyInfo> properties;
			if (!objPropertiesByType.TryGetValue(t, out properties)) {
				properties = t.GetProperties(BindingFlags.Instance | BindingFlags.Public)
				              .Where(b => GetNormalizedPropertyName(b, false) != null).ToList();
				objPropertiesByType.Add(t, properties);
			}
			return properties;
		}

		private void CreateDocument() {
			var doc = document;
			// The same XmlDocument object is cleared and reused, so a reference taken from
			// Document shows the newest message.
			doc.RemoveAll();

			var parentNode = document.AppendChild(document.CreateElement(rootNodeName));
			var assembly = Assembly.GetExecutingAssembly();

			foreach (var segment in hl7.Segments) {
				parentNode.AppendChild(document.CreateWhitespace("\n"));
				var segmentNode = parentNode.AppendChild(document.CreateElement(segment.SegmentName));

				// For a segment named "PID" this looks up "ZensaLor.Core.Hl7.PIDSegment" in the
				// executing assembly. It yields null when no such type exists or the type is not a
				// BaseSegment.
				var baseSegment =
					assembly.CreateInstance(string.Format("ZensaLor.Core.Hl7.{0}Segment", segment.SegmentName)) as
					BaseSegment;

				if (baseSegment != null) {
					baseSegment.Segment = segment;

					foreach (var property in GetPropertiesForType(baseSegment.GetType())) {
						var name = GetNormalizedPropertyName(property);

						if (name == null)
							continue;

						var value = property.GetValue(baseSegment, null);
						var valueNode = value as HL7ValueNode;

						if (valueNode != null) {
							string val = valueNode.Value;

							// Empty values produce no element at all.
							if (valueNode.Value.Length > 0) {
								var valueElement = document.CreateElement(name);
								valueElement.AppendChild(document.CreateTextNode(val));
								segmentNode.AppendChild(valueElement);
							}
						}
						else if (value is HL7Node) {
							var xNode = document.CreateElement(name);
							// The items of an enumerable node are all written into one element
							// rather than one element each.
							var enumerable = value as IEnumerable;
							if (enumerable != null) {
								var enumerator = enumerable.GetEnumerator();
								while (enumerator.MoveNext())
									BuildXmlElement(enumerator.Current, xNode);
							}
							else {
								BuildXmlElement(value, xNode);
							}

							if (xNode.HasChildNodes)
								segmentNode.AppendChild(xNode);
						}
					}
				}
				else {
					var fields = segment.Fields;

					foreach (var field in fields) {
						foreach (var repeat in field.Repeats) {
							foreach (var component in repeat.Components) {
								foreach (var subcomponent in component.Subcomponents) {
									var val = subcomponent.Value;

									// Subcomponents with Index 0 or an empty value are skipped,
									// and element names come from the subcomponent path.
									if (val.Length > 0 && subcomponent.Index > 0) {
										var xEl = document.CreateElement(subcomponent.Path.ToString(false, false));
										xEl.AppendChild(document.CreateTextNode(val));
										segmentNode.AppendChild(xEl);
									}
								}
							}
						}
					}
				}
			}

			parentNode.AppendChild(document.CreateWhitespace("\n"));
		}
	}
}

internal class HL7ConnectionServer {
	private List<ZensaLor.Core.Hl7.HL7Connection> connections;
	private Socket mainSocket;
	private SocketAsyncEventArgs mainAsyncEventArgs;
	private IPEndPoint endpoint;
	private SocketError lastError;
	private bool bStarted;

	private readonly object connectSyncObject = new object();

	public HL7ConnectionServer(IPEndPoint ep) {
		EndPoint = ep;
		Connections = new List<ZensaLor.Core.Hl7.HL7Connection>();
	}

	internal List<ZensaLor.Core.Hl7.HL7Connection> Connections {
		get { return connections; }
		set { connections = value; }
	}

	internal Socket InternalSocket {
		get { return mainSocket; }
		set { mainSocket = value; }
	}

	internal SocketAsyncEventArgs AsyncServer {
		get { return mainAsyncEventArgs; }
		set { mainAsyncEventArgs = value; }
	}

	public IPEndPoint EndPoint {
		get { return endpoint; }
		internal set { endpoint = value; }
	}

	public SocketError LastError {
		get { return lastError; }
		set { lastError = value; }
	}

	public bool IsStarted {
		get { return bStarted; }
		internal set { bStarted = value; }
	}

	public event NewClientConnectedDelegate ClientConnected;

	public void Start() {
		try {
			if (!IsStarted) {
				// Runs only on the first call. Later calls, including the ones made from
				// ProcessConnect, just post another accept on the existing socket.
				InternalSocket = new Socket(endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				AsyncServer = new SocketAsyncEventArgs();
				AsyncServer.Completed += ProcessConnect;

				AsyncServer.UserToken = this;
				InternalSocket.Bind(endpoint);
				InternalSocket.Listen(10);
				IsStarted = true;
			}

			// SocketAsyncEventArgs needs AcceptSocket cleared before reuse, or the accept would
			// target the previously accepted socket.
			AsyncServer.AcceptSocket = null;

			InternalSocket.InvokeAsyncMethod(InternalSocket.AcceptAsync, ProcessConnect, AsyncServer);
			LastError = SocketError.Success;
		}
		catch {
			LastError = SocketError.SocketError;
			Stop();

			throw;
		}
	}

	public void Stop() {
		try {
			AsyncServer.Completed -= ProcessConnect;
			InternalSocket.Close();
			AsyncServer.Dispose();
		}
		finally {
			// Walks a copy, because the closed handler added in ProcessConnect removes entries
			// from Connections.
			Connections.ToList().ForEach(b => b.Close());
			IsStarted = false;
			InternalSocket = null;
			AsyncServer = null;
		}
	}

	/// <summary>
	/// Holds the lock shared with the removal handlers so that adding and removing connections
	/// never overlap. A Shutdown result ends the accept loop. Any other result, failed ones
	/// included, posts the next accept through Start.
	/// </summary>
	private void ProcessConnect(object sender, SocketAsyncEventArgs e) {
		object lockObj = connectSyncObject;
		bool lockTaken = false;
		try {
			System.Threading.Monitor.Enter(lockObj, ref lockTaken);
			HL7ConnectionServer server = (HL7ConnectionServer)e.UserToken;

			if (e.SocketError == SocketError.Success) {
				var connection = new ZensaLor.Core.Hl7.HL7ServerConnection(e.AcceptSocket);

				Connections.Add(connection);

				// The lambda captures this connection, so each handler removes only its own entry.
				connection.ConnectionClosed += (closedConnection, error, text) => {
					var obj = this.connectSyncObject;

					//lock object requiered for multiple connections
					//lockTaken needed for lock exit always
					bool looLockTaken = false;
					try {
						System.Threading.Monitor.Enter(obj, ref looLockTaken);
						Connections.Remove(connection);
					}
					finally {
						if (looLockTaken)
							System.Threading.Monitor.Exit(obj);
					}
				};

				if (ClientConnected != null)
					ClientConnected(server, connection);
			}

			if (e.SocketError == SocketError.Shutdown)
				return;

			// server is the same instance as UserToken, so IsStarted is already true and no
			// rebinding happens.
			server.Start();
		}
		finally {
			if (lockTaken) {
				Monitor.Exit(lockObj);
			}
		}
	}

	#region Nested type: NewClientConnectedDelegate

	/// <summary>
	/// Signature of ClientConnected, which receives the server and the newly accepted connection.
	/// </summary>
	internal delegate void NewClientConnectedDelegate(HL7ConnectionServer sender, ZensaLor.Core.Hl7.HL7ServerConnection connection);

	#endregion
}
