/*
 * Backs the first pairing-code intro step: its single action stops playback and moves to the
 * second intro step, passing along the provider and authorization mode it was given.
 */
using Communication.Galaxie.Model;
using Communication.Segment;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Threading;
using Provider = Galaxie.Core.Data.Model.Provider;


namespace Galaxie.Core.Page.Model.LoginModels.PairingCodeModels
{
    public class PairingCodeIntroOneModel : GalaxieModel
    {
        private readonly ICommandManager commandManager;
        private readonly IPlayerCommands playerCommands;


        public PairingCodeIntroOneModel(IUIThreadQueue uiThread, ICommandManager commandManager, IPlayerCommands playerCommands) : base(uiThread)
        {
            this.playerCommands = InstanceHolder.Hold(playerCommands);
            this.commandManager = InstanceHolder.Hold(commandManager);
        }

        /// <summary>
        /// Runs only when TryToExecuteCommand returns true; otherwise neither tune-out nor
        /// navigation happens. Playback is stopped before the next page is opened.
        /// </summary>
        public void ContinueNavigation(Provider provider, AuthorizationMode mode)
        {
            if (TryToExecuteCommand())
            {
                playerCommands.TuneOut();
                commandManager.NavigateToPairingCodeIntroTwo(provider, mode);
            }
        }

    }
}
