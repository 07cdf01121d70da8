using Communication.Galaxie;

namespace Galaxie.Core.Setup
{
	public class AppInformation
	{
		private static AppBrand? _brand;

		/// <summary>
		/// Before SetBrand is called, this returns the enum's default value.
		/// </summary>
		public static AppBrand Brand => _brand.GetValueOrDefault();

		public static void SetBrand(AppBrand theBrand)
		{
			_brand = theBrand;
		}
	}
}
