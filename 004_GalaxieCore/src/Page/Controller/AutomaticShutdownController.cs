/*
 * Manages the automatic shutdown page. It lists the model's shutdown timers, binds the on/off
 * toggle to ShutdownTimerEnabled and opens an editor view to add or change a timer. The editor's
 * OK or Remove action updates the model, refreshes the timer list and disposes the editor. Only
 * the latest editor is kept in the editor field, which Dispose releases.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.Toast;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
	public class AutomaticShutdownController
		: GalaxieController<AutomaticShutdownModel, IAutomaticShutdownView>
	{
		private readonly ILayerService layerService;
		private readonly IToastManager toastManager;

		private ShutdownTimerEditorView editor;

		public AutomaticShutdownController(
			AutomaticShutdownModel model, 
			IAutomaticShutdownView viewHolder, 
			ControllerConstructorParams constructorParams,
			ILayerService layerService,
			IToastManager toastManager)
			: base(model, viewHolder, constructorParams)
		{
			this.layerService = InstanceHolder.Hold(layerService);
			this.toastManager = InstanceHolder.Hold(toastManager);
		}

		public override string Title => Strings.AutomaticShutdown;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				editor?.Dispose();
				editor = null;
			}
			base.Dispose(disposing);
		}

		protected override void SetupView()
		{
			base.SetupView();

			// The view gets ShowShutdownTimerEditor as the callback for opening the editor from
			// its listed timers.
			ViewHolder.CreateShutdownTimers(Model.GetShutdownTimers(), ShowShutdownTimerEditor);

			ViewHolder.ShutdownToggle.Checked = Model.ShutdownTimerEnabled;
			// Toggle changes are written straight to the model.
			ViewHolder.ShutdownToggle.OnChange = enabled => {
				Model.ShutdownTimerEnabled = enabled;
			};

			// The add button opens the editor with a null timer.
			ViewHolder.AddTimerButton.SetClickAction(() => ShowShutdownTimerEditor(null));

			if (DeviceUtils.IsTablet)
				View.BackgroundColor = Colors.White;
			else
				Background = Background.White;
		}

		private void OnEditorAction(object sender, OnShutdownTimerActionEventArgs args)
		{
			switch (args.Action)
			{
				case ShutdownTimerAction.OK:
					Model.SetShutdownTimer(args.Timer);
					ViewHolder.UpdateTimers(Model.GetShutdownTimers());
					// Saving a timer also checks the toggle in the view.
					ViewHolder.ShutdownToggle.Checked = true;
					break;
				case ShutdownTimerAction.Remove:
					Model.RemoveTimer(args.Timer);
					ViewHolder.UpdateTimers(Model.GetShutdownTimers());
					break;
			}
			// The editor is disposed after every action, including any action other than OK and
			// Remove.
			editor.Dispose();
		}

		private void ShowShutdownTimerEditor(Service.ShutdownTimer timer)
		{
			// Each call builds a new editor and replaces the field's previous reference.
			editor = new ShutdownTimerEditorView
			{
				WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchContainer,
				HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
				VerticalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.Center,
				HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.Center,
				Margin = 20,
				PaddingTop = 20,
				PaddingLeft = 20,
				PaddingRight = 20,
				BackgroundColor = Color.WHITE
			};

			if (DeviceUtils.IsTablet)
			{
				// On tablets the editor is half the screen's shorter side wide; for example, 768
				// gives 384, and the cast drops any fraction.
				editor.Width = (int)(DefaultStyles.ScreenShorterSide * 0.5f);
			}

			editor.CreateEditor(layerService, toastManager, timer);
			// Subscribed after CreateEditor, so OnEditorAction handles the actions of this editor.
			editor.OnShutdownTimerAction += OnEditorAction;
		}
	}
}
