/*
 * Store of storable models looked up by type and id, with getters for categories, contact-us
 * categories, exclusivities and the profile collection. It can add, find and remove storables and
 * flush partly or fully; events report a removed channel and a flush. It has no access modifier,
 * so it is internal to its assembly.
 */
using System;
using System.Collections.Immutable;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;

namespace Galaxie.Core.Service
{
    interface IDataStorage
    {
        event EventHandler<ChannelRemovedEventArgs> ChannelRemoved;
        event EventHandler<DataStorageFlushEventArg> Flushed;

        void AddStorable(IStorable storable);

        void Flush();

        void FullFlush();

        IImmutableList<Category> GetAllCategories();
        IImmutableList<ContactUsCategory> GetAllContactUsCategories();
        IImmutableList<Exclusivities> GetAllExclusivities();

        ProfileCollection GetProfileCollection();

        TStorable GetStorable<TStorable>(string id) where TStorable : IStorable;

        /// <summary>
        /// Looks up by an existing storable instead of by id, returning the stored IStorable.
        /// </summary>
        IStorable GetStorable(IStorable storable);

        bool RemoveStorable<TStorable>(string id) where TStorable : IStorable;
    }
}
