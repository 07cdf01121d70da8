/*
 * Backs the third pairing-code intro step, whose one action opens the pairing-code detect page
 * with the same provider and authorization mode.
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
    public class PairingCodeIntroThreeModel : GalaxieModel
    {
        private readonly ICommandManager commandManager;

        public PairingCodeIntroThreeModel(IUIThreadQueue uiThread, ICommandManager commandManager) : base(uiThread)
        {
            this.commandManager = InstanceHolder.Hold(commandManager);
        }

        /// <summary>
        /// Navigation happens only when TryToExecuteCommand grants the command; the provider and
        /// mode are forwarded unchanged.
        /// </summary>
        public void ContinueNavigation(Provider provider, AuthorizationMode mode)
        {
            if (TryToExecuteCommand())
            {
                commandManager.NavigateToPairingCodeDetect(provider, mode);
            }
        }
    }
}
