/*
 * Backs the About page: link commands are passed to the command manager for navigation, and a
 * culture-formatted version string is built on creation. Logo clicks outside a production build
 * open the developer settings. In a production build, every seventh click flips all configured log
 * levels between Info and Off, stores them and confirms the change with a dialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Stingray.UI;
using Stingray.UI.Logging;
using Stingray.UI.Dialog;
using Communication.Galaxie;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Setup;
using Galaxie.Core.Resources;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.Model
{
    public class AboutModel : GalaxieModel
    {
        private readonly IAppParamsProvider appParams;
        private readonly IAppSettings appSettings;
        private readonly ICommandManager commandManager;
        private readonly IDialogPresenter dialogPresenter;
        private readonly IProductionBuild productionBuild;

        /// <summary>
        /// Current state of the hidden log toggle; it starts false, so the first completed click
        /// sequence enables logs.
        /// </summary>
        private bool allLogsEnabled = false;
        /// <summary>
        /// Counts logo clicks since the last toggle and is reset to 0 each time it reaches a
        /// multiple of 7.
        /// </summary>
        private int logEnablerCtr = 0;
        /// <summary>
        /// Log cells are built once from the app settings and reused on later toggles; the list
        /// starts empty so that the first toggle fills it.
        /// </summary>
        private IList<LogCellModel> logsItemList = new List<LogCellModel>();

        public AboutModel(IUIThreadQueue uiThread,
                          ICommandManager commandManager,
                          IAppSettings appSettings,
                          IAppParamsProvider appParams,
                          IDialogPresenter dialogPresenter,
                          IProductionBuild productionBuild) : base(uiThread)
        {
            this.dialogPresenter = InstanceHolder.Hold(dialogPresenter);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.appParams = InstanceHolder.Hold(appParams);
            this.appSettings = InstanceHolder.Hold(appSettings);
            this.productionBuild = InstanceHolder.Hold(productionBuild);
        }

        public string VersionInfo { get; private set; }

        public void GoToContactUsCommand()
        {
            commandManager.NavigateToContactUsInfo(ContactUsGoBackPage.FeedbackMenu);
        }

        public void GoToEulaCommand()
        {
            commandManager.NavigateToEULA();
        }

        public void GoToPrivacyPolicyCommand()
        {
            commandManager.NavigateToPrivacy();
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // Formats the localized Version text with the app version under the current culture.
            VersionInfo = String.Format(CultureInfo.CurrentCulture, Strings.Version, appParams.ApplicationVersion) ?? "";
        }

        public void StingrayLogoClickedCommand()
        {
            if (productionBuild.IsProductionBuild)
            {
                //No need to synchronise the following, UI clicked event have a very low frequency.
                logEnablerCtr++;

                // Example: clicks one to six only raise the counter; the seventh gives 7 % 7 == 0,
                // so the toggle runs and the counter restarts at 0.
                if (logEnablerCtr % 7 == 0)
                {
                    logEnablerCtr = 0;

                    // If the settings hold no log entries the list stays empty, so it is rebuilt
                    // on every toggle and no level is changed.
                    if (logsItemList == null || logsItemList.Count == 0)
                    {
                        logsItemList = new List<LogCellModel>();

                        foreach (var logSettings in appSettings.LogsSettingsList)
                        {
                            var item = new LogCellModel { ItemType = 14, LogItem = logSettings };

                            logsItemList.Add(item);
                        }
                    }

                    allLogsEnabled = !allLogsEnabled;

                    Level logLevel = allLogsEnabled ? Level.Info : Level.Off;

                    foreach (LogCellModel item in logsItemList)
                        item.LogItem.Level = logLevel;

                    // Levels are set on the cached items before saving, so the stored settings
                    // match the new flag.
                    appSettings.StoreLogSettings(logsItemList);

                    dialogPresenter.Show(new SystemDialogBuilder().SetMessage(allLogsEnabled ? Strings.AboutModelDebugLogsEnabled : Strings.AboutModelDebugLogsDisabled)
                                                                  .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Normal, null))
                                                                  .Build());
                }
            }
            else
                commandManager.NavigateToDevSettings();
        }
    }
}
