/*
 * Log settings cell view exposing a channel label and a level label.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List.ViewModel
{
	public interface ILogSettingsCellView : ICellViewHolder
	{
		ITextElement LogChannelLabel { get; }

		ITextElement LogLevelLabel { get; }
	}
}
