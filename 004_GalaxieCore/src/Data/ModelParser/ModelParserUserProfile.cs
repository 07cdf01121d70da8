/*
 * Fills a stored user profile keyed by ProfileVersion.ProfileId. Settings and log-on sources are
 * copied into new immutable collections, so later changes to the payload's collections do not
 * reach the model.
 */
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Galaxie.Core.Data.ModelParser
{
    internal class ModelParserUserProfile : ModelParserStorable<UserProfile, Communication.Galaxie.Model.UserProfile>
    {
        public ModelParserUserProfile(IDataStorage dataStorage, IFavoriteListener favoriteListener, ILikeableStatusStore likeableStatusStore, IModelParserFactory modelParserFactory) :
            base(dataStorage, favoriteListener, likeableStatusStore, modelParserFactory)
        {
        }

        protected override string GetStorableId(Communication.Galaxie.Model.UserProfile communicationModel)
        {
            return communicationModel.ProfileVersion.ProfileId;
        }

        protected override void OnParse(UserProfile model, Communication.Galaxie.Model.UserProfile communicationModel)
        {
            model.Id = GetStorableId(communicationModel);
            // Any log-on source marks the profile as permanent; an empty list gives false.
            model.IsPermanent = (0 < communicationModel.LogOnSources.Count);
            model.VersionId = communicationModel.ProfileVersion.VersionId;
            model.Name = communicationModel.Name;

            var concequence = new Dictionary<string, string>();
            foreach (var pair in communicationModel.UserSettings)
            {
                // Dictionary.Add throws ArgumentException if the same key appears twice among the
                // enumerated settings.
                concequence.Add(pair.Key, pair.Value);
            }

            model.UserSettings = concequence.ToImmutableDictionary();

            var concequenceList = new List<LogOnType>();
            foreach (var logType in communicationModel.LogOnSources)
            {
                concequenceList.Add(logType);
            }

            // Keeps the payload's order of log-on sources.
            model.LogOnSources = concequenceList.ToImmutableList<LogOnType>();
        }
    }
}
