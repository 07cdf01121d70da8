using Galaxie.Core.Data.Model;

using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Reflection;

namespace Galaxie.Core.Service
{
   /// <summary>
   /// Data storage. Stored objects should not be null.
   /// </summary>
   class DataStorage : IDataStorage, IDisposable
   {

      private readonly QuickAccessCollection<WeakReference> allAlbums = new QuickAccessCollection<WeakReference>();

      private readonly QuickAccessCollection<WeakReference> allArtists = new QuickAccessCollection<WeakReference>();

      private readonly QuickAccessCollection<Category> allCategories = new QuickAccessCollection<Category>();

      private readonly QuickAccessCollection<IStorable> allChannels = new QuickAccessCollection<IStorable>();

      private readonly QuickAccessCollection<ContactUsCategory> allContactUsCategories = new QuickAccessCollection<ContactUsCategory>();

      private readonly QuickAccessCollection<Exclusivities> allExclusivities = new QuickAccessCollection<Exclusivities>();

      private readonly QuickAccessCollection<WeakReference> allProfiles = new QuickAccessCollection<WeakReference>();

      private readonly QuickAccessCollection<WeakReference> allTracks = new QuickAccessCollection<WeakReference>();

      private ProfileCollection profileCollection;

      /// <summary>
      /// Map used for find back quickly storable type of a model object.
      /// </summary>
      private static readonly Dictionary<Type, StorableType> STORABLE_TYPES = new Dictionary<Type, StorableType>()
      {
         { typeof(Category), StorableType.Category },
         { typeof(Channel), StorableType.Channel },
         { typeof(ContactUsCategory), StorableType.ContactUsCategory },
         { typeof(UserProfile), StorableType.Profile },
         { typeof(ProfileCollection), StorableType.ProfileCollection },
         { typeof(Album), StorableType.Album },
         { typeof(Artist), StorableType.Artist },
         { typeof(Track), StorableType.Track }
      };

      /// <summary>
      /// An event when a channel is removed.
      /// </summary>
      public event EventHandler<ChannelRemovedEventArgs> ChannelRemoved
      {
         // Adding a handler that is already subscribed is ignored, so a handler runs at most once
         // per announced removal.
         add
         {

            // Only add once
            if (!channelRemoved.GetInvocationList().Contains(value))
               channelRemoved += value;
         }
         remove
         {

            channelRemoved -= value;
         }
      }
      /// <summary>
      /// Starts with an empty delegate so the event can be raised without a null check. That
      /// placeholder is always in the invocation list.
      /// </summary>
      private EventHandler<ChannelRemovedEventArgs> channelRemoved = delegate { };

      /// <summary>
      /// An event when the data storage is flushed.
      /// </summary>
      public event EventHandler<DataStorageFlushEventArg> Flushed
      {
         add
         {

            // Only add once
            if (!flushed.GetInvocationList().Contains(value))
               flushed += value;
         }
         remove
         {

            flushed -= value;
         }
      }
      /// <summary>
      /// Starts with an empty delegate for the same reason as the channel event.
      /// </summary>
      private EventHandler<DataStorageFlushEventArg> flushed = delegate { };

      /// <summary>
      /// Add a storable to datastorage.
      /// </summary>
      /// <param name="storable"></param>
      public virtual void AddStorable(IStorable storable)
      {

         switch (storable.StorableType)
         {

            case StorableType.Category:

               allCategories.Add(storable.Id, (Category)storable);
               break;

            case StorableType.Channel:

               allChannels.Add(storable.Id, storable);
               break;

            case StorableType.ContactUsCategory:

               allContactUsCategories.Add(storable.Id, (ContactUsCategory)storable);
               break;

            case StorableType.Exclusivities:

               allExclusivities.Add(storable.Id, (Exclusivities)storable);
               break;

            case StorableType.ProfileCollection:

               profileCollection = (ProfileCollection)storable;
               break;

            default:

               // Only Album, Artist, Profile and Track have a weak collection. These objects are
               // held weakly, so they stay cached only while something else keeps them alive.
               QuickAccessCollection<WeakReference> collection = GetWeakCollection(storable.StorableType);
               // A dead entry is removed first so the new reference can take its id.
               WeakReference refer = collection.Get(storable.Id);

               // Should not happen, but hey...
               if (refer != null && !refer.IsAlive)
                  collection.Remove(storable.Id);

               // The storage never keeps this object alive by itself. A later lookup returns null
               // once it has been collected.
               collection.Add(storable.Id, new WeakReference(storable));
               break;
         }
      }

      /// <summary>
      /// Flush (important: not a dispose method call).
      /// </summary>
      /// <remarks>Flush have to be used in order to free all memory where all storables are loads and keep in a
      /// kind of cache.</remarks>
      public virtual void Flush()
      {

         // Contact topics, profiles and the profile collection survive a plain flush. Only
         // FullFlush clears them.
         allAlbums.Clear();
         allArtists.Clear();
         allCategories.Clear();
         allExclusivities.Clear();
         allChannels.Clear();
         allTracks.Clear();

         // Raised after clearing, so handlers already see the emptied storage.
         flushed(this, new DataStorageFlushEventArg { IsFullFlush = false });
      }

      /// <summary>
      /// Full flush (important: not a dispose method call). This is used when user log out.
      /// </summary>
      /// <remarks>Flush have to be used in order to free all memory where all storables are loads and keep in a
      /// kind of cache.</remarks>
      public virtual void FullFlush()
      {

         allAlbums.Clear();
         allArtists.Clear();
         allCategories.Clear();
         allExclusivities.Clear();
         allChannels.Clear();
         allContactUsCategories.Clear();
         allTracks.Clear();
         allProfiles.Clear();

         // The profile collection object itself is kept and only its contents are emptied.
         // GetProfileCollection still returns the same instance afterwards.
         profileCollection?.Collection?.Clear();

         // Raised after everything is cleared, with IsFullFlush set so handlers can tell this
         // sign-out flush from a refresh.
         flushed(this, new DataStorageFlushEventArg { IsFullFlush = true });
      }

      /// <summary>
      /// Get a storable object of type TStorable by its identifier.
      /// </summary>
      /// <typeparam name="TStorable">The storable type</typeparam>
      /// <param name="id">Identifier.</param>
      /// <returns>The storable object.</returns>
      public virtual TStorable GetStorable<TStorable>(string id) where TStorable : IStorable
      {
         // The kind is resolved from TStorable, not from the stored object. A type that maps to
         // nothing specific is looked up among tracks.
         return (TStorable)GetStorable(GetStorableType<TStorable>(), id);
      }

      public void Dispose()
      {

         Dispose(true);
         GC.SuppressFinalize(this);
      }

      public IImmutableList<Category> GetAllCategories()
      {

         return allCategories.GetAll();
      }

      public IImmutableList<ContactUsCategory> GetAllContactUsCategories()
      {

         return allContactUsCategories.GetAll();
      }

      public IImmutableList<Exclusivities> GetAllExclusivities()
      {

         return allExclusivities.GetAll();
      }

      /// <summary>
      /// Get profile collection.
      /// </summary>
      /// <returns>Profile collection, or null if none has been stored.</returns>
      public ProfileCollection GetProfileCollection()
      {

         return profileCollection;
      }

      /// <summary>
      /// Get a storable object.
      /// </summary>
      /// <param name="storable">A storable element, but client class cannot instanciate a type which inherits from IStorable.</param>
      /// <returns>An element if someting has been found, or null.</returns>
      /// <remarks>Id on one hand, and type in the other hand are used to find out requested object. The way stored
      /// is not important.</remarks>
      public IStorable GetStorable(IStorable storable)
      {
         // Only the kind and id of the argument are used, so the result may be a different
         // instance than the one passed in.
         return GetStorable(storable.StorableType, storable.Id);
      }

      /// <summary>
      /// Remove a storable object.
      /// </summary>
      /// <typeparam name="TStorable">Storable type.</typeparam>
      /// <param name="id">Storable id.</param>
      /// <returns>True if storable object have been removed, false otherwise.</returns>
      public bool RemoveStorable<TStorable>(string id) where TStorable : IStorable
      {

         StorableType type = GetStorableType<TStorable>();

         switch (type)
         {
            case StorableType.Category:

               return allCategories.Remove(id);

            case StorableType.Exclusivities:

               return allExclusivities.Remove(id);

            case StorableType.Channel:

               // Special management, the removed channel is announced
               IStorable channel = allChannels.Get(id);
               // Captured before removal so the return value reflects whether a channel was
               // present.
               bool result = channel != null;

               if (channel != null)
               {

                  // Removed before announcing, so handlers no longer find the channel in the
                  // storage.
                  allChannels.Remove(id);
                  channelRemoved(this, new ChannelRemovedEventArgs { Channel = (Channel)channel });
               }

               return result;

            case StorableType.ContactUsCategory:

               return allContactUsCategories.Remove(id);

            case StorableType.ProfileCollection:

               // The profile collection is never removed here. It is only replaced by AddStorable
               // or emptied by FullFlush.
               return false;
         }

         // Reached only for the weakly held kinds.
         return GetWeakCollection(type).Remove(id);
      }

      /// <summary>
      /// Dispose.
      /// </summary>
      /// <param name="disposing">Set to true when instance is disposing.</param>
      protected virtual void Dispose(bool disposing)
      {

         if (disposing)
         {

            // Drops every subscriber and restores the empty placeholders, so raising an event
            // later stays harmless.
            channelRemoved = delegate { };
            flushed = delegate { };
         }
      }

      /// <summary>
      /// Get the storable type for TStorable.
      /// </summary>
      /// <typeparam name="TStorable">A storable constraint type.</typeparam>
      /// <returns>The storable type corresponding to TStorable type.</returns>
      private static StorableType GetStorableType<TStorable>() where TStorable : IStorable
      {

         Type type = typeof(TStorable);

         // Exclusivities has no entry in the map, so it is matched explicitly.
         if (type == typeof(Exclusivities))
            return StorableType.Exclusivities;

         // Subclasses of Category map to Category before the map is consulted. Category itself is
         // found through the map.
         if (type.GetTypeInfo().IsSubclassOf(typeof(Category)))
            return StorableType.Category;

         if (STORABLE_TYPES.ContainsKey(type))
            return STORABLE_TYPES[type];

         // Any type matched neither here nor in the map is treated as a track.
         return StorableType.Track;
      }

      /// <summary>
      /// Get a storable object.
      /// </summary>
      /// <param name="type">Storable type.</param>
      /// <param name="id">Element identifier.</param>
      /// <returns>An element if someting has been found, or null.</returns>
      private IStorable GetStorable(StorableType type, string id)
      {

         switch (type)
         {

            case StorableType.Category:

               return allCategories.Get(id);

            case StorableType.Channel:

               return allChannels.Get(id);

            case StorableType.ContactUsCategory:

               return allContactUsCategories.Get(id);

            case StorableType.Exclusivities:

               return allExclusivities.Get(id);

            case StorableType.ProfileCollection:

               return profileCollection;
         }

         // Reached only for the weakly held kinds.
         WeakReference weakReference = GetWeakCollection(type).Get(id);
         // Reading Target into a local keeps the object alive between the check and the return.
         object result = weakReference?.Target;

         if (result != null && weakReference.IsAlive)
            return (IStorable)result;

         return null;
      }

      /// <summary>
      /// Get collection where all weak storables are stored.
      /// </summary>
      /// <param name="type">Storable type.</param>
      /// <returns>Weak collection, or null if no collection found for type.</returns>
      private QuickAccessCollection<WeakReference> GetWeakCollection(StorableType type)
      {

         // Stays null for kinds that are not held weakly.
         QuickAccessCollection<WeakReference> result = null;

         switch (type)
         {
            case StorableType.Album:

               result = allAlbums;
               break;

            case StorableType.Artist:

               result = allArtists;
               break;

            case StorableType.Profile:

               result = allProfiles;
               break;

            case StorableType.Track:

               result = allTracks;
               break;
         }

         return result;
      }

   }
}
