/*
 * The active channel filter tags as an immutable list, replaced whole or reduced by one tag, with
 * an event that carries the new list.
 */
using System;
using System.Collections.Immutable;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
    public interface IChannelFilterManager
    {
        IImmutableList<ChannelFilterTag> Tags { get; }

        event Action<IImmutableList<ChannelFilterTag>> TagsChanged;

        void RemoveTag(ChannelFilterTag tag);

        void SetTags(IImmutableList<ChannelFilterTag> newTags);
    }
}
