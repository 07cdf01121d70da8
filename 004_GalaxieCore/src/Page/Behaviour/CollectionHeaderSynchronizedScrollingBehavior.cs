using System;
using System.Collections.Generic;
using Stingray.UI.Behavior;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Behaviour
{
	/// <summary>
	/// Keeps a row of page headers in step with a paged collection: a tap on a header scrolls the
	/// collection to its page, and scrolling the collection highlights the header of the page shown.
	/// The platform part (ICollectionHeaderSynchronizedScrollingBehaviorImpl) reports the scroll
	/// offset, in pages, through OnScrolled.
	/// </summary>
	public class CollectionHeaderSynchronizedScrollingBehavior : IBehavior, IDisposable
	{
		private readonly ICollectionElement collectionElement;
		private readonly IHeaderElementFactory headerFactory;
		private readonly IScrollElement headerScrollElement;
		private readonly List<IUIElement> headers = new List<IUIElement>();
		private readonly IUIThreadQueue uiThread;
		private UIElementStackContainer headerRow;
		private ICollectionHeaderSynchronizedScrollingBehaviorImpl impl;
		private int highlightedPosition = -1;

		public CollectionHeaderSynchronizedScrollingBehavior(IUIThreadQueue uiThread, ICollectionElement collectionElement,
			IScrollElement headerScrollElement, IHeaderElementFactory headerFactory)
		{
			this.uiThread = uiThread;
			this.collectionElement = collectionElement;
			this.headerScrollElement = headerScrollElement;
			this.headerFactory = headerFactory;
		}

		/// <summary>The page whose header is highlighted before the first scroll.</summary>
		public int InitialHeaderPosition { get; set; }

		public void DoBinding(Binding bindingView)
		{
		}

		public void OnCreate()
		{
			headerRow = new UIElementStackContainer
			{
				Orientation = Orientation.Horizontal,
				WidthMode = SizeMode.WrapContent,
				HeightMode = SizeMode.MatchParent
			};
			headerScrollElement.AddChild(headerRow);
			impl = ServiceLocator.GetService<ICollectionHeaderSynchronizedScrollingBehaviorImpl>();
			impl?.Attach(this, collectionElement);
		}

		/// <summary>Replaces the headers, one per page, in page order.</summary>
		public void ReloadHeaders(IEnumerable<string> titles)
		{
			if (headerRow == null)
				return;
			headerRow.RemoveAllChild();
			headers.Clear();
			highlightedPosition = -1;
			foreach (var title in titles)
			{
				var header = headerFactory.CreateHeaderElement(title);
				int position = headers.Count;
				header.SetClickAction(() => collectionElement.ScrollToPosition(position));
				headers.Add(header);
				headerRow.AddChild(header);
			}
			Highlight(InitialHeaderPosition);
		}

		/// <summary>Called with the collection's scroll offset in pages (1.5 = half way to the third page).</summary>
		public void OnScrolled(double offsetInPages)
		{
			int position = (int)Math.Round(offsetInPages, MidpointRounding.AwayFromZero);
			if (position != highlightedPosition)
				uiThread.Call(() => Highlight(position));
		}

		public void Pause()
		{
		}

		public void PauseTransitionComplete()
		{
		}

		public void Resume()
		{
		}

		public void ResumeTransitionComplete()
		{
		}

		public void Dispose()
		{
			impl?.Destroy();
			impl = null;
			headers.Clear();
		}

		private void Highlight(int position)
		{
			if (position < 0 || position >= headers.Count)
				return;
			if (highlightedPosition >= 0 && highlightedPosition < headers.Count)
				headerFactory.ApplyNormalHeaderStyle(headers[highlightedPosition]);
			highlightedPosition = position;
			var header = headers[position];
			headerFactory.ApplyHighlightedStyle(header);
			int left = 0;
			for (int i = 0; i < position; i++)
				left += headers[i].Width;
			headerScrollElement.ScrollTo(impl?.CoerceScrollPosition(left) ?? left, 0);
		}
	}
}
