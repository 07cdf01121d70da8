/*
 * Copies the share text and URL from a share-text response into a ShareText model.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser
{
    internal class ShareText
    {
        public virtual Model.ShareText Parse( GetShareTextResponse proto )
        {
            var model = new Model.ShareText
            {
                Text = proto.share_text,
                Url = proto.url
            };
            return model;
        }
    }
}
