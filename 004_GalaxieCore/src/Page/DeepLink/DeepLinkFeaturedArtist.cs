/*
 * Opens the list of channels related to an artist, using the id and the optional display name from
 * the link's query parameters.
 */
using System.Collections.Generic;
using System.Net;
using Galaxie.Core.Command;
using Galaxie.Core.Service;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkFeaturedArtist : DeepLinkAction
	{
		public const string COMMAND = "channel-featuring";

		private readonly IRemoteQuery remoteQuery;

		public DeepLinkFeaturedArtist(ICommandManager commandManager, IRemoteQuery remoteQuery) : base(commandManager)
		{
			this.remoteQuery = remoteQuery;
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.ArtistChannelList;
		public string ArtistId { get; private set; }
		public string ArtistName { get; private set; } = "";

		public override void Execute()
		{
			CommandManager.GoBackToMainPage();
			// The query is passed as a delegate, so it runs whenever the list page calls it and
			// reads ArtistId at that time.
			CommandManager.NavigateToViewAllChannel(() => remoteQuery.GetArtistRelatedChannels(ArtistId), ArtistName);
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			// paramDict must not be null. The "id" parameter is required; without it Parse fails
			// and ArtistName keeps its empty default.
			if (paramDict.TryGetValue("id", out string id))
			{
				ArtistId = id;

				if (paramDict.TryGetValue("artist", out string name))
				{
					// The name is URL-decoded, so "The+Band" becomes "The Band".
					ArtistName = WebUtility.UrlDecode(name);
				}
				return true;
			}

			return false;
		}
	}
}
