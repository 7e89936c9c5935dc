using System;
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// A list the grids bind to (it tells them of each change), with the List methods callers use.
/// </summary>
internal sealed class BindableList<T> : BindingList<T>
{
	public void AddRange(IEnumerable<T> items)
	{
		foreach (T item in items)
		{
			Add(item);
		}
	}

	public void ForEach(Action<T> action)
	{
		foreach (T item in this)
		{
			action(item);
		}
	}
}
