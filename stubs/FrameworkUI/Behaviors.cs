// Stands in for the maker's behaviour styles (Stingray.UI.Behavior.Style).
using Stingray.UI.Graphic;

namespace Stingray.UI.Behavior.Style
{
	public interface ILoadingBehaviourStyle
	{
		Color BackgroundColor { get; }
		Color LoaderColor { get; }
	}

	public class LoadingBehaviourStyle : ILoadingBehaviourStyle
	{
		/// <summary>Style used when a view gives none: a white spinner on a transparent background.</summary>
		public static ILoadingBehaviourStyle Default { get; set; } = new LoadingBehaviourStyle { BackgroundColor = Color.TRANSPARENT, LoaderColor = Color.WHITE };

		public Color BackgroundColor { get; set; }
		public Color LoaderColor { get; set; }
	}
}
