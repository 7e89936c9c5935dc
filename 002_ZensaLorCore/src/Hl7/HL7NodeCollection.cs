using System;
using System.Collections;
using System.Collections.Generic;

namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// The fields of a segment, the repeats of a field, the components of a repeat or the subcomponents of a
	/// component: a list without gaps whose items know their one-based index and their owner.
	/// </summary>
	public class HL7NodeCollection<T> : IEnumerable<T> where T : class, new()
	{
		private readonly List<T> _items = new List<T>();
		private readonly Action<T, int> _attach;

		protected HL7NodeCollection(Action<T, int> attach)
		{
			_attach = attach;
		}

		public int Count => _items.Count;

		/// <summary>Gets the item at a zero-based position.</summary>
		public T this[int position] => _items[position];

		/// <summary>
		/// Gets the item with the one-based <paramref name="index"/>; when it is missing, creates it and every
		/// item before it if <paramref name="create"/> is set, else returns null.
		/// </summary>
		public T GetOrCreate(int index, bool create)
		{
			while (create && _items.Count < index)
			{
				Add(new T());
			}

			return index >= 1 && index <= _items.Count ? _items[index - 1] : null;
		}

		public void Add(T item)
		{
			Insert(_items.Count, item);
		}

		/// <summary>Inserts a new item at a zero-based position.</summary>
		public T InsertNew(int position)
		{
			var item = new T();
			Insert(position, item);
			return item;
		}

		/// <summary>Removes the item at a zero-based position.</summary>
		public void RemoveAt(int position)
		{
			_items.RemoveAt(position);
			Renumber(position);
		}

		public void Clear()
		{
			_items.Clear();
		}

		private void Insert(int position, T item)
		{
			_items.Insert(position, item);
			Renumber(position);
		}

		private void Renumber(int from)
		{
			for (int i = from; i < _items.Count; i++)
			{
				_attach(_items[i], i + 1);
			}
		}

		public IEnumerator<T> GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
