/*
 * The player's provider header: its logo, its name and which of them shows, plus an event that
 * asks to navigate to a player target.
 */
using System;
using Galaxie.Core.Page.Model.Player;

namespace Galaxie.Core.Page.View.Player
{
    public interface IPlayerViewProvider
    {
        event Action<PlayerNavigationTarget> NavigateToPage;

        void SetProviderLogo(Uri providerLogo);

        void SetProviderName(string providerName);

        /// <summary>
        /// Visibility is decided from both the header type and whether the user is in guest mode.
        /// </summary>
        void SetProviderVisibility(ProviderHeaderType providerHeaderType, bool isGuestMode);
    }

    public enum ProviderHeaderType
    {
        ProviderLogo,
        ProviderName,
        NoProvider,
        Unknown
    }
}
