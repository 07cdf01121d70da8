using System.Collections.Generic;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model
{
  public abstract partial class PaginatedListModel<T>
  {
    /// <summary>
    /// Rebuilds the cell list in the order of the response: a cell already made for an item is
    /// kept, a new item gets a new cell, and cells whose item is gone are disposed.
    /// </summary>
    /// <param name="responseList">Items from the API, in display order</param>
    /// <param name="tempList">The current cells, replaced by the new list</param>
    /// <returns>True when the list changed</returns>
    protected virtual bool AdjustTempList(IList<object> responseList, ref List<T> tempList)
    {
      var oldList = tempList ?? new List<T>();
      var remaining = new List<T>(oldList);
      var newList = new List<T>(responseList.Count);
      foreach (var data in responseList)
      {
        int index = remaining.FindIndex(cell => CellModelDataIsTheSameAsData(data, cell, false));
        if (index >= 0)
        {
          newList.Add(remaining[index]);
          remaining.RemoveAt(index);
        }
        else if (CreateCellModel(data) is T created)
        {
          newList.Add(created);
        }
      }

      foreach (var removed in remaining)
      {
        (removed as System.IDisposable)?.Dispose();
      }

      bool changed = newList.Count != oldList.Count;
      for (int i = 0; !changed && i < newList.Count; i++)
      {
        changed = !ReferenceEquals(newList[i], oldList[i]);
      }

      tempList = newList;
      return changed;
    }
  }
}
