/*
 * Codes tagging microphone and camera permission requests; None means no request.
 */
namespace SylaTor
{
    public enum IntentRequestCode
    {
        None,
        PermissionRequestMicrophone = 1016,
        PermissionRequestCamera = 1017
    }
}
