using System;
using Galaxie.Core.Ads;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Threading;
using Stingray.UI.Widget;
using Visibility = Stingray.UI.Property.Interface.Visibility;

namespace Galaxie.Core.Page.View.Player
{
	/// <summary>
	/// Holds the views for one carousel page and decides whether the cover, a companion ad or
	/// nothing is shown for the current track.
	/// </summary>
	public class CarouselTrack
	{
		private readonly IUIThreadQueue uiThread;
		private readonly ICompanionAdsManager companionAdsManager;
		/// <summary>
		/// Last cover URI requested; reset to null on failure or Reset so the same URI loads again.
		/// </summary>
		private Uri myCoverUri;
		/// <summary>
		/// Hide state from the previous SetVisibility call, used to detect when the track is being
		/// unhidden.
		/// </summary>
		private bool myHideTrack;

		public IUIElementContainer CoverContainer { get; }

		public ImageElement CoverImage { get; }

		public UIElementAbsoluteContainer CoverLoader { get; }

		public IImageButtonElement OverlayButton { get; }

		public IUIElementContainer CompanionAdView { get; }

		public IPlayerCarouselItemView TrackInfo { get; }

		public IUIElement TrackInfoElement { get; }

		public CarouselTrack( ImageElement coverImage, UIElementAbsoluteContainer coverLoader,
			IUIElementContainer coverContainer, IUIElement trackInfoElement, IPlayerCarouselItemView trackInfo,
			IImageButtonElement overlayButton, IUIElementContainer companionAdView )
		{
			CoverImage = coverImage;
			CoverLoader = coverLoader;
			CoverContainer = coverContainer;

			TrackInfoElement = trackInfoElement;
			TrackInfo = trackInfo;

			OverlayButton = overlayButton;
			CompanionAdView = companionAdView;

			companionAdsManager = ServiceLocator.GetService<ICompanionAdsManager>();
			uiThread = ServiceLocator.GetService<IUIThreadQueue>();
		}

		public void Reset()
		{
			CoverImage.Image = null;
			CoverLoader.Visibility = Visibility.Invisible;

			//Companion ad reset
			companionAdsManager.Reset();
			myCoverUri = null;
			myHideTrack = false;

			//Track info reset
			TrackInfo.UpdateTrackInfo( null );
		}

		/// <summary>
		/// Any of hidden, not tuned or empty lineup blanks the whole item. The loader is only ever
		/// made visible by UpdateTrack.
		/// </summary>
		public void SetVisibility( TunedState tunedState, bool isTrackLineupEmpty, bool hideTrack )
		{
			//Show / Hide cover and track info
			if( hideTrack || tunedState != TunedState.Tuned || isTrackLineupEmpty )
			{
				CoverLoader.Visibility = Visibility.Invisible;
				CoverImage.Visibility = Visibility.Invisible;
				CompanionAdView.Visibility = Visibility.Invisible;
				TrackInfoElement.Visibility = Visibility.Invisible;
			}
			else
			{
				// Cover and ad are restored only when leaving the hidden state, so a cover still
				// loading stays invisible until its load callback shows it.
				TrackInfoElement.Visibility = Visibility.Visible;

				//If we are unhiding the track, then make other stuff visible
				if( myHideTrack )
				{
					CoverImage.Visibility = Visibility.Visible;
					CompanionAdView.Visibility = Visibility.Visible;
				}
			}

			// Stored last, because the branch above compares against the previous value.
			myHideTrack = hideTrack;
		}

		public void UpdateTrack( ITrack track )
		{
			TrackInfo?.UpdateTrackInfo( track );

			// Load companion ad, if any available
			if( track?.CompanionAdInfo?.StaticResource != null )
				companionAdsManager.SetCompanionAd( CompanionAdView, track.CompanionAdInfo );
			else
			{
				Uri coverUri = GetAlbumCoverUri( track );

				// Same URI as before means the image is already shown or loading, so no reload is
				// started.
				if( myCoverUri != coverUri )
				{
					myCoverUri = coverUri;

					// If we did not get a cover URI or the track is hidden, don't show the loader
					CoverLoader.Visibility = coverUri != null && !myHideTrack ? Visibility.Visible : Visibility.Invisible;

					// A null URI gives a null image, which clears the cover below without a load
					// callback.
					Image newImage = GetImageFromUri( coverUri ); //Swap the image

					// The load callback is marshalled to the UI thread because it touches views.
					newImage?.OnLoadFinished( success => uiThread.Call(
						() =>
						{
							if( success )
							{
								// Compares against the URI captured in this closure, so a late
								// callback from an earlier track leaves the newer cover alone.
								if( myCoverUri != coverUri ) return; // Don't update UI in case URI got pumped over in the meantime, i.e. new track got started

								//Show loaded image and hide loader
								CoverLoader.Visibility = Visibility.Invisible;

								if( !myHideTrack )
									CoverImage.Visibility = Visibility.Visible;
							}
							else
							{
								if( myCoverUri == coverUri )
									CoverLoader.Visibility = Visibility.Invisible;
								myCoverUri = null; // in case image loading fails, allow reload
							}
						} ) );

					// Assigned after registering the callback.
					CoverImage.Image = newImage;
				}
			}
		}

		private static Uri GetAlbumCoverUri( ITrack track )
		{
			// Only the AlbumCover entry is used; a track without one yields null and no cover.
			if( track != null && track.Album.Covers.TryGetValue( Communication.Galaxie.DataOption.AlbumCover, out ImageData imageData ) )
				return imageData.Uri;

			return null;
		}

		private Image GetImageFromUri( Uri uri )
		{
			return uri == null ? null : Image.FromUrl( uri.ToString() );
		}
	}
}
