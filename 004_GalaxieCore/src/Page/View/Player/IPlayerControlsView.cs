/*
 * The player control buttons: handlers for play, like, share, skip, fine tune and smart tuner, and
 * a ButtonState for each control. It also covers the skip count, the smart tuner position, the
 * play or stop display, and button layout by account feature state.
 */
using System;
using Galaxie.Core.Constant;
using Communication.Segment.SegmentLogs;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.Player
{
    public interface IPlayerControlsView : IViewHolder, IDisposable
    {
        /// <summary>
        /// The actions are set-only: callers assign handlers but cannot read them back.
        /// </summary>
        System.Action FineTuneAction { set; }

        /// <summary>
        /// Unlike the other actions, the like handler is passed an IUIElement.
        /// </summary>
        System.Action<IUIElement> LikeAction { set; }

        System.Action PlayAction { set; }
        
        Action ShareAction { set; }

        Action SkipAction { set; }

        System.Action SmartTunerAction { set; }

        void SetCanShare(ButtonState canShare);
        
        void SetCanSkip(ButtonState canSkip);

        void SetCanSmartTune(ButtonState canSmartTune);

        void SetFineTuneButton(ButtonState canFineTune);

        /// <summary>
        /// The count is nullable, so null is a separate case from zero skips.
        /// </summary>
        void SetNumberOfSkips(int? numberOfSkips);

        void SetLikeButtonState(ButtonState canLike);

        void SetSmartTunerPosition(int smartTunerPosition);

        void ShowPlay();

        void ShowStop();

        void UpdateButtonPosition(AccountFeatureState playerModelFeaturesState);
    }
}
