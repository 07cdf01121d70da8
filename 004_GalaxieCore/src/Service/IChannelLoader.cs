/*
 * Disposable loader that fetches a Channel asynchronously by its id.
 */
using System;
using System.Threading.Tasks;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
    public interface IChannelLoader : IDisposable
    {
        Task<Channel> LoadChannel(string channelId);
    }
}
