namespace Galaxie.Core.Auto
{
    /// <summary>
    /// Tells whether the app runs in a car (Android Auto), where autoplay is left to the car.
    /// </summary>
    public interface IAutoHelper
    {
        bool ConnectedToAuto { get; }

        bool PreventsAutoplay { get; }
    }
}
