/*
 * Builds a privacy policy request that needs no session: it reports no session dependence and
 * sends the language code, the converted platform and the product name in place of a token.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the privacy policy of a product before a session exists.
    /// </summary>
    internal class GetPrivacyPolicyWithoutSession : BaseRequest
    {
        public virtual string Language { private get; set; }
        public virtual PlatformType Platform { private get; set; }
        public virtual string Product { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override bool IsSessionDependant => false;

        public override string Path => "GetPrivacyPolicyWithoutSession";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            // Built and returned directly; language and product are copied with no check, so unset
            // values stay null in the message.
            return new GalaxieApi.GetPrivacyPolicyWithoutSessionRequest
            {
                language_code = Language,
                platform = ProtobufUtil.ToProtoPlatform(Platform),
                product_name = Product
            };
        }
    }
}
