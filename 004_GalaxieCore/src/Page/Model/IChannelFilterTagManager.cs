/*
 * Contract to query a filter tag's expanded state and to handle clicks on the tag.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Page.Model
{
	public interface IChannelFilterTagManager
	{
		bool IsExpanded(ChannelFilterTag channelFilterTag);

		void OnItemClick(ChannelFilterTag channelFilterTag);
	}
}
