/*
 * Turns the callback-based remote query for auto-detected providers into a Task. The query is
 * keyed by the IP address and SIM carrier name from app settings. The task completes with the
 * first provider in the returned list, or fails with a GalaxieRequestException carrying the remote
 * error.
 */
using System;
using System.Linq;
using Communication.Exceptions;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Service;

namespace Galaxie.Core.Command
{
    /// <inheritdoc cref="IAutoDetectedProviderLoader" />
    internal sealed class AutoDetectedProviderLoader : IAutoDetectedProviderLoader
    {
        private readonly IAppSettings appSettings;

        private readonly IRemoteQuery remoteQuery;

        public AutoDetectedProviderLoader(IRemoteQuery remoteQuery, IAppSettings appSettings)
        {
            this.remoteQuery = remoteQuery ?? throw new ArgumentNullException("remoteQuery");
            this.appSettings = appSettings ?? throw new ArgumentNullException("appSettings");
        }

        /// <summary>
        /// Starts the remote query, attaches success and failure handlers, and returns the task at
        /// once. TrySet calls are used so that if a second outcome arrives, it is ignored rather
        /// than throwing.
        /// </summary>
        public System.Threading.Tasks.Task<Provider> Load()
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<Provider>();
            var promise = remoteQuery.GetAutoDetectedProviderList(appSettings.IPAddress, appSettings.SimCarrierName);

            promise.OnThen +=
                delegate (ProviderListCollection collection)
                {
                    // An empty provider list is not an error. FirstOrDefault yields null, so the
                    // task completes successfully with a null provider.
                    Provider provider = collection.AllProviders.FirstOrDefault();
                    tcs.TrySetResult(provider);
                };
            promise.OnOtherwise +=
                delegate (Communication.Galaxie.Model.Error error)
                {
                    tcs.TrySetException(new GalaxieRequestException(error));
                };
            return tcs.Task;
        }
    }
}
