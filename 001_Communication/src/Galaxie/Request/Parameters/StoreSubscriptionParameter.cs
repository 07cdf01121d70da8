/*
 * Writes store purchase details into a CreateStoreSubscriptionRequest. FillProto first chooses the
 * store block by Platform: App Store data for iOS, or Play Store data plus the signature for
 * Android. Any other platform throws ArgumentException before anything is written. Payment and
 * Appsflyer blocks are added only when those parameters are set.
 */
using System;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
	public class StoreSubscriptionParameter
	{
		public AppsflyerParameter AppsflyerParameter { get; set; }

		public PaymentInfoParameter PaymentInfoParameter { get; set; }
		public Platform Platform { get; set; }
		public string PurchaseData { get; set; }
		public string Signature { get; set; }

		/// <summary>
		/// The request is passed by ref, but only its members are set; the reference itself is
		/// never reassigned.
		/// </summary>
		public void FillProto(ref CreateStoreSubscriptionRequest proto)
		{
			switch (Platform)
			{
				case Platform.IOS:
					proto.app_store_parameters = new GAppStoreParameters
					{
						purchase_data = PurchaseData
					};
					break;
				case Platform.Android:
					proto.play_store_parameters = new GPlayStoreParameters
					{
						purchase_data = PurchaseData,
						signature = this.Signature
					};
					break;
				default:
					throw new ArgumentException("Platform " + Platform + " not supported in StoreSubscriptionParameter");
			}
			if (this.PaymentInfoParameter != null)
			{
				proto.payment_info = new GPaymentInfo
				{
					currency = PaymentInfoParameter.Currency,
					price = PaymentInfoParameter.Price,
				};
				// The intro period is fixed at duration_amount 1 with unit MONTH, and only the
				// price and the cycle count come from IntroPriceInfo.
				if (PaymentInfoParameter.IntroPriceInfo != null)
				{
					proto.payment_info.intro_price_info = new GIntroPriceInfo
					{
						intro_price = PaymentInfoParameter.IntroPriceInfo.IntroPrice,
						duration_amount = 1,
						duration_unit = com.cyrodor.galaxie.api.proto.GTimeUnit.Enum.MONTH,
						intro_price_cycles = PaymentInfoParameter.IntroPriceInfo.IntroPriceCycles
					};
				}		
			}
			
			if (this.AppsflyerParameter != null)
			{
				proto.appsflyer_parameters = new GAppsflyerParameters
				{
					advertising_id = AppsflyerParameter.AdvertisingId,
					appsflyer_id = AppsflyerParameter.AppsflyerId,
					vendor_id = AppsflyerParameter.VendorId
				};
			}
		}
	}

	public class PaymentInfoParameter
	{
		public string Currency { get; set; }
		public IntroPriceInfoParameter IntroPriceInfo { get; set; }
		public float Price { get; set; }
	}

	public class IntroPriceInfoParameter
	{
		public float IntroPrice { get; set; }
		public int IntroPriceCycles { get; set; }
	}

	public class AppsflyerParameter
	{
		public string AdvertisingId { get; set; }
		public string AppsflyerId { get; set; }
		public string VendorId { get; set; }
	}
}
