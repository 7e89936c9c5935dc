/*
 * Holds the cleanup view's options as a data-contract object that raises change notifications and
 * tracks whether anything changed since it was loaded. Each property setter writes its backing
 * field and calls OnPropertyChanged only when the new value differs. After deserialization,
 * InitializeDefaults clears hasChanges and subscribes a handler, so any later notification sets
 * the flag back to true. An instance built with the constructor never gets that handler, but its
 * hasChanges already starts true.
 */
namespace ZensaLor.Views.Cleanup {
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using ZensaLor.Common;

    /// <summary>
    /// Only the DataMember properties are serialized, so HasChanges and its field are never stored
    /// and come from the code after loading.
    /// </summary>
    [DataContract]
    public class CleanupViewSettings : INotifyPropertyChanged {
        private bool cleanupAAlist = true;
        private bool cleanupAElist;
        private bool cleanupARlist;
        private bool cleanupConsecutiveDuplicates = true;
        private bool cleanupDuplicates = true;
        private bool cleanupMshStartsIn;
        private bool cleanupRemoveToNewTab;
        private bool cleanupUserCondition;
        private string cleanupValueAt = StringResolver.LookupString(18035);
        /// <summary>
        /// Single shared settings object under this key; the factory lambda supplies a fresh
        /// instance with the field defaults below.
        /// </summary>
        internal static readonly Setting<CleanupViewSettings> SharedSettings = new Setting<CleanupViewSettings>("ZensaLor.Views.Cleanup", () => new CleanupViewSettings());
        private string userConditionExpression = StringResolver.LookupString(113814);
        /// <summary>
        /// True for a newly constructed instance; only InitializeDefaults sets it false.
        /// </summary>
        private bool hasChanges = true;

        [DataMember]
        public bool RemoveConsecutiveDuplicates {
            get { return this.cleanupConsecutiveDuplicates; }
            set {
                // The equality guard means assigning the current value raises no event. For
                // example, setting RemoveConsecutiveDuplicates to true while it is already true
                // leaves HasChanges as it was.
                if (this.cleanupConsecutiveDuplicates != value) {
                    this.cleanupConsecutiveDuplicates = value;
                    this.OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool RemoveDuplicates {
            get { return this.cleanupDuplicates; }
            set {
                if (this.cleanupDuplicates != value) {
                    this.cleanupDuplicates = value;
                    this.OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public string KeyExpression {
            get { return this.cleanupValueAt; }
            set {
                // String != compares by value, so assigning an equal but separate string raises no
                // event.
                if (this.cleanupValueAt != value) {
                    this.cleanupValueAt = value;
                    this.OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool RemoveWithUserCondition {
            get { return this.cleanupUserCondition; }
            set {
                if (this.cleanupUserCondition != value) {
                    this.cleanupUserCondition = value;
                    this.OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public string UserCondition {
            get { return this.userConditionExpression; }
            set {
                if (this.userConditionExpression != value) {
                    this.userConditionExpression = value;
                    this.OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool RemoveAAs {
            get { return this.cleanupAAlist; }
            set {
                if (this.cleanupAAlist != value) {
                    this.cleanupAAlist = value;
                    this.OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool RemoveAEs {
            get { return this.cleanupAElist; }
            set {
                if (this.cleanupAElist != value) {
                    this.cleanupAElist = value;
                    this.OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool RemoveARs {
            get { return this.cleanupARlist; }
            set {
                if (this.cleanupARlist != value) {
                    this.cleanupARlist = value;
                    this.OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool RemoveWithMshOnly {
            get { return this.cleanupMshStartsIn; }
            set {
                if (this.cleanupMshStartsIn != value) {
                    this.cleanupMshStartsIn = value;
                    this.OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool RemovedToNewTab {
            get { return this.cleanupRemoveToNewTab; }
            set {
                if (this.cleanupRemoveToNewTab != value) {
                    this.cleanupRemoveToNewTab = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Runs after the serializer has filled in the DataMember properties, so notifications
        /// raised while those values were loaded do not count as changes.
        /// </summary>
        [OnDeserialized]
        private void InitializeDefaults(StreamingContext c) {
            this.hasChanges = false;
            // The handler is attached once per deserialization and only here; from then on, every
            // notification marks the settings as changed.
            this.PropertyChanged += this.CleanupViewSettings_PropertyChanged;
        }

        private void CleanupViewSettings_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            this.hasChanges = true;
        }

        /// <summary>
        /// Setting this to false clears the flag. On a deserialized instance, the next real
        /// property change sets it true again.
        /// </summary>
        public bool HasChanges {
            get { return this.hasChanges; }
            set { this.hasChanges = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the RemoveAEs setter raises
        /// the event with "RemoveAEs". The null-conditional call skips raising when no handler is
        /// subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
