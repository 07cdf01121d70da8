/*
 * Layout sizes: standard, double width, or full-screen image (2).
 */
namespace Communication.Galaxie
{
    public enum CustomDimension
    {
        Standard,
        DoubleWidth,
        ImageFullScreen = 2
    }
}
