/*
 * Builds the password reset request from an e-mail address, a language tag and a product name; it
 * carries no session token and marks itself as not depending on a session.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks the server to send a password reset to the user's e-mail; no session is needed.
    /// </summary>
    internal class UserForgotPassword : BaseRequest
    {
        public virtual string Language { private get; set; }
        public virtual string Product { private get; set; }
        public virtual string Email { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        /// <summary>
        /// Matches GetData, which sets no session_token.
        /// </summary>
        public override bool IsSessionDependant => false;

        public override string Path => "UserForgotPassword";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            // The e-mail goes in the username field, and the product name is wrapped in its own
            // GProduct message.
            return new GalaxieApi.UserForgotPasswordRequest
            {
                username = Email,
                language_tag = Language,
                product = new GalaxieApi.GProduct { name = Product }
            };
        }
    }
}
