/*
 * Shows a full-size overlay on a parent container while a bound ILoadable reports Loading, and a
 * full-size error view with retry when it reports Error. Call OnCreate first to build the loader
 * overlay and add it to the parent. DoBinding then routes each Status change to OnStatusChanged,
 * which toggles the overlay and adds or removes the error container. The error container is built
 * on the first Error and reused after that. Dispose detaches both overlays from the parent.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Utils;
using System;

namespace Galaxie.Core
{
    public class LoadingBehavior : IBehavior, IDisposable, ILoadingBehaviourStyle
    {
        private readonly ILoadable loadableModel;
        private readonly Action<Error> moreDetails;
        private readonly ILoadingBehaviourStyle style;
        private UIElementAbsoluteContainer errorContainer;
        private ErrorView errorView;
        private UIElementAbsoluteContainer loadingContainer;

        public LoadingBehavior(IUIElementContainer parent)
        {
            Parent = parent;
        }

        public LoadingBehavior(IUIElementContainer parent, ILoadingBehaviourStyle loadingStyle)
        {
            // A null style falls back to DefaultStyle, and the colours copied from it replace the
            // property initialisers.
            style = loadingStyle ?? DefaultStyle;
            Parent = parent;
            BackgroundColor = style.BackgroundColor;
            LoaderColor = style.LoaderColor;
        }

        public LoadingBehavior(
            IUIElementContainer parent,
            ILoadingBehaviourStyle loadingStyle,
            ILoadable loadableModel,
            Action<Error> moreDetailsAction)
            : this(parent, loadingStyle)
        {
            // Error handling in OnStatusChanged runs only when this model is set, so the two
            // shorter constructors never show the error view.
            this.loadableModel = loadableModel;
            moreDetails = moreDetailsAction;
        }

        public static ILoadingBehaviourStyle DefaultStyle { get; } = new LoadingBehaviourStyle();

        public IUIElementContainer Parent { get; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void DoBinding(Binding bindingView)
        {
            // Every Status change passes both the old and new value to OnStatusChanged; only the
            // new value is read.
            bindingView.Bind<ILoadable, LoadingStatus?>(
                model => model.Status,
                OnStatusChanged);
        }

        public void OnCreate()
        {
            // EnableClick is set on the full-size overlay as well as on the error container.
            loadingContainer = new UIElementAbsoluteContainer
            {
                HeightMode = SizeMode.MatchParent,
                WidthMode = SizeMode.MatchParent,
                EnableClick = true,
                BackgroundColor = BackgroundColor
            };

            var activityIndicatorImageElement = new LoaderElement
            {
                HorizontalLayoutGravity = LayoutGravity.Center,
                VerticalLayoutGravity = LayoutGravity.Center,
                Color = LoaderColor
            };

            loadingContainer.AddChild(activityIndicatorImageElement);

            Parent.AddChild(loadingContainer);
        }

        public void Pause()
        {
        }

        public void PauseTransitionComplete()
        {
        }

        public void Resume()
        {
        }

        public void ResumeTransitionComplete()
        {
        }

        public Color BackgroundColor { get; set; } = DefaultStyle.BackgroundColor;

        public Color LoaderColor { get; set; } = DefaultStyle.LoaderColor;

        protected virtual void Dispose(bool disposing)
        {
            // Both overlays are removed from Parent before being disposed. The error container is
            // optional because it exists only after an Error status.
            if (disposing)
            {
                Parent.RemoveChild(loadingContainer);
                loadingContainer.Dispose();
                loadingContainer = null;
                if (errorContainer != null)
                {
                    Parent.RemoveChild(errorContainer);
                    errorContainer.Dispose();
                    errorContainer = null;
                }
            }
        }

        private void CreateErrorContainer()
        {
            errorContainer = new UIElementAbsoluteContainer
            {
                HeightMode = SizeMode.MatchParent,
                WidthMode = SizeMode.MatchParent,
                EnableClick = true,
                BackgroundColor = BackgroundColor
            };

            // This is a reference comparison with the shared style instance. For the gray-on-white
            // style, the error container uses the opaque black background of the other style
            // instead.
            if (style == LoadingStyle.GrayLoaderOnWhiteBackground)
            {
                errorContainer.BackgroundColor = LoadingStyle.WhiteLoaderOnBlackOpaqueBackground.BackgroundColor;
            }

            var modelError = new ModelError
            {
                Title = Strings.ErrorViewTitle,
                Message = Strings.ErrorViewMessage
            };

            errorView = new ErrorView(modelError);
            errorView.RetryButton.SetClickAction(loadableModel.Retry, true);
            // The lambda reads LastError at click time, so it passes the latest error rather than
            // the one present when the view was built.
            errorView.MoreDetailsButton?.SetClickAction(() => { moreDetails(loadableModel.LastError); }, true);
            errorContainer.AddChild(errorView);
        }

        private void OnStatusChanged(LoadingStatus? old, LoadingStatus? value)
        {
            if (loadingContainer != null)
            {
                // The overlay is visible only for Loading. Null, Error and any other status hide
                // it. The null check covers status changes that arrive before OnCreate.
                loadingContainer.Visibility = value == LoadingStatus.Loading
                    ? Visibility.Visible
                    : Visibility.Gone;
            }

            if (loadableModel != null)
            {
                if (value == LoadingStatus.Error)
                {
                    if (errorContainer == null)
                    {
                        CreateErrorContainer();
                    }

                    // More details is shown only when the last error carries LogErrorInfo. This is
                    // re-evaluated on each Error, even when the view is reused.
                    errorView.MoreDetailsButton.Visibility = loadableModel.LastError?.LogErrorInfo != null
                        ? Visibility.Visible
                        : Visibility.Gone;

                    // The same error container is added again on every Error and removed on any
                    // other status, including null.
                    Parent.AddChild(errorContainer);
                }
                else if (errorContainer != null)
                {
                    Parent.RemoveChild(errorContainer);
                }
            }
        }
    }
}
