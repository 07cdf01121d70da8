/*
 * A pseudo-genre whose data counts as current only when its list is non-empty and every listed
 * item reports itself up to date for the given options.
 */
using Communication.Galaxie;
using System.Collections.Generic;
using System.Linq;

namespace Galaxie.Core.Data.Model
{
    class TopChannels : PseudoGenre
    {
        internal override bool IsUpToDate(IEnumerable<DataOption> dataOptions)
        {
            // The count check is needed because All returns true on an empty sequence. Without it,
            // an empty list would pass.
            return 0 < List.Collection.Count 
                && IsItemUpToDate(dataOptions);
        }

        bool IsItemUpToDate(IEnumerable<DataOption> dataOptions)
        {
            return List.Collection.Select(item => item.Data.IsUpToDate(dataOptions)).All(isUpToDate => isUpToDate);
        }
    }
}
