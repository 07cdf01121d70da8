using System;
using Communication.Galaxie.Model;

namespace Galaxie.Core.Service
{
	/// <summary>
	/// This class exists to encapsulate all of the selection logic of the various match selectors.
	/// </summary>
	public class MetaChannelOptionSelectionHelper
	{
		public MetaChannelOptionSelectionHelper(
			MetaChannelCategory currentCategory    
		)
		{
			CurrentCategory = currentCategory;
		}
		
		public MetaChannelCategory CurrentCategory { get; }

		/// <summary>
		/// Called when a new option is selected
		/// </summary>
		public Action<MetaChannelCategory> OnOptionChange { get; set; }
		
		/// <summary>
		/// The selection is written to the shared category first, so the callback receives the
		/// updated category.
		/// </summary>
		public void SelectOption(MetaChannelCategoryOption selectedOption)
		{
			// Mutates the category instance passed in, so every holder of that instance sees the
			// new selection.
			CurrentCategory.SelectedOption = selectedOption;
			OnOptionChange?.Invoke(CurrentCategory);
		}
	}
}
