/*
 * Turns channel promises from IRemoteQuery into Tasks and keeps only the latest load alive.
 * Starting a new load, or disposing, cancels the previous task.
 */
using System;
using System.Threading.Tasks;
using Communication.Exceptions;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;

namespace Galaxie.Core.Service
{
  using ChannelError = Communication.Galaxie.Model.Error;

  internal class ChannelLoader : IChannelLoader
  {
    private TaskCompletionSource<Channel> currentTaskSource;

    private readonly IRemoteQuery remoteQuery;

    public ChannelLoader(IRemoteQuery remoteQuery)
    {
      this.remoteQuery = remoteQuery ?? throw new ArgumentNullException("remoteQuery");
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    public Task<Channel> LoadChannel(string channelId)
    {
      // Once the old task is cancelled, later results for that request go through TrySetResult or
      // TrySetException and have no effect.
      currentTaskSource?.TrySetCanceled();
      var tsc = new TaskCompletionSource<Channel>();
      currentTaskSource = tsc;
      Promise<Channel, ChannelError> promise=remoteQuery.GetChannel(channelId);
      promise.OnThen += delegate(Channel channel)
      {
        tsc.TrySetResult(channel);
      };
      promise.OnOtherwise += delegate(ChannelError error)
      {
          // Failures surface as a GalaxieRequestException that wraps the communication error.
          tsc.TrySetException(new GalaxieRequestException(error));
      };
      return tsc.Task;
    }

    protected virtual void Dispose(Boolean disposing)
    {
      if (disposing)
      {
        currentTaskSource?.TrySetCanceled();
        currentTaskSource = null;
      }
    }
  }
}
