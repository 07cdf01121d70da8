/*
 * Runs a developer settings page. SetupView subscribes the model to setting option toggles and the
 * controller to VAST file type changes. It then pushes the model's DFP timeout, VAST timeout and
 * VAST file type into the view before calling EndInitializationValueChangesIgnore. OnResume makes
 * the navigation header visible each time the page resumes.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;


namespace Galaxie.Core.Page.Controller
{
	public class TestsSettingsController : GalaxieController<TestsSettingsModel, ITestsSettingsView>
	{
		public TestsSettingsController(TestsSettingsModel model, ITestsSettingsView viewHolder, ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
		{
			
		}

		public override string Title => "Dev Settings";

		protected override void OnResume()
		{
			base.OnResume();
			NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
		}

		protected override void SetupView()
		{
			base.SetupView();

			ViewHolder.OnTestSettingOptionChanged += Model.OnTestSettingChanged;
			ViewHolder.OnVastFileTypeChanged += OnVastFileTypeChanged;
			ViewHolder.SetDisplayState(TestSettingOptions.DFPTimeout, Model.DfpTimeoutEnabled);
			ViewHolder.SetDisplayState(TestSettingOptions.VastTimeout, Model.VastTimeoutEnabled);
			ViewHolder.SetVastFileTypeDisplayState(Model.VastFileType);
			ViewHolder.EndInitializationValueChangesIgnore();
			Background = Background.Login;
		}

		/// <summary>
		/// Setting options go straight to the model, but a file type change also refreshes the
		/// view's file type display.
		/// </summary>
		private void OnVastFileTypeChanged(VastFileTypesList value)
		{
			Model.OnVastTypeChanged(value);
			ViewHolder.SetVastFileTypeDisplayState(value);
		}
	}
}
