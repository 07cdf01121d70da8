/*
 * Draws Android views for a content section: a title row with an optional "view more" label and
 * arrow, and item tiles that show an image loaded from a URL, a name clamped to two lines with an
 * ellipsis, and an optional badge. SectionItemAndroid does the shared work. Its property setters
 * flag state and request layout, OnMeasure computes the image rectangle and rebuilds the text
 * layout only when InvalidText is set, and Draw paints from those cached results. Image loads
 * complete asynchronously and hand their results back under imageLock, with redraws posted to the
 * UI thread queue. SectionChannelItemAndroid extends the tile with a liked icon after the name and
 * a menu icon near the text. Each static constructor reads resources from the current activity
 * through ServiceLocator, so that service must hold an activity before any of these classes is
 * first used.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using FFImageLoading.Drawables;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Android.API.Component;
using Stingray.UI.Android.API.Extension;
using Stingray.UI.Android.API.Service;
using Stingray.UI.Android.API.Utils;
using Stingray.UI.Core.API.Service;
using System;
using System.Threading.Tasks;

namespace SylaTor.viewcomponents
{
    /// <summary>
    /// Adds a liked icon after the name and an optional menu icon, and feeds both into the base
    /// class's measure-then-draw cycle.
    /// </summary>
    public class SectionChannelItemAndroid : SectionItemAndroid, Galaxie.Core.Page.Component.ISectionChannelItemProperty
    {
        private bool isLiked;
        /// <summary>
        /// Top-left corner of the menu icon in view pixels. It is set in OnMeasure and read only by
        /// Draw.
        /// </summary>
        private Point menuIconPosition;
        private bool showMenuOptions;

        public SectionChannelItemAndroid(Context context) : base(context)
        {

        }

        protected SectionChannelItemAndroid(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        public bool IsLiked
        {
            get => isLiked;
            set
            {
                // Setting the same value does nothing. A change flags InvalidText, so the next
                // OnMeasure rebuilds the name layout with or without the icon.
                if (isLiked != value)
                {
                    isLiked = value;
                    InvalidText = true;
                    RequestLayout();
                }
            }
        }

        public bool ShowMenuOptions
        {
            get => showMenuOptions;
            set
            {
                // A change flags InvalidText and requests layout, so the text layout and the menu
                // icon position are recomputed on the next measure, before Draw reads them.
                if (showMenuOptions != value)
                {
                    showMenuOptions = value;
                    InvalidText = true;
                    RequestLayout();
                }
            }
        }

        public override void Draw(Canvas canvas)
        {
            // The base draws the image, name and badge first, so the menu icon lands on top of
            // them.
            base.Draw(canvas);

            if (showMenuOptions)
            {
                // Save and Restore keep the translation from leaking into later drawing. The
                // icon's bounds start at 0,0, so translating alone places it at menuIconPosition.
                canvas.Save();
                canvas.Translate(menuIconPosition.X, menuIconPosition.Y);
                MENU_ICON.Draw(canvas);
                canvas.Restore();
            }
        }

        protected override StaticLayout GenerateTextLayout(int maxTextWidth)
        {
            // Without the like, the base class's plain two-line clamping is used.
            if (!isLiked)
            {
                return base.GenerateTextLayout(maxTextWidth);
            }

            // Builds the name plus a one-character icon as a spannable, so the icon can carry its
            // own color, font, style and size spans.
            var spanBuilder = new SpannableStringBuilder();
            spanBuilder.Append(Name);
            // Counts the characters appended after the name. The trimming offsets below are
            // measured from the end of the text using this count.
            int offsetFromEndOfEllipsis = 0;

            if (isLiked)
            {
                spanBuilder.Append("H");
                offsetFromEndOfEllipsis++;
                // The color span covers only the appended character.
                spanBuilder.SetSpan(HEART_COLOR, spanBuilder.Length() - 1, spanBuilder.Length(), SpanTypes.InclusiveInclusive);
            }

            if (offsetFromEndOfEllipsis > 0)
            {
                int spansEnd = spanBuilder.Length();
                int spansStart = spansEnd - offsetFromEndOfEllipsis;

                // Font, style and size spans cover only the trailing run of
                // offsetFromEndOfEllipsis characters, so the name keeps the plain TEXT_PAINT look.
                spanBuilder.SetSpan(SPAN_FONT, spansStart, spansEnd, SpanTypes.InclusiveInclusive);
                spanBuilder.SetSpan(ICON_STYLE, spansStart, spansEnd, SpanTypes.InclusiveInclusive);
                spanBuilder.SetSpan(ICON_SIZE_SPAN, spansStart, spansEnd, SpanTypes.InclusiveInclusive);
            }

            var textLayout = BuildStaticLayout(spanBuilder, maxTextWidth);

            // When the text runs past two lines, the last name character becomes the ellipsis, and
            // characters before the ellipsis are then deleted until the text fits. Example:
            // "Channel" + "H" is 8 characters. offsetFromEndOfTitle is 2, so index 6 ('l') becomes
            // '…', giving "Channe…H". TrimToFit then gets offset 3 and first deletes index 5,
            // giving "Chann…H".
            if (textLayout.LineCount > 2)
            {
                var offsetFromEndOfTitle = offsetFromEndOfEllipsis + 1;
                var targetOffset = spanBuilder.Length() - offsetFromEndOfTitle;
                // Ellipsis is a single character, so the replacement keeps the length unchanged
                // and the icon spans at the end stay in place.
                spanBuilder.Replace(targetOffset, targetOffset + 1, Ellipsis);

                // Offset 3 always points at the character just before the ellipsis, so deletions
                // never remove the ellipsis or the icon.
                textLayout = TrimToFit(spanBuilder, maxTextWidth, offsetFromEndOfTitle + 1);
            }

            return textLayout;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // This is set before base.OnMeasure because the base subtracts it from the image width
            // when laying out text, narrowing the text by 8dp.
            TextPaddingRight = TEXT_PADDING_RIGHT;
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            // Computed after the base call, which sets TextOffset. x is the measured width minus
            // PaddingLeft and the icon width; y is the top of the text plus 2dp.
            menuIconPosition = new Point(MeasuredWidth - PaddingLeft - MENU_ICON.IntrinsicWidth, TextOffset + MENU_ICON_PADDING_TOP);
        }

        /// <summary>
        /// These spans and the icon drawable are built once in the static constructor and reused by
        /// every instance and every layout.
        /// </summary>
        private static readonly ForegroundColorSpan HEART_COLOR;
        private static readonly AbsoluteSizeSpan ICON_SIZE_SPAN;
        private static readonly StyleSpan ICON_STYLE;
        private static readonly Drawable MENU_ICON;
        private static readonly int MENU_ICON_PADDING_TOP;
        private static readonly Resources res;
        private static readonly CustomFontSpan SPAN_FONT;
        private static readonly int TEXT_PADDING_RIGHT;

        /// <summary>
        /// Runs on first use of the class. IActivityService must already hold an activity, because
        /// the resources and the menu drawable come from it.
        /// </summary>
        static SectionChannelItemAndroid()
        {
            var activityService = ServiceLocator.GetService<IActivityService>();
            var context = activityService.Activity;
            res = context.Resources;

            TEXT_PADDING_RIGHT = (int)AndroidUtils.ConvertDpToPixels(8);
            MENU_ICON_PADDING_TOP = (int)AndroidUtils.ConvertDpToPixels(2);

            // A single Drawable instance is shared, so its alpha and bounds apply to every item.
            MENU_ICON = res.GetDrawable(Resource.Drawable.ic_menu_moreoptions_normal, null);
            // An alpha of 128 out of 255 draws the menu icon at about half opacity.
            MENU_ICON.SetAlpha(128);
            MENU_ICON.SetBounds(0, 0, MENU_ICON.IntrinsicWidth, MENU_ICON.IntrinsicHeight);

            // The icon font at the medium size supplies the family, style and pixel-size spans
            // applied to the liked icon.
            Stingray.UI.Graphic.Font titleFont = Fonts.ICONS.WithSize(FontDimensions.MEDIUM_FONT_SIZE);
            SPAN_FONT = new CustomFontSpan(titleFont.FontFamily, titleFont.ToNative());

            HEART_COLOR = new ForegroundColorSpan(Colors.RedHeartColor.ToNative());
            ICON_STYLE = new StyleSpan(titleFont.GetTypefaceStyle());
            // The font size is treated as dp and converted to rounded pixels. The false flag tells
            // AbsoluteSizeSpan that the value is in pixels.
            ICON_SIZE_SPAN = new AbsoluteSizeSpan((int)Math.Round(AndroidUtils.ConvertDpToPixels((float)titleFont.FontSize)), false);
        }

        /// <summary>
        /// Deletes one character, offsetFromEndOfEllipsis from the end, on each pass and rebuilds
        /// until the layout has at most two lines, disposing each rejected layout. The spannable is
        /// edited in place, so spans on the remaining characters stay attached.
        /// </summary>
        private static StaticLayout TrimToFit(SpannableStringBuilder spanBuilder, int maxWidth, int offsetFromEndOfEllipsis)
        {
            var textLayout = BuildStaticLayout(spanBuilder, maxWidth);
            while (textLayout.LineCount > 2)
            {
                textLayout.Dispose();

                var targetOffset = spanBuilder.Length() - offsetFromEndOfEllipsis;
                spanBuilder.Delete(targetOffset, targetOffset + 1);

                textLayout = BuildStaticLayout(spanBuilder, maxWidth);
            }
            return textLayout;
        }

        /// <summary>
        /// On API 23 and later this uses StaticLayout.Builder; older versions use the constructor.
        /// Both use normal alignment, no font padding and default line spacing, with TEXT_PAINT
        /// from the base class.
        /// </summary>
        private static StaticLayout BuildStaticLayout(SpannableStringBuilder spanBuilder, int maxWidth)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                var builder = StaticLayout.Builder.Obtain(spanBuilder, 0, spanBuilder.Length(), TEXT_PAINT, maxWidth);
                builder.SetAlignment(global::Android.Text.Layout.Alignment.AlignNormal);
                builder.SetIncludePad(false);
                return builder.Build()!;
            }
            else
            {
                return new StaticLayout(spanBuilder, TEXT_PAINT, maxWidth, global::Android.Text.Layout.Alignment.AlignNormal, 1.0f, 0.0f, false);
            }
        }
    }

    /// <summary>
    /// Draws a section heading on the left and, when ShowViewMore is set, a right-aligned "view
    /// more" label followed by an arrow. Each element is centered vertically on its own height.
    /// </summary>
    public class SectionTitleAndroid : global::Android.Views.View, Galaxie.Core.Page.Component.ISectionTitleProperty
    {
        public Stingray.UI.Widget.IUIElement Element { get; set; }

        private bool showViewMore;
        public bool ShowViewMore
        {
            get => showViewMore;
            set
            {
                if (showViewMore != value)
                {
                    showViewMore = value;
                    // Visibility affects only drawing, so a redraw is enough. OnMeasure builds the
                    // view-more layout either way.
                    Invalidate();
                }
            }
        }

        private string title;
        public string Title
        {
            get => title;
            set
            {
                if (title != value)
                {
                    title = value;
                    // Forces the title layout to be rebuilt on the next measure. The title also
                    // becomes the accessibility content description.
                    invalidateTitle = true;
                    ContentDescription = value;
                    RequestLayout();
                }
            }
        }

        private string viewMore;
        public string ViewMore
        {
            get => viewMore;
            set
            {
                if (viewMore != value)
                {
                    viewMore = value;
                    // Flags the view-more layout for a rebuild on the next measure.
                    invalidateMore = true;
                    RequestLayout();
                }
            }
        }

        public SectionTitleAndroid(Context context) : base(context)
        {

        }

        protected SectionTitleAndroid(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        public override void Draw(Canvas canvas)
        {
            canvas.Save();
            // Centers the title vertically. With Height 100, title height 40 and PaddingTop 10,
            // the offset is (100 - 40 + 10) / 2 = 35.
            int titleHeightOffset = (Height - titleHeigth + PaddingTop) / 2;
            canvas.Translate(PaddingLeft, titleHeightOffset);
            layoutTitle.Draw(canvas);

            if (ShowViewMore)
            {
                int viewMoreHeightOffset = (Height - viewMoreHeigth + PaddingTop) / 2;

                // Each canvas translation below is relative to the one before it, so each step
                // subtracts the previous offset. Example: width 400, padding 16 on both sides, an
                // arrow 24 wide and spacing 5. The 368-wide right-aligned label layout starts at
                // 16 - 24 - 5 = -13, so its text ends at 355 and the arrow is drawn from 360 to
                // 384.
                int viewMoreSpacingOffset = -PaddingRight + (ARROW_ICON.Bounds.Right - ARROW_ICON.Bounds.Left);
                canvas.Translate(-PaddingLeft - viewMoreSpacingOffset - SPACING_MORE_ARROW, -titleHeightOffset + viewMoreHeightOffset);
                layoutViewMore.Draw(canvas);

                int arrowHeightOffset = (Height - (ARROW_ICON.Bounds.Bottom - ARROW_ICON.Bounds.Top) + PaddingTop) / 2;
                // Moving by the layout width plus the spacing puts the arrow just past the right
                // edge of the right-aligned label, centered on the arrow's own height.
                canvas.Translate(width + SPACING_MORE_ARROW, -viewMoreHeightOffset + arrowHeightOffset);
                ARROW_ICON.Draw(canvas);
            }

            canvas.Restore();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Uses the spec sizes as given, whatever the measure mode.
            int measuredWidth = MeasureSpec.GetSize(widthMeasureSpec);
            int measuredHeight = MeasureSpec.GetSize(heightMeasureSpec);

            SetMeasuredDimension(measuredWidth, measuredHeight);

            // With zero width, neither layout is built.
            if (measuredWidth == 0)
            {
                return;
            }

            int availableWidth = MeasuredWidth - PaddingLeft - PaddingRight;
            // width starts at -1, so the first measure with a non-zero width always builds both
            // layouts. After that, any change in available width rebuilds both.
            bool widthChanged = width != availableWidth;
            width = availableWidth;

            if (widthChanged || invalidateTitle)
            {
                invalidateTitle = false;
                // A null title is laid out as empty text.
                string titleText = title ?? string.Empty;
                layoutTitle = new StaticLayout(titleText, TITLE_PAINT, width, global::Android.Text.Layout.Alignment.AlignNormal, 1.0f, 0.0f, false);
                titleHeigth = layoutTitle.Height;
            }

            if (widthChanged || invalidateMore)
            {
                invalidateMore = false;
                string viewMoreText = viewMore ?? string.Empty;
                // AlignOpposite right-aligns the label within the full available width. Draw
                // relies on this to place the label next to the arrow.
                layoutViewMore = new StaticLayout(viewMoreText, VIEW_MORE_PAINT, width, global::Android.Text.Layout.Alignment.AlignOpposite, 1.0f, 0.0f, false);
                viewMoreHeigth = layoutViewMore.Height;
            }
        }

        private static readonly Drawable ARROW_ICON;
        private static readonly float SPACING_MORE_ARROW;
        private static readonly int TITLE_FONT_SIZE;
        private static readonly TextPaint TITLE_PAINT;
        private static readonly TextPaint VIEW_MORE_PAINT;
        private bool invalidateMore;
        private bool invalidateTitle;
        private StaticLayout layoutTitle;
        private StaticLayout layoutViewMore;
        private int titleHeigth;
        private int viewMoreHeigth;
        /// <summary>
        /// Available text width from the last measure, or -1 before any measure.
        /// </summary>
        private int width = -1;

        static SectionTitleAndroid()
        {
            SPACING_MORE_ARROW = Stingray.UI.Android.API.Utils.AndroidUtils.ConvertDpToPixels(5);
            // The title size is 32 on tablets and 24 otherwise. It is converted to pixels below by
            // multiplying by the display density.
            TITLE_FONT_SIZE = Stingray.UI.Device.DeviceUtils.IsTablet ? 32 : 24;
            var titleFont = Galaxie.Core.Constant.UI.Fonts.LIGHT.WithSize(TITLE_FONT_SIZE);
            TITLE_PAINT = new TextPaint()
            {
                Color = Galaxie.Core.Constant.UI.Colors.GrayLight7D.ToNative(),
                AntiAlias = true,
                TextSize = titleFont.FontSize * global::Android.Content.Res.Resources.System.DisplayMetrics.Density,
                Density = global::Android.Content.Res.Resources.System.DisplayMetrics.Density
            };
            TITLE_PAINT.SetTypeface(titleFont.ToNative());

            var viewMoreFont = Galaxie.Core.Constant.UI.Fonts.LIGHT.WithSize(Galaxie.Core.Constant.UI.FontDimensions.LARGE_FONT_SIZE);
            VIEW_MORE_PAINT = new TextPaint()
            {
                Color = Galaxie.Core.Constant.UI.Colors.GrayLight7D.ToNative(),
                AntiAlias = true,
                TextSize = viewMoreFont.FontSize * global::Android.Content.Res.Resources.System.DisplayMetrics.Density,
                Density = global::Android.Content.Res.Resources.System.DisplayMetrics.Density
            };
            VIEW_MORE_PAINT.SetTypeface(viewMoreFont.ToNative());

            var activityService = ServiceLocator.GetService<IActivityService>();
            var context = activityService.Activity;
            var res = context.Resources;

            ARROW_ICON = res.GetDrawable(Resource.Drawable.ic_arrow_gray, null);
            // The arrow is shared by every title view. Its bounds are set to its intrinsic size,
            // so Draw can position it by translation alone.
            ARROW_ICON.SetBounds(0, 0, ARROW_ICON.IntrinsicWidth, ARROW_ICON.IntrinsicHeight);
        }
    }

    /// <summary>
    /// A tile with an image ImageHeight dp tall across the padded width, a name of at most two
    /// lines below it, and an optional badge in the top-left corner. Taps on the image or the name
    /// area run ImageAction or NameAction.
    /// </summary>
    public class SectionItemAndroid : global::Android.Views.View, Galaxie.Core.Page.Component.ISectionItemProperty
    {
        public Stingray.UI.Widget.IUIElement Element { get; set; }

        /// <summary>
        /// The text area in dp, refreshed whenever the text layout is rebuilt.
        /// </summary>
        public Stingray.UI.Graphic.Rectangle AnchorSubset { get; private set; }

        private string badgeImage;
        public string BadgeImage
        {
            get => badgeImage;
            set
            {
                if (badgeImage != value)
                {
                    badgeImage = value;
                    RequestLayout();
                }
            }
        }

        public Action ImageAction { get; set; }

        public int ImageHeight { get; set; }

        private string imageUrl;
        public string ImageUrl
        {
            get => imageUrl;
            set
            {
                if (imageUrl != value)
                {
                    imageUrl = value;
                    // Runs under imageLock, which Draw also holds. The old drawable is told it is
                    // no longer displayed and is dropped, so the loading color shows until the new
                    // load finishes.
                    lock (imageLock)
                    {
                        imageDrawable?.SetNoLongerDisplayed();
                        imageDrawable = null;
                    }
                    // LoadImage also runs for a null URL; in that case it only clears the pending
                    // task and repaints.
                    LoadImage(value);
                }
            }
        }

        private string name;
        public string Name
        {
            get => name;
            set
            {
                if (name != value)
                {
                    name = value;
                    InvalidText = true;
                    RequestLayout();
                }
            }
        }

        public Action NameAction { get; set; }

        public SectionItemAndroid(Context context) : base(context)
        {
            // Only this constructor hooks up touch handling; the JNI handle constructor does not.
            Touch += OnTouch;
        }

        protected SectionItemAndroid(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        public override void Draw(Canvas canvas)
        {
            canvas.Save();

            bool needsReload = false;
            // The lock keeps a completing image load from swapping imageDrawable in the middle of
            // a draw.
            lock (imageLock)
            {
                try
                {
                    var realImage = (imageDrawable as BitmapDrawable)?.Bitmap;
                    if (realImage is not null)
                    {
                        // Only one resized copy is kept: the one from the previous frame is
                        // disposed before a new one is made.
                        resizedBitmap?.Dispose();
                        resizedBitmap = null;

                        // A non-square target gets a center-cropped thumbnail at the exact target
                        // size. A square target draws the source scaled into the rectangle.
                        if (imageDestinationRect.Width() != imageDestinationRect.Height())
                        {
                            resizedBitmap = ThumbnailUtils.ExtractThumbnail(realImage, imageDestinationRect.Width(), imageDestinationRect.Height());
                            realImage = resizedBitmap;
                        }

                        canvas.DrawBitmap(realImage, new Rect(0, 0, realImage.Width, realImage.Height), imageDestinationRect, null);
                    }
                    else
                    {
                        // With no bitmap yet, the image area is filled with the loading color.
                        canvas.DrawRect(imageDestinationRect, IMAGE_LOADING_PAINT);
                    }
                }
                catch (ObjectDisposedException)
                {
                    // The cached bitmap was released while the view still held it. The loading
                    // color is shown, and the URL is fetched again once the lock is released.
                    imageDrawable = null;
                    canvas.DrawRect(imageDestinationRect, IMAGE_LOADING_PAINT);

                    needsReload = true;
                }
            }

            if (needsReload)
            {
                LoadImage(imageUrl);
            }

            // Text draws below the image at TextOffset, which OnMeasure computes.
            canvas.Translate(PaddingLeft, TextOffset);

            try
            {
                layout.Draw(canvas);
            }
            catch (ObjectDisposedException)
            {
                // A disposed layout is regenerated on the next measure.
                InvalidText = true;
                RequestLayout();
            }

            canvas.Restore();

            // The badge is drawn after Restore, so it uses the view's own origin and sits on top
            // of the image and text.
            AddBadgeImage(canvas);
        }

        protected virtual void AddBadgeImage(Canvas canvas)
        {
            // An unknown badge name maps to resource 0 and is not drawn. A known badge is drawn at
            // its intrinsic size at the view origin, over the artwork.
            int badgeImage = string.IsNullOrWhiteSpace(BadgeImage) ? 0 : GetChannelTypeImage(BadgeImage);
            if (badgeImage != 0)
            {
                var backgroundChannelTypeDrawable = RES.GetDrawable(badgeImage, null)!;
                backgroundChannelTypeDrawable.SetBounds(0, 0, backgroundChannelTypeDrawable.IntrinsicWidth, backgroundChannelTypeDrawable.IntrinsicHeight);
                backgroundChannelTypeDrawable.Draw(canvas);
            }
        }

        public static int GetChannelTypeImage(string imageName)
        {
            return imageName switch
            {
                "badge_standard" => Resource.Drawable.ic_iconsstandard,
                "badge_specialized" => Resource.Drawable.ic_iconsspecialized,
                "badge_premium" => Resource.Drawable.ic_iconspremium,
                _ => 0,
            };
        }

        /// <summary>
        /// Subtracted from the image width to give the text width. Subclasses set it before the
        /// base measure runs.
        /// </summary>
        protected int TextPaddingRight { get; set; }

        /// <summary>
        /// Clamps text to two lines: lines past the second are dropped, and the second line ends in
        /// an ellipsis. Example: if "Alpha Beta Gamma Delta Epsilon" breaks as "Alpha Beta " /
        /// "Gamma Delta " / "Epsilon", the second line is extended to the next space or the end,
        /// giving "Gamma Delta Epsilon…". It is then shortened before the ellipsis until it fits on
        /// one line, and the first line is prepended unchanged.
        /// </summary>
        protected static StaticLayout LayoutText(string text, int maxTextWidth)
        {
            var textLayout = new StaticLayout(text, TEXT_PAINT, maxTextWidth, global::Android.Text.Layout.Alignment.AlignNormal, 1.0f, 0.0f, false);
            if (textLayout.LineCount > 2)
            {
                var lastLine = ComputeLastLineText(text, textLayout.GetLineStart(1), textLayout.GetLineEnd(1));
                var trimmedLastLine = TrimToFit(lastLine, maxTextWidth);
                var trimmedText = text.Substring(0, textLayout.GetLineEnd(0)) + trimmedLastLine;

                textLayout.Dispose();
                textLayout = new StaticLayout(trimmedText, TEXT_PAINT, maxTextWidth, global::Android.Text.Layout.Alignment.AlignNormal, 1.0f, 0.0f, false);
            }
            return textLayout;
        }

        /// <summary>
        /// Subclasses override this to add spans. The base lays out Name as plain text.
        /// </summary>
        protected virtual StaticLayout GenerateTextLayout(int maxWidth)
        {
            return LayoutText(name, maxWidth);
        }

        private static readonly Resources RES;
        private static readonly Paint IMAGE_LOADING_PAINT;
        /// <summary>
        /// A single ellipsis character shared with subclasses. The trimming code removes characters
        /// just before it and counts it as one character.
        /// </summary>
        protected static string Ellipsis;
        protected static readonly TextPaint TEXT_PAINT;
        private static readonly int TEXT_TOP_PADDING;

        /// <summary>
        /// When set, the next OnMeasure rebuilds the text layout. A width change alone does not
        /// rebuild it.
        /// </summary>
        protected bool InvalidText;
        /// <summary>
        /// The y position of the top of the text in pixels, set on every measure.
        /// </summary>
        protected int TextOffset;

        static SectionItemAndroid()
        {
            Ellipsis = "…";
            var activityService = ServiceLocator.GetService<IActivityService>();
            var context = activityService.Activity;
            RES = context.Resources;

            var textFont = Galaxie.Core.Constant.UI.Fonts.NORMAL.WithSize(Galaxie.Core.Constant.UI.FontDimensions.MEDIUM_FONT_SIZE);
            TEXT_PAINT = new TextPaint()
            {
                Color = Galaxie.Core.Constant.UI.Colors.White.ToNative(),
                AntiAlias = true,
                TextSize = textFont.FontSize * global::Android.Content.Res.Resources.System.DisplayMetrics.Density,
                Density = global::Android.Content.Res.Resources.System.DisplayMetrics.Density
            };
            TEXT_PAINT.SetTypeface(textFont.ToNative());

            // The gap between the bottom of the image and the top of the text.
            TEXT_TOP_PADDING = (int)Stingray.UI.Android.API.Utils.AndroidUtils.ConvertDpToPixels(7);

            IMAGE_LOADING_PAINT = new Paint()
            {
                Color = Galaxie.Core.Constant.UI.Colors.ImageLoadingColor.ToNative()
            };
        }

        /// <summary>
        /// Extends the line to the next space at or after cutIndex, so the last word stays whole
        /// before trimming. If no space follows, it takes the rest of the text.
        /// </summary>
        private static string ComputeLastLineText(string fullText, int lineStartIndex, int cutIndex)
        {
            var endLineIndex = TextUtils.IndexOf(fullText, ' ', cutIndex);

            string line;
            if (endLineIndex != -1)
            {
                line = fullText.Substring(lineStartIndex, endLineIndex - lineStartIndex);
            }
            else
            {
                line = fullText.Substring(lineStartIndex);
            }

            // Trim removes surrounding spaces, such as the one kept at the line break, before the
            // ellipsis is added.
            return line.Trim() + Ellipsis;
        }

        private static string TrimToFit(string text, int maxWidth)
        {
            var textLayout = new StaticLayout(text, TEXT_PAINT, maxWidth, global::Android.Text.Layout.Alignment.AlignNormal, 1.0f, 0.0f, false);
            while (textLayout.LineCount > 1)
            {
                textLayout.Dispose();
                // Removes the character just before the final ellipsis, one per pass, until the
                // text fits on a single line.
                text = text.Remove(text.Length - 2, 1);
                textLayout = new StaticLayout(text, TEXT_PAINT, maxWidth, global::Android.Text.Layout.Alignment.AlignNormal, 1.0f, 0.0f, false);
            }
            // Only the string is returned, and the layout used for measuring is disposed.
            textLayout.Dispose();
            return text;
        }

        /// <summary>
        /// Only vertical positions are compared. A tap runs ImageAction when both press and release
        /// fall between the image's top and bottom. Otherwise it runs NameAction when both fall
        /// between the image bottom and the layout height.
        /// </summary>
        private void HandleClick(float downY, float upY)
        {
            if (ImageAction is not null && TouchesAreInside(downY, upY, imageDestinationRect.Top, imageDestinationRect.Bottom))
            {
                ImageAction.Invoke();
            }
            else if (NameAction is not null && TouchesAreInside(downY, upY, imageDestinationRect.Bottom, LayoutParameters.Height))
            {
                NameAction.Invoke();
            }
        }

        private void InvalidateImage()
        {
            // Posted invalidations can arrive after disposal, and they are skipped then.
            if (!isDisposed)
            {
                Invalidate();
            }
        }

        /// <summary>
        /// Errors from awaiting the load are caught below, because an async void method returns no
        /// task for a caller to observe.
        /// </summary>
        private async void LoadImage(string url)
        {
            Task<FFImageLoading.Drawables.SelfDisposingBitmapDrawable> task = null;
            lock (imageLock)
            {
                // Clearing the current task first means that a load still in flight for an older
                // URL is ignored when it completes.
                currentLoaderTask = null;
                // Repaints straight away so the loading color replaces the old image.
                uiThread.Post(InvalidateImage);

                if (url != null)
                {
                    task = bitmapLoader.LoadURL(url);
                    currentLoaderTask = task;
                }
            }

            if (task is not null)
            {
                try
                {
                    var imageBitmapDrawable = await task;
                    lock (imageLock)
                    {
                        // Stale results are dropped, either because a newer LoadImage call has
                        // replaced currentLoaderTask or because the view is disposed.
                        if (!isDisposed && currentLoaderTask == task)
                        {
                            imageDrawable = imageBitmapDrawable;
                            uiThread.Post(InvalidateImage);
                        }
                    }
                }
                catch (Exception)
                {
                    // Clearing imageUrl lets a later assignment of the same URL pass the setter's
                    // change check and retry the load.
                    imageUrl = null;
                }
            }
        }

        private void OnTouch(object sender, TouchEventArgs touchEventArgs)
        {
            switch (touchEventArgs.Event.Action)
            {
                case MotionEventActions.Up:
                    HandleClick(touchDownY, touchEventArgs.Event.GetY());
                    break;

                case MotionEventActions.Down:
                    touchDownY = touchEventArgs.Event.GetY();
                    break;

                case MotionEventActions.Cancel:
                    // -1 lies above the image top, since padding is never negative, so a release
                    // after a cancelled gesture runs no action.
                    touchDownY = -1;
                    break;
            }
        }

        private bool TouchesAreInside(float downY, float upY, float topY, float bottomY)
        {
            return downY >= topY && downY <= bottomY && upY >= topY && upY <= bottomY;
        }

        protected override void Dispose(bool disposing)
        {
            // isDisposed is set first so pending loads and posted invalidations become no-ops.
            // Later calls skip this cleanup but still reach the base.
            if (!isDisposed)
            {
                isDisposed = true;
                lock (imageLock)
                {
                    imageDrawable = null;

                    resizedBitmap?.Dispose();
                    resizedBitmap = null;
                }

                Touch -= OnTouch;

                NameAction = null;
                ImageAction = null;

                // Cancels any bitmap load still in progress.
                bitmapLoader.Cancel();
            }

            base.Dispose(disposing);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int measuredWidth = MeasureSpec.GetSize(widthMeasureSpec);
            int measuredHeight = MeasureSpec.GetSize(heightMeasureSpec);

            SetMeasuredDimension(measuredWidth, measuredHeight);

            // Example: an ImageHeight of 100 at density 2 gives a 200px image. With PaddingTop 8,
            // footerOffset is 208 and TextOffset is 208 plus 7dp (14px), which is 222.
            imageWidth = MeasuredWidth - PaddingLeft - PaddingRight;
            realImageHeight = (int)AndroidUtils.ConvertDpToPixels(ImageHeight);
            imageDestinationRect = new Rect(PaddingLeft, PaddingTop, imageWidth + PaddingLeft, realImageHeight + PaddingTop);

            footerOffset = realImageHeight + PaddingTop;
            TextOffset = footerOffset + TEXT_TOP_PADDING;

            // Image geometry is refreshed on every measure, but the text layout only when
            // InvalidText is set.
            if (!InvalidText)
            {
                return;
            }

            InvalidText = false;
            var textWidth = imageWidth - TextPaddingRight;
            layout = GenerateTextLayout(textWidth);

            // AnchorSubset receives PaddingLeft, TextOffset, the image width and the text height,
            // each converted back to dp.
            var left = AndroidUtils.ConvertPixelsToDp(PaddingLeft);
            var top = AndroidUtils.ConvertPixelsToDp(TextOffset);
            var right = AndroidUtils.ConvertPixelsToDp(imageWidth);
            var bottom = AndroidUtils.ConvertPixelsToDp(layout.Height);
            AnchorSubset = new Stingray.UI.Graphic.Rectangle(left, top, right, bottom);
        }

        private int footerOffset;
        private Rect imageDestinationRect;
        private SelfDisposingBitmapDrawable imageDrawable;
        private int imageWidth;
        private bool isDisposed;

        /// <summary>
        /// Guards imageDrawable, resizedBitmap and currentLoaderTask, which both the UI thread and
        /// load continuations touch.
        /// </summary>
        private readonly object imageLock = new object();
        private readonly Stingray.UI.Threading.IUIThreadQueue uiThread = ServiceLocator.GetService<Stingray.UI.Threading.IUIThreadQueue>();
        private readonly BitmapLoader bitmapLoader = new BitmapLoader();
        private StaticLayout layout;
        private int realImageHeight;
        private Bitmap resizedBitmap;
        /// <summary>
        /// The most recent load. A completed load is shown only if it is still this one.
        /// </summary>
        private Task<SelfDisposingBitmapDrawable> currentLoaderTask;
        private float touchDownY = -1;
    }
}
