// Stands in for the maker's framework behavior contract (Stingray.UI.Behavior.IBehavior): a piece of page logic that a
// controller drives through its lifecycle and binds to its model.
using Stingray.UI.Utils;

namespace Stingray.UI.Behavior
{
	public interface IBehavior
	{
		void DoBinding(Binding bindingView);
		void OnCreate();
		void Pause();
		void PauseTransitionComplete();
		void Resume();
		void ResumeTransitionComplete();
	}
}
