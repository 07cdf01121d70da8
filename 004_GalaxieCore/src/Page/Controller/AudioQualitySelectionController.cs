/*
 * Lets the user pick audio quality for Wi-Fi and for cellular data, and toggle Wi-Fi-only
 * playback. View intents subscribed in SetupView write to the model, and bindings on the three
 * model properties push values back to the view. Dispose removes the same three handlers. While
 * LimitedAudioQualityFeature is enabled, quality changes are refused and a paid feature dialog is
 * shown instead; the Wi-Fi-only toggle is never gated.
 */
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Stingray.UI.Device;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller
{
	public class AudioQualitySelectionController
		: GalaxieController<AudioQualitySelectionModel, IAudioQualitySelectionView>
	{
		private readonly ILimitedFeatureDialog limitedFeatureDialog;
		private readonly IFeatureService featureService;

		public AudioQualitySelectionController(
			AudioQualitySelectionModel model, 
			IAudioQualitySelectionView viewHolder,
			ControllerConstructorParams constructorParams,
			ILimitedFeatureDialog limitedFeatureDialog,
			IFeatureService featureService)
			: base(model, viewHolder, constructorParams)
		{
			this.limitedFeatureDialog = InstanceHolder.Hold(limitedFeatureDialog);
			this.featureService = InstanceHolder.Hold(featureService);
		}

		public override string Title => Strings.SettingsAudioQuality;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Mirrors the three subscriptions in SetupView; a handler added there without a
				// removal here stays attached to the view.
				ViewHolder.OnChangeWifiAudioQualityIntent -= ChangeWifiAudioQuality;
				ViewHolder.OnChangeCellularDataAudioQualityIntent -= ChangeCellularDataAudioQuality;
				ViewHolder.OnChangeWifiOnlyIntent -= ChangeUseWifiOnly;
			}
			base.Dispose(disposing);
		}

		protected override void DoBinding(Binding bindingView)
		{
			base.DoBinding(bindingView);

			// Binds by nameof, so renaming a model property keeps these bindings in step.
			bindingView.Bind(nameof(Model.WifiAudioQuality), UpdateWifiAudioQuality);
			bindingView.Bind(nameof(Model.CellularDataAudioQuality), UpdateCellularAudioQuality);
			bindingView.Bind(nameof(Model.UseWifiOnly), UpdateUseWifiOnly);
		}

		protected override void SetupView()
		{
			base.SetupView();
			ViewHolder.OnChangeWifiAudioQualityIntent += ChangeWifiAudioQuality;
			ViewHolder.OnChangeCellularDataAudioQualityIntent += ChangeCellularDataAudioQuality;
			ViewHolder.OnChangeWifiOnlyIntent += ChangeUseWifiOnly;

			if (DeviceUtils.IsTablet)
				View.BackgroundColor = Constant.UI.Colors.White;
			else
				Background = Background.White;
		}

		private void ChangeCellularDataAudioQuality(Communication.Galaxie.AudioQuality audioQuality)
		{
			// The feature is looked up on every change, not cached. While it is enabled the dialog
			// is shown and CellularDataAudioQuality keeps its previous value.
			if (featureService.GetFeature<LimitedAudioQualityFeature>().FeatureEnabled)
			{
				limitedFeatureDialog.ShowPaidFeatureDialog(LimitedPaidFeatureType.AudioQuality);
			}
			else
			{
				Model.CellularDataAudioQuality = audioQuality;
			}
		}

		private void ChangeUseWifiOnly(bool useWifiOnly)
		{
			Model.UseWifiOnly = useWifiOnly;
		}

		private void ChangeWifiAudioQuality(Communication.Galaxie.AudioQuality audioQuality)
		{
			// Same gate as the cellular handler: when the limited feature is enabled,
			// WifiAudioQuality stays unchanged.
			if (featureService.GetFeature<LimitedAudioQualityFeature>().FeatureEnabled)
			{
				limitedFeatureDialog.ShowPaidFeatureDialog(LimitedPaidFeatureType.AudioQuality);
			}
			else
			{
				Model.WifiAudioQuality = audioQuality;
			}
		}

		private void UpdateCellularAudioQuality()
		{
			ViewHolder.UpdateCellularDataAudioQuality(Model.CellularDataAudioQuality);
		}

		private void UpdateUseWifiOnly()
		{
			ViewHolder.UpdateUseWifiOnly(Model.UseWifiOnly);
		}

		private void UpdateWifiAudioQuality()
		{
			ViewHolder.UpdateWifiAudioQuality(Model.WifiAudioQuality);
		}
	}
}
