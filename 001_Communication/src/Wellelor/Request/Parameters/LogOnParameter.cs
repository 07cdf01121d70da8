/*
 * The abstract base for login variants, which override FillProto to populate a LoginRequest.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal abstract class LogOnParameter
    {
        public abstract void FillProto(ref LoginRequest proto);
    }
}
