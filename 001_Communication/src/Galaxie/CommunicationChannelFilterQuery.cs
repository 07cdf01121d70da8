/*
 * Turns a list of tag ids and a filter type into queued channel-filter requests, and returns
 * promises that settle when the request manager answers. Each method builds its request and copies
 * the tag ids one at a time. It queues the request through the single injected request manager,
 * then passes the result on to a new promise returned to the caller. On success the model is cast
 * to the expected collection type; on failure the error is forwarded unchanged.
 */
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Implementation;
using Communication.Galaxie.Request.Parameters;
using Stingray.UI.Utils;

namespace Communication.Galaxie
{
	internal class CommunicationChannelFilterQuery : ICommunicationChannelFilterQuery, System.IDisposable
	{
		private readonly IRequestManager requestManager;

		public CommunicationChannelFilterQuery(IRequestManager requestManager)
		{
			// A missing request manager fails here, at construction, instead of on the first
			// query.
			this.requestManager = requestManager ?? throw new System.ArgumentNullException(nameof(requestManager));
		}

		public Promise<ChannelFilterCategoryCollection, Error> GetChannelFilterCategoryTags(IList<string> tagIds, ChannelFilterType filterType)
		{
			var promise = new Promise<ChannelFilterCategoryCollection, Error>();

			var request = new GetChannelFilterCategoryTags()
			{
				DataOptions = new List<DataOption>
				{
					DataOption.VibeCategoryIconLarge,
					DataOption.VibeCategoryIconSmall,
				}
			};


			// A null tag list is allowed and simply sends the request with no tag ids.
			if (tagIds != null)
			{
				foreach (var id in tagIds)
				{
					request.TagIds.Add(id);
				}
			}

			request.FilterType = filterType;

			var requestPromise = requestManager.QueueRequest(request);

			requestPromise.OnThen += (model) =>
			{
				// The cast throws if the request completes with a model of any other type.
				promise.Fulfill((ChannelFilterCategoryCollection)model);
			};

			requestPromise.OnOtherwise += promise.Fail;

			return promise;
		}
        
		public Promise<FilteredChannelCollection, Error> GetFilteredChannels(IList<string> tagIds, PaginatedListOption option, ChannelFilterType filterType)
		{
			var promise = new Promise<FilteredChannelCollection, Error>();

			var request = new GetFilteredChannels();


			if (tagIds != null)
			{
				foreach (var id in tagIds)
				{
					request.TagIds.Add(id);
				}
			}

			request.FilterType = filterType;

			// Only the Normal filter type asks for suggestion channels; for other types the flag
			// is left untouched.
			if (filterType == ChannelFilterType.Normal)
			{
				request.AddSuggestionChannels = true;
			}
			
			request.Option = option;

			var requestPromise = requestManager.QueueRequest(request);

			requestPromise.OnThen += (model) =>
			{
				promise.Fulfill((FilteredChannelCollection)model);
			};

			requestPromise.OnOtherwise += promise.Fail;

			return promise;
		}

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The class holds no resources, so there is nothing to release here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
        #endregion
    }
}
