// Stands in for the maker's platform-implementor plumbing (Stingray.UI.Factory, ...Implementor namespaces): a
// registry where the host puts the platform part of an element property (or the app's container has it); elements ask it for theirs.
using System;
using System.Collections.Generic;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Property.Interface;
using Stingray.UI.Property.Interface.Implementor;

namespace Stingray.UI.Property.Interface.Implementor
{
	/// <summary>The platform part of an element property; it works on the element it is made for.</summary>
	public interface IPropertyImplementor
	{
		INativeProperty Element { get; set; }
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

		/// <summary>
		/// The platform part for the owner: from the maker registered here, else from the app's container; null when the
		/// host has none. It is given the owner as its element.
		/// </summary>
		public T MakeProperty<T>(object owner) where T : class, IPropertyImplementor
		{
			var property = makers.TryGetValue(typeof(T), out var maker) ? (T)maker(owner) : ServiceLocator.Container?.GetService(typeof(T)) as T;
			if (property != null)
				property.Element = owner as INativeProperty;
			return property;
		}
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
