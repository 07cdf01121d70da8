// Stands in for the maker's framework service container (Stingray.UI.Core.API.Service: ServiceLocator, IContainer,
// SimpleContainer, SimpleContainerOptions, Scope, GetService<T> on an IServiceProvider): registrations by type, singletons
// (which no InstanceHolder disposes), and concrete types built through their constructors from the registered services.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Stingray.UI.Core.API.Service
{
	public enum Scope
	{
		Transient,
		Singleton,
	}

	public interface IContainer : IServiceProvider
	{
		void Register<TService, TImplementation>(Scope scope = Scope.Transient)
			where TImplementation : TService;

		void Register<TService>(Func<TService> factory, Scope scope = Scope.Transient);

		T GetService<T>();
	}

	public class SimpleContainerOptions
	{
		/// <summary>A second registration of a service replaces the first instead of throwing.</summary>
		public bool AllowOverriding { get; set; }

		/// <summary>A concrete class with no registration is built through its constructor.</summary>
		public bool ResolveUnregisteredConcreteTypes { get; set; }
	}

	/// <summary>
	/// The app's container. The last one created is the one <see cref="ServiceLocator"/> answers from; it registers itself
	/// as IContainer and IServiceProvider.
	/// </summary>
	public class SimpleContainer : IContainer
	{
		private sealed class Registration
		{
			public Scope Scope;
			public Func<object> Create;
			public bool HasInstance;
			public object Instance;
		}

		private readonly SimpleContainerOptions options;
		private readonly Dictionary<Type, Registration> registrations = new Dictionary<Type, Registration>();
		private readonly object sync = new object();
		[ThreadStatic] private static HashSet<Type> resolving;

		public SimpleContainer(SimpleContainerOptions options = null)
		{
			this.options = options ?? new SimpleContainerOptions();
			Add(typeof(IContainer), Scope.Singleton, () => this);
			Add(typeof(IServiceProvider), Scope.Singleton, () => this);
			ServiceLocator.Container = this;
		}

		public void Register<TService, TImplementation>(Scope scope = Scope.Transient)
			where TImplementation : TService
		{
			Add(typeof(TService), scope, () => Build(typeof(TImplementation)));
		}

		public void Register<TService>(Func<TService> factory, Scope scope = Scope.Transient)
		{
			if (factory == null) throw new ArgumentNullException(nameof(factory));
			Add(typeof(TService), scope, () => factory());
		}

		/// <summary>Throws when <typeparamref name="T"/> is neither registered nor buildable.</summary>
		public T GetService<T>()
		{
			return (T)Resolve(typeof(T), true);
		}

		/// <summary>IServiceProvider form: null when the type is neither registered nor buildable.</summary>
		public object GetService(Type serviceType)
		{
			return Resolve(serviceType, false);
		}

		private void Add(Type service, Scope scope, Func<object> create)
		{
			lock (sync)
			{
				if (registrations.ContainsKey(service) && !options.AllowOverriding
					&& service != typeof(IContainer) && service != typeof(IServiceProvider))
					throw new InvalidOperationException("Type " + service.FullName + " is already registered.");
				registrations[service] = new Registration { Scope = scope, Create = create };
			}
		}

		private object Resolve(Type type, bool throwIfMissing)
		{
			Registration registration;
			lock (sync) registrations.TryGetValue(type, out registration);

			if (registration != null)
				return FromRegistration(registration);

			if (options.ResolveUnregisteredConcreteTypes && IsBuildable(type))
				return Build(type);

			if (throwIfMissing)
				throw new InvalidOperationException("No registration for type " + type.FullName + ".");
			return null;
		}

		private object FromRegistration(Registration registration)
		{
			if (registration.Scope == Scope.Transient)
				return registration.Create();

			lock (registration)
			{
				if (!registration.HasInstance)
				{
					registration.Instance = registration.Create();
					registration.HasInstance = true;
					if (registration.Instance != null)
						lock (Singletons) Singletons.Add(registration.Instance);
				}
				return registration.Instance;
			}
		}

		/// <summary>The singletons the containers made: they live as long as the app, whoever else holds them.</summary>
		private static readonly HashSet<object> Singletons = new HashSet<object>(ReferenceEqualityComparer.Instance);

		internal static bool IsSingleton(object instance)
		{
			lock (Singletons) return Singletons.Contains(instance);
		}

		private static bool IsBuildable(Type type)
		{
			return type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters && type != typeof(string);
		}

		private bool CanResolve(Type type)
		{
			lock (sync)
				if (registrations.ContainsKey(type))
					return true;
			return options.ResolveUnregisteredConcreteTypes && IsBuildable(type)
				&& (resolving == null || !resolving.Contains(type));
		}

		/// <summary>Calls the public constructor with the most parameters that can all be supplied.</summary>
		private object Build(Type type)
		{
			resolving ??= new HashSet<Type>();
			if (!resolving.Add(type))
				throw new InvalidOperationException("Circular dependency while building " + type.FullName + ".");
			try
			{
				var constructors = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
					.OrderByDescending(c => c.GetParameters().Length)
					.ToList();
				if (constructors.Count == 0)
					throw new InvalidOperationException("Type " + type.FullName + " has no public constructor.");

				foreach (var constructor in constructors)
				{
					var parameters = constructor.GetParameters();
					if (parameters.All(p => CanResolve(p.ParameterType) || p.HasDefaultValue))
					{
						var arguments = parameters
							.Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType, true) : p.DefaultValue)
							.ToArray();
						try
						{
							return constructor.Invoke(arguments);
						}
						catch (TargetInvocationException e) when (e.InnerException != null)
						{
							System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
						}
					}
				}

				var missing = constructors[0].GetParameters()
					.Where(p => !CanResolve(p.ParameterType) && !p.HasDefaultValue)
					.Select(p => p.ParameterType.FullName);
				throw new InvalidOperationException("Cannot build " + type.FullName + ": no registration for "
					+ string.Join(", ", missing) + ".");
			}
			finally
			{
				resolving.Remove(type);
			}
		}
	}

	/// <summary>Answers from the app's container (the last <see cref="SimpleContainer"/> created).</summary>
	public static class ServiceLocator
	{
		public static IContainer Container { get; set; }

		public static T GetService<T>()
		{
			var container = Container ?? throw new InvalidOperationException("No container has been created.");
			return container.GetService<T>();
		}
	}

	public static class ServiceProviderExtensions
	{
		/// <summary>Typed lookup on any IServiceProvider; a container throws when the type is missing, as its own GetService does.</summary>
		public static T GetService<T>(this IServiceProvider provider)
		{
			if (provider is IContainer container)
				return container.GetService<T>();
			return (T)provider.GetService(typeof(T));
		}
	}
}
