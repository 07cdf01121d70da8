/*
 * Copies a contact-us category's key and text from the protobuf message into a new model object,
 * with no other conversion.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser
{
    internal class ContactUsCategory
    {
        public virtual Communication.Galaxie.Model.ContactUsCategory Parse(GContactUsCategory proto)
        {
            return new Communication.Galaxie.Model.ContactUsCategory()
            {
                Key = proto.key,
                Text = proto.text
            };
        }
    }
}
