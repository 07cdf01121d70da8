/*
 * Handles the user's answer on the upgrade-suggestion page. Upgrade logs a page event and opens
 * the subscription page, tagged as coming from the upgrade suggestion. DontUpgrade resumes the
 * post-login navigation flow instead.
 */
using System;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.Model
{
    public class UpgradeSuggestionModel : GalaxieModel
    {
        private readonly ICommandManager commandManager;
        private readonly ILogEvents logEvents;
        private readonly ILogOnNavigation logOnNavigation;

        public UpgradeSuggestionModel(IUIThreadQueue uiThread, ICommandManager commandManager, ILogEvents logEvents, ILogOnNavigation logOnNavigation) : base(uiThread)
        {
            // Every dependency is null-checked here, so a missing one fails at construction rather
            // than at the user's first choice.
            this.commandManager = commandManager ?? throw new ArgumentNullException(nameof(commandManager));
            this.logEvents = logEvents ?? throw new ArgumentNullException(nameof(logEvents));
            this.logOnNavigation = logOnNavigation ?? throw new ArgumentNullException(nameof(logOnNavigation));
        }

        public void OnUserChose(UpgradeSuggestionChoices choice)
        {
            switch (choice)
            {
                case UpgradeSuggestionChoices.Upgrade:
                    // Null is passed for the event's item list, so this event carries no extra
                    // items.
                    logEvents.MakePageEventLogEvent("page_upgrade_suggestion", "page_subscription", "UpgradePress", null);
                    commandManager.NavigateToSubscription(true, Communication.Segment.SegmentLogs.UpgradeFrom.UpgradeSuggestion);
                    break;
                case UpgradeSuggestionChoices.DontUpgrade:
                    logOnNavigation.ContinueLogOnNavigation();
                    break;
                default:
                    // Any value outside the two handled choices, such as an undefined enum cast,
                    // throws NotImplementedException.
                    throw new NotImplementedException($"Did not found the upgrade choice {nameof(choice)}");
            }
        }
    }
}
