/*
 * A login parameter variant for guest mode. FillProto copies the stored unique guest ID into a
 * newly created guest-mode block on the login request.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal class LogOnGuestModeParameter : LogOnParameter
    {
        public string UniqueGuestID { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.guest_mode_login_parameters = new GGuestModeLoginParameters()
            {
                unique_guest_id = UniqueGuestID
            };
        }
    }
}
