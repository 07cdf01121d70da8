/*
 * Picks the image name for the running app brand. Each property switches on AppInformation.Brand
 * and returns the Business variant for RadiokingBusiness, and the standard image for Radioking or
 * any other brand value.
 */
using Communication.Galaxie;
using Galaxie.Core.Setup;

namespace Galaxie.Core.Page
{
	public static class BrandedImages
	{
		public static string HeaderLogo
		{
			get
			{
				switch (AppInformation.Brand)
				{
					case AppBrand.Radioking: return Images.HeaderLogo;
					case AppBrand.RadiokingBusiness: return Images.BusinessHeaderLogo;
					// Brands not listed fall back to the standard header logo, the same as
					// Radioking.
					default: return Images.HeaderLogo;
				}
			}
		}

		public static string StingrayIntroLogo
		{
			get
			{
				switch (AppInformation.Brand)
				{
					case AppBrand.Radioking: return Images.StingrayIntroLogo;
					case AppBrand.RadiokingBusiness: return Images.BusinessStingrayIntroLogo;
					default: return Images.StingrayIntroLogo;
				}
			}
		}

		public static string StingrayLogoBlack
		{
			get
			{
				switch (AppInformation.Brand)
				{
					case AppBrand.Radioking: return Images.StingrayLogoBlack;
					case AppBrand.RadiokingBusiness: return Images.BusinessStingrayLogoBlack;
					default: return Images.StingrayLogoBlack;
				}
			}
		}
	}
}
