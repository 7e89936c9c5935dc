using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ZensaLor.Core
{
    /// <summary>
    /// The messages of a tab: a list of messages, the sources it owns (the files they were read from), and the
    /// user's notes about it. Readers that need a stable view take it between BeginBatchRead and EndBatchRead.
    /// </summary>
    public class MessageCollection : IEnumerable<IMessage>
    {
        private readonly List<IMessage> _messages;
        private readonly List<IMessageSource> _ownedSources = new List<IMessageSource>();
        private readonly object _lock = new object();

        public MessageCollection()
            : this(null, string.Empty, 0)
        {
        }

        public MessageCollection(IEnumerable<IMessage> messages, string name)
            : this(messages, name, 0)
        {
        }

        public MessageCollection(IEnumerable<IMessage> messages, string name, int capacity)
        {
            _messages = new List<IMessage>(capacity);
            if (messages != null)
            {
                _messages.AddRange(messages);
            }

            Name = name;
        }

        /// <summary>Raised when messages are added, removed or reloaded.</summary>
        public event EventHandler<MessageCollectionChangedEventArgs> CollectionChanged;

        public string Name { get; set; }

        /// <summary>The collection's name as the main window's title shows it.</summary>
        public string Title => Name;

        /// <summary>Gets or sets the sort the messages are in, as text (empty when unsorted).</summary>
        public string SortQuery { get; set; }

        /// <summary>Gets values the program keeps with the collection; a missing key reads as null.</summary>
        public Hashtable UserDictionary { get; } = new Hashtable();

        /// <summary>Gets the sources this collection owns and closes.</summary>
        public IList<IMessageSource> OwnedSources => _ownedSources;

        /// <summary>Gets whether a source was handed over to this collection from another.</summary>
        public bool HasTransferredSource { get; private set; }

        public int Count
        {
            get { lock (_lock) return _messages.Count; }
        }

        public int Capacity
        {
            get { lock (_lock) return _messages.Capacity; }
            set { lock (_lock) _messages.Capacity = Math.Max(value, _messages.Count); }
        }

        public IMessage this[int index]
        {
            get { lock (_lock) return _messages[index]; }
        }

        public void BeginBatchRead()
        {
            Monitor.Enter(_lock);
        }

        public void EndBatchRead()
        {
            Monitor.Exit(_lock);
        }

        public void Add(IMessage message)
        {
            Change(() => _messages.Add(message), false);
        }

        /// <summary>Inserts messages at <paramref name="index"/>.</summary>
        public void Add(IEnumerable<IMessage> messages, int index)
        {
            InsertRange(index, messages);
        }

        public void AddRange(IEnumerable<IMessage> messages)
        {
            AddRange(messages, false);
        }

        /// <summary>Adds messages; with <paramref name="replace"/> they take the place of all the messages there were.</summary>
        public void AddRange(IEnumerable<IMessage> messages, bool replace)
        {
            var list = messages.ToList();
            Change(() =>
            {
                if (replace)
                {
                    _messages.Clear();
                }

                _messages.AddRange(list);
            }, replace);
        }

        public void Insert(int index, IMessage message)
        {
            Change(() => _messages.Insert(index, message), false);
        }

        public void InsertRange(int index, IEnumerable<IMessage> messages)
        {
            var list = messages.ToList();
            Change(() => _messages.InsertRange(index, list), false);
        }

        public void RemoveAt(int index)
        {
            Change(() => _messages.RemoveAt(index), false);
        }

        public int RemoveAll(Predicate<IMessage> match)
        {
            int removed = 0;
            Change(() => removed = _messages.RemoveAll(match), false);
            return removed;
        }

        public void Clear()
        {
            Change(() => _messages.Clear(), true);
        }

        public int IndexOf(IMessage message)
        {
            lock (_lock) return _messages.IndexOf(message);
        }

        /// <summary>Gets <paramref name="count"/> messages from <paramref name="index"/>, or up to the end when <paramref name="toEnd"/> is set.</summary>
        public MessageCollection GetRange(int index, int count, bool toEnd)
        {
            lock (_lock)
            {
                index = Math.Max(0, Math.Min(index, _messages.Count));
                count = toEnd ? _messages.Count - index : Math.Min(count, _messages.Count - index);
                return new MessageCollection(_messages.GetRange(index, count), Name, count);
            }
        }

        public List<IMessage> ToList()
        {
            lock (_lock) return _messages.ToList();
        }

        /// <summary>Takes a loaded source: its messages are added, and the source is closed with the collection.</summary>
        public void AdoptSource(IMessageSource source)
        {
            source.Owner = this;
            Change(() =>
            {
                _ownedSources.Add(source);
                _messages.AddRange(source.Messages);
            }, true);
        }

        /// <summary>Takes over a source from another collection, whose messages this collection holds.</summary>
        public void TransferSource(MessageCollection from, IMessageSource source)
        {
            from._ownedSources.Remove(source);
            source.Owner = this;
            _ownedSources.Add(source);
            HasTransferredSource = true;
        }

        /// <summary>
        /// Reads what was added to the files of the owned sources since they were read (a growing log file); a file
        /// that was replaced is read again from its start.
        /// </summary>
        public void LoadNewMessages(ProgressDelegate progressDelegate)
        {
            foreach (IMessageSource source in _ownedSources.ToList())
            {
                IMessage last;
                LoadNewMessagesReturnType result = source.LoadNewMessages(progressDelegate, out last);
                if (result == LoadNewMessagesReturnType.NoChange)
                {
                    continue;
                }

                Change(() =>
                {
                    if (result == LoadNewMessagesReturnType.MessagesAdded)
                    {
                        _messages.Remove(last);
                    }
                    else
                    {
                        _messages.RemoveAll(m => m.Source == source);
                    }

                    _messages.AddRange(source.Messages);
                }, result == LoadNewMessagesReturnType.MessagesRemoved);
            }
        }

        /// <summary>Reads the owned file sources with the encoding of <paramref name="framing"/>.</summary>
        public void ChangeCharacterEncoding(MessageFraming framing)
        {
            foreach (StreamSource source in _ownedSources.OfType<StreamSource>())
            {
                source.Framing = source.Framing.Clone();
                source.Framing.Encoding = framing.Encoding;
            }

            OnCollectionChanged(true);
        }

        public void Close()
        {
            foreach (IMessageSource source in _ownedSources.ToList())
            {
                source.Close();
            }

            _ownedSources.Clear();
            Clear();
        }

        public IEnumerator<IMessage> GetEnumerator()
        {
            return ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return Name;
        }

        private void Change(Action change, bool forceUpdate)
        {
            lock (_lock)
            {
                change();
            }

            OnCollectionChanged(forceUpdate);
        }

        private void OnCollectionChanged(bool forceUpdate)
        {
            CollectionChanged?.Invoke(this, new MessageCollectionChangedEventArgs(forceUpdate));
        }
    }
}
