/*
 * Describes a serializable send destination (name, host, port, timeout, framing) and turns it
 * lazily into an IPEndPoint. The Host and Port setters clear the cached endpoint only when the
 * value actually changes, so the next EndPoint read resolves again. Guid and SendTimeout fill in
 * defaults when read rather than when constructed.
 */
namespace ZensaLor.Views.SendHL7
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using ZensaLor.Core;
    using ZensaLor.Views.SqlLoader;

    /// <summary>
    /// Only members marked DataMember are serialized; the cached endpoint is not, so a deserialized
    /// instance resolves its endpoint again on first read.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Destination
    {
        #region Fields
        #region Private
        /// <summary>
        /// Empty means no id has been assigned yet; the Guid getter replaces it on first read.
        /// </summary>
        private Guid _guid = Guid.Empty;
        private int _sendTimeOut = 10000;
        private int _port;
        private string _host;
        /// <summary>
        /// Cache filled by EndPoint; null means it must be resolved again.
        /// </summary>
        private IPEndPoint _endPoint;
        private string _name;
        private MessageFraming _messageFraming;

        #endregion
        #endregion
        #region Constructors
        #region Public
        /// <summary>
        /// Initializes a new instance of the Destination class.
        /// </summary>
        public Destination()
        {
        }
        #endregion
        #endregion
        #region Indexers
        #endregion
        #region Properties
        #region Public
        [System.Runtime.Serialization.DataMember]
        public Guid Guid
        {
            get {
                // The getter writes state: the first read fixes a new id and later reads return
                // that same value. Assigning Guid.Empty makes the next read generate a fresh one.
                if (_guid == Guid.Empty)
                {
                    _guid = System.Guid.NewGuid();
                }

                return _guid;
            }
            set { _guid = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string Host
        {
            get { return _host; }
            set {
                if (this._host != value)
                {
                    _host = value;
                    _endPoint = null;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int Port
        {
            get { return _port; }
            set {
                if (_port != value)
                {
                    _port = value;
                    _endPoint = null;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public int SendTimeout
        {
            get {
                // A stored 0 or -5 reads back as 10000, and that value is written back to the
                // field.
                if (this._sendTimeOut <= 0)
                {
                    _sendTimeOut = 10000;
                }

                return _sendTimeOut;
            }
            set { _sendTimeOut = value; }
        }

        #endregion
        #region Protected
        #endregion
        #endregion
        #region Methods
        #region Public
        public IPEndPoint EndPoint
        {
            get
            {
                string hostOrIPAddress = Host;
                try
                {
                    if (_endPoint == null)
                    {
                        // The comparison ignores case, so "LocalHost" also maps to the loopback
                        // address without a DNS lookup.
                        if (String.Compare(hostOrIPAddress, "localhost", true) == 0)
                        {
                            hostOrIPAddress = "127.0.0.1";
                        }

                        IPAddress ip;
                        // A literal IP address is used directly; otherwise a DNS lookup runs and
                        // the first address in its result is taken.
                        _endPoint = (IPAddress.TryParse(hostOrIPAddress, out ip)) ?
                            new IPEndPoint(ip, Port) :
                            new IPEndPoint(Dns.GetHostEntry(hostOrIPAddress).AddressList[0], Port);
                    }

                    return _endPoint;
                }
                catch
                {
                    // Any failure is rethrown as a plain Exception naming host:port, for example a
                    // null Host that reaches the DNS call or a lookup that returns no addresses.
                    throw new Exception(
                        string.Format("Unable to get IPEndPoint from the specified host ({0}:{1})", hostOrIPAddress, Port));
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public ZensaLor.Core.MessageFraming MessageFraming
        {
            get { return _messageFraming; }
            // Only code in the same assembly can assign this, although it is still serialized.
            internal set { _messageFraming = value; }
        }

        #endregion
        #region Protected
        #endregion
        #region Private
        #endregion
        #endregion
    }
}
