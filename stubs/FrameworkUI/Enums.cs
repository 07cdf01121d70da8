// Stands in for the enums of the maker's UI framework (sizes, gravity, alignment, states...).
// Each enum carries every spelling its callers use; spellings with the same meaning share a value.
namespace Stingray.UI.Property.Interface
{
	public enum SizeMode
	{
		// fill the parent
		MatchParent = 0, MATCH_PARENT = 0, Fill = 0, Match = 0, PARENT = 0, MatchContainer = 0, ExactParent = 0,
		MAXIMISE = 0, STRETCH = 0, Expanded = 0, Expand = 0, ParentSide = 0, ContentMatchParentMax = 0,
		// size of the content
		WrapContent = 1, WRAP_CONTENT = 1, Wrap = 1, WRAP = 1, FitContent = 1, Content = 1, Auto = 1, AUTO = 1,
		UsesIntrinsicSize = 1, Intrinsic = 1, MatchChildren = 1, SPECIFIED_BY_CHILDREN = 1, WrapParent = 1,
		COMPACT = 1, NoSizeConstraint = 1, Stack = 1, Balanced = 1, CENTER = 1, MatchContent = 1,
		// size given by Width / Height
		Exact = 2, Absolute = 2, Fixed = 2, Constant = 2, Raw = 2, UsesKnownSize = 2, SPECIFIED_BY_INITIAL_VALUE = 2, Manual = 2,
		// size given by the constraints
		MatchConstraint = 3, MATCH_CONSTRAINT = 3, SPECIFIED_BY_CONSTRAINTS = 3, Match0Constraint = 3,
		// percent of the parent
		Percent = 4,
	}

	public enum Visibility
	{
		Visible = 0, VISIBLE = 0, Show = 0,
		Invisible = 1, INVISIBLE = 1, Hidden = 1, Hide = 1,
		Gone = 2, GONE = 2, Collapsed = 2,
	}

	public enum LayoutGravity
	{
		None = 0,
		Left = 1, LEFT = 1, Start = 1, START = 1,
		Right = 2, RIGHT = 2, End = 2, END = 2, VRight = 2,
		Top = 3, TOP = 3,
		Bottom = 4, BOTTOM = 4,
		Center = 5, CENTER = 5,
		CenterHorizontal = 6, CENTER_HORIZONTAL = 6, HorizontalCenter = 6,
		CenterVertical = 7, CENTER_VERTICAL = 7, VerticalCenter = 7,
		FillHorizontal = 8,
		FillVertical = 9,
	}

	public enum Orientation
	{
		Vertical = 0, VERTICAL = 0,
		Horizontal = 1, HORIZONTAL = 1,
	}

	public enum ImportantForAccessibility
	{
		Auto = 0, AutoDetermine = 0,
		Yes = 1, YES = 1,
		No = 2,
		NoHideDescendants = 3,
	}

	public enum Distribution
	{
		Fill = 0,
		Center = 1, CENTER = 1,
		// children share the space equally
		Equal = 2, EQUALLY = 2, EqualWithoutMargins = 2, EvenlyPaced = 2,
		// children share the space by weight
		Weighted = 3, WEIGHT_SUM = 3, EQUALLY_WITH_WEIGHT_ZERO = 3,
		SpaceBetween = 4,
	}

	public enum CollectionType
	{
		Vertical = 0, LINEAR_LAYOUT = 0,
		LINEAR_HORIZONTAL = 1,
	}

	/// <summary>Other names of the layout gravities, used for chain alignment.</summary>
	public static class Gravity
	{
		public const LayoutGravity Left = LayoutGravity.Left;
		public const LayoutGravity LEFT = LayoutGravity.Left;
		public const LayoutGravity Top = LayoutGravity.Top;
		public const LayoutGravity TOP = LayoutGravity.Top;
		public const LayoutGravity Center = LayoutGravity.Center;
		public const LayoutGravity CENTER = LayoutGravity.Center;
		public const LayoutGravity CenterHorizontal = LayoutGravity.CenterHorizontal;
		public const LayoutGravity CENTER_HORIZONTAL = LayoutGravity.CenterHorizontal;
		public const LayoutGravity CENTER_VERTICAL = LayoutGravity.CenterVertical;
		public const LayoutGravity FillHorizontal = LayoutGravity.FillHorizontal;
	}
}

namespace Stingray.UI.Widget
{
	public enum ContentMode
	{
		AspectFit = 0, FIT_CENTER = 0, FIT_IN = 0, SCALE_ASPECT_FIT = 0, CENTER_INSIDE = 0, ScaleAspectFit = 0,
		AspectFill = 1, ScaleAspectFill = 1, ASPECT_FILL = 1, ScaleAspectCrop = 1, ADJUST_CROP = 1, Crop = 1, TOP_RIGHT_CROP = 1,
		ScaleToFit = 2, FIT_XY = 2, SCALE_TO_FIT = 2,
		Center = 3,
	}

	public enum ChainSpread
	{
		Spread = 0, SPREAD = 0,
		ViewSpread = 1, SpreadInside = 1, SPREAD_INSIDE = 1,
		Packed = 2, PACKED = 2,
		Fixed = 3, FIXED = 3,
	}

	public enum ConstraintSide
	{
		Top = 0, TOP = 0,
		Bottom = 1, BOTTOM = 1,
		Left = 2, LEFT = 2, Start = 2,
		Right = 3, RIGHT = 3, End = 3, END = 3,
	}

	public enum ControlElementState
	{
		Normal = 0, NORMAL = 0, Default = 0, ENABLED = 0,
		Pressed = 1, PRESSED = 1, Highlighted = 1,
		SelectedPressed = 2,
		Disabled = 3, DISABLED = 3,
	}

	/// <summary>Header is 1, Track 2 and Channel 5, as the pages that use the numbers expect (the channel filter mixer
	/// switches on 5 for a channel; the exclusivities, history detail and mix lists give their cells 1, 2 and 5).</summary>
	public enum ListItemType
	{
		Artist, Header, Track, LogsSettings, Profile, Channel, CreateNewProfileButton, RecommendedListHeader, ViewMore, HistoryArtist, FavoriteTrack, Log,
	}

	public enum AnimationEasing
	{
		Linear = 0,
		EaseInOut = 1, EASE_IN_OUT = 1, INOUT = 1, AccelerateDecelerate = 1, DecelerateAccelerate = 1,
		EaseIn = 2, EASE_IN = 2,
		EaseOut = 3, DecelerateCubic = 3, EOutCubic = 3,
	}

	public enum KeyboardType
	{
		Regular = 0, DEFAULT = 0, TEXT = 0, Generic = 0, Username = 0,
		Password = 1, SECURE = 1,
		MailAddress = 2, EMAIL = 2,
		MultiLine = 3,
		NumberPad = 4,
	}

	public enum KeyboardAppearance
	{
		Default = 0, EMBEDDED = 0,
		Dark = 1,
	}

	public enum Corners
	{
		None = 0,
		LeftTop = 1, RightTop = 2, LeftBottom = 4, RightBottom = 8,
		Left = LeftTop | LeftBottom,
		Right = RightTop | RightBottom,
		All = Left | Right,
	}

	public enum ScrollState
	{
		Idle, Dragging, Settling,
	}
}

namespace Stingray.UI.Graphic
{
	public enum FontType
	{
		Normal = 0, Default = 0, Book = 0, System = 0,
		Bold = 1, Black = 1,
		Semibold = 2, SEMI_BOLD = 2,
		Light = 3, Thin = 3,
	}

	public enum PaintStyle
	{
		Fill = 0, FILL = 0,
		Stroke = 1,
	}
}

namespace Stingray.UI.Device
{
	public enum Platform
	{
		Android = 0, ANDROID = 0,
		iOS = 1, IOS = 1,
		Windows = 2,
	}

	public enum DeviceOrientation
	{
		Portrait = 0,
		Landscape = 1,
		All = 2,
	}
}

namespace Stingray.UI.Controller
{
	public enum ControllerState
	{
		Created,
		Resuming, Resenting = Resuming,
		Current,
		Pausing,
		Paused,
		Destroyed,
	}

	public enum AnimationDirection
	{
		Slide, Fade, Back,
	}
}

namespace Stingray.UI.Gesture
{
	public enum TouchEventType
	{
		Down = 0, TOUCH_DOWN = 0,
		Move = 1, PAN = 1,
		Up = 2, PAN_END = 2,
		Cancel = 3, PAN_CANCEL = 3,
	}
}

namespace Stingray.UI.Widget.Style.Interface
{
	public enum TextAlignment
	{
		Left = 0, LEFT = 0, Start = 0, START = 0, ALIGN_NATURAL = 0, ALIGN_LEFT_CENTER = 0, MiddleLeft = 0,
		Center = 1, CENTER = 1, Middle = 1, CenterHorizontal = 1, HorizontalCenter = 1, CenterHorizontalVertical = 1,
		CENTER_HORIZONTAL = 1, CENTER_VERTICAL = 1, MiddleCenter = 1, CenterForNumbers = 1,
		Right = 2, RIGHT = 2,
		Top = 3, TOP_CENTER = 3,
		BottomCenter = 4,
		Justify = 5,
	}

	public enum LineBreak
	{
		TruncateTail = 0, TRUNCATE_TAIL = 0, TailTruncation = 0, TRUNCATED_TAIL = 0, TruncatedTail = 0, TAIL = 0, Ellipsis = 0,
		TruncateMiddle = 1, MIDDLE_TRUNCATE = 1, MiddleTruncation = 1,
		WordWrap = 2, Wrap = 2, Word = 2, WORD_WRAP = 2, Justified = 2,
		CharacterWrapping = 3,
	}
}
