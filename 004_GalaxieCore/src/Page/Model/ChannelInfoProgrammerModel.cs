/*
 * Exposes a channel's programmer biography, name and picture as bindable properties. DoBindings
 * connects each one to a "Programmer.*" path, and each binding callback writes the new value
 * through a private setter. A setter raises a change notification only when the value actually
 * differs.
 */
using Galaxie.Core.Data;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Resources;
using Stingray.UI.Utils;
using System;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.Model
{
    public class ChannelInfoProgrammerModel: ChannelInfoBaseModel
    {
        #region Constants

        public const string ID = "ChannelInfoProgrammerModel";

        #endregion
        public ChannelInfoProgrammerModel(IUIThreadQueue uiThread) : base(uiThread)
        {
        }

        #region Properties

        public override string ModelId => ID;

        private string programmerBiography;

        /// <summary>
        /// Only the Programmer.Biography binding in DoBindings writes this, because the setter is
        /// private.
        /// </summary>
        public string ProgrammerBiography
        {
            get => programmerBiography;
            private set
            {
                // A null biography from the binding is compared and stored like any other value.
                if (string.Equals(value, programmerBiography)) return;
                programmerBiography = value;
                NotifyPropertyChanged(nameof(ProgrammerBiography));
            }
        }

        private string programmerName;

        public string ProgrammerName
        {
            get => programmerName;
            private set
            {
                if (string.Equals(value, programmerName)) return;
                programmerName = value;
                NotifyPropertyChanged(nameof(ProgrammerName));
            }
        }

        private ImageData programmerPicture;

        public ImageData ProgrammerPicture
        {
            get => programmerPicture;
            private set
            {
                // object.Equals is used because ImageData is not a string; it also handles either
                // side being null.
                if (object.Equals(value, programmerPicture)) return;
                programmerPicture = value;
                NotifyPropertyChanged(nameof(ProgrammerPicture));
            }
        }

        #endregion Properties
        /// <summary>
        /// Each ChainBind callback ignores the old value and assigns the new one. Because the
        /// setters skip equal values, re-delivering an unchanged name, biography or picture raises
        /// no PropertyChanged.
        /// </summary>
        protected override void DoBindings(Binding binding)
        {
            binding.ChainBind<string>("Programmer.Biography", (oldBiography, newBiography) => { ProgrammerBiography = newBiography; });
            binding.ChainBind<string>("Programmer.Name", (oldName, newName) => { ProgrammerName = newName; });
            binding.ChainBind<ImageData>("Programmer.Picture", (oldPicture, newPicture) => { ProgrammerPicture = newPicture; });
        }
    }


}
