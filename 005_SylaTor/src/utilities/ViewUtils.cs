using System;
using System.Linq;
using System.Collections.Immutable;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
using Android.OS;
using Galaxie.Core.Data.Model;
using Communication.Galaxie;
using Stingray.UI.Logging;

namespace SylaTor.utilities
{
	public static class ViewUtils
	{
		/// <summary>
		/// Set Edge glow and Overscroll color
		/// </summary>
		/// <param name="context"></param>
		/// <param name="colorResId"></param>
		public static void BrandGlowEffect(Context context, int colorResId)
		{
			int glowColor = ContextCompat.GetColor(context, colorResId);

			try
			{
				// Edge glow
				int edgeGlowDrawableId = context.Resources.GetIdentifier("overscroll_edge", "drawable", "android");
				if (edgeGlowDrawableId != 0)
				{
					SetColorFilter(ContextCompat.GetDrawable(context, edgeGlowDrawableId), new Color(glowColor));
				}

				// Overscroll color
				var overscrollColorDrawableId = context.Resources.GetIdentifier("overscroll_glow", "drawable", "android");
				if (overscrollColorDrawableId != 0)
				{
					SetColorFilter(ContextCompat.GetDrawable(context, overscrollColorDrawableId), new Color(glowColor));
				}
			}
			catch (Exception)
			{
				Logs.Error("ViewUtils.BrandGlowEffect - Unable to set glow effect color", "galaxie_ui");
			}
		}

		/// <summary>
		/// Set color filter - uses explicit check for SDK greater than 29 to avoid deprecation warning
		/// </summary>
		/// <param name="drawable"></param>
		/// <param name="color"></param>
		private static void SetColorFilter(Drawable drawable, Color color)
		{
			// API 29 added BlendModeColorFilter; older systems take the PorterDuff overload. Both
			// use SrcIn, so the drawable's alpha is kept and its color replaced.
			if ((int)Build.VERSION.SdkInt >= 29)
			{
				drawable.SetColorFilter(
					new BlendModeColorFilter(color, BlendMode.SrcIn));
			}
			else
			{
				drawable.SetColorFilter(color, PorterDuff.Mode.SrcIn);
			}
		}

		/// <summary>
		/// Extracts the album cover picture URI from the received data. 
		/// </summary>
		/// <param name="covers"> List of images that represents the album cover. </param>
		/// <param name="desiredCoverSize"> Requested cover picture size. </param>
		/// <returns> Album cover picture URI. </returns>
		public static Uri? GetAlbumCoverUri(IImmutableDictionary<DataOption, ImageData> covers, DataOption desiredCoverSize)
		{
			Uri? result = null;

			if (covers is not null && covers.TryGetValue(desiredCoverSize, out var imageData))
			{
				result = imageData.Uri;
			}

			return result;
		}

		/// <summary>
		/// Returns null when the channel is null, its Icons is not a Resource, or no non-null image
		/// exists for the requested size.
		/// </summary>
		public static Uri? GetChannelCoverUri(Channel channel, DataOption desiredCoverSize)
		{
			Uri? result = null;

			if (channel?.Icons is Galaxie.Core.Data.Model.ImageResource resource)
			{
				var kvp = resource.Images.FirstOrDefault(entry => entry.Key == desiredCoverSize && entry.Value is not null);
				if (kvp.Value is not null)
				{
					result = kvp.Value.Uri;
				}
			}

			return result;
		}
	}
}
