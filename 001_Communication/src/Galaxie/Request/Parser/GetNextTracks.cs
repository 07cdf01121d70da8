/*
 * Builds the answer to a next-songs request. It holds a TuneSession made from the playlist, token
 * and skip fields, plus the favorites summary and current channel, which are set only when the
 * response carries them.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Channel = Communication.Galaxie.Model.Parser.Channel;
	using FavoritesSummary = Communication.Galaxie.Model.Parser.FavoritesSummary;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetNextTracks : ProtoParser<GalaxieApi.GetNextSongsResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetNextSongsResponse response)
		{
			var cPlaylist = response.playlist;

			// NbrAvailableSkip is -1 when the skip count is not specified, and an empty skip time
			// becomes DateTime.MaxValue. Otherwise the time must match yyyy-MM-ddTHH:mm:ss
			// exactly, with no offset, or ParseExact throws FormatException.
			var oTuneSession = new TuneSession
			{
				TrackLineup = new Playlist().Parse(cPlaylist),
				Token = response.tuned_token,
				NbrAvailableSkip = response.num_skips_leftSpecified ? response.num_skips_left : -1,
				NextAvailableSkip = string.IsNullOrEmpty(response.next_available_skip_time) ? System.DateTime.MaxValue : System.DateTime.ParseExact(response.next_available_skip_time, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
			};

			var oNextTracksAnswer = new GetNextTracksAnswer
			{
				TuneSession = oTuneSession,
			};

			var oChannelParser = new Channel();
			if (response.profile_favorites_summary != null)
			{
				oNextTracksAnswer.FavoritesSummary = new FavoritesSummary().Parse(response.profile_favorites_summary);
			}

			if (response.channel != null)
			{
				oNextTracksAnswer.CurrentChannel = oChannelParser.Parse(response.channel);
			}

			return oNextTracksAnswer;
		}
	}
}
