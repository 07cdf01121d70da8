/*
 * Runs the rotating hero banner: a horizontal pager that snaps to one page at a time, plus a row
 * of dot indicators under it. A snap or a timer tick moves IndicatorIndex and turns the matching
 * dot blue. The scroll timer reposts itself on the UI thread queue and is cancelled on pause and
 * on dispose. PopulatePagerIndicator must be called with the page count before the dots exist,
 * because ChangePagerPosition and OnTimeEvent both use the indicator's child count.
 */
using System;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Threading;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Page.View.HomeSectionViews {
public class HeroBannerView : UIElementAbsoluteContainer, ISectionView
{
    /// <summary>
    /// Timer callbacks are posted to and cancelled on this queue, so OnTimeEvent always runs
    /// through the UI thread queue.
    /// </summary>
    readonly IUIThreadQueue uiThread = ServiceLocator.GetService<IUIThreadQueue>();

    public ICollectionElement HeroBannerPager { get; private set; }
    public int IndicatorIndex { get; private set; }
    public UIElementStackContainer PagerIndicator { get; private set; }
    public int Position { get; set; }

    /// <summary>
    /// This bottom margin is 30 on tablets and 15 otherwise. The indicator sits 5 higher than that,
    /// at 35 or 20.
    /// </summary>
    private static readonly int PADDING_BOTTOM = DeviceUtils.IsTablet ? 30 : 15;

    public void CreateView()
    {
        HeroBannerPager = new  CollectionElement
        {
            WidthMode = SizeMode.PARENT, 
            HeightMode = SizeMode.PARENT,
            CollectionType = CollectionType.LINEAR_HORIZONTAL,
            SnappingMode = SnappingMode.LEADING,
            ScrollDecelerationRate = ScrollDecelerationRate.SLOW,
            MarginBottom = PADDING_BOTTOM,
            OnSnap = ChangePagerPosition,
            OnScrolled = StartScrollTimer
        };
        AddChild(HeroBannerPager);

        PagerIndicator = new UIElementStackContainer
        {
            Orientation = Orientation.HORIZONTAL,
            Height = 14,
            WidthMode = SizeMode.WRAP,
            MarginBottom = PADDING_BOTTOM + 5,
            PaddingLeft = 3,
            VerticalLayoutGravity = LayoutGravity.END,
            HorizontalLayoutGravity = LayoutGravity.CENTER,
        };
        AddChild(PagerIndicator);
    }

    public void OnPause()
    {
        StopScrollTimer();
    }
    
    public void OnResume()
    {
        StartScrollTimer();
    }

    /// <summary>
    /// If the dot count already equals pageCount, the existing dots are only recoloured. Otherwise
    /// they are rebuilt from scratch. A pageCount of 0 clears all dots and selects none.
    /// </summary>
    public void PopulatePagerIndicator(int pageCount)
    {
        if (PagerIndicator.ChildCount == pageCount)
        {
            for (int i = 0; i < pageCount; i++)
            {
                var indicator = PagerIndicator.GetChild(i);
                if (indicator != null)
                {
                    // The selected dot is filled blue. All other dots are transparent, so only
                    // their white border shows.
                    indicator.BackgroundColor = i == IndicatorIndex ? Colors.StingrayBlue : Color.TRANSPARENT; 
                }
            }

            return;
        }

        PagerIndicator.RemoveAllChild();
        PagerIndicator.Reset();
        for (var i = 0; i < pageCount; i++)
        {
            // An 8x8 element with a corner radius of 4 is drawn as a bordered circle.
            var emptyElement = new UIElement
            {
                Height = 8, 
                Width = 8, 
                MarginRight = 3,
                BorderColor = Colors.WhiteAlpha50, 
                BorderWidth = 1, 
                CornerRadius = 4,
                VerticalLayoutGravity = LayoutGravity.CENTER
            };

            PagerIndicator.AddChild(emptyElement);
        }

        if (pageCount != 0)
        {
            // IndicatorIndex may be beyond the new count; it then returns to the first page.
            if (IndicatorIndex >= pageCount)
            {
                IndicatorIndex = 0;
            }

            var selectedIndicator = PagerIndicator.GetChild(IndicatorIndex);
            if (selectedIndicator != null)
            {
                selectedIndicator.BackgroundColor = Colors.StingrayBlue;
            }
        }
    }

    /// <summary>
    /// Cancels the pending OnTimeEvent, then posts a fresh one, so a single countdown is running
    /// rather than several stacked ones.
    /// </summary>
    public void StartScrollTimer()
    {
        StopScrollTimer();
        uiThread.PostDelayed(OnTimeEvent, 6 * 1000);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The pager's delegate is disposed only when disposing is true, but the timer is
            // cancelled on both paths.
            HeroBannerPager?.CollectionDelegate?.Dispose();
        }

        StopScrollTimer();
        base.Dispose(disposing);
    }

    /// <summary>
    /// pos is checked against the delegate's item count, not the dot count. Example with 3 items
    /// and index 2: pos 3 clears dot 2, resets to 0, recurses with 0 to clear and then fill dot 0,
    /// and dot 0 is filled again on return.
    /// </summary>
    private void ChangePagerPosition(int pos)
    {
        // Does nothing until the dots exist and the current index points at one of them.
        if (PagerIndicator?.ChildCount > IndicatorIndex)
        {
            if (HeroBannerPager?.CollectionDelegate != null)
            {
                PagerIndicator.GetChild(IndicatorIndex).BackgroundColor = Color.TRANSPARENT;
        
                if (pos < HeroBannerPager.CollectionDelegate.Count)
                {
                    IndicatorIndex = pos;
                }
                else
                {
                    IndicatorIndex = 0;
                    ChangePagerPosition(IndicatorIndex);
                }
                    
                if (PagerIndicator.ChildCount > IndicatorIndex)
                {
                    PagerIndicator.GetChild(IndicatorIndex).BackgroundColor = Colors.StingrayBlue;
                }
            }
        }
    }

    private void OnTimeEvent()
    {
        // With fewer than two dots nothing advances, but the timer is still reposted below, so
        // auto-rotation resumes once more pages arrive.
        if (PagerIndicator.ChildCount >= 2)
        { 
            ChangePagerPosition(IndicatorIndex + 1);
            // ChangePagerPosition may have wrapped IndicatorIndex back to 0, so the pager scrolls
            // to the corrected index rather than to IndicatorIndex + 1.
            HeroBannerPager.ScrollToPosition(IndicatorIndex, true);
        }
        
        StartScrollTimer();
    }

    private void StopScrollTimer()
    {
        uiThread.Cancel(OnTimeEvent);
    }
}
}
