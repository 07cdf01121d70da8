/*
 * Requests carousel items for a language and a client app. Both values go inside a GRequestContext
 * rather than into top-level fields. IsSessionDependant is false and no session token is sent, and
 * both properties are copied as set, with no check.
 */
namespace Communication.Galaxie.Request.Implementation
{
    internal class GetCarouselItemsRequest : BaseRequest
    {
		public override Exclusivity Exclusivity => Request.Exclusivity.None;

		public override bool IsSessionDependant => false;

        public override string Path => "GetCarouselItems";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public string ClientApp { get; set; }

        public string Language { get; set; }

        public override ProtoBuf.IExtensible GetData()
        {
            return new com.cyrodor.galaxie.api.proto.GetCarouselItemsRequest
            {
                request_context = new com.cyrodor.galaxie.api.proto.GRequestContext
                {
                    language_code = Language,
                    client_app = ClientApp
                }
            };
        }
    }
}
