/*
 * Parses an invalid-channel error. FillModel from BaseError runs on the new model first; then each
 * reported channel id is appended to the model's ChannelIds.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser
{
    internal class InvalidChannelError : BaseError
    {
        public override global::Communication.Galaxie.Model.Error Parse(GError proto)
        {
            Communication.Galaxie.Model.InvalidChannelError model = new global::Communication.Galaxie.Model.InvalidChannelError();
            FillModel(proto, model);
            // The null-conditional yields null when the detail message is absent, so the copy loop
            // is skipped and ChannelIds stays as created.
            var protoInvalidChannel = proto.invalid_channel_id_detail?.channel_id;
            var modelInvalidChanneled = model.ChannelIds;
            if (protoInvalidChannel != null)
            {
                foreach (var invalidChannelId in protoInvalidChannel)
                {
                    modelInvalidChanneled.Add(invalidChannelId);
                }
            }

            return model;
        }
    }
}
