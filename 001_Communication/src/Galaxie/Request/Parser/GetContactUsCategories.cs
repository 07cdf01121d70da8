/*
 * Builds the list of contact-us categories. Each category entry of the response goes through one
 * shared ContactUsCategory parser and is added to a ContactUsCategoryCollection.
 */
using Communication.Galaxie.Request.Parser;

namespace Communication.Galaxie.Request.Parser
{
    using Communication.Galaxie.Model;
    using Communication.Galaxie.Model.Parser;
    using ContactUsCategory = Communication.Galaxie.Model.Parser.ContactUsCategory;
    using Communication.Parser;
    using GalaxieApi = com.cyrodor.galaxie.api.proto;

    class GetContactUsCategories : ProtoParser<GalaxieApi.GetContactUsCategoriesResponse>
    {
        protected override DataModel Parse(GalaxieApi.GetContactUsCategoriesResponse response)
        {
            var cCategoryList = response.category;

            var oContactUsCategoryCollection = new ContactUsCategoryCollection();
            // Items are added through the collection's Categories property, so the returned
            // collection holds them in response order. An empty category list leaves it empty.
            var oContactUsCategoryCollectionItems = oContactUsCategoryCollection.Categories;
            var oContactUsCategoryParser = new ContactUsCategory();
            foreach (var cContactUsCategory in cCategoryList)
            {
                oContactUsCategoryCollectionItems.Add(oContactUsCategoryParser.Parse(cContactUsCategory));
            }

            return oContactUsCategoryCollection;
        }
    }
}
