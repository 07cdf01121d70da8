/*
 * Requests a device-transfer channel id token with a message that carries only the session token,
 * with no exclusivity and no sequencing.
 */
namespace Communication.Galaxie.Request.Implementation
{
	internal class GetDeviceTransferChannelIdToken : BaseRequest
	{
		public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetDeviceTransferChannelIdToken";

		public override SequentialType SequentialType => Request.SequentialType.NotSequential;

		public override ProtoBuf.IExtensible GetData()
		{
			return new com.cyrodor.galaxie.api.proto.GetDeviceTransferChannelIdTokenRequest
			{
				session_token = Token
			};
		}
	}
}
