/*
 * A login parameter variant that carries no data. It only attaches an empty user-device block to
 * the login request.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal class LogOnUserDeviceParameter : LogOnParameter
    {
        public override void FillProto(ref LoginRequest proto)
        {
            proto.user_device_login_parameters = new GUserDeviceLoginParameters();
        }
    }
}
