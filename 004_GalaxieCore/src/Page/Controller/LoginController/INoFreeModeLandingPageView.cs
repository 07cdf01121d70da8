/*
 * A landing view that reports commands through one event and shows an image carousel. It has pause
 * and resume hooks.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    /// <summary>
    /// Each command the OnCommand event can carry.
    /// </summary>
    public enum NoFreeModeLandingPageCommand
    {
        DevSettings,
        Login,
        SelectProvider
    }

    public interface INoFreeModeLandingPageView : IViewHolder
    {
        event Action<NoFreeModeLandingPageCommand> OnCommand;

        void OnPause();
        void OnResume();

        void SetupCarouselItems(List<CarouselImageItem> carouselImageList);
    }
}
