/*
 * Keeps the same values in a list, in insertion order, and in a dictionary keyed by string. It
 * gives ordered enumeration and keyed lookup, and both stores change together.
 */
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Galaxie.Core.Data.Model;

internal class QuickAccessCollection<T>
{
	private readonly IDictionary<string, T> dictionary = new Dictionary<string, T>();

	private readonly IList<T> list = new List<T>();

	public void Add(string key, T value)
	{
		list.Add(value);
		dictionary.Add(key, value);
	}

	public void Clear()
	{
		list.Clear();
		dictionary.Clear();
	}

	/// <summary>
	/// Returns default(T) when the key is absent.
	/// </summary>
	public T? Get(string key)
	{
		dictionary.TryGetValue(key, out var value);
		return value;
	}

	/// <summary>
	/// Returns a snapshot of the values in insertion order.
	/// </summary>
	public IImmutableList<T> GetAll()
	{
		return list.ToImmutableList();
	}

	public bool Remove(string key)
	{
		dictionary.TryGetValue(key, out var value);
		list.Remove(value);
		return dictionary.Remove(key);
	}
}
