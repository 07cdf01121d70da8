/*
 * Models a programmer with biography, id, name and picture, each notifying only on change. Its
 * freshness check walks the requested data options and requires the single Picture to carry the
 * exact picture option asked for, failing at the first mismatch.
 */
using System.Runtime.CompilerServices;

namespace Galaxie.Core.Data.Model
{
    public class Programmer : DataModelExtension
    {
        private string biography;
        public string Biography
        {
            get => biography;
            internal set
            {
                if (value == biography) { return; }
                biography = value;
                NotifyPropertyChanged();
            }
        }

        private string id;
        public string Id 
        { 
            get => id;
            internal set
            {
                if (value == id) { return; }
                id = value;
                NotifyPropertyChanged();
            }
        }

        private string name;
        public string Name 
        { 
            get => name;
            internal set
            {
                if (value == name) { return; }
                name = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Only one picture is held, so only one picture variant can be satisfied at a time.
        /// </summary>
        private ImageData picture;
        public ImageData Picture
        {
            get => picture;
            internal set
            {
                if (Equals(value, picture)) { return; }
                picture = value;
                NotifyPropertyChanged();
            }
        }

        internal override bool IsUpToDate(System.Collections.Generic.IEnumerable<Communication.Galaxie.DataOption> dataOptions)
        {
            // Starts true, so options the switch ignores leave the result true, and an empty
            // option list returns true.
            var isUpToDate = true;

            // Fait toutes les evaluations possible
            foreach (var dataOption in dataOptions)
            {
                switch (dataOption)
                {
                    case Communication.Galaxie.DataOption.ProgrammerPicture:
                        // Example: requesting ProgrammerPictureBig while Picture.Id is
                        // ProgrammerPictureThumbnail returns false. Requesting both
                        // ProgrammerPicture and ProgrammerPictureBig always returns false, since
                        // Picture.Id holds one value.
                        isUpToDate = Picture != null
                            && Communication.Galaxie.DataOption.ProgrammerPicture == Picture.Id;
                        break;
                    case Communication.Galaxie.DataOption.ProgrammerPictureBig:
                        isUpToDate = Picture != null 
                            && Communication.Galaxie.DataOption.ProgrammerPictureBig == Picture.Id;
                        break;
                    case Communication.Galaxie.DataOption.ProgrammerPictureThumbnail:
                        isUpToDate = Picture != null 
                            && Communication.Galaxie.DataOption.ProgrammerPictureThumbnail == Picture.Id;
                        break;
                    
                }

                // Stops at the first failing option, so later options are not evaluated.
                if (isUpToDate == false) { return false; }
            }
            return true;
        }
    }
}
