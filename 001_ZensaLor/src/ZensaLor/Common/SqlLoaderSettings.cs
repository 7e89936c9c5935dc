/*
 * Holds the display and layout options of the SQL loader view: toggles for query-window reuse,
 * line numbers, group panel, auto-filter row and find panel, a saved size and splitter position,
 * and the LastSelected Guid. Only LastSelected raises PropertyChanged, and only when its value
 * actually changes. The other setters store their values without notifying anyone, so listeners
 * hear about LastSelected changes alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
namespace ZensaLor.Common
{
    public class SqlLoaderSettings : INotifyPropertyChanged
    {
        private Guid _LastSelected;
        /// <summary>
        /// Reuse and line numbers start on; the other toggles start off, Size starts as Size.Empty
        /// and SplitterDistance at zero until they are set.
        /// </summary>
        private bool _ReuseQueryWindow = true;
        private bool _ShowLineNumbers = true;
        private bool _ShowGroupPanel;
        private bool _ShowAutoFilterRow;
        private bool _ShowFindPanel;
        private Size _Size;
        private int _SplitterDistance;
        public bool ReuseQueryWindow
        {
            get
            {
                return this._ReuseQueryWindow;
            }
            set
            {
                this._ReuseQueryWindow = value;
            }
        }
        public bool ShowLineNumbers
        {
            get
            {
                return this._ShowLineNumbers;
            }
            set
            {
                this._ShowLineNumbers = value;
            }
        }
        public bool ShowGroupPanel
        {
            get
            {
                return this._ShowGroupPanel;
            }
            set
            {
                this._ShowGroupPanel = value;
            }
        }
        public bool ShowAutoFilterRow
        {
            get
            {
                return this._ShowAutoFilterRow;
            }
            set
            {
                this._ShowAutoFilterRow = value;
            }
        }
        public bool ShowFindPanel
        {
            get
            {
                return this._ShowFindPanel;
            }
            set
            {
                this._ShowFindPanel = value;
            }
        }
        public Size Size
        {
            get
            {
                return this._Size;
            }
            set
            {
                this._Size = value;
            }
        }
        public int SplitterDistance
        {
            get
            {
                return this._SplitterDistance;
            }
            set
            {
                this._SplitterDistance = value;
            }
        }
        /// <summary>
        /// LastSelected is the only property in this class that carries DataMember.
        /// </summary>
        [DataMember]
        public Guid LastSelected
        {
            get
            {
                return this._LastSelected;
            }
            set
            {
                // Comparing first means that assigning the same Guid again raises no event.
                bool changed = this._LastSelected != value;
                if (changed)
                {
                    this._LastSelected = value;
                    // The name comes from a StringResolver lookup instead of the CallerMemberName
                    // default, so listeners receive whatever string that lookup returns.
                    this.OnPropertyChanged(StringResolver.LookupString(128518));
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the handler to a local means a subscriber removed on another thread between
            // the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
