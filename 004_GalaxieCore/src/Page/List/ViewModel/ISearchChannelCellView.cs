namespace Galaxie.Core.Page.List.ViewModel
{
	/// <summary>
	/// Channel search result row; it shows a channel the same way as the compact channel row.
	/// </summary>
	public interface ISearchChannelCellView : ICompactChannelCellView
	{
	}
}
