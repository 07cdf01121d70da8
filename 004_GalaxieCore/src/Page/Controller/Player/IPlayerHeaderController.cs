/*
 * A header controller initialized with a bar view and then updated with the current cast state.
 */
using Galaxie.Core.Page.View.Player;
using Stingray.Chromecast.Context;

namespace Galaxie.Core.Page.Controller.Player
{
    public interface IPlayerHeaderController : IPlayerBaseInfoController
    {
        void Initialize(IPlayerBarView barView);
        void UpdateCastState(CastState castState);
    }
}
