/*
 * Builds the preroll layer's content lazily and lets callers show, hide or rebuild it. The first
 * read of AdContainer adds three elements to the "preroll_layer" layer, in this order: a
 * translucent full-screen backdrop, a centred loader and a full-screen black ad container that
 * starts hidden. Show and Hide only toggle the layer through the layer service and do not touch
 * the elements. Reset disposes the three elements and clears their fields, so the next AdContainer
 * read builds a fresh set. Dispose calls Reset.
 */
using System;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Galaxie.Core.Constant.UI;


namespace Galaxie.Core.Service
{
	public class PrerollLayerManager : IPrerollLayerManager
	{

		readonly ILayerService           layerService;

		IUIElementContainer              adContainer;

		UIElement                        background;

		LoaderElement                    loader;

		public IUIElementContainer AdContainer
		{
			get
			{
				// Only the ad container is checked, but the backdrop and loader are built in the
				// same branch, so all three are created together or not at all.
				if (null == adContainer)
				{
					IUIForegroundWindow   layer      = layerService.GetLayer("preroll_layer");

					// Create a translucent background
					background        = new UIElement
					{
						HeightMode      = SizeMode.Fill,
						WidthMode       = SizeMode.Fill,
						BackgroundColor = Colors.BlackAlpha60
					};

					layer.AddChild(background);

					loader            = new LoaderElement
					{
						VerticalLayoutGravity   = LayoutGravity.Center,
						HorizontalLayoutGravity = LayoutGravity.Center,
					};

					layer.AddChild(loader);

					// It starts as Gone, so until a caller makes it visible the layer shows only
					// the dimmed backdrop and the spinner.
					adContainer   = new UIElementAbsoluteContainer
					{
						HeightMode      = SizeMode.Fill,
						WidthMode       = SizeMode.Fill,
						BackgroundColor = Colors.Black,
						Visibility      = Visibility.Gone,
					};

					layer.AddChild(adContainer);
				}

				return adContainer;
			}
		}
		
		public PrerollLayerManager(ILayerService layerService)
		{
			if (null == layerService)
				throw new ArgumentNullException("layerService");

			this.layerService  = layerService;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void Hide()
		{
			layerService.HideLayer("preroll_layer");
		}

		/// <summary>
		/// The ad container, backdrop and loader are disposed, so the next AdContainer read
		/// builds them again.
		/// </summary>
		public void Reset()
		{
			adContainer?.Dispose();
			adContainer       = null;
			background?.Dispose();
			background        = null;
			loader?.Dispose();
			loader            = null;
		}

		public void Show()
		{
			layerService.ShowLayer("preroll_layer");
		}

		/// <summary>
		/// Work happens only when disposing is true; with false this method does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Reset();
			}
		}
	}
}
