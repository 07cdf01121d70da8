using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Reads the button of a provider splash screen; a splash screen without one has none.
    /// </summary>
    internal class ButtonProperties
    {
        public virtual Model.ButtonProperties Parse(GButtonProperties proto)
        {
            if (proto == null)
            {
                return null;
            }
            return new Model.ButtonProperties
            {
                Text = proto.text,
                TextColor = proto.text_color,
                BackgroundColor = proto.background_color
            };
        }
    }
}
