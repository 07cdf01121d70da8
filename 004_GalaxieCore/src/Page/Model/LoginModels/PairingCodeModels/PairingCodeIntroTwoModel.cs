/*
 * Model for the second pairing-code intro step. ContinueNavigation moves on to the third step with
 * the given provider and authorization mode, but only when TryToExecuteCommand allows it, so a
 * refused call does nothing. The command manager is kept through InstanceHolder.Hold.
 */
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.Model.LoginModels.PairingCodeModels;

public class PairingCodeIntroTwoModel : GalaxieModel
{
    public PairingCodeIntroTwoModel(IUIThreadQueue uiThread, ICommandManager commandManager) : base(uiThread)
    {
        this.commandManager = this.InstanceHolder.Hold(commandManager);
    }

    public void ContinueNavigation(Provider provider, AuthorizationMode mode)
    {
        if (this.TryToExecuteCommand())
        {
            this.commandManager.NavigateToPairingCodeIntroThree(provider, mode);
        }
    }

    private readonly ICommandManager commandManager;
}
