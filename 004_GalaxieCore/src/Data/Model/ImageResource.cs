/*
 * Holds an identified, versioned set of images keyed by DataOption. Id and Version raise a change
 * notification only when their value differs, while Images notifies on every assignment.
 */
using System.Collections.Immutable;
using Communication.Galaxie;

namespace Galaxie.Core.Data.Model;

public class ImageResource : DataModelExtension
{
	private string? id;

	private IImmutableDictionary<DataOption, ImageData> images;

	private int version;

	public string? Id
	{
		get
		{
			return id;
		}
		internal set
		{
			if (value != id)
			{
				id = value;
				NotifyPropertyChanged("Id");
			}
		}
	}

	public IImmutableDictionary<DataOption, ImageData> Images
	{
		get
		{
			return images;
		}
		// No equality check here, so assigning the same dictionary again still raises "Images".
		set
		{
			images = value;
			NotifyPropertyChanged("Images");
		}
	}

	public int Version
	{
		get
		{
			return version;
		}
		internal set
		{
			if (value != version)
			{
				version = value;
				NotifyPropertyChanged("Version");
			}
		}
	}

	/// <summary>
	/// Images starts as an empty dictionary, so a new instance never returns null from Images until
	/// null is assigned.
	/// </summary>
	public ImageResource()
	{
		images = ImmutableDictionary<DataOption, ImageData>.Empty;
	}
}
