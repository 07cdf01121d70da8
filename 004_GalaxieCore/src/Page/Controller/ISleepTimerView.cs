/*
 * A sleep timer view exposing start, pause and reset buttons, a set-timer container, remaining
 * time text, an arrow image and the content view.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface ISleepTimerView : IViewHolder
    {
        IImageElement ArrowTimer { get; }
        IButtonElement PauseTimerButton { get; }
        ITextElement RemainingTimeText { get; }
        IButtonElement ResetTimerButton { get; }
        IUIElementContainer SetTimerButton { get; }
        IButtonElement StartTimerButton { get; }
        IUIElementContainer TimerContentView { get; }
    }
}
