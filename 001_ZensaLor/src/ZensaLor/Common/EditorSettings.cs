using System.ComponentModel;
using System.Drawing;

namespace ZensaLor.Common
{
    /// <summary>
    /// The message editors' settings.
    /// </summary>
    public class EditorSettings : INotifyPropertyChanged
    {
        private Font _font;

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
    }
}
