using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// One page of a list; the token asks the server for the other pages.
    /// </summary>
    public class PaginatedList : DataModel
    {
        public int CurrentPage { get; set; }
        public bool HasNext { get; set; }
        public bool HasPrevious { get; set; }
        public int NbrResult { get; set; }
        public string Token { get; set; }
        public IList<PaginatedListItem> Items { get; set; } = new List<PaginatedListItem>();

        /// <summary>
        /// A copy with its own item list; the items themselves are shared.
        /// </summary>
        public PaginatedList Clone()
        {
            return new PaginatedList
            {
                CurrentPage = CurrentPage,
                HasNext = HasNext,
                HasPrevious = HasPrevious,
                NbrResult = NbrResult,
                Token = Token,
                Items = new List<PaginatedListItem>(Items)
            };
        }
    }
}
