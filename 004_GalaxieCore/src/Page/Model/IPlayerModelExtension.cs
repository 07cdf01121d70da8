/*
 * Hook that receives a track's assigned position and the track's end, with an error flag.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Page.Model
{
	public interface IPlayerModelExtension
	{
		void OnTrackAssignedPosition(int position, ITrack track);

		void OnTrackEnded(ITrack track, bool isError);
	}
}
