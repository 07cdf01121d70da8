/*
 * Reads the current SubscriptionPlan and answers whether it counts as premium.
 */
using Communication.Galaxie;

namespace Galaxie.Core.Service
{
	public interface ISubscriptionPlanProvider
	{
		SubscriptionPlan SubscriptionPlan { get; }

		bool IsPremium();
	}
}
