/*
 * Supplies the HeaderInfo that AppServerFactory puts into each batch log payload.
 */
using MobileAPI.Model;

namespace Communication.AppServer
{
    public interface IAppServerHeaders
    {
        HeaderInfo HeaderInfo { get; }
    }
}
