using System.Collections.Generic;
using Communication.Galaxie.Model;
using Stingray.UI.Utils;

namespace Galaxie.Core.Auto
{
    /// <summary>
    /// Loads the lists shown in the car: each request gives the items of one page.
    /// </summary>
    public interface ICarRequestManager
    {
        Promise<IList<CarItem>, Error> GetChannelFilterCategories();

        Promise<IList<CarItem>, Error> GetChannelFilterTags(string mediaID);

        Promise<IList<CarItem>, Error> GetExclusivities();

        Promise<IList<CarItem>, Error> GetFilteredChannels(string mediaID);

        Promise<IList<CarItem>, Error> GetMostPopular();

        Promise<IList<CarItem>, Error> GetMyChannels();

        Promise<IList<CarItem>, Error> GetMyHistory();

        Promise<IList<CarItem>, Error> GetNewReleases();

        Promise<IList<CarItem>, Error> GetRecommendations();
    }
}
