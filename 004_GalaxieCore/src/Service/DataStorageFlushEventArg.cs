/*
 * Event arguments carrying one settable flag, IsFullFlush, for subscribers to read.
 */
using System;
namespace Galaxie.Core.Service
{
    class DataStorageFlushEventArg : EventArgs
    {
        public bool IsFullFlush { get; set; }
    }
}
