using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Reads the colours of a yes or no button of a pre-authorized offer.
    /// </summary>
    internal class ButtonDetails
    {
        public virtual Model.ButtonDetails Parse(GButtonProperties proto)
        {
            return new Model.ButtonDetails
            {
                BackgroundColor = proto.background_color,
                TextColor = proto.text_color
            };
        }
    }
}
