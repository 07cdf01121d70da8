// Stands in for the maker's framework Binding (Stingray.UI.Utils): runs actions when properties of a source that
// implements INotifyPropertyChanged change, also through a dotted path (ChainBind).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace Stingray.UI.Utils
{
	/// <summary>
	/// Each Bind names one property of the source. Setting <see cref="BindingSource"/> runs the actions whose property
	/// has another value in the new source than the last one seen (a property still null runs nothing); afterwards an
	/// action runs when the source raises PropertyChanged for its property (or for all properties, with a null or empty
	/// name). Actions run on the thread that raised the change; a change raised again from within an action's own run
	/// does not run that action again.
	/// </summary>
	public class Binding : IDisposable
	{
		private abstract class Entry
		{
			public string Path;
			public abstract void Attach(object source);
			public abstract void OnChanged(string propertyName);
			public abstract void Detach();
		}

		/// <summary>A single property of the source; the action gets (old value, new value).</summary>
		private sealed class PropertyEntry : Entry
		{
			public Action<object, object> Action;
			public Func<object, object> Getter;
			private object source;
			private object lastValue;
			private bool running;

			public override void Attach(object newSource)
			{
				source = newSource;
				Run(source == null ? null : Getter(source), true);
			}

			public override void OnChanged(string propertyName)
			{
				if (source == null || (!string.IsNullOrEmpty(propertyName) && propertyName != Path))
					return;
				Run(Getter(source), false);
			}

			// On attach the action runs only when the new source brings another value than the last one seen (so not
			// for a property that is still null); on a change notification it always runs.
			private void Run(object newValue, bool attaching)
			{
				object oldValue = lastValue;
				lastValue = newValue;
				if (running || (attaching && Equals(oldValue, newValue)))
					return;
				running = true;
				try
				{
					Action(oldValue, lastValue);
				}
				finally
				{
					running = false;
				}
			}

			public override void Detach()
			{
				source = null;
			}
		}

		/// <summary>A dotted path; each object along it is watched, and a change anywhere re-reads the end value.</summary>
		private sealed class ChainEntry : Entry
		{
			public Action<object, object> Action;
			private readonly List<(INotifyPropertyChanged Node, PropertyChangedEventHandler Handler)> watched =
				new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
			private object lastValue;
			private object root;

			public override void Attach(object source)
			{
				root = source;
				Rewire();
			}

			// The root is watched by the Binding itself.
			public override void OnChanged(string propertyName)
			{
				string first = Path.Split('.')[0];
				if (root != null && (string.IsNullOrEmpty(propertyName) || propertyName == first))
					Rewire();
			}

			public override void Detach()
			{
				Unwatch();
				root = null;
			}

			private void Rewire()
			{
				Unwatch();
				string[] names = Path.Split('.');
				object node = root;
				for (int i = 0; i < names.Length && node != null; i++)
				{
					if (i > 0 && node is INotifyPropertyChanged notifier)
					{
						string name = names[i];
						PropertyChangedEventHandler handler = (sender, args) =>
						{
							if (string.IsNullOrEmpty(args.PropertyName) || args.PropertyName == name)
								Rewire();
						};
						notifier.PropertyChanged += handler;
						watched.Add((notifier, handler));
					}
					node = ReadProperty(node, names[i]);
				}
				object oldValue = lastValue;
				lastValue = node;
				if (!Equals(oldValue, node))
					Action(oldValue, node);
			}

			private void Unwatch()
			{
				foreach (var (node, handler) in watched)
					node.PropertyChanged -= handler;
				watched.Clear();
			}
		}

		private readonly List<Entry> entries = new List<Entry>();
		private object bindingSource;

		public Binding()
		{
		}

		public Binding(object source)
		{
			BindingSource = source;
		}

		/// <summary>The object whose properties are watched; setting it runs the actions whose values it changes.</summary>
		public object BindingSource
		{
			get => bindingSource;
			set
			{
				if (ReferenceEquals(bindingSource, value))
					return;
				if (bindingSource is INotifyPropertyChanged oldNotifier)
					oldNotifier.PropertyChanged -= OnSourcePropertyChanged;
				bindingSource = value;
				if (bindingSource is INotifyPropertyChanged newNotifier)
					newNotifier.PropertyChanged += OnSourcePropertyChanged;
				foreach (var entry in entries.ToArray())
					entry.Attach(bindingSource);
			}
		}

		public void Bind<TSource, TValue>(Expression<Func<TSource, TValue>> property, Action<TValue, TValue> action)
		{
			Func<TSource, TValue> getter = property.Compile();
			string name = PropertyName(property);
			Add(new PropertyEntry
			{
				Path = name,
				Getter = source => source is TSource typed ? getter(typed) : ReadProperty(source, name),
				Action = (oldValue, newValue) => action(Cast<TValue>(oldValue), Cast<TValue>(newValue)),
			});
		}

		public void Bind<TSource>(Expression<Func<TSource, object>> property, Action action)
		{
			Bind(PropertyName(property), action);
		}

		public void Bind(string propertyName, Action action)
		{
			Add(new PropertyEntry
			{
				Path = propertyName,
				Getter = source => ReadProperty(source, propertyName),
				Action = (oldValue, newValue) => action(),
			});
		}

		public void Bind<TValue>(string propertyName, Action<TValue, TValue> action)
		{
			Add(new PropertyEntry
			{
				Path = propertyName,
				Getter = source => ReadProperty(source, propertyName),
				Action = (oldValue, newValue) => action(Cast<TValue>(oldValue), Cast<TValue>(newValue)),
			});
		}

		/// <summary>Binds a dotted path ("Programmer.Name"); changes of any object along it are followed.</summary>
		public void ChainBind<TValue>(string propertyPath, Action<TValue, TValue> action)
		{
			Add(new ChainEntry
			{
				Path = propertyPath,
				Action = (oldValue, newValue) => action(Cast<TValue>(oldValue), Cast<TValue>(newValue)),
			});
		}

		/// <summary>Stops watching the source and forgets the bound actions.</summary>
		public void Dispose()
		{
			if (bindingSource is INotifyPropertyChanged notifier)
				notifier.PropertyChanged -= OnSourcePropertyChanged;
			foreach (var entry in entries)
				entry.Detach();
			entries.Clear();
			bindingSource = null;
		}

		private void Add(Entry entry)
		{
			entries.Add(entry);
			if (bindingSource != null)
				entry.Attach(bindingSource);
		}

		private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			foreach (var entry in entries.ToArray())
				entry.OnChanged(args.PropertyName);
		}

		private static T Cast<T>(object value)
		{
			return value is T typed ? typed : default(T);
		}

		private static string PropertyName(LambdaExpression expression)
		{
			Expression body = expression.Body;
			while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
				body = unary.Operand;
			if (body is MemberExpression member)
				return member.Member.Name;
			throw new ArgumentException("Binding expects a property access, got " + expression, nameof(expression));
		}

		/// <summary>Reads a public property by name from the object, or from one of its interfaces.</summary>
		private static object ReadProperty(object source, string name)
		{
			if (source == null)
				return null;
			Type type = source.GetType();
			PropertyInfo info = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
			if (info == null)
			{
				foreach (Type contract in type.GetInterfaces())
				{
					info = contract.GetProperty(name);
					if (info != null) break;
				}
			}
			return info?.GetValue(source);
		}
	}
}
