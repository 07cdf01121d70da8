/*
 * Builds support emails and passes them to the injected email sender. The constructor formats a
 * version-and-device footer once from the server config. SendWithSupportInfo sends that footer as
 * the body, with a platform-based subject and no callback. Send takes any subject, body and
 * callback.
 */
using Communication.Galaxie.Request.Parameters;
using Stingray.UI.Device;
using Stingray.UI.Email;
using System;
using System.Globalization;
using Galaxie.Core.Resources;

namespace Galaxie.Core.Page
{
    public class EmailSupport : IEmailSupport, IDisposable
    {
        private readonly IEmailSender emailSender;
        private readonly string supportInfo;

        public EmailSupport(IServerConfig serverConfig, IEmailSender emailSender)
        {
            // Rejecting a null sender at construction lets Send call it without checking.
            this.emailSender = emailSender ?? throw new ArgumentNullException(nameof(emailSender));
            var version = Strings.ApplicationName + ": " + string.Format(CultureInfo.CurrentCulture, Strings.Version, serverConfig.ClientVersion);
            // The leading two newlines set the footer apart from earlier text. It gives the
            // version line ending in a comma, then OS type and device model, then OS version.
            supportInfo = string.Format(CultureInfo.CurrentCulture, "\n\n{0},\n{1}: {2}\nOS:{3}", version, serverConfig.OsType, serverConfig.DeviceModel, serverConfig.OsVersion);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Send(string subject, string body, Action emailSentCallback, string supportEmail)
        {
            emailSender.Send(new EmailDataBuilder()
                .SetSubject(subject)
                .SetBody(body)
                .AddAddress(supportEmail)
                .SetEmailSentCallback(emailSentCallback));
        }

        public void SendWithSupportInfo(string supportEmail)
        {
            // The subject uses invariant culture, but the stored footer was formatted with current
            // culture.
            Send(string.Format(CultureInfo.InvariantCulture, Strings.ContactSupportEmailSubject, DeviceUtils.Platform),
                supportInfo, null, supportEmail);
        }

        /// <summary>
        /// Empty hook that subclasses can override to release their own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
