/*
 * Models a music genre category that may have a vibe code. Its freshness check walks the requested
 * data options and fails at the first one the cached genre cannot satisfy. The channel option
 * needs at least one channel, with each channel up to date. Each requested icon variant must be
 * among the loaded icon images.
 */
using Communication.Galaxie;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Galaxie.Core.Data.Model
{
    public class Genre : Category
    {
        public const string KIND = "Genre";

        private string vibeCode;

        public Genre()
        {
            Kind = KIND;
        }

        /// <summary>
        /// True when a vibe code is set; an empty string counts the same as no vibe channels.
        /// </summary>
        public bool HasVibeChannels => !string.IsNullOrEmpty(VibeCode);

        public string VibeCode
        {
            get => vibeCode;
            internal set
            {
                if (value == vibeCode) { return; }
                vibeCode = value;
                NotifyPropertyChanged();
            }
        }

        internal override bool IsUpToDate(IEnumerable<DataOption> dataOptions)
        {
            var isUpToDate = true;

            // Fait toutes les evaluations possible
            foreach( var dataOption in dataOptions)
            {
                switch (dataOption)
                {
                    case DataOption.GenreCategoriesChannel:
                        // Each channel receives the whole option list, not only the channel
                        // option, so channels apply their own checks to it.
                        isUpToDate = 0 < Collection.Count && IsChannelsUpToDate(dataOptions);
                        break;
                    case DataOption.GenreCategoriesIconColored:
                    case DataOption.GenreCategoriesIconFlatBrandColor:
                    case DataOption.GenreCategoriesIconMonochrome:
                    case DataOption.GenreCategoriesIconInverted:
                    case DataOption.GenreCategoriesIconInvertedMonochrome:
                    case DataOption.GenreCategoriesIconBlack:
                    case DataOption.GenreCategoriesIconBlackMonochrome:
                    case DataOption.GenreCategoriesIconWhite:
                    case DataOption.GenreCategoriesIconWhiteMonochrome:
                        isUpToDate = Icons != null && Icons.Images.ContainsKey(dataOption);
                        break;
                }

                // Options not handled above leave isUpToDate true, since any false has already
                // returned, so an empty or unrelated option list yields true.
                if (isUpToDate == false) { return false; }
            }
            return true;
        }

        private bool IsChannelsUpToDate(IEnumerable<DataOption> dataOptions)
        {
            return Collection
                .Select(channel => channel.IsUpToDate(dataOptions))
                .All(isUpToDate => isUpToDate);
        }
    }
}
