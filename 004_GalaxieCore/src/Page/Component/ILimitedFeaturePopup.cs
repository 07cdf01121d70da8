/*
 * Contract for showing the popup for a limited free feature or a limited paid feature.
 */
using Communication.Segment.SegmentLogs;

namespace Galaxie.Core.Page.Component
{
    public interface ILimitedFeaturePopup
    {
        void ShowFreeFeaturePopup(LimitedFreeFeatureType type);
        void ShowPaidFeaturePopup(LimitedPaidFeatureType type);
    }
}
