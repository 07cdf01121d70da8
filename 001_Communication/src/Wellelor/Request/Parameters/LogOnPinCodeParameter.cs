/*
 * A login parameter variant whose FillProto copies the stored PIN code into a newly created
 * PIN-code block on the given login request.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal class LogOnPinCodeParameter : LogOnParameter
    {
        public string PinCode { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.pin_code_login_parameters = new GPinCodeLoginParameters()
            {
                pin_code = PinCode
            };
        }
    }
}
