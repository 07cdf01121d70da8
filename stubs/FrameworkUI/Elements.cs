// Stands in for the maker's UI elements (Stingray.UI.Widget): each element keeps its properties, its children and its
// click action; nothing is drawn and layout is not computed. A screen reader (e.g. the device stand-in) walks the tree
// from a root through IUIElementContainer.Children and clicks through IUIElement.Click().
using System;
using System.Collections.Generic;
using System.Linq;
using Stingray.UI.Graphic;
using Stingray.UI.Menu;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Stingray.UI.Property.Interface
{
	// Facets of an element; IUIElement has them all.
	public interface IVisibilityProperty
	{
		Visibility Visibility { get; set; }
		float Opacity { get; set; }
	}

	public interface IGraphicProperty
	{
		Color BackgroundColor { get; set; }
		Color BorderColor { get; set; }
		int BorderWidth { get; set; }
		float CornerRadius { get; set; }
	}

	public interface IPaddingProperty
	{
		int PaddingLeft { get; set; }
		int PaddingTop { get; set; }
		int PaddingRight { get; set; }
		int PaddingBottom { get; set; }
		void SetPadding(int left, int top, int right, int bottom);
	}

	public interface IMarginProperty
	{
		int MarginLeft { get; set; }
		int MarginTop { get; set; }
		int MarginRight { get; set; }
		int MarginBottom { get; set; }
	}

	public interface ILayoutParams
	{
		int Width { get; set; }
		int Height { get; set; }
		SizeMode WidthMode { get; set; }
		SizeMode HeightMode { get; set; }
		float WidthPercent { get; set; }
		float HeightPercent { get; set; }
		LayoutGravity HorizontalLayoutGravity { get; set; }
		LayoutGravity VerticalLayoutGravity { get; set; }
	}

	public interface IAccessibilityProperty
	{
		string AccessibilityLabel { get; set; }
		ImportantForAccessibility AccessibilityType { get; set; }
	}

	public interface IEnabled
	{
		bool Enabled { get; set; }
	}

	public interface IClickableProperty
	{
		bool EnableClick { get; set; }
		void SetClickAction(Action action, bool async = false);
	}

	public interface IPositionProperty
	{
		float X { get; set; }
		float Y { get; set; }
	}

	public interface IFrameProperty
	{
		Rectangle Frame { get; }
	}

	public interface INativeProperty
	{
		object NativeElement { get; }
	}

	public interface IContainerDebugName
	{
		string DebugName { get; set; }
	}
}

namespace Stingray.UI.Widget
{
	/// <summary>Properties every element keeps.</summary>
	public interface IUIElement : IDisposable, IUIElementStyle, IVisibilityProperty, IGraphicProperty, IPaddingProperty, IMarginProperty,
		ILayoutParams, IAccessibilityProperty, IEnabled, IClickableProperty, IPositionProperty, IFrameProperty, INativeProperty, IContainerDebugName
	{
		Visibility Visibility { get; set; }
		bool Enabled { get; set; }
		bool EnableClick { get; set; }
		float Opacity { get; set; }
		float X { get; set; }
		float Y { get; set; }
		int Width { get; set; }
		int Height { get; set; }
		SizeMode WidthMode { get; set; }
		SizeMode HeightMode { get; set; }
		float WidthPercent { get; set; }
		float HeightPercent { get; set; }
		int Padding { set; }
		int PaddingLeft { get; set; }
		int PaddingTop { get; set; }
		int PaddingRight { get; set; }
		int PaddingBottom { get; set; }
		int MarginLeft { get; set; }
		int MarginTop { get; set; }
		int MarginRight { get; set; }
		int MarginBottom { get; set; }
		Color BackgroundColor { get; set; }
		Color BorderColor { get; set; }
		int BorderWidth { get; set; }
		float CornerRadius { get; set; }
		LayoutGravity HorizontalLayoutGravity { get; set; }
		LayoutGravity VerticalLayoutGravity { get; set; }
		string AccessibilityLabel { get; set; }
		ImportantForAccessibility AccessibilityType { get; set; }
		IUIElementContainer Parent { get; }
		Rectangle Frame { get; }
		object NativeElement { get; }

		/// <summary>True when the element and all its parents are visible.</summary>
		bool IsShown { get; }

		/// <summary>True when a click would run an action.</summary>
		bool IsClickable { get; }

		void SetClickAction(Action action, bool async = false);
		void SetPadding(int left, int top, int right, int bottom);

		/// <summary>Runs the click action, as a touch would. Returns false when nothing ran.</summary>
		bool Click();

		IAnchor ToAnchor();
		Point ConvertPointToView(Point point, IUIElement view);
		event EventHandler<OnFrameChangeEventArgs> OnFrameDimensionsChange;
	}

	public class OnFrameChangeEventArgs : EventArgs
	{
		public Rectangle OldFrame { get; }
		public Rectangle NewFrame { get; }

		public OnFrameChangeEventArgs(Rectangle oldFrame, Rectangle newFrame)
		{
			OldFrame = oldFrame;
			NewFrame = newFrame;
		}
	}

	/// <summary>The plain element; the base of every other element.</summary>
	public class UIElement : IUIElement
	{
		/// <summary>Default style of every new element of this kind.</summary>
		public static UIElementStyle Style { get; } = new UIElementStyle();

		/// <summary>Constant used as a size meaning "as the constraints say".</summary>
		public const int MATCH_CONSTRAINT = 0;

		/// <summary>Constant used as a size meaning "as wide/high as the container".</summary>
		public const int CONSTRAINT_FILL_PARENT = -1;

		private Action clickAction;
		private float x;
		private float y;
		private int width;
		private int height;

		public UIElement()
		{
			ApplyDefaultStyles();
		}

		public UIElement(UIElementStyle style)
			: this()
		{
			style?.ApplyTo(this);
		}

		/// <summary>Applies the static default styles from the most general class to the most derived one.</summary>
		private void ApplyDefaultStyles()
		{
			var styles = new List<UIElementStyle>();
			for (Type t = GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				var p = t.GetProperty("Style", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly);
				if (p != null && p.GetValue(null) is UIElementStyle s)
					styles.Insert(0, s);
			}
			foreach (var s in styles)
				s.ApplyTo(this);
		}

		public virtual Visibility Visibility { get; set; } = Visibility.Visible;
		public virtual bool Enabled { get; set; } = true;
		public virtual bool EnableClick { get; set; }
		public virtual float Opacity { get; set; } = 1f;
		public virtual float X { get => x; set { x = value; FrameChanged(); } }
		public virtual float Y { get => y; set { y = value; FrameChanged(); } }
		public virtual int Width { get => width; set { width = value; FrameChanged(); } }
		public virtual int Height { get => height; set { height = value; FrameChanged(); } }
		public virtual SizeMode WidthMode { get; set; } = SizeMode.WrapContent;
		public virtual SizeMode HeightMode { get; set; } = SizeMode.WrapContent;
		public virtual float WidthPercent { get; set; }
		public virtual float HeightPercent { get; set; }
		public int Padding { set => SetPadding(value, value, value, value); }
		public virtual int PaddingLeft { get; set; }
		public virtual int PaddingTop { get; set; }
		public virtual int PaddingRight { get; set; }
		public virtual int PaddingBottom { get; set; }
		public int Margin { set { MarginLeft = MarginTop = MarginRight = MarginBottom = value; } }
		public virtual int MarginLeft { get; set; }
		public virtual int MarginTop { get; set; }
		public virtual int MarginRight { get; set; }
		public virtual int MarginBottom { get; set; }
		public virtual Color BackgroundColor { get; set; } = Color.TRANSPARENT;
		public virtual Color BorderColor { get; set; } = Color.TRANSPARENT;
		public virtual int BorderWidth { get; set; }
		public virtual float CornerRadius { get; set; }
		public virtual Corners CornersWithRadius { get; set; } = Corners.All;
		public virtual bool ClipsToBounds { get; set; }
		public virtual float ScaleX { get; set; } = 1f;
		public virtual float ScaleY { get; set; } = 1f;
		public virtual GradientInfo GradientInfo { get; set; }
		public virtual LayoutGravity HorizontalLayoutGravity { get; set; }
		public virtual LayoutGravity VerticalLayoutGravity { get; set; }
		public virtual string AccessibilityLabel { get; set; }
		public virtual ImportantForAccessibility AccessibilityType { get; set; }
		public virtual bool UseAbsolutePositioning { get; set; }
		public string DebugName { get; set; }
		public object Tag { get; set; }
		public IUIElementContainer Parent { get; internal set; }
		public Rectangle Frame => new Rectangle(X, Y, Width, Height);
		/// <summary>
		/// The host's maker of an element's native view (the Android host sets one); with none, or when it makes none,
		/// an element is its own native element. The view is made the first time it is asked for, then kept.
		/// </summary>
		public static Func<UIElement, object> NativePeerFactory { get; set; }

		private object nativePeer;

		public virtual object NativeElement => NativePeerFactory == null ? this : nativePeer ??= NativePeerFactory(this) ?? this;
		public bool IsDisposed { get; private set; }

		public event EventHandler<OnFrameChangeEventArgs> OnFrameDimensionsChange;

		private void FrameChanged()
		{
			OnFrameDimensionsChange?.Invoke(this, new OnFrameChangeEventArgs(null, Frame));
		}

		public bool IsShown
		{
			get
			{
				for (IUIElement e = this; e != null; e = e.Parent)
				{
					if (e.Visibility != Visibility.Visible)
						return false;
				}
				return true;
			}
		}

		public virtual bool IsClickable => clickAction != null && EnableClick && Enabled && !IsDisposed;

		public virtual void SetClickAction(Action action, bool async = false)
		{
			clickAction = action;
			EnableClick = action != null;
		}

		public virtual bool Click()
		{
			if (!IsClickable || !IsShown)
				return false;
			clickAction();
			return true;
		}

		public void SetPadding(int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public IAnchor ToAnchor() => new ElementAnchor(this);

		/// <summary>An anchor on a part of this element (the rectangle is in the element's coordinates).</summary>
		public IAnchor ToAnchorSubset(Rectangle subset) => new ElementAnchor(this) { Subset = subset };

		/// <summary>Converts a point of this element to the coordinates of another element (positions are the X/Y the code set).</summary>
		public Point ConvertPointToView(Point point, IUIElement view)
		{
			float ax = point.X, ay = point.Y;
			for (IUIElement e = this; e != null; e = e.Parent)
			{
				ax += e.X;
				ay += e.Y;
			}
			for (IUIElement e = view; e != null; e = e.Parent)
			{
				ax -= e.X;
				ay -= e.Y;
			}
			return new Point(ax, ay);
		}

		public void Dispose()
		{
			if (IsDisposed)
				return;
			Dispose(true);
			IsDisposed = true;
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			clickAction = null;
		}

		public override string ToString() => GetType().Name + (DebugName != null ? "(" + DebugName + ")" : string.Empty);
	}

	public enum GradientOrientation
	{
		TOP_to_BOTTOM, BOTTOM_to_TOP, LEFT_to_RIGHT, RIGHT_to_LEFT,
	}

	/// <summary>A background gradient.</summary>
	public class GradientInfo
	{
		public List<Color> ColorList { get; set; } = new List<Color>();
		public GradientOrientation Orientation { get; set; }
	}

	/// <summary>Anchor of a popup: the element it opens from.</summary>
	public class ElementAnchor : IAnchor
	{
		public IUIElement Element { get; }
		public Rectangle Subset { get; set; }

		public ElementAnchor(IUIElement element)
		{
			Element = element;
		}
	}

	/// <summary>A range of characters: start and length (a value: an unset range is empty).</summary>
	public struct Range
	{
		public int Location { get; set; }
		public int Start => Location;
		public int Length { get; set; }
		public int End => Location + Length;
		public int Count => Length;

		public Range(int location, int length)
		{
			Location = location;
			Length = length;
		}

		/// <summary>The parts of this range outside the other one (this range itself when other is empty).</summary>
		public IEnumerable<Range> SplitByRemoving(Range other)
		{
			if (other.Length <= 0 || other.End <= Location || other.Location >= End)
			{
				yield return this;
				yield break;
			}
			if (other.Location > Location)
				yield return new Range(Location, other.Location - Location);
			if (other.End < End)
				yield return new Range(other.End, End - other.End);
		}
	}

	/// <summary>Look of a run of text.</summary>
	public interface ITextAttributes
	{
		Font Font { get; set; }
		Color TextColor { get; set; }
		bool IsUnderline { get; set; }
	}

	public class TextAttributes : ITextAttributes
	{
		public Font Font { get; set; }
		public Color TextColor { get; set; }
		public bool IsUnderline { get; set; }
	}

	/// <summary>Text with attributes on ranges.</summary>
	public class AttributedText
	{
		private readonly List<KeyValuePair<Range, ITextAttributes>> attributes = new List<KeyValuePair<Range, ITextAttributes>>();

		public string Text { get; set; }
		public ITextAttributes DefaultAttributes { get; set; }
		public IReadOnlyList<KeyValuePair<Range, ITextAttributes>> Attributes => attributes;

		public AttributedText(string text)
		{
			Text = text;
		}

		public AttributedText(string text, ITextAttributes attributes)
			: this(text)
		{
			DefaultAttributes = attributes;
			if (text != null)
				AddAttribute(new Range(0, text.Length), attributes);
		}

		public void AddAttribute(Range range, ITextAttributes textAttributes)
		{
			attributes.Add(new KeyValuePair<Range, ITextAttributes>(range, textAttributes));
		}

		public override string ToString() => Text;
	}

	public interface ITextElement : IUIElement
	{
		string Text { get; set; }
		AttributedText AttributedText { get; set; }
		Color TextColor { get; set; }
		Font Font { get; set; }
		LineBreak LineBreak { get; set; }
		TextAlignment TextAlignment { get; set; }
		int Lines { get; set; }
		bool AdjustFontSizeToWidth { get; set; }
		float MinimumScalingFactor { get; set; }
		AttributedText MakeAttributedText(string format, string[] texts, ITextAttributes attributes);
		void CopyTextStyleTo(AttributedText attributedText);
	}

	public class TextElement : UIElement, ITextElement, ITextFormat
	{
		public static new TextElementStyle Style { get; } = new TextElementStyle();

		private string text;
		private AttributedText attributedText;

		public TextElement()
		{
		}

		public TextElement(UIElementStyle style)
			: base(style)
		{
		}

		/// <summary>The text shown; setting AttributedText sets it too.</summary>
		public virtual string Text
		{
			get => text;
			set
			{
				text = value;
				attributedText = null;
			}
		}

		public virtual AttributedText AttributedText
		{
			get => attributedText;
			set
			{
				attributedText = value;
				text = value?.Text;
			}
		}

		public virtual Color TextColor { get; set; } = Color.BLACK;
		public virtual Font Font { get; set; }
		public virtual LineBreak LineBreak { get; set; }
		public virtual TextAlignment TextAlignment { get; set; }
		public virtual int Lines { get; set; }
		public virtual bool AdjustFontSizeToWidth { get; set; }
		public virtual float MinimumScalingFactor { get; set; }
		public int LineBreakPosition { get; set; } = -1;

		/// <summary>Text whose given parts get the attributes; the rest keeps this element's style.</summary>
		public AttributedText MakeAttributedText(string format, string[] texts, ITextAttributes attributes)
		{
			var result = new AttributedText(format);
			CopyTextStyleTo(result);
			if (format != null && texts != null)
			{
				foreach (string part in texts)
				{
					if (string.IsNullOrEmpty(part))
						continue;
					int index = format.IndexOf(part, StringComparison.Ordinal);
					if (index >= 0)
						result.AddAttribute(new Range(index, part.Length), attributes);
				}
			}
			return result;
		}

		public void CopyTextStyleTo(AttributedText target)
		{
			target.DefaultAttributes = new TextAttributes { Font = Font, TextColor = TextColor };
		}
	}

	public interface IButtonElement : ITextElement, IButtonStyle
	{
		void ApplyStyle(UIElementStyle style);
	}

	/// <summary>A button: a text element with per-state colours that is clickable.</summary>
	public class ButtonElement : TextElement, IButtonElement
	{
		public static new ButtonElementStyle Style { get; } = new ButtonElementStyle();

		private readonly Dictionary<ControlElementState, Color> backgroundColors = new Dictionary<ControlElementState, Color>();
		private readonly Dictionary<ControlElementState, Color> textColors = new Dictionary<ControlElementState, Color>();

		public ButtonElement()
		{
			EnableClick = true;
		}

		public ButtonElement(UIElementStyle style)
			: base(style)
		{
			EnableClick = true;
		}

		public ControlElementState State => Enabled ? ControlElementState.Normal : ControlElementState.Disabled;

		public void SetBackgroundColorForState(Color color, ControlElementState state)
		{
			backgroundColors[state] = color;
			if (state == State)
				BackgroundColor = color;
		}

		public void SetTextColorForState(Color color, ControlElementState state)
		{
			textColors[state] = color;
			if (state == State)
				TextColor = color;
		}

		public Color GetBackgroundColorForState(ControlElementState state) => backgroundColors.TryGetValue(state, out Color c) ? c : null;

		public Color GetTextColorForState(ControlElementState state) => textColors.TryGetValue(state, out Color c) ? c : null;

		public override bool Enabled
		{
			get => base.Enabled;
			set
			{
				base.Enabled = value;
				if (backgroundColors.TryGetValue(State, out Color bg))
					BackgroundColor = bg;
				if (textColors.TryGetValue(State, out Color fg))
					TextColor = fg;
			}
		}

		public void ApplyStyle(UIElementStyle style) => style?.ApplyTo(this);
	}

	/// <summary>A picture, from the app's resources or from a URL, with the effects asked for (each call changes it).</summary>
	public class Image
	{
		public string Resource { get; private set; }
		public string Url { get; private set; }

		/// <summary>Blur radius asked for (0: none).</summary>
		public int BlurRadius { get; private set; }

		/// <summary>Fade-in time asked for when the picture appears (ms).</summary>
		public int FadeInDuration { get; private set; }

		/// <summary>Whether the previous picture stays until this one is loaded.</summary>
		public bool KeepsPrevious { get; private set; }

		public float SaturationFactor { get; private set; } = 1f;

		public static Image FromResource(string name) => new Image { Resource = name };

		public static Image FromUrl(string url) => new Image { Url = url };

		public Image Blur(int radius)
		{
			BlurRadius = radius;
			return this;
		}

		public Image FadeIn(int durationMillis)
		{
			FadeInDuration = durationMillis;
			return this;
		}

		public Image KeepPrevious(bool keep)
		{
			KeepsPrevious = keep;
			return this;
		}

		/// <summary>Saturation: the first factor is the one used here (the second is a platform variant).</summary>
		public Image Saturation(float factor, float platformFactor)
		{
			SaturationFactor = factor;
			return this;
		}

		/// <summary>Calls back once the picture is loaded; nothing is fetched here, so it reports success at once.</summary>
		public void OnLoadFinished(Action<bool> callback) => callback?.Invoke(true);

		public override string ToString() => Resource ?? Url;
	}

	public interface IImageElement : IUIElement
	{
		Image Image { get; set; }
		ContentMode ContentMode { get; set; }
	}

	public class ImageElement : UIElement, IImageElement
	{
		public ImageElement()
		{
		}

		public ImageElement(UIElementStyle style)
			: base(style)
		{
		}

		public Image Image { get; set; }
		public ContentMode ContentMode { get; set; }
		public Color TintColor { get; set; }
	}

	public interface IImageButtonElement : IUIElement
	{
		string Image { get; set; }
		string ImagePressed { get; set; }
		void SetBackgroundColorForState(Color color, ControlElementState state);
	}

	/// <summary>A button shown as a picture (the picture is a resource name).</summary>
	public class ImageButtonElement : UIElement, IImageButtonElement
	{
		private readonly Dictionary<ControlElementState, Color> backgroundColors = new Dictionary<ControlElementState, Color>();

		public ImageButtonElement()
		{
			EnableClick = true;
		}

		public ImageButtonElement(UIElementStyle style)
			: base(style)
		{
			EnableClick = true;
		}

		public string Image { get; set; }
		public string ImagePressed { get; set; }
		public ContentMode ContentMode { get; set; }

		public void SetBackgroundColorForState(Color color, ControlElementState state)
		{
			backgroundColors[state] = color;
			if (state == ControlElementState.Normal)
				BackgroundColor = color;
		}

		public override string ToString() => base.ToString() + "[" + (AccessibilityLabel ?? Image) + "]";
	}

	public interface IImageTextButtonElement : IButtonElement
	{
		string Image { get; set; }
		string ImagePressed { get; set; }
	}

	/// <summary>A button with a picture and a text.</summary>
	public class ImageTextButtonElement : ButtonElement, IImageTextButtonElement
	{
		public ImageTextButtonElement()
		{
		}

		public ImageTextButtonElement(UIElementStyle style)
			: base(style)
		{
		}

		public string Image { get; set; }
		public string ImagePressed { get; set; }
		public TextPosition TextPosition { get; set; }
		public int PaddingImageText { get; set; }
	}

	public enum TextPosition
	{
		Right = 0, RIGHT = 0, End = 0,
		Left = 1, LEFT = 1, Start = 1, IMAGE_LEFT = 1,
		Bottom = 2, BOTTOM = 2,
		Top = 3, TOP = 3,
	}

	public enum KeyboardReturnType
	{
		Default = 0, DEFAULT = 0,
		Done = 1, DONE = 1,
		Next = 2, NEXT = 2,
		Go = 3, GO = 3,
		Search = 4, SEARCH = 4,
		Send = 5, SEND = 5,
	}

	public interface IEditTextElement : ITextElement
	{
		string Hint { get; set; }
		Color HintColor { get; set; }
		KeyboardType KeyboardType { get; set; }
		KeyboardReturnType KeyboardReturnType { get; set; }
		KeyboardAppearance KeyboardAppearance { get; set; }
		int MaxCharacter { get; set; }
		Action OnReturnAction { get; set; }
		bool HasFocus { get; }
		void SetAfterTextChanged(Action<string> afterTextChanged);
		void RequestFocus();
		void ClearFocus();

		/// <summary>Types text as a user would: sets Text and notifies the after-text-changed callback.</summary>
		void TypeText(string value);

		/// <summary>Presses the keyboard's return key.</summary>
		void PressReturn();
	}

	/// <summary>A text field.</summary>
	public class EditTextElement : TextElement, IEditTextElement
	{
		public static new EditTextElementStyle Style { get; } = new EditTextElementStyle();

		private Action<string> afterTextChanged;

		public EditTextElement()
		{
		}

		public EditTextElement(UIElementStyle style)
			: base(style)
		{
		}

		public string Hint { get; set; }
		public Color HintColor { get; set; }
		public KeyboardType KeyboardType { get; set; }
		public KeyboardReturnType KeyboardReturnType { get; set; }
		public KeyboardAppearance KeyboardAppearance { get; set; }
		public int MaxCharacter { get; set; }
		public Action OnReturnAction { get; set; }
		public bool HasFocus { get; private set; }
		public bool IsPassword => KeyboardType == KeyboardType.Password;

		public void SetAfterTextChanged(Action<string> callback)
		{
			afterTextChanged = callback;
		}

		public void RequestFocus() => HasFocus = true;

		public void ClearFocus() => HasFocus = false;

		public void TypeText(string value)
		{
			if (MaxCharacter > 0 && value != null && value.Length > MaxCharacter)
				value = value.Substring(0, MaxCharacter);
			HasFocus = true;
			Text = value;
			afterTextChanged?.Invoke(value);
		}

		public void PressReturn() => OnReturnAction?.Invoke();
	}

	public interface IToggleElement : IUIElement
	{
		bool Checked { get; set; }
		Action<bool> OnChange { get; set; }
		void Toggle();
	}

	/// <summary>An on/off switch; a click flips it, and each change of Checked (a click's or the code's) raises OnChange.</summary>
	public class ToggleElement : UIElement, IToggleElement
	{
		private bool isChecked;

		public ToggleElement()
		{
			EnableClick = true;
			SetClickAction(Toggle);
		}

		public bool Checked
		{
			get => isChecked;
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				OnChange?.Invoke(value);
			}
		}

		public Color TrackColor { get; set; }
		public Color TrackOffColor { get; set; }
		public Color ThumbColor { get; set; }
		public Color ThumbOffColor { get; set; }
		public Color TrackBorderColor { get; set; }
		public Color TrackOffBorderColor { get; set; }

		/// <summary>Called with the new state after a flip.</summary>
		public Action<bool> OnChange { get; set; }

		public void Toggle() => Checked = !Checked;
	}

	public interface ISeekBarElement : IUIElement
	{
		int Max { get; set; }
		int Value { get; set; }
	}

	public class SeekBarElement : UIElement, ISeekBarElement
	{
		public int Max { get; set; }
		public int Value { get; set; }
		public int BarHeight { get; set; }
		public bool EnableTouch { get; set; }
		public bool ShowScrubber { get; set; }
		public Color MinimumTrackColor { get; set; }
		public Color MaximumTrackColor { get; set; }
		public Color ScrubberColor { get; set; }
	}

	public interface ILoaderElement : IUIElement
	{
		Color Color { get; set; }
	}

	/// <summary>A spinner.</summary>
	public class LoaderElement : UIElement, ILoaderElement
	{
		public Color Color { get; set; }
	}

	/// <summary>An animation file player; it only records what it was asked to play.</summary>
	public class LottieAnimationElement : UIElement
	{
		public string Animation { get; private set; }
		public bool IsPlaying { get; private set; }
		public bool Loop { get; private set; }
		public bool RemoveOriginalImage { get; set; }

		public void LoadAnimation(string name)
		{
			Animation = name;
		}

		/// <summary>Callers name the loop flag shouldLoop, loop or repeat.</summary>
		public void StartAnimation(bool shouldLoop = false, bool? loop = null, bool? repeat = null)
		{
			Loop = loop ?? repeat ?? shouldLoop;
			IsPlaying = Animation != null;
		}

		public void StopAnimation()
		{
			IsPlaying = false;
		}
	}

	/// <summary>Callbacks of a web view's navigation.</summary>
	public interface IWebViewNavigation : IDisposable
	{
		Action<bool> OnPageLoading { get; set; }
		Func<string, bool> OnCompleted { get; set; }
		bool ClearCacheOnComplete { get; set; }
		void ClearCookies();
	}

	public class WebViewNavigation : IWebViewNavigation
	{
		public Action<bool> OnPageLoading { get; set; }
		public Func<string, bool> OnCompleted { get; set; }
		public bool ClearCacheOnComplete { get; set; }
		public bool CookiesCleared { get; private set; }

		public void ClearCookies() => CookiesCleared = true;

		public void Dispose()
		{
			OnPageLoading = null;
			OnCompleted = null;
		}
	}

	public interface IWebViewElement : IUIElement
	{
		string Url { get; }
		void LoadUrl(string url);
		void LoadData(string data);
		void SetWebViewNavigation(IWebViewNavigation navigation);
	}

	/// <summary>A web page; it keeps what it was asked to show and reports the load to its navigation callbacks.</summary>
	public class WebViewElement : UIElement, IWebViewElement
	{
		public string Url { get; private set; }
		public string Data { get; private set; }
		public IWebViewNavigation Navigation { get; private set; }

		public void LoadUrl(string url)
		{
			Url = url;
			Navigation?.OnPageLoading?.Invoke(true);
			Navigation?.OnPageLoading?.Invoke(false);
		}

		public void LoadData(string data)
		{
			Data = data;
		}

		public void SetWebViewNavigation(IWebViewNavigation navigation)
		{
			Navigation = navigation;
		}

		/// <summary>What the device stand-in calls when the page navigates to a URL (e.g. a login callback).</summary>
		public bool Navigate(string url)
		{
			Url = url;
			return Navigation?.OnCompleted?.Invoke(url) ?? false;
		}
	}

	/// <summary>Small helpers to read a tree of elements.</summary>
	public static class UIElementTree
	{
		/// <summary>Every element under root (root included), depth first, in child order.</summary>
		public static IEnumerable<IUIElement> Walk(IUIElement root)
		{
			if (root == null)
				yield break;
			yield return root;
			if (root is IUIElementContainer container)
			{
				foreach (var child in container.Children.ToList())
				{
					foreach (var e in Walk(child))
						yield return e;
				}
			}
		}

		/// <summary>Elements under root that are shown (they and their parents are visible and not fully transparent).</summary>
		public static IEnumerable<IUIElement> Visible(IUIElement root)
		{
			if (root == null || root.Visibility != Visibility.Visible || root.Opacity <= 0)
				yield break;
			yield return root;
			if (root is IUIElementContainer container)
			{
				foreach (var child in container.Children.ToList())
				{
					foreach (var e in Visible(child))
						yield return e;
				}
			}
		}
	}
}
