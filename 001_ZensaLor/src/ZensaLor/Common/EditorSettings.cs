using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace ZensaLor.Common
{
    /// <summary>
    /// The message editors' settings.
    /// </summary>
    public class EditorSettings : INotifyPropertyChanged
    {
        private Font _font;
        private bool _wordWrap;
        private bool _showWhitespace;
        private bool _showLineNumbers;
        private bool _showToolTips = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public Font Font
        {
            get => _font;
            set
            {
                if (Equals(_font, value))
                {
                    return;
                }

                _font = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Font)));
            }
        }

        /// <summary>Gets or sets whether long lines wrap in the message editors.</summary>
        public bool WordWrap { get => _wordWrap; set => Set(ref _wordWrap, value); }

        /// <summary>Gets or sets whether the message editors mark spaces, tabs and line ends.</summary>
        public bool ShowWhitespace { get => _showWhitespace; set => Set(ref _showWhitespace, value); }

        /// <summary>Gets or sets whether the message editors number their lines.</summary>
        public bool ShowLineNumbers { get => _showLineNumbers; set => Set(ref _showLineNumbers, value); }

        /// <summary>Gets or sets whether the message editors describe the field under the mouse.</summary>
        public bool ShowToolTips { get => _showToolTips; set => Set(ref _showToolTips, value); }

        private void Set(ref bool field, bool value, [CallerMemberName] string propertyName = null)
        {
            if (field == value)
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
