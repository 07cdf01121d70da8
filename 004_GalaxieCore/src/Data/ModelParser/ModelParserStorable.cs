/*
 * Base for parsers whose results are kept in shared storage. Parse looks up an existing model by
 * the id a subclass supplies, then reuses it or creates a new one. OnParse then fills the model,
 * and a new model is added to storage. The lookup, the filling and the add run under a lock on the
 * storage object, so concurrent parses of one id through this path cannot create two instances.
 * Monitor locks are reentrant, so nested parsers on the same thread that lock the same instance
 * are not blocked.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using System;

namespace Galaxie.Core.Data.ModelParser
{
    internal abstract class ModelParserStorable<TModel, TCommunicationModel> : ModelParserBase<TModel, TCommunicationModel>, IModelParserStorable
        where TModel : DataModelExtension, IStorable, new()
        where TCommunicationModel : DataModel
    {
        private readonly IDataStorage dataStorage;
        private readonly IFavoriteListener favoriteListener;
        private readonly ILikeableStatusStore likeableStatusStore;

        public override TModel Parse(TCommunicationModel communicationModel)
        {
            TModel storedModel;
            TModel model;
            lock (dataStorage)
            {
                storedModel = dataStorage.GetStorable<TModel>(GetStorableId(communicationModel));
                if (storedModel == null)
                {
                    model = new TModel();
                }
                else
                {
                    model = storedModel;
                    // Set only while OnParse updates a reused model, and cleared after the lock is
                    // released. If OnParse throws, the exception skips both this reset and
                    // AddStorable.
                    model.EditMode = true;
                }

                OnParse(model, communicationModel);
                if (storedModel == null)
                {
                    dataStorage.AddStorable(model);
                }
            }

            if (storedModel == null)
            {
                if (model is ILikeable)
                {
                    // The handler is attached only on the creation branch, so this method does not
                    // attach a second handler to a model it finds again in storage.
                    model.PropertyChanged += favoriteListener.OnLikeableNotifyChange;
                }
            }
            else
            {
                model.EditMode = false;
            }

            return model;
        }

        protected ModelParserStorable(IDataStorage dataStorage, IFavoriteListener favoriteListener, ILikeableStatusStore likeableStatusStore, IModelParserFactory modelParserFactory)
            : base(modelParserFactory)
        {
            this.dataStorage = dataStorage ?? throw new ArgumentNullException(nameof(dataStorage));
            this.favoriteListener = favoriteListener ?? throw new ArgumentNullException(nameof(favoriteListener));
            this.likeableStatusStore = likeableStatusStore ?? throw new ArgumentNullException(nameof(likeableStatusStore));
        }

        protected abstract string GetStorableId(TCommunicationModel communicationModel);

        protected void SyncLikeStatus<TLikeable>(TLikeable model, LikeStatus newStatus) where TLikeable : ISetLikeable
        {
            // DoNothing leaves the model untouched. Any other status is applied only when the
            // store's sync call returns false.
            if ((newStatus != LikeStatus.DoNothing) && (!likeableStatusStore.SynchISetLikeableWithLocalValue(model)))
            {
                model.LikeStatus = newStatus;
            }
        }
    }
}
