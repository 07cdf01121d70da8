/*
 * Receives the new SubscriptionPlan after the plan has changed to it.
 */
using Communication.Galaxie;

namespace Galaxie.Core.Service
{
	public interface ISubscriptionFlowManager
	{
		void SubscriptionPlanChangedTo(SubscriptionPlan newSubscriptionPlan);
	}
}
