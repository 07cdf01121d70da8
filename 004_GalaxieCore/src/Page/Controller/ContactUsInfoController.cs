/*
 * Information page reached from contact us. It passes the model's support link name to the view
 * and routes the view's Privacy and Support commands to the model's email-privacy and
 * support-navigation actions.
 */
using System;
using Communication.Galaxie;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;

namespace Galaxie.Core.Page.Controller
{
	public class ContactUsInfoController : GalaxieController<ContactUsInfoModel, IContactUsInfoView>
	{
		public ContactUsInfoController(ContactUsInfoModel model, IContactUsInfoView viewHolder, ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
		{
		}

		public override string Title => Strings.ContactUs;

		public ContactUsGoBackPage GoBackPage
		{
			get => Model.GoBackPage;
			set => Model.GoBackPage = value;
		}

		protected override void SetupView()
		{
			base.SetupView();
			
			// The command handler is attached during view setup, so commands are only handled
			// after that.
			ViewHolder.OnCommand += OnCommand;
			ViewHolder.SetSupportLinkName(Model.SupportLinkName);

			Background = Background.White;
		}

		private void OnCommand(ContactUsInfoCommand command)
		{
			switch (command)
			{
				case ContactUsInfoCommand.Privacy:
					Model.EmailPrivacyPolicy();
					break;
				case ContactUsInfoCommand.Support:
					Model.NavigateToSupport();
					break;
				// Any other command value throws instead of being ignored.
				default:
					throw new ArgumentOutOfRangeException(nameof(command), command, null);
			}
		}
	}
}
