/*
 * Puts a QR pairing code and the session token into an AuthenticateDeviceQrCodeRequest, and the
 * request is not sequenced.
 */
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
	internal class AuthenticateDeviceQrCode : BaseRequest
	{
		/// <summary>
		/// The getter is private, so only GetData reads the code after the caller sets it.
		/// </summary>
		public virtual string PairingCode { private get; set; }

		public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override string Path => "AuthenticateDeviceQrCode";

		public override SequentialType SequentialType => Request.SequentialType.NotSequential;

		public override ProtoBuf.IExtensible GetData()
		{
			return new AuthenticateDeviceQrCodeRequest
			{
				session_token = Token,
                qr_code = PairingCode
				
			};
		}
	}
}
