// Stands in for the maker's containers (Stingray.UI.Widget): stack, absolute and constraint containers, scroll
// elements, chains and guidelines. They keep their children in order; constraint sets are recorded, not solved.
using System;
using System.Collections.Generic;
using System.Linq;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Widget.Style;

namespace Stingray.UI.Widget
{
	public interface IContainerProperty
	{
		void AddChild(IUIElement item);
		void RemoveAllChild();
	}

	public interface IUIElementContainer : IUIElement, IContainerProperty
	{
		IReadOnlyList<IUIElement> Children { get; }
		int ChildCount { get; }
		void AddChild(IUIElement item);
		void AddChild(IUIElement item, int index);
		void RemoveChild(IUIElement child);
		void RemoveAllChild();
		IUIElement GetChild(int index);
	}

	/// <summary>An element with children.</summary>
	public class UIElementContainer : UIElement, IUIElementContainer
	{
		private readonly List<IUIElement> children = new List<IUIElement>();

		public UIElementContainer()
		{
		}

		public UIElementContainer(UIElementStyle style)
			: base(style)
		{
		}

		public IReadOnlyList<IUIElement> Children => children;
		public int ChildCount => children.Count;

		public virtual void AddChild(IUIElement item) => AddChild(item, children.Count);

		public virtual void AddChild(IUIElement item, int index)
		{
			if (item == null)
				throw new ArgumentNullException(nameof(item));
			if (item.Parent is IUIElementContainer oldParent)
				oldParent.RemoveChild(item);
			children.Insert(Math.Min(Math.Max(index, 0), children.Count), item);
			SetParent(item, this);
		}

		public virtual void RemoveChild(IUIElement child)
		{
			if (child != null && children.Remove(child))
				SetParent(child, null);
		}

		public virtual void RemoveAllChild()
		{
			foreach (var child in children.ToList())
				RemoveChild(child);
		}

		public IUIElement GetChild(int index) => children[index];

		private static void SetParent(IUIElement child, IUIElementContainer parent)
		{
			if (child is UIElement element)
				element.Parent = parent;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (var child in children.ToList())
					child.Dispose();
				children.Clear();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>Lays its children one after the other.</summary>
	public class UIElementStackContainer : UIElementContainer
	{
		public UIElementStackContainer()
		{
		}

		public UIElementStackContainer(UIElementStyle style)
			: base(style)
		{
		}

		public Orientation Orientation { get; set; }
		public Distribution Distribution { get; set; }
		public LayoutGravity Gravity { get; set; }
		public int Spacing { get; set; }

		/// <summary>Removes every child.</summary>
		public void Reset() => RemoveAllChild();
	}

	/// <summary>Places its children at their X/Y.</summary>
	public class UIElementAbsoluteContainer : UIElementContainer
	{
		public static new UIElementStyle Style { get; } = new UIElementStyle();

		public UIElementAbsoluteContainer()
		{
		}

		public UIElementAbsoluteContainer(UIElementStyle style)
			: base(style)
		{
		}
	}

	/// <summary>One constraint: a side of an element tied to a side of another (null: the container).</summary>
	public class Constraint
	{
		public IUIElement Element { get; set; }
		public ConstraintSide Side { get; set; }
		public INativeProperty Target { get; set; }
		public ConstraintSide TargetSide { get; set; }
		public int Margin { get; set; }
	}

	public interface IConstraintContainerElement : IUIElementContainer
	{
		IReadOnlyList<Constraint> Constraints { get; }
	}

	/// <summary>Places its children by constraints (recorded by SCConstraintSet.ApplyTo).</summary>
	public class ConstraintContainer : UIElementContainer, IConstraintContainerElement
	{
		internal readonly List<Constraint> constraints = new List<Constraint>();
		internal readonly Dictionary<IUIElement, Dictionary<string, float>> sizes = new Dictionary<IUIElement, Dictionary<string, float>>();

		public ConstraintContainer()
		{
		}

		public ConstraintContainer(UIElementStyle style)
			: base(style)
		{
		}

		/// <summary>A container whose platform part is of the given implementor type (there is none here).</summary>
		public ConstraintContainer(Type implementorType, UIElementStyle style)
			: this(style)
		{
			ImplementorType = implementorType;
		}

		public Type ImplementorType { get; }

		public IReadOnlyList<Constraint> Constraints => constraints;

		public override void RemoveChild(IUIElement child)
		{
			base.RemoveChild(child);
			constraints.RemoveAll(c => c.Element == child);
			sizes.Remove(child);
		}
	}

	/// <summary>A set of constraints built on a copy of a container's, then applied to it.</summary>
	public class SCConstraintSet
	{
		private readonly List<Constraint> constraints = new List<Constraint>();
		private readonly Dictionary<IUIElement, Dictionary<string, float>> sizes = new Dictionary<IUIElement, Dictionary<string, float>>();
		private readonly List<KeyValuePair<ChainElement, IUIElement[]>> chains = new List<KeyValuePair<ChainElement, IUIElement[]>>();

		public IReadOnlyList<Constraint> Constraints => constraints;

		/// <summary>Starts from the constraints the container has now.</summary>
		public void Clone(IUIElement main)
		{
			var container = main;
			constraints.Clear();
			sizes.Clear();
			if (container is ConstraintContainer c)
			{
				constraints.AddRange(c.constraints.Select(x => new Constraint { Element = x.Element, Side = x.Side, Target = x.Target, TargetSide = x.TargetSide, Margin = x.Margin }));
				foreach (var pair in c.sizes)
					sizes[pair.Key] = new Dictionary<string, float>(pair.Value);
			}
		}

		/// <summary>Ties a side of the element to a side of the target (null: the container).</summary>
		public void Connect(IUIElement from, ConstraintSide fromSide, INativeProperty to, ConstraintSide toSide, int margin = 0)
		{
			Clear(from, fromSide);
			constraints.Add(new Constraint { Element = from, Side = fromSide, Target = to, TargetSide = toSide, Margin = margin });
		}

		public void Clear(IUIElement element, ConstraintSide side)
		{
			constraints.RemoveAll(c => c.Element == element && c.Side == side);
		}

		public void Clear(IUIElement element)
		{
			constraints.RemoveAll(c => c.Element == element);
			sizes.Remove(element);
		}

		public void Clear()
		{
			constraints.Clear();
			sizes.Clear();
			chains.Clear();
		}

		public void CenterHorizontally(IUIElement view, INativeProperty to = null)
		{
			Connect(view, ConstraintSide.Left, to, ConstraintSide.Left);
			Connect(view, ConstraintSide.Right, to, ConstraintSide.Right);
		}

		public void CenterVertically(IUIElement element, INativeProperty to = null)
		{
			Connect(element, ConstraintSide.Top, to, ConstraintSide.Top);
			Connect(element, ConstraintSide.Bottom, to, ConstraintSide.Bottom);
		}

		private void SetSize(IUIElement element, string key, float value)
		{
			if (!sizes.TryGetValue(element, out var d))
				sizes[element] = d = new Dictionary<string, float>();
			d[key] = value;
		}

		public float? GetSize(IUIElement element, string key) => sizes.TryGetValue(element, out var d) && d.TryGetValue(key, out float v) ? v : null;

		public void ConstrainWidth(IUIElement element, int width = UIElement.MATCH_CONSTRAINT) => SetSize(element, "Width", width);
		public void ConstrainHeight(IUIElement view_ref, int size = UIElement.MATCH_CONSTRAINT) => SetSize(view_ref, "Height", size);
		public void ConstrainMaxWidth(IUIElement element, int width) => SetSize(element, "MaxWidth", width);
		public void ConstrainMaxHeight(IUIElement element, int height) => SetSize(element, "MaxHeight", height);
		public void ConstrainPercentHeight(IUIElement element, float percent) => SetSize(element, "PercentHeight", percent);
		public void ConstrainPercentWidth(IUIElement element, float percent) => SetSize(element, "PercentWidth", percent);

		/// <summary>Ties the views one after the other along the chain's orientation.</summary>
		public void CreateChain(ChainElement chainElement, IUIElement[] views, float[] weights = null)
		{
			chains.Add(new KeyValuePair<ChainElement, IUIElement[]>(chainElement, views));
			chainElement.Views = views;
			bool vertical = chainElement.Orientation == Orientation.Vertical;
			var start = vertical ? ConstraintSide.Top : ConstraintSide.Left;
			var end = vertical ? ConstraintSide.Bottom : ConstraintSide.Right;
			for (int i = 0; i < views.Length; i++)
			{
				Connect(views[i], start, i == 0 ? chainElement : views[i - 1], i == 0 ? start : end, i == 0 ? 0 : chainElement.Spacing);
				Connect(views[i], end, i == views.Length - 1 ? chainElement : views[i + 1], i == views.Length - 1 ? end : start);
			}
		}

		/// <summary>Gives the container these constraints, and sets the exact sizes asked for.</summary>
		public void ApplyTo(IUIElement container)
		{
			if (container is not ConstraintContainer c)
				return;
			c.constraints.Clear();
			c.constraints.AddRange(constraints);
			c.sizes.Clear();
			foreach (var pair in sizes)
			{
				c.sizes[pair.Key] = new Dictionary<string, float>(pair.Value);
				if (pair.Value.TryGetValue("Width", out float w) && w > 0)
					pair.Key.Width = (int)w;
				if (pair.Value.TryGetValue("Height", out float h) && h > 0)
					pair.Key.Height = (int)h;
			}
		}
	}

	/// <summary>A chain of views in a constraint container.</summary>
	public class ChainElement : UIElement
	{
		public Orientation Orientation { get; set; }
		public ChainSpread ChainSpread { get; set; }
		public LayoutGravity Gravity { get; set; }
		public LayoutGravity Alignement { get; set; }
		public int Spacing { get; set; }
		public IUIElement[] Views { get; internal set; }
	}

	public interface IGuidelineElement : IUIElement
	{
		Orientation Orientation { get; set; }
	}

	/// <summary>An invisible line at a margin of a constraint container.</summary>
	public class GuidelineElement : UIElement, IGuidelineElement
	{
		public Orientation Orientation { get; set; }
		public float PercentMargin { get; set; }
		public int BeginMargin { get; set; }
		public int EndMargin { get; set; }
	}

	public interface IScrollElement : IUIElementContainer
	{
		bool ScrollEnabled { get; set; }
		void ScrollTo(int x, int y);
	}

	/// <summary>A scrolling container; it keeps the scroll offset asked for.</summary>
	public class ScrollElement : UIElementContainer, IScrollElement
	{
		public static new UIElementStyle Style { get; } = new UIElementStyle();

		public bool HideScrollBar { get; set; }
		public bool ScrollEnabled { get; set; } = true;
		public int ScrollX { get; private set; }
		public int ScrollY { get; private set; }

		public void ScrollTo(int x, int y)
		{
			ScrollX = x;
			ScrollY = y;
		}
	}

	public class VerticalScrollElement : ScrollElement
	{
	}

	public class HorizontalScrollElement : ScrollElement
	{
	}

	public interface IMultilineStackElement : IUIElementContainer
	{
	}

	/// <summary>Lays its children in lines.</summary>
	public class MultilineStackElement : UIElementContainer, IMultilineStackElement
	{
		public int InteritemSpacing { get; set; }
		public int LineSpacing { get; set; }
		public int Lines { get; set; }
	}
}
