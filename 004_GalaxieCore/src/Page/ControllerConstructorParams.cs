/*
 * Immutable bundle that holds a background manager, a segment logger and a dialog presenter
 * exactly as passed, null included, so they can be handed to controllers together.
 */
using Communication.Segment;
using Stingray.UI.Dialog;

namespace Galaxie.Core.Page
{
	public sealed class ControllerConstructorParams
	{
		public ControllerConstructorParams(IBackgroundManager backgroundManager, ISegmentLogger segmentLogger, IDialogPresenter dialogPresenter)
		{
			this.BackgroundManager = backgroundManager;
			this.SegmentLogger = segmentLogger;
			this.DialogPresenter = dialogPresenter;
		}

		public IBackgroundManager BackgroundManager { get; }
		public IDialogPresenter DialogPresenter { get; }
		public ISegmentLogger SegmentLogger { get; }
	}
}
