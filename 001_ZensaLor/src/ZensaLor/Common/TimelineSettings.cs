using System.ComponentModel;

namespace ZensaLor.Common
{
    /// <summary>
    /// The timeline's settings, shared by its charts; a change marks them to be stored.
    /// </summary>
    public class TimelineSettings : INotifyPropertyChanged
    {
        public static readonly Setting<TimelineSettings> Settings = new Setting<TimelineSettings>("Timeline", () => new TimelineSettings());

        private bool _autoSizeRows;
        private bool _autoScaleYAxis = true;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Gets or sets whether the chart's value axis fits the points in view.</summary>
        public bool AutoSizeRows
        {
            get => _autoSizeRows;
            set => Set(ref _autoSizeRows, value, nameof(AutoSizeRows));
        }

        /// <summary>Gets or sets whether the value axis follows the time range in view.</summary>
        public bool AutoScaleYAxis
        {
            get => _autoScaleYAxis;
            set => Set(ref _autoScaleYAxis, value, nameof(AutoScaleYAxis));
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool HasChanges { get; set; }

        private void Set(ref bool field, bool value, string name)
        {
            if (field == value)
            {
                return;
            }

            field = value;
            HasChanges = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
