/*
 * Drives the onboarding slideshow shown during log-on. OnCreate starts a single channel-filter
 * query. On success, UpdateCategoryTags wraps each category in a list model, looks up a fixed set
 * of featured tag ids, builds the pages and logs the first screen; on failure, the model logs the
 * error and leaves onboarding. The onboarding-type feature decides which filter page, if any,
 * follows the three fixed pages. OnCommand and ChangePosition share currentPosition and raise
 * OnChangePage or analytics screen events, and finishing onboarding always hands control back to
 * the log-on navigation.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Graphic;
using Stingray.UI.Threading;
using Communication.Segment;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using ChannelFilterCategoryCollection = Galaxie.Core.Data.Model.ChannelFilterCategoryCollection;
using ChannelFilterTag = Galaxie.Core.Data.Model.ChannelFilterTag;

namespace Galaxie.Core.Page.Model.Onboarding
{
    public class OnboardingModel : LoadModel
    {
        private readonly IChannelFilterQuery channelFilterQuery;
        private readonly ICommandManager commandManager;
        /// <summary>
        /// Featured tag ids in display order. UpdateCategoryTags resolves each one against the
        /// loaded categories and drops any it cannot find, and CreateOnboardingPages splits the
        /// result into rows.
        /// </summary>
        private readonly List<string> topFilterTags = new List<string> { "CHILL", "ROCK", "R_B_SOUL", "COUNTRY", "1980S", "ZEN", "POP", "ROCK_CLASSIC_ROCK", "HIP_HOP" };

        private readonly ILogOnNavigation logOnNavigation;
        private readonly OnboardingTypeFeature onboardingTypeFeature;
        private readonly ISegmentLogger segmentLogger;
        private readonly IUIThreadQueue uiThread;
        private IImmutableList<ChannelFilterCategoryTagListModel> channelFilterCategoryList;
        /// <summary>
        /// Index into OnboardingPages of the page on screen; OnCommand moves it and ChangePosition
        /// overwrites it.
        /// </summary>
        private int currentPosition;
        /// <summary>
        /// Set after the first successful load has built the pages; from then on, a pending query
        /// no longer switches Status to Loading.
        /// </summary>
        private bool filtersLoaded;
        /// <summary>
        /// The query in flight, or null when none is pending; the OnAlways handler clears it, so a
        /// later load starts a new query instead of reusing a finished one.
        /// </summary>
        private Promise<ChannelFilterCategoryCollection, Error> getChannelFilterCollectionPromise;
        private List<OnboardingPage> onboardingPages;
        private ImmutableList<OnboardingFilterTagItem> topChannelFilterTags;

        public OnboardingModel(
            IUIThreadQueue uiThread,
            ICommandManager commandManager,
            IChannelFilterQuery channelFilterQuery,
            IFeatureService featureService,
            ISegmentLogger segmentLogger,
            ILogOnNavigation logOnNavigation)
            : base(uiThread)
        {
            this.uiThread = InstanceHolder.Hold(uiThread);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.channelFilterQuery = InstanceHolder.Hold(channelFilterQuery);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);

            // featureService is passed to Hold without being stored; only the feature object it
            // returns is kept in a field.
            InstanceHolder.Hold(featureService);

            onboardingTypeFeature = InstanceHolder.Hold(featureService.GetFeature<OnboardingTypeFeature>());
        }

        /// <summary>
        /// It starts with an empty handler so OnCommand can raise it without a null check; the
        /// argument is the new page index.
        /// </summary>
        public event Action<int> OnChangePage = delegate { };

        public List<OnboardingPage> OnboardingPages
        {
            get
            {

                return onboardingPages;
            }
            set
            {
                // The comparison is by reference, so assigning the same list instance raises no
                // notification even if its contents have changed.
                if (onboardingPages == value)
                {

                    return;
                }

                onboardingPages = value;
                NotifyPropertyChanged(nameof(OnboardingPages));
            }
        }

        /// <summary>
        /// Sets the page index chosen by the view and logs that page's screen id; position must be
        /// a valid index, because the list indexer throws otherwise.
        /// </summary>
        public void ChangePosition(int position)
        {
            currentPosition = position;
            
            segmentLogger.Screen(new SegmentScreen(OnboardingPages[currentPosition].ScreenId));
        }
        /// <summary>
        /// OnCommand reads OnboardingPages, which stays null until the first successful load has
        /// built the pages.
        /// </summary>
        public void OnCommand(OnboardingCommand command)
        {
            switch (command)
            {
                case OnboardingCommand.Next:
                    // Next on the last page finishes onboarding instead of moving; with 4 pages,
                    // Next at index 3 completes.
                    if (currentPosition < OnboardingPages.Count - 1)
                    {
                       currentPosition++;
                       OnChangePage(currentPosition);
                    }
                    else
                    {
                       CompleteOnboarding();
                    }

                    break;
                case OnboardingCommand.Previous:
                    // Previous on the first page does nothing.
                    if (currentPosition > 0)
                    {
                        currentPosition--;
                        OnChangePage(currentPosition);
                    }

                    break;
                case OnboardingCommand.Skip:
                    // Skip logs the screen id of the page being left, then finishes.
                    segmentLogger.Track(new Communication.Segment.SegmentLogs.LogOnboardingSkipped(OnboardingPages[currentPosition].ScreenId));
                    CompleteOnboarding();
                    break;
            }
        }

        public override void OnCreate()
        {
            base.OnCreate();
            LoadChannelFilterCategoryTags();
        }

        private void CompleteOnboarding()
        {
            logOnNavigation.ContinueLogOnNavigation();
        }
        /// <summary>
        /// Uppercases every line and the highlight word with the current culture. HighlightedText
        /// is set only on lines that contain the word and stays null on the others, so the view
        /// highlights the word only where it occurs.
        /// </summary>
        private List<OnboardingLineText> CreateOnboardingLineTexts(List<string> textParts, string highlightedText)
        {
            var highlightText = highlightedText.ToUpper();

            var items = new List<OnboardingLineText>();
            
            foreach (var txt in textParts)
            {
                var uppercasedTxt = txt.ToUpper();
                items.Add(new OnboardingLineText
                {
                    Text = uppercasedTxt,
                    HighlightedText =  uppercasedTxt.Contains(highlightText) ? highlightText : null
                });
            }

            return items;
        }
        /// <summary>
        /// Three fixed pages come first. A fourth page is built from topChannelFilterTags or
        /// channelFilterCategoryList, so this must run after UpdateCategoryTags has set them; that
        /// method is its only caller.
        /// </summary>
        private void CreateOnboardingPages()
        {
            var pages = new List<OnboardingPage>();
            var welcomePage = new WelcomeOnboardingPage
            {
                ThemeColor = Color.FromHex("C31D77"),
                ImageList = new List<string>
                {
                    Images.ArtistDuaLipa,
                    Images.ArtistGreenDay,
                    Images.ArtistCardiB,
                    Images.ArtistLilUzi,
                    Images.ArtistSia
                },
                LineTextList = CreateOnboardingLineTexts(new List<string>
                {
                    Strings.OnboardingWelcomePart1 ,
                    Strings.OnboardingWelcomePart2 ,
                    Strings.OnboardingWelcomePart3
                }, Strings.OnboardingWelcomeHighlighted)
            };

            pages.Add(welcomePage);

            var tuneInPage = new TuneInOnboardingPage
            {
                ThemeColor = Color.FromHex("2157FF"),
                ImageList = new List<string>
                {
                    Images.ArtistBrunoMars,
                    Images.ArtistJanelleMonae,
                    Images.ArtistBlakeShelton,
                    Images.ArtistAshnikko,
                    Images.ArtistJoshGroban
                },
                LineTextList = CreateOnboardingLineTexts(new List<string>
                {
                    Strings.OnboardingTuneInPart1,
                    Strings.OnboardingTuneInPart2,
                    Strings.OnboardingTuneInPart3
                }, Strings.OnboardingTuneInHighlighted)
            };

            pages.Add(tuneInPage);

            var curatorPage = new ProgrammersOnboardingPage
            {
                ThemeColor = Color.FromHex("FD6A40"),
                Programmers = new List<OnboardingProgrammer>
                {
                    new OnboardingProgrammer{Name = "Alex Martin", Image = Images.ProgrammerPatrickBinette, FeaturedChannels = new List<string>{ "HAIR METAL MADNESS", "SCREAMING THERAPY", "Y2K ROCK" } },
                    new OnboardingProgrammer{Name = "Maria Lopez", Image = Images.ProgrammerRosaNunez, FeaturedChannels = new List<string>{ "ÉXITOS DEL MOMENTO", "ÉXITOS TROPICALES", "REGGAETON" } },
                    new OnboardingProgrammer{Name = "Louis Gagnon", Image = Images.ProgrammerCharlesBoyer, FeaturedChannels = new List<string>{ "JUKEBOX OLDIES", "CHANSON", "NOSTALGIE" } },
                    new OnboardingProgrammer{Name = "Tom Harris", Image = Images.ProgrammerGregTorrington, FeaturedChannels = new List<string>{ "HOT COUNTRY", "FOLK/ROOTS", "THE BLUES" } },
                    new OnboardingProgrammer{Name = "Sam Miller", Image = Images.ProgrammerZacMonson, FeaturedChannels = new List<string>{ "ECLECTIC ELECTRONIC", "DANCE CLUBBIN", "MELLOW OUT DANCE" } },
                    new OnboardingProgrammer{Name = "Laura Becker", Image = Images.ProgrammerRebeccaOnkelbach, FeaturedChannels = new List<string>{ "CLASSICAL WOMEN COMPOSERS", "RAP'S FINEST FEMALES", "CINEMATIC CLASSICS" } },
                    new OnboardingProgrammer{Name = "Kevin Jones", Image = Images.ProgrammerBrianHolidae, FeaturedChannels = new List<string>{ "R&B (REBELLIOUS&BEAUTIFUL) SOUL", "SUPERHERO MOVIE SCORES", "BLACK PLAYBACK: HIP HOP" } },
                    new OnboardingProgrammer{Name = "Mina Park", Image = Images.ProgrammerEvaJoo, FeaturedChannels = new List<string>{ "TODAY'S HOT TRACKS: R&B", "THE NEW SMOOTH", "CHILL HIP-HOP" } },
                },

                LineTextList = CreateOnboardingLineTexts(new List<string>
                {
                    Strings.OnboardingCuratorsPart1,
                    Strings.OnboardingCuratorsPart2
                }, Strings.OnboardingCuratorsHighlighted)
            };
            
            pages.Add(curatorPage);
            
            // The tag page wins when both feature flags are true; when neither is true, onboarding
            // has only the three fixed pages.
            if (onboardingTypeFeature.IsFilterTags)
            {
                var topFilters = new List<IImmutableList<OnboardingFilterTagItem>>();
                // Row sizes that total 9, one slot per featured id. Tags fill the rows in order,
                // so if only 7 ids were found the rows hold 3, 2, 2 and 0 items, and empty rows
                // are still added.
                var parts = new List<int> { 3, 2, 3, 1 };
                var index = 0;
                
                foreach (var p in parts)
                {
                    var tagItems = new List<OnboardingFilterTagItem>();
                    
                    for (var i = 0; i < p; i++)
                    {
                        // This guard stops the fill once every found tag has been placed.
                        if (index < topChannelFilterTags.Count)
                        {
                            tagItems.Add(topChannelFilterTags[index]);
                            index++;
                        }
                    }

                    topFilters.Add(tagItems.ToImmutableList());
                }

                var channelPage = new FilterTagsOnboardingPage
                {
                    ThemeColor = Color.FromHex("FFA943"),
                    TopFilterTags = topFilters.ToImmutableList(),
                    OnNavigateToFilters = GotoChannelFilters,
                    LineTextList = CreateOnboardingLineTexts(new List<string>
                    {
                        Strings.OnboardingFilterTagsInfoPart1,
                        Strings.OnboardingFilterTagsInfoPart2
                    }, Strings.OnboardingFilterHighlightWord),
                };

                pages.Add(channelPage);
            }
            else if (onboardingTypeFeature.IsFilterCategories)
            {
                var categoriesPage = new FilterCategoriesOnboardingPage
                {
                    ThemeColor = Color.FromHex("FFA943"),
                    ChannelFilterCategoryList = channelFilterCategoryList,
                    LineTextList = CreateOnboardingLineTexts(new List<string>
                    {
                        Strings.OnboardingFilterCategoryInfoPart1,
                        Strings.OnboardingFilterCategoryInfoPart2
                    }, Strings.OnboardingFilterHighlightWord),
                };
                
                pages.Add(categoriesPage);
            }

            // The list is assigned through the property so the view is notified.
            OnboardingPages = pages;
        }

        private void GotoChannelFilters()
        {
            // The view-all action is logged as a tag selection with a fixed id.
            segmentLogger.Track(new Communication.Segment.SegmentLogs.LogOnboardingFilterTagSelected("VIEW_ALL"));
            
            commandManager.NavigateToChannelFilterSelectorFromOnboarding();
        }

        private void GotoSelectedFilterCategory(ChannelFilterCategoryTagListModel listModel)
        {
            // The null-conditional means a list model without a data source logs a null id instead
            // of throwing.
            segmentLogger.Track(new Communication.Segment.SegmentLogs.LogOnboardingFilterCategorySelected(listModel.DataSource?.Id));
            
            commandManager.NavigateToChannelFilterCategoryFromOnboarding(listModel);
        }

        private void GotoSelectedFilterTag(ChannelFilterTag tag)
        {
            segmentLogger.Track(new Communication.Segment.SegmentLogs.LogOnboardingFilterTagSelected(tag.Id));
            
            // The mixer takes a list, so the single tag is wrapped in a one-item immutable list.
            commandManager.NavigateToChannelFilterMixerFromOnboarding(new List<ChannelFilterTag>
            {
                tag
            }.ToImmutableList());
        }

        private void LoadChannelFilterCategoryTags()
        {
            // A repeated call while a query is pending reuses it instead of starting a second one.
            if (getChannelFilterCollectionPromise == null)
            {
                getChannelFilterCollectionPromise =
                    channelFilterQuery.GetChannelFilterCategoryTags(null, ChannelFilterType.Regular);

                getChannelFilterCollectionPromise.OnThen += UpdateCategoryTags;
                getChannelFilterCollectionPromise.OnOtherwise += PromiseFail;
                // This handler ends loading and clears the field so that a later call can query
                // again.
                getChannelFilterCollectionPromise.OnAlways += () =>
                {
                    Status = LoadingStatus.Done;
                    getChannelFilterCollectionPromise = null;
                };
            }

            // Loading is shown only while the query is pending and only before the first
            // successful load.
            if (!getChannelFilterCollectionPromise.IsResolved())
            {
                if (!filtersLoaded)
                {
                    Status = LoadingStatus.Loading;
                }
            }
        }

        /// <summary>
        /// A failed load is logged and the rest of onboarding is skipped.
        /// </summary>
        private void PromiseFail(Error error)
        {
            segmentLogger.Track(new Communication.Segment.SegmentLogs.LogOnboardingLoadFailed());
            
            CompleteOnboarding();
        }

        /// <summary>
        /// Searches two levels only: each category's tags and their direct children, in category
        /// order. The first id match wins, null means not found, and deeper descendants are never
        /// matched.
        /// </summary>
        private ChannelFilterTag SearchTag(string tagId, ChannelFilterCategoryCollection channelFilterCategoryCollection)
        {
            foreach (var category in channelFilterCategoryCollection.ChannelFilterCategories)
            {
                foreach (var tag in category.ChannelFilterTags)
                {
                    if (tag.Id == tagId)
                    {
                        return tag;
                    }

                    if (tag.HasChildren())
                    {
                        foreach (var childrenTag in tag.Children)
                        {
                            if (childrenTag.Id == tagId)
                            {
                                return childrenTag;
                            }
                        }
                    }
                }
            }

            return null;
        }

        private void UpdateCategoryTags(ChannelFilterCategoryCollection channelFilterCategoryCollection)
        {
            // A null result builds nothing: no pages are created and no screen event is logged.
            if (channelFilterCategoryCollection != null)
            {
                var filterCategories = channelFilterCategoryCollection.ChannelFilterCategories;
                
                var taggedFilterCategories = new List<ChannelFilterCategoryTagListModel>();
                
                foreach (var category in filterCategories)
                {
                    // Each category gets its own list model, and clicking one of its tags opens
                    // the mixer for that tag.
                    var tagList = new ChannelFilterCategoryTagListModel(uiThread, channelFilterQuery)
                    {
                        DataSource = category,
                        TagClicked = GotoSelectedFilterTag
                    };

                    // tagList is declared inside the loop, so each closure captures its own model;
                    // the anchor argument is ignored.
                    tagList.PrimaryAction = (anchor) => GotoSelectedFilterCategory(tagList);

                    taggedFilterCategories.Add(tagList);
                }

                channelFilterCategoryList = taggedFilterCategories.ToImmutableList();
                
                var topTagList = new List<OnboardingFilterTagItem>();

                // The featured order of topFilterTags is kept, and ids with no match are skipped.
                foreach (var tagId in topFilterTags)
                {
                    var tag = SearchTag(tagId, channelFilterCategoryCollection);

                    if (tag != null)
                    {
                        var item = new OnboardingFilterTagItem()
                        {
                            Tag = tag,
                            OnClickAction = GotoSelectedFilterTag,
                        };
                        
                        topTagList.Add(item);
                    }
                }

                topChannelFilterTags = topTagList.ToImmutableList();
                
                // OnboardingPages[0] is the welcome page, which is always built, so the first
                // screen event has a page to read.
                filtersLoaded = true;
                CreateOnboardingPages();
                segmentLogger.Screen(new SegmentScreen(OnboardingPages[0].ScreenId));
            }
        }
    }

    /// <summary>
    /// Base for every page type; each subclass sets ScreenId, which is used for analytics screen
    /// events, and Type in its constructor.
    /// </summary>
    public abstract class OnboardingPage
    {
        public string ScreenId { get; protected set; }
        
        public OnboardingPageType Type { get; protected set; }
        
        /// <summary>
        /// This is only a default; CreateOnboardingPages sets an explicit color on every page it
        /// builds.
        /// </summary>
        public Color ThemeColor { get; set; } = Galaxie.Core.Constant.UI.Colors.StingrayBlue;

        public List<OnboardingLineText> LineTextList { get; set; }
    }

    public abstract class SlideshowOnboardingPage : OnboardingPage
    {
        public List<string> ImageList { get; set; }
    }

    public class WelcomeOnboardingPage : SlideshowOnboardingPage
    {
        public WelcomeOnboardingPage()
        {
            Type = OnboardingPageType.Welcome;
            ScreenId = "Onboarding Welcome";
        }
    }

    public class TuneInOnboardingPage : SlideshowOnboardingPage
    {
        public TuneInOnboardingPage()
        {
            Type = OnboardingPageType.TuneIn;
            ScreenId = "Onboarding Tune In";
        }
    }

    public class ProgrammersOnboardingPage : OnboardingPage
    {
        public ProgrammersOnboardingPage()
        {
            Type = OnboardingPageType.Programmers;
            ScreenId = "Onboarding Programmers";
        }
        
        public List<OnboardingProgrammer> Programmers { get; set; }
    }

    public class FilterTagsOnboardingPage : OnboardingPage
    {
        public FilterTagsOnboardingPage()
        {
            Type = OnboardingPageType.FilterTags;
            ScreenId = "Onboarding Filter Tags";
        }

        public Action OnNavigateToFilters { get; set; }
        
        /// <summary>
        /// One inner list per row of featured tags, in display order.
        /// </summary>
        public IImmutableList<IImmutableList<OnboardingFilterTagItem>> TopFilterTags { get; set; }
    }

    public class FilterCategoriesOnboardingPage : OnboardingPage
    {
        public FilterCategoriesOnboardingPage()
        {
            Type = OnboardingPageType.FilterCategories;
            ScreenId = "Onboarding Filter Categories";
        }
        
        public IImmutableList<ChannelFilterCategoryTagListModel> ChannelFilterCategoryList { get; set; }
    }

    /// <summary>
    /// Pairs a tag with its click handler; OnboardingModel sets the handler to
    /// GotoSelectedFilterTag.
    /// </summary>
    public class OnboardingFilterTagItem
    {
        public Action<ChannelFilterTag> OnClickAction { get; set; }

        public ChannelFilterTag Tag { get; set; }
    }

    /// <summary>
    /// This is a struct holding a reference-type list, so copies share the same FeaturedChannels
    /// list.
    /// </summary>
    public struct OnboardingProgrammer
    {
        public List<string> FeaturedChannels { get; set; }
        public string Image { get; set; }
        public string Name { get; set; }
    }

    public class OnboardingLineText
    {
        /// <summary>
        /// Null when the line does not contain the highlight word.
        /// </summary>
        public string HighlightedText { get; set; }
        public string Text { get; set; }
    }
}
