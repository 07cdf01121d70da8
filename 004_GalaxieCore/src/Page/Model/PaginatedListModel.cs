using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Linq.Expressions;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.ViewModel;
using Stingray.UI.Widget;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;
using PaginatedListItem = Galaxie.Core.Data.Model.PaginatedListItem;

namespace Galaxie.Core.Page.Model
{
  public abstract partial class PaginatedListModel<T> : ListModel<T>, IPaginatedModel<T> where T : IListItemData
  {
    #region Constructor

    protected PaginatedListModel(IUIThreadQueue uiThread, IRemoteQuery remoteQuery, IAlertMessage alertMessage) : base(uiThread)
    {
      RemoteQuery = InstanceHolder.Hold(remoteQuery);
      AlertMessage = InstanceHolder.Hold(alertMessage);
    }

    #endregion

    #region Protected properties

    /// <summary>
    /// When false, data loads only the first time the model resumes.
    /// </summary>
    protected virtual bool AlwaysLoadOnResume { get; }
    protected IAlertMessage AlertMessage;
    protected IRemoteQuery RemoteQuery { get; }

    protected PaginatedList PaginatedList
    {
      get => paginatedList;
      set
      {
        // Writes are ignored once the binding is gone.
        if(paginatedListBinding == null)
        {
          return;
        }
        paginatedList = value;
        // A null list, as after an error, turns off further paging.
        HasNextPage = value != null && value.HasNext;
        // Sets the binding source, which calls OnCollectionChanged to rebuild the cells.
        paginatedListBinding.BindingSource = value;
      }
    }


    protected virtual bool ReleasePaginatedList { get; } = true;

    #endregion

    #region Public properties

    public Action GetNextPage
    {
      get { return GetNextPageAction; }
    }

    public bool HasNextPage
    {
      get => hasNextPage;
      set
      {
        if(value != hasNextPage)
        {
          hasNextPage = value;
          NotifyPropertyChanged("HasNextPage");
        }
      }
    }

    #endregion

    #region Public methods

    public override void OnCreate()
    {
      base.OnCreate();
      // Links collection changes on the bound list to UpdateList.
      paginatedListBinding.Bind<PaginatedList, IImmutableList<PaginatedListItem>>(list => list.Collection, OnCollectionChanged);
    }

    public override void Resume()
    {
      base.Resume();
      SetLoadingStatusOnResume();
    }

    public override void ResumeTransitionComplete()
    {
      base.ResumeTransitionComplete();
      {
        // Uses the same rule as SetLoadingStatusOnResume so the loading status and the actual load
        // stay in step.
        if(AlwaysLoadOnResume || promise == null)
        {
          LoadData();
        }
      }
    }

    public override void Retry()
    {
      base.Retry();
      LoadData();
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// Check if the data of a model is associated with a Cell Model
    /// </summary>
    /// <param name="data">Data from the API</param>
    /// <param name="cellModel">Cell Model associated with a data</param>
    /// <param name="keepIfNotSameCellModelType">if data and Cell Model type does not match return this value.</param>
    /// <returns>True if the data was created from the cell model</returns>
    protected abstract bool CellModelDataIsTheSameAsData(object data, IListItemData cellModel, bool keepIfNotSameCellModelType);

    /// <summary>
    /// Method that construct a Cell Model with a given API response item.
    /// </summary>
    /// <param name="responseItem">Data from the API</param>
    /// <returns>A cell model to be displayed in a list</returns>
    protected abstract IListItemData CreateCellModel(object responseItem);

    /// <summary>
    /// Method that create a query on the Galaxie REST API and returns a Promise.
    /// The promise contains a PaginatedList that will be used by the generic method
    /// <see cref="OnPromiseSuccess"/>.
    /// </summary>
    /// <returns>A promise containing a PaginatedList</returns>
    protected abstract Promise<PaginatedList, Error> CreateRequestPromise();

    protected virtual void OnPromiseError(Error error)
    {
      PaginatedList = null;
      SetErrorStatus(error);
    }

    /// <summary>
    /// Method that add possibility to change the model 
    /// after an update of the list.
    /// </summary>
    /// <param name="tempList">The list update</param>
    protected virtual void PostProcessItemList(ref List<T> tempList)
    {
    }

    /// <summary>
    /// Method used to retrieve an enumerable of objects from
    /// the API data.
    /// </summary>
    /// <param name="responsePaginatedList">Data from the api</param>
    /// <returns>An enumerable of Galaxie objects</returns>
    protected abstract IList GetResponseList(IImmutableList<PaginatedListItem> responsePaginatedList);

    /// <summary>
    /// Method that set the correct status value when calling the <see cref="ILoadableModel.Resume"/>
    /// </summary>
    protected virtual void SetLoadingStatusOnResume()
    {
      if(AlwaysLoadOnResume || promise == null)
      {
        Status = LoadingStatus.Loading;
      }
    }

    /// <summary>
    /// Generic method that consume Galaxie API and convert list of paginated response
    /// to Cell Model to be displayed.
    /// </summary>
    /// <param name="responseList">Data from the API</param>
    protected void OnPromiseSuccess(PaginatedList responseList)
    {
      // Next pages go through this handler too; the new list replaces the old, and UpdateList
      // works out the changed cells.
      PaginatedList = responseList;
      Status = LoadingStatus.Done;
    }

    /// <summary>
    /// This method convert an API response paginated list and convert 
    /// each items to its cell model version in order to perform updates 
    /// at the correct positions.
    /// </summary>
    /// <param name="responsePaginatedList">Data from the API</param>
    protected void UpdateList(IImmutableList<PaginatedListItem> responsePaginatedList)
    {
      var temp = ItemList != null ? new List<T>(ItemList.ToList()) : new List<T>();
      // A null response is treated as an empty list.
      var responseList = (responsePaginatedList != null ? new List<object>((IEnumerable<object>)GetResponseList(responsePaginatedList)) : null) ?? new List<object>();

      // The list is rebuilt only when the adjustment reports a change, or on the first load so an
      // empty result still sets ItemList.
      if(AdjustTempList(responseList, ref temp) || ItemList == null)
      {
        PostProcessItemList(ref temp);
        ItemList = temp.ToImmutableList();
      }
    }

    #endregion

    #region Private methods

    private void LoadData()
    {
      // Cancels an earlier request so only the newest result is applied.
      promise?.Cancel();
      promise = CreateRequestPromise();
      // A subclass may return null to skip loading; the status is then left unchanged.
      if(promise != null)
      {
        Status = LoadingStatus.Loading;
        promise.OnThen += OnPromiseSuccess;
        promise.OnOtherwise += OnPromiseError;
      }
    }

    private void GetNextPageAction()
    {
      // Only one next-page request runs at a time; OnAlways clears the field to allow the next
      // one.
      if(HasNextPage && nextPagePromise == null)
      {
        nextPagePromise = RemoteQuery.GetNextPage(PaginatedList);
        nextPagePromise.OnThen += OnPromiseSuccess;
        nextPagePromise.OnOtherwise += OnGetNextPageError;
        nextPagePromise.OnAlways += () => nextPagePromise = null;
      }
    }

    /// <summary>
    /// A next-page failure keeps the current items and only ends the loading state.
    /// </summary>
    private void OnGetNextPageError(Error error)
    {
      Status = LoadingStatus.Done;
    }

    private void OnCollectionChanged(IImmutableList<PaginatedListItem> old, IImmutableList<PaginatedListItem> value)
    {
      UpdateList(value);
    }

    #endregion

    #region Private fields

    private bool hasNextPage;
    private Promise<PaginatedList, Error> nextPagePromise;
    private PaginatedList paginatedList;
    private int previousListPage;
    private Promise<PaginatedList, Error> promise;
    private Binding paginatedListBinding = new Binding();

    #endregion
  }
}
