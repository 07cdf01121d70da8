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

		/// <summary>
		/// Built on first read. The backdrop and loader go on the layer before the ad container,
		/// which starts Gone, so only the dimmed backdrop and loader show until a caller makes the
		/// container visible.
		/// </summary>
		public IUIElementContainer AdContainer
		{
			get
			{
				if (null == adContainer)
				{
					IUIForegroundWindow   layer      = layerService.GetLayer("preroll_layer");

					// Create a translucent background
					UIElement            background        = new UIElement
					{
						HeightMode      = SizeMode.Fill,
						WidthMode       = SizeMode.Fill,
						BackgroundColor = Colors.BlackAlpha60
					};

					layer.AddChild(background);

					LoaderElement        loader            = new LoaderElement
					{
						VerticalLayoutGravity   = LayoutGravity.Center,
						HorizontalLayoutGravity = LayoutGravity.Center,
					};

					layer.AddChild(loader);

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
		/// Only the ad container is disposed. The backdrop and loader stay on the layer, so the
		/// next AdContainer read adds another backdrop and loader beside them.
		/// </summary>
		public void Reset()
		{
			adContainer?.Dispose();
			adContainer       = null;
		}

		public void Show()
		{
			layerService.ShowLayer("preroll_layer");
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Reset();
			}
		}
	}
}
