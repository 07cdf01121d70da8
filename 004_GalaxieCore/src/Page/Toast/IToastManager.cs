/*
 * Defines the toast kinds and a manager that queues toasts, flushes the queue and checks whether a
 * toast is queued or showing.
 */
namespace Galaxie.Core.Page.Toast
{
	public enum ToastType
	{
		LikeableStatusChanged,
		ChannelStatusChanged,
		Warning,
		WarningSingleText,
		Alert
	}

	public interface IToastManager
	{
		void FlushQueue();

		bool IsInQueueOrCurrentlyShowing(ToastSettings setting);

		void QueueToast(ToastSettings setting);
	}
}
