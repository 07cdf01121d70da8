using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// An error that names the channels the server did not accept.
    /// </summary>
    public class InvalidChannelError : Error
    {
        public IList<string> ChannelIds { get; } = new List<string>();
    }
}
