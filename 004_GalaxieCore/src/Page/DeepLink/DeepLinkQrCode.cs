/*
 * Base for QR code deep links, holding the code string that subclasses parse and pass on.
 */
using Galaxie.Core.Command;

namespace Galaxie.Core.Page.DeepLink
{
	public abstract class DeepLinkQrCode : DeepLinkAction
	{
		protected DeepLinkQrCode(ICommandManager commandManager) : base(commandManager)
		{
		}

		public string Code { get; set; }
	}
}
