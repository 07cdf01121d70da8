/*
 * Handles the web player QR deep link. Parse reads the code from parameter c. Execute returns to
 * the main page and runs that code with this action's type.
 */
using System.Collections.Generic;
using Galaxie.Core.Command;
using Stingray.UI.Logging;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkWebplayerQrCode
		: DeepLinkQrCode
	{
		public const string COMMAND = "qr";

		public DeepLinkWebplayerQrCode(ICommandManager commandManager)
			: base(commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.WebplayerQrCode;

		public override void Execute()
		{
			CommandManager.GoBackToMainPage();
			CommandManager.ExecuteQRCode(Code, ActionType);
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			// A null dictionary is logged as an error and fails. A missing c key fails without
			// logging and leaves Code unchanged.
			if (paramDict == null)
			{
				Logs.Error($"{nameof(DeepLinkWebplayerQrCode)} Parse failed", "galaxie_ui");
				return false;
			}

			if (paramDict.TryGetValue("c", out var code))
			{
				Code = code;
				return true;
			}

			return false;
		}
	}
}
