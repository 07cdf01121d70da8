// Stands in for FFImageLoading on the Android host: a memory cache of downloaded images and bitmap drawables
// that count how many places display them.
using System.Collections.Generic;
using Android.Graphics;

namespace FFImageLoading
{
    public class ImageService
    {
        private readonly Dictionary<string, Bitmap> memoryCache = new Dictionary<string, Bitmap>();

        public static ImageService Instance { get; } = new ImageService();

        public int CachedCount
        {
            get { lock (memoryCache) return memoryCache.Count; }
        }

        public bool TryGet(string key, out Bitmap bitmap)
        {
            lock (memoryCache)
                return memoryCache.TryGetValue(key, out bitmap) && !bitmap.IsRecycled;
        }

        public void Add(string key, Bitmap bitmap)
        {
            lock (memoryCache)
                memoryCache[key] = bitmap;
        }

        public void InvalidateMemoryCache()
        {
            lock (memoryCache)
                memoryCache.Clear();
        }
    }
}

namespace FFImageLoading.Drawables
{
    /// <summary>A bitmap drawable that knows whether something still displays it.</summary>
    public class SelfDisposingBitmapDrawable : Android.Graphics.Drawables.BitmapDrawable
    {
        private int displayCount;

        public SelfDisposingBitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) : base(res, bitmap) { }

        public bool IsDisplayed => displayCount > 0;

        public void SetIsDisplayed(bool isDisplayed)
        {
            if (isDisplayed)
                displayCount++;
            else if (displayCount > 0)
                displayCount--;
        }

        public void SetNoLongerDisplayed() => SetIsDisplayed(false);
    }
}
