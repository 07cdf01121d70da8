/*
 * Handles a pairing QR code deep link. Parse stores the second path segment as Code. Execute
 * returns to the main page and passes Code with the PairingQrCode action type to the command
 * manager.
 */
using System.Collections.Generic;
using Galaxie.Core.Command;
using Stingray.UI.Logging;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkPairingQrCode : DeepLinkQrCode
	{
		public const string COMMAND = "qrcode";

		public DeepLinkPairingQrCode(ICommandManager commandManager) : base(commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.PairingQrCode;

		public override void Execute()
		{
			CommandManager.GoBackToMainPage();
			CommandManager.ExecuteQRCode(Code, ActionType);
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			if (segments == null || segments.Length <= 1)
			{
				Logs.Error("DeepLinkPairingQrCode Parse failed", "galaxie_ui");
				return false;
			}

			Code = segments[1];
			return true;
		}
	}
}
