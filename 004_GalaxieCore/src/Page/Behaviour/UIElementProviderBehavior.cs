/*
 * Draws an IProvider into a container that SetContext supplies. OnCreate adds the logo element,
 * plus a name element when asked, subscribes to the provider and draws once. Resume and every
 * provider notification redraw through UpdateProvider. Dispose unsubscribes and drops the provider
 * and the callback, after which redraws do nothing.
 */
using System;
using System.ComponentModel;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model;
using Stingray.UI.Behavior;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Behaviour
{
	/// <summary>
	/// Shows the provider's logo of a page model in a container: the colour logo on a light
	/// background, the white one on a dark background. The container is hidden when the provider has
	/// no logo to show. ProviderChanged runs after each update.
	/// </summary>
	public class UIElementProviderBehavior : IBehavior, IDisposable
	{
		public enum BackgroundTheme
		{
			Light,
			Dark
		}

		private readonly BackgroundTheme backgroundTheme;
		private readonly bool showProviderName;
		private IUIElementContainer container;
		private ImageElement logoElement;
		private TextElement nameElement;
		private IProvider provider;

		public UIElementProviderBehavior(bool showProviderName, BackgroundTheme backgroundTheme)
		{
			this.showProviderName = showProviderName;
			this.backgroundTheme = backgroundTheme;
		}

		public Action ProviderChanged { get; set; }

		/// <summary>
		/// Only stores the references, so it must come before OnCreate; otherwise no element is
		/// created and every update returns early.
		/// </summary>
		public void SetContext(IUIElementContainer container, IProvider provider)
		{
			this.container = container;
			this.provider = provider;
		}

		public void DoBinding(Binding bindingView)
		{
		}

		public void OnCreate()
		{
			if (container == null)
				return;
			logoElement = new ImageElement
			{
				HorizontalLayoutGravity = LayoutGravity.Center,
				VerticalLayoutGravity = LayoutGravity.Center,
				DebugName = "provider_logo"
			};
			container.AddChild(logoElement);
			if (showProviderName)
			{
				nameElement = new TextElement { DebugName = "provider_name" };
				container.AddChild(nameElement);
			}
			if (provider != null)
				provider.PropertyChanged += OnProviderPropertyChanged;
			// Draws the current state once, since subscribing alone does not report it.
			UpdateProvider();
		}

		public void Pause()
		{
		}

		public void PauseTransitionComplete()
		{
		}

		public void Resume()
		{
			UpdateProvider();
		}

		public void ResumeTransitionComplete()
		{
		}

		public void Dispose()
		{
			if (provider != null)
				provider.PropertyChanged -= OnProviderPropertyChanged;
			// With the provider cleared, a later Resume stops at the null check in UpdateProvider.
			provider = null;
			ProviderChanged = null;
		}

		private void OnProviderPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Any property name triggers a full redraw, so a switch announced as several
			// notifications runs ProviderChanged once per notification.
			UpdateProvider();
		}

		private void UpdateProvider()
		{
			if (logoElement == null || provider == null)
				return;
			// Light backgrounds get the colour logo, dark ones the white logo.
			ImageData logo = backgroundTheme == BackgroundTheme.Light ? provider.ProviderLogoColor : provider.ProviderLogoWhite;
			// The provider's flag and a logo with a Uri are both needed; a logo whose Uri is null
			// is treated as absent.
			bool show = provider.ShowProviderLogo && logo?.Uri != null;
			logoElement.Image = show ? Image.FromUrl(logo.Uri.ToString()) : null;
			logoElement.Visibility = show ? Visibility.Visible : Visibility.Gone;
			if (nameElement != null)
				nameElement.Text = provider.SelectedProviderName;
			// With showProviderName true and no logo, the logo is Gone but the container stays
			// visible to show the name, which may itself be null.
			container.Visibility = show || nameElement != null ? Visibility.Visible : Visibility.Gone;
			ProviderChanged?.Invoke();
		}
	}
}
