/*
 * Abstract base that exposes a Section's Collection through ICollectionDelegate: subclasses supply
 * view types, layouts, view creation and binding, while the base derives the count and item ids
 * and implements the dispose pattern.
 */
using System;
using System.Collections.Immutable;
using Galaxie.Core.Data.Model;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using SectionDelegate = Galaxie.Core.Data.Model.Section;

namespace Galaxie.Core.Page.Delegate;

public abstract class SectionBaseDelegate : ICollectionDelegate, IDisposable
{
    /// <summary>
    /// Yields 0 when Section or its Collection is null, so an unset delegate reports no items.
    /// </summary>
    public virtual int Count => Section?.Collection?.Count ?? 0;

    public abstract int ItemViewTypeCount { get; }

    public virtual SectionDelegate? Section { get; set; }

    public abstract CollectionItemLayoutParams GetItemLayoutParams(int itemViewType);

    /// <summary>
    /// Requires Section to be set and position in range; items with equal hash codes get the same
    /// id.
    /// </summary>
    public int GetItemId(int position) => Section!.Collection[position].GetHashCode();

    public abstract int GetItemViewType(int position);

    public abstract IUIElement GetView(int itemViewType);

    public abstract void UpdateView(IUIElement view, int itemViewType, int position);

    #region Finalizer

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Runs only if Dispose() was not called, since Dispose() suppresses finalization.
    /// </summary>
    ~SectionBaseDelegate()
    {
        Dispose(false);
    }

    #endregion
}
