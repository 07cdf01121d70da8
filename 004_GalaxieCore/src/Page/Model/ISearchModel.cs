/*
 * Defines the search result states and the kinds of item a search can target.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Page.Identifiers;

namespace Galaxie.Core.Page.Model
{
	public enum SearchResultState
	{
		Initial,
		Loading,
		NoResults,
		ShowList,
		Error,
	}

	public enum SearchType
	{
		Channel,
		StandardChannel,
		VibeChannel,
		PremiumChannel,
		Artist,
		VibeTag
	}
}
