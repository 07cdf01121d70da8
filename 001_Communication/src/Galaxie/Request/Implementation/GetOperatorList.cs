/*
 * Builds the request for the provider list without a session: it marks itself as not
 * session-dependent and sends only the language code, the converted platform and any data options,
 * with no session token in the message.
 */
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the providers; no session is needed.
    /// </summary>
    internal class GetOperatorList : BaseRequest
    {
        public virtual string Language { private get; set; }
        public virtual PlatformType Platform { private get; set; }
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override bool IsSessionDependant => false;

        public override string Path => "GetOperatorList";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            // Language is copied as given, with no check, so a null or empty value goes into
            // language_code unchanged.
            var proto = new GalaxieApi.GetOperatorListRequest
            {
                language_code = Language,
                platform = ProtobufUtil.ToProtoPlatform(Platform)
            };
            // Null DataOptions adds no entries.
            if (DataOptions != null)
            {
                foreach (var option in DataOptions)
                {
                    proto.data_option.Add(ProtobufUtil.ToProtoDataOption(option));
                }
            }
            return proto;
        }
    }
}
