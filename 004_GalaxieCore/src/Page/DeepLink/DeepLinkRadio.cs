/*
 * Tunes the player to a radio station described by a deep link. Parse only takes the URL-decoded
 * "link" query value. ID, Name, Image and City have public setters and must be filled before
 * Execute, which otherwise does nothing.
 */
using System.Collections.Generic;
using System.Net;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Stingray.UI.Logging;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkRadio : DeepLinkAction
	{
		public const string COMMAND = "radio";

		private readonly IPlayerTuner playerTuner;
		public string Source { get; set; } = "DeepLink";

		public DeepLinkRadio(ICommandManager commandManager, IPlayerTuner playerTuner) : base(commandManager)
		{
			this.playerTuner = playerTuner;
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.Radio;

		public string City { get; set; }
		public string ID { get; set; }
		public string Image { get; set; }
		public string Link { get; protected set; }
		public string Name { get; set; }

		public override void Execute()
		{
			// ID, Name and Image must all be non-blank; City and Link are passed through even when
			// empty or null.
			if (!string.IsNullOrWhiteSpace(ID) && !string.IsNullOrWhiteSpace(Name) && !string.IsNullOrWhiteSpace(Image))
			{
				playerTuner.TuneRadio(new RadioChannel(Image, Link, Name, ID, City));
			}
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			if (paramDict == null)
			{
				Logs.Error("DeepLinkRadio Parse failed", "galaxie_ui");
				return false;
			}

			if (paramDict.TryGetValue("link", out string value))
			{
				Link = WebUtility.UrlDecode(value);
			}
			else
			{
				// A missing link value fails without logging, unlike a null dictionary.
				return false;
			}

			return true;
		}
	}
}
