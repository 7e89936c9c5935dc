// Stand-in for Be.Windows.Forms DynamicByteProvider and ByteCollection: bytes in memory that a HexBox shows and edits, written from the project's callers.
using System;
using System.Collections.Generic;

namespace Be.Windows.Forms
{
    public class ByteCollection : List<byte>
    {
        public byte[] GetBytes()
        {
            return ToArray();
        }
    }

    public class DynamicByteProvider
    {
        public DynamicByteProvider(ByteCollection bytes)
        {
            Bytes = bytes;
            SupportsInsertsAndDeletes = true;
        }

        public DynamicByteProvider(List<byte> bytes) : this(new ByteCollection())
        {
            Bytes.AddRange(bytes);
        }

        /// <summary>Raised after each write, insert or delete.</summary>
        public event EventHandler Changed;

        public ByteCollection Bytes { get; }

        public long Length
        {
            get { return Bytes.Count; }
        }

        /// <summary>Whether a HexBox may add bytes at the end and delete bytes; otherwise it only overwrites.</summary>
        public bool SupportsInsertsAndDeletes { get; set; }

        /// <summary>Edits go straight into <see cref="Bytes"/>, so nothing is pending.</summary>
        public void ApplyChanges()
        {
        }

        public virtual void WriteByte(long index, byte value)
        {
            Bytes[(int)index] = value;
            OnChanged();
        }

        public virtual void InsertBytes(long index, byte[] bytes)
        {
            Bytes.InsertRange((int)index, bytes);
            OnChanged();
        }

        public virtual void DeleteBytes(long index, long length)
        {
            Bytes.RemoveRange((int)index, (int)length);
            OnChanged();
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
