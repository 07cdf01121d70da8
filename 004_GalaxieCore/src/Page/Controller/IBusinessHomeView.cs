/*
 * A home view built on a constraint container and refilled from a page collection through Reload;
 * user actions on sections and their items come back out through the callback properties.
 */
using System;
using Galaxie.Core.Data.Model;
using Stingray.UI.Menu;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface IBusinessHomeView : IViewHolder
    {
        ConstraintContainer Container { get; }

        /// <summary>
        /// These callbacks are plain settable properties, not events, so assigning one replaces the
        /// handler set before it.
        /// </summary>
        Action<SectionItem, Section> OnChannelClicked { get; set; }
        Action<SectionItem, Section> OnHeroBannerNavigate { get; set; }
        Action<SectionItem, Section> OnLinkClicked { get; set; }
        Action<Section> OnSectionNavigate { get; set; }
        Action<SectionItem, Section, IAnchor> ShowChannelMenu { get; set; }

        void Reload(PageCollection pageCollection);
    }
}
