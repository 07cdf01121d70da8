/*
 * Models the exclusivities category, tagged with its own Kind and storable type. It counts as up
 * to date only when it holds at least one channel and every channel reports itself up to date for
 * the same requested data options, so an empty collection is never up to date.
 */
using System.Collections.Generic;
using System.Linq;
using Communication.Galaxie;

namespace Galaxie.Core.Data.Model
{
    public class Exclusivities : Category, IStorable
    {
        public const string KIND = "Exclusivities";

        public Exclusivities()
        {
            Kind = KIND;
        }

        internal override bool IsUpToDate(IEnumerable<DataOption> dataOptions)
        {
            return 0 < Collection.Count
                   && IsChannelsUpToDate(dataOptions);
        }

        private bool IsChannelsUpToDate(IEnumerable<DataOption> dataOptions)
        {
            return Collection
                .Select(channel => channel.IsUpToDate(dataOptions))
                .All(isUpToDate => isUpToDate);
        }

        StorableType IStorable.StorableType => StorableType.Exclusivities;
    }
}
