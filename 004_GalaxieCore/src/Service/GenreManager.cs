/*
 * Keeps genre categories in step with storage: when a channel is removed from storage, it is
 * dropped from the collection of every category whose Kind is "Genre". The handler is attached in
 * the constructor and detached in Dispose.
 */
using Galaxie.Core.Data.Model;
using System;
using System.Collections.Immutable;
using System.Linq;

namespace Galaxie.Core.Service
{
    internal class GenreManager : IDisposable
    {
        private readonly IDataStorage dataStorage;

        public GenreManager(IDataStorage dataStorage)
        {
            this.dataStorage = dataStorage ?? throw new ArgumentNullException(nameof(dataStorage));
            dataStorage.ChannelRemoved += OnChannelRemoved;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && dataStorage != null)
            {
                dataStorage.ChannelRemoved -= OnChannelRemoved;
            }
        }

        private void OnChannelRemoved(object sender, ChannelRemovedEventArgs args)
        {
            foreach (Genre genre in dataStorage.GetAllCategories().Where(category => "Genre" == category.Kind).Cast<Genre>())
            {
                // Remove on the immutable collection returns a new collection, so the result must
                // be assigned back; a genre that lacks the channel is left unchanged.
                genre.Collection = genre.Collection.Remove(args.Channel);
            }
        }
    }
}
