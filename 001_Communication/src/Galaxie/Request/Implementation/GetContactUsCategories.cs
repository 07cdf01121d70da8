/*
 * Builds the request for the contact-us categories; it carries only the session token from the
 * base class and takes no options, and each GetData call makes a new message.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the contact-us categories.
    /// </summary>
    internal class GetContactUsCategories : BaseRequest
    {
        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetContactUsCategories";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetContactUsCategoriesRequest
            {
                session_token = Token
            };
            return proto;
        }
    }
}
