/*
 * Builds the request for a page's structure, sending the session token and PageID unchanged, with
 * no check that the id is set.
 */
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the sections of a page; their items are asked separately.
    /// </summary>
    internal class GetPageStructureRequest : BaseRequest
    {
        /// <summary>
        /// Write-only from outside; GetData is its only reader.
        /// </summary>
        public virtual string PageID { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetPageStructure";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetPageStructureRequest
            {
                session_token = Token,
                page_id = PageID
            };
            return proto;
        }
    }
}
