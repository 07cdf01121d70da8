/*
 * Contract for a channel info controller that holds a settable Channel.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Page.Model
{
	public interface IChannelInfoPageController
	{
		Channel Channel { get; set; }
	}
}
