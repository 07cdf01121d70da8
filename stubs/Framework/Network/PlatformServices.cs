// Stands in for platform-service contracts of the maker's framework (Stingray.UI.Network.IUrlOpener,
// Stingray.UI.Sharing.IShareManager, Stingray.UI.Email.IEmailSender + EmailDataBuilder). The platform side (the
// Android stand-in) implements them.
using System;
using System.Collections.Generic;

namespace Stingray.UI.Network
{
	public interface IUrlOpener
	{
		/// <summary>Opens the URL outside the app; <paramref name="onFail"/> runs when nothing can open it.</summary>
		void OpenUrl(string url, Action onFail = null);

		/// <summary>Opens the app's page in the platform store.</summary>
		void OpenStore(string appIdentifier);

		/// <summary>Handles a platform intent URL; false when it cannot be handled.</summary>
		bool ParseIntent(string url);
	}
}

namespace Stingray.UI.Sharing
{
	public interface IShareManager
	{
		/// <summary>Gets the name of the app the user shared with.</summary>
		event Action<string> OnShareDone;

		void ShareUrl(string url);
	}
}

namespace Stingray.UI.Email
{
	/// <summary>What an email holds before the platform's mail app is opened with it.</summary>
	public class EmailDataBuilder
	{
		public string Subject { get; private set; }
		public string Body { get; private set; }
		public List<string> Addresses { get; } = new List<string>();

		/// <summary>Runs once the mail was handed to the mail app.</summary>
		public Action EmailSentCallback { get; private set; }

		public EmailDataBuilder SetSubject(string subject) { Subject = subject; return this; }
		public EmailDataBuilder SetBody(string body) { Body = body; return this; }
		public EmailDataBuilder AddAddress(string address) { Addresses.Add(address); return this; }
		public EmailDataBuilder SetEmailSentCallback(Action callback) { EmailSentCallback = callback; return this; }
	}

	public interface IEmailSender
	{
		void Send(EmailDataBuilder email);
	}
}
