namespace Galaxie.Core.PlayerHelper
{
    /// <summary>
    /// A static class that stores the logic for the animations' ranges in the player,
    /// for alpha and translation variations.
    /// </summary>
    public static class PlayerTabletAnimsHelper
    {
        /// <summary>
        /// Handles the alpha logic for the content elements of the player:
        /// Upper controls, cover container and lower controls
        /// </summary>
        /// <returns>The transparency ratio for the content elements.</returns>
        /// <param name="ratio">Input ratio, from 0 to 1.</param>
        public static float GetContentElementsAlpha(float ratio)
        {
            // Fades in over the second half: a ratio of 0.75 gives an alpha of 0.5.
            return ComputeFactor(
                ratio,
                minRatio: .5f,
                minRatioFactor: 0,
                maxRatio: 1,
                maxRatioFactor: 1);
        }

        /// <summary>
        /// Handles the alpha logic for the footer elements of the player:
        /// Time seekbar and labels, toast icons, lower controls
        /// </summary>
        /// <returns>The transparency ratio for the footer elements.</returns>
        /// <param name="ratio">Input ratio, from 0 to 1.</param>
        public static float GetFooterElementsAlpha(float ratio)
        {
            // Fades out as the ratio rises, fully visible up to 0.2 and hidden from 0.7 on; a
            // ratio of 0.45 gives 0.5.
            return ComputeFactor(
                ratio,
                minRatio: .2f,
                minRatioFactor: 1,
                maxRatio: .7f,
                maxRatioFactor: 0);
        }

        /// <summary>
        /// Hidden until 0.7, then fades in to fully visible at 1; a ratio of 0.85 gives 0.5.
        /// </summary>
        public static float GetFooterTimeLabelsAlpha(float ratio)
        {
            return ComputeFactor(
                ratio,
                minRatio: 0.7f,
                minRatioFactor: 0,
                maxRatio: 1,
                maxRatioFactor: 1);
        }

        /// <summary>
        /// Handles the Y position logic for Footer translation
        /// </summary>
        public static float GetFooterTransitionYFactor(float ratio)
        {
            // Moves only over the last third of the range; a ratio of about 0.833 gives 0.5.
            return ComputeFactor(
                ratio,
                minRatio: 0.667f,
                minRatioFactor: 0,
                maxRatio: 1,
                maxRatioFactor: 1);
        }

        /// <summary>
        /// Linear ramp from minRatioFactor to maxRatioFactor between the two ratios, held at the
        /// end value outside them; maxRatio must be above minRatio or the division is by zero or
        /// negative.
        /// </summary>
        private static float ComputeFactor(
            float ratio,
            float minRatio,
            float minRatioFactor,
            float maxRatio,
            float maxRatioFactor)
        {
            if (ratio <= minRatio)
            {
                return minRatioFactor;
            }

            if (ratio >= maxRatio)
            {
                return maxRatioFactor;
            }

            // variation between 0 and 1:
            var factor = (ratio - minRatio) / (maxRatio - minRatio);

            // variation between minRatioFactor and maxRatioFactor:
            return (1 - factor) * minRatioFactor + factor * maxRatioFactor;
        }
    }
}
