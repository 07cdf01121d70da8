/*
 * Base header for a player carousel item that shows album, title and artist texts. CreateView must
 * run before UpdateTrackInfo or UpdateCurrentLikeStatus, because both read the decorated infos it
 * creates. UpdateTrackInfo always rewrites the album text. It rebuilds the title and artist
 * attributed text only when the shown name or like status differs from the track.
 * UpdateCurrentLikeStatus changes only like statuses, and only when the shown title matches the
 * given track.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Text;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using System;

namespace Galaxie.Core.Page.View.Player
{
	public abstract class BaseCarouselItemTrackHeader : IPlayerCarouselItemView
	{
		public Visibility Visibility
		{
			get { return rootContainer.Visibility; }
			set { rootContainer.Visibility = value; }
		}

		/// <summary>
		/// None of the three elements is assigned in this class, yet SetTrackInfoVisibility and
		/// both update methods dereference them.
		/// </summary>
		protected TextElement TrackAlbumElement;
		protected TextElement TrackArtistElement;
		protected TextElement TrackTitleElement;

		private Text.DecoratedTitleInfo decoratedArtist;
		private Text.DecoratedTitleInfo decoratedTrack;
		private IUIElement rootContainer;

		#region Protected abstract methods

		protected abstract Text.DecoratedTitleInfo CreateDecoratedArtist();

		protected abstract Text.DecoratedTitleInfo CreateDecoratedTrack();

		protected abstract IUIElement CreateElements();

		#endregion Protected abstract methods

		public virtual void SetTrackInfoVisibility(Visibility visibility)
		{
			TrackTitleElement.Visibility  = visibility;
			TrackArtistElement.Visibility = visibility;
			TrackAlbumElement.Visibility  = visibility;
		}

		public IUIElement CreateView()
		{
			// The root is built first, then both decorated infos; all three are kept for later
			// updates.
			rootContainer = CreateElements();
			decoratedArtist = CreateDecoratedArtist();
			decoratedTrack = CreateDecoratedTrack();
			return rootContainer;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void UpdateCurrentLikeStatus(ITrack currentTrack)
		{
			// A like change for a different track is ignored: with "A" shown and "B" passed,
			// nothing is rebuilt.
			if (decoratedTrack.Name != currentTrack.Title)
				return;

			if (decoratedTrack.LikeStatus != currentTrack.LikeStatus)
			{
				decoratedTrack.LikeStatus = currentTrack.LikeStatus;
				TrackTitleElement.AttributedText = TrackTitleElement.MakeAttributedText(decoratedTrack);
			}

			if (decoratedArtist.LikeStatus != currentTrack.ArtistDisplayLikeStatus)
			{
				decoratedArtist.LikeStatus = currentTrack.ArtistDisplayLikeStatus;
				TrackArtistElement.AttributedText = TrackArtistElement.MakeAttributedText(decoratedArtist);
			}
		}

		public void UpdateTrackInfo(ITrack track)
		{
			// A null track or an empty album title gives a single space instead of empty text.
			TrackAlbumElement.Text = string.IsNullOrEmpty(track?.Album.Title) ? " " : track.Album.Title;

			// With a null track, a stored " " still differs from null, so the title is rebuilt
			// with LikeStatus.NONE.
			if (decoratedTrack.Name != track?.Title
			    || decoratedTrack.LikeStatus != track?.LikeStatus)
			{
				decoratedTrack.Name = string.IsNullOrEmpty(track?.Title) ? " " : track.Title;
				decoratedTrack.LikeStatus = track?.LikeStatus ?? Communication.Galaxie.LikeStatus.NONE;
				TrackTitleElement.AttributedText = TrackTitleElement.MakeAttributedText(decoratedTrack);
			}

			if (decoratedArtist.Name != track?.ArtistDisplayWithNames
			    || decoratedArtist.LikeStatus != track?.ArtistDisplayLikeStatus)
			{
				decoratedArtist.Name = string.IsNullOrEmpty(track?.ArtistDisplayWithNames) ? " " : track.ArtistDisplayWithNames;
				decoratedArtist.LikeStatus = track?.ArtistDisplayLikeStatus ?? Communication.Galaxie.LikeStatus.NONE;
				TrackArtistElement.AttributedText = TrackArtistElement.MakeAttributedText(decoratedArtist);
			}

			// Ensures the stored artist name is at least a space after an update.
			if (string.IsNullOrEmpty(decoratedArtist.Name))
				decoratedArtist.Name = " ";
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
