using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace ZensaLor.Common
{
    /// <summary>
    /// The main window's settings: where it was, its skin, how files open, the installation key.
    /// </summary>
    public class AppSettings : INotifyPropertyChanged
    {
        private bool _alwaysLoadToNewTab;
        private Guid _applicationKey;
        private Rectangle _desktopBounds;
        private string _lookAndFeel;
        private bool _orderTabsByMsh7;
        private bool _showPartialLoad = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool AlwaysLoadToNewTab { get => _alwaysLoadToNewTab; set => Set(ref _alwaysLoadToNewTab, value); }

        public Guid ApplicationKey { get => _applicationKey; set => Set(ref _applicationKey, value); }

        public Rectangle DesktopBounds { get => _desktopBounds; set => Set(ref _desktopBounds, value); }

        public string LookAndFeel { get => _lookAndFeel; set => Set(ref _lookAndFeel, value); }

        public bool OrderTabsByMsh7 { get => _orderTabsByMsh7; set => Set(ref _orderTabsByMsh7, value); }

        /// <summary>Gets or sets whether a large file may be opened in part (the range dialog).</summary>
        public bool ShowPartialLoad { get => _showPartialLoad; set => Set(ref _showPartialLoad, value); }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
