/*
 * Fills an album model from its communication counterpart, merging incoming data into what the
 * model already holds instead of replacing it wholesale. Covers are merged per option, and scalar
 * fields are copied only when the incoming value looks set. Artist entries are handed to
 * ReplaceList with the artist parser. Image and artist parsing go through parsers fetched from the
 * factory.
 */
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Extension;
using Galaxie.Core.Service;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Immutable;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserAlbum : ModelParserStorable<Model.Album, Communication.Galaxie.Model.Album>
    {
        public ModelParserAlbum(IDataStorage dataStorage,
            IFavoriteListener favoriteListener,
            ILikeableStatusStore likeableStatusStore,
            IModelParserFactory modelParserFactory) : base(dataStorage, favoriteListener, likeableStatusStore, modelParserFactory)
        {
        }

        /// <summary>
        /// The album Id serves as the storable identifier and is also copied onto the model at the
        /// start of OnParse.
        /// </summary>
        protected override string GetStorableId(Communication.Galaxie.Model.Album communicationModel)
        {
            return communicationModel.Id;
        }

        protected override void OnParse(Model.Album model, Communication.Galaxie.Model.Album communicationModel)
        {
            var artistInfoParser = ModelParserFactory.GetParser<ModelParserArtist>();
            var imageInfoParser = ModelParserFactory.GetParser<ModelParserImage>();

            model.Id = GetStorableId(communicationModel);

            // With no incoming covers the model keeps its current ones untouched.
            if (communicationModel.Covers.Count > 0)
            {
                // Covers are keyed by option. An existing image is reparsed in place only if its
                // Uri changed, a missing one is parsed and added, and covers absent from the
                // incoming data are kept.
                var mediaDataList = model.Covers.ToDictionary();
                foreach (KeyValuePair<DataOption, Communication.Galaxie.Model.Image> entry in communicationModel.Covers)
                {
                    if (mediaDataList.TryGetValue(entry.Key, out var imageData))
                    {
                        if (imageData.Uri != entry.Value.Uri)
                        {
                            imageInfoParser.Parse(imageData, entry.Value);
                        }
                    }
                    else
                    {
                        mediaDataList.Add(entry.Key, imageInfoParser.Parse(entry.Value));
                    }
                }

                model.Covers = mediaDataList.ToImmutableDictionary();
            }

            // InfoNotAvailable is copied unconditionally, so an incoming false clears an earlier
            // true.
            model.InfoNotAvailable = communicationModel.InfoNotAvailable;

            // Empty labels and titles, a Default like status and non-positive counts or years are
            // treated as absent, so a partial payload does not erase values stored earlier. For
            // example, Year 0 leaves a stored year unchanged.
            if (!string.IsNullOrEmpty(communicationModel.Label))
            {
                model.Label = communicationModel.Label;
            }

            if (communicationModel.LikeStatus != LikeStatus.Default)
            {
                model.LikeStatus = communicationModel.LikeStatus;
            }

            if (!string.IsNullOrEmpty(communicationModel.Title))
            {
                model.Title = communicationModel.Title;
            }

            if (0 < communicationModel.TrackCount)
            {
                model.TrackCount = communicationModel.TrackCount;
            }

            if (0 < communicationModel.Year)
            {
                model.Year = communicationModel.Year;
            }

            var trackIDs = new List<string>();
            // A non-empty incoming list replaces the model's TrackIDs with a fresh immutable copy.
            // An empty one leaves them as they were.
            if (0 < communicationModel.TrackIDs.Count
                && !trackIDs.SequenceEqual(communicationModel.TrackIDs))
            {
                foreach (var id in communicationModel.TrackIDs)
                {
                    trackIDs.Add(id);
                }

                model.TrackIDs = trackIDs.ToImmutableList();
            }

            ReplaceList(model, communicationModel.Artists, artistInfoParser);
        }
    }
}
