/*
 * The abstract base for refresh variants, which override FillProto to populate a
 * LoginRefreshRequest.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal abstract class RefreshParameter
    {
        public abstract void FillProto(ref LoginRefreshRequest proto);
    }
}
