/*
 * Builds and tears down the app's layered UI and its navigation stack. Create sets the main layout
 * and a fixed set of named overlay layers, gives the main view container to the player and the
 * navigation controller, logs each page navigation, and makes the controller the CommandManager
 * default. Destroy reverses these steps and installs a do-nothing controller as the CommandManager
 * default. The player display state saved in previousDisplayState by one Destroy is what the next
 * Create restores while a channel is still tuned. Dispose only releases the held services.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Page;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI;
using Stingray.UI.Animation;
using Stingray.UI.Controller;
using Stingray.UI.Graphic;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Menu;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Strings = Galaxie.Core.Resources.Strings;


namespace Galaxie.Core.Setup
{
    public class NavigationUI : INavigationUI
    {
        /// <summary>
        /// Holds every injected service, and Dispose releases them through it.
        /// </summary>
        private readonly InstanceHolder instanceHolder;

        private readonly IBackgroundManager backgroundManager;
        private readonly IContextualMenu contextualMenu;
        private readonly ILayerService layerService;
        private readonly ILineupManager lineupManager;
        private readonly ILogEvents logEvents;
        private readonly IMenuService menuService;
        private readonly IPlayerService playerService;
        private readonly IPlayerState playerState;
        /// <summary>
        /// Written by Destroy and read by Create only when a channel is tuned.
        /// </summary>
        private PlayerDisplayState previousDisplayState;

        public NavigationUI(ILayerService layerService, IContextualMenu contextualMenu, IPlayerService playerService,
            ILogEvents logEvents, IPlayerState playerState, ILineupManager lineupManager,
            IBackgroundManager backgroundManager, IMenuService menuService)
        {
            instanceHolder = new InstanceHolder();

            this.layerService = instanceHolder.Hold(layerService);
            this.contextualMenu = instanceHolder.Hold(contextualMenu);
            this.playerService = instanceHolder.Hold(playerService);
            this.logEvents = instanceHolder.Hold(logEvents);
            this.playerState = instanceHolder.Hold(playerState);
            this.lineupManager = instanceHolder.Hold(lineupManager);
            this.backgroundManager = instanceHolder.Hold(backgroundManager);
            this.menuService = instanceHolder.Hold(menuService);
        }

        public IStingrayNavigationController NavigationController { get; private set; }


        /// <summary>
        /// Layer keys are plain strings. GetLayer below reads contextmenu_layer by the same key, so
        /// renaming one means renaming the other.
        /// </summary>
        public void Create()
        {
            layerService.SetMainLayout(new GalaxieMainLayerLayout(), new UIForegroundWindow
            {
                BackgroundColor = Color.BLACK
            });
            ((IGraphicProperty) layerService.MainLayer).BackgroundColor = Color.TRANSPARENT;

            layerService.AddLayer("player_layer", new PlayerLayerForegroundWindow
            {
                HideStatusBar = false,
                BackgroundColor = Color.TRANSPARENT
            });

            // The alert, dialog and loader layers get translucent dark backgrounds, and the other
            // layers are transparent.
            layerService.AddLayer("alert_layer", new UIForegroundWindow
            {
                HideStatusBar = false,
                BackgroundColor = Constant.UI.Colors.BlackAlpha60
            });

            layerService.AddLayer("CustomDialogLayerKey", new UIForegroundWindow
            {
                HideStatusBar = false,
                BackgroundColor = Constant.UI.Colors.BlackAlpha40
            });

            // Only the toast and top layers set ClickPassThrough, both to
            // UI_CLICKABLE_AND_PASSTHROUGH.
            layerService.AddLayer("toast_layer", new UIForegroundWindow
            {
                HideStatusBar = false,
                BackgroundColor = Color.TRANSPARENT,
                ClickPassThrough = ClickPassThrough.UI_CLICKABLE_AND_PASSTHROUGH
            });

            layerService.AddLayer("contextmenu_layer", new UIForegroundWindow
            {
                HideStatusBar = false,
                BackgroundColor = Color.TRANSPARENT
            });

            layerService.AddLayer("loader_layer", new UIForegroundWindow
            {
                HideStatusBar = false,
                BackgroundColor = Constant.UI.Colors.GrayDark4DAlpha50
            });

            layerService.AddLayer("preroll_layer", new UIForegroundWindow
            {
                HideStatusBar = false,
                BackgroundColor = Color.TRANSPARENT
            });

            layerService.AddLayer("top_layer", new UIForegroundWindow
            {
                HideStatusBar = false,
                BackgroundColor = Color.TRANSPARENT,
                ClickPassThrough = ClickPassThrough.UI_CLICKABLE_AND_PASSTHROUGH
            });

            contextualMenu.MenuCanvas = layerService.GetLayer("contextmenu_layer");
            playerService.MainViewContainer = layerService.MainLayerLayout.ViewContainer;

            // These are static settings, so every transition from here on uses 350 ms with an
            // ease-out cubic curve.
            AnimationSettings.TransitionDurationMS = 350;
            AnimationSettings.TransitionInterpolator = AnimationEasing.EOutCubic;

            // A fresh controller is resolved from the service locator on each Create, since
            // Destroy disposes the previous one.
            NavigationController = ServiceLocator.GetService<IStingrayNavigationController>();
            
            NavigationController.ViewContainer = layerService.MainLayerLayout.ViewContainer;
            NavigationController.Header = layerService.MainLayerLayout.Header;
            // FromController is null-checked and ToController is not. NavigationInfo is logged
            // only when the destination is an IGalaxieController, and is null otherwise.
            NavigationController.OnNavigate += (sender, args) => 
                logEvents.MakePageNavigationLogEvent(new NavigationEvent
                {
                    PageId = NavigationLogIdConverter.PageIdToLogId(args.FromController?.PageID),
                    DestinationPageId = NavigationLogIdConverter.PageIdToLogId(args.ToController.PageID),
                    NavigationEventOption = (args.ToController as IGalaxieController)?.NavigationInfo,
                    TotalUptime = args.FromControllerDisplayTime
                });
            
            // Commands issued through CommandManager navigate with this controller until Destroy
            // replaces it.
            CommandManager.DefaultNavigationController = NavigationController;

            // The player starts hidden, and the block below shows it again only if a channel is
            // still tuned.
            playerState.PlayerDisplayState = PlayerDisplayState.NoPlayer;
            

            if (lineupManager.TunedChannel != null)
            {
                // With no saved state, the state is derived from tuning: NotTuned gives Minimized,
                // Tuning or Tuned gives NormalMedia, None leaves NoPlayer, and any other value
                // throws. A saved Minimized, for example, is restored as it is without reading the
                // tuned state.
                if (previousDisplayState == PlayerDisplayState.NoPlayer)
                {
                    switch (lineupManager.TunedState)
                    {
                        case TunedState.None:
                            break;
                        case TunedState.NotTuned:
                            previousDisplayState = PlayerDisplayState.Minimized;
                            break;
                        case TunedState.Tuning:
                        case TunedState.Tuned:
                            previousDisplayState = PlayerDisplayState.NormalMedia;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                playerState.PlayerDisplayState = previousDisplayState;
            }
        }

        public void Destroy()
        {
            // The controller is disposed and cleared before the display state is saved and the
            // layers are reset.
            NavigationController?.Dispose();
            NavigationController = null;
            // Saved before the next line clears it, so the next Create can restore it.
            previousDisplayState = playerState.PlayerDisplayState;

            playerState.PlayerDisplayState = PlayerDisplayState.NoPlayer;
            playerService.MainViewContainer = null;

            // Clears the layers and windows added by Create, so Create can add them again with the
            // same keys.
            layerService.Reset();

            // Clean up references
            backgroundManager?.Reset();
            menuService.Reset();
            contextualMenu?.Reset();

            // we don't want crash or stop on going exec to produce an unwanted crash
            CommandManager.DefaultNavigationController = new EmptyNavigationController();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the held services are released here; Destroy is not called, so layers and the
        /// CommandManager default stay as they are.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                instanceHolder.Dispose();
            }
        }

        #region Private Classes

        /// <summary>
        ///     We need an empty NavigationController to clean up the dependencies
        ///     If we don't crash will happen when we close playback from player menu
        /// </summary>
        private class EmptyNavigationController : IStingrayNavigationController
        {
            /// <summary>
            /// Each read returns a new empty list, so anything added to it is lost.
            /// </summary>
            public IList<IController> Controllers => new List<IController>();
            public IController TopController => null;
            public HeaderElement Header { get; set; }
            public IUIElementContainer ViewContainer { get; set; }
            /// <summary>
            /// Starts with an empty handler and is never raised by this class.
            /// </summary>
            public event EventHandler<OnNavigationEventArgs> OnNavigate = (sender, args) => { };

            public void Dispose()
            {
            }

            /// <summary>
            /// Every push, pop, insert and root change does nothing, and every query returns false,
            /// so callers see an empty stack that never changes.
            /// </summary>
            public void Insert<T>(int insertIndexFromTopOfStack) where T : class, IController
            {
            }

            public void Insert<T>(T controller, int insertIndexFromTopOfStack) where T : class, IController
            {
            }

            public bool IsAlreadyInStack(Type controllerType)
            {
                return false;
            }

            public bool IsAlreadyInStack<T>() where T : class, IController
            {
                return false;
            }

            /// <summary>
            /// false tells callers that no back navigation happened.
            /// </summary>
            public bool NavigateBack()
            {
                return false;
            }


            public void Pop(bool animated)
            {
            }

            public bool PopTo<T>(bool animated, bool removeDestinationFromStack) where T : class, IController
            {
                return false;
            }

            public bool PopTo(Type controllerType, bool animated, bool excludeDest)
            {
                return false;
            }

            public void PopToRoot(bool animated)
            {
            }

            public bool PopToSafe<T>(bool animated, bool removeDestinationFromStack) where T : class, IController
            {
                return false;
            }

            public bool PopToSafe(Type controllerType, bool animated, bool excludeDest)
            {
                return false;
            }

            public void Push<T>(bool animated) where T : class, IController
            {
            }

            public void Push(IController controller, bool animated)
            {
            }

            public void PushLimitInstances<T>(int numberOfAllowedInstancesInStack, bool animated) where T : class, IController
            {
            }

            public void PushLimitInstances(IController controller, int numberOfAllowedInstancesInStack, bool animated)
            {
            }

            public void PushUnique<T>(bool animated, bool replaceAnimated) where T : class, IController
            {
            }

            public void PushUnique(IController controller, bool animated, bool replaceAnimated)
            {
            }

            public void SetRoot<T>(AnimationDirection direction) where T : class, IController
            {
            }

            public void SetRoot(IController controller, AnimationDirection direction)
            {
            }
        }

        #endregion
    }
}
