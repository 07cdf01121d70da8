/*
 * Bit flags for channels, combinable with |; None is 0 and Exclusive is 1.
 */
using System;

namespace Communication.Galaxie
{
    [Flags]
    public enum ChannelQualifiers : int
    {
        None = 0,
        Exclusive = 1
    }
}
