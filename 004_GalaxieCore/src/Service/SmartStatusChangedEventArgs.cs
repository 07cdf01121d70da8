/*
 * Event data for a smart-status change, carrying the affected channel.
 */
using System;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
    public class SmartStatusChangedEventArgs : EventArgs
    {
        public Channel Channel { get; set; }
    }
}
