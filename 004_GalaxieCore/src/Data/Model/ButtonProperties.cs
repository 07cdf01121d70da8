/*
 * Describes how to style a button: its colors, border, corner rounding, text and font. Each
 * styling value has a matching Is…Specified flag that tells whether it was given. These
 * auto-properties are publicly settable and raise no change notification.
 */
using Stingray.UI.Graphic;

namespace Galaxie.Core.Data.Model {

    public class ButtonProperties : DataModelExtension {

        public Color BackgroundColor { get; set; }
        
        public Color BorderColor { get; set; }
        
        public int BorderWidth { get; set; }
        
        /// <summary>
        /// Each flag marks whether its paired value was provided. Without the flag, an unset value
        /// would look the same as its default, such as a border width of zero.
        /// </summary>
        public bool IsBackgroundColorSpecified { get; set; }
        
        public bool IsBorderColorSpecified { get; set; }
        
        public bool IsBorderWidthSpecified { get; set; }
        
        public bool IsRoundedSpecified { get; set; }
        
        public bool IsTextColorSpecified { get; set; }
        
        public bool IsTextFontSizeSpecified { get; set; }
        
        public bool IsTextFontTypeSpecified { get; set; }
        
        public bool IsTextSpecified { get; set; }
        
        public bool Rounded { get; set; }
        
        public string Text { get; set; }
        
        public Color TextColor { get; set; }
        
        public int TextFontSize { get; set; }
        
        public string TextFontType { get; set; }

    }

}
