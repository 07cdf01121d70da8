/*
 * A dialog service with one method for free and one for paid limited feature types.
 */
using Communication.Segment.SegmentLogs;

namespace Galaxie.Core.Page.Dialog
{
    public interface ILimitedFeatureDialog
    {
        void ShowFreeFeatureDialog(LimitedFreeFeatureType type);
        void ShowPaidFeatureDialog(LimitedPaidFeatureType type);
    }
}
