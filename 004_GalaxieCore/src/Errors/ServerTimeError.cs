/*
 * Error carrying both the device's clock reading and the server's clock reading.
 */
using System;
using Communication.Galaxie;
using Communication.Galaxie.Model;

namespace Galaxie.Core.Errors
{
    public class ServerTimeError : Error
    {
        public DateTime DeviceTime { get; set; }
        
        public DateTime ServerTime { get; set; }
    }
}
