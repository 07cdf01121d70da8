/*
 * A view that reports, through one event, whether the user chose to upgrade.
 */
using System;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    /// <summary>
    /// The two choices the UserChose event can carry.
    /// </summary>
    public enum UpgradeSuggestionChoices
    {
        Upgrade,
        DontUpgrade
    }

    public interface IUpgradeSuggestionView : IViewHolder
    {
        event Action<UpgradeSuggestionChoices> UserChose;
    }
}
