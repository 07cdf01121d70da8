using System.Collections.Immutable;
using System.ComponentModel;

namespace Galaxie.Core.Page.Model
{
	/// <summary>
	/// A model that exposes the items of a list view; ItemList changes are notified.
	/// </summary>
	public interface IListable<T> : INotifyPropertyChanged
	{
		IImmutableList<T> ItemList { get; }
	}

	/// <summary>
	/// A list model that loads its items page by page: GetNextPage asks for the next page while
	/// HasNextPage is true.
	/// </summary>
	public interface IPaginatedModel<T> : IListable<T>
	{
		System.Action GetNextPage { get; }

		bool HasNextPage { get; }
	}
}
