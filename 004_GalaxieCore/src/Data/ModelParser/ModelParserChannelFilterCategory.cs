/*
 * Builds a core filter category from its communication form. It merges images by DataOption key,
 * then rebuilds the filter tags. When the category has a large image, every tag and, recursively,
 * every child tag is given it.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using ChannelFilterCategory = Galaxie.Core.Data.Model.ChannelFilterCategory;
using ChannelFilterTag = Galaxie.Core.Data.Model.ChannelFilterTag;

namespace Galaxie.Core.Data.ModelParser;

internal class ModelParserChannelFilterCategory : ModelParserNotStorable<ChannelFilterCategory, Communication.Galaxie.Model.ChannelFilterCategory>
{
	public ModelParserChannelFilterCategory(IModelParserFactory modelParserFactory) : base(modelParserFactory)
	{
	}
	
	protected override void OnParse(ChannelFilterCategory model, Communication.Galaxie.Model.ChannelFilterCategory communicationModel)
	{
		// These four fields are overwritten unconditionally.
		model.Name = communicationModel.Name;
		model.Description = communicationModel.Description;
		model.Id = communicationModel.Id;
		model.TagCode = communicationModel.TagCode;

		// Images merge rather than replace: keys missing from the payload keep their current
		// image.
		if (communicationModel.Images.Count > 0)
		{
			var imageParser = ModelParserFactory.GetParser<ModelParserImage>();
			var newImages = new Dictionary<DataOption, ImageData>();

			foreach (var pair in communicationModel.Images)
			{
				// An existing image with the same Uri is skipped, and a changed Uri updates the
				// existing ImageData. Keys not yet present are collected and added in one step
				// below.
				if (model.Images.TryGetValue(pair.Key, out var currentImage))
				{
					if (currentImage.Uri == pair.Value.Uri) continue;
					
					imageParser.Parse(currentImage, pair.Value);
				}
				else
				{
					newImages.Add(pair.Key, imageParser.Parse(pair.Value));
				}
			}

			// newImages only holds keys that model.Images lacked when the loop checked them.
			model.Images = model.Images.AddRange(newImages);
		}

		// Tags are rebuilt on every parse, so an empty incoming list leaves the category with no
		// tags.
		var tags = new List<ChannelFilterTag>();

		foreach (var tag in communicationModel.ChannelFilterTags)
		{
			var filterTag = ModelParserFactory.GetParser<ModelParserChannelFilterTag>().Parse(tag);

			// The large image is looked up after the merge above, so a freshly received one is
			// used.
			if (model.Images.TryGetValue(DataOption.ImageLarge, out var imageData))
			{
				filterTag.ImageData = imageData;

				SetChannelFilterTagImageOnAllChildren(filterTag.Children, imageData);
			}

			tags.Add(filterTag);
		}

		model.ChannelFilterTags = tags.ToImmutableList();
	}

	/// <summary>
	/// Walks the tag tree depth first and assigns the same ImageData instance to every descendant.
	/// A null or empty child list ends the recursion.
	/// </summary>
	private void SetChannelFilterTagImageOnAllChildren(IReadOnlyCollection<ChannelFilterTag> filterTags, ImageData imageData)
	{
		if (filterTags == null || filterTags.Count == 0) return;

		foreach (var item in filterTags)
		{
			item.ImageData = imageData;

			SetChannelFilterTagImageOnAllChildren(item.Children, imageData);
		}
	}
}
