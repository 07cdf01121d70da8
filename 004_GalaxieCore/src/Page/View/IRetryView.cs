/*
 * A load view that can show or hide a retry prompt, with or without details, and reports the
 * user's choice as a RetryCommand event.
 */
namespace Galaxie.Core.Page.View
{
    public interface IRetryView : ILoadView
    {
        event System.Action<RetryCommand> OnRetryCommand; 

        void ChangeRetryVisibility(bool isViewVisible, bool showDetails);
    }

    public enum RetryCommand
    {
        Retry,
        ShowDetails
    }
}
