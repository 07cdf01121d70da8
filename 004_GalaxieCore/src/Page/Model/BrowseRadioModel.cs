/*
 * Turns the items of a browse Section into a sorted list of radio station cells. Setting
 * RadioSection rebuilds the list at once. Each item's UrlLink is parsed for a "link" query
 * parameter, which is URL-decoded into a RadioChannel, and items without that parameter are
 * skipped. The stations are sorted by name, wrapped in RadioCellModel cells whose primary action
 * tunes that station, and published as ItemList with status Done.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Net;

using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model.Player;
using Stingray.UI.Network;
using Stingray.UI.Threading;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model
{
    public class BrowseRadioModel : Data.Model.ListModel<ICellModel>
    {
        readonly IPlayerTuner playerTuner;
        Section radioSection;
        readonly List<RadioChannel> radioStationList = new List<RadioChannel>();

        public BrowseRadioModel(IUIThreadQueue uiThread, IPlayerTuner playerTuner) : base(uiThread)
        {
            this.playerTuner = InstanceHolder.Hold(playerTuner);
        }

        /// <summary>
        /// PopulateList reads radioSection.Collection and builds a Uri from each UrlLink without
        /// checks, so a null section or a UrlLink that does not parse throws here.
        /// </summary>
        public Section RadioSection
        {
            get => radioSection;
            set
            {
                radioSection = value;
                PopulateList();
            }
        }

        /// <summary>
        /// The primary action captures this radioChannel, so each cell tunes its own station
        /// through playerTuner.
        /// </summary>
        protected ICellModel CreateCellModel(RadioChannel radioChannel)
        {
            return new RadioCellModel
            {
                ItemType = 25, RadioChannel = radioChannel,
                PrimaryAction = anchor => playerTuner.TuneRadio(radioChannel)
            };
        }

        private void PopulateList()
        {
            radioStationList.Clear();
            foreach (var item in radioSection.Collection)
                if (HttpUtility.ParseQueryString(new Uri(item.LinkItem.UrlLink)).TryGetValue("link", out var result))
                {
                    var myStation = new RadioChannel(item.LinkItem.UrlImage, WebUtility.UrlDecode(result),
                        item.LinkItem.Label, item.LinkItem.SectionItemID, item.LinkItem.SubLabel);

                    // The station list is cleared before each rebuild, so setting RadioSection again
                    // replaces the stations already present.
                    radioStationList.Add(myStation);
                }


            // The comparison follows the current culture, so stations with the same names can be
            // ordered differently on devices with different locales.
            radioStationList.Sort((station1, station2) => StringComparer.CurrentCulture.Compare(station1.Name, station2.Name));
            var artistList = radioStationList.Select(CreateCellModel).ToList();

            ItemList = artistList.ToImmutableList();
            Status = LoadingStatus.Done;
        }
    }
}
