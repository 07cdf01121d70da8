/*
 * Converts one page of a paginated protobuf list. The page number, next and previous flags, result
 * count and token are copied. Then every item is parsed by one PaginatedListItem parser and
 * appended to Items in received order.
 */
using System.Collections.Generic;
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser {
    internal class PaginatedList
    {
        public virtual Communication.Galaxie.Model.PaginatedList Parse(GPaginatedList proto)
        {
            Communication.Galaxie.Model.PaginatedList model = new Communication.Galaxie.Model.PaginatedList();
            model.CurrentPage = proto.current_page;
            model.HasNext = proto.hasNextPage;
            model.HasPrevious = proto.hasPreviousPage;
            model.NbrResult = proto.number_of_results;
            model.Token = proto.token;
            List<GPaginatedListItem> paginatedListItems = proto.item;
            IList<Communication.Galaxie.Model.PaginatedListItem> paginatedListItems2 = model.Items;
            // One item parser is created outside the loop and reused for every item on the page.
            PaginatedListItem paginatedListItem = new PaginatedListItem();
            foreach (GPaginatedListItem item in paginatedListItems)
            {
                paginatedListItems2.Add(paginatedListItem.Parse(item));
            }
            return model;
        }
    }
}
