/*
 * Bit flags for retry causes; combine them with |, and All sets the four bits, value 15.
 */
using System;

namespace Communication.Galaxie.Request
{
    [Flags]
    public enum RetryType
    {
        None = 0,
        HttpTimeout = 1 << 0,
        HttpFailed = 1 << 1,
        Dynamo = 1 << 2,
        UnknownError = 1 << 3,
        All = (HttpTimeout | HttpFailed | Dynamo | UnknownError)
    }
}
