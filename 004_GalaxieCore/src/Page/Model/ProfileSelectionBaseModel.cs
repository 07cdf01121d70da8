/*
 * Base for screens where the user picks a profile. Profiles come from the profile manager, and
 * choosing one makes it the permanent profile through a single promise. On success the log-on
 * navigation continues; on failure the error is displayed and the screen stays. Status also acts
 * as a guard, so a second selection is ignored while one is pending. Disposing cancels any pending
 * selection.
 */
using System.Linq;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using ProfileCollection = Galaxie.Core.Data.Model.ProfileCollection;
using UserProfile = Galaxie.Core.Data.Model.UserProfile;

namespace Galaxie.Core.Page.Model
{
  public class ProfileSelectionBaseModel : ProviderLoaderModel
  {
    #region Constructor

    public ProfileSelectionBaseModel(IUIThreadQueue uiThread, IAccount account, IProfileManager profileManager, ILogOnNavigation logOnNavigation, IAlertMessage alertMessage) : base(uiThread, account)
    {
      this.profileManager = InstanceHolder.Hold(profileManager);
      this.LogOnNavigation = InstanceHolder.Hold(logOnNavigation);
      this.alertMessage = InstanceHolder.Hold(alertMessage);
    }

    #endregion

    #region Public properties
    
    public bool ShowProfileList
    {
      // True only if at least one profile lacks the account's current log-on source among its
      // log-on sources.
      get { return ProfileCollection.Collection.Count > 0 && ProfileCollection.Collection.Any(LogOnSourcesCondition); }
    }

    /// <summary>
    /// When this model appears, we want to force the session account to be retrieved
    /// </summary>
    public override void OnCreate()
    {
      base.OnCreate();
      ProviderLoaderMode = Behaviour.ProviderLoaderMode.AccountProvider;
    }

    #endregion

    #region Protected properties

    protected ILogOnNavigation LogOnNavigation { get; }
    protected ProfileCollection ProfileCollection { get { return profileManager.Profiles; } }
   
    #endregion
        
    #region Public methods
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        promise?.Cancel();
        promise = null;
      }
      base.Dispose(disposing);
    }
        
    protected bool LogOnSourcesCondition(UserProfile aProfile)
    {
      return !aProfile.LogOnSources.Contains(Account.LogOnSource);
    }


    protected void SelectProfileCommand(UserProfile userProfile)
    {
      if (Status != LoadingStatus.Loading)
      {
        Status = LoadingStatus.Loading;
        // A null profile calls the overload with no id; otherwise the chosen profile's id is sent.
        // Both result handlers set Status back to Done, which reopens the guard for the next
        // selection.
        promise = (userProfile == null ? profileManager.SelectPermanentProfile() : profileManager.SelectPermanentProfile(userProfile.Id));              
        promise.OnThen += LoadingDone;
        promise.OnOtherwise += OnSelectPermanentProfilePromiseError;        
      }
    }

    #endregion

    #region Private methods

    private void LoadingDone(StingrayVoid stingrayVoid)
    {      
      Status = LoadingStatus.Done;      
      // Status is set before navigation continues, so the model is no longer Loading when the next
      // log-on step starts.
      LogOnNavigation.ContinueLogOnNavigation();
    }

    private void OnSelectPermanentProfilePromiseError(Error error)
    {
      Status = LoadingStatus.Done;
      alertMessage.Display(error);
    }

    #endregion

    #region Private fields

    private readonly IAlertMessage alertMessage;
    private readonly IProfileManager profileManager;
    private Promise<StingrayVoid, Error> promise;

    #endregion
  }
}
