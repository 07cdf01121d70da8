// Stands in for the maker's platform-implementor plumbing (Stingray.UI.Factory, ...Implementor namespaces): a
// registry where the host puts the platform part of an element property; elements ask it for theirs.
using System;
using System.Collections.Generic;
using Stingray.UI.Property.Interface.Implementor;

namespace Stingray.UI.Property.Interface.Implementor
{
	/// <summary>Marks the platform part of an element property.</summary>
	public interface IPropertyImplementor
	{
	}
}

namespace Stingray.UI.Widget.Style.Interface.Implementor
{
	/// <summary>Marks the platform part of an element's style.</summary>
	public interface IUIElementStyleImplementor
	{
	}
}

namespace Stingray.UI.Factory
{
	public class PropertyImplementorFactory
	{
		private readonly Dictionary<Type, Func<object, object>> makers = new Dictionary<Type, Func<object, object>>();

		public static PropertyImplementorFactory Instance { get; } = new PropertyImplementorFactory();

		/// <summary>The host registers how to make the platform part T for an owner element.</summary>
		public void Register<T>(Func<object, T> maker) where T : class, IPropertyImplementor
		{
			makers[typeof(T)] = owner => maker(owner);
		}

		/// <summary>The registered platform part for the owner, or null when the host registered none.</summary>
		public T MakeProperty<T>(object owner) where T : class, IPropertyImplementor
			=> makers.TryGetValue(typeof(T), out var maker) ? (T)maker(owner) : null;
	}
}

namespace Stingray.UI.Factory
{
	using Stingray.UI.Widget;

	/// <summary>Makes view pools that collections can share.</summary>
	public interface IViewPoolFactory
	{
		ICollectionElementViewPool CreateCollectionElementViewPool();
	}

	public class ViewPoolFactory : IViewPoolFactory
	{
		public ICollectionElementViewPool CreateCollectionElementViewPool() => new CollectionElementViewPool();
	}
}
