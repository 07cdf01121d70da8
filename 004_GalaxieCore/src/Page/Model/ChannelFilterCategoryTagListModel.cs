/*
 * A list model that shows the tags of one channel-filter category, and that is also a cell, so it
 * can sit as an item inside another list. Setting DataSource records the category name and makes
 * the category the binding source. The binding set up in the constructor ties UpdateList to the
 * category's ChannelFilterTags, and UpdateList rebuilds ItemList as one ChannelFilterCellModel per
 * tag. If no category was handed in but CategoryId is set, LoadData runs on resume and retry,
 * fetches all categories and keeps the one whose Id matches. Clicking a leaf tag calls TagClicked;
 * clicking a tag with children toggles its expansion in the category.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using ListModel = Galaxie.Core.Data.Model.ListModel<Stingray.UI.Widget.ICellModel>;
using ChannelFilterCategory = Galaxie.Core.Data.Model.ChannelFilterCategory;
using ChannelFilterCategoryCollection = Galaxie.Core.Data.Model.ChannelFilterCategoryCollection;
using ChannelFilterTag = Galaxie.Core.Data.Model.ChannelFilterTag;

namespace Galaxie.Core.Page.Model
{
    public class ChannelFilterCategoryTagListModel : ListModel, IChannelFilterTagManager, ICellModel, IListItemData
    {
        private ChannelFilterCategory dataSource;
        private readonly IChannelFilterQuery channelFilterQuery;

        public bool Reusable { get; } = true;

        public bool IsEnabled { get; set; } = true;

        public int ItemType { get; set; } = 18;

        /// <summary>
        /// Created as a field initializer, so it exists before the constructor binds UpdateList.
        /// Dispose sets it to null, which is why the DataSource setter checks it.
        /// </summary>
        private Stingray.UI.Utils.Binding mybinding = new Stingray.UI.Utils.Binding();

        public ChannelFilterCategoryTagListModel(IUIThreadQueue uiThread, IChannelFilterQuery channelFilterQuery) : base(uiThread)
        {
            this.channelFilterQuery = InstanceHolder.Hold<IChannelFilterQuery>(channelFilterQuery);
            // Ties UpdateList to the ChannelFilterTags property of whatever category later becomes
            // the BindingSource.
            mybinding.Bind<ChannelFilterCategory>(v => v.ChannelFilterTags, UpdateList);
        }

        public string Description
        {
            // This throws while DataSource is null, unlike Id, which uses null propagation.
            get { return dataSource.Description; }
        }

        public string MaxTagSelectedFirstLineText
        {
            get { return Strings.MaxVibeTagSelectedFirstLine; }
        }

        public string MaxTagSelectedSecondLineText
        {
            get { return Strings.MaxVibeTagSelectedSecondLine; }
        }

        public string NoChannelFoundText
        {
            get { return Strings.NoVibeFound; }
        }

        /// <summary>
        /// It has neither a setter nor an initializer, so it is always null.
        /// </summary>
        public string PropertyValue { get; }

        public TagCode TagCode
        {
            // Like Description, this needs a category to be set first.
            get { return DataSource.TagCode; }
        }

        public string Title
        {
            // This is the category name captured by the DataSource setter. It is null before any
            // category is assigned and empty after a null assignment.
            get { return PropertyName; }
        }

        public ChannelFilterCategory DataSource
        {
            internal get
            {
                return dataSource;
            }
            set
            {
                // The Equals check makes assigning the same category a no-op, so the binding
                // switch and the "DataSource" notification happen only on a real change.
                if (!Equals(value, dataSource))
                {
                    dataSource = value;
                    PropertyName = dataSource != null ? dataSource.Name : "";
                    // After Dispose the binding is null, so a later assignment only updates the
                    // fields and notifies.
                    if (mybinding != null)
                        mybinding.BindingSource = dataSource;
                    NotifyPropertyChanged("DataSource");
                }
            }
        }

        public string CategoryId { get; set; }

        public ChannelFilterType ChannelFilterType { get; set; }

        public string Id
        {
            get
            {
                return DataSource?.Id;
            }

            // Assignments are ignored; the Id always comes from the current category.
            set
            {
            }
        }

        public Action<object> PrimaryAction { get; set; }

        public string PropertyName { get; private set; }

        public Action<object> SecondaryAction { get; set; }

        public Action<ChannelFilterTag> TagClicked { get; set; }

        public bool IsActionSet()
        {
            return true;
        }

        public bool IsExpanded(ChannelFilterTag channelFilterTag)
        {
            return DataSource.IsExpanded(channelFilterTag);
        }

        public void OnItemClick(ChannelFilterTag channelFilterTag)
        {
            // Leaf tags go to TagClicked, which has to be assigned before a click. Invoking it
            // while it is null throws, and Dispose sets it to null.
            if (!channelFilterTag.HasChildren())
            {
                TagClicked(channelFilterTag);
            }
            else
            {
                DataSource.ToggleChannelFilterTagChildren(channelFilterTag);
            }
        }

        public override void ResumeTransitionComplete()
        {
            base.ResumeTransitionComplete();

            // Resume and retry both go through LoadData, which does nothing once a category is
            // present.
            LoadData();
        }

        public override void Retry()
        {
            base.Retry();

            LoadData();
        }

        protected void LoadData()
        {
            // A fetch happens only when no category was supplied and there is an id to look it up
            // by. With an empty CategoryId nothing is loaded.
            if ((DataSource == null) && !string.IsNullOrEmpty(CategoryId))
            {
                Status = LoadingStatus.Loading;
                var promise = channelFilterQuery.GetChannelFilterCategoryTags(null, ChannelFilterType);
                promise.OnThen += delegate(ChannelFilterCategoryCollection collection)
                {
                    // The first category with a matching Id wins. If none matches, DataSource
                    // stays null but the status still becomes Done, which leaves the list empty.
                    foreach (ChannelFilterCategory category in collection.ChannelFilterCategories)
                    {
                        if (category.Id == CategoryId)
                        {
                            DataSource = category;
                            break;
                        }
                    }
                    Status = LoadingStatus.Done;
                };
                // A failed fetch sets the error status, and Retry then runs LoadData again.
                promise.OnOtherwise += SetErrorStatus;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The binding is released and nulled before the fields are cleared, so the
                // DataSource setter skips it after disposal.
                mybinding?.Dispose();
                mybinding = null;

                TagClicked = null;
                dataSource = null;
            }

            base.Dispose(disposing);
        }

        private void UpdateList()
        {
            // There are no tags to show until a category is set.
            if (DataSource == null)
                return;

            var listItems = new List<ICellModel>();
            foreach (var tag in DataSource.ChannelFilterTags)
            {
                var tagCell = new ChannelFilterCellModel
                {
                    ItemType = 16,
                    ChannelFilterTag = tag,
                    PrimaryAction = null,
                    SecondaryAction = null,
                    Id = tag.Id
                };
                listItems.Add(tagCell);
            }


            // The whole list is replaced on each change rather than edited item by item.
            ItemList = listItems.ToImmutableList();
        }
    }
}
