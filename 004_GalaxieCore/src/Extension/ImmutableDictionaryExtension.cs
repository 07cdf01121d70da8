/*
 * Copies an immutable dictionary's entries into a new mutable Dictionary; the inner two-selector
 * call resolves to LINQ's Enumerable.ToDictionary, not back to this method.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Galaxie.Core.Extension
{
    public static class ImmutableDictionaryExtension
    {
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IImmutableDictionary<TKey, TValue> immutableDictionary)
            => immutableDictionary.ToDictionary(x => x.Key, y => y.Value);
    }
}
