/*
 * Holds the current subscription plan and raises PropertyChanged named "SubscriptionPlan" only
 * when SetSubscriptionPlan supplies a different value. Dispose swaps the handler for a fresh
 * no-op, dropping every subscriber.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

using Communication.Galaxie;

using Galaxie.Core.Extension;
using Galaxie.Core.Setup;

namespace Galaxie.Core.Service
{
	public class SubscriptionPlanService : ISubscriptionPlanProvider, ISubscriptionPlanRepository
	{

		private SubscriptionPlan subscriptionPlan;
		public SubscriptionPlan SubscriptionPlan
		{
			get
			{
				return subscriptionPlan;
			}
			private set
			{
				if (value != subscriptionPlan)
				{
					subscriptionPlan = value;
					OnPropertyChanged();
				}
			}
		}



		/// <summary>
		/// Starts as a no-op delegate so it is never null and OnPropertyChanged can invoke it
		/// without a check.
		/// </summary>
		private PropertyChangedEventHandler propertyChanged = (a, b) => { };
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// A handler already in the invocation list is not added again, so subscribing
				// twice still yields one call per change.
				if (!propertyChanged.GetInvocationList().Contains(value))
				{
					propertyChanged += value;
				}
			}
			remove
			{
				propertyChanged -= value;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public bool IsPremium()
		{
			return subscriptionPlan.IsPremium();
		}

		public void SetSubscriptionPlan(SubscriptionPlan plan)
		{
			SubscriptionPlan = plan;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				propertyChanged = (a, b) => { };
			}
		}

		protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
		{
			propertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
