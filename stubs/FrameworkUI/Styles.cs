// Stands in for the maker's element styles (Stingray.UI.Widget.Style): a style keeps the values set on it and
// applies them to an element (by property name), plus per-state colours for buttons.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget.Style.Interface;

namespace Stingray.UI.Widget.Style.Interface
{
	/// <summary>Marks what carries style values (every element).</summary>
	public interface IUIElementStyle
	{
	}

	public interface IButtonStyle
	{
		void SetBackgroundColorForState(Color color, ControlElementState state);
		void SetTextColorForState(Color color, ControlElementState state);
	}

	/// <summary>Text layout details of a text element.</summary>
	public interface ITextFormat
	{
		/// <summary>Where a line break is placed in the text (-1: none).</summary>
		int LineBreakPosition { get; set; }
	}

	public interface IListStyle
	{
		Color SeparatorColor { get; set; }
		void SetSeparatorInset(int inset);
	}
}

namespace Stingray.UI.Widget.Style
{
	/// <summary>Values to give an element; only the values set on the style are applied.</summary>
	public class UIElementStyle
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		protected T Get<T>([CallerMemberName] string name = null) => values.TryGetValue(name, out object v) ? (T)v : default;

		protected void Set<T>(T value, [CallerMemberName] string name = null) => values[name] = value;

		public bool Has(string name) => values.ContainsKey(name);

		public Visibility Visibility { get => Get<Visibility>(); set => Set(value); }
		public int Width { get => Get<int>(); set => Set(value); }
		public int Height { get => Get<int>(); set => Set(value); }
		public SizeMode WidthMode { get => Get<SizeMode>(); set => Set(value); }
		public SizeMode HeightMode { get => Get<SizeMode>(); set => Set(value); }
		public float WidthPercent { get => Get<float>(); set => Set(value); }
		public float HeightPercent { get => Get<float>(); set => Set(value); }
		public int PaddingLeft { get => Get<int>(); set => Set(value); }
		public int PaddingTop { get => Get<int>(); set => Set(value); }
		public int PaddingRight { get => Get<int>(); set => Set(value); }
		public int PaddingBottom { get => Get<int>(); set => Set(value); }
		public int MarginLeft { get => Get<int>(); set => Set(value); }
		public int MarginTop { get => Get<int>(); set => Set(value); }
		public int MarginRight { get => Get<int>(); set => Set(value); }
		public int MarginBottom { get => Get<int>(); set => Set(value); }
		public Color BackgroundColor { get => Get<Color>(); set => Set(value); }
		public Color BorderColor { get => Get<Color>(); set => Set(value); }
		public int BorderWidth { get => Get<int>(); set => Set(value); }
		public float CornerRadius { get => Get<float>(); set => Set(value); }
		public float Opacity { get => Get<float>(); set => Set(value); }
		public LayoutGravity HorizontalLayoutGravity { get => Get<LayoutGravity>(); set => Set(value); }
		public LayoutGravity VerticalLayoutGravity { get => Get<LayoutGravity>(); set => Set(value); }
		public bool HideScrollBar { get => Get<bool>(); set => Set(value); }

		/// <summary>Sets every value of this style on the element's property of the same name.</summary>
		public virtual void ApplyTo(object element)
		{
			if (element == null)
				return;
			foreach (var pair in values)
			{
				var property = element.GetType().GetProperty(pair.Key);
				if (property != null && property.CanWrite && (pair.Value == null || property.PropertyType.IsInstanceOfType(pair.Value)))
					property.SetValue(element, pair.Value);
			}
		}
	}

	public class TextElementStyle : UIElementStyle
	{
		public Color TextColor { get => Get<Color>(); set => Set(value); }
		public Font Font { get => Get<Font>(); set => Set(value); }
		public TextAlignment TextAlignment { get => Get<TextAlignment>(); set => Set(value); }
		public LineBreak LineBreak { get => Get<LineBreak>(); set => Set(value); }
		public int Lines { get => Get<int>(); set => Set(value); }
		public bool AdjustFontSizeToWidth { get => Get<bool>(); set => Set(value); }
		public float MinimumScalingFactor { get => Get<float>(); set => Set(value); }
	}

	public class ButtonElementStyle : TextElementStyle, IButtonStyle
	{
		private readonly Dictionary<ControlElementState, Color> backgroundColors = new Dictionary<ControlElementState, Color>();
		private readonly Dictionary<ControlElementState, Color> textColors = new Dictionary<ControlElementState, Color>();

		public void SetBackgroundColorForState(Color color, ControlElementState state) => backgroundColors[state] = color;

		public void SetTextColorForState(Color color, ControlElementState state) => textColors[state] = color;

		public override void ApplyTo(object element)
		{
			base.ApplyTo(element);
			if (element is IButtonElement button)
			{
				foreach (var pair in backgroundColors)
					button.SetBackgroundColorForState(pair.Value, pair.Key);
				foreach (var pair in textColors)
					button.SetTextColorForState(pair.Value, pair.Key);
			}
		}
	}

	public class EditTextElementStyle : TextElementStyle
	{
		public Color HintColor { get => Get<Color>(); set => Set(value); }
		public KeyboardType KeyboardType { get => Get<KeyboardType>(); set => Set(value); }
		public KeyboardReturnType KeyboardReturnType { get => Get<KeyboardReturnType>(); set => Set(value); }
		public KeyboardAppearance KeyboardAppearance { get => Get<KeyboardAppearance>(); set => Set(value); }
		public int MaxCharacter { get => Get<int>(); set => Set(value); }
	}

	public class ListElementStyle : UIElementStyle, IListStyle
	{
		public bool AddSeparator { get => Get<bool>(); set => Set(value); }
		public Color SeparatorColor { get => Get<Color>(); set => Set(value); }
		public int SeparatorInset { get => Get<int>(); set => Set(value); }

		public void SetSeparatorInset(int inset) => SeparatorInset = inset;
	}
}
