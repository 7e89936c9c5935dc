using System.Collections;
using System.Collections.Generic;

namespace ZensaLor.Core.Hl7
{
    public class FieldNodeList<T> : HL7Node, IEnumerable<T> where T : HL7Node, new()
    {
        public FieldNodeList(HL7Segment seg, int field)
        {
            Segment = seg;
            Index = field;
        }

        /// <summary>
        /// Sets the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        public override void Set(string value)
        {
            Segment.SetValue(path.Field, 0, path.Component, path.Subcomponent, value ?? string.Empty);
        }

        /// <summary>
        /// Converts this node to its string representation.
        /// </summary>
        /// <returns>An HL7 string.</returns>
        public override string ToString()
        {
            return Segment.GetValue(path.Field, 0, path.Component, path.Subcomponent);
        }

        /// <summary>
        /// Adds a new repeat to the end of the node list.
        /// </summary>
        /// <returns>The node that can be used to set the content of this repeat.</returns>
        public T Add()
        {
            HL7Field field = Segment.GetOrCreate(path.Field);
            var repeat = new HL7Repeat();
            field.Repeats.Add(repeat);

            // Return a node object representing this repeat field.
            var node = new T { Segment = this.Segment, path = { Field = this.path.Field, Repeat = repeat.Index } };

            return node;
        }

        /// <summary>
        /// Removes the specified one based index.
        /// </summary>
        /// <param name="oneBasedIndex">Index of the field repeat to delete.</param>
        /// <exception cref="System.ArgumentException">Repeat index cannot be less than 1.;oneBasedIndex</exception>
        public void Remove(int oneBasedIndex)
        {
            if ((oneBasedIndex = oneBasedIndex - 1) < 0)
            {
                throw new System.ArgumentException("Repeat index cannot be less than 1.", "oneBasedIndex");
            }

            HL7Field field = Segment.GetOrCreate(path.Field, createIfNotFound: false);
            field?.Repeats.RemoveAt(oneBasedIndex);
        }

        /// <summary>
        /// Inserts a new repeat at the specified location.
        /// </summary>
        /// <param name="oneBasedIndex">The index at which the repeat is inserted.</param>
        /// <returns>The node that can be used to set the content of this repeat.</returns>
        /// <exception cref="System.ArgumentException">Repeat index cannot be less than 1.;oneBasedIndex</exception>
        public T InsertNew(int oneBasedIndex)
        {
            if ((oneBasedIndex = oneBasedIndex - 1) < 0)
            {
                throw new System.ArgumentException("Repeat index cannot be less than 1.", "oneBasedIndex");
            }

            HL7Field field = Segment.GetOrCreate(path.Field);
            HL7Repeat repeat = field.Repeats.InsertNew(oneBasedIndex);

            // Return a node object representing this repeat field.
            var node = new T { Segment = this.Segment, path = { Field = this.path.Field, Repeat = repeat.Index } };

            return node;
        }

        /// <summary>
        /// Gets the first item in the list.
        /// </summary>
        /// <value>
        /// The first.
        /// </value>
        public T First
        {
            get { return this[1]; }
        }

        /// <summary>
        /// Gets the <see cref="HL7Node"/> at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        public T this[int index]
        {
            get
            {
                var node = new T { Segment = this.Segment, path = { Field = this.path.Field, Repeat = index } };
                return node;
            }
        }

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        public int Count
        {
            get
            {
                HL7Field field = Segment.GetOrCreate(path.Field, createIfNotFound: false);
                return field != null ? field.Repeats.Count : 0;
            }
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<T> GetEnumerator()
        {
            return new Enumerator(this, this.Count);
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public struct Enumerator : IEnumerator<T>
        {
            private readonly int count;
            private readonly HL7Node node;
            private int index;

            public Enumerator(HL7Node node, int count)
            {
                this.node = node;
                this.count = count;
                this.index = 0;
            }

            public bool MoveNext()
            {
                return ++this.index <= count;
            }

            public void Reset()
            {
                this.index = 0;
            }

            public T Current
            {
                get
                {
                    var t = new T { Segment = this.node.Segment, path = { Field = this.node.path.Field, Repeat = this.index } };
                    return t;
                }
            }

            object IEnumerator.Current
            {
                get { return this.Current; }
            }

            /// <summary>
            /// Called when [dispose].
            /// </summary>
            public void Dispose()
            {
            }
        }
    }
}
