using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace ZensaLor.Core
{
    /// <summary>
    /// A generic class that implements a basic circular array.
    /// </summary>
    /// <typeparam name="T">The datatype to hold in the array.</typeparam>
    public class CircularArray<T> : IEnumerable<T>
    {
        #region Fields
        private readonly T[] items;
        private int head;
        private int count;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CircularArray&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="capacity">The maxmimum collection size.</param>
        public CircularArray(int capacity)
        {
            items = new T[capacity];
        }
        #endregion

        #region Properties
        /// <summary>
        /// The number of elements in the collection.
        /// </summary>
        public int Count
        {
            get { return count; }
        }

        /// <summary>
        /// Gets the element at the specified index in the collection.
        /// </summary>
        public T this[int index]
        {
            get
            {
                if (index < 0 || index >= count)
                {
                    throw new ArgumentOutOfRangeException("index", index,
                       "The index is outside the array.");
                }
                // Calculate the actual index
                return items[(head + index) % count];
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Resets the circular array.
        /// </summary>
        public void Reset()
        {
            head = 0;
            count = 0;
        }

        /// <summary>
        /// Adds an item to the end of the circular array.
        /// </summary>
        /// <param name="item">The object to be added to the array.</param>
        public void Add(T item)
        {
            items[head] = item;
            head = ++head % items.Length;
            if (count < items.Length)
            {
                count++;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var builder = new StringBuilder(count * 80);
            for (int i = 0; i < count; i++)
            {
                if (builder.Length > 0)
                {
                    builder.Append(Environment.NewLine);
                }
                builder.Append(this[i]);
            }
            return builder.ToString();
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return new Enumerator<T>(this);
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator GetEnumerator()
        {
            return ((IEnumerable<T>)this).GetEnumerator();
        }
        #endregion

        #region Nested Types
        /// <summary>
        /// Basic enumerator for circular array.
        /// </summary>
        /// <typeparam name="T1">The type of the element.</typeparam>
        internal class Enumerator<T1> : IEnumerator<T1>
        {
            #region Fields
            private readonly CircularArray<T1> array;
            private int position = -1;
            #endregion

            #region Constructor
            /// <summary>
            /// Initializes a new instance of the <see cref="Enumerator&lt;T&gt;"/> class.
            /// </summary>
            /// <param name="array">The circular array being enumerated.</param>
            public Enumerator(CircularArray<T1> array)
            {
                this.array = array;
            }
            #endregion

            #region Methods
            /// <summary>
            /// Advances the enumerator to the next element of the collection.
            /// </summary>
            /// <returns>
            /// true if the enumerator was successfully advanced to the next element; false if the enumerator has passed the end of the collection.
            /// </returns>
            public bool MoveNext()
            {
                return (++position) < array.count;
            }

            /// <summary>
            /// Sets the enumerator to its initial position, which is before the first element in the collection.
            /// </summary>
            public void Reset()
            {
                position = -1;
            }
            #endregion

            #region Properties
            /// <summary>
            /// Gets the element in the collection at the current position of the enumerator.
            /// </summary>
            /// <returns>
            /// The element in the collection at the current position of the enumerator.
            /// </returns>
            public object Current
            {
                get { return array[position]; }
            }

            /// <summary>
            /// Gets the element in the collection at the current position of the enumerator.
            /// </summary>
            T1 IEnumerator<T1>.Current
            {
                get { return array[position]; }
            }
            #endregion

            #region Disposal
            /// <summary>
            /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
            /// </summary>
            public void Dispose()
            {
            }
            #endregion
        }
        #endregion
    }
}
