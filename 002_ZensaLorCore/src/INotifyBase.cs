using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using NLog;

namespace ZensaLor.Core
{
    /// <summary>
    /// Base class implementing the INotifyPropertyChanged interface
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public abstract class INotifyBase : INotifyPropertyChanged
    {
        private static readonly ConcurrentDictionary<string, CxnPropertyChangedEventArgs> eventArgCache =
            new ConcurrentDictionary<string, CxnPropertyChangedEventArgs>();

        private const string ERROR_MSG = "{0} is not a public property of {1}";

        #region propertyChanged Event

        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler current = propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = current;
                    PropertyChangedEventHandler incomingHandler = (PropertyChangedEventHandler) Delegate.Combine(comparand, value);
                    current = Interlocked.CompareExchange(ref propertyChanged, incomingHandler, comparand);
                } while ((object) current != comparand);
            }
            remove
            {
                PropertyChangedEventHandler current = propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = current;
                    PropertyChangedEventHandler incomingHandler = (PropertyChangedEventHandler) Delegate.Remove(comparand, value);
                    current = Interlocked.CompareExchange(ref propertyChanged, incomingHandler, comparand);
                } while ((object) current != comparand);
            }
        }
        #endregion

        /// <summary>
        /// Gets a PropertyChangedEventArgs for the specified string.
        /// Creates a new instance for an empty name, caches an
        /// instance per property name otherwise.
        /// </summary>
        public static CxnPropertyChangedEventArgs GetPropertyChangedEventArgs(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
                return new CxnPropertyChangedEventArgs(String.Empty, false);

            CxnPropertyChangedEventArgs eventArg;
            if (!eventArgCache.TryGetValue(propertyName, out eventArg))
                eventArgCache.TryAdd(propertyName, eventArg = new CxnPropertyChangedEventArgs(propertyName));

            return eventArg;
        }

        protected virtual void AfterPropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Raise the PropertyChanged event.
        /// <param name="propertyName">the property that has changed</param>
        /// </summary>
        protected void RaisePropertyChanged(string propertyName = "")
        {
            RaisePropertyChanged(propertyName, true);
        }

        /// <summary>
        /// Raise the PropertyChanged event.
        /// <param name="triggersDirty">whether the channel should become dirty after this change</param>
        /// <param name="propertyName">the property that has changed</param>
        /// </summary>
        protected void RaisePropertyChanged(bool triggersDirty, string propertyName = "")
        {
            RaisePropertyChanged(propertyName, true, triggersDirty);
        }

        protected void RaisePropertyChanged(string propertyName, bool ignorePropertyExistsCheck,
            bool makesChannelDirty)
        {
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                CxnPropertyChangedEventArgs e = GetPropertyChangedEventArgs(propertyName);
                e.MakesChannelDirty = makesChannelDirty;
                handler(this, e);
            }
            AfterPropertyChanged(propertyName);
        }

        /// <summary>
        /// Raise the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">the property that has changed</param>
        protected void RaisePropertyChanged(string propertyName, bool ignorePropertyExistsCheck = false)
        {
            RaisePropertyChanged(propertyName, ignorePropertyExistsCheck, true);
        }

        /// <summary>
        /// Raise the PropertyChanged event.
        /// </summary>
        /// <param name="e">translate and invoke this event</param>
        protected void RaisePropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
                handler(this, e);
        }

        protected void PropogatePropertyChanged(PropertyChangedEventArgs e)
        {
            CxnPropertyChangedEventArgs cxnArgs = e as CxnPropertyChangedEventArgs;
            if (cxnArgs != null && !cxnArgs.MakesChannelDirty)
                return;
            RaisePropertyChanged(e);
        }

        /// <summary>
        /// Checks whether a property that is about to be changed exists on the current type.
        /// </summary>
        /// <param name="propertyName">the name of the property that is about to be changed</param>
        [Conditional("DEBUG")]
        private void PropertyExists(string propertyName)
        {
            Type t = GetType();
            if (t.GetProperty(propertyName) == null)
            {
                string.Format(ERROR_MSG, propertyName, t.FullName);
            }
        }
    }

    /// <summary>
    /// A PropertyChangedEventArgs that provides a MakesChannelDirty property
    /// telling whether a particular property change should make the channel dirty.
    /// </summary>
    public class CxnPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        public CxnPropertyChangedEventArgs(string propertyName, bool makesChannelDirty = true)
            : base(propertyName)
        {
            MakesChannelDirty = makesChannelDirty;
        }

        /// <summary>
        /// Gets whether the current property changed event args makes the channel dirty.
        /// </summary>
        public bool MakesChannelDirty { get; internal set; }
    }
}
