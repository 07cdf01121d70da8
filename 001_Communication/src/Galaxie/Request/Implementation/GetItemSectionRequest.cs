/*
 * Builds the request for the items of one page section. The page id and section id are copied
 * unchanged beside the session token, and neither is checked here, so an unset id goes into the
 * message as null.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the items of one section of a page.
    /// </summary>
    internal class GetItemSectionRequest : BaseRequest
    {
        public virtual string PageID { private get; set; }
        public virtual string SectionID { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetItemSection";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetItemSectionRequest
            {
                session_token = Token,
                page_id = PageID,
                section_id = SectionID
            };
            return proto;
        }
    }
}
