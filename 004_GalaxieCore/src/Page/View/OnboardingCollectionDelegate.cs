/*
 * Supplies views for a collection widget that shows a list of onboarding pages, creating one view
 * per page type and reusing it afterwards. The widget asks for a view type per position through
 * GetItemViewType, obtains a view from GetView, then binds that position's page to it through
 * UpdateView. Setting CurrentIndex pauses the view of the previous index and resumes the view of
 * the new one. UpdateView also resumes a view the first time it is bound at the current index.
 * Dispose disposes and forgets every cached view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galaxie.Core.Page.Model.Onboarding;
using Galaxie.Core.Page.View.OnboardingPageViews;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View;

public class OnboardingCollectionDelegate : ICollectionDelegate, IDisposable
{
    /// <summary>
    /// Cache of created views, filled by GetView and emptied by Dispose; lookups match on the type
    /// of the page bound to each view.
    /// </summary>
    private readonly List<IOnboardingPageView> pageViews = new List<IOnboardingPageView>();
    
    public int Count => OnboardingPages?.Count ?? 0;
    /// <summary>
    /// Counts the enum's names, so every OnboardingPageType can be a distinct view type for the
    /// widget.
    /// </summary>
    public int ItemViewTypeCount => Enum.GetNames(typeof(OnboardingPageType)).Length;
    
    private int currentIndex = 0;
    public int CurrentIndex
    {
        get => currentIndex;
        // Pause runs before the index changes and Resume after, so moving from 0 to 1 pauses the
        // view of page 0's type and resumes the one of page 1's type; setting the same index
        // pauses then resumes one view.
        set
        {
            GetOnboardingPageView(currentIndex)?.Pause();
            currentIndex = value;
            GetOnboardingPageView(currentIndex)?.Resume();
        }
    }
    
    public List<OnboardingPage> OnboardingPages { get; set; }

    public int GetItemViewType(int position)
    {
        // The enum value doubles as the view type that GetView casts back; position must be a
        // valid index into OnboardingPages.
        return (int) this.OnboardingPages[position].Type;
    }
    
    public CollectionItemLayoutParams GetItemLayoutParams(int itemViewType)
    {
        // Every view type fills the whole item, whatever itemViewType is.
        return new CollectionItemLayoutParams
        {
            WidthMode = SizeMode.Fill,
            HeightMode = SizeMode.Fill,
        };
    }

    public IUIElement GetView(int itemViewType)
    {
        OnboardingPageType type = (OnboardingPageType) itemViewType;
        
        foreach (IOnboardingPageView view in pageViews)
        {
            // Find view if he is already created before.
            if (type == view.OnboardingPage.Type)
            {
                return view;
            }
        }

        // Welcome and TuneIn share the SlideshowOnboardingView class but are cached as separate
        // views, because the cache lookup compares page types.
        switch (type)
        {
            case OnboardingPageType.Welcome:
            {
                SlideshowOnboardingView welcomeOnboardingView = new SlideshowOnboardingView
                {
                    WidthMode = SizeMode.Fill,
                    HeightMode = SizeMode.Fill,
                };
                welcomeOnboardingView.CreateView();
                pageViews.Add(welcomeOnboardingView);
                return welcomeOnboardingView;
            }
            case OnboardingPageType.TuneIn:
            {
                SlideshowOnboardingView tuneInOnboardingView = new SlideshowOnboardingView
                {
                    WidthMode = SizeMode.Fill,
                    HeightMode = SizeMode.Fill,
                };
                tuneInOnboardingView.CreateView();
                pageViews.Add(tuneInOnboardingView);
                return tuneInOnboardingView;
            }
            case OnboardingPageType.Programmers:
            {
                ProgrammersOnboardingView programmersOnboardingView = new ProgrammersOnboardingView
                {
                    WidthMode = SizeMode.Fill,
                    HeightMode = SizeMode.Fill,
                };
                programmersOnboardingView.CreateView();
                pageViews.Add(programmersOnboardingView);
                return programmersOnboardingView;
            }
            case OnboardingPageType.FilterTags:
            {
                FilterTagsOnboardingView filterTagsOnboardingView = new FilterTagsOnboardingView
                {
                    WidthMode = SizeMode.Fill,
                    HeightMode = SizeMode.Fill,
                };
                filterTagsOnboardingView.CreateView();
                pageViews.Add(filterTagsOnboardingView);
                return filterTagsOnboardingView;
            }
            case OnboardingPageType.FilterCategories:
            {
                FilterCategoriesOnboardingView filterCategoriesOnboardingView = new FilterCategoriesOnboardingView
                {
                    WidthMode = SizeMode.Fill,
                    HeightMode = SizeMode.Fill,
                };
                filterCategoriesOnboardingView.CreateView();
                pageViews.Add(filterCategoriesOnboardingView);
                return filterCategoriesOnboardingView;
            }
            // Page types without a case get no view, and nothing is added to the cache.
            default:
                return null;
        }
    }

    public void UpdateView(IUIElement view, int itemViewType, int position)
    {
        if (view is IOnboardingPageView onboardingPageView)
        {
            // A null page marks the first binding of a newly created view; until then
            // GetOnboardingPageView cannot find it, so the CurrentIndex setter could not have
            // resumed it.
            bool wasNull = onboardingPageView.OnboardingPage == null;
            
            // Updating the page.
            onboardingPageView.OnboardingPage = OnboardingPages[position];
            
            if (wasNull && this.CurrentIndex == position)
            {
                onboardingPageView.Resume();
            }
        }
    }

    /// <summary>
    /// Ids are plain positions, so an id names the same page only while the list order stays
    /// unchanged.
    /// </summary>
    public int GetItemId(int position)
    {
        return position;
    }

    private IOnboardingPageView GetOnboardingPageView(int index)
    {
        // Indices with no page, or whose page type has no created view yet, return null, so the
        // CurrentIndex setter can run before any view exists.
        if (OnboardingPages == null || index >= OnboardingPages.Count)
        {
            return null;
        }

        OnboardingPageType type = OnboardingPages[index].Type;
        // Views with no bound page are skipped, and the first view whose page type matches is
        // returned.
        return pageViews.FirstOrDefault(view => view.OnboardingPage?.Type == type);
    }

    public void Dispose()
    {
        foreach (IOnboardingPageView view in pageViews)
        {
            view.Dispose();
        }
        
        // Clearing after disposal makes a later GetView build fresh views instead of returning
        // disposed ones.
        pageViews.Clear();
    }
}
