/*
 * Compact model contract exposing a read-only, non-nullable LikeStatus.
 */
using Communication.Galaxie;

namespace Galaxie.Core.Page.Model.Simple
{
	public interface ILikeableCompactModel
	{
		LikeStatus LikeStatus { get; }
	}
}
