/*
 * Profile cell with an accessory, exposing a checked icon and the profile name.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface IProfileCellView : ICrossCellWithAccessoryViewHolder
	{
		IImageElement CheckedIcon { get; }

		ITextElement ProfileName { get; }
	}
}
