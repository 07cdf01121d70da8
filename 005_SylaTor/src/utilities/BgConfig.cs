/*
 * Holds the blur settings BlurUtils reads; AndroidBackgroundManager overwrites Alpha and
 * Saturation before each blur, while the other values stay at their initializers.
 */
using Android.Renderscripts;

namespace SylaTor.utilities
{
    public class BgConfig
    {
        public bool RenderScriptBlurEnabled { get; }
        public RenderScript RenderScript { get; set; }
        public int BlurRadius { get; } = 10;
        public int SmallCacheMinRes { get; } = 400;
        public bool UpdateOnRedraw { get; } = true;

        public bool UseSmallCache { get; } = true;
        public float Alpha { get; set; } = 0.2f;
        public float Saturation { get; set; } = 0.8f;
    }
}
