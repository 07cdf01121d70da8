/*
 * Builds the phone layout of a carousel track header: centered title, artist and album lines, a
 * duration label, a thin seek bar that takes no touch, and an options button, all placed by
 * constraints in one fixed-height container. CreateElements creates the elements and assigns the
 * private fields, and the setters dereference those fields, so it must have run before
 * SetTrackTime or either visibility setter is called. SetTrackTime moves the seek bar and caches
 * the formatted "current/duration" text, which SetTrackDurationVisibility writes back when it
 * shows or hides the label.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Text;
using Galaxie.Core.Resources;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;
using Visibility = Stingray.UI.Property.Interface.Visibility;

namespace Galaxie.Core.Page.View.Player
{
	public class PhoneCarouselItemTrackHeader : BaseCarouselItemTrackHeader
	{
		private const int MARGIN_BETWEEN_LINES = 4;
		private const int SEEKBAR_HEIGHT = 2;
		/// <summary>
		/// The side padding is used in an int expression here, so the halving is integer division
		/// and drops any odd remainder.
		/// </summary>
		private static readonly int MARGIN_RIGHT_LONG_TEXT = 20 + PaddingDimensions.BIG_BOX_SIDE_PADDING / 2;

		private string currentDuration;
		private IImageButtonElement overlayButton;
		private ISeekBarElement seekBarElement;
		private ITextElement trackDurationElement;
		public Action ContextMenuAction { get; set; }

		public void SetTrackDurationVisibility( Visibility visibility )
		{
			// Re-applies the cached text, so the label is empty until SetTrackTime has produced a
			// value.
			trackDurationElement.Text = currentDuration ?? "";
			trackDurationElement.Visibility = visibility;
		}

		public override void SetTrackInfoVisibility( Visibility visibility )
		{
			base.SetTrackInfoVisibility( visibility );

			// The seek bar follows the track info visibility, while the duration label is switched
			// only through SetTrackDurationVisibility.
			seekBarElement.Visibility = visibility;
		}

		public void SetTrackTime( TimeSpan trackCurrentTime, TimeSpan trackDuration )
		{
			// Whole seconds, rounded up: a 3:20.4 duration gives Max 201, and a current time of
			// 0.1 s gives Value 1. TimeSpan.MaxValue maps to 1000 in both fields, so it yields a
			// full bar instead of overflowing the int cast.
			seekBarElement.Max = trackDuration == TimeSpan.MaxValue ? 1000 : ( int )Math.Ceiling( trackDuration.TotalSeconds );
			seekBarElement.Value = trackCurrentTime == TimeSpan.MaxValue
				? 1000
				: ( int )Math.Ceiling( trackCurrentTime.TotalSeconds );

			// A zero or MaxValue duration blanks the label. Otherwise the duration picks the
			// format for both parts, e.g. 0:05:07 of 1:02:03 gives "0:05:07/1:02:03", and 0:45 of
			// 3:20 gives "0:45/3:20".
			if( (trackDuration == TimeSpan.MaxValue) || (trackDuration == TimeSpan.Zero) )
				currentDuration = "";
			else if( trackDuration.TotalHours >= 1.0 )
				currentDuration = trackCurrentTime.ToString( TIMESPAN_WITH_HOURS_FORMAT_STRING ) + "/" + trackDuration.ToString( TIMESPAN_WITH_HOURS_FORMAT_STRING );
			else
				currentDuration = trackCurrentTime.ToString( TIMESPAN_FORMAT_STRING ) + "/" + trackDuration.ToString( TIMESPAN_FORMAT_STRING );

			trackDurationElement.Text = currentDuration;
		}

		/// <summary>
		/// The colons are escaped because custom TimeSpan format strings treat an unescaped colon
		/// as invalid.
		/// </summary>
		private const string TIMESPAN_FORMAT_STRING = @"m\:ss";
		private const string TIMESPAN_WITH_HOURS_FORMAT_STRING = @"h\:mm\:ss";

		protected override DecoratedTitleInfo CreateDecoratedArtist()
		{
			return new DecoratedTitleInfo
			{
				NameAttributes = new TextAttributes
				{
					Font = Fonts.NORMAL.WithSize( FontDimensions.MEDIUM_FONT_SIZE ),
					TextColor = Colors.WhiteAlpha80
				},
				LikeStatusAttributes = new TextAttributes
				{
					Font = Fonts.ICONS.WithSize( FontDimensions.MEDIUM_FONT_SIZE ),
					TextColor = Colors.RedHeartColor
				}
			};
		}

		protected override DecoratedTitleInfo CreateDecoratedTrack()
		{
			return new DecoratedTitleInfo
			{
				NameAttributes = new TextAttributes
				{
					Font = Fonts.BOLD.WithSize( FontDimensions.LARGE_FONT_SIZE ),
					TextColor = Colors.White
				},
				LikeStatusAttributes = new TextAttributes
				{
					Font = Fonts.ICONS.WithSize( FontDimensions.LARGE_FONT_SIZE ),
					TextColor = Colors.RedHeartColor
				}
			};
		}

		protected override IUIElement CreateElements()
		{
			// The width is the screen's shorter side minus one and a half side paddings, and the
			// height is fixed at 78, which the vertical chain below must fit into.
			var containerView = new ConstraintContainer
			{
				Width = (int)(DefaultStyles.ScreenShorterSide - PaddingDimensions.BIG_BOX_SIDE_PADDING * 1.5f),
				Height = 78,
				UseAbsolutePositioning = true
			};

			// - TrackTitle -
			TrackTitleElement = new TextElement
			{
				WidthMode = SizeMode.UsesKnownSize,
				HeightMode = SizeMode.UsesIntrinsicSize,
				TextAlignment = TextAlignment.Center,
				Lines = 1
			};
			containerView.AddChild( TrackTitleElement );

			// - TrackArtist -
			TrackArtistElement = new TextElement
			{
				WidthMode = SizeMode.UsesKnownSize,
				HeightMode = SizeMode.UsesIntrinsicSize,
				TextAlignment = TextAlignment.Center,
				Lines = 1,
				Font = Fonts.NORMAL.WithSize( FontDimensions.MEDIUM_FONT_SIZE )
			};
			containerView.AddChild( TrackArtistElement );

			// - TrackAlbum -
			TrackAlbumElement = new TextElement
			{
				WidthMode = SizeMode.UsesKnownSize,
				HeightMode = SizeMode.UsesIntrinsicSize,
				Font = Font.MakeSystemFont( FontType.Default, FontDimensions.SMALL_FONT_SIZE ),
				TextColor = Colors.GrayLight7D,
				TextAlignment = TextAlignment.Center,
				Lines = 1,
				LineBreak = LineBreak.CharacterWrapping
			};
			containerView.AddChild( TrackAlbumElement );

			// - TrackDuration -
			trackDurationElement = new TextElement
			{
				WidthMode = SizeMode.UsesIntrinsicSize,
				HeightMode = SizeMode.UsesIntrinsicSize,
				Font = Font.MakeSystemFont( FontType.Default, FontDimensions.SMALL_FONT_SIZE ),
				TextColor = Colors.GrayLight7D,
				Visibility = Visibility.Invisible
			};
			containerView.AddChild( trackDurationElement );

			// - SeekBar -
			seekBarElement = new SeekBarElement
			{
				BarHeight = 2,
				Height = 2,
				WidthMode = SizeMode.UsesKnownSize,
				EnableTouch = false,
				ShowScrubber = false,
				MinimumTrackColor = Colors.StingrayBlue,
				MaximumTrackColor = Colors.GrayLight7D,
				Value = 0
			};
			containerView.AddChild( seekBarElement );

			// - Overlay Button -
			overlayButton = new ImageButtonElement
			{
				HeightMode = SizeMode.UsesIntrinsicSize,
				WidthMode = SizeMode.UsesIntrinsicSize,

				Image = Images.ButtonOptions,
				ImagePressed = Images.ButtonOptionsPressed,

				AccessibilityLabel = Strings.AccessibilityPlayerOptions,
				HorizontalLayoutGravity = LayoutGravity.End,
				VerticalLayoutGravity = LayoutGravity.Top
			};
			containerView.AddChild( overlayButton );

			// ContextMenuAction is read at click time, so it can be set after the elements are
			// built, and a click does nothing while it is null.
			overlayButton.SetClickAction( () => { ContextMenuAction?.Invoke(); }, true );

			// - Constraints -
			var constrains = new SCConstraintSet();
			// The set is cloned from the container after every child has been added, and ApplyTo
			// at the end writes the connections back onto that container.
			constrains.Clone( containerView );

			// Fill-parent widths let the left and right connections below decide each element's
			// actual span.
			constrains.ConstrainWidth( seekBarElement, UIElement.CONSTRAINT_FILL_PARENT );
			constrains.ConstrainWidth( TrackAlbumElement, UIElement.CONSTRAINT_FILL_PARENT );
			constrains.ConstrainWidth( TrackArtistElement, UIElement.CONSTRAINT_FILL_PARENT );
			constrains.ConstrainWidth( TrackTitleElement, UIElement.CONSTRAINT_FILL_PARENT );

			//Button
			constrains.Connect( overlayButton, ConstraintSide.Right, null, ConstraintSide.Right );
			constrains.Connect( overlayButton, ConstraintSide.Top, null, ConstraintSide.Top );

			//SeekBar
			constrains.Connect( seekBarElement, ConstraintSide.Left, null, ConstraintSide.Left );
			// The seek bar spans the container but stops half a side padding short of the right
			// edge. The duration label is right-aligned to it.
			constrains.Connect( seekBarElement, ConstraintSide.Right, null, ConstraintSide.Right,
				PaddingDimensions.BIG_BOX_SIDE_PADDING / 2 );

			constrains.Connect( trackDurationElement, ConstraintSide.Right, seekBarElement, ConstraintSide.Right );

			//Album
			constrains.Connect( TrackAlbumElement, ConstraintSide.Left, null, ConstraintSide.Left );
			// The album line ends 3 units left of the duration label, so the two never overlap on
			// the bottom text row.
			constrains.Connect( TrackAlbumElement, ConstraintSide.Right, trackDurationElement, ConstraintSide.Left, 3 );

			//Artist
			constrains.Connect( TrackArtistElement, ConstraintSide.Left, null, ConstraintSide.Left );
			// The artist line ends MARGIN_RIGHT_LONG_TEXT short of the seek bar's right edge, and
			// the title copies that right edge. This leaves a clear strip on the right where the
			// options button is pinned to the top.
			constrains.Connect( TrackArtistElement, ConstraintSide.Right, seekBarElement, ConstraintSide.Right,
				MARGIN_RIGHT_LONG_TEXT );

			//Title
			constrains.Connect( TrackTitleElement, ConstraintSide.Left, null, ConstraintSide.Left );
			constrains.Connect( TrackTitleElement, ConstraintSide.Right, TrackArtistElement, ConstraintSide.Right );
			// Vertical chain: title 12 from the top, then artist and album each
			// MARGIN_BETWEEN_LINES below the line above.
			constrains.Connect( TrackTitleElement, ConstraintSide.Top, null, ConstraintSide.Top, 12 );
			constrains.Connect( TrackArtistElement, ConstraintSide.Top, TrackTitleElement, ConstraintSide.Bottom,
				MARGIN_BETWEEN_LINES );

			constrains.Connect( TrackAlbumElement, ConstraintSide.Top, TrackArtistElement, ConstraintSide.Bottom,
				MARGIN_BETWEEN_LINES );
			// The seek bar sits on the container's bottom edge, and the duration label shares the
			// album line's bottom, so it reads as part of that row.
			constrains.Connect(seekBarElement, ConstraintSide.Bottom, null, ConstraintSide.Bottom );
			constrains.Connect( trackDurationElement, ConstraintSide.Bottom, TrackAlbumElement, ConstraintSide.Bottom );

			constrains.ApplyTo( containerView );

			return containerView;
		}
	}
}
