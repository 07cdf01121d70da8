// Stands in for the maker's animations (Stingray.UI.Animation, .Implementation): nothing is drawn, so an animation
// completes at once when started: it sets the final value on its element and calls its end action (false: not
// cancelled). A start delay is honoured through the UI thread queue given, or else the app's.
using System;
using System.Collections.Generic;
using System.Linq;
using Stingray.UI.Animation;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Graphic;
using Stingray.UI.Threading;
using Stingray.UI.Widget;

namespace Stingray.UI.Animation
{
	/// <summary>Defaults for page transitions.</summary>
	public static class AnimationSettings
	{
		public static int TransitionDurationMS { get; set; } = 300;
		public static AnimationEasing TransitionInterpolator { get; set; } = AnimationEasing.EaseInOut;
	}

	public interface IAnimation : IDisposable
	{
		int Duration { get; set; }
		int StartDelay { get; set; }
		AnimationEasing Interpolator { get; set; }
		Action OnAnimationStartAction { get; set; }

		/// <summary>Called at the end; the argument is true when the animation was cancelled.</summary>
		Action<bool> OnAnimationEndAction { get; set; }

		bool IsRunning { get; }
		void Start();
		void Cancel();
	}

	public interface IAlphaAnimation : IAnimation
	{
		float ToAlpha { get; set; }
	}

	public interface IPropertyAnimation<T> : IAnimation
	{
		Func<T> PropertyGetter { get; set; }
		Action<T> PropertySetter { get; set; }
		T ToValue { get; set; }
	}

	public interface ITranslateAnimation : IAnimation
	{
		void TranslateBy(float x, float y);
	}

	public interface IMultiAnimation : IAnimation
	{
		float ToAlpha { get; set; }
		void ScaleFromTo(float fromX, float toX, float fromY, float toY);
	}

	public interface IAnimationSet : IAnimation
	{
		void Add(IAnimation animation);
		void Clear();
	}
}

namespace Stingray.UI.Animation.Implementation
{
	/// <summary>Runs End at once, or after StartDelay through ThreadQueue (the app's UI queue when none is given).</summary>
	public abstract class BaseAnimation : IAnimation
	{
		private Action delayed;

		protected BaseAnimation(IUIElement element)
		{
			UIElement = element;
		}

		public IUIElement UIElement { get; }
		public int Duration { get; set; } = 300;
		public int StartDelay { get; set; }
		public AnimationEasing Interpolator { get; set; }
		public Action OnAnimationStartAction { get; set; }
		public Action<bool> OnAnimationEndAction { get; set; }
		public IUIThreadQueue ThreadQueue { get; set; }
		public bool IsRunning { get; private set; }
		public bool IsDisposed { get; private set; }

		public void Start()
		{
			if (IsDisposed)
				return;
			Cancel();
			IsRunning = true;
			OnAnimationStartAction?.Invoke();
			Begin();
			int wait = Wait;
			if (wait > 0 && (ThreadQueue ??= ServiceLocator.Container?.GetService(typeof(IUIThreadQueue)) as IUIThreadQueue) != null)
			{
				delayed = Finish;
				ThreadQueue.PostDelayed(delayed, wait);
			}
			else
				Finish();
		}

		private void Finish()
		{
			delayed = null;
			if (!IsRunning)
				return;
			Apply();
			IsRunning = false;
			OnAnimationEndAction?.Invoke(false);
		}

		/// <summary>Sets the final values.</summary>
		protected abstract void Apply();

		/// <summary>Done at the start (a set starts its animations).</summary>
		protected virtual void Begin() { }

		/// <summary>Time from the start to the end.</summary>
		protected virtual int Wait => StartDelay;

		/// <summary>Stops a running (delayed) animation; its end action gets true.</summary>
		public void Cancel()
		{
			if (!IsRunning)
				return;
			if (delayed != null)
				ThreadQueue?.Cancel(delayed);
			delayed = null;
			IsRunning = false;
			OnAnimationEndAction?.Invoke(true);
		}

		public void Dispose()
		{
			Cancel();
			IsDisposed = true;
			OnAnimationEndAction = null;
			OnAnimationStartAction = null;
		}
	}

	public class AlphaAnimation : BaseAnimation, IAlphaAnimation
	{
		public AlphaAnimation(IUIElement element)
			: base(element)
		{
		}

		public float ToAlpha { get; set; } = 1f;

		protected override void Apply()
		{
			if (UIElement != null)
				UIElement.Opacity = ToAlpha;
		}
	}

	public class PropertyAnimation<T> : BaseAnimation, IPropertyAnimation<T>
	{
		public PropertyAnimation(IUIElement element)
			: base(element)
		{
		}

		public Func<T> PropertyGetter { get; set; }
		public Action<T> PropertySetter { get; set; }
		public T ToValue { get; set; }

		protected override void Apply() => PropertySetter?.Invoke(ToValue);
	}

	public class IntPropertyAnimation : PropertyAnimation<int>
	{
		public IntPropertyAnimation(IUIElement element)
			: base(element)
		{
		}
	}

	public class FloatPropertyAnimation : PropertyAnimation<float>
	{
		public FloatPropertyAnimation(IUIElement element)
			: base(element)
		{
		}
	}

	public class ColorPropertyAnimation : PropertyAnimation<Color>
	{
		public ColorPropertyAnimation(IUIElement element)
			: base(element)
		{
		}
	}

	/// <summary>Moves its element; the end position is what the call asked for.</summary>
	public class TranslateAnimation : BaseAnimation, ITranslateAnimation
	{
		private Func<(float X, float Y)> target;

		public TranslateAnimation(IUIElement element)
			: base(element)
		{
		}

		public void TranslateBy(float x, float y)
		{
			target = () => (UIElement.X + x, UIElement.Y + y);
		}

		public void TranslateTo(float x, float y)
		{
			target = () => (x, y);
		}

		/// <summary>From/to positions as factors of other views' sizes (only the "to" position matters here).</summary>
		public void TranslateFromToRelativeView(IUIElement fromXView, float fromXFactor, IUIElement fromYView, float fromYFactor,
			IUIElement toXView, float toXFactor, IUIElement toYView, float toYFactor)
		{
			target = () => ((toXView?.Width ?? 0) * toXFactor, (toYView?.Height ?? 0) * toYFactor);
		}

		protected override void Apply()
		{
			if (target == null || UIElement == null)
				return;
			var (x, y) = target();
			UIElement.X = x;
			UIElement.Y = y;
		}
	}

	/// <summary>Scales its element (the scale is kept on the element's Scale values).</summary>
	public class ScaleAnimation : BaseAnimation
	{
		public ScaleAnimation(IUIElement element)
			: base(element)
		{
		}

		public float ToScaleX { get; private set; } = 1f;
		public float ToScaleY { get; private set; } = 1f;

		public void ScaleTo(float x, float y)
		{
			ToScaleX = x;
			ToScaleY = y;
		}

		protected override void Apply()
		{
			if (UIElement is UIElement element)
			{
				element.ScaleX = ToScaleX;
				element.ScaleY = ToScaleY;
			}
		}
	}

	/// <summary>Scale and fade together.</summary>
	public class MultiAnimation : BaseAnimation, IMultiAnimation
	{
		private float toScaleX = 1f;
		private float toScaleY = 1f;

		public MultiAnimation(IUIElement element)
			: base(element)
		{
		}

		public float ToAlpha { get; set; } = 1f;

		public void ScaleFromTo(float fromX, float toX, float fromY, float toY)
		{
			toScaleX = toX;
			toScaleY = toY;
		}

		protected override void Apply()
		{
			if (UIElement == null)
				return;
			UIElement.Opacity = ToAlpha;
			if (UIElement is UIElement element)
			{
				element.ScaleX = toScaleX;
				element.ScaleY = toScaleY;
			}
		}
	}

	public interface IConstraintAnimation : IAnimation
	{
		SCConstraintSet ToConstraintSet { get; set; }
	}

	/// <summary>Applies a constraint set to its container.</summary>
	public class ConstraintAnimation : BaseAnimation, IConstraintAnimation
	{
		public ConstraintAnimation(IUIElement element)
			: base(element)
		{
		}

		public SCConstraintSet ToConstraintSet { get; set; }

		protected override void Apply() => ToConstraintSet?.ApplyTo(UIElement);
	}

	/// <summary>Several animations started together; the set ends when they have all ended (after the longest start delay).</summary>
	public class AnimationSet : BaseAnimation, IAnimationSet, IEnumerable<IAnimation>
	{
		private readonly List<IAnimation> animations = new List<IAnimation>();

		public AnimationSet()
			: base(null)
		{
		}

		public void Add(IAnimation item) => animations.Add(item);

		public void Clear() => animations.Clear();

		protected override void Begin()
		{
			foreach (var animation in animations.ToList())
				animation.Start();
		}

		protected override void Apply() { }

		protected override int Wait => animations.Select(a => a.StartDelay).DefaultIfEmpty(0).Max();

		public IEnumerator<IAnimation> GetEnumerator() => animations.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
