/*
 * Puts a contact form and the session token into a ContactUsRequest. The form holds the email,
 * name, comment, category key and client version. All five have private getters, so the caller
 * sets them and GetData copies them as given, with no checks.
 */
namespace Communication.Galaxie.Request.Implementation
{
	internal class ContactUs : BaseRequest
	{
        public virtual string CategoryKey { private get; set; }
        public virtual string ClientVersion { private get; set; }
		public virtual string Comment { private get; set; }
        public virtual string Email { private get; set; }
        public virtual string Name { private get; set; }

		public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "ContactUs";

		public override SequentialType SequentialType => Request.SequentialType.NotSequential;

		public override ProtoBuf.IExtensible GetData()
		{
			return new com.cyrodor.galaxie.api.proto.ContactUsRequest
			{
				user_email = Email,
				user_name = Name,
				user_comment = Comment,
				category_key = CategoryKey,
				client_version = ClientVersion,
				session_token = Token
			};
		}
	}
}
