/*
 * Contract, implemented by AppServerFactory, for obtaining an API accessor typed as TApiInterface.
 */
using MobileAPI.Client;

namespace Communication.AppServer
{
    public interface IAppServerFactory
    {
        TApiInterface GetApi<TApiInterface, TApi>() where TApiInterface : IApiAccessor where TApi : TApiInterface, new();
    }
}
