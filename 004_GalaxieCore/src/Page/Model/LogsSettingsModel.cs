/*
 * Lists one toggle cell per log channel from the app settings, building the cells in OnCreate. The
 * edited list is written back to the settings when the model is disposed. Levels are changed in
 * place on the shared LogItem objects, so enabling all, resetting all and per-cell toggling all
 * act on the same instances that get stored.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Stingray.UI.Logging;
using Stingray.UI.Threading;
using Stingray.UI.Widget;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Galaxie.Core.Page.Model
{
  public class LogsSettingsModel : ListModel<ICellModel>
  {
    #region Constructor

    public LogsSettingsModel(IUIThreadQueue uiThread, IAppSettings settings) : base(uiThread)
    {
      appSettings = InstanceHolder.Hold(settings);
    }

    #endregion

    #region Public methods

    public void EnableAllLogs()
    {
      foreach(var log in ItemList)
      {
        ((LogCellModel)log).LogItem.Level = Level.Info;
      }
    }

    public override void OnCreate()
    {
      base.OnCreate();
      PopulateLogList();
    }

    public void ResetAllLogs()
    {
      foreach(var log in ItemList)
      {
        ((LogCellModel)log).LogItem.Level = Level.None;
      }
    }

    public void ToggleLogLevel(LogCellModel logItemData)
    {
      int length = Enum.GetNames(typeof(Level)).Length;
      // Cycles through Level in declaration order and wraps back to the first value. For example,
      // with five names the ordinal 4 becomes (4 + 1) % 5 = 0. This relies on the values being
      // numbered from 0 upward without gaps.
      int ordinalLevel = ((int)logItemData.LogItem.Level + 1) % length;
      logItemData.LogItem.Level = (Level)ordinalLevel;
    }

    #endregion

    #region Protected methods

    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        appSettings.StoreLogSettings(ItemList);
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Private methods

    private void PopulateLogList()
    {
      List<ICellModel> itemList = new List<ICellModel>();
      foreach(LogItem logItem in appSettings.LogsSettingsList)
      {
        LogCellModel cellModel = new LogCellModel
        {
          ItemType = (int)ListItemType.LogsSettings,
          LogItem = logItem,
        };
        // The closure captures this cell, so tapping it toggles its own level only.
        cellModel.PrimaryAction = anchor =>
        {
          ToggleLogLevel(cellModel);
        };
        itemList.Add(cellModel);
      }
      ItemList = itemList.ToImmutableList();
    }

    #endregion

    #region Private fields

    private readonly IAppSettings appSettings;

    #endregion
  }
}
