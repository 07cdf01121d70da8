// Stands in for the maker's framework promise (Stingray.UI.Utils.Promise / StingrayVoid / IPromise): a one-shot result
// holder that runs its handlers once, also when they are added after completion.
using System;
using System.Collections.Generic;
using Stingray.UI.Logging;

namespace Stingray.UI.Utils
{
	/// <summary>Type argument for promises that carry no result (fulfilled with null).</summary>
	public sealed class StingrayVoid
	{
		private StingrayVoid() { }
	}

	/// <summary>What callers need from a promise whatever its result type.</summary>
	public interface IPromise
	{
		bool IsResolved();
		void Cancel();
	}

	public class Promise<TResult, TError> : IPromise
	{
		private enum State { Pending, Fulfilled, Failed, Cancelled }

		private readonly object sync = new object();
		private State state = State.Pending;
		private TResult result;
		private TError error;
		private readonly List<Action<TResult>> thenHandlers = new List<Action<TResult>>();
		private readonly List<Action<TError>> otherwiseHandlers = new List<Action<TError>>();
		private readonly List<Action> alwaysHandlers = new List<Action>();

		/// <summary>Runs with the result when fulfilled; at once if it already is.</summary>
		public event Action<TResult> OnThen
		{
			add
			{
				if (value == null) return;
				lock (sync)
				{
					if (state == State.Pending) { thenHandlers.Add(value); return; }
					if (state != State.Fulfilled) return;
				}
				value(result);
			}
			remove { lock (sync) thenHandlers.Remove(value); }
		}

		/// <summary>Runs with the error when failed; at once if it already is.</summary>
		public event Action<TError> OnOtherwise
		{
			add
			{
				if (value == null) return;
				lock (sync)
				{
					if (state == State.Pending) { otherwiseHandlers.Add(value); return; }
					if (state != State.Failed) return;
				}
				value(error);
			}
			remove { lock (sync) otherwiseHandlers.Remove(value); }
		}

		/// <summary>Runs after the then/otherwise handlers on either outcome (not on cancel).</summary>
		public event Action OnAlways
		{
			add
			{
				if (value == null) return;
				lock (sync)
				{
					if (state == State.Pending) { alwaysHandlers.Add(value); return; }
					if (state == State.Cancelled) return;
				}
				value();
			}
			remove { lock (sync) alwaysHandlers.Remove(value); }
		}

		public void Fulfill(TResult value)
		{
			Action<TResult>[] thens;
			Action[] always;
			lock (sync)
			{
				if (state == State.Cancelled) return;
				if (state != State.Pending)
				{
					// The first outcome stands; a second one is reported and dropped.
					Logs.Warning("Promise resolved twice (already " + state + ")", "stingray_promise");
					return;
				}
				state = State.Fulfilled;
				result = value;
				thens = thenHandlers.ToArray();
				always = alwaysHandlers.ToArray();
				ClearHandlers();
			}
			foreach (var handler in thens) handler(value);
			foreach (var handler in always) handler();
		}

		public void Fail(TError value)
		{
			Action<TError>[] otherwises;
			Action[] always;
			lock (sync)
			{
				if (state == State.Cancelled) return;
				if (state != State.Pending)
				{
					// The first outcome stands; a second one is reported and dropped.
					Logs.Warning("Promise resolved twice (already " + state + ")", "stingray_promise");
					return;
				}
				state = State.Failed;
				error = value;
				otherwises = otherwiseHandlers.ToArray();
				always = alwaysHandlers.ToArray();
				ClearHandlers();
			}
			foreach (var handler in otherwises) handler(value);
			foreach (var handler in always) handler();
		}

		/// <summary>Drops the handlers; a later Fulfill or Fail is ignored.</summary>
		public void Cancel()
		{
			lock (sync)
			{
				if (state != State.Pending) return;
				state = State.Cancelled;
				ClearHandlers();
			}
		}

		/// <summary>True once fulfilled, failed or cancelled.</summary>
		public bool IsResolved()
		{
			lock (sync) return state != State.Pending;
		}

		/// <summary>
		/// Forwards this promise's result or error to <paramref name="other"/>, cast to its types (e.g. a DataModel
		/// result to the Session it is). A value of another type throws InvalidCastException.
		/// </summary>
		public void ChainResultTo<TOtherResult, TOtherError>(Promise<TOtherResult, TOtherError> other)
		{
			if (other == null) throw new ArgumentNullException(nameof(other));
			OnThen += value => other.Fulfill(Convert<TResult, TOtherResult>(value));
			OnOtherwise += value => other.Fail(Convert<TError, TOtherError>(value));
		}

		public Promise<TResult, TError> Then(Action<TResult> action)
		{
			OnThen += action;
			return this;
		}

		public Promise<TResult, TError> Otherwise(Action<TError> action)
		{
			OnOtherwise += action;
			return this;
		}

		private static TTo Convert<TFrom, TTo>(TFrom value)
		{
			if (value is TTo converted)
				return converted;
			if (value == null)
				return default(TTo);
			throw new InvalidCastException("Promise chained to " + typeof(TTo).Name + " got a " + value.GetType().Name + ".");
		}

		private void ClearHandlers()
		{
			thenHandlers.Clear();
			otherwiseHandlers.Clear();
			alwaysHandlers.Clear();
		}
	}
}
