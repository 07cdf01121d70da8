/*
 * Builds the genre collection from a genres response, parsing each genre entry with one reused
 * Genre parser.
 */
using Communication.Galaxie.Request.Parser;

namespace Communication.Galaxie.Request.Parser
{
    using Communication.Galaxie.Model;
    using Communication.Galaxie.Model.Parser;
    using Genre = Communication.Galaxie.Model.Parser.Genre;
    using Communication.Parser;
    using GalaxieApi = com.cyrodor.galaxie.api.proto;

    class GetGenres : ProtoParser<GalaxieApi.GetGenresResponse>
    {
        protected override DataModel Parse(GalaxieApi.GetGenresResponse response)
        {
            var cGenreList = response.genre;

            var oGenreCollection = new GenreCollection();
            var oGenreCollectionItems = oGenreCollection.Genres;
            var oGenreParser = new Genre();
            // Genres are added through the collection's Genres property in response order. An
            // empty genre list returns an empty collection rather than null.
            foreach (var cGenre in cGenreList)
            {
                oGenreCollectionItems.Add(oGenreParser.Parse(cGenre));
            }

            return oGenreCollection;
        }
    }
}
