/*
 * A category whose channels come from a PaginatedList instead of being stored directly. The List
 * setter copies its projection into the base collection, and IsUpToDate always reports stale, so
 * callers never treat its data as current.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Communication.Galaxie;

namespace Galaxie.Core.Data.Model;

public class PseudoGenre : Category
{
	public new const string KIND = "Pseudo";

	private PaginatedList? list;

	public override IImmutableList<Channel>? Collection
	{
		get
		{
			// Read fresh from List on each call; items whose Data is not a Channel become null
			// entries because of the as-cast.
			return List?.Collection?.Select((PaginatedListItem x) => x.Data as Channel).ToImmutableList();
		}
		set
		{
			base.Collection = value;
		}
	}

	public PaginatedList? List
	{
		get
		{
			return list;
		}
		internal set
		{
			list = value;
			// Mirrors the projection into base.Collection so base-class code reading it sees the
			// same channels as List.
			base.Collection = value?.Collection?.Select((PaginatedListItem x) => x.Data as Channel).ToImmutableList();
		}
	}

	public PseudoGenre()
	{
		base.Kind = "Pseudo";
		List = new PaginatedList();
	}

	/// <summary>
	/// Always false: whatever options are requested, this genre counts as needing a reload.
	/// </summary>
	internal override bool IsUpToDate(IEnumerable<DataOption> dataOptions)
	{
		return false;
	}
}
