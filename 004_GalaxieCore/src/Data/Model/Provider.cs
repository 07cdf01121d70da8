/*
 * Holds one provider's settings, its image sets and flags for which sign-in and service features
 * it offers. Most setters are internal and follow one pattern: compare the new value with the
 * field, store it, then call NotifyPropertyChanged with the property's public name. Listeners
 * therefore only hear about real changes. The collection properties (Backgrounds, Languages,
 * Logos, PreauthorizedOffersWithDetails) skip the comparison and notify on every assignment. The
 * constructor fills every collection with an empty instance, so these getters do not return null
 * unless null is assigned.
 */
using System;
using System.Collections.Immutable;
using Communication.Galaxie;
using Newtonsoft.Json;
#nullable enable
namespace Galaxie.Core.Data.Model;

public class Provider : DataModelExtension
{
	private bool allowVIPUpgrade;

	private bool authorizeLaterEnabled;

	private bool noAuthRequiredAvailable;

	private IImmutableDictionary<DataOption, ImageData> backgrounds;

	private bool canSelectOtherProvider;

	private int channelCount;

	private int genreCount;

	private string? id;

	private bool isStingray;

	private IImmutableList<string> languages;

	private string? loginUrl;

	private IImmutableDictionary<DataOption, ImageData> logos;

	private string? name;

	private bool oAuthAvailable;

	private bool pairingCodeAvailable;

	private IImmutableDictionary<DataOption, PreAuthorizedOffer> preauthorizedOffersWithDetails;

	/// <summary>
	/// Starts as "token" rather than null, so RedirectTokenName returns "token" until it is set;
	/// assigning null stores null and notifies.
	/// </summary>
	private string? redirectTokenName = "token";

	private bool serviceAvailable;

	private ProviderSplashScreen? splashScreen;

	private bool ssoAvailable;

	private bool stingrayAccountRequired;

	private bool visible;

	private bool watermarkAvailable;

	private bool autoDetectedAuthorizationAvailable;

	/// <summary>
	/// One of four virtual properties, so a subclass can override it; the base setter uses != and
	/// notifies only when the value changes.
	/// </summary>
	public virtual bool CanSelectOtherProvider
	{
		get
		{
			return canSelectOtherProvider;
		}
		internal set
		{
			if (value != canSelectOtherProvider)
			{
				canSelectOtherProvider = value;
				NotifyPropertyChanged("CanSelectOtherProvider");
			}
		}
	}

	public virtual int ChannelCount
	{
		get
		{
			return channelCount;
		}
		internal set
		{
			if (value != channelCount)
			{
				channelCount = value;
				NotifyPropertyChanged("ChannelCount");
			}
		}
	}

	public virtual int GenreCount
	{
		get
		{
			return genreCount;
		}
		internal set
		{
			if (value != genreCount)
			{
				genreCount = value;
				NotifyPropertyChanged("GenreCount");
			}
		}
	}

	public virtual bool IsStingray
	{
		get
		{
			return isStingray;
		}
		internal set
		{
			if (value != isStingray)
			{
				isStingray = value;
				NotifyPropertyChanged("IsStingray");
			}
		}
	}

	public bool AllowVIPUpgrade
	{
		get
		{
			return allowVIPUpgrade;
		}
		// Unlike most setters here this one is public, so code outside the assembly can change it;
		// for bool, value.Equals behaves like !=.
		set
		{
			if (!value.Equals(allowVIPUpgrade))
			{
				allowVIPUpgrade = value;
				NotifyPropertyChanged("AllowVIPUpgrade");
			}
		}
	}

	public bool AuthorizeLaterEnabled
	{
		get
		{
			return authorizeLaterEnabled;
		}
		internal set
		{
			if (!value.Equals(authorizeLaterEnabled))
			{
				authorizeLaterEnabled = value;
				NotifyPropertyChanged("AuthorizeLaterEnabled");
			}
		}
	}

	public bool NoAuthRequiredAvailable
	{
		get
		{
			return noAuthRequiredAvailable;
		}
		internal set
		{
			if (!value.Equals(noAuthRequiredAvailable))
			{
				noAuthRequiredAvailable = value;
				NotifyPropertyChanged("NoAuthRequiredAvailable");
			}
		}
	}

	public bool AutoDetectedAuthorizationAvailable
	{
		get
		{
			return autoDetectedAuthorizationAvailable;
		}
		internal set
		{
			if (!value.Equals(autoDetectedAuthorizationAvailable))
			{
				autoDetectedAuthorizationAvailable = value;
				NotifyPropertyChanged("AutoDetectedAuthorizationAvailable");
			}
		}
	}

	public IImmutableDictionary<DataOption, ImageData> Backgrounds
	{
		get
		{
			return backgrounds;
		}
		// No comparison: even reassigning the same dictionary raises "Backgrounds".
		internal set
		{
			backgrounds = value;
			NotifyPropertyChanged("Backgrounds");
		}
	}

	public string? Id
	{
		get
		{
			return id;
		}
		internal set
		{
			if (value != id)
			{
				id = value;
				NotifyPropertyChanged("Id");
			}
		}
	}

	public IImmutableList<string> Languages
	{
		get
		{
			return languages;
		}
		internal set
		{
			languages = value;
			NotifyPropertyChanged("Languages");
		}
	}

	public string? LogOnUrl
	{
		get
		{
			return loginUrl;
		}
		// object.Equals handles null on either side, so setting null to null raises nothing; the
		// event is named "LogOnUrl" after the property, not the loginUrl field.
		internal set
		{
			if (!object.Equals(value, loginUrl))
			{
				loginUrl = value;
				NotifyPropertyChanged("LogOnUrl");
			}
		}
	}

	public IImmutableDictionary<DataOption, ImageData> Logos
	{
		get
		{
			return logos;
		}
		internal set
		{
			logos = value;
			NotifyPropertyChanged("Logos");
		}
	}

	public string? Name
	{
		get
		{
			return name;
		}
		internal set
		{
			if (value != name)
			{
				name = value;
				NotifyPropertyChanged("Name");
			}
		}
	}

	public bool OAuthAvailable
	{
		get
		{
			return oAuthAvailable;
		}
		internal set
		{
			if (!value.Equals(oAuthAvailable))
			{
				oAuthAvailable = value;
				NotifyPropertyChanged("OAuthAvailable");
			}
		}
	}

	public bool PairingCodeAvailable
	{
		get
		{
			return pairingCodeAvailable;
		}
		internal set
		{
			if (!value.Equals(pairingCodeAvailable))
			{
				pairingCodeAvailable = value;
				NotifyPropertyChanged("PairingCodeAvailable");
			}
		}
	}

	public IImmutableDictionary<DataOption, PreAuthorizedOffer> PreauthorizedOffersWithDetails
	{
		get
		{
			// The stored IImmutableDictionary goes through ToImmutableDictionary, so callers
			// receive an ImmutableDictionary whatever implementation was assigned.
			return preauthorizedOffersWithDetails.ToImmutableDictionary();
		}
		internal set
		{
			preauthorizedOffersWithDetails = value;
			NotifyPropertyChanged("PreauthorizedOffersWithDetails");
		}
	}

	public string? RedirectTokenName
	{
		get
		{
			return redirectTokenName;
		}
		internal set
		{
			if (!object.Equals(value, redirectTokenName))
			{
				redirectTokenName = value;
				NotifyPropertyChanged("RedirectTokenName");
			}
		}
	}

	public bool ServiceAvailable
	{
		get
		{
			return serviceAvailable;
		}
		internal set
		{
			if (!value.Equals(serviceAvailable))
			{
				serviceAvailable = value;
			}
		}
	}

	public ProviderSplashScreen? SplashScreen
	{
		get
		{
			return splashScreen;
		}
		// Compared with object.Equals, so whether a new but equal-valued ProviderSplashScreen
		// notifies depends on that type's Equals.
		internal set
		{
			if (!object.Equals(splashScreen, value))
			{
				splashScreen = value;
				NotifyPropertyChanged("SplashScreen");
			}
		}
	}

	public bool SsoAvailable
	{
		get
		{
			return ssoAvailable;
		}
		internal set
		{
			if (!value.Equals(ssoAvailable))
			{
				ssoAvailable = value;
				NotifyPropertyChanged("SsoAvailable");
			}
		}
	}

	public bool StingrayAccountRequired
	{
		get
		{
			return stingrayAccountRequired;
		}
		internal set
		{
			if (!value.Equals(stingrayAccountRequired))
			{
				stingrayAccountRequired = value;
				NotifyPropertyChanged("StingrayAccountRequired");
			}
		}
	}

	public bool Visible
	{
		get
		{
			return visible;
		}
		internal set
		{
			if (!value.Equals(visible))
			{
				visible = value;
			}
		}
	}

	/// <summary>
	/// A plain auto-property with a public setter; it raises no change notification.
	/// </summary>
	public string? WatermarkAuthenticationMessage { get; set; }

	public bool WatermarkAvailable
	{
		get
		{
			return watermarkAvailable;
		}
		internal set
		{
			if (!value.Equals(watermarkAvailable))
			{
				watermarkAvailable = value;
				NotifyPropertyChanged("WatermarkAvailable");
			}
		}
	}

	/// <summary>
	/// Collections start empty instead of null; string fields other than redirectTokenName start
	/// null and bools start false.
	/// </summary>
	public Provider()
	{
		languages = ImmutableList<string>.Empty;
		logos = ImmutableDictionary<DataOption, ImageData>.Empty;
		backgrounds = ImmutableDictionary<DataOption, ImageData>.Empty;
		preauthorizedOffersWithDetails = ImmutableDictionary<DataOption, PreAuthorizedOffer>.Empty;
	}
}
