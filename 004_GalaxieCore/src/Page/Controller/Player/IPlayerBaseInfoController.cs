using Galaxie.Core.Page.View.Player;

namespace Galaxie.Core.Page.Controller.Player
{
	/// <summary>
	/// Player part that keeps an info view (channel, track, time) in step with the player model.
	/// </summary>
	public interface IPlayerBaseInfoController
	{
		void Initialize(IBasePlayerInfoView basePlayerInfoView);
	}
}
