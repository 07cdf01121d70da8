/*
 * A watermark screen exposing instruction and record areas, status, verify and waiting texts, a TV
 * image with glow, a volume container, and record and other-options buttons.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface IWatermarkView : IViewHolder
    {
        ITextElement InstructionText { get; }

        IUIElementContainer InstructionView { get; }

        IButtonElement OtherOptionsButton { get; }

        IButtonElement RecordButton { get; }

        IUIElementContainer RecordView { get; }

        ITextElement StatusText { get; }

        IImageElement TvImage { get; }

        ITextElement VerifyText { get; }

        IUIElementContainer VolumeContainer { get; }

        ITextElement WaitingText { get; }
        
        IImageElement WatermarkGlow { get; }
    }
}
