using System;

namespace ZensaLor.Core
{
    /// <summary>
    /// A simple generic buffer class.
    /// </summary>
    /// <typeparam name="T">The type for the buffer.</typeparam>
    public class Buffer<T> where T : IEquatable<T>
    {
        #region Fields
        private static readonly T[] EmptyArray = new T[0];
        private int length;
        private T[] items = Buffer<T>.EmptyArray;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Buffer&lt;T&gt;"/> class.
        /// </summary>
        public Buffer()
        {
            length = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Buffer&lt;T&gt;"/> class with the specified size.
        /// </summary>
        /// <param name="size">The array size.</param>
        public Buffer(int size)
        {
            Resize(size);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Appends an individual data element onto the buffer.
        /// </summary>
        /// <param name="data">The data.</param>
        public void Append(T data)
        {
            EnsureSpaceAvailable(1);
            items[length++] = data;
        }

        /// <summary>
        ///     Appends data onto the buffer.
        /// </summary>
        /// <param name="data">The array to write to the buffer</param>
        public void Append(T[] data)
        {
            Append(data, 0, data.Length);
        }

        /// <summary>
        /// Appends data onto the buffer.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="offset">The offset to start at.</param>
        /// <param name="count">The count.</param>
        public void Append(T[] data, int offset, int count)
        {
            EnsureSpaceAvailable(count);
            System.Array.Copy(data, offset, items, length, count);
            length += count;
        }

        /// <summary>
        /// Converts the Buffer to an array.
        /// </summary>
        /// <returns>A copy of the array.</returns>
        public T[] ToArray()
        {
            T[] copy = new T[Length];
            T[] array = copy;
            System.Array.Copy(Array, array, Length);
            return array;
        }

        /// <summary>
        /// Ensures enough space is available to add the specified number of elements to the array.
        /// </summary>
        /// <param name="size">The size.</param>
        public void EnsureSpaceAvailable(int size)
        {
            int spaceAvailable = SpaceAvailable;
            if (size > spaceAvailable)
            {
                Resize(items.Length + size - spaceAvailable);
            }
        }

        /// <summary>
        /// Clears the buffer.
        /// </summary>
        public void Clear()
        {
            items = Buffer<T>.EmptyArray;
            length = 0;
        }

        /// <summary>
        /// Finds the next available index of instances of the specified value.
        /// </summary>
        /// <param name="val">The value to search for.</param>
        /// <param name="startOffset">The start offset.</param>
        /// <returns>
        /// The index if the value was found. Otherwise, -1.
        /// </returns>
        public int IndexOf(T val, int startOffset)
        {
            int num;
            for (num = startOffset; num < Length; num++)
            {
                if (val.Equals(items[num]))
                {
                    break;
                }
            }
            return (num < Length) ? num : -1;
        }

        /// <summary>
        /// Resizes the buffer array to the specified value.
        /// </summary>
        /// <param name="newSize">The new size.</param>
        /// <exception cref="ArgumentException">newSize must be non-negative</exception>
        public void Resize(int newSize)
        {
            if (newSize >= 0)
            {
                if (newSize > items.Length)
                {
                    T[] dstArray = items;
                    items = new T[newSize];
                    System.Array.Copy(dstArray, items, dstArray.Length);
                }
            }
            else
            {
                throw new ArgumentException("The new size must not be negative.");
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the array.
        /// </summary>
        /// <value>The array.</value>
        public T[] Array
        {
            get { return items; }
        }

        /// <summary>
        /// Gets or sets the length used in the buffer.
        /// </summary>
        /// <value>The length.</value>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public int Length
        {
            get
            {
                return length;
            }
            set
            {
                if (value > items.Length)
                {
                    throw new ArgumentOutOfRangeException("value", "The length can not be larger than the buffer.");
                }
                length = value;
            }
        }

        /// <summary>
        /// Gets the size of the buffer array.
        /// </summary>
        /// <value>The size of the array.</value>
        public int Capacity
        {
            get { return items.Length; }
        }

        /// <summary>
        /// Gets the space available in the buffer.
        /// </summary>
        /// <value>The space available.</value>
        public int SpaceAvailable
        {
            get
            {
                return items.Length - length;
            }
        }

        /// <summary>
        /// Gets the element at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>the element at the specified index</returns>
        public T this[int index]
        {
            get
            {
                return items[index];
            }
        }
        #endregion
    }
}
