/*
 * Declares protobuf-net message contracts: request and response pairs for fetching programmers,
 * moving through paginated lists, reading configuration entries and attribute status, describing
 * the server, and querying a profile's tune history. The classes hold data only; protobuf-net
 * reads the ProtoContract and ProtoMember attributes to map each property to a numbered wire
 * field, so the field numbers and enum values fix the wire format, not the C# names or declaration
 * order. Repeated fields are get-only lists that deserialization fills in place. Optional scalars
 * pair a nullable backing field with a ...Specified flag and ShouldSerialize/Reset methods, so
 * "not sent" stays distinct from "sent as the default". Every class keeps an extension object so
 * that fields it does not declare can be carried along.
 */
namespace com.cyrodor.galaxie.api.proto {

  /// <summary>
  /// Response holding zero or more GProgrammer entries in field 1; an empty list writes no bytes
  /// for that field, so an empty response and one that never had the field decode the same way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProgrammerGetListResponse")]
  public class ProgrammerGetListResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Stays null until Extensible.GetExtensionObject is called with createIfMissing true, for
    /// example when deserialization meets a field number this class does not declare; that data is
    /// kept here and written back out on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Readonly and initialised here, so the list is never null and never replaced; protobuf-net
    /// appends decoded items to it, and callers add to it rather than assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GProgrammer> _programmer = new global::System.Collections.Generic.List<GProgrammer>();
    [global::ProtoBuf.ProtoMember(1, Name=@"programmer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GProgrammer> programmer {
      get { return _programmer; }
    }

    /// <summary>
    /// Explicit interface implementation, so the hook is reachable only through IExtensible and
    /// stays off the message's public surface while the serializer uses it to store and replay
    /// unknown fields.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request naming programmer ids in field 3 and GDataOption values in field 2, with an optional
  /// request context in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProgrammerGetRequest")]
  public class ProgrammerGetRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Null means the context is absent; DefaultValue(null) tells the serializer that null is the
    /// default, so field 1 is skipped.
    /// </summary>
    private GRequestContext _request_context = null;
    /// <summary>
    /// Enum values travel as their numbers (TwosComplement varints), one tagged entry per element
    /// because the member is not marked packed; order and duplicates are kept as added.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// Strings keep their order and duplicates; an empty list sends no ids at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _programmer_id = new global::System.Collections.Generic.List<string>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GRequestContext request_context
    {
      get { return _request_context; }
      set { _request_context = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"programmer_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> programmer_id
    {
      get { return _programmer_id; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request pairing a session token with an Action choice and a list of pagination tokens; nothing
  /// in this class checks how many tokens accompany a given action.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPaginatedListPagesRequest")]
  public class GetPaginatedListPagesRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    /// <summary>
    /// No initializer, so a new request starts with action PREVIOUS (value 0); because the member
    /// is required, that PREVIOUS is written even if the caller never set it.
    /// </summary>
    private GetPaginatedListPagesRequest.Action.Enum _action;
    private readonly global::System.Collections.Generic.List<string> _pagination_token = new global::System.Collections.Generic.List<string>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// IsRequired = true makes protobuf-net write this field even when it holds its default;
    /// nothing here checks that a token was assigned before sending.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GetPaginatedListPagesRequest.Action.Enum action
    {
      get { return _action; }
      set { _action = value; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"pagination_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> pagination_token
    {
      get { return _pagination_token; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Class whose only role is to scope the nested Enum under the name Action.Enum; it declares no
    /// fields, so as a message it would serialize to nothing beyond any extension data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Action")]
    public class Action : global::ProtoBuf.IExtensible {
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// The numbers below are the wire values; renumbering one changes what peers built against
        /// the current numbers decode, so new actions need new numbers.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Enum")]
        public enum Enum
        {
            
          [global::ProtoBuf.ProtoEnum(Name=@"PREVIOUS", Value=0)]
          PREVIOUS = 0,
                
          [global::ProtoBuf.ProtoEnum(Name=@"NEXT", Value=1)]
          NEXT = 1,
                
          [global::ProtoBuf.ProtoEnum(Name=@"CURRENT", Value=2)]
          CURRENT = 2,
                
          [global::ProtoBuf.ProtoEnum(Name=@"SPECIFIC", Value=3)]
          SPECIFIC = 3
        }
  
    }

  }

  /// <summary>
  /// One configuration entry: config_value is a plain string for every option, so any numeric or
  /// boolean meaning has to be parsed from the text by the reader.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GConfigInfo")]
  public class GConfigInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Defaults to PLAYLIST_NAME_MAX_LENGTH (value 0) until set, and being required it is written
    /// even then, so an entry whose option was never assigned reads back as that option.
    /// </summary>
    private GConfigInfoDataOptions.Enum _option;
    private string _config_value;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GConfigInfoDataOptions.Enum option
    {
      get { return _option; }
      set { _option = value; }
    }

    /// <summary>
    /// Required, with no empty-string fallback in the getter, so it returns null until set, unlike
    /// the optional strings in this namespace that read as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"config_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string config_value
    {
      get { return _config_value; }
      set { _config_value = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Session-bound request for the config entries named in options; it uses the same enum as
  /// GConfigInfo.option, so returned entries can be matched to requested options by value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetConfigInfosRequest")]
  public class GetConfigInfosRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    /// <summary>
    /// An empty list sends no field 2 at all, indistinguishable on the wire from a request that
    /// never had the field.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GConfigInfoDataOptions.Enum> _options = new global::System.Collections.Generic.List<GConfigInfoDataOptions.Enum>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GConfigInfoDataOptions.Enum> options
    {
      get { return _options; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetConfigInfosResponse")]
  public class GetConfigInfosResponse : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Entries arrive in wire order; nothing here stops duplicate or missing options, so a lookup
    /// by option has to handle both.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GConfigInfo> _info = new global::System.Collections.Generic.List<GConfigInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GConfigInfo> info {
      get { return _info; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Variant of GetConfigInfosRequest without a session token: it carries platform, operator_id,
  /// brand and language_code, all required, and the options list moves from field 2 to field 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetConfigInfosWithoutSessionRequest")]
  public class GetConfigInfosWithoutSessionRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Defaults to numeric 0 of GPlatform.Enum when unset, and that 0 is still written because the
    /// field is required.
    /// </summary>
    private GPlatform.Enum _platform;
    private string _operator_id;
    private readonly global::System.Collections.Generic.List<GConfigInfoDataOptions.Enum> _options = new global::System.Collections.Generic.List<GConfigInfoDataOptions.Enum>();
    private string _brand;
    private string _language_code;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPlatform.Enum platform
    {
      get { return _platform; }
      set { _platform = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string operator_id
    {
      get { return _operator_id; }
      set { _operator_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GConfigInfoDataOptions.Enum> options
    {
      get { return _options; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"brand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string brand
    {
      get { return _brand; }
      set { _brand = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code; }
      set { _language_code = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Scopes the enum of config keys used by GConfigInfo.option and by the options lists of both
  /// config requests.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GConfigInfoDataOptions")]
  public class GConfigInfoDataOptions : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      /// <summary>
      /// Wire values are the numbers given; value 0 is also what any unset field of this type
      /// holds, and adding a key means taking a new number rather than reusing one.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"PLAYLIST_NAME_MAX_LENGTH", Value=0)]
        PLAYLIST_NAME_MAX_LENGTH = 0,
              
        [global::ProtoBuf.ProtoEnum(Name=@"PROFILE_NAME_MAX_LENGTH", Value=1)]
        PROFILE_NAME_MAX_LENGTH = 1,
              
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_NB_OF_PROFILE", Value=2)]
        MAX_NB_OF_PROFILE = 2,
              
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_NB_OF_VIDEO_PLAYLISTS", Value=3)]
        MAX_NB_OF_VIDEO_PLAYLISTS = 3,
              
        [global::ProtoBuf.ProtoEnum(Name=@"CAN_RATE", Value=4)]
        CAN_RATE = 4
      }
  
  }

  /// <summary>
  /// Scopes the enum of attribute names used by GAttributeStatus.name and
  /// GetAttributeStatusRequest.name; it defines a single name, with value 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GAttributeName")]
  public class GAttributeName : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"USER_VIDEO_PLAYLIST_COUNT", Value=0)]
        USER_VIDEO_PLAYLIST_COUNT = 0
      }
  
  }

  /// <summary>
  /// One attribute's current value plus an optional maximum, both strings, so comparing them
  /// requires the reader to parse them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GAttributeStatus")]
  public class GAttributeStatus : global::ProtoBuf.IExtensible {
    private GAttributeName.Enum _name;
    private string _current_value;
    /// <summary>
    /// Null here means max_value was not set or not received; the getter hides this by returning an
    /// empty string.
    /// </summary>
    private string _max_value;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GAttributeName.Enum name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"current_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string current_value
    {
      get { return _current_value; }
      set { _current_value = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"max_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string max_value
    {
      // An unset max_value reads as "" rather than null, so use max_valueSpecified, not the
      // getter, to tell "no maximum sent" from "empty maximum sent".
      get { return _max_value ?? ""; }
      set { _max_value = value; }
    }
    /// <summary>
    /// Hidden from XmlSerializer and from designer property grids, so the flag does not appear as a
    /// data member of its own.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_valueSpecified
    {
      get { return _max_value != null; }
      // Acts only when the flag changes state: with _max_value null, setting true stores
      // this.max_value, which is "" at that moment, so the field becomes present and empty; with a
      // value stored, setting false clears it to null; repeating the current state does nothing.
      set { if (value == (_max_value == null)) _max_value = value ? this.max_value : (string)null; }
    }
    /// <summary>
    /// protobuf-net recognises the ShouldSerialize-plus-member-name pattern, so field 3 is written
    /// only when a value is present; Resetmax_value follows the matching reset pattern and returns
    /// the field to absent.
    /// </summary>
    private bool ShouldSerializemax_value() { return max_valueSpecified; }
    private void Resetmax_value() { max_valueSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Session-bound request for the status of the listed attribute names, answered with
  /// GAttributeStatus entries keyed by the same enum.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAttributeStatusRequest")]
  public class GetAttributeStatusRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    private readonly global::System.Collections.Generic.List<GAttributeName.Enum> _name = new global::System.Collections.Generic.List<GAttributeName.Enum>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GAttributeName.Enum> name
    {
      get { return _name; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAttributeStatusResponse")]
  public class GetAttributeStatusResponse : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Nothing here ties the order or count of these entries to the names in the request, so match
    /// them by GAttributeStatus.name.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GAttributeStatus> _status = new global::System.Collections.Generic.List<GAttributeStatus>();
    [global::ProtoBuf.ProtoMember(1, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GAttributeStatus> status {
      get { return _status; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Name, version and date_time, all required strings; date_time is plain text in whatever format
  /// the sender wrote and is not parsed here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMetadataInfo")]
  public class GMetadataInfo : global::ProtoBuf.IExtensible {
    private string _name;
    private string _version;
    private string _date_time;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"date_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string date_time
    {
      get { return _date_time; }
      set { _date_time = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so a new instance serializes to an empty message; unknown fields it
  /// receives are still kept through its extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetServerInfoRequest")]
  public class GetServerInfoRequest : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Server description with required version, environment_name and date_time, an optional
  /// config_version and any number of GMetadataInfo entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetServerInfoResponse")]
  public class GetServerInfoResponse : global::ProtoBuf.IExtensible {
    private string _version;
    private string _config_version;
    private string _environment_name;
    private string _date_time;
    private readonly global::System.Collections.Generic.List<GMetadataInfo> _metadata_info = new global::System.Collections.Generic.List<GMetadataInfo>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }

    /// <summary>
    /// Field number 5 although declared second: protobuf-net matches on the number, so moving this
    /// property in the source changes nothing on the wire, while changing the 5 would.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"config_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string config_version
    {
      get { return _config_version ?? ""; }
      set { _config_version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool config_versionSpecified
    {
      get { return _config_version != null; }
      // Same toggle as max_value in GAttributeStatus: setting true on an absent config_version
      // makes it present as "", setting false clears it to null.
      set { if (value == (_config_version == null)) _config_version = value ? this.config_version : (string)null; }
    }
    private bool ShouldSerializeconfig_version() { return config_versionSpecified; }
    private void Resetconfig_version() { config_versionSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"environment_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string environment_name
    {
      get { return _environment_name; }
      set { _environment_name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"date_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string date_time
    {
      get { return _date_time; }
      set { _date_time = value; }
    }

    [global::ProtoBuf.ProtoMember(4, Name=@"metadata_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GMetadataInfo> metadata_info
    {
      get { return _metadata_info; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Paginated tune-history query: session_token and param are required, profile_version_id and
  /// channel_id are optional, three optional booleans change the query, and event_type_filter lists
  /// event types. Each optional boolean keeps null for "not sent", so leaving it out stays distinct
  /// from sending false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetProfileTuneHistoryRequest")]
  public class GetProfileTuneHistoryRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    /// <summary>
    /// Message-typed optional field: null means absent, signalled by DefaultValue(null) rather than
    /// a Specified flag.
    /// </summary>
    private GProfileVersionId _profile_version_id = null;
    /// <summary>
    /// Required, yet nothing in this class creates one, so it stays null until a caller assigns a
    /// GPaginatedListQueryParam.
    /// </summary>
    private GPaginatedListQueryParam _param;
    /// <summary>
    /// bool? backing fields: null is "not sent", while false and true are explicit values; the
    /// public bool properties collapse null to false.
    /// </summary>
    private bool? _unique_tunes;
    private string _channel_id;
    private bool? _filter_empty_details;
    private readonly global::System.Collections.Generic.List<GEventType.Enum> _event_type_filter = new global::System.Collections.Generic.List<GEventType.Enum>();
    private bool? _aggregate_tunes;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedListQueryParam param
    {
      get { return _param; }
      set { _param = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"unique_tunes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool unique_tunes
    {
      // Reads false both when unset and when explicitly false; check unique_tunesSpecified to tell
      // them apart.
      get { return _unique_tunes ?? default(bool); }
      // Any assignment, even false, stores a non-null value, so the field becomes present and is
      // serialized.
      set { _unique_tunes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unique_tunesSpecified
    {
      get { return _unique_tunes != null; }
      // Example: on a new request, setting unique_tunesSpecified to true stores this.unique_tunes,
      // which is false, so field 3 is sent as false; setting it to false afterwards resets the
      // value to null and field 3 is omitted again.
      set { if (value == (_unique_tunes == null)) _unique_tunes = value ? this.unique_tunes : (bool?)null; }
    }
    private bool ShouldSerializeunique_tunes() { return unique_tunesSpecified; }
    private void Resetunique_tunes() { unique_tunesSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProfileVersionId profile_version_id
    {
      get { return _profile_version_id; }
      set { _profile_version_id = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_id
    {
      // Unset reads as "", but assigning "" still marks it present, so channel_id = "" sends an
      // empty string rather than leaving field 5 out.
      get { return _channel_id ?? ""; }
      set { _channel_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channel_idSpecified
    {
      get { return _channel_id != null; }
      set { if (value == (_channel_id == null)) _channel_id = value ? this.channel_id : (string)null; }
    }
    private bool ShouldSerializechannel_id() { return channel_idSpecified; }
    private void Resetchannel_id() { channel_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"filter_empty_details", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool filter_empty_details
    {
      get { return _filter_empty_details ?? default(bool); }
      set { _filter_empty_details = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool filter_empty_detailsSpecified
    {
      get { return _filter_empty_details != null; }
      set { if (value == (_filter_empty_details == null)) _filter_empty_details = value ? this.filter_empty_details : (bool?)null; }
    }
    private bool ShouldSerializefilter_empty_details() { return filter_empty_detailsSpecified; }
    private void Resetfilter_empty_details() { filter_empty_detailsSpecified = false; }

    /// <summary>
    /// Enum list sent as one varint entry per element; an empty list sends nothing for field 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"event_type_filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GEventType.Enum> event_type_filter
    {
      get { return _event_type_filter; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"aggregate_tunes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool aggregate_tunes
    {
      // Independent of unique_tunes; nothing here rejects setting both, and each is serialized
      // only when its own backing value is non-null.
      get { return _aggregate_tunes ?? default(bool); }
      set { _aggregate_tunes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool aggregate_tunesSpecified
    {
      get { return _aggregate_tunes != null; }
      set { if (value == (_aggregate_tunes == null)) _aggregate_tunes = value ? this.aggregate_tunes : (bool?)null; }
    }
    private bool ShouldSerializeaggregate_tunes() { return aggregate_tunesSpecified; }
    private void Resetaggregate_tunes() { aggregate_tunesSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps the result in a single GPaginatedList; list is required, but it starts null and this
  /// class never creates one, so code reading it must handle null when no value was set or
  /// received.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetProfileTuneHistoryResponse")]
  public class GetProfileTuneHistoryResponse : global::ProtoBuf.IExtensible {
    private GPaginatedList _list;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedList list
    {
      get { return _list; }
      set { _list = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
