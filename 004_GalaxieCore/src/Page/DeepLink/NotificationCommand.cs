/*
 * Holds the channel-id key string for notification commands.
 */
using Galaxie.Core.Command;

namespace Galaxie.Core.Page.DeepLink
{
	public static class NotificationCommand
	{
		public static string ChannelId = "channel-id";
	}
}
