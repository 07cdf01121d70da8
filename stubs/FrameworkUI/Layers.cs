// Stands in for the maker's window layers (Stingray.UI.Widget): the main layer holds the header and the page
// container; named layers (alerts, menus, toasts, dialogs...) lie above it. Nothing is drawn: a screen reader takes
// the visible layers from bottom to top and reads their elements.
using System;
using System.Collections.Generic;
using System.Linq;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;

namespace Stingray.UI.Widget
{
	public enum ClickPassThrough
	{
		None = 0,
		UI_CLICKABLE_AND_PASSTHROUGH = 1,
	}

	public interface IUIForegroundWindow : IUIElementContainer
	{
		bool HideStatusBar { get; set; }
		ClickPassThrough ClickPassThrough { get; set; }
	}

	/// <summary>A full-screen window of a layer.</summary>
	public class UIForegroundWindow : UIElementAbsoluteContainer, IUIForegroundWindow
	{
		public UIForegroundWindow()
		{
			WidthMode = SizeMode.MatchParent;
			HeightMode = SizeMode.MatchParent;
		}

		public bool HideStatusBar { get; set; }
		public ClickPassThrough ClickPassThrough { get; set; }
	}

	/// <summary>How the main layer is laid out: background, page container, header.</summary>
	public interface IMainLayerLayout
	{
		HeaderElement Header { get; }
		IUIElementContainer ViewContainer { get; }
		IUIElementContainer BackgroundContainer { get; }
		void AddToMainLayer(IUIForegroundWindow mainLayer);
	}

	public interface ILayerService
	{
		IUIForegroundWindow MainLayer { get; }
		IUIForegroundWindow MainWindow { get; }
		IMainLayerLayout MainLayerLayout { get; }

		/// <summary>Layers by name, bottom to top (the main layer first, under the name "main").</summary>
		IReadOnlyList<KeyValuePair<string, IUIForegroundWindow>> Layers { get; }

		void SetMainLayout(IMainLayerLayout layout, IUIForegroundWindow mainWindow);
		void AddLayer(string name, IUIForegroundWindow window);
		IUIForegroundWindow GetLayer(string name);
		void ShowLayer(string name);
		void HideLayer(string name);
		void Reset();
	}

	/// <summary>Keeps the layers in order; shown layers are Visible, hidden ones Gone.</summary>
	public class LayerService : ILayerService
	{
		public const string MainLayerName = "main";

		private readonly List<KeyValuePair<string, IUIForegroundWindow>> layers = new List<KeyValuePair<string, IUIForegroundWindow>>();

		private IUIForegroundWindow mainWindow;

		public IUIForegroundWindow MainLayer { get; private set; }

		/// <summary>The window that holds every layer (the activity shows it); it exists before any layer is set.</summary>
		public IUIForegroundWindow MainWindow => mainWindow ??= new UIForegroundWindow();
		public IMainLayerLayout MainLayerLayout { get; private set; }
		public IReadOnlyList<KeyValuePair<string, IUIForegroundWindow>> Layers => layers;

		public void SetMainLayout(IMainLayerLayout layout, IUIForegroundWindow mainLayer)
		{
			if (MainLayer != null)
				MainWindow.RemoveChild(MainLayer);
			layers.RemoveAll(l => l.Key == MainLayerName);
			MainLayerLayout = layout;
			MainLayer = mainLayer;
			layout.AddToMainLayer(mainLayer);
			layers.Insert(0, new KeyValuePair<string, IUIForegroundWindow>(MainLayerName, mainLayer));
			MainWindow.AddChild(mainLayer, 0);
		}

		/// <summary>Adds a layer on top of the others.</summary>
		public void AddLayer(string name, IUIForegroundWindow window)
		{
			var old = GetLayer(name);
			if (old != null)
				MainWindow.RemoveChild(old);
			layers.RemoveAll(l => l.Key == name);
			layers.Add(new KeyValuePair<string, IUIForegroundWindow>(name, window));
			MainWindow.AddChild(window);
		}

		public IUIForegroundWindow GetLayer(string name) => layers.FirstOrDefault(l => l.Key == name).Value;

		public void ShowLayer(string name)
		{
			var layer = GetLayer(name);
			if (layer != null)
				layer.Visibility = Visibility.Visible;
		}

		public void HideLayer(string name)
		{
			var layer = GetLayer(name);
			if (layer != null)
				layer.Visibility = Visibility.Gone;
		}

		public void Reset()
		{
			foreach (var layer in layers)
			{
				if (layer.Value != MainLayer)
					layer.Value.RemoveAllChild();
			}
		}
	}
}
