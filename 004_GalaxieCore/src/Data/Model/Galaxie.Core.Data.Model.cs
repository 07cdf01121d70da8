/*
 * Model contracts for accounts, feature limits, likes, loading and tracks, plus enums for ad
 * placement, section kinds and the reason a track ended. The interfaces that extend
 * INotifyPropertyChanged let bound views refresh when a property changes. ILikeable gives
 * read-only like state and ISetLikeable makes it writable. IStorable and StorableType are internal
 * to this assembly.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Ads.Vast;
using MobileAPI.Model;

namespace Galaxie.Core.Data.Model;

public enum AdLocation
{
	Channels,
	Vibes,
	Recommendations,
	MyMusic,
	Player,
	Search,
	Other
}
public enum AdSubSection
{
	Rock,
	Pop,
	Classical,
	Country,
	Jazz,
	Extra,
	Decades,
	WorldMusic,
	Urban,
	Dance,
	Multicultural,
	Related,
	MostPopular,
	MyChannels,
	MyHistory,
	NewReleases,
	Personalized,
	Search,
	Exclusivities,
	Mixer
}
public enum ChannelSmartState
{
	Linear,
	Smart
}
public interface IAccount : INotifyPropertyChanged
{
	string CountryCode { get; }

	string Email { get; }

	bool GracePeriodAvailable { get; }

	bool IsExpired { get; }

	bool IsLoggedIn { get; }

	bool IsSleeping { get; }

	bool IsStingrayAccount { get; }

	LogOnType LogOnSource { get; }

	string PermanentUserProfileId { get; }

	Provider Provider { get; }

	SessionInfo SessionInfo { get; }

	SessionProperties SessionProperties { get; }

	DateTime SubscriptionEndDate { get; }

	SubscriptionPlan SubscriptionPlan { get; }

	TimeSpan SubscriptionRemainingTime { get; }

	SubscriptionType SubscriptionType { get; }

	StingrayTrialInfo TrialInfo { get; }

	bool IsPremium();
}
public interface IFeatureSet : INotifyPropertyChanged
{
	bool CanShowVibesFeatures { get; }

	bool CanShowVIPFeatures { get; }

	int NbrOfNextTrackAllowed { get; }
}
public interface ILikeable
{
	LikeStatus LikeStatus { get; }
}
public interface ILoadModel : INotifyPropertyChanged
{
	LoadingStatus Status { get; }
}
/// <summary>
/// Adds a Retry call and the last error text on top of ILoadModel's Status.
/// </summary>
public interface IRetryModel : ILoadModel, INotifyPropertyChanged
{
	string LastErrorDetails { get; }

	void Retry();
}
public interface ISetLikeable : ILikeable
{
	string Id { get; }

	/// <summary>
	/// The new keyword hides ILikeable.LikeStatus with a settable version. One public property in a
	/// class satisfies both interfaces unless they are implemented explicitly. A caller that holds
	/// only an ILikeable cannot set the value.
	/// </summary>
	new LikeStatus LikeStatus { get; set; }

	LikeableType LikeableType { get; }
}
/// <summary>
/// Internal, like StorableType, so neither can be used outside this assembly.
/// </summary>
internal interface IStorable
{
	string Id { get; }

	StorableType StorableType { get; }
}
public interface ITrack : ILikeable, INotifyPropertyChanged
{
	Album Album { get; }

	LikeStatus ArtistDisplayLikeStatus { get; }

	string ArtistDisplayWithIds { get; }

	string ArtistDisplayWithNames { get; }

	IImmutableList<Artist> Artists { get; }

	TimeSpan Duration { get; }

	string Id { get; }

	bool InfoNotAvailable { get; }

	bool IsAds { get; }

	CompanionAd CompanionAdInfo { get; }

	string Label { get; }

	string Title { get; }
}
public enum SectionType
{
	Provider,
	HeroBanner,
	Channel,
	Link,
	Ad,
	Unknown
}
internal enum StorableType
{
	Album,
	Artist,
	Category,
	ContactUsCategory,
	Channel,
	Exclusivities,
	Profile,
	ProfileCollection,
	Track
}
/// <summary>
/// Stop is 0, the default of an unassigned TrackEndReason.
/// </summary>
public enum TrackEndReason
{
	Stop,
	Completed,
	Skip,
	BanSong,
	BanArtist,
	Error,
	Chromecast
}
