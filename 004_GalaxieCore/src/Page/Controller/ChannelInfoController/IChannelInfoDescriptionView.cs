using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;
using System;
using System.Collections.Immutable;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    /// <summary>
    /// Channel description section with curator, header, text, picture and filter tags.
    /// </summary>
    public interface IChannelInfoDescriptionView : IViewHolder
    {
        /// <summary>
        /// This interface defines the contract for the ChannelInfoDescriptionView.
        /// It includes properties for the curator, description header, and description text,
        /// which allow for getting and setting their values.
        /// </summary>
        string Curator { get; set; }

        string DescriptionHeader { get; set; }

        string DescriptionText { get; set; }

        /// <summary>
        /// The callback opens the filter page for the tag that was tapped.
        /// </summary>
        void SetChannelFilterTags(ImmutableList<ChannelFilterTag> filterTags, Action<ChannelFilterTag> gotoChannelFilter);

        /// <summary>
        /// The picture is given as a URL string, so loading it is left to the view.
        /// </summary>
        void SetPictureUrl(string url);
    }
}
