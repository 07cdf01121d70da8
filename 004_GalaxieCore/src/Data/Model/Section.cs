/*
 * A collection of SectionItem entries with its display and positioning settings. Reloading is
 * handed off: whoever builds the section assigns ReloadAction, and Reload invokes it with this
 * section.
 */
using System;
using System.Collections.Immutable;
using Communication.Galaxie;

namespace Galaxie.Core.Data.Model;

public class Section : DataCollectionModelExtension<SectionItem>
{
	public bool IsForceAlwaysInvisible { get; set; }

	public bool IsForceAlwaysVisible { get; set; }

	public bool IsRefreshable { get; set; }

	public bool ItemsTruncated { get; set; }

	public string? ItemType { get; set; }

	public string Label { get; set; }

	public string? LinkLabel { get; set; }

	public int Position { get; set; }

	public string? ProviderLogo { get; set; }

	public string? ProviderName { get; set; }

	/// <summary>
	/// The getter is private, so the action can only run through Reload.
	/// </summary>
	public Action<Section>? ReloadAction { private get; set; }

	public string? SectionID { get; set; }

	public SectionType SectionType { get; set; }

	public bool ShowProviderLogo { get; set; }

	public string? UrlLink { get; set; }

	public void Reload()
	{
		// Does nothing when no action is assigned.
		ReloadAction?.Invoke(this);
	}
}
