/*
 * Builds the cell models that list pages bind to, copying the given name, value, actions, item
 * type and any extra fields into a new model on each call. The four CreateCustomItemData overloads
 * all funnel into the five-argument form and pass null for whatever they omit, so a cell built
 * with a shorter form has no secondary action and, for the two shortest, no value. Each of the
 * other factories builds one specialised model type directly and leaves PropertyValue null.
 */
using System;
using System.ComponentModel;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.List;

public static class GalaxieListItemDataFactory
{
    public static CellModel CreateCustomItemData(string aName, string aValue, Action<Object> aPrimaryAction, Action<Object> aSecondaryAction, int aItemType)
    {
        CellModel tCell = new CellModel()
        {
            PropertyName = aName,
            PropertyValue = aValue,
            PrimaryAction = aPrimaryAction,
            SecondaryAction = aSecondaryAction,
            ItemType = aItemType
        };

        return tCell;
    }

    public static CellModel CreateCustomItemData(string aName, string aValue, Action<Object> aPrimaryAction, int aItemType)
    {
        return CreateCustomItemData(aName, aValue, aPrimaryAction, null, aItemType);
    }

    public static CellModel CreateCustomItemData(string aName, Action<Object> aPrimaryAction, int aItemType)
    {
        return CreateCustomItemData(aName, null, aPrimaryAction , null, aItemType);
    }

    public static CellModel CreateCustomItemData(string aName, int aItemType)
    {
        return CreateCustomItemData(aName, null, null, null, aItemType);
    }

    public static ProfileCellModel CreateProfileListItemData(Action<Object> aPrimaryAction, int aItemType, UserProfile aUserProfile)
    {
        // Profile cells get an empty name and a null value, so what they show comes from the
        // Profile they carry.
        ProfileCellModel tCell = new ProfileCellModel()
        {
            PropertyName = "",
            PropertyValue = null,
            PrimaryAction = aPrimaryAction,
            SecondaryAction = null,
            ItemType = aItemType,
            Profile = aUserProfile
        };

        return tCell;
    }

    public static SearchResultCellModel CreateSearchResultListItemData(string aName, string aValue, Action<Object> aPrimaryAction, int aItemType, bool showViewAll, SearchType searchType, INotifyPropertyChanged dataSource)
    {
        // Search result cells never get a secondary action. ShowViewAll, Type and DataSource are
        // passed through unchanged for the view to use.
        return new SearchResultCellModel
        {
            PropertyName = aName,
            PropertyValue = aValue,
            PrimaryAction = aPrimaryAction,
            SecondaryAction = null,
            ItemType = aItemType,
            ShowViewAll = showViewAll,
            Type = searchType,
            DataSource = dataSource
        };
    }

    public static SettingsCheckboxCellModel CreateSettingsCheckBoxListItemData(string aName, Action<Object> aAction, int aItemType, bool isChecked, bool isEnabled, string icon)
    {
        // The toggle callback goes into SecondaryAction and PrimaryAction stays null.
        // CreateSettingsListItemData below does the opposite and puts its callback in
        // PrimaryAction.
        SettingsCheckboxCellModel tCell = new SettingsCheckboxCellModel()
        {
            PropertyName = aName,
            PrimaryAction = null,
            SecondaryAction = aAction,
            ItemType = aItemType,
            IsChecked = isChecked,
            IsEnabled = isEnabled,
            ItemIcon = icon
        };

        return tCell;
    }

    public static SettingsCellModel CreateSettingsListItemData(string text, Action<Object> aPrimaryAction, int aItemType, string icon)
    {
        SettingsCellModel tCell = new SettingsCellModel()
        {
            PropertyName = text,
            PrimaryAction = aPrimaryAction,
            SecondaryAction = null,
            ItemType = aItemType,
            ItemIcon = icon
        };

        return tCell;
    }
}
