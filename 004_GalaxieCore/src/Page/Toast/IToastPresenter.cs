/*
 * Factory that turns toast settings into a UI element, and a presenter that animates the element
 * in a window with a completion callback.
 */
using System;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Toast
{
	public interface IToastFactory
	{
		IUIElement Create(ToastSettings setting);
	}

	public interface IToastPresenter
	{
		Action<IUIElement> OnToastAnimationCompleted { get; set; }


		void AnimateToast(IUIForegroundWindow toastWindow, IUIElement toast);
	}
}
