using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Utils;
using CarouselImageItem = Galaxie.Core.Data.Model.CarouselImageItem;

namespace Galaxie.Core.Page.Model.LoginModels
{
	/// <summary>
	/// Loads the landing pages' carousel items in the app's language. A failed load hands back an
	/// empty list so the page still leaves its loading state.
	/// </summary>
	public class CarouselLoader : IDisposable
	{
		private readonly IRemoteQuery remoteQuery;
		private Promise<List<CarouselImageItem>, Error> promise;

		public CarouselLoader(IRemoteQuery remoteQuery)
		{
			this.remoteQuery = remoteQuery;
		}

		public void Load(Action<List<CarouselImageItem>> onLoaded)
		{
			promise?.Cancel();
			promise = remoteQuery.GetCarouselItems(Strings.LanguageCode);
			promise.OnThen += items => onLoaded?.Invoke(items ?? new List<CarouselImageItem>());
			promise.OnOtherwise += error => onLoaded?.Invoke(new List<CarouselImageItem>());
		}

		public void Dispose()
		{
			promise?.Cancel();
			promise = null;
		}
	}
}
