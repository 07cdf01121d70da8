/*
 * Routes reported errors to their handling. Errors from the error notifier are sorted by type:
 * invalid channel errors remove each listed channel from data storage, and feature-unavailable or
 * no-subscription errors are shown as alerts. Session errors always go to the session alert.
 * Handlers are attached in the constructor and stay active until Dispose detaches them.
 */
using Galaxie.Core.Data.Model;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using System;

using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Service
{
	internal class ErrorManager : IDisposable
	{
		public ErrorManager(IDataStorage dataStorage, IErrorNotifier errorNotifier, IAlertMessage alertMessage, ISessionErrorManager sessionErrorManager)
		{
			this.dataStorage = dataStorage ?? throw new ArgumentNullException(nameof(dataStorage));
			this.errorNotifier = errorNotifier ?? throw new ArgumentNullException(nameof(errorNotifier));
			this.alertMessage = alertMessage ?? throw new ArgumentNullException(nameof(alertMessage));
			this.sessionErrorManager = sessionErrorManager ?? throw new ArgumentNullException(nameof(sessionErrorManager));

			// These two subscriptions are the only way the handlers below get called;
			// Dispose(true) removes both.
			sessionErrorManager.OnSessionError += this.OnSessionError;
			errorNotifier.OnError += this.OnErrorNotifierError;
		}

		// Dispose pattern
		// https://docs.microsoft.com/en-us/dotnet/api/system.idisposable?view=net-5.0#recommended-dispose-pattern
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.errorNotifier.OnError -= this.OnErrorNotifierError;
				this.sessionErrorManager.OnSessionError -= this.OnSessionError;
			}
		}

		private void OnErrorNotifierError(Error error)
		{
			switch (error.ErrorType)
			{
				case ErrorType.InvalidChannel:
					// The cast assumes any error typed InvalidChannel is an InvalidChannelError;
					// any other object throws InvalidCastException here.
					RemoveChannelFromDataStorage((InvalidChannelError)error);
					break;

				case ErrorType.FeaUnavailable:
				case ErrorType.HasNoSubscription:
					this.alertMessage.Display(error);
					break;
				// All other error types are ignored.
				default:
					break;
			}
		}

		private void RemoveChannelFromDataStorage(InvalidChannelError error)
		{
			foreach (string channelId in error.ChannelIds)
			{
				// One removal per listed id, so an empty list removes nothing.
				dataStorage.RemoveStorable<Channel>(channelId);
			}
		}

		private void OnSessionError(object sender, Error error)
		{
			alertMessage.DisplaySessionError(error);
		}

		private readonly IDataStorage dataStorage;

		private readonly IErrorNotifier errorNotifier;
		private readonly IAlertMessage alertMessage;
		private ISessionErrorManager sessionErrorManager;
	}
}
