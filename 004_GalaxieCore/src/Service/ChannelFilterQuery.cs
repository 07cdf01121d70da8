/*
 * Adapts the communication-layer channel filter query to core models. Each call forwards to
 * ICommunicationChannelFilterQuery and returns a new promise. That promise is fulfilled with the
 * parsed result or failed with the same Error. Parsers come from the model parser factory when a
 * result arrives. Filtered channel requests always use the default paginated list option from
 * IRequestDefaultValues.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie;
using Communication.Galaxie.Request.Parameters;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Data.ModelParser;
using Stingray.UI.Utils;
using Error = Communication.Galaxie.Model.Error;

namespace Galaxie.Core.Service
{
  internal class ChannelFilterQuery : IChannelFilterQuery
  {
    private readonly ICommunicationChannelFilterQuery communicationChannelFilterQuery;
    private readonly IRequestDefaultValues defaultValues;
    private  readonly IModelParserFactory  modelParserFactory;

    public ChannelFilterQuery(ICommunicationChannelFilterQuery communicationChannelFilterQuery,
        IModelParserFactory modelParserFactory, IRequestDefaultValues defaultValues)
    {
      // All three dependencies are required; if any of them is null, the constructor throws
      // ArgumentNullException.
      this.communicationChannelFilterQuery = communicationChannelFilterQuery ??
                                throw new ArgumentNullException("communicationChannelFilterQuery");
      this.modelParserFactory = modelParserFactory ?? throw new ArgumentNullException("modelParserFactory");
      this.defaultValues = defaultValues ?? throw new ArgumentNullException("defaultValues");
    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// tagIds and filterType are passed through unchanged, and the returned promise settles only
    /// once the communication promise does.
    /// </summary>
    public Promise<ChannelFilterCategoryCollection, Error>
        GetChannelFilterCategoryTags(IList<string> tagIds, ChannelFilterType filterType)
    {
      var promise = new Promise<ChannelFilterCategoryCollection, Error>();
      Promise<Communication.Galaxie.Model.ChannelFilterCategoryCollection, Error> communicationPromise =
          communicationChannelFilterQuery.GetChannelFilterCategoryTags(tagIds, filterType);
      communicationPromise.OnThen += delegate(Communication.Galaxie.Model.ChannelFilterCategoryCollection
        categoryCollection)
      {
        // The parser is looked up for each response rather than cached, so the factory decides
        // which instance is used.
        ModelParserChannelFilterCategoryCollection parser =
            modelParserFactory.GetParser<ModelParserChannelFilterCategoryCollection>();
        ChannelFilterCategoryCollection usableCategory = parser.Parse(categoryCollection);
        promise.Fulfill(usableCategory);
      };

      communicationPromise.OnOtherwise += delegate(Error error)
      {
        promise.Fail(error);
      };

      return promise;
    }

    public Promise<FilteredChannelCollection, Error> GetFilteredChannels(IList<string> tagIds,
        ChannelFilterType filterType)
    {
      var promise = new Promise<FilteredChannelCollection, Error>();
      Promise<Communication.Galaxie.Model.FilteredChannelCollection, Error> communicationPromise =
          communicationChannelFilterQuery.GetFilteredChannels(tagIds,defaultValues.DefaultChannelFilterPaginatedListOption,
          filterType);
      communicationPromise.OnThen += delegate(Communication.Galaxie.Model.FilteredChannelCollection channelCollection)
      {
        var parser = modelParserFactory.GetParser<ModelParserFilteredChannelCollection>();
        FilteredChannelCollection value = parser.Parse(channelCollection);
        promise.Fulfill(value);
      };

      // Errors are forwarded as they are, without conversion, since both layers use the same Error
      // type.
      communicationPromise.OnOtherwise += delegate(Error error)
      {
        promise.Fail(error);
      };

      return promise;
    }

    /// <summary>
    /// Holds no resources of its own, so disposing has nothing to release.
    /// </summary>
    protected virtual void Dispose(Boolean disposing)
    {
    }
  }
}
