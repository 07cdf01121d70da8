/*
 * Manages like statuses for channels, artists and tracks, and keeps one cached favorites page in
 * step with them. GetFavorites fetches a page and records its type, status and channel filter in
 * favoritesInfo. SetLikeStatus checks the subscription plan, queues the change in
 * likeableStatusStore, updates the model at once and patches the cached page. It sends a server
 * request only when no earlier change for that model is still pending. Each server answer pops the
 * queue and sends the next queued change, and a failure reverts the model. Data storage flushes
 * and channel removals clear the queued statuses and the cached page.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

using Communication.Segment;
using Communication.Segment.SegmentLogs;

using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;

using Galaxie.Core.Data.Model;
using Galaxie.Core.Data.ModelParser;

using Stingray.UI.Utils;

using Artist = Galaxie.Core.Data.Model.Artist;
using Channel = Galaxie.Core.Data.Model.Channel;
using Track = Galaxie.Core.Data.Model.Track;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;
using PaginatedListItem = Galaxie.Core.Data.Model.PaginatedListItem;
using LikeableType = Communication.Galaxie.LikeableType;
using PaginatedListOption = Communication.Galaxie.Request.Parameters.PaginatedListOption;
using Stingray.UI.Logging;

namespace Galaxie.Core.Service
{
	internal class FavoriteManager : IFavoriteManager, IFavoriteListener, IDisposable
	{
		public FavoriteManager(ISubscriptionPlanProvider subscriptionPlanProvider, IDataStorage dataStorage, IPlayingStatusProvider playingStatusProvider, IQueries queries, IRequestDefaultValues defaultValues, ILikeableStatusStore likeableStatusStore, ILogin login, IModelParserFactory modelParserFactory, ISegmentLogger segmentLogger)
		{
			this.subscriptionPlanProvider = subscriptionPlanProvider ?? throw new ArgumentNullException(nameof(subscriptionPlanProvider));
			this.dataStorage = dataStorage ?? throw new ArgumentNullException(nameof(dataStorage));
			this.playingStatusProvider = playingStatusProvider ?? throw new ArgumentNullException(nameof(playingStatusProvider));
			this.queries = queries ?? throw new ArgumentNullException(nameof(queries));
			this.defaultValues = defaultValues ?? throw new ArgumentNullException(nameof(defaultValues));
			this.likeableStatusStore = likeableStatusStore ?? throw new ArgumentNullException(nameof(likeableStatusStore));
			this.modelParserFactory = modelParserFactory ?? throw new ArgumentNullException(nameof(modelParserFactory));
			this.segmentLogger = segmentLogger ?? throw new ArgumentNullException(nameof(segmentLogger));
			this.login = login ?? throw new ArgumentNullException(nameof(login));

			// Both handlers reset the status store and the cached page; Dispose detaches them.
			dataStorage.Flushed += this.OnDataStorageFlush;
			dataStorage.ChannelRemoved += OnDataStorageChannelRemoved;
		}

		public event EventHandler<LikeableChangedEventArgs> LikeableStatusChanged
		{
			add
			{
				// A handler added twice is kept once; the field starts as a no-op, so it is never
				// null here.
				var delegates = likeableStatusChanged.GetInvocationList();
				if (!delegates.Contains(value))
				{
					likeableStatusChanged += value;
				}
			}

			remove
			{
				likeableStatusChanged -= value;
			}
		}

		public event EventHandler<SmartStatusChangedEventArgs> SmartStatusChanged
		{
			add
			{
				var delegates = smartStatusChanged.GetInvocationList();
				if (!delegates.Contains(value))
				{
					smartStatusChanged += value;
				}
			}

			remove
			{
				smartStatusChanged -= value;
			}
		}

		// Dispose pattern
		// https://docs.microsoft.com/en-us/dotnet/api/system.idisposable?view=net-5.0#recommended-dispose-pattern
		#region IDisposable Pattern
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && dataStorage != null)
			{
				dataStorage.Flushed -= this.OnDataStorageFlush;
				dataStorage.ChannelRemoved -= OnDataStorageChannelRemoved;

				// Resetting to no-ops drops all subscribers while keeping the fields invocable
				// without null checks.
				likeableStatusChanged = (_, __) => { };
				smartStatusChanged = (_, __) => { };

				// This clears the cached page and sets LikeStatus to Unknown, which stops
				// SetLikeStatus and OnLikeableNotifyChange from patching it.
				favoritesInfo?.Dispose();
			}
		}
		#endregion IDisposable

		public Promise<PaginatedList, Error> GetFavorites(LikeableType likeableType, LikeStatus likeStatus)
		{
			// An empty channel id means no channel filter; SetLikeStatus treats a null or empty
			// ChannelId as matching any context channel.
			return GetFavoritesImpl(likeableType, likeStatus, "");
		}

		public Promise<PaginatedList, Error> GetFavorites(LikeableType likeableType, LikeStatus likeStatus, PaginatedListOption paginatedListOption)
		{
			return GetFavoritesImpl(likeableType, likeStatus, "", paginatedListOption);
		}

		public Promise<PaginatedList, Error> GetFavorites(LikeableType likeableType, LikeStatus likeStatus, string channelId)
		{
			return GetFavoritesImpl(likeableType, likeStatus, channelId);
		}


		public Promise<PaginatedList, Error> GetFavorites(LikeableType likeableType, LikeStatus likeStatus, string channelId, PaginatedListOption paginatedListOption)
		{
			// The cast to nullable makes GetFavoritesImpl use this option as given instead of the
			// defaults.
			return GetFavoritesImpl(likeableType, likeStatus, channelId, (PaginatedListOption?)paginatedListOption);
		}

		public void OnLikeableNotifyChange(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// Only LikeStatus changes matter, and the sender must implement ISetLikeable or the
			// cast throws.
			if (propertyChangedEventArgs.PropertyName == "LikeStatus")
			{
				var model = (ISetLikeable)sender;
				if (model.LikeableType == LikeableType.Channel)
				{
					// Channel likes are kept in the "MyChannels" pseudo-genre list; other types
					// patch the cached favorites page.
					var pl = dataStorage.GetStorable<PseudoGenre>("MyChannels");
					UpdateChannelList(pl.List, model);
				}
				else
				{
					// When a page is cached, an item whose new status no longer matches the page's
					// status is taken out of it.
					if (favoritesInfo.LikeStatus != LikeStatus.Unknown)
					{
						if (model.LikeStatus != favoritesInfo.LikeStatus)
						{
							RemoveFromPaginatedList(model);
						}
					}
				}
			}
		}

		public Promise<StingrayVoid, Error> SetLikeStatus(Data.Model.ILikeable likeable, LikeStatus newStatus, LikeStatusChangedFrom from, Channel contextChannel)
		{
			var model = (ISetLikeable)likeable;
			var promise = new Promise<StingrayVoid, Error>();
			var isChannelRequest = model.LikeableType == LikeableType.Channel;
			// Channel likes need any plan, while artist and track likes need premium; a rejection
			// returns an already failed promise and changes no state.
			if (subscriptionPlanProvider.SubscriptionPlan == SubscriptionPlan.None && isChannelRequest)
			{
				promise.Fail(new Error { ErrorType = ErrorType.HasNoSubscription, Message = "need a SubscriptionPlan To like a Channel"});
			}
			else if (!subscriptionPlanProvider.IsPremium() && !isChannelRequest)
			{
				promise.Fail(new Error { ErrorType = ErrorType.TrackArtistLikeRequireSubscription, Message = "Only Premium Account can Like Artist and Track" });
			}
			else
			{
				// This is read before Push. If a change was already queued, its request is still
				// pending, and the new change is sent when that request's answer arrives.
				var wasNotQueued = !likeableStatusStore.HasQueuedStatus(model);

				var actualLikeStatus = model.LikeStatus;

				var likeStatusPair = new LikeStatusPair
				{
					NewValue = newStatus,
					OldValue = actualLikeStatus,
					ContextId = contextChannel?.Id ?? "",
					IsPlaying = playingStatusProvider.IsLikeableCurrentlyPlaying(model)
				};

				// The queued pair keeps OldValue so that the failure handler can revert the model.
				likeableStatusStore.Push(model, likeStatusPair);
				if (actualLikeStatus == newStatus)
				{
					Logs.Warning("FavoriteManager.SetLikeStatus: setting like Status to a value it already was. seem to have problem in ui", "galaxie_core");
				}
				// The model is updated before the server confirms; RequestSetLikeStatus restores
				// OldValue on failure if nothing else is queued.
				model.LikeStatus = newStatus;

				// Update Pagination List if need
				if (favoritesInfo.LikeStatus != LikeStatus.Unknown)
				{
					if (model.LikeStatus == favoritesInfo.LikeStatus)
					{
						if (string.IsNullOrEmpty(favoritesInfo.ChannelId) || contextChannel?.Id == favoritesInfo.ChannelId)
						{
							AddToPaginatedList(model);
						}
					}
				}

				// Example: Like then Dislike in quick succession. The first call sends Like; the
				// second finds Like queued and returns fulfilled at once. When the Like answer
				// arrives, Pop removes Like and Peek yields Dislike, which is sent then.
				if (wasNotQueued)
				{
					RequestSetLikeStatus(model, likeStatusPair).ChainResultTo(promise);
				}
				else
				{
					promise.Fulfill(null);
				}

				// The analytics log is sent right away, whatever the server outcome.
				SendSegmentLog(model, likeStatusPair, from, contextChannel?.AnalyticsData);
			}
			return promise;
		}

		private static DataType ToDataType(LikeableType type)
		{
			// Any value not listed maps to Channel.
			DataType dataType = DataType.Channel;
			switch (type)
			{
				case LikeableType.Artist:
					dataType = DataType.Artist;
					break;
				case LikeableType.Channel:
					dataType = DataType.Channel;
					break;
				case LikeableType.Track:
					dataType = DataType.Track;
					break;
			}

			return dataType;
		}

		private void AddItemToPaginatedList(PaginatedList list, ISetLikeable likeable)
		{
			var item = new PaginatedListItem { DataType = ToDataType(likeable.LikeableType), Id = likeable.Id };
			if (item.DataType == DataType.Track)
			{
				// Tracks use the Track model held in data storage; other types use the likeable
				// itself, which must derive from DataModelExtension.
				item.Data = dataStorage.GetStorable<Track>(likeable.Id);
			}
			else
			{
				item.Data = (DataModelExtension)likeable;
			}

			// Collection is replaced with the list that Insert returns, so the newest item comes
			// first.
			list.Collection = list.Collection.Insert(0, item);
		}

		private void AddToPaginatedList(ISetLikeable likeable)
		{
			if (favoritesInfo.LikeStatus == likeable.LikeStatus && favoritesInfo.LikeableType == likeable.LikeableType) // add.
			{
				// Lookup by Id prevents double inserts; SingleOrDefault throws if the page already
				// holds two items with this Id.
				var item = favoritesInfo.FavoritesPageList.Collection.SingleOrDefault(pli => pli.Id == likeable.Id);
				if (item == null)
				{
					AddItemToPaginatedList(favoritesInfo.FavoritesPageList, likeable);
				}
			}
		}

		private Promise<PaginatedList, Error> GetFavoritesImpl(LikeableType likeableType, LikeStatus likeStatus, string channelId, PaginatedListOption? paginatedListOption = null)
		{
			PaginatedListOption actualPaginatedListOption;
			// Without an option, artists use the artist defaults and every other type uses the
			// track defaults. The option is a struct copy, so setting DataOption leaves the stored
			// defaults unchanged.
			if (paginatedListOption != null)
			{
				actualPaginatedListOption = paginatedListOption.Value;
			}
			else
			{
				actualPaginatedListOption = likeableType == LikeableType.Artist
					? defaultValues.DefaultMyArtistsPaginatedListOption
					: defaultValues.DefaultMyTracksPaginatedListOption;
				actualPaginatedListOption.DataOption = likeableType == LikeableType.Artist
					? defaultValues.GetMyArtistsDataOption
					: defaultValues.GetMyTracksDataOption;
			}
			
			var promise = new Promise<PaginatedList, Error>();
			Promise<Communication.Galaxie.Model.PaginatedList, Error> queriesPromise =
				queries.GetFavorites(
					new[] { likeableType },
					likeStatus,
					actualPaginatedListOption,
					channelId);
			// favoritesInfo changes only on success, so a failed fetch leaves the previous page
			// and its filter in place.
			queriesPromise.OnThen += communicationPaginatedList =>
			{
				favoritesInfo.LikeableType = likeableType;
				favoritesInfo.LikeStatus = likeStatus;
				favoritesInfo.ChannelId = channelId;

				// The server list is reconciled with locally queued statuses before parsing; the
				// flag tells the store whether the query was channel-filtered.
				likeableStatusStore.SynchWithLocalValue(
					likeableType, likeStatus, communicationPaginatedList, !string.IsNullOrEmpty(channelId));

				favoritesInfo.FavoritesPageList = modelParserFactory.GetParser<ModelParserPaginatedList>()
					.Parse(communicationPaginatedList);
				promise.Fulfill(favoritesInfo.FavoritesPageList);
			};
			queriesPromise.OnOtherwise += error =>
			{
				promise.Fail(error);
			};

			return promise;
		}

		private void OnDataStorageChannelRemoved(object sender, ChannelRemovedEventArgs args)
		{
			var channel = args.Channel;
			// Queued statuses for the channel are dropped, and the cached page is cleared only if
			// it was filtered by that channel.
			likeableStatusStore.Remove(channel);
			if (favoritesInfo.ChannelId == channel.Id)
			{
				favoritesInfo.Dispose();
			}
		}

		private void OnDataStorageFlush(object sender, EventArgs args)
		{
			// A flush discards every queued status and the cached page.
			likeableStatusStore.ClearStore();
			favoritesInfo.Dispose();
		}

		private bool ProcessSetLikeStatusAnswer(SetLikeStatusAnswer setLikeStatusAnswer)
		{
			var haveChanged = false;
			if (setLikeStatusAnswer.AffectedChannels != null)
			{
				foreach (var channel in setLikeStatusAnswer.AffectedChannels.Channels)
				{
					// A channel missing from storage counts as already smart, so it can never
					// raise SmartStatusChanged.
					var given_channel_previous_state = dataStorage.GetStorable<Channel>(channel.Id);
					var channel_was_smart = given_channel_previous_state == null || given_channel_previous_state.SmartState == ChannelSmartState.Smart;
					Channel channelModel = (Channel)modelParserFactory.GetParser<ModelParserChannel>().Parse(channel);
					// The event fires only for a currently playing channel that has just turned
					// Smart.
					if (playingStatusProvider.IsLikeableCurrentlyPlaying(channelModel))
					{
						if (channelModel.SmartState == ChannelSmartState.Smart && !channel_was_smart)
						{
							smartStatusChanged(this, new SmartStatusChangedEventArgs() { Channel = channelModel });
						}
					}
					// Returns true when an answer affects the channel that the cached page is
					// filtered by; the caller then re-adds the model.
					if (channel.Id == favoritesInfo.ChannelId)
					{
						haveChanged = true;
					}
				}
			}
			return haveChanged;
		}

		private void RemoveFromPaginatedList(ISetLikeable likeable)
		{
			// Items are removed by Id, and only when the page holds this likeable's type.
			if (favoritesInfo.LikeableType == likeable.LikeableType)
			{
				var pLCollection = favoritesInfo.FavoritesPageList.Collection;
				var item = pLCollection.SingleOrDefault(pli => pli.Id == likeable.Id);
				if (item != null)
				{
					favoritesInfo.FavoritesPageList.Collection = pLCollection.Remove(item);
				}
			}
		}
		private Promise<StingrayVoid, Error> RequestSetLikeStatus(ISetLikeable model, LikeStatusPair likeStatusPair)
		{
			Promise<Communication.Galaxie.Model.SetLikeStatusAnswer, Error> queriesPromise =
				queries.SetLikeStatus(
					model.LikeableType, model.Id, likeStatusPair.NewValue, likeStatusPair.ContextId, likeStatusPair.IsPlaying);

			var resultPromise = new Promise<StingrayVoid, Error>();
			queriesPromise.OnThen += setLikeStatusAnswer =>
			{
				try
				{
					// Pop removes the pair just answered, and the next queued pair, if any, is
					// sent now. This chains queued changes one request at a time.
					likeableStatusStore.Pop(model);
					if (likeableStatusStore.HasQueuedStatus(model))
					{
						RequestSetLikeStatus(model, likeableStatusStore.Peek(model));
					}
				
					if (ProcessSetLikeStatusAnswer(setLikeStatusAnswer))
					{
						AddToPaginatedList(model);
					}
				
					// The event reports this request's old and new values, even if a later change
					// is still queued.
					likeableStatusChanged(
						this, new LikeableChangedEventArgs{ OldLikeStatus = likeStatusPair.OldValue, NewLikeStatus = likeStatusPair.NewValue,
							DataType = ToDataType(model.LikeableType), Model = model });
				}
				catch (System.ArgumentOutOfRangeException e)
				{
					Logs.Warning("FavoriteManager.RequestSetLikeStatus - ArgumentOutOfRangeException: " + e.Message, "galaxie_core");
				}
				catch (System.ArgumentNullException e)
				{				
					Logs.Warning("FavoriteManager.RequestSetLikeStatus - ArgumentNullException: " + e.Message, "galaxie_core");
				}
				catch (System.Collections.Generic.KeyNotFoundException e)
				{
					Logs.Warning("FavoriteManager.RequestSetLikeStatus - KeyNotFoundException: " + e.Message, "galaxie_core");
				}

				resultPromise.Fulfill(null);
			};
			queriesPromise.OnOtherwise += error =>
			{
				try
				{
					// Example: status A is set to B and fails while C is queued. C inherits
					// OldValue A, so if C also fails the model returns to A instead of B.
					var currentLikeStatusPair = likeableStatusStore.Pop(model);

					if (likeableStatusStore.HasQueuedStatus(model))
					{
						var newCurrentLikeableStatus = likeableStatusStore.Peek(model);
						// newCurrentLikeableStatus.OldValue need to be the Old current.OldValue value. So it can revert State.
						newCurrentLikeableStatus.OldValue = currentLikeStatusPair.OldValue;
						RequestSetLikeStatus(model, newCurrentLikeableStatus);
					}
					else
					{
						model.LikeStatus = currentLikeStatusPair.OldValue;
					}
				}
				catch
				{ 
				}

				// An outdated profile id triggers a session refresh.
				if (error.ErrorType == ErrorType.CurrentProfileIdIsOutdated)
				{
					login.RefreshSession(false, $"{nameof(FavoriteManager)}.{nameof(RequestSetLikeStatus)} {nameof(ErrorType)}.{nameof(ErrorType.CurrentProfileIdWasDelete)}");
				}

				// Only FeaUnavailable reaches the caller as a failure; other errors end fulfilled
				// after the revert.
				if (error.ErrorType == ErrorType.FeaUnavailable)
				{
					resultPromise.Fail(error);
					return;
				}

				resultPromise.Fulfill(null);
			};

			return resultPromise;
		}

		private void SendArtistLog(Artist artist, LikeCommand likeCommand, LikeStatusChangedFrom from, AnalyticsData channelAnalyticsData)
		{
			segmentLogger.Track(new LogArtistPreferenceModified(likeCommand, artist.Id, artist.Name, from, channelAnalyticsData));
		}

		private void SendChannelLog(Channel channel, LikeCommand likeCommand, LikeStatusChangedFrom from)
		{
			segmentLogger.Track(new LogChannelPreferenceModified(likeCommand, from, channel.AnalyticsData));
		}

		private void SendSegmentLog(ISetLikeable likeable, LikeStatusPair likeStatus, LikeStatusChangedFrom from, AnalyticsData channelAnalyticsData)
		{
			// A null command means no log is sent for this old-to-new transition.
			var likeCommand = SegmentUtils.GetLikeStatusString(likeStatus.OldValue, likeStatus.NewValue);
			if (likeCommand != null)
			{
				switch (likeable.LikeableType)
				{
					case LikeableType.Artist:
						// Each branch logs only when the model's runtime type matches its
						// LikeableType.
						if (likeable is Artist artist)
						{
							SendArtistLog(artist, (LikeCommand)likeCommand, from, channelAnalyticsData);
						}
						break;
					case LikeableType.Channel:
						if (likeable is Channel channel)
						{
							SendChannelLog(channel, (LikeCommand)likeCommand, from);
						}
						break;
					case LikeableType.Track:
						if (likeable is ITrack track)
						{
							SendTrackLog(track, (LikeCommand)likeCommand, from, channelAnalyticsData);
						}
						break;
					default:
						break;
				}
			}
		}

		private void SendTrackLog(ITrack track, LikeCommand likeCommand, LikeStatusChangedFrom from, AnalyticsData channelAnalyticsData)
		{
			var artistsNames = new List<string>();
			var artistIds = new List<string>();
			// Names and ids are kept in matching order, one entry per artist.
			foreach (var artist in track.Artists)
			{
				artistsNames.Add(artist.Name);
				artistIds.Add(artist.Id);
			}
			segmentLogger.Track(new LogTrackPreferenceModified(likeCommand, track.Id, track.Title, artistsNames, artistIds, from, channelAnalyticsData));
		}

		private void UpdateChannelList(PaginatedList paginatedList, ISetLikeable likeable)
		{
			var items = paginatedList.Collection.ToList();
			var channel = paginatedList.Collection.SingleOrDefault(pli => pli.Id == likeable.Id);
			// A liked channel is added when absent, and a channel is removed when present and no
			// longer Like; otherwise the list is unchanged.
			if (channel == null && likeable.LikeStatus == LikeStatus.Like)
			{
				AddItemToPaginatedList(paginatedList, likeable);
			}
			else if (channel != null && likeable.LikeStatus != LikeStatus.Like)
			{
				items.Remove(channel);
				paginatedList.Collection = items.ToImmutableList();
			}
		}

		/// <summary>
		/// Describes the currently cached favorites page. Dispose sets LikeStatus to Unknown, which
		/// tells callers no page should be patched, and leaves LikeableType as it was.
		/// </summary>
		internal class FavoritesInfo : IDisposable
		{
			public string ChannelId { get; set; }

			public PaginatedList FavoritesPageList { get; set; }

			public LikeableType LikeableType { get; set; }

			public LikeStatus LikeStatus { get; set; }

			#region IDisposable Pattern
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					FavoritesPageList = null;
					ChannelId = null;
					LikeStatus = LikeStatus.Unknown;
				}
			}
			#endregion IDisposable
		}

		/// <summary>
		/// Only one instance is used; Dispose resets its fields instead of replacing it.
		/// </summary>
		private FavoritesInfo favoritesInfo = new FavoritesInfo();

		/// <summary>
		/// No-op defaults let the events be raised without null checks.
		/// </summary>
		private EventHandler<LikeableChangedEventArgs> likeableStatusChanged = (_, __) => { };
		private EventHandler<SmartStatusChangedEventArgs> smartStatusChanged = (_, __) => { };

		private readonly IDataStorage dataStorage;
		private readonly IRequestDefaultValues defaultValues;
		private readonly ILikeableStatusStore likeableStatusStore;
		private readonly IModelParserFactory modelParserFactory;
		private readonly IPlayingStatusProvider playingStatusProvider;
		private readonly IQueries queries;
		private readonly ISegmentLogger segmentLogger;
		private readonly ISubscriptionPlanProvider subscriptionPlanProvider;
		private readonly ILogin login;
	}
}
