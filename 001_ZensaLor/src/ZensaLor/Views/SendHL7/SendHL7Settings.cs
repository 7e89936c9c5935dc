/*
 * Keeps a destination key, a Size and a splitter distance, with a flag telling whether any of them
 * has changed since loading. Each setter raises PropertyChanged only on a real change. A static
 * Instance is built from Setting<SendHL7Settings> with the name "SendHL7Settings" and a factory
 * that makes a fresh object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using ZensaLor.Common;

namespace ZensaLor.Views.SendHL7
{
    public class SendHL7Settings : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts true, so a freshly built object counts as changed; only deserialization or the
        /// HasChanges setter clears it.
        /// </summary>
        private bool _dirty = true;
        private Guid _targetSetting;
        private Size _size;
        private int _splitterDistance;

        internal static readonly Setting<SendHL7Settings> Instance =
            new Setting<SendHL7Settings>("SendHL7Settings", () => new SendHL7Settings());

        [DataMember]
        public Guid LastDestination
        {
            get
            {
                return _targetSetting;
            }
            set
            {
                if (_targetSetting != value)
                {
                    _targetSetting = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public Size Size
        {
            get { return _size; }
            set
            {
                if (_size != value)
                {
                    _size = value;
                    OnPropertyChanged();
                }
            }
        }
        [DataMember]
        public int SplitterDistance
        {
            get { return _splitterDistance; }
            set
            {
                if (_splitterDistance != value)
                {
                    _splitterDistance = value;
                    OnPropertyChanged();
                }
            }
        }

        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            // After loading, the stored values count as unchanged, and from then on each property
            // change sets the flag through the handler below.
            _dirty = false;
            PropertyChanged += OnPropertyChanged;
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _dirty = true;
        }

        public bool HasChanges
        {
            get { return _dirty; }
            // Writable, so callers can reset the flag or force it on.
            set { _dirty = value; }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
