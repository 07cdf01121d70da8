/*
 * Holds an identifier and display name for one cast device.
 */
namespace Galaxie.Core.Cast
{
    public class CastDeviceItem
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
