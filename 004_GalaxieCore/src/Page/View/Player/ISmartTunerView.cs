/*
 * The smart tuner overlay can be shown and hidden, filled with the available channels, and keeps a
 * tuner index and an options flag. It raises events for the user's intents: changing the tuner
 * index, closing, disabling the display or its options, and toggling info.
 */
using System;
using System.Collections.Generic;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Player
{
    public interface ISmartTunerView : IViewHolder, IDisposable
    {
        /// <summary>
        /// Set-only link to the player view that supplies the smart tuner bottom position.
        /// </summary>
        IPlayerViewSmartTuner PlayerViewSmartTuner { set; }

        int TunerIndex { get; set; }
        
        bool TunerOptionsAvailable { get; set; }

        /// <summary>
        /// Carries two integers along with the source of the change.
        /// </summary>
        event Action<int, int, SmartTunerOverlayChannelChangeFrom> OnChangeTunerIndexIntent;

        event Action OnCloseSmartTunerIntent;

        event Action OnDisableTunerDisplayIntent;

        event Action OnDisableTunerDisplayOptionsIntent;
        
        event Action<bool> OnInfoToggle;

        void Hide();

        void SetAvailableChannels(IList<Channel> channels);

        void Show();
    }
}
