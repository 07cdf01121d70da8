/*
 * Refreshes the stored profile collection and marks which profile is current. The collection is
 * stored under one fixed id, so every parse updates the same collection. The maximum count is
 * copied and a current profile whose version changed is dropped. The profile list is then handed
 * to the base ReplaceList with the user profile parser, and the profile whose id matches the
 * incoming current profile is flagged current.
 */
using System.Linq;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserProfileCollection : ModelParserStorable<Data.Model.ProfileCollection, Communication.Galaxie.Model.ProfileCollection>
    {
        public ModelParserProfileCollection ( IDataStorage dataStorage, IFavoriteListener favoriteListener, ILikeableStatusStore likeableStatusStore, IModelParserFactory modelParserFactory ) : base ( dataStorage, favoriteListener, likeableStatusStore, modelParserFactory )
        {
        }

        protected override string GetStorableId ( Communication.Galaxie.Model.ProfileCollection communicationModel )
        {
            // A constant id means the collection is always stored as a single entry.
            return "ProfileCollection_Id";
        }

        protected override void OnParse ( Data.Model.ProfileCollection model, Communication.Galaxie.Model.ProfileCollection communicationModel )
        {
            ModelParserUserProfile modelParserUserProfile = ModelParserFactory.GetParser<ModelParserUserProfile>();
            model.MaxAllowedNbr = communicationModel.MaxAllowedNbr;

            string currentUsedId = communicationModel.CurrentProfileVersion != null ? communicationModel.CurrentProfileVersion.ProfileId : "";

            // The same profile id with a different VersionId drops the held reference. The loop
            // below then picks the matching entry from the refreshed collection without clearing
            // the old object's flag. Example: a held A v1 with an incoming A v2 becomes null here,
            // and then becomes A taken from the collection.
            if ( model.CurrentProfile != null && communicationModel.CurrentProfileVersion != null && model.CurrentProfile.Id == communicationModel.CurrentProfileVersion.ProfileId &&
                 model.CurrentProfile.VersionId != communicationModel.CurrentProfileVersion.VersionId )
            {
                model.CurrentProfile = null;
            }


            ReplaceList ( model, communicationModel.Profiles, modelParserUserProfile );

            // Only the first match is used. If none matches, CurrentProfile keeps its prior value,
            // which may be null after the reset above.
            foreach ( UserProfile userProfile in model.Collection.Where ( userProfile => userProfile.Id == currentUsedId ) )
            {
                if ( model.CurrentProfile != null && model.CurrentProfile != userProfile )
                {
                    model.CurrentProfile.IsCurrentProfile = false;
                }

                model.CurrentProfile = userProfile;
                model.CurrentProfile.IsCurrentProfile = true;
                break;
            }
        }
    }
}
