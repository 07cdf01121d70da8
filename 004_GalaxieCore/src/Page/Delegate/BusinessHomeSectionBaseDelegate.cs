/*
 * Keeps a home-page business section's title and item views in step with its Section data and the
 * device orientation. A derived class builds the view for each item. UpdateBusinessSection sets
 * the title and its "view more" state, and rebuilds the item stack only when the item list has
 * changed. Rotation events recompute how many items are visible and reload the Section, so Section
 * must be set before updates or rotations.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.View.HomeSectionViews;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Property.Interface;
using Stingray.UI.Rotation;
using Stingray.UI.Widget;
using System.Linq;

namespace Galaxie.Core.Page.Delegate
{
	public abstract class BusinessHomeSectionBaseDelegate : IDisposable
	{
		private readonly IRotationService rotationService = ServiceLocator.GetService<IRotationService>();

		/// <summary>
		/// Items last rendered into the stack, kept so an update can skip rebuilding when nothing
		/// changed.
		/// </summary>
		private readonly List<SectionItem> currentItems;
		public int NbSectionItemVisible { get; set; }

		protected BusinessHomeSectionBaseDelegate()
		{
			rotationService.OnRotation += RotationServiceOnOnRotation;
			currentItems = new List<SectionItem>();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void ComputeNbSectionItemVisible( Stingray.UI.Device.DeviceOrientation orientation )
		{
			switch ( orientation ) {
				case Stingray.UI.Device.DeviceOrientation.Portrait:
					// Integer division gives whole items per line. For example, a side of 1000
					// with width plus padding of 200 gives 5, times the line count. Orientations
					// other than these two keep the previous value.
					NbSectionItemVisible = DefaultStyles.ScreenLongerSide / ( Dimensions.GetNsHomeSectionItemWidth() + Dimensions.GetNsHomePaddingItems() ) * CoreUIConstants.BUSINESS_HOME_PAGE_LINE_COUNT;
					break;
				case Stingray.UI.Device.DeviceOrientation.Landscape:
					NbSectionItemVisible = DefaultStyles.ScreenShorterSide / ( Dimensions.GetNsHomeSectionItemWidth() + Dimensions.GetNsHomePaddingItems() ) * CoreUIConstants.BUSINESS_HOME_PAGE_LINE_COUNT;
					break;
				default:
					break;
			}
		}

		protected abstract SectionItemElement CreateSectionItemView( SectionItem item );

		public void UpdateBusinessSection( BusinessHomeSectionView sectionView )
		{
			ComputeNbSectionItemVisible( rotationService.DeviceConfig.Orientation );

			// && binds tighter than ||, so having more items than can be visible shows the button
			// even when IsForceAlwaysInvisible is set.
			bool showMoreButton = ( Section.IsForceAlwaysVisible || Section.ItemsTruncated ) && !Section.IsForceAlwaysInvisible || Section.Collection.Count > NbSectionItemVisible;

			ISectionTitleElement title = sectionView.SectionTitle;

			title.Title = Section.Label;
			title.EnableClick = showMoreButton;
			title.ShowViewMore = showMoreButton;
			title.ViewMore = Section.LinkLabel ?? "";

			// The count check runs first, so indexing Section.Collection by position stays in
			// range.
			if ( currentItems.Count != Section.Collection.Count || currentItems.Where(( t, i ) => !t.Equals( Section.Collection[i] )).Any() ) {
				ResetSection( sectionView );
			}
		}

		protected virtual void Dispose( bool disposing )
		{
			if ( disposing ) {
				// Detaching stops the rotation service from calling back into a disposed delegate.
				rotationService.OnRotation -= RotationServiceOnOnRotation;
			}
		}

		private void ResetSection( BusinessHomeSectionView sectionView )
		{
			currentItems.Clear();
			sectionView.SectionStack.RemoveAllChild();
			foreach ( SectionItem item in Section.Collection ) {
				currentItems.Add( item );
				sectionView.SectionStack.AddChild( CreateSectionItemView( item ) );
			}
		}

		public Section Section { get; set; }

		private void RotationServiceOnOnRotation( object sender, OnRotationEventArgs e )
		{
			ComputeNbSectionItemVisible( e.DeviceConfig.Orientation );
			// Reloading lets the section refill for the new visible-item count.
			Section.Reload();
		}
	}
}
