/*
 * Tracks open contextual menus as a stack, with every change made under a lock on the list.
 * AddMenu pushes a menu and listens to its OnMenuHidden. HideMenu closes the most recently added
 * menu. A menu that hides by itself is dropped through OnMenuHidden. IsMenuShown tells whether any
 * tracked menu is left.
 */
using System;
using System.Collections.Generic;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Menu;

namespace Galaxie.Core.Service {
    public class MenuService : IMenuService, IDisposable {
        private readonly List<IContextualMenu> list = new List<IContextualMenu>();

        public static IMenuService Service => ServiceLocator.GetService<IMenuService>();

        public bool IsMenuShown {
            get {
                lock (list) {
                    return list.Count > 0;
                }
            }
        }

        public void AddMenu (IContextualMenu menu) {
            lock (list) {
                list.Add(menu);
                // This subscription lets a menu that closes on its own leave the list; each
                // removal path unsubscribes again.
                menu.OnMenuHidden += OnMenuHidden;
            }
        }

        public void Dispose () {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns false when nothing is tracked; after adding A and then B, the first call hides B
        /// and the second hides A.
        /// </summary>
        public bool HideMenu () {
            lock (list) {
                if (list.Count > 0) {
                    var menu = list[list.Count - 1];
                    list.RemoveAt(list.Count - 1);
                    // Unsubscribed before HideMenu is called, so any OnMenuHidden it raises no
                    // longer reaches this service.
                    menu.OnMenuHidden -= OnMenuHidden;
                    menu.HideMenu(true);
                    return true;
                }
            }
            return false;
        }

        public void RemoveMenu (IContextualMenu menu) {
            lock (list) {
                list.Remove(menu);
                menu.OnMenuHidden -= OnMenuHidden;
            }
        }

        public void Reset () {
            lock (list) {
                foreach (var menu in list) {
                    menu.OnMenuHidden -= OnMenuHidden;
                }

                // Reset drops the menus without calling HideMenu on them.
                list.Clear();
            }
        }

        protected virtual void Dispose (bool disposing) {
            if (!disposing) {
                return;
            }

            lock (list) {
                list?.Clear();
            }
        }

        private void OnMenuHidden (object sender, EventArgs args) {
            var menu = sender as IContextualMenu;
            list.Remove(menu);
            menu.OnMenuHidden -= OnMenuHidden;
        }
    }
}
