/*
 * Exposes an attached artist's like status, id, name and picture for compact display, all read
 * through a cast of the base model's DataModelExtension. With no artist attached, LikeStatus falls
 * back to Unselected, Name to an empty string, and Id and Picture to null.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Stingray.UI.Threading;
using Galaxie.Core.Data.Model;
using Artist = Galaxie.Core.Data.Model.Artist;

namespace Galaxie.Core.Page.Model.Simple
{
    public class ArtistCompactModel : CompactModel, ILikeableCompactModel
    {
        public ArtistCompactModel(IUIThreadQueue uiThread) : base(uiThread)
        {
        }

        public virtual LikeStatus LikeStatus
        {
            get { return Artist?.LikeStatus ?? Communication.Galaxie.LikeStatus.Unselected; }
        }

        public string Id
        {
            get { return Artist?.Id; }
        }

        public string Name
        {
            get { return Artist == null ? "" : Artist.Name; }
        }

        public ImageData Picture
        {
            get { return Artist?.Picture; }
        }

        protected Artist Artist
        {
            // This is a direct cast, so a DataModelExtension of another type throws
            // InvalidCastException instead of producing null.
            get { return (Artist)DataModelExtension; }
        }
    }
}
