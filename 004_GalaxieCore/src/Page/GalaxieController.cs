/*
 * Gives Galaxie screens a common base controller that shows a loader and, when supported, retry
 * and error-details controls driven by the model's loading status. The constructor stores three
 * services: a background manager, an analytics logger and a dialog presenter. DoBinding runs
 * BindLoadView, which subscribes either the retry path or the plain load path, never both. Each
 * OnResume reports ScreenID to the logger and then applies Background, so subclasses must set both
 * before the first resume. Dispose detaches the retry handler before base disposal.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.View;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Communication.Segment;
using Stingray.UI;
using Stingray.UI.Controller;
using Stingray.UI.Dialog;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page
{
    /// <summary>
    /// This class inherit of controller and add facilities for Galaxie.
    /// </summary>
    /// <typeparam name="TModel">The controller model</typeparam>
    /// <typeparam name="TViewHolder">The view holder</typeparam>
    public abstract class GalaxieController<TModel, TViewHolder>
        : Stingray.UI.Controller.Controller<TModel, TViewHolder>, IGalaxieController
        where TModel : GalaxieModel
        where TViewHolder : class, IViewHolder
    {
        /// <summary>
        /// Subclasses assign this; OnResumeBackgroundSet passes whatever it holds at resume time.
        /// </summary>
        public Background Background { get; protected set; }
        public List<ILogEventItem> NavigationInfo { get; set; }

        /// <summary>
        /// Sent as a SegmentScreen on every resume, so a screen revisited several times is reported
        /// several times.
        /// </summary>
        public string ScreenID { get; set; }

        /// <param name="model"></param>
        /// <param name="viewHolder"></param>
        /// <param name="constructorParams"></param>
        protected GalaxieController(TModel model, TViewHolder viewHolder, ControllerConstructorParams constructorParams)
            : base(model, viewHolder)
        {
            // The services are captured once here; the properties are get-only, so later code
            // cannot swap them.
            BackgroundManager = InstanceHolder.Hold(constructorParams.BackgroundManager);
            SegmentLogger = InstanceHolder.Hold(constructorParams.SegmentLogger);
            DialogPresenter = InstanceHolder.Hold(constructorParams.DialogPresenter);
        }

        protected IBackgroundManager BackgroundManager { get; }

        protected IDialogPresenter DialogPresenter { get; }

        /// <summary>
        /// Virtual so a subclass can replace or skip the background step; OnResume calls it after
        /// the screen event is logged.
        /// </summary>
        protected virtual void OnResumeBackgroundSet()
        {
            BackgroundManager.SetBackground(Background);
        }

        /// <summary>
        /// Concrete implementation of binding for handled ViewHolder
        /// </summary>
        /// <param name="bindingView"></param>
        /// <param name="viewHolder"></param>
        protected void BindLoadView(Binding bindingView, ILoadView viewHolder)
        {
            // The retry branch also calls StatusChanged through RetryStatusChanged, so it covers
            // the loader as well; the else branch binds the loader alone. Example: a retry view
            // with a model that is only ILoadModel falls to the else branch and gets no retry
            // handler.
            if (viewHolder is IRetryView retryView && Model is IRetryModel retryModel)
            {
                bindingView.Bind<IRetryModel, LoadingStatus?>(model => model.Status,
                    (old, value) => { RetryStatusChanged(value, retryView, retryModel); });
                // Dispose removes this handler, but only from ViewHolder, so a subclass that binds
                // another view must detach that one itself.
                retryView.OnRetryCommand += ExecuteRetryCommand;
            }
            else
            {
                if (Model is ILoadModel)
                    bindingView.Bind<ILoadModel, LoadingStatus?>(model => model.Status,
                        (old, value) => { StatusChanged(value, viewHolder); });
            }
        }


        protected ISegmentLogger SegmentLogger { get; }

        /// <summary>
        /// Implement the way to react to a view Command
        /// </summary>
        /// <param name="command">Command of the view</param>
        private void ExecuteRetryCommand(RetryCommand command)
        {
            // If Model is not an IRetryModel, the command is silently ignored.
            if (Model is IRetryModel model)
                switch (command)
                {
                    case RetryCommand.Retry:
                        model.Retry();
                        break;
                    case RetryCommand.ShowDetails:
                        // Uses the details as they are at click time; null produces no dialog.
                        MoreDetailsOnError(model.LastErrorDetails);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(command), command, null);
                }
        }

        private void RetryStatusChanged(LoadingStatus? status, IRetryView retryView, IRetryModel retryModel)
        {
            StatusChanged(status, retryView);
            // Example: status Error with LastErrorDetails "timeout" hides the loader and shows
            // retry with details enabled; Error with null details shows retry without details.
            retryView.ChangeRetryVisibility(status == LoadingStatus.Error, retryModel.LastErrorDetails != null);
        }

        private void StatusChanged(LoadingStatus? value, ILoadView loadView)
        {
            // A null status counts as not loading and hides the loader.
            loadView.ChangeLoaderVisibility(value == LoadingStatus.Loading);
        }

        protected override void Dispose(bool disposing)
        {
            // Detaching before base.Dispose keeps the view from calling back into a disposed
            // controller.
            if (ViewHolder is IRetryView retryView)
                retryView.OnRetryCommand -= ExecuteRetryCommand;
            base.Dispose(disposing);
        }

        protected override void DoBinding(Binding bindingView)
        {
            // Views that are not ILoadView get no binding from this base class.
            if (ViewHolder is ILoadView loadView)
                BindLoadView(bindingView, loadView);
        }

        /// <summary>
        /// Show a dialog, with the error details
        /// </summary>
        /// <param name="errorDetails"></param>
        protected void MoreDetailsOnError(string errorDetails)
        {
            // Only null is filtered; an empty string still opens a dialog with an empty message.
            if (errorDetails == null)
                return;

            SystemDialogBuilder dialogBuilder = new SystemDialogBuilder()
                .SetTitle(Strings.Error)
                .SetMessage(errorDetails)
                .AddButton(new DialogButton(StingrayStrings.OK));
            DialogPresenter.Show(dialogBuilder.Build());
        }

        protected override void OnResume()
        {
            base.OnResume();
            SegmentLogger.Screen(new SegmentScreen(ScreenID));
            OnResumeBackgroundSet();
        }

        /// <summary>
        /// Empty on purpose so subclasses override only what they need.
        /// </summary>
        protected override void SetupView()
        {

        }
    }
}
