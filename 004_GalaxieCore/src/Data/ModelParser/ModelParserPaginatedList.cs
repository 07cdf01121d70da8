/*
 * Turns one received page of a paginated list into the app's list model. Paging metadata is
 * overwritten from the latest page, and each item is converted by the item parser taken from the
 * factory. Two variants share this parse. The base one replaces the collection with the new page's
 * items. The concat variant keeps the existing items and appends the new page after them, so
 * successive pages build one growing list.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using PaginatedListItem = Galaxie.Core.Data.Model.PaginatedListItem;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserPaginatedList : ModelParserNotStorable<Data.Model.PaginatedList, Communication.Galaxie.Model.PaginatedList>
    {
        /// <summary>
        /// When true, each parse starts from an empty list; when false, model.Collection is kept
        /// and appended to, and a null collection starts empty. Example: 20 items are held and a
        /// 10-item page arrives, which gives 10 items when true and 30 when false.
        /// </summary>
        protected bool ShouldClearList = true;
        public ModelParserPaginatedList ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.PaginatedList model, Communication.Galaxie.Model.PaginatedList communicationModel )
        {
            ModelParserPaginatedListItem modelParserPaginatedListItem = ModelParserFactory.GetParser<ModelParserPaginatedListItem>();
            // The received page itself is kept on the model next to the parsed values.
            model.CommunicationModel = communicationModel;
            model.CurrentPage = communicationModel.CurrentPage;
            model.HasNext = communicationModel.HasNext;
            model.HasPrevious = communicationModel.HasPrevious;
            model.NbrResult = communicationModel.NbrResult;

            List<PaginatedListItem> itemList = ShouldClearList || model.Collection == null ? new List<PaginatedListItem>() : model.Collection.ToList();
            foreach ( Communication.Galaxie.Model.PaginatedListItem communicationModelPaginatedListItem in communicationModel.Items )
            {
                itemList.Add ( modelParserPaginatedListItem.Parse ( communicationModelPaginatedListItem ) );
            }

            model.Collection = itemList.ToImmutableList();
        }
    }

    class ModelParserPaginatedListConcat : ModelParserPaginatedList
    {
        public ModelParserPaginatedListConcat ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
            ShouldClearList = false;
        }
    }
}
