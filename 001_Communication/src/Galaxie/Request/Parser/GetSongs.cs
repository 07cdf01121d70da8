/*
 * Turns a songs response into a SongList. Each song entry is parsed into a track by one shared
 * Track parser and appended to Tracks in response order.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Track = Communication.Galaxie.Model.Parser.Track;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetSongs : ProtoParser<GalaxieApi.GetSongsResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetSongsResponse response)
		{
			var cSongs = response.song;

			var oTrackParser = new Track();
			var oSongCollection = new SongList();
			foreach (var cProtoSong in cSongs)
			{
				oSongCollection.Tracks.Add(oTrackParser.Parse(cProtoSong));
			}

			return oSongCollection;
		}
	}
}
