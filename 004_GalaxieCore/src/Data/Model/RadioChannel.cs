/*
 * Builds a radio channel entirely from constructor arguments. The image URL fills both the normal
 * and small logo entries. Three string analytics items are added: id, name with city, and type
 * "RADIO". The channel name also becomes TrackName. Since nothing needs fetching, IsUpToDate
 * always reports current.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.Galaxie;
using Communication.Galaxie.Model;
#nullable enable
namespace Galaxie.Core.Data.Model;

public class RadioChannel : Channel
{
	public string AudioLink { get; }

	public string RadioImageUrl { get; }

	public string? City { get; }

	public string TrackName { get; }

	public RadioChannel(string radioImageUrl, string audioLink, string channelName, string channelId, string? city)
	{
		base.Name = channelName;
		base.Id = channelId;
		TrackName = channelName;
		City = city;
		RadioImageUrl = radioImageUrl;
		AudioLink = audioLink;
		// Both logo sizes point at the same URL; new Uri throws if radioImageUrl is null or not an
		// absolute URI.
		Dictionary<DataOption, ImageData> dictionary = new Dictionary<DataOption, ImageData>
		{
			{
				DataOption.ChannelLogoNormal,
				new ImageData
				{
					Id = DataOption.ChannelLogoNormal,
					Uri = new Uri(radioImageUrl)
				}
			},
			{
				DataOption.ChannelLogoSmall,
				new ImageData
				{
					Id = DataOption.ChannelLogoSmall,
					Uri = new Uri(radioImageUrl)
				}
			}
		};
		base.Icons = new ImageResource
		{
			Images = dictionary.ToImmutableDictionary()
		};
		base.ChannelType = ChannelType.Radio;
		base.AnalyticsData = new AnalyticsData();
		base.AnalyticsData.AnalyticsItems.Add(new AnalyticsDataItem
		{
			PropertyType = AnalyticsPropertyType.String,
			PropertyName = "channel_id",
			PropertyStringValue = channelId
		});
		// Joins name and city with ", ", so channelName "Jazz" and city "City" give "Jazz, City".
		base.AnalyticsData.AnalyticsItems.Add(new AnalyticsDataItem
		{
			PropertyType = AnalyticsPropertyType.String,
			PropertyName = "channel_name",
			PropertyStringValue = channelName + ", " + city
		});
		base.AnalyticsData.AnalyticsItems.Add(new AnalyticsDataItem
		{
			PropertyType = AnalyticsPropertyType.String,
			PropertyName = "channel_type",
			PropertyStringValue = "RADIO"
		});
	}

	/// <summary>
	/// Always true: everything was set in the constructor, so no data option needs reloading.
	/// </summary>
	internal override bool IsUpToDate(IEnumerable<DataOption> dataOptions)
	{
		return true;
	}
}
