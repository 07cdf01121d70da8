/*
 * Drives a search result section header. Five bindings feed the header label, the view-all label,
 * their visibility and the section icon from a SearchResultCellModel. The header label joins the
 * title and the result count, and either can arrive first. Each of the two handlers caches its own
 * value so the other can rebuild the full text.
 */
using System;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.View.Cells;
using Stingray.UI.Property.Interface;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using Color = Galaxie.Core.Constant.UI.Colors;

namespace Galaxie.Core.Page.List.ViewModel
{
    public class SearchHeaderCellController : StingrayCellController
    {
        #region -----  Module - Field -----

        private readonly ISearchHeaderCellView searchHeaderCellView = new SearchHeaderCellView();

        #endregion
        
        
        #region -----  Module - Parameters -----

        /// <summary>
        /// In the case of channels or vibes filters cell, we have number that are set after the creation of the cell
        /// because the results can arrive in a different response than the header creation. This variable solve this
        /// problem by allowing us to set the header number when it is available after it is created.
        /// </summary>
        private string currentHeader;
        /// <summary>
        /// Last count received by UpdateResultsNumber, which UpdateHeader appends; it stays null
        /// until a count arrives.
        /// </summary>
        private string currentNumberOfResult;

        #endregion
        
        
        #region -----  Local - Properties -----

        public override ICellNativeView CellView    => ((ICellViewHolder)searchHeaderCellView).View;
        
        protected override ICellViewHolder CellViewHolder   => searchHeaderCellView;
        
        #endregion


        #region -----  Local - Methods -----
        
        protected override void DoBinding(Stingray.UI.Utils.Binding bindingView)
        {
            // The count arrives as a string and is only concatenated, never parsed.
            bindingView.Bind<SearchResultCellModel, string>             (c => c.PropertyValue,          action: UpdateResultsNumber);
            bindingView.Bind<SearchResultCellModel, string>             (c => c.PropertyName,           action: UpdateHeader);
            bindingView.Bind<SearchResultCellModel, string>             (c => c.HeaderMessage,          action: UpdateViewAll);
            bindingView.Bind<SearchResultCellModel, bool?>              (c => c.ShowViewAll,            action: UpdateViewAllVisibility);
            // The type only picks the icon; it has no effect on the label text.
            bindingView.Bind<SearchResultCellModel, SearchType?>        (c => c.Type,                   action: UpdateHeaderType);
        }

        protected override void OnCellCreated()
        {

        }

        private void UpdateHeader(string old, string headerText)
        {
            // A null count concatenates as empty text. A title of "Artists" shows as "Artists "
            // until a count arrives, and a later count of "12" turns it into "Artists 12".
            searchHeaderCellView.HeaderLabel.Text   = headerText + " " + currentNumberOfResult;
            currentHeader = headerText;
        }

        private void UpdateHeaderType(SearchType? old, SearchType? value)
        {
            // A null type leaves the current icon as it is.
            if (!value.HasValue)
            {
                return;
            }

            // Any value not listed below also leaves the icon unchanged.
            switch (value.Value)
            {
                case SearchType.Artist:
                    searchHeaderCellView.HeaderIcon.Image       = Image.FromResource(Images.ResultsArtists);
                    break;

                case SearchType.Channel:
                    searchHeaderCellView.HeaderIcon.Image       = Image.FromResource(Images.ResultsChannel);
                    break;

                case SearchType.VibeTag:
                    searchHeaderCellView.HeaderIcon.Image       = Image.FromResource(Images.ResultsVibesFilter);
                    break;

                case SearchType.StandardChannel:
                    searchHeaderCellView.HeaderIcon.Image       = Image.FromResource(Images.ResultsStandard);
                    break;

                case SearchType.VibeChannel:
                    searchHeaderCellView.HeaderIcon.Image       = Image.FromResource(Images.ResultsSpecialized);
                    break;

                case SearchType.PremiumChannel:
                    searchHeaderCellView.HeaderIcon.Image       = Image.FromResource(Images.ResultsPremium);
                    break;
            }
        }

        private void UpdateResultsNumber(string old, string numberOfResult)
        {
            // Mirrors UpdateHeader: the cached title plus the new count. If no title has arrived
            // yet, the text starts with a space, such as " 12".
            searchHeaderCellView.HeaderLabel.Text   = currentHeader + " " + numberOfResult;
            currentNumberOfResult                   = numberOfResult;
        }

        private void UpdateViewAll(string s, string viewAllText)
        {
            searchHeaderCellView.ViewAllLabel.Text = viewAllText;
        }

        private void UpdateViewAllVisibility(bool? old, bool? value)
        {
            // Null counts as false, and the label and the accessory button always appear or leave
            // the layout together.
            bool isVisible = value!= null && (bool)value;
            searchHeaderCellView.ViewAllLabel.Visibility    = isVisible ? Visibility.VISIBLE : Visibility.GONE;
            searchHeaderCellView.AccessoryButton.Visibility = isVisible ? Visibility.VISIBLE : Visibility.GONE;
        }

        #endregion
    }
}
