/*
 * Opens a chatter survey whose integer id comes from the second path segment.
 */
using Galaxie.Core.Command;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Logging;
using System.Collections.Generic;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkChatterSurvey : DeepLinkAction
	{
		public const string COMMAND = "chatter";

		private int? _surveyId;

		public DeepLinkChatterSurvey(ICommandManager commandManager) : base(commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.ChatterSurvey;
		public override void Execute()
		{
			// Without a parsed id Execute does nothing, and unlike most actions here it does not
			// return to the main page first.
			if(_surveyId != null)
            {
				CommandManager.NavigateToChatterSurvey((int)_surveyId);
            }
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			// The segment must parse as an int: "42" gives survey 42, while "abc" fails and logs
			// an error.
			if (segments != null && segments.Length > 1 && int.TryParse(segments[1], out int surveyId))
			{
				_surveyId = surveyId;
				return true;
			}

			Logs.Error("DeepLinkChatterSurvey Parse failed", "galaxie_ui");
			return false;
		}
	}
}
