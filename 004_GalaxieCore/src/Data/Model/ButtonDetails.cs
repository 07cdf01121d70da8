/*
 * Holds a button's background and text colors as plain strings, kept as they were given, on a
 * model that notifies listeners when either one changes.
 */
namespace Galaxie.Core.Data.Model {
    public class ButtonDetails : DataModelExtension {

        private string backgroundColor;
        private string textColor;

        public string BackgroundColor {
            get => backgroundColor;
            internal set {
                // Assigning the same string again is ignored, so no change notification is raised.
                if (value == backgroundColor) {
                    return;
                }
                backgroundColor = value;
                NotifyPropertyChanged(nameof(BackgroundColor));
            }
        }

        public string TextColor {
            get => textColor;
            internal set {
                if (value == textColor) {
                    return;
                }
                textColor = value;
                NotifyPropertyChanged(nameof(TextColor));
            }
        }

    }

}
