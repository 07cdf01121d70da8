// Stands in for the maker's composite elements and small UI helpers (Stingray.UI.Widget, .Graphic, .Behavior,
// .Controller, .Utils): shapes, toggles with a description, day/time pickers, a slideshow, the Apple sign-in button,
// the keyboard behaviour, the split-screen behaviour, a delayed call and a display-time keeper.
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;

namespace Stingray.UI.Graphic
{
	/// <summary>A polyline outline, kept as its points.</summary>
	public class Path : IDisposable
	{
		private readonly List<Point> points = new List<Point>();

		public IReadOnlyList<Point> Points => points;
		public bool IsClosed { get; private set; }

		public void MoveTo(float x, float y)
		{
			points.Clear();
			IsClosed = false;
			points.Add(new Point(x, y));
		}

		public void LineTo(float x, float y) => points.Add(new Point(x, y));

		public void ClosePath() => IsClosed = true;

		public void Close() => ClosePath();

		public void Dispose() => points.Clear();
	}

	public class Paint : IDisposable
	{
		public Color Color { get; set; }
		public PaintStyle Style { get; set; }

		public void SetStyle(PaintStyle style) => Style = style;

		public void Dispose()
		{
		}
	}

	public class ShapeLayer
	{
		public ShapeLayer(Paint paint, Path path)
		{
			Paint = paint;
			Path = path;
		}

		public Paint Paint { get; }
		public Path Path { get; }
	}
}

namespace Stingray.UI.Widget
{
	public interface IShapeElement : IUIElement
	{
		void AddShapeLayer(ShapeLayer layer);
	}

	/// <summary>An element drawn from shape layers (kept, not drawn).</summary>
	public class ShapeElement : UIElement, IShapeElement
	{
		private readonly List<ShapeLayer> layers = new List<ShapeLayer>();

		public IReadOnlyList<ShapeLayer> Layers => layers;

		public void AddShapeLayer(ShapeLayer layer) => layers.Add(layer);
	}

	public interface IToggleDescriptionComponent : IUIElementContainer
	{
		TextElement Title { get; }
		TextElement Description { get; }
		ToggleElement Toggle { get; }
	}

	/// <summary>A title and a description beside a switch; a click on the row flips the switch.</summary>
	public class ToggleDescriptionComponent : UIElementStackContainer, IToggleDescriptionComponent
	{
		public static TextElementStyle TitleStyle { get; } = new TextElementStyle();
		public static TextElementStyle DescriptionStyle { get; } = new TextElementStyle();

		public ToggleDescriptionComponent()
		{
			Orientation = Orientation.Horizontal;
			var texts = new UIElementStackContainer { Orientation = Orientation.Vertical };
			texts.AddChild(Title);
			texts.AddChild(Description);
			AddChild(texts);
			AddChild(Toggle);
		}

		public TextElement Title { get; } = new TextElement(TitleStyle);
		public TextElement Description { get; } = new TextElement(DescriptionStyle);
		public ToggleElement Toggle { get; } = new ToggleElement();
	}

	/// <summary>Seven day buttons that can each be on or off.</summary>
	public class DayOfWeekPickerComponent : UIElementStackContainer
	{
		private readonly Dictionary<DayOfWeek, ButtonElement> buttons = new Dictionary<DayOfWeek, ButtonElement>();
		private ImmutableDictionary<DayOfWeek, bool> enabled = ImmutableDictionary<DayOfWeek, bool>.Empty;

		public DayOfWeekPickerComponent()
		{
			Orientation = Orientation.Horizontal;
			foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
			{
				enabled = enabled.SetItem(day, false);
				var button = new ButtonElement { Text = day.ToString().Substring(0, 3) };
				var d = day;
				button.SetClickAction(() => ChangeDayOfWeekValue(d, !enabled[d]));
				buttons[day] = button;
				AddChild(button);
			}
		}

		public Font Font { get; set; }
		public Color SelectedTextColor { get; set; }
		public Color UnselectedTextColor { get; set; }
		public Color SeparatorColor { get; set; }
		public int SeparatorWidth { get; set; }
		public IImmutableDictionary<DayOfWeek, bool> DaysOfWeekEnabled => enabled;
		public event Action<DayOfWeek, bool> OnDayOfWeekChanged;

		public void ChangeDayOfWeekValue(DayOfWeek day, bool isEnabled)
		{
			enabled = enabled.SetItem(day, isEnabled);
			buttons[day].TextColor = isEnabled ? SelectedTextColor : UnselectedTextColor;
			OnDayOfWeekChanged?.Invoke(day, isEnabled);
		}
	}

	/// <summary>A time of day.</summary>
	public class TimePickerElement : UIElement
	{
		public TimeSpan Time { get; set; }
	}

	/// <summary>A paged collection with a page indicator.</summary>
	public class SlideshowView : UIElementAbsoluteContainer
	{
		public CollectionElement SlideShowCollectionElement { get; private set; }
		public int PageCount { get; private set; }
		public bool IsPaused { get; private set; }

		public void CreateView()
		{
			if (SlideShowCollectionElement != null)
				return;
			SlideShowCollectionElement = new CollectionElement { CollectionType = CollectionType.LINEAR_HORIZONTAL, SnappingMode = SnappingMode.LEADING };
			AddChild(SlideShowCollectionElement);
		}

		public void PopulatePagerIndicator(int pageCount) => PageCount = pageCount;

		public void OnPause() => IsPaused = true;

		public void OnResume() => IsPaused = false;
	}

	public enum AppleButtonTheme
	{
		Black, White, blackAndGrey,
	}

	public interface IAppleSignInElement : IUIElement
	{
	}

	/// <summary>The "Sign in with Apple" button.</summary>
	public class AppleSignInElement : UIElement, IAppleSignInElement
	{
		public static AppleButtonTheme AppleButtonTheme { get; set; }

		public AppleSignInElement()
		{
			AccessibilityLabel = "Sign in with Apple";
		}
	}
}

namespace Stingray.UI.Controller
{
	/// <summary>Apple sign-in. There is none on this platform: not compatible, and a request is cancelled.</summary>
	public interface IAppleSignInController
	{
		bool IsCompatible { get; }
		Task<string> TryGetAuthorizationCode();
	}

	public class AppleSignInController : IAppleSignInController
	{
		public bool IsCompatible => false;

		public Task<string> TryGetAuthorizationCode() => Task.FromCanceled<string>(new System.Threading.CancellationToken(true));
	}

	/// <summary>
	/// A page shown beside another on tablets: with UseSplitView, its NavigationController holds the page of its
	/// SubControllers last opened, shown beside it (StingrayNavigationController).
	/// </summary>
	public interface ISplitController : IController
	{
		SplitControllerBehavior SplitControllerBehavior { get; set; }
		List<Type> SubControllers { get; }
		bool UseSplitView { get; }
		void OnDetailViewChanged(IController detailView);
	}

	/// <summary>Keeps a split page's main view sized; says whether pages pushed from it are disposed on navigation.</summary>
	public class SplitControllerBehavior
	{
		public bool DisposeControllerOnNavigation { get; set; } = true;
		public IUIElement MainView { get; set; }
		public int MainViewWidth { get; set; }

		public void ResizeMainView()
		{
			if (MainView != null && MainViewWidth > 0)
				MainView.Width = MainViewWidth;
		}
	}
}

namespace Stingray.UI.Behavior
{
	/// <summary>The on-screen keyboard around a page's text fields: dismissing it takes the focus off them.</summary>
	public class KeyboardBaseBehavior : IBehavior, IDisposable
	{
		private readonly List<IUIElement> fields = new List<IUIElement>();

		public IController Controller { get; set; }
		public KeyboardAdjustMode AdjustMode { get; set; }
		public IUIElement HeightAjustingElement { get; set; }
		public IUIElement Container { get; private set; }
		public Action<bool> OnKeyboardVisibilityChanged { get; set; }
		public bool IsKeyboardVisible { get; private set; }

		public void Initialize(IUIElement container, params IUIElement[] textFields)
		{
			Container = container;
			fields.Clear();
			fields.AddRange(textFields.Where(f => f != null));
		}

		/// <summary>The host reports the keyboard shown or hidden.</summary>
		public void KeyboardVisibilityChanged(bool visible)
		{
			if (IsKeyboardVisible == visible)
				return;
			IsKeyboardVisible = visible;
			OnKeyboardVisibilityChanged?.Invoke(visible);
		}

		public void DismissKeyboard()
		{
			foreach (var field in fields.OfType<IEditTextElement>())
				field.ClearFocus();
			KeyboardVisibilityChanged(false);
		}

		public void DoBinding(Binding bindingView)
		{
		}

		public void OnCreate()
		{
		}

		public void Pause() => DismissKeyboard();

		public void PauseTransitionComplete()
		{
		}

		public void Resume()
		{
		}

		public void ResumeTransitionComplete()
		{
		}

		public void Dispose()
		{
			fields.Clear();
			OnKeyboardVisibilityChanged = null;
		}
	}
}

namespace Stingray.UI.Utils
{
	/// <summary>Calls the action with a value once both the delay has passed and the value has come (DelayedAction).</summary>
	public class DelayedCall<T>
	{
		private readonly Action<T> action;
		private bool delayPassed = true;
		private bool hasValue;
		private T value;

		public DelayedCall(Action<T> action)
		{
			this.action = action;
		}

		public IUIThreadQueue ThreadQueue { get; set; }

		public void StartDelay(int delayMillis)
		{
			Cancel();
			delayPassed = false;
			ThreadQueue.PostDelayed(OnDelayPassed, delayMillis);
		}

		/// <summary>Gives the value (e.g. as a promise's result handler).</summary>
		public void DelayedAction(T result)
		{
			value = result;
			hasValue = true;
			TryRun();
		}

		private void OnDelayPassed()
		{
			delayPassed = true;
			TryRun();
		}

		private void TryRun()
		{
			if (!delayPassed || !hasValue)
				return;
			hasValue = false;
			var v = value;
			value = default;
			action(v);
		}

		public void Cancel()
		{
			ThreadQueue?.Cancel(OnDelayPassed);
			delayPassed = true;
			hasValue = false;
			value = default;
		}
	}

	/// <summary>How long the current page has been shown.</summary>
	public interface IDisplayTimeKeeper
	{
		TimeSpan DisplayTime { get; }
		void Update();
		void Reset();
	}

	/// <summary>Measures the display time on the clock.</summary>
	public class DisplayTimeKeeper : IDisplayTimeKeeper
	{
		private readonly Func<DateTime> now;
		private DateTime shownAt;

		public DisplayTimeKeeper(Stingray.UI.Core.API.Utils.Time.ISystemTimeProvider clock = null)
		{
			now = clock != null ? clock.UtcNow : () => DateTime.UtcNow;
			shownAt = now();
		}

		public TimeSpan DisplayTime { get; private set; }

		/// <summary>Takes the time since the last reset.</summary>
		public void Update() => DisplayTime = now() - shownAt;

		public void Reset()
		{
			shownAt = now();
			DisplayTime = TimeSpan.Zero;
		}
	}
}
