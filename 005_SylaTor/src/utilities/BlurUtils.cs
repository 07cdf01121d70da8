/*
 * Produces a blurred, recoloured and faded copy of a bitmap in up to three steps: enlarge small
 * images, blur, then apply one colour matrix. Each step replaces the working bitmap, and the
 * replaced one is recycled unless it is the caller's original, which this method never recycles.
 * On any exception it logs the error, frees the current intermediate bitmap and returns null.
 */
using System;
using Android.Graphics;
using Android.Renderscripts;
using Stingray.UI.Android.API.Utils;
using Stingray.UI.Logging;
using BitmapConfig = Android.Graphics.Bitmap.Config;

namespace SylaTor.utilities
{
    public class BlurUtils
    {
        public static Bitmap BlurBitmap(BgConfig bgConfig, Bitmap original)
        {
            Bitmap result = null;
            try
            {
                result = original;

                // Images whose longest side is under SmallCacheMinRes are scaled up to exactly
                // that length, keeping their aspect ratio. With 400, a 200x100 bitmap gets factor
                // 2 and becomes 400x200; larger images pass through unchanged.
                if (bgConfig.UseSmallCache && bgConfig.SmallCacheMinRes > 0)
                {
                    var longestSide = Math.Max(result.Width, result.Height);
                    if (longestSide < bgConfig.SmallCacheMinRes)
                    {
                        var factor = bgConfig.SmallCacheMinRes / (float) longestSide;
                        var fwidth = (int) Math.Round(result.Width * factor);
                        var fheight = (int) Math.Round(result.Height * factor);
                        var scaledDown = Bitmap.CreateScaledBitmap(result, fwidth, fheight, true);
                        if (original != result && result != scaledDown)
                        {
                            result.Recycle();
                            result.Dispose();
                        }

                        result = scaledDown;
                    }
                }

                if (bgConfig.BlurRadius > 0)
                {
                    // Uses the RenderScript blur when a RenderScript has been set on the config,
                    // and otherwise the bitmap extension blur into ARGB_8888.
                    var blurred = bgConfig.RenderScript is { } renderScript 
                        ? BitmapUtils.Blur(renderScript, result, bgConfig.BlurRadius)
                        : result.Blur(bgConfig.BlurRadius, BitmapConfig.Argb8888);
                    if (original != result && result != blurred)
                    {
                        result.Recycle();
                        result.Dispose();
                    }

                    result = blurred;
                }

                // Saturation is applied first, then the alpha matrix scales only the alpha
                // channel. With Alpha 0.35, a fully opaque pixel ends at about 35% opacity.
                var colorMatrix = new ColorMatrix();
                colorMatrix.SetSaturation(bgConfig.Saturation);

                var alphaMatrix = new ColorMatrix();
                alphaMatrix.SetScale(1f, 1f, 1f, bgConfig.Alpha);

                colorMatrix.PostConcat(alphaMatrix);

                var colorFilter = new ColorMatrixColorFilter(colorMatrix);
                var filtered = result.ApplyColorFilter(colorFilter);

                if (original != result && result != filtered)
                {
                    result.Recycle();
                    result.Dispose();
                }

                result = filtered;

                return result;
            }
            catch (Exception ex)
            {
                Logs.Error(ex.ToString(), "galaxie_ui");

                try
                {
                    if (result != null && result != original)
                    {
                        result.Recycle();
                        result.Dispose();
                    }
                }
                catch (Exception)
                {
                    // Whatever ...
                }
            }

            return null;
        }

        /// <summary>
        /// Decided solely by the config's RenderScriptBlurEnabled flag; the caller must still
        /// supply the RenderScript itself.
        /// </summary>
        public static bool CanBlurWithRenderScript(BgConfig bgConfig)
        {
            return bgConfig.RenderScriptBlurEnabled;
        }
    }
}
