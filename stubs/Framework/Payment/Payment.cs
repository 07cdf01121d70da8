// Stands in for the maker's payment library (Stingray.Payment): the store contract the app calls. The platform's
// billing (the Android stand-in) implements IPaymentManager.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Stingray.Payment
{
	public enum PaymentError
	{
		Success,
		ErrorCanceledPayment,
		ErrorProductUnavailable,
		ErrorStoreUnreachable,
		ErrorAndroidServiceUnavailable,
		ErrorStoreTermsNotAgreed,
		ErrorItemAlreadyOwned,
		ErrorItemNotOwned,
		ErrorConnectionFailed,
		ErrorEmptyProductId,
		ErrorProductAlreadyExists,
		ErrorFetchingProducts,
		ErrorIncompatibleApi,
		ErrorIncorrectSignature,
		ErrorInvalidPackageSignature,
		ErrorPurchased,
		ErrorValidationErrorSentToReview,
		ErrorValidationFailed,
		ErrorValidationPending,
		ErrorValidationUnknown,
		PaymentServerException,
	}

	public enum ValidationResult
	{
		Valid,
		Error,
		Expired,
		Illegal,
		ValidationOK,
		ValidationOKButServerFailure,
		ValidationError,
		ValidationNoPendingValidations,
	}

	public enum RestoreCompletedType
	{
		Success,
		PurchasesOnGoggle,
		NothingToRestore,
		NoProductsToRestore,
		Failed,
		Error,
	}

	public interface IProduct
	{
		string ProductId { get; }
		string Price { get; }
		long PriceMicros { get; }
		string CurrencyCode { get; }
		bool HasIntroductoryPrice { get; }
		string IntroductoryPrice { get; }
		long IntroductoryPriceMicros { get; }
		long IntroductoryPriceCycles { get; }
		bool IsAutoRenewable { get; }
		bool IsFamilyShareable { get; }
	}

	public class RequestProductsResult
	{
		public PaymentError PaymentError { get; set; }
		public string ErrorMessage { get; set; }
		public List<IProduct> ProductList { get; set; } = new List<IProduct>();
	}

	public class PaymentArgs
	{
		public PaymentError PaymentError { get; set; }
		public string ProductId { get; set; }
		public string PurchaseData { get; set; }
		public string Message { get; set; }
	}

	public class RestoreSubscriptionArgs
	{
		public RestoreCompletedType RestoreType { get; set; }
		public string Message { get; set; }
	}

	/// <summary>Checks a store receipt with the app's server: (product, signed data, signature).</summary>
	public delegate Task<ValidationResult> ValidatePurchase(IProduct product, string signedData, string signature);

	public interface IPaymentManager
	{
		event Action PurchaseStartedEvent;
		event Action<PaymentArgs> PurchaseCompletedEvent;
		event Action<RestoreSubscriptionArgs> RestorePurchaseCompletedEvent;

		/// <summary>Asks the store for the products; <paramref name="subscriptions"/> picks subscriptions or one-time items.</summary>
		Task<RequestProductsResult> LoadProducts(List<string> productIds, bool subscriptions);

		void BuyProduct(IProduct product, ValidatePurchase validate);
		void RestoreSubscription(ValidatePurchase validate);
		void StopPaymentManager();
		void ClearTransactions();
		Task<bool?> RefreshReceipt();
	}
}
