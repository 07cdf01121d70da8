/*
 * Handles the create-account suggestion page. The user either goes to account creation, which is
 * logged as a page event, or declines, which resumes the log-on navigation already in progress.
 */
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Threading;
using System;

namespace Galaxie.Core.Page.Model
{
    public class CreateAccountSuggestionModel : GalaxieModel
    {
        private readonly ICommandManager commandManager;
        private readonly ILogEvents logEvents;
        private readonly ILogOnNavigation logOnNavigation;

        public CreateAccountSuggestionModel(
            IUIThreadQueue uiThread,
            ICommandManager commandManager,
            ILogEvents logEvents,
            ILogOnNavigation logOnNavigation) : base(uiThread)
        {
            // Dependencies are checked up front, so a null one fails at construction rather than
            // at the user's choice.
            this.commandManager = commandManager ?? throw new ArgumentNullException(nameof(commandManager));
            this.logEvents = logEvents ?? throw new ArgumentNullException(nameof(logEvents));
            this.logOnNavigation = logOnNavigation ?? throw new ArgumentNullException(nameof(logOnNavigation));
        }

        public void OnUserChose(CreateAccountSuggestionChoices choice)
        {
            switch (choice)
            {
                case CreateAccountSuggestionChoices.CreateAccount:
                    // The event is logged before navigating, so it is recorded even though the
                    // page is then left.
                    logEvents.MakePageEventLogEvent("page_create_account_suggestion",
                        "page_create_account", "CreateAccountPress", null);
                    commandManager.NavigateToCreateAccount(false);
                    break;
                case CreateAccountSuggestionChoices.DontCreateAccount:
                    logOnNavigation.ContinueLogOnNavigation();
                    break;
                default:
                    // Any choice value without a case here throws, instead of being silently
                    // ignored.
                    throw new NotImplementedException("Did not found the upgrade choice choice");
            }
        }
    }
}
