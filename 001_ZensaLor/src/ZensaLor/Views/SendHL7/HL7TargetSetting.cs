/*
 * Holds one destination for sending HL7 messages: a host and port, socket options, an SSL
 * certificate choice, retry and pacing values, and the byte framing around each message. The
 * public setters raise PropertyChanged only when the new value differs, so bound editors and
 * change tracking react once per edit. Host and Port feed a cached IPEndPoint that is resolved
 * lazily and discarded whenever either of them changes. Name, Host and Port also feed the Summary
 * text, which ToString returns.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using ZensaLor.Common;
using ZensaLor.Core;

namespace ZensaLor.Views.SendHL7
{
    [DataContract]
    public class HL7TargetSetting : INotifyPropertyChanged, IKeySetting
    {
        [Browsable(false)]
        [DataMember]
        public Guid Key
        {
            // An empty key is replaced by a new Guid on first read, so a setting without a stored
            // key gets an identity the first time it is asked for one; this read does not raise
            // PropertyChanged.
            get { return _key == Guid.Empty ? (_key = Guid.NewGuid()) : _key; }
            set
            {
                if (_key != value)
                {
                    _key = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public string Name
        {
            // Null reads back as an empty string.
            get { return _name ?? string.Empty; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged();
                    // Summary includes the name, so views bound to Summary are told to refresh
                    // too.
                    OnPropertyChanged(nameof(Summary));
                }
            }
        }

        [DataMember]
        public string Category
        {
            get { return _category ?? string.Empty; }
            set
            {
                if (_category != value)
                {
                    _category = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public string Host
        {
            get { return _host; }
            set
            {
                if (_host != value)
                {
                    _host = value;
                    // Drop the cached endpoint so the next EndPoint read resolves the new host.
                    _endpoint = null;
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(Summary));
                }
            }
        }

        [DataMember]
        public int Port
        {
            get { return _port; }
            set
            {
                if (_port != value)
                {
                    _port = value;
                    _endpoint = null;
                    // Keep the text form in step with the number; for example, 2575 gives "2575".
                    _portAsText = _port.ToString();
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(Summary));
                }
            }
        }

        [Browsable(false)]
        public string PortText
        {
            get { return _portAsText ?? (_portAsText = Port.ToString()); }
            set
            {
                if (_portAsText != value)
                {
                    int port;
                    // Only text that parses as an int changes Port. For "abc", Port and the stored
                    // text stay as they were, but PropertyChanged still fires, so a bound editor
                    // rereads the last valid text.
                    if (int.TryParse(value, out port))
                    {
                        Port = port;
                        // This is stored after Port is set because the Port setter overwrites the
                        // text with the number's own form. Storing it here keeps what was typed:
                        // "02575" stays as typed while Port becomes 2575.
                        _portAsText = value;
                    }

                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public int SendTimeout
        {
            get { return _sendTimeout; }
            set
            {
                if (_sendTimeout != value)
                {
                    _sendTimeout = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool KeepAlive
        {
            get { return _keepAlive; }
            set
            {
                if (_keepAlive != value)
                {
                    _keepAlive = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool DontLinger
        {
            get { return _dontLinger; }
            set
            {
                if (_dontLinger != value)
                {
                    _dontLinger = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool NoDelay
        {
            get { return _noDelay; }
            set
            {
                if (_noDelay != value)
                {
                    _noDelay = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool RetryOnError
        {
            get { return _retryOnError; }
            set
            {
                if (_retryOnError != value)
                {
                    _retryOnError = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public int InterMessageDelayInMilliseconds
        {
            get { return _interMessageDelayInMilliseconds; }
            set
            {
                if (_interMessageDelayInMilliseconds != value)
                {
                    _interMessageDelayInMilliseconds = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public string CertificateNameOrHash
        {
            get { return _certificateNameOrHash; }
            set
            {
                if (_certificateNameOrHash != value)
                {
                    _certificateNameOrHash = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool UseSsl
        {
            get { return _useSsl; }
            set
            {
                if (_useSsl != value)
                {
                    _useSsl = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public MessageFraming MessageFraming
        {
            get
            {
                // Built on first read when none was set or loaded: a one-byte start frame, a
                // two-byte end frame and ISO-8859-1 text encoding.
                return _messageFraming ?? (_messageFraming = new MessageFraming
                {
                    StartFrameBytes = new byte[] { 0x0B },
                    EndFrameBytes = new byte[] { 0x1C, 0x0D },
                    Encoding = Encoding.GetEncoding("iso-8859-1")
                });
            }
            // This setter raises no PropertyChanged.
            internal set { _messageFraming = value; }
        }

        [Browsable(false)]
        public IPEndPoint EndPoint
        {
            get
            {
                if (_endpoint == null)
                {
                    var host = Host;
                    // "localhost" in any letter case maps to the IPv4 loopback address, so it
                    // never goes to DNS.
                    var hostName = string.Compare(host, "localhost", StringComparison.OrdinalIgnoreCase) == 0 ? "127.0.0.1" : host;

                    IPAddress address;
                    if (IPAddress.TryParse(hostName, out address))
                    {
                        _endpoint = new IPEndPoint(address, Port);
                    }
                    else
                    {
                        // A name that is not an address literal is looked up in DNS, and only the
                        // first IPv4 address is used. A name with only IPv6 addresses ends in the
                        // exception below, and a failed lookup throws from GetHostEntry.
                        var entry = Dns.GetHostEntry(hostName).AddressList.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                        if (entry != null)
                            _endpoint = new IPEndPoint(entry, Port);
                        else
                            throw new Exception("Failed to resolve host name.");
                    }
                }

                // The result is cached until Host or Port changes, so later reads skip the lookup
                // even if DNS has since changed.
                return _endpoint;
            }
        }

        [Browsable(false)]
        public string Summary
        {
            get
            {
                if (!string.IsNullOrEmpty(Name))
                    return string.Format("{0}:{1} ({2})", Host, Port, Name);
                else
                    return string.Format("{0}:{1}", Host, Port);
            }
        }

        public override string ToString()
        {
            return Summary;
        }


        private Guid _key;
        private string _host;
        private int _port;
        /// <summary>
        /// Lazily resolved value behind EndPoint; null means it must be resolved again on the next
        /// read.
        /// </summary>
        private IPEndPoint _endpoint;
        private MessageFraming _messageFraming;
        private string _portAsText;
        private int _sendTimeout = 60;
        private string _name;
        private bool _retryOnError;
        private int _interMessageDelayInMilliseconds;
        private string _category;
        private bool _noDelay;
        private bool _dontLinger;
        private string _certificateNameOrHash;
        private bool _useSsl;

        public event PropertyChangedEventHandler PropertyChanged;
        private bool _keepAlive;

        /// <summary>
        /// Receives the caller's property name through CallerMemberName, so setters call it with no
        /// argument; Name, Host and Port pass Summary explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
