/*
 * Connects the smart tuner overlay view to its model in both directions. View intents such as
 * picking a channel, closing, disabling, dismissing the tip or toggling info are turned into model
 * calls or model property writes. Bound model properties flow back as channel lists, the selected
 * index, tip availability and show or hide calls. Initialize has to run before Dispose, because
 * Dispose detaches the view's events.
 */
using System;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Page.View.Player;
using Galaxie.Core.Service;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller.Player
{
    public class SmartTunerController : ISmartTunerController
    {
        private readonly InstanceHolder instanceHolder;
        private readonly ISmartTunerModel model;
        private Binding binding;

        private ISmartTunerView view;

        public SmartTunerController(
            ISmartTunerModel model
        )
        {
            instanceHolder = new InstanceHolder();
            this.model = instanceHolder.Hold(model);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Initialize(ISmartTunerView smartTunerView, IPlayerViewSmartTuner playerViewSmartTuner)
        {
            view = smartTunerView;
            // The player view is attached to the tuner view before any handlers or bindings are
            // set up.
            view.PlayerViewSmartTuner = playerViewSmartTuner;
            SetupView();
            DoBinding();
        }

        protected void Dispose(bool disposing)
        {
            if (disposing) {
                // Leaves the model turned off and collapsed, so the tuner does not stay open once
                // its controller is gone.
                model.SmartTunerDisplay = false;
                model.SmartTunerDisplayState = SmartTunerDisplayState.Collapsed;
                view.OnChangeTunerIndexIntent -= OnChangeTunerIndexIntent;
                view.OnDisableTunerDisplayIntent -= OnDisableTunerDisplayIntent;
                view.OnDisableTunerDisplayOptionsIntent -= OnDisableTunerDisplayOptionsIntent;
                view.OnCloseSmartTunerIntent -= OnCloseSmartTunerIntent;
                view.OnInfoToggle -= OnInfoToggle;
                instanceHolder.Dispose();
            }
        }

        protected void DoBinding() {
            binding = new Binding();
            // Each bound model property has its own handler that copies that value to the view.
            binding.Bind(nameof(ISmartTunerModel.SmartTunerChannels), OnSmartTunerChannelsChanged);
            binding.Bind(nameof(ISmartTunerModel.ShowSmartTunerTip), OnShowSmartTunerTipChanged);
            binding.Bind(nameof(ISmartTunerModel.CurrentChannelPosition), OnCurrentChannelPositionChanged);
            binding.Bind(nameof(ISmartTunerModel.SmartTunerDisplayState), OnSmartTunerDisplayStateChanged);
            binding.BindingSource = model;
            instanceHolder.Hold(binding);
        }

        protected void SetupView()
        {
            view.OnChangeTunerIndexIntent += OnChangeTunerIndexIntent;
            view.OnDisableTunerDisplayIntent += OnDisableTunerDisplayIntent;
            view.OnDisableTunerDisplayOptionsIntent += OnDisableTunerDisplayOptionsIntent;
            view.OnCloseSmartTunerIntent += OnCloseSmartTunerIntent;
            view.OnInfoToggle += OnInfoToggle;
            // Seeds the tip state directly, because the binding that keeps it in sync is only
            // created later by DoBinding.
            view.TunerOptionsAvailable = model.ShowSmartTunerTip;
        }

        private void OnChangeTunerIndexIntent(int fromIndex, int toIndex, SmartTunerOverlayChannelChangeFrom from)
        {
            // Only the target index is used; the model tunes by position, so fromIndex has no
            // effect here.
            model.SmartTuneChannelAtPosition(toIndex, from);
        }

        private void OnCloseSmartTunerIntent()
        {
            // Closing collapses only the current display, unlike OnDisableTunerDisplayIntent,
            // which also sets SmartTunerDisplay to false.
            model.SmartTunerDisplayState = SmartTunerDisplayState.Collapsed;
        }

        private void OnCurrentChannelPositionChanged()
        {
            UpdateTunerIndex();
        }

        private void OnDisableTunerDisplayIntent()
        {
            model.SmartTunerDisplay = false;
            model.SmartTunerDisplayState = SmartTunerDisplayState.Collapsed;
        }

        private void OnDisableTunerDisplayOptionsIntent()
        {
            // The acknowledgement is logged before the tip is switched off, and the tip binding
            // then updates TunerOptionsAvailable on the view.
            model.LogSmartTunerInfoGotIt();
            model.ShowSmartTunerTip = false;
        }

        private void OnInfoToggle(bool isVisible)
        {
            model.LogSmartTunerInfoToggleShowInfo(isVisible);
        }

        private void OnShowSmartTunerTipChanged()
        {
            view.TunerOptionsAvailable = model.ShowSmartTunerTip;
        }

        private void OnSmartTunerChannelsChanged()
        {
            UpdateAvailableChannels();
        }

        private void OnSmartTunerDisplayStateChanged()
        {
            // Only Collapsed hides the overlay; every other display state shows it.
            switch (model.SmartTunerDisplayState)
            {
                case SmartTunerDisplayState.Collapsed:
                    view.Hide();
                    break;
                default:
                    view.Show();
                    break;
            }
        }

        private void UpdateAvailableChannels()
        {
            view.SetAvailableChannels(model.SmartTunerChannels);
        }

        private void UpdateTunerIndex()
        {
            // The model's channel position is used directly as the view index, so both are assumed
            // to use the same order as SmartTunerChannels.
            view.TunerIndex = model.CurrentChannelPosition;
        }
    }
}
