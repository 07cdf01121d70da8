/*
 * A subscription view that lists features, shows a product price and reports taps through one
 * command event.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Page.Model.LoginModels;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    /// <summary>
    /// Each command the OnCommand event can carry.
    /// </summary>
    public enum SubscriptionCommand
    {
        Terms,
        Purchase,
        SelectProvider,
        Privacy
    }

    public interface ISubscriptionView : IViewHolder
    {
        /// <summary>
        /// Settable, so the owner controls whether selecting a provider is offered.
        /// </summary>
        bool CanSelectProvider { get; set; }

        event Action<SubscriptionCommand> OnCommand;

        void AddFeatures(List<string> features);

        void SetPrice(MusicProduct product);
    }
}
