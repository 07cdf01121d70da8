/*
 * Models a pre-authorized offer prompt: yes and no button details, an image, and the data option
 * identifying the offer. All setters are internal and notify only on change.
 */
using Communication.Galaxie;
using System.Runtime.CompilerServices;

namespace Galaxie.Core.Data.Model
{
    public class PreAuthorizedOffer : DataModelExtension
    {
        private ButtonDetails buttonNo;
        public ButtonDetails ButtonNo
        {
            get => buttonNo;
            internal set
            {
                // Static Equals treats two nulls as equal and otherwise defers to ButtonDetails
                // equality, so an equal replacement raises no notification.
                if (Equals(value, buttonNo)) { return; }
                buttonNo = value;
                NotifyPropertyChanged();
            }
        }

        private ButtonDetails buttonYes;
        public ButtonDetails ButtonYes
        { 
            get => buttonYes;
            internal set
            {
                if (Equals(value, buttonYes)) { return; }
                buttonYes = value;
                NotifyPropertyChanged();
            }
        }

        private DataOption id;
        public DataOption Id
        {
            get => id;
            internal set
            {
                // DataOption is compared with ==, so assigning the same option again is ignored.
                if (value == id) { return; }
                id = value;
                NotifyPropertyChanged();
            }
        }

        private ImageData imageData;
        public ImageData ImageData
        {
            get => imageData;
            internal set
            {
                if (Equals(value, imageData)) { return; }
                imageData = value;
                NotifyPropertyChanged();
            }
        }
    }
}
