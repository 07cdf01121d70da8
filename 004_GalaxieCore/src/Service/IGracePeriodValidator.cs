/*
 * Grace period steps: marking it started, showing its message, and starting a watermark grace
 * period that returns a value-less Promise.
 */
using Stingray.UI.Utils;

namespace Galaxie.Core.Service
{
    public interface IGracePeriodValidator
    {
        void GracePeriodStarted();

        void ShowGracePeriodMessage();

        Promise<StingrayVoid, StingrayVoid> StartWatermarkGracePeriod();
    }
}
