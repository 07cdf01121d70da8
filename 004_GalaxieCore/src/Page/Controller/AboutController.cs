/*
 * Runs the about page. The title depends on the app brand, and the model's version info is passed
 * to the view. Each item the user taps in the view is forwarded to a matching model command.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;
using Stingray.UI.Device;
using Strings = Galaxie.Core.Resources.Strings;

namespace Galaxie.Core.Page.Controller
{
	public class AboutController
		: GalaxieController<AboutModel, IAboutView>
	{
		public AboutController(AboutModel model, IAboutView viewHolder, ControllerConstructorParams constructorParams)
			: base(model, viewHolder, constructorParams)
		{
		}

		public override string Title
		{
			get
			{
				// Every brand other than RadioMusic gets the business application name; only
				// RadioMusic gets the plain name.
				if (AppInformation.Brand != Communication.Galaxie.AppBrand.RadioMusic)
				{
					return Strings.ApplicationNameBusiness;
				}

				return Strings.ApplicationName;
			}
		}

		protected override void SetupView()
		{
			base.SetupView();

			// The handler is attached once per view setup, and the switch in AboutViewOnCommand
			// routes each command value.
			ViewHolder.OnCommand += AboutViewOnCommand;
			ViewHolder.SetVersionInfo(Model.VersionInfo);

			// Tablets colour the view itself white, while phones set the page background.
			if (DeviceUtils.IsTablet)
				View.BackgroundColor = Colors.White;
			else
				Background = Background.White;
		}

		private void AboutViewOnCommand(AboutCommand command)
		{
			switch (command)
			{
				case AboutCommand.ContactUs:
					Model.GoToContactUsCommand();
					return;
				case AboutCommand.EULA:
					Model.GoToEulaCommand();
					return;
				case AboutCommand.Logo:
					Model.StingrayLogoClickedCommand();
					return;
				case AboutCommand.PrivacyPolicy:
					Model.GoToPrivacyPolicyCommand();
					return;
				// Any command value without a case here throws, so a new AboutCommand member needs
				// its own case.
				default:
					throw new ArgumentOutOfRangeException(nameof(command), command, null);
			}
		}
	}
}
