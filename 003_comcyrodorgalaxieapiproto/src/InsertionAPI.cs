/*
 * Declares protobuf-net message contracts for fetching and tuning advertisements.
 * GetPublicityRequest asks, for an operator, language code and platform, for a list of GPublicity
 * groups; each group pairs one GPublicityDataOptions value with a list of GPublicityItem entries,
 * each holding a delay in seconds and a URI. Of the two tune requests, one is bound to a session
 * token and the other instead names the operator, platform and language plus an optional asset,
 * station and subscription plan; both return an advertisement_token with a flat list of
 * GAdvertisement records. GetNextAdvertisementRequest sends an advertisement_token together with
 * the session and gets the same response shape. Optional strings keep null backing fields behind
 * getters that return an empty string, with Specified, ShouldSerialize and Reset members recording
 * presence.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPublicityItem")]
    public class GPublicityItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Encoded as a varint under TwosComplement, so small non-negative delays take one or two
        /// bytes while any negative value takes ten.
        /// </summary>
        private int _delay_sec;
        private string _uri;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"delay_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int delay_sec
        {
            get { return _delay_sec; }
            set { _delay_sec = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uri", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string uri
        {
            get { return _uri; }
            set { _uri = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPublicity")]
    public class GPublicity : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and exposed without a setter, so the list always exists. Deserialization
        /// appends decoded items into it, and callers fill it with Add. An empty list writes no tag
        /// 2 at all.
        /// </summary>
        private readonly System.Collections.Generic.List<GPublicityItem> _item = new System.Collections.Generic.List<GPublicityItem>();
        /// <summary>
        /// Repeated tag 2 is declared before the scalar tag 1; declaration order has no effect on
        /// the wire, only the tag numbers do.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<GPublicityItem> item
        {
            get { return _item; }
        }

        /// <summary>
        /// Required, so it is written even when it holds the enum's zero value.
        /// </summary>
        private GPublicityDataOptions.Enum _publicity_data_option;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"publicity_data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GPublicityDataOptions.Enum publicity_data_option
        {
            get { return _publicity_data_option; }
            set { _publicity_data_option = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPublicityRequest")]
    public class GetPublicityRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated enum at tag 4 without IsPacked, so each selected option is written as its own
        /// tag and varint. An empty list sends nothing, and duplicates are kept as given.
        /// </summary>
        private readonly System.Collections.Generic.List<GPublicityDataOptions.Enum> _publicity_data_option = new System.Collections.Generic.List<GPublicityDataOptions.Enum>();
        [global::ProtoBuf.ProtoMember(4, Name=@"publicity_data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<GPublicityDataOptions.Enum> publicity_data_option
        {
            get { return _publicity_data_option; }
        }

        private string _operator_id;
        private string _language_code;
        private GPlatform.Enum _platform;
        /// <summary>
        /// Tags 1 to 3 are required and tag 4 is repeated, so a request with no options selected is
        /// still complete.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id; }
            set { _operator_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string language_code
        {
            get { return _language_code; }
            set { _language_code = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GPlatform.Enum platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPublicityResponse")]
    public class GetPublicityResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds one GPublicity per returned group; like the other repeated members, the list is
        /// never null and starts empty.
        /// </summary>
        private readonly System.Collections.Generic.List<GPublicity> _publicity = new System.Collections.Generic.List<GPublicity>();
        [global::ProtoBuf.ProtoMember(1, Name=@"publicity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<GPublicity> publicity
        {
            get { return _publicity; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    

    /// <summary>
    /// Carries the same delay and uri as GPublicityItem with the option inline, but at different
    /// tags (delay is 2 here and 1 there). Bytes of one message therefore cannot be decoded as the
    /// other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GAdvertisement")]
    public class GAdvertisement : global::ProtoBuf.IExtensible
    {
        private GPublicityDataOptions.Enum _publicity_data_option;
        private int _delay_sec;
        private string _uri;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"publicity_data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GPublicityDataOptions.Enum publicity_data_option
        {
            get { return _publicity_data_option; }
            set { _publicity_data_option = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"delay_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int delay_sec
        {
            get { return _delay_sec; }
            set { _delay_sec = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"uri", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string uri
        {
            get { return _uri; }
            set { _uri = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TuneAdvertisementRequest")]
    public class TuneAdvertisementRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        /// <summary>
        /// Null means the token is not sent; the getter turns that into an empty string.
        /// </summary>
        private string _audio_playlist_tuned_token;
        private string _video_playlist_tuned_token;
        private readonly System.Collections.Generic.List<GPublicityDataOptions.Enum> _publicity_data_option = new System.Collections.Generic.List<GPublicityDataOptions.Enum>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }
        /// <summary>
        /// Optional tag 2. Because the getter maps null to an empty string, check
        /// audio_playlist_tuned_tokenSpecified rather than comparing with the empty string to learn
        /// whether the token was given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"audio_playlist_tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string audio_playlist_tuned_token
        {
            get { return _audio_playlist_tuned_token ?? ""; }
            set { _audio_playlist_tuned_token = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool audio_playlist_tuned_tokenSpecified
        {
          get { return _audio_playlist_tuned_token != null; }
          set
          {
              // Changes state only when asked for the opposite of the current one. With the field
              // null, setting true stores the getter's empty string, so the token becomes present
              // and is sent as an empty string. With a value held, setting false resets it to
              // null. Other calls do nothing.
              if (value == (_audio_playlist_tuned_token == null))
                  _audio_playlist_tuned_token = value ? audio_playlist_tuned_token : (string)null;
          }
        }
        /// <summary>
        /// Found by protobuf-net through the ShouldSerialize naming convention, so tag 2 is written
        /// exactly when the field is non-null, including an explicitly assigned empty string.
        /// </summary>
        private bool ShouldSerializeaudio_playlist_tuned_token() { return audio_playlist_tuned_tokenSpecified; }
        /// <summary>
        /// Reset convention: returns the token to its unset null state.
        /// </summary>
        private void Resetaudio_playlist_tuned_token() { audio_playlist_tuned_tokenSpecified = false; }

        /// <summary>
        /// Optional tag 3 with the same null, empty-string and Specified behaviour as the audio
        /// token above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"video_playlist_tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string video_playlist_tuned_token
        {
            get { return _video_playlist_tuned_token ?? ""; }
            set { _video_playlist_tuned_token = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool video_playlist_tuned_tokenSpecified
        {
          get { return _video_playlist_tuned_token != null; }
          set
          {
              if (value == (_video_playlist_tuned_token == null))
                  _video_playlist_tuned_token = value ? video_playlist_tuned_token : (string)null;
          }
        }
        private bool ShouldSerializevideo_playlist_tuned_token() { return video_playlist_tuned_tokenSpecified; }
        private void Resetvideo_playlist_tuned_token() { video_playlist_tuned_tokenSpecified = false; }

        /// <summary>
        /// Repeated enum list at tag 5; tags in a message only need to be unique, and this type
        /// does not use tag 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"publicity_data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<GPublicityDataOptions.Enum> publicity_data_option
        {
            get { return _publicity_data_option; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TuneAdvertisementResponse")]
    public class TuneAdvertisementResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated tag 2 of advertisements; the required token is tag 1 even though it is declared
        /// after this list.
        /// </summary>
        private readonly System.Collections.Generic.List<GAdvertisement> _publicity = new System.Collections.Generic.List<GAdvertisement>();
        [global::ProtoBuf.ProtoMember(2, Name=@"publicity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<GAdvertisement> publicity
        {
            get { return _publicity; }
        }

        /// <summary>
        /// Required tag 1 returned with the advertisement list; GetNextAdvertisementRequest has a
        /// required field of the same name.
        /// </summary>
        private string _advertisement_token;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"advertisement_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string advertisement_token
        {
            get { return _advertisement_token; }
            set { _advertisement_token = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
 

    /// <summary>
    /// Counterpart of TuneAdvertisementRequest that carries no session token. operator_id, platform
    /// and language_code are required, while assetId, stationCode and subscription_plan are
    /// optional and each tracks presence through a null backing field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TuneAdvertisementWithoutSessionRequest")]
    public class TuneAdvertisementWithoutSessionRequest : global::ProtoBuf.IExtensible
    {
        private string _assetId;
        private string _stationCode;
        private string _operator_id;
        private GPlatform.Enum _platform;
        private string _language_code;
        /// <summary>
        /// Nullable so that an omitted plan stays distinct from the enum's zero value.
        /// </summary>
        private GSubscriptionPlan.Enum? _subscription_plan;
        private readonly System.Collections.Generic.List<GPublicityDataOptions.Enum> _publicity_data_option = new System.Collections.Generic.List<GPublicityDataOptions.Enum>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"assetId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string assetId
        {
            // Returns an empty string when unset; use assetIdSpecified to tell an unset value from
            // an assigned empty string.
            get { return _assetId ?? ""; }
            set { _assetId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool assetIdSpecified
        {
          get { return _assetId != null; }
          set
          {
              // Same toggle as the other Specified setters. True on a null field stores an empty
              // string, false on a held value clears it to null, and a request matching the
              // current state changes nothing.
              if (value == (_assetId == null))
                  _assetId = value ? assetId : (string)null;
          }
        }
        private bool ShouldSerializeassetId() { return assetIdSpecified; }
        private void ResetassetId() { assetIdSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stationCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string stationCode
        {
            get { return _stationCode ?? ""; }
            set { _stationCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool stationCodeSpecified
        {
          get { return _stationCode != null; }
          set
          {
              if (value == (_stationCode == null))
                  _stationCode = value ? stationCode : (string)null;
          }
        }
        private bool ShouldSerializestationCode() { return stationCodeSpecified; }
        private void ResetstationCode() { stationCodeSpecified = false; }

        /// <summary>
        /// Repeated tag 3 sits between the optional strings and the required fields; its list can
        /// be left empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"publicity_data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<GPublicityDataOptions.Enum> publicity_data_option
        {
            get { return _publicity_data_option; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id; }
            set { _operator_id = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GPlatform.Enum platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string language_code
        {
            get { return _language_code; }
            set { _language_code = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"subscription_plan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GSubscriptionPlan.Enum subscription_plan
        {
            // When unset, returns default(GSubscriptionPlan.Enum), the enum value zero, so reading
            // this alone cannot reveal whether a plan was sent.
            get { return _subscription_plan ?? default(GSubscriptionPlan.Enum); }
            set { _subscription_plan = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool subscription_planSpecified
        {
          get { return _subscription_plan != null; }
          set 
          {
              // Setting true on a null plan stores that zero default as an explicit value, which
              // then serializes. Setting false on a held plan clears it.
              if (value == (_subscription_plan == null))
                  _subscription_plan = value ? subscription_plan : (GSubscriptionPlan.Enum?)null;
          }
        }
        /// <summary>
        /// Tag 7 is written only while a plan is held, including an explicit zero-valued plan.
        /// </summary>
        private bool ShouldSerializesubscription_plan() { return subscription_planSpecified; }
        private void Resetsubscription_plan() { subscription_planSpecified = false; }
        /// <summary>
        /// Holds fields this contract does not map, so they survive a read and a rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same tags and types as TuneAdvertisementResponse, with the required token at tag 1 and the
    /// advertisement list at tag 2, so either type decodes the other's bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TuneAdvertisementWithoutSessionResponse")]
    public class TuneAdvertisementWithoutSessionResponse : global::ProtoBuf.IExtensible
    {
        private readonly System.Collections.Generic.List<GAdvertisement> _publicity = new System.Collections.Generic.List<GAdvertisement>();
        [global::ProtoBuf.ProtoMember(2, Name=@"publicity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<GAdvertisement> publicity
        {
            get { return _publicity; }
        }

        private string _advertisement_token;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"advertisement_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string advertisement_token
        {
            get { return _advertisement_token; }
            set { _advertisement_token = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Requires both the session token and an advertisement_token. The two optional playlist tokens
    /// sit at tags 3 and 4 and behave as in TuneAdvertisementRequest: empty string when unset, with
    /// presence read through Specified.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNextAdvertisementRequest")]
    public class GetNextAdvertisementRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        private string _advertisement_token;
        private string _audio_playlist_tuned_token;
        private string _video_playlist_tuned_token;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }
        /// <summary>
        /// Required tag 2, unlike the responses, which put their advertisement_token at tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"advertisement_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string advertisement_token
        {
            get { return _advertisement_token; }
            set { _advertisement_token = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"audio_playlist_tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string audio_playlist_tuned_token
        {
            get { return _audio_playlist_tuned_token ?? ""; }
            set { _audio_playlist_tuned_token = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool audio_playlist_tuned_tokenSpecified
        {
          get { return _audio_playlist_tuned_token != null; }
          set
          {
              // Same toggle: true on null stores an empty string and marks the token present, and
              // false on a held value clears it.
              if (value == (_audio_playlist_tuned_token == null))
                  _audio_playlist_tuned_token = value ? audio_playlist_tuned_token : (string)null;
          }
        }
        private bool ShouldSerializeaudio_playlist_tuned_token() { return audio_playlist_tuned_tokenSpecified; }
        private void Resetaudio_playlist_tuned_token() { audio_playlist_tuned_tokenSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"video_playlist_tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string video_playlist_tuned_token
        {
            get { return _video_playlist_tuned_token ?? ""; }
            set { _video_playlist_tuned_token = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool video_playlist_tuned_tokenSpecified
        {
          get { return _video_playlist_tuned_token != null; }
          set
          {
              if (value == (_video_playlist_tuned_token == null))
                  _video_playlist_tuned_token = value ? video_playlist_tuned_token : (string)null;
          }
        }
        /// <summary>
        /// Tag 4 is written only when the video token is non-null.
        /// </summary>
        private bool ShouldSerializevideo_playlist_tuned_token() { return video_playlist_tuned_tokenSpecified; }
        private void Resetvideo_playlist_tuned_token() { video_playlist_tuned_tokenSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same tags and types as the other two advertisement responses, so all three share one wire
    /// format.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNextAdvertisementResponse")]
    public class GetNextAdvertisementResponse : global::ProtoBuf.IExtensible
    {
        private readonly System.Collections.Generic.List<GAdvertisement> _publicity = new System.Collections.Generic.List<GAdvertisement>();
        [global::ProtoBuf.ProtoMember(2, Name=@"publicity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<GAdvertisement> publicity
        {
            get { return _publicity; }
        }

        private string _advertisement_token;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"advertisement_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string advertisement_token
        {
            get { return _advertisement_token; }
            set { _advertisement_token = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
