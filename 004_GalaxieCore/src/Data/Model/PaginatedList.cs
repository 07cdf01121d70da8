/*
 * Represents one page of a paginated result: the current page number, whether next and previous
 * pages exist, the total result count and the page items. It keeps the communication-layer list it
 * was built from, so Clone can produce a separate copy of that state.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;

namespace Galaxie.Core.Data.Model
{
    public class PaginatedList : DataCollectionModelExtension<PaginatedListItem>
    {
        private int currentPage;
        private bool hasNext;
        private bool hasPrevious;
        private int nbrResult;

        public int CurrentPage
        {
            get => currentPage;
            internal set
            {
                if (value == currentPage) { return; }
                currentPage = value;
                NotifyPropertyChanged();
            }
        }

        public bool HasNext
        {
            get => hasNext;
            internal set
            {
                if (value.Equals(hasNext)) { return; }
                hasNext = value;
                NotifyPropertyChanged();
            }
        }

        public bool HasPrevious
        {
            get => hasPrevious;
            internal set
            {
                if (value.Equals(hasPrevious)) { return; }
                hasPrevious = value;
                NotifyPropertyChanged();
            }
        }

        public int NbrResult
        {
            get => nbrResult;
            internal set
            {
                if (value == nbrResult) { return; }
                nbrResult = value;
                NotifyPropertyChanged();
            }
        }


        /// <summary>
        /// Internal source model for this page; Clone duplicates it rather than sharing it.
        /// </summary>
        internal global::Communication.Galaxie.Model.PaginatedList CommunicationModel { get; set; }

        /// <summary>
        /// Copies the paging values into a new list. CommunicationModel must be set first, because
        /// Clone is called on it.
        /// </summary>
        public PaginatedList Clone()
        {
            return new PaginatedList
            {
                NbrResult = NbrResult,
                HasNext = HasNext,
                HasPrevious =  HasPrevious,
                CurrentPage = CurrentPage,
                CommunicationModel = CommunicationModel.Clone(),
                Collection = Collection.ToImmutableList()

            };
        }
    }
}
