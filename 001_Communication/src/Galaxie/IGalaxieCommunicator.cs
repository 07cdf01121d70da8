/*
 * Sends a BaseRequest asynchronously and yields the DataModel that comes back.
 */
using Communication.Galaxie.Model;
using Communication.Galaxie.Request;
using System.Threading.Tasks;

namespace Communication.Galaxie
{
    public interface IGalaxieCommunicator
    {
        Task<DataModel> SendAsync(BaseRequest request);
    }
}
