/*
 * Resolves page controllers from a service container and stamps each with its page id and a screen
 * id derived from that page id; disposal holds no resources of its own.
 */
using System;

namespace Galaxie.Core.Page
{
    using Command;
    using Identifiers;
    using Stingray.UI.Core.API.Service;

    public class GalaxieControllerCreator : Command.IControllerCreationDelegate, System.IDisposable
    {
        private readonly IContainer container;

        /// <summary>
        /// Throws ArgumentNullException on a null container, so CreateController can use the
        /// container unchecked.
        /// </summary>
        public GalaxieControllerCreator(IContainer container)
        {
            this.container = container ?? throw new System.ArgumentNullException("container");
        }

        public T CreateController<T>(String pageId) where T : class, IGalaxieController
        {
            T controller =  this.container.GetService<T>();
            ((Stingray.UI.Controller.IController)controller).PageID = pageId;
            ((IGalaxieController)controller).ScreenID = ScreenIdentifier.PageIdToScreenId(pageId);

            return controller;
        }

        #region IDisposable implementation

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty, so subclasses can override it to release their own resources; Dispose() calls it
        /// with true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        { }

        #endregion
       
    }
}
