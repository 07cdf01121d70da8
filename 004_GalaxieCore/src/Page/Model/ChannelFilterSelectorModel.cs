/*
 * Lets the user pick one channel filter tag from server-supplied categories and then adds it to,
 * or swaps it into, a working tag list before returning to the mixer. InitializeModel must run
 * first: it seeds the working list and the optional tag being edited. On the first resume,
 * LoadChannelFilterCategoryTags takes the edited tag out of the list, remembering its position,
 * and requests categories for the remaining tag ids. MakeList then wraps each category in a tag
 * list model whose clicks reach TagClicked. TagClicked records the choice, logs it and navigates
 * back; Dispose cancels the pending request.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using ChannelFilterCategory = Galaxie.Core.Data.Model.ChannelFilterCategory;
using ChannelFilterCategoryCollection = Galaxie.Core.Data.Model.ChannelFilterCategoryCollection;
using ChannelFilterTag = Galaxie.Core.Data.Model.ChannelFilterTag;

namespace Galaxie.Core.Page.Model {
    public class ChannelFilterSelectorModel : RetryModel {

        public const string ID = nameof(ChannelFilterSelectorModel);

        private readonly IChannelFilterQuery channelFilterQuery;
        private readonly ICommandManager commandManager;
        private readonly ILogEvents logEvents;
        private readonly ISegmentLogger segmentLogger;
        private IImmutableList<ChannelFilterCategoryTagListModel> channelFilterCategoryList;

        /// <summary>
        /// Working list of chosen tags. InitializeModel replaces it with its own copy, and Dispose
        /// sets it to null.
        /// </summary>
        private IList<ChannelFilterTag> desiredTags = new List<ChannelFilterTag>();
        /// <summary>
        /// Position the edited tag held before it was removed during loading; it stays 0 when the
        /// edited tag was not in the list. Example: list [A, B, C] editing B gives editIndex 1 and
        /// list [A, C], so picking D yields [A, D, C].
        /// </summary>
        private int editIndex = 0;
        private ChannelFilterTag editTag;
        /// <summary>
        /// Latest category request, cancelled before a new one is made and on dispose.
        /// </summary>
        private Promise<ChannelFilterCategoryCollection, Error> onGoingPromise;
        private ChannelFilterCategory selectedCategory;

        public ChannelFilterSelectorModel(IUIThreadQueue uiThread, ICommandManager commandManager, ILogEvents logEvents,
                IChannelFilterQuery channelFilterQuery, ISegmentLogger segmentLogger) : base(uiThread) {
            this.logEvents = InstanceHolder.Hold(logEvents);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.channelFilterQuery = InstanceHolder.Hold(channelFilterQuery);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
        }

        public IImmutableList<ChannelFilterCategoryTagListModel> ChannelFilterCategoryList {
            get => channelFilterCategoryList;
            private set {
                channelFilterCategoryList = value;
                NotifyPropertyChanged(nameof(ChannelFilterCategoryList));
            }
        }

        public ChannelFilterType ChannelFilterType { get; set; }

        public string InitialCategoryId { get; set; }

        public ChannelFilterCategory SelectedCategory {
            get => selectedCategory;
            set {
                // Assigning the same category again raises no property change.
                if (value == selectedCategory) {
                    return;
                }

                selectedCategory = value;
                NotifyPropertyChanged(nameof(SelectedCategory));
            }
        }

        public string ModelId => ID;

        public virtual void InitializeModel(IImmutableList<ChannelFilterTag> filterTags, ChannelFilterTag aEditTag, ChannelFilterType aChannelFilterType) {
            // Copies the incoming tags so the working list can be changed; a null argument gives
            // an empty list.
            desiredTags = filterTags != null ? new List<ChannelFilterTag>(filterTags) : new List<ChannelFilterTag>();
            editTag = aEditTag;
            ChannelFilterType = aChannelFilterType;
        }

        /// <summary>
        /// With no tags left there is nothing to mix, so this leaves the selector instead of
        /// opening the mixer with an empty list.
        /// </summary>
        /// <summary>
        /// Back without a choice: the mixer gets the tags it had.
        /// </summary>
        public void NavigateBack() {
            // After Dispose the list is null, which the overload's null check sends to
            // GoBackFromChannelFilterSelector.
            NavigateBack(desiredTags?.ToImmutableList());
        }

        public void NavigateBack(IImmutableList<ChannelFilterTag> filterTags) {
            // Loading status is cleared before leaving, whichever way the navigation goes.
            Status = LoadingStatus.Done;
            if (filterTags == null || filterTags.Count == 0) {
                commandManager.GoBackFromChannelFilterSelector();
            } else {
                commandManager.NavigateBackToChannelFilterMixer(filterTags, ChannelFilterType);
            }
        }

        public void OnChannelFilterSelectionAction(ChannelFilterCategoryTagListModel channelFilterCategoryTagList) {
            // The category page gets a separate model from the service locator that shares this
            // category and the same TagClicked handler, so a tag picked there lands in this
            // model's list.
            var tagsListModel = ServiceLocator.GetService<ChannelFilterCategoryTagListModel>();
            tagsListModel.DataSource = channelFilterCategoryTagList.DataSource;
            tagsListModel.TagClicked = TagClicked;
            commandManager.NavigateToChannelFilterCategory(tagsListModel, ChannelFilterType);
            SelectedCategory = channelFilterCategoryTagList.DataSource;
        }

        public override void ResumeTransitionComplete() {
            base.ResumeTransitionComplete();

            // Categories are requested only when none have been loaded yet; later resumes keep the
            // existing list.
            if (ChannelFilterCategoryList == null) {
                Status = LoadingStatus.Loading;
                LoadChannelFilterCategoryTags();
            }
        }

        public override void Retry() {
            base.Retry();
            LoadChannelFilterCategoryTags();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The pending request is cancelled before the tag fields are cleared.
                onGoingPromise?.Cancel();
                desiredTags = null;
                editTag = null;
            }

            base.Dispose(disposing);
        }

        protected ChannelFilterCategoryTagListModel MakeCategoryModel(ChannelFilterCategory category) {
            ChannelFilterCategoryTagListModel item = ServiceLocator.GetService<ChannelFilterCategoryTagListModel>();
            item.DataSource = category;
            item.TagClicked = TagClicked;
            return item;
        }

        protected void MakeList(IImmutableList<ChannelFilterCategory> categories) {
            var itemList = new List<ChannelFilterCategoryTagListModel>();

            foreach (ChannelFilterCategory category in categories) {
                ChannelFilterCategoryTagListModel item = MakeCategoryModel(category);
                // Each iteration's item is captured by its own lambda, so every row opens its own
                // category.
                item.PrimaryAction = anchor => OnChannelFilterSelectionAction(item);
                itemList.Add(item);
            }

            // The whole list is published at once, raising a single property change.
            ChannelFilterCategoryList = itemList.ToImmutableList();
        }

        protected void TagClicked(ChannelFilterTag tag) {
            if (TryToExecuteCommand()) {
                if (editTag != null) {
                    // Inserting at the saved index puts the replacement where the edited tag used
                    // to be.
                    desiredTags.Insert(editIndex, tag);
                    segmentLogger.Track(new LogChannelFilterReplacedTag(tag.Id, editTag.Id, editIndex));
                    logEvents.MakeChannelFilterTagActionEvent("ChannelFilterTagAction", "Edit", new List<ChannelFilterTag> { tag }, new List<ChannelFilterTag> { editTag }, desiredTags);
                } else {
                    desiredTags.Add(tag);
                    // Count - 1 is the index of the tag just appended; with two tags already
                    // chosen, the new tag is logged at index 2.
                    segmentLogger.Track(new LogChannelFilterAddedTag(tag.Id, desiredTags.Count - 1));
                    logEvents.MakeChannelFilterTagActionEvent("ChannelFilterTagAction", "Add", new List<ChannelFilterTag> { tag }, null, desiredTags);
                }

                // The mixer receives an immutable snapshot of the updated list.
                NavigateBack(desiredTags.ToImmutableList());
            }
        }



        private void LoadChannelFilterCategoryTags() {
            Status = LoadingStatus.Loading;

            onGoingPromise?.Cancel();

            // The Contains check means the edited tag is removed only once; on Retry it is already
            // gone, and editIndex keeps the value from the first load.
            if (editTag != null && desiredTags.Contains(editTag)) {
                editIndex = desiredTags.IndexOf(editTag);
                desiredTags.Remove(editTag);
            }

            // The query is sent the ids of the tags already chosen, without the one being edited.
            var tagIds = desiredTags.Select(tag => tag.Id).ToList();

            onGoingPromise = channelFilterQuery.GetChannelFilterCategoryTags(tagIds, ChannelFilterType);
            onGoingPromise.OnThen += UpdateCategoryTags;
            onGoingPromise.OnOtherwise += PromiseFail;
        }

        private void PromiseFail(Error error) {
            SetErrorStatus(error);
        }

        private void UpdateCategoryTags(ChannelFilterCategoryCollection channelFilterCategoryCollection) {
            // A null collection leaves the list and the Loading status unchanged.
            if (channelFilterCategoryCollection != null) {
                IImmutableList<ChannelFilterCategory> channelFilterCategories = channelFilterCategoryCollection.ChannelFilterCategories;

                MakeList(channelFilterCategories);

                Status = LoadingStatus.Done;
            }
        }
    }
}
