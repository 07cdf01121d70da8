// Stands in for what a user sees on the maker's rendered screen: with nothing drawn, the screen is read from the
// element tree of the visible layers (bottom to top) - texts, buttons and fields - and a tap clicks an element found
// by its text or label, the topmost layer first. Used by the device stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using Stingray.UI.Property.Interface;

namespace Stingray.UI.Widget
{
	public static class ScreenReader
	{
		/// <summary>Visible layers, bottom to top.</summary>
		public static IEnumerable<IUIForegroundWindow> VisibleLayers(ILayerService layers)
			=> layers.Layers.Select(l => l.Value).Where(l => l.Visibility == Visibility.Visible && l.ChildCount > 0);

		/// <summary>What a user reads on an element: its text, a field's value or hint, a tappable picture's name, else its accessibility label.</summary>
		public static string Label(IUIElement element)
		{
			switch (element)
			{
				case IEditTextElement field:
					return string.IsNullOrEmpty(field.Text) ? field.Hint ?? field.AccessibilityLabel : field.Text;
				case ITextElement text:
					return string.IsNullOrEmpty(text.Text) ? text.AccessibilityLabel : text.Text;
				case IImageButtonElement imageButton:
					return imageButton.AccessibilityLabel ?? imageButton.Image;
				case IImageElement image when image.IsClickable:
					return image.AccessibilityLabel ?? NativeLabel?.Invoke(element) ?? image.Image?.Resource;
				case IToggleElement toggle:
					return (toggle.AccessibilityLabel ?? "switch") + (toggle.Checked ? " [on]" : " [off]");
				default:
					return element.AccessibilityLabel ?? NativeLabel?.Invoke(element) ?? (element.IsClickable ? OnlyPicture(element) : null);
			}
		}

		/// <summary>The name of the one picture a tappable element shows with no text (an icon built as a container), else null.</summary>
		private static string OnlyPicture(IUIElement element)
		{
			var shown = UIElementTree.Visible(element).Skip(1).ToList();
			var pictures = shown.OfType<IImageElement>().ToList();
			return pictures.Count == 1 && !shown.OfType<ITextElement>().Any() ? pictures[0].Image?.Resource : null;
		}

		/// <summary>The host's reading of what an element's native view shows (its drawn texts), for elements with no label.</summary>
		public static Func<IUIElement, string> NativeLabel { get; set; }

		/// <summary>One line per visible text, button and field: "text", "[button]", "{field: value}".</summary>
		public static IList<string> Describe(ILayerService layers)
		{
			var lines = new List<string>();
			foreach (var layer in VisibleLayers(layers))
			{
				foreach (var element in UIElementTree.Visible(layer))
				{
					string label = Label(element);
					if (element is IEditTextElement field)
						lines.Add("{" + (field.Hint ?? "field") + ": " + field.Text + "}");
					else if (string.IsNullOrEmpty(label))
						continue;
					else if (element.IsClickable)
						lines.Add("[" + label + "]");
					else
						lines.Add(label);
				}
			}
			return lines;
		}

		/// <summary>The topmost visible element whose label is the text (a clickable one first), or null.</summary>
		public static IUIElement Find(ILayerService layers, string text)
		{
			foreach (var layer in VisibleLayers(layers).Reverse())
			{
				var matches = UIElementTree.Visible(layer).Where(e => string.Equals(Label(e), text, StringComparison.OrdinalIgnoreCase)).ToList();
				var element = matches.FirstOrDefault(e => e.IsClickable) ?? matches.FirstOrDefault(e => ClickableAncestor(e) != null) ?? matches.FirstOrDefault();
				if (element != null)
					return element;
			}
			return null;
		}

		/// <summary>Taps the element with that text (or the clickable element that holds it, e.g. a list cell).</summary>
		public static bool Tap(ILayerService layers, string text)
		{
			var element = Find(layers, text);
			if (element == null)
				return false;
			if (element.IsClickable)
				return element.Click();
			return ClickableAncestor(element)?.Click() ?? false;
		}

		/// <summary>Types into the visible field with that hint, label or current text.</summary>
		public static bool Type(ILayerService layers, string fieldLabel, string value)
		{
			foreach (var layer in VisibleLayers(layers).Reverse())
			{
				var field = UIElementTree.Visible(layer).OfType<IEditTextElement>().FirstOrDefault(f =>
					string.Equals(f.Hint, fieldLabel, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(f.AccessibilityLabel, fieldLabel, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(f.Text, fieldLabel, StringComparison.OrdinalIgnoreCase));
				if (field != null)
				{
					field.TypeText(value);
					return true;
				}
			}
			return false;
		}

		/// <summary>Scrolls every visible list to its end (which may load more rows); returns how many lists there were.</summary>
		public static int ScrollToEnd(ILayerService layers)
		{
			var lists = VisibleLayers(layers).SelectMany(UIElementTree.Visible).OfType<IListElement>().ToList();
			foreach (var list in lists)
				list.ScrollToEnd();
			return lists.Count;
		}

		private static IUIElement ClickableAncestor(IUIElement element)
		{
			for (IUIElement e = element.Parent; e != null; e = e.Parent)
			{
				if (e.IsClickable)
					return e;
			}
			return null;
		}
	}
}
