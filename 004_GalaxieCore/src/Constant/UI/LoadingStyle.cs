/*
 * Caches five loader styles, each pairing a background colour with a loader colour. A property
 * builds its style on first read and returns the same shared instance afterwards.
 */
using Stingray.UI.Behavior.Style;
using Stingray.UI.Graphic;

namespace Galaxie.Core.Constant.UI;

public static class LoadingStyle
{
	private static LoadingBehaviourStyle _grayLoaderOnTransparentBackground;
	private static LoadingBehaviourStyle _grayLoaderOnWhiteBackground;
	private static LoadingBehaviourStyle _whiteLoaderOnBlackBackground;
	private static LoadingBehaviourStyle _whiteLoaderOnBlackOpaqueBackground;
	private static LoadingBehaviourStyle _whiteLoaderOnTransparentBackground;

	public static LoadingBehaviourStyle GrayLoaderOnTransparantBackground
	{
		get => _grayLoaderOnTransparentBackground ??= CreateGrayLoaderOnTransparentBackground();
	}

	public static LoadingBehaviourStyle GrayLoaderOnWhiteBackground
	{
		get => _grayLoaderOnWhiteBackground ??= CreateGrayLoaderOnWhiteBackground();
	}

	public static LoadingBehaviourStyle WhiteLoaderOnBlackBackground
	{
		get => _whiteLoaderOnBlackBackground ??= CreateWhiteLoaderOnBlackBackground();
	}

	public static LoadingBehaviourStyle WhiteLoaderOnBlackOpaqueBackground
	{
		get => _whiteLoaderOnBlackOpaqueBackground ??= CreateWhiteLoaderOnBlackOpaqueBackground();
	}

	public static LoadingBehaviourStyle WhiteLoaderOnTransparentBackground
	{
		get => _whiteLoaderOnTransparentBackground ??= CreateWhiteLoaderOnTransparentBackground();
	}

	/// <summary>
	/// Gray loader over TRANSPARENT, for overlays where the content beneath should stay visible.
	/// </summary>
	private static LoadingBehaviourStyle CreateGrayLoaderOnTransparentBackground()
	{
		return new LoadingBehaviourStyle
		{
			BackgroundColor = Color.TRANSPARENT,
			LoaderColor     = Colors.GrayColorDarkAlpha50,
		};
	}

	/// <summary>
	/// Same gray loader as above, but over an opaque white background that hides the content
	/// beneath.
	/// </summary>
	private static LoadingBehaviourStyle CreateGrayLoaderOnWhiteBackground()
	{
		return new LoadingBehaviourStyle
		{
			BackgroundColor = Colors.White,
			LoaderColor     = Colors.GrayColorDarkAlpha50,
		};
	}

	/// <summary>
	/// Uses the semi-transparent BlackAlpha60 background, unlike the opaque variant below, which
	/// uses Colors.Black.
	/// </summary>
	private static LoadingBehaviourStyle CreateWhiteLoaderOnBlackBackground()
	{
		return new LoadingBehaviourStyle
		{
			BackgroundColor = Colors.BlackAlpha60,
			LoaderColor     = Color.WHITE
		};
	}

	/// <summary>
	/// Fully black background with a white loader.
	/// </summary>
	private static LoadingBehaviourStyle CreateWhiteLoaderOnBlackOpaqueBackground()
	{
		return new LoadingBehaviourStyle
		{
			BackgroundColor = Colors.Black,
			LoaderColor     = Color.WHITE
		};
	}

	/// <summary>
	/// White loader over TRANSPARENT. The background stays clear, so only the white loader shows
	/// over the content.
	/// </summary>
	private static LoadingBehaviourStyle CreateWhiteLoaderOnTransparentBackground()
	{
		return new LoadingBehaviourStyle
		{
			BackgroundColor = Color.TRANSPARENT,
			LoaderColor     = Colors.White,
		};
	}
}
