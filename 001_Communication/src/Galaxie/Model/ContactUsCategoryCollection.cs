/*
 * Holds the contact-us categories; the list starts empty, so no categories gives an empty list.
 */
using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The contact-us categories.
    /// </summary>
    public class ContactUsCategoryCollection : DataModel
    {
        public IList<ContactUsCategory> Categories { get; set; } = new List<ContactUsCategory>();
    }
}
