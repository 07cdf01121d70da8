using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Galaxie.Core.Command;

namespace Galaxie.Core.Page.DeepLink
{
    /// <summary>
    /// Defines the interface for a DeepLinkAction.
    /// </summary>
    public abstract class DeepLinkAction
    {
        /// <summary>
        /// Initializes a new instance of the DeepLinkAction class.
        /// </summary>
        protected DeepLinkAction(ICommandManager commandManager)
        {
            // Every subclass needs a command manager; null fails when the action is built.
            CommandManager = commandManager ?? throw new ArgumentNullException(nameof(commandManager));
        }

        /// <summary>
        /// The type of the action.
        /// </summary>
        public abstract DeepLinkActionType ActionType { get; }

        /// <summary>
        /// The CommandManager.
        /// </summary>
        protected ICommandManager CommandManager { get; }

        /// <summary>
        /// Executes the action.
        /// </summary>
        public abstract void Execute();

        public string LogToken { get; set; }
        public string PageTitle { get; set; }

        /// <summary>
        /// Parse the segments for this deep link
        /// also can add required parameters to URL construction
        /// </summary>
        /// <param name="segments">The split URL segments</param>
        /// <param name="paramDict">The parameter dictionary in the URL</param>
        /// <returns>true if process was a success</returns>
        public abstract bool Parse(string[] segments, Dictionary<string, String> paramDict);

        /// <summary>
        /// Make deep link log token.
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        protected static string MakeDeepLinkLogToken(DeepLinkChannel action)
        {
            // Token format is "{type};id:{id};token:{token}", with "share" when the link carries
            // no token.
            var logToken = string.IsNullOrEmpty(action.LogToken) ? "share" : action.LogToken;
            var logTokenWithUtm = string.Format(CultureInfo.InvariantCulture, "{0};id:{1};token:{2}", action.ActionType, action.Id, logToken);
            // Only UTM fields that are not blank are appended, e.g.
            // ";utm_source:mail;utm_medium:push".
            StringBuilder utmStringBuilder = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(action.UtmSource))
            {
                utmStringBuilder.AppendFormat(";utm_source:{0}", action.UtmSource);
            }
            if (!string.IsNullOrWhiteSpace(action.UtmMedium))
            {
                utmStringBuilder.AppendFormat(";utm_medium:{0}", action.UtmMedium);
            }
            if (!string.IsNullOrWhiteSpace(action.UtmCampaign))
            {
                utmStringBuilder.AppendFormat(";utm_campaign:{0}", action.UtmCampaign);
            }
            if (!string.IsNullOrWhiteSpace(action.UtmContent))
            {
                utmStringBuilder.AppendFormat(";utm_content:{0}", action.UtmContent);
            }
            if (utmStringBuilder.Length > 0) 
            {
                logTokenWithUtm += utmStringBuilder;
            }
            return logTokenWithUtm;
        }

        public string UtmCampaign { get; set; }
        public string UtmContent { get; set; }
        public string UtmMedium { get; set; }
        public string UtmSource { get; set; }
    }
}
