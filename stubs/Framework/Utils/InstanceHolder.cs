// Stands in for the maker's framework InstanceHolder (Stingray.UI.Utils): keeps the objects handed to it and disposes
// the disposable ones together, except the container's singletons, which the whole app shares (a page that held the
// account manager must not dispose it when it closes).
using System;
using System.Collections.Generic;

namespace Stingray.UI.Utils
{
	public class InstanceHolder : IDisposable
	{
		private readonly List<object> held = new List<object>();

		/// <summary>Keeps <paramref name="instance"/> until Dispose and hands it back.</summary>
		public T Hold<T>(T instance)
		{
			if (instance != null)
				lock (held) held.Add(instance);
			return instance;
		}

		/// <summary>Disposes what it holds (but the container's singletons), last held first, each once.</summary>
		public void Dispose()
		{
			object[] items;
			lock (held)
			{
				items = held.ToArray();
				held.Clear();
			}
			var done = new HashSet<object>(ReferenceEqualityComparer.Instance);
			for (int i = items.Length - 1; i >= 0; i--)
			{
				if (items[i] is IDisposable disposable && !Stingray.UI.Core.API.Service.SimpleContainer.IsSingleton(disposable) && done.Add(disposable))
					disposable.Dispose();
			}
		}
	}
}
