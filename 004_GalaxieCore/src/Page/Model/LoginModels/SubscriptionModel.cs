/*
 * Runs a subscription purchase screen. It fetches the subscription products the backend offers,
 * looks them up in the platform store, and exposes them sorted by duration. It also runs the
 * purchase, server validation, receipt refresh and restore flows. Resume subscribes to the payment
 * manager's purchase events and starts loading while isConnected is false. The backend promise
 * feeds the async loader, which hands the paired results to OnProducts. PurchaseSubscription
 * passes ValidateOnServer to the store; the store's completion event reaches OnPurchaseCompleted,
 * which either continues log-on navigation or turns the error into a log event and dialog. State
 * shared across these paths is selectedProduct, the log items built in LoadProducts, Status and
 * IsPaymentInProgress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Communication.AppServer;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Service;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Galaxie.Core.utilities;
using MobileAPI.Additions.Model;
using MobileAPI.Api;
using Stingray.Payment;
using Stingray.UI;
using Stingray.UI.Device;
using Stingray.UI.Dialog;
using Stingray.UI.Logging;
using Stingray.UI.Threading;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Model.LoginModels
{
  /// <summary>
  /// Status from the base model also acts as a busy guard: PurchaseSubscription does nothing while
  /// it is Loading.
  /// </summary>
  public class SubscriptionModel : RetryModel
  {
    private readonly IAccount account;
    private readonly IAccountManager accountManager;
    private readonly IAdvertisingInfo advertisingInfo;
    private readonly IAppIdentifier appIdentifier;

    private readonly IAutoplayManager autoplayManager;

    private readonly IBatchLogDataLakeApiWithQueue batchLogger;

    /// <summary>
    /// One OK button instance is reused by every dialog this model builds that needs only a plain
    /// acknowledgement.
    /// </summary>
    private readonly DialogButton basicOkButton = new DialogButton(StingrayStrings.OK);
    private readonly ICommandManager commandManager;

    private readonly IDialogPresenter dialogPresenter;
    private readonly ILogEvents logEvents;

    private readonly ILogOnNavigation logOnNavigation;
    private readonly IPaymentManager paymentManager;
    private readonly IPlayerCommands playerCommands;
    private readonly IRemoteQuery remoteQuery;
    private readonly ISegmentLogger segmentLogger;
    private readonly SubscriptionPriceFeature subscriptionPriceFeature;
    private readonly IUserPreference userPreference;
    /// <summary>
    /// Set by the first Resume so event subscription and the initial product load happen once;
    /// Dispose(true) sets it back to false.
    /// </summary>
    private bool isConnected;
    /// <summary>
    /// Both log items are rebuilt at the start of each LoadProducts and attached to most later log
    /// events; until then they are null.
    /// </summary>
    private LogEventStringItem logOptionAbTesting;
    private LogEventStringItem logOptionEmail;
    private IReadOnlyList<MusicProduct> products;
    /// <summary>
    /// Set by PurchaseSubscription and read later by OnPurchaseCompleted and LogIosPurchase, so
    /// those handlers describe the product the user last tapped.
    /// </summary>
    private MusicProduct selectedProduct;

    public SubscriptionModel(IUIThreadQueue uiThread, ILogEvents logEvents, IPaymentManager paymentManager,
      IRemoteQuery remoteQuery, IPlayerCommands playerCommands, IAutoplayManager autoplayManager,
      IDialogPresenter dialogPresenter, ILogOnNavigation logOnNavigation, IAccountManager accountManager,
      IAccount account, ICommandManager commandManager, IAppIdentifier appIdentifier,
      IUserPreference userPreference, IAppServerFactory appServerFactory, IFeatureService featureService,
      IAdvertisingInfo advertisingInfo, ISegmentLogger segmentLogger)
      : base(uiThread)
    {
      // Every dependency except featureService goes through InstanceHolder.Hold; appServerFactory
      // is held but not kept in a field, only used to obtain batchLogger.
      this.paymentManager = InstanceHolder.Hold(paymentManager);
      this.logEvents = InstanceHolder.Hold(logEvents);
      this.remoteQuery = InstanceHolder.Hold(remoteQuery);
      this.playerCommands = InstanceHolder.Hold(playerCommands);
      this.autoplayManager = InstanceHolder.Hold(autoplayManager);
      this.dialogPresenter = InstanceHolder.Hold(dialogPresenter);
      this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
      this.accountManager = InstanceHolder.Hold(accountManager);
      this.account = InstanceHolder.Hold(account);
      this.commandManager = InstanceHolder.Hold(commandManager);
      this.appIdentifier = InstanceHolder.Hold(appIdentifier);
      this.userPreference = InstanceHolder.Hold(userPreference);
      this.advertisingInfo = InstanceHolder.Hold(advertisingInfo);
      this.segmentLogger = InstanceHolder.Hold(segmentLogger);
      InstanceHolder.Hold(appServerFactory);
      // Read once at construction; its BucketName becomes the abTestingGroup item on log events.
      subscriptionPriceFeature = featureService.GetFeature<SubscriptionPriceFeature>();
      batchLogger = InstanceHolder.Hold(appServerFactory.GetApi<IBatchLogDataLakeApiWithQueue, BatchLogDataLakeApi>());
    }

    /// <summary>
    /// Static, so it is shared by all instances. When non-empty it limits which backend products
    /// are shown and fixes the id list sent to the store. A successful purchase sets it to null.
    /// </summary>
    public static List<string> SavedProductIds { get; set; }

    /// <summary>
    /// True from the store's PurchaseStartedEvent, or from a refresh or restore start, until the
    /// matching completion or a failed refresh.
    /// </summary>
    public bool IsPaymentInProgress { get; internal set; }

    /// <summary>
    /// Replaced as a whole read-only list each time, never edited in place, so one change
    /// notification covers each update.
    /// </summary>
    public IReadOnlyList<MusicProduct> Products
    {
      get => products;
      private set
      {
        products = value;
        NotifyPropertyChanged(nameof(Products));
      }
    }

    /// <summary>
    /// Dropped while Status is Loading, so a second tap during loading or an open purchase does
    /// nothing. Status stays Loading until OnPurchaseCompleted sets it to Done. product must not be
    /// null; its StoreProduct is read at once.
    /// </summary>
    public void PurchaseSubscription(MusicProduct product)
    {
      if (Status == LoadingStatus.Loading) return;

      selectedProduct = product;

      Status = LoadingStatus.Loading;

      var productOption =
        new LogEventStringItem("product", selectedProduct.StoreProduct.ProductId);
      logEvents.MakeSimpleLogEvent("PressSubscribe",
        new List<ILogEventItem>
        {
          productOption,
          logOptionAbTesting
        });
      // ValidateOnServer is handed to the store as the callback that validates the receipt with
      // the backend before the purchase is reported complete.
      paymentManager?.BuyProduct(selectedProduct.StoreProduct, ValidateOnServer);
    }

    public override void Resume()
    {
      base.Resume();

      if (!isConnected)
      {
        isConnected = true;

        paymentManager.PurchaseCompletedEvent += OnPurchaseCompleted;
        paymentManager.PurchaseStartedEvent += OnPurchaseStarted;

        LoadProducts();
      }

      // Runs on every resume, so detection turned off by SelectProvider comes back when the screen
      // returns.
      autoplayManager.EnableProfileChangeDetection = true;
    }

    /// <summary>
    /// After the base retry handling, the whole backend-then-store load runs again.
    /// </summary>
    public override void Retry()
    {
      base.Retry();
      LoadProducts();
    }

    /// <summary>
    /// Acts only when TryToExecuteCommand returns true. It stops playback, turns off profile change
    /// detection until the next Resume, and hands navigation to the provider change.
    /// </summary>
    public void SelectProvider()
    {
      if (!TryToExecuteCommand()) return;

      playerCommands.TuneOut();
      autoplayManager.EnableProfileChangeDetection = false;
      logOnNavigation.ChangeProvider();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing) isConnected = false;

      base.Dispose(disposing);
    }

    /// <summary>
    /// Keeps the backend order and any duplicate ids.
    /// </summary>
    private static List<string> GetProductIds(IEnumerable<SubscriptionProduct> subscriptionProducts)
    {
      return subscriptionProducts.Select(product => product.ProductId).ToList();
    }

    /// <summary>
    /// Empties the visible list before a reconnect so stale store entries are not shown while
    /// products reload.
    /// </summary>
    private void ClearProducts()
    {
      Products = new List<MusicProduct>().AsReadOnly();
    }

    /// <summary>
    /// Builds the email and A/B log items first, so every event raised during this load carries
    /// current values. Sets Loading and asks the backend for its products. Success continues in the
    /// overload below; failure logs the request failure and sets the error status.
    /// </summary>
    private void LoadProducts()
    {
      logOptionEmail = new LogEventStringItem("email", account.Email);
      logOptionAbTesting = new LogEventStringItem("abTestingGroup", subscriptionPriceFeature.BucketName);
      Status = LoadingStatus.Loading;
      Promise<StoreAvailableProducts, Error> storePromise = remoteQuery.GetStoreAvailableProducts();
      storePromise.OnThen += LoadProducts;
      storePromise.OnOtherwise += error =>
      {
        ShowConnectionToPaymentManagerFailed(
          new LogEventStringItem("exception", "GetStoreAvailableProductsFromPromise failed"));
        SetErrorStatus(error);
      };
    }

    /// <summary>
    /// async void, so the try/catch keeps store exceptions from escaping. Whatever the outcome,
    /// Status ends as Done at the bottom, including after failures that show nothing.
    /// </summary>
    private async void LoadProducts(StoreAvailableProducts availableProducts)
    {
      try
      {
        List<SubscriptionProduct> subsProducts = availableProducts.SubscriptionProducts;
        List<string> productIds = GetProductIds(subsProducts);
        // Example: backend offers A, B and C and SavedProductIds is [C, X]. subsProducts becomes
        // [C], because X has no backend match, but productIds becomes [C, X], so X is still
        // requested from the store. The filtered order follows SavedProductIds, not the backend.
        if (SavedProductIds != null && SavedProductIds.Count > 0)
        {
          var filterSubscriptionProducts = new List<SubscriptionProduct>();
          foreach (string savedProductId in SavedProductIds)
          {
            var foundSubscriptionProduct =
              availableProducts.SubscriptionProducts?.Find(subProduct => subProduct.ProductId == savedProductId);
            if (foundSubscriptionProduct != null && SavedProductIds.Contains(foundSubscriptionProduct.ProductId))
              filterSubscriptionProducts.Add(foundSubscriptionProduct);
          }

          subsProducts = filterSubscriptionProducts;
          productIds = SavedProductIds;
        }

        // The first request passes true. If it returns fewer products than ids requested, a second
        // request with false is made below.
        RequestProductsResult result = await paymentManager.LoadProducts(productIds, true);

        if (result.PaymentError == PaymentError.Success)
        {
          var productList = new List<IProduct>();
          productList.AddRange(result.ProductList);

          // Example: three ids, two returned. The second call asks for all three ids again, not
          // only the missing one, and its results go in front of the first call's list.
          if (productIds.Count > productList.Count)
          {
            RequestProductsResult resultNonConsumable = await paymentManager.LoadProducts(productIds, false);

            if (resultNonConsumable.PaymentError == PaymentError.Success)
              productList.InsertRange(0, resultNonConsumable.ProductList);
          }

          // Pairs each store product with its backend record and publishes the sorted list.
          OnProducts(productList, subsProducts);
        }
        else
        {
          // Despite the helper's name, this only logs a ProductRequestFailed event; no dialog is
          // shown.
          ShowConnectionToPaymentManagerFailed(
            new LogEventStringItem("exception",
              "load products failed:" + result.PaymentError + " " + result.ErrorMessage));
        }
      }
      catch (Exception ex)
      {
        ShowConnectionToPaymentManagerFailed(new LogEventStringItem("exception", ex.Message));
      }

      Status = LoadingStatus.Done;
    }

    /// <summary>
    /// Logs to the data lake only once per preference store. The flag is read and set under a lock
    /// on userPreference, so two completions racing here cannot both pass the check.
    /// </summary>
    private void LogIosPurchase(string appStoreReceipt)
    {
      lock (userPreference)
      {
        if (userPreference.GetBool("IOS_Purchase_Tracking_Log_Made", false)) return;

        IUserPreferenceEditor userPreferenceEditor = userPreference.Edit();
        userPreferenceEditor.SetBool("IOS_Purchase_Tracking_Log_Made", true);
        userPreferenceEditor.ApplyChanges();
      }

      // PriceMicros is divided by one million, so 4990000 is logged as 4.99 in the product's
      // currency code.
      var dataLakeLog =
        new LogIOsPurchase(selectedProduct.StoreProduct.CurrencyCode,
          selectedProduct.StoreProduct.PriceMicros / 1000000.0, appStoreReceipt, appIdentifier.BundleIdentifier,
          account.SessionInfo.LoginIdentityId);
      batchLogger.QueueLog(dataLakeLog, null);
    }

    /// <summary>
    /// Maps a failed purchase to a log event name, a dialog icon and a message. A cancel logs
    /// PurchaseCancelled with no dialog. The listed errors that set no message log PurchaseFailed
    /// silently. Any enum value not listed throws ArgumentOutOfRangeException.
    /// </summary>
    private void OnPaymentError(PaymentError paymentError, string productId)
    {
      Logs.Info("SubscriptionModel.OnPaymentError:" + paymentError + " ProductId: " + productId, "payment");
      var exceptionOption = new LogEventStringItem("exception", paymentError.ToString());
      var productOption = new LogEventStringItem("product", productId);
      var message = "";

      DialogIconType dialogIconType = DialogIconType.Alert;

      var logEventName = "PurchaseFailed";
      switch (paymentError)
      {
        case PaymentError.ErrorCanceledPayment:
          logEventName = "PurchaseCancelled";
          break;
        case PaymentError.ErrorProductUnavailable:
          message = Strings.PaymentStoreProductNotAvailable + "(" + PaymentError.ErrorProductUnavailable + ")";
          break;
        case PaymentError.ErrorStoreUnreachable:
          message = Strings.PaymentStoreProductNotAvailable;
          break;
        case PaymentError.ErrorAndroidServiceUnavailable:
          dialogIconType = DialogIconType.WarningGooglePlay;
          message = Strings.PaymentStoreAndroidNotAvailable;
          break;
        case PaymentError.ErrorStoreTermsNotAgreed:
          dialogIconType = DialogIconType.WarningApple;
          message = Strings.PaymentStoreIOSNotAvailable;
          break;
        case PaymentError.ErrorItemAlreadyOwned:
        case PaymentError.ErrorItemNotOwned:
          message = Strings.PaymentValidationError;
          break;
        // A lost connection resets the store: it clears the list, stops the payment manager and
        // reloads. It returns before ClearTransactions and logging, so nothing is logged for this
        // case.
        case PaymentError.ErrorConnectionFailed:
          ClearProducts();
          paymentManager.StopPaymentManager();
          LoadProducts();
          return;
        case PaymentError.Success:
        case PaymentError.ErrorEmptyProductId:
        case PaymentError.ErrorProductAlreadyExists:
        case PaymentError.ErrorFetchingProducts:
        case PaymentError.ErrorIncompatibleApi:
        case PaymentError.ErrorInvalidPackageSignature:
        case PaymentError.ErrorIncorrectSignature:
        case PaymentError.ErrorPurchased:
        case PaymentError.ErrorValidationFailed:
        case PaymentError.ErrorValidationUnknown:
        case PaymentError.ErrorValidationPending:
        case PaymentError.ErrorValidationErrorSentToReview:
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(paymentError), paymentError, null);
      }

      // Reached by every handled error except a lost connection, so pending store transactions are
      // cleared before the failure is logged.
      paymentManager.ClearTransactions();

      logEvents.MakeSimpleLogEvent(logEventName,
        new List<ILogEventItem> { exceptionOption, productOption, logOptionEmail, logOptionAbTesting });

      // A dialog appears only when a case above set a message. It cannot be dismissed without the
      // OK button.
      if (message != "")
      {
        IDialog dialog = new StyledDialogBuilder().AddDialogIcon(dialogIconType)
          .SetIsDismissible(false)
          .SetMessage(message)
          .AddButton(basicOkButton)
          .Build();

        dialogPresenter.Show(dialog);
      }
    }

    /// <summary>
    /// Pairs each store product with the backend product of the same id; Find gives null when the
    /// backend has none. The list is sorted by backend DurationInSec ascending, so a 2592000-second
    /// plan comes before a 31536000-second one.
    /// </summary>
    private void OnProducts(IEnumerable<IProduct> productList, List<SubscriptionProduct> subscriptionProducts)
    {
      var products = new List<MusicProduct>();
      products.AddRange(productList.Select
          (storeProduct => new
            {
              storeProduct,
              subscriptionProduct = subscriptionProducts.Find(product => product.ProductId == storeProduct.ProductId)
            })
          .Select(pair => new MusicProduct
          {
            StoreProduct = pair.storeProduct,
            BackendProduct = pair.subscriptionProduct
          }));

      products.Sort((productA, productB) =>
        productA.BackendProduct.DurationInSec.CompareTo(productB.BackendProduct.DurationInSec));

      Products = products.AsReadOnly();
      // Also set by the async loader right after this returns; either one ends the loading state.
      Status = LoadingStatus.Done;

      logEvents.MakeSimpleLogEvent("ProductLoaded", new List<ILogEventItem> { logOptionAbTesting });
    }


    /// <summary>
    /// Sets Status to Done first so the screen can take input again. On success it logs, clears
    /// SavedProductIds so the next load shows all backend products, and shows a dialog on Android.
    /// On iOS it logs auto-renewable purchases once. It then continues log-on navigation with an
    /// upgrade suggestion. Any other result goes to OnPaymentError.
    /// </summary>
    private void OnPurchaseCompleted(PaymentArgs eventArgs)
    {
      Status = LoadingStatus.Done;
      if (eventArgs.PaymentError == PaymentError.Success)
      {
        var productOption = new LogEventStringItem("product", selectedProduct.StoreProduct.ProductId);
        logEvents.MakeSimpleLogEvent("PurchaseCompleted",
          new List<ILogEventItem> { productOption, logOptionAbTesting });

        SavedProductIds = null;

        switch (DeviceUtils.Platform)
        {
          case Platform.Android:
            IDialog dialog = new StyledDialogBuilder().AddDialogIcon(DialogIconType.PurchaseCompleted)
              .SetIsDismissible(false)
              .SetTitle(Strings.PurchaseSuccessTitle)
              .SetMessage(Strings.PurchaseSuccessMessage)
              .AddButton(basicOkButton)
              .Build();

            dialogPresenter.Show(dialog);
            break;
          case Platform.iOS:
            if (selectedProduct.StoreProduct.IsAutoRenewable) LogIosPurchase(eventArgs.PurchaseData);
            break;
          default:
            break;
        }

        logOnNavigation.ShouldSuggestAccountCreationOrUpgrade = true;
        logOnNavigation.ContinueLogOnNavigation();
      }
      else
      {
        OnPaymentError(eventArgs.PaymentError, selectedProduct.StoreProduct.ProductId);
      }

      IsPaymentInProgress = false;

      // Pending or sent-to-review validations have already been logged as PurchaseFailed without a
      // dialog; here the user is offered a receipt refresh instead.
      if (eventArgs.PaymentError == PaymentError.ErrorValidationPending ||
          eventArgs.PaymentError == PaymentError.ErrorValidationErrorSentToReview) ShowRefreshMessage();
    }

    private void OnPurchaseStarted()
    {
      IsPaymentInProgress = true;
    }

    /// <summary>
    /// Unsubscribes itself, so each StartRestore gets one callback. Success and the two failure
    /// types share the dialog title, and the screen navigates back in every handled case. Any other
    /// RestoreType throws.
    /// </summary>
    private void OnRestorePurchaseCompletedEvent(RestoreSubscriptionArgs args)
    {
      Status = LoadingStatus.Done;
      IsPaymentInProgress = false;
      paymentManager.RestorePurchaseCompletedEvent -= OnRestorePurchaseCompletedEvent;

      var builder = new StyledDialogBuilder()
        .SetIsDismissible(false)
        .SetTitle(Strings.PurchaseSuccessTitle)
        .AddButton(basicOkButton);
      var logEventOptions = new List<ILogEventItem> { logOptionEmail, logOptionAbTesting };

      switch (args.RestoreType)
      {
        case RestoreCompletedType.Success:
          logEvents.MakeSimpleLogEvent("ReceiptRestoreSuccess", logEventOptions);
          builder.AddDialogIcon(DialogIconType.PurchaseCompleted);
          builder.SetMessage(Strings.PurchaseSuccessMessage);
          break;

        case RestoreCompletedType.Error:
        case RestoreCompletedType.NoProductsToRestore:
          Logs.Error("SubscriptionModel.OnRestorePurchaseCompletedEvent Fails: " + args.Message, "payment");
          logEventOptions.Add(new LogEventStringItem("exception", args.Message));
          logEvents.MakeSimpleLogEvent("ReceiptRestoreFailed", logEventOptions);
          builder.AddDialogIcon(DialogIconType.Alert);
          builder.SetMessage(Strings.PaymentValidationError);
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }

      IDialog dialog = builder.Build();
      dialogPresenter.Show(dialog);

      commandManager.NavigateBack();
    }

    /// <summary>
    /// Used for both backend and store load failures. It only records the event with the email and
    /// A/B items.
    /// </summary>
    private void ShowConnectionToPaymentManagerFailed(LogEventStringItem item)
    {
      logEvents.MakeSimpleLogEvent("ProductRequestFailed",
        new List<ILogEventItem> { item, logOptionEmail, logOptionAbTesting });
    }

    /// <summary>
    /// The OK button's action starts the receipt refresh; this dialog is the only place in this
    /// model that starts one.
    /// </summary>
    private void ShowRefreshMessage()
    {
      IDialog dialog = new StyledDialogBuilder().AddDialogIcon(DialogIconType.WarningApple)
        .SetIsDismissible(false)
        .SetMessage(Strings.AppStoreReceiptRefresh)
        .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Default, StartRefreshReceipt))
        .Build();

      dialogPresenter.Show(dialog);
    }

    /// <summary>
    /// async void; an exception from RefreshReceipt is caught and added to the failure log, leaving
    /// success false. On success, Status and IsPaymentInProgress stay set because StartRestore
    /// continues the busy state.
    /// </summary>
    private async void StartRefreshReceipt()
    {
      Status = LoadingStatus.Loading;
      IsPaymentInProgress = true;

      var logOptions = new List<ILogEventItem> { logOptionAbTesting };
      logEvents.MakeSimpleLogEvent("RefreshReceiptStart", logOptions);

      var success = false;
      try
      {
        success = (await paymentManager.RefreshReceipt()).Value;
      }
      catch (Exception ex)
      {
        logOptions.Add(new LogEventStringItem("exception", ex.Message));
      }

      if (!success)
      {
        Status = LoadingStatus.Done;
        IsPaymentInProgress = false;
        logEvents.MakeSimpleLogEvent("RefreshReceiptFailed", logOptions);

        IDialog dialog = new StyledDialogBuilder().AddDialogIcon(DialogIconType.WarningGeneric)
          .SetIsDismissible(false)
          .SetTitle(Strings.PurchaseSuccessTitle)
          .SetMessage(Strings.PaymentValidationError)
          .AddButton(basicOkButton)
          .Build();

        dialogPresenter.Show(dialog);

        return;
      }

      logEvents.MakeSimpleLogEvent("RefreshReceiptSuccess", logOptions);
      StartRestore();
    }

    /// <summary>
    /// Subscribes before calling RestoreSubscription, so a completion raised during the call is not
    /// missed. Restored receipts go through the same ValidateOnServer callback as purchases.
    /// </summary>
    private void StartRestore()
    {
      Status = LoadingStatus.Loading;
      IsPaymentInProgress = true;
      paymentManager.RestorePurchaseCompletedEvent += OnRestorePurchaseCompletedEvent;
      paymentManager.RestoreSubscription(ValidateOnServer);
    }

    /// <summary>
    /// Turns the account manager's promise into a Task through a TaskCompletionSource; TrySetResult
    /// means only the first outcome counts. advertisingId stays empty unless the advertising info
    /// reports ready. A missing or logged-out account fails at once without a server call.
    /// </summary>
    private async Task<ValidationResult> ValidateOnServer(IProduct product, string signedData, string signature)
    {
      var tcsPurchaseResult = new TaskCompletionSource<ValidationResult>();
      var advertisingId = "";
      if (await advertisingInfo.IsReady()) advertisingId = advertisingInfo.AdvertisingId;

      var vendorId = advertisingInfo.VendorId;
      if (account != null && account.IsLoggedIn)
      {
        Promise<StingrayVoid, Error> promise =
          accountManager.ValidateReceipt(signedData, signature, product,
            segmentLogger.AppsFlyerId, advertisingId, vendorId);
        promise.OnThen += _ =>
        {
          logEvents.MakeSimpleLogEvent("PurchaseValidationSuccess",
            new List<ILogEventItem> { logOptionEmail, logOptionAbTesting });
          tcsPurchaseResult.TrySetResult(ValidationResult.ValidationOK);
        };
        promise.OnOtherwise += error =>
        {
          // ErrorPurchase maps to ValidationOKButServerFailure and ErrorNoPending to
          // ValidationNoPendingValidations; every other error type stays ValidationError. Every
          // failure shows the validation error dialog.
          ValidationResult result = ValidationResult.ValidationError;
          switch (error.ErrorType)
          {
            case ErrorType.ErrorPurchase:
              result = ValidationResult.ValidationOKButServerFailure;
              break;
            case ErrorType.ErrorNoPending:
              result = ValidationResult.ValidationNoPendingValidations;
              break;
          }

          Logs.Error("SubscriptionModel ValidateOnServer - ErrorType:" + error.ErrorType + ", " + error.Message, "payment");

          var exceptionOption =
            new LogEventStringItem("exception", error.ErrorType + " validationResult:" + result);
          var signedDataOption = new LogEventStringItem("transaction", signedData);
          logEvents.MakeSimpleLogEvent("PurchaseValidationFailed",
            new List<ILogEventItem> { exceptionOption, logOptionEmail, signedDataOption, logOptionAbTesting });

          IDialog dialog = new StyledDialogBuilder().AddDialogIcon(DialogIconType.WarningGeneric)
            .SetIsDismissible(false)
            .SetMessage(Strings.PaymentValidationError)
            .AddButton(basicOkButton)
            .Build();

          dialogPresenter.Show(dialog);
          tcsPurchaseResult.TrySetResult(result);
        };
      }
      else
      {
        var exceptionOption =
          new LogEventStringItem("exception", "Account not logged in");
        logEvents.MakeSimpleLogEvent("PurchaseValidationFailed",
          new List<ILogEventItem> { exceptionOption, logOptionEmail, logOptionAbTesting });
        tcsPurchaseResult.TrySetResult(ValidationResult.ValidationError);
      }

      return await tcsPurchaseResult.Task;
    }
  }

  /// <summary>
  /// Joins a store listing with the backend's record for the same product id; BackendProduct is
  /// null when the backend had no match.
  /// </summary>
  public class MusicProduct
  {
    public IProduct StoreProduct { get; set; }
    public SubscriptionProduct BackendProduct { get; set; }
  }
}
