/*
 * Merges a communication channel into the core Channel model. Most fields are only copied when the
 * incoming value is present or known, so partial payloads refine a stored channel instead of
 * blanking it. ChannelType and ChannelQualifiers are always replaced. Nested programmer and icon
 * objects are reused when they already exist. Filter tags and genres are rebuilt as immutable
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using System.Collections.Immutable;
using Channel = Galaxie.Core.Data.Model.Channel;
using ChannelFilterTag = Galaxie.Core.Data.Model.ChannelFilterTag;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserChannel : ModelParserStorable<Channel, Communication.Galaxie.Model.Channel>
{
	public ModelParserChannel(IDataStorage dataStorage, IFavoriteListener favoriteListener, ILikeableStatusStore likeableStatusStore, IModelParserFactory modelParserFactory) : base(dataStorage, favoriteListener, likeableStatusStore, modelParserFactory)
	{
	}

	protected override string GetStorableId(Communication.Galaxie.Model.Channel communicationModel)
	{
		return communicationModel.Id;
	}
	
	protected override void OnParse(Channel model, Communication.Galaxie.Model.Channel communicationModel)
	{
		// Fetched once, so the lambda below reuses the same parser for every tag.
		var tagParser = ModelParserFactory.GetParser<ModelParserChannelFilterTag>();

		if (!String.IsNullOrEmpty(communicationModel.ChannelDescription))
		{
			model.ChannelDescription = communicationModel.ChannelDescription;
		}
		
		if (communicationModel.MetaChannelInfo != null)
		{
			model.MetaChannelInfo = communicationModel.MetaChannelInfo;
		}
		
		if (!String.IsNullOrEmpty(communicationModel.GenreId))
		{
			model.GenreId = communicationModel.GenreId;
		}

		// BooleanValue has an Unknown state; skipping that state keeps a previously learned
		// IsSmart value.
		if (communicationModel.IsSmart != BooleanValue.Unknown)
		{
			model.IsSmart = communicationModel.IsSmart;
		}
		
		// These two fields are always overwritten, even with default or null values.
		model.ChannelType = communicationModel.ChannelType;
		model.ChannelQualifiers = communicationModel.ChannelQualifiers;
		
		// The Id is only filled in when the model has none, so an existing channel keeps its
		// identifier.
		if (String.IsNullOrEmpty(model.Id))
		{
			model.Id = GetStorableId(communicationModel);
		}

		SyncLikeStatus(model, communicationModel.LikeStatus);

		if (!String.IsNullOrEmpty(communicationModel.Name))
		{
			model.Name = communicationModel.Name;
		}

		if (!String.IsNullOrEmpty(communicationModel.NameHighlightCoordinates))
		{
			model.NameHighlightCoordinates = communicationModel.NameHighlightCoordinates;
		}
		
		if (!String.IsNullOrEmpty(communicationModel.CuratorNames))
		{
			model.CuratorNames = communicationModel.CuratorNames;
		}
		
		if (!String.IsNullOrEmpty(communicationModel.Number))
		{
			model.Number = communicationModel.Number;
		}

		// The three-state value collapses to a bool. True gives true, any other known value gives
		// false, and Unknown leaves the field alone.
		if (communicationModel.HasRelatedChannels != BooleanValue.Unknown)
		{
			model.HasRelatedChannels = communicationModel.HasRelatedChannels == BooleanValue.True;
		}

		if (communicationModel.Programmer != null)
		{
			// Programmer and Icons follow the same pattern: a new object is created on first
			// sight; otherwise the existing object is passed to the two-argument Parse and kept.
			if (model.Programmer == null)
			{
				model.Programmer = ModelParserFactory.GetParser<ModelParserProgrammer>().Parse(communicationModel.Programmer);
			}
			else
			{
				ModelParserFactory.GetParser<ModelParserProgrammer>().Parse(model.Programmer, communicationModel.Programmer);
			}
		}

		if (communicationModel.Icons != null)
		{
			if (model.Icons == null)
			{
				model.Icons = ModelParserFactory.GetParser<ModelParserResource>().Parse(communicationModel.Icons);
			}
			else
			{
				ModelParserFactory.GetParser<ModelParserResource>().Parse(model.Icons, communicationModel.Icons);
			}
		}

		// An empty incoming tag list keeps the current tags. A non-empty one replaces them
		// entirely with freshly parsed tags.
		if (communicationModel.ChannelFilterTags.Count > 0)
		{
			var channelFilterTags = new List<ChannelFilterTag>(communicationModel.ChannelFilterTags.Count);
			channelFilterTags.AddRange(communicationModel.ChannelFilterTags.Select(tag => tagParser.Parse(tag)));

			model.ChannelFilterTags = channelFilterTags.ToImmutableList();
		}
		
		// Genres are copied as received, without parsing, and only when at least one is present.
		if (communicationModel.Genres != null && communicationModel.Genres.Count > 0)
		{
			model.Genres = communicationModel.Genres.ToImmutableList();
		}

		if (communicationModel.AnalyticsData != null)
		{
			model.AnalyticsData = communicationModel.AnalyticsData;
		}
	}
}
