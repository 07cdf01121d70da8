using Galaxie.Core.Command;
using System.Collections.Generic;

namespace Galaxie.Core.Page.DeepLink
{
	/// <summary>
	/// Any landing link only returns to the main page; Parse always accepts.
	/// </summary>
	public class DeepLinkLanding : DeepLinkAction
	{
		public const string COMMAND = "landing";

		public DeepLinkLanding(ICommandManager commandManager) : base(commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.Landing;

		public override void Execute()
		{
			CommandManager.GoBackToMainPage();
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			return true;
		}
	}
}
