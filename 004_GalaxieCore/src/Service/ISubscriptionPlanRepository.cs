/*
 * This is the write side of the subscription plan: it stores a given SubscriptionPlan.
 */
using Communication.Galaxie;

namespace Galaxie.Core.Service
{
	public interface ISubscriptionPlanRepository
	{
		void SetSubscriptionPlan(SubscriptionPlan plan);
	}
}
