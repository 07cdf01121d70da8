/*
 * Backs the contact/support info page. The app brand and login state decide how the user reaches
 * support. For the Music brand it opens a support website. For other brands, a logged-in user
 * navigates to the in-app contact form. Otherwise it sends a support email addressed with
 * SupportLinkName. It also composes a privacy-policy email.
 */
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Command;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;
using Stingray.UI.Email;
using Stingray.UI.Network;
using Stingray.UI.Threading;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Model
{
    public class ContactUsInfoModel : LoadModel
    {
        private readonly IAccount account;
        private readonly ICommandManager commandManager;
        private readonly IEmailSender emailSender;
        private readonly IEmailSupport emailSupport;
        private readonly IUrlOpener urlOpener;
        /// <summary>
        /// Chosen once in the constructor from the brand. Music gets the support website name;
        /// every other brand gets the business support email address, which NavigateToSupport
        /// passes on as the email target.
        /// </summary>
        public readonly string SupportLinkName;

        public ContactUsInfoModel(IUIThreadQueue uiThread, ICommandManager commandManager,
            IAccount account, IEmailSender emailSender, IEmailSupport emailSupport, IUrlOpener urlOpener)
            : base(uiThread)
        {
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.account = InstanceHolder.Hold(account);
            this.emailSender = InstanceHolder.Hold(emailSender);
            this.emailSupport = InstanceHolder.Hold(emailSupport);
            this.urlOpener = InstanceHolder.Hold(urlOpener);

            SupportLinkName = AppInformation.Brand == AppBrand.Music
                ? Strings.SupportWebsiteName
                : Strings.BusinessContactSupportEmailAddress;
        }

        /// <summary>
        /// Passed to the contact form so it knows where to return after sending.
        /// </summary>
        public ContactUsGoBackPage GoBackPage { get; set; }

        /// <summary>
        /// Builds an email with only a subject and one recipient and hands it to the email sender.
        /// </summary>
        public void EmailPrivacyPolicy()
        {
            emailSender.Send(new EmailDataBuilder()
                .SetSubject(Strings.ContactUsPrivacyEmailSubject)
                .AddAddress(Strings.ContactUsPrivacyEmail));
        }

        public void NavigateToSupport()
        {
            if (AppInformation.Brand == AppBrand.Music)
            {
                urlOpener.OpenUrl(Strings.MusicSupportUrl);
            }
            else
            {
                // The in-app form is offered only to logged-in users. Others fall back to emailing
                // support with the address chosen in the constructor.
                if (account.IsLoggedIn)
                {
                    commandManager.NavigateToContactUs(GoBackPage);
                }
                else
                {
                    emailSupport.SendWithSupportInfo(SupportLinkName);
                }
            }
        }
    }
}
