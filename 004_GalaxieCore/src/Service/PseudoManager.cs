/*
 * Keeps a fixed set of pseudo categories in data storage and removes deleted channels from them.
 * The set is created in the constructor and again each time storage raises Flushed. The five basic
 * entries are added without checking, while the later ones are added only if no stored category
 * already has that id. When storage reports a removed channel, every category of kind "Pseudo" has
 * its list items that point to that channel removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Galaxie.Core.Data.Model;


namespace Galaxie.Core.Service
{
	internal class PseudoManager : IDisposable
	{
		private readonly IDataStorage dataStorage;

		public PseudoManager(IDataStorage dataStorage)
		{
			this.dataStorage = dataStorage ?? throw new ArgumentNullException("dataStorage");
			dataStorage.Flushed          += OnDataStorageFlush;
			dataStorage.ChannelRemoved   += OnDataStorageChannelRemoved;
			CreatePseudo();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(null != dataStorage)
				{
					dataStorage.Flushed        -= OnDataStorageFlush;
					dataStorage.ChannelRemoved -= OnDataStorageChannelRemoved;
				}
			}
		}

		/// <summary>
		/// Unlike the other Add methods, this one does not check for existing ids, so it re-adds
		/// these five entries on every flush. Storage's AddStorable decides what happens to an id
		/// it already holds.
		/// </summary>
		private void AddBasicPseudo()
		{
			TopChannels       topChannels       = new TopChannels
			{
				Id = "MostPopular"
			};
			dataStorage.AddStorable(topChannels);
			PseudoGenre       tunerChannels     = new PseudoGenre
			{
				Id = "TunerChannels"
			};
			dataStorage.AddStorable(tunerChannels);
			PseudoGenre       watchHistory      = new PseudoGenre
			{
				Id = "MyHistory"
			};
			dataStorage.AddStorable(watchHistory);
			PseudoGenre       myChannels        = new PseudoGenre
			{
				Id = "MyChannels"
			};
			dataStorage.AddStorable(myChannels);
			PseudoGenre       recommendations   = new PseudoGenre
			{
				Id = "Recommendations"
			};
			dataStorage.AddStorable(recommendations);
		}
		private void AddExclusivitiesPseudo()
		{
			// All returns true for an empty category list, so empty storage always gets the entry.
			if (dataStorage.GetAllCategories().All(c => c.Id != "Exclusivities"))
			{
				var exclusivities = new PseudoGenre {Id = "Exclusivities"};
				dataStorage.AddStorable(exclusivities);
			}
		}

		private void AddPremiumPseudo()
		{
			if(dataStorage.GetAllCategories().All(c => c.Id != "MyPreferences"))
			{
				var myPreferences = new PseudoGenre {Id = "MyPreferences"};
				dataStorage.AddStorable(myPreferences);
			}
		}

		private void AddVibesPseudo()
		{
			// One snapshot serves both checks, so adding VibeChannels does not affect the
			// NewChannels test; the two ids differ.
			var allCategories = dataStorage.GetAllCategories();

			if(allCategories.All(c => c.Id != "VibeChannels"))
			{
				PseudoGenre       vibes             = new PseudoGenre
				{
					Id = "VibeChannels"
				};
				dataStorage.AddStorable(vibes);
			}

			if(allCategories.All(c => c.Id != "NewChannels"))
			{
				PseudoGenre      newChannels    = new PseudoGenre
				{
					Id = "NewChannels"
				};
				dataStorage.AddStorable(newChannels);
			}
		}

		private void CreatePseudo()
		{
			AddBasicPseudo();
			AddVibesPseudo();
			AddExclusivitiesPseudo();
			AddPremiumPseudo();
		}

		private void OnDataStorageChannelRemoved(object sender, ChannelRemovedEventArgs args)
		{
			// Cast assumes that every category whose Kind is "Pseudo" is a PseudoGenre.
			IEnumerable<PseudoGenre > allPseudo    = dataStorage.GetAllCategories().Where(category => "Pseudo" == category.Kind).Cast<PseudoGenre>();
			foreach(PseudoGenre pseudoGenre in allPseudo)
			{
				List<PaginatedListItem>    itemToRemove      = new List<PaginatedListItem>();
				// Matches compare item.Data with the removed channel using ==. ToList takes a
				// snapshot of the matches before the collection is replaced below.
				IEnumerable<PaginatedListItem>    itemWithChannel   = pseudoGenre.List.Collection.Where(item => item.Data == args.Channel).ToList();
				foreach(PaginatedListItem paginatedListItem in itemWithChannel)
				{
					itemToRemove.Add(paginatedListItem);
				}

				// RemoveRange returns a new collection, which is assigned back. With no matches it
				// is called with an empty list.
				pseudoGenre.List.Collection = pseudoGenre.List.Collection.RemoveRange(itemToRemove);
			}
		}

		/// <summary>
		/// Rebuilding after a flush brings back the pseudo categories that the flush may have
		/// cleared from storage.
		/// </summary>
		private void OnDataStorageFlush(object sender, DataStorageFlushEventArg args)
		{
			CreatePseudo();
		}
	}
}
