/*
 * Builds a pre-authorized offer from an image plus yes and no button details; each button is
 * parsed by its own ButtonDetails parser.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser
{
    internal class PreAuthorizedOffer
    {
        public virtual global::Communication.Galaxie.Model.PreAuthorizedOffer Parse(GPreauthorizedOfferImageWithDetails proto)
        {
            global::Communication.Galaxie.Model.PreAuthorizedOffer preAuthorizedOffer = new global::Communication.Galaxie.Model.PreAuthorizedOffer();
            var image = new Image().Parse(proto.image);
            // The offer takes its Id from the parsed image's data option, and Provider adds each
            // offer to its collection under this Id.
            preAuthorizedOffer.Id = image.Id;
            preAuthorizedOffer.Image = image;
            preAuthorizedOffer.ButtonYes = new ButtonDetails().Parse(proto.button_yes);
            preAuthorizedOffer.ButtonNo = new ButtonDetails().Parse(proto.button_no);
            return preAuthorizedOffer;
        }
    }
}
