// Channel lists, genres, exclusivities, mixes and filters.
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllStandardChannelsRequest")]
  public partial class GetAllStandardChannelsRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net creates the message through this public parameterless constructor before it
    /// fills the fields from the encoded data.
    /// </summary>
    public GetAllStandardChannelsRequest() {}
    
    private string _session_token;
    /// <summary>
    /// The session token is field 1. It is marked required, so it is written even when it holds its
    /// default value. The number, not the name, identifies the field in the encoding, so changing
    /// it would break decoding on the other side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// The paging query is optional and stays null until set. A null message member is left out of
    /// the encoded request.
    /// </summary>
    private GPaginatedListQueryParam _param = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedListQueryParam param {
      get { return _param; }
      set { _param = value; }
    }
    /// <summary>
    /// Holds fields found in the encoded data that this contract does not declare, so they survive
    /// a decode followed by a re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net creates the extension store only when it calls this with createIfMissing true,
    /// so messages with no unknown fields carry no store.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllStandardChannelsResponse")]
  public partial class GetAllStandardChannelsResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply message whose one field is the paginated list of channels.
    /// </summary>
    public GetAllStandardChannelsResponse() {}
    
    /// <summary>
    /// Stays null when the reply has no list field, so readers must check for null before paging
    /// through it.
    /// </summary>
    private GPaginatedList _list = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedList list {
      get { return _list; }
      set { _list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChannelsByChannelListIdRequest")]
  public partial class GetChannelsByChannelListIdRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for the channels of one channel list, a page at a time.
    /// </summary>
    public GetChannelsByChannelListIdRequest() {}
    
    private string _session_token;
    /// <summary>
    /// The token and the list id are both required, as fields 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _channel_list_id;
    /// <summary>
    /// The channel list id is required and is written even when it is an empty string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"channel_list_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_list_id {
      get { return _channel_list_id; }
      set { _channel_list_id = value; }
    }
    private GPaginatedListQueryParam _param = null;
    /// <summary>
    /// The paging query is field 3 here, because field 2 is taken by the list id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedListQueryParam param {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChannelsByChannelListIdResponse")]
  public partial class GetChannelsByChannelListIdResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying one page of the requested channel list.
    /// </summary>
    public GetChannelsByChannelListIdResponse() {}
    
    private GPaginatedList _item = null;
    /// <summary>
    /// Unlike the other paginated replies here, this list sits in a field named item. Only the
    /// field number 1 matters in the encoding, but code must read item rather than list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedList item {
      get { return _item; }
      set { _item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChannelHistoryRequest")]
  public partial class GetChannelHistoryRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for channel history, a page at a time, optionally narrowed to one channel id.
    /// </summary>
    public GetChannelHistoryRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _channel_id;
    /// <summary>
    /// The channel id is optional. A null backing value means it was never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string channel_id {
      // Reading an unset id returns an empty string, so channel_idSpecified is the only way to
      // tell a missing id from an explicit empty one.
      get { return _channel_id ?? ""; }
      set { _channel_id = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this flag out of XML serialization and property grids;
    /// it is meant only for protobuf code and callers.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channel_idSpecified {
      get { return _channel_id != null; }
      // Setting the flag only acts when it differs from the current state. From null, setting true
      // stores the getter's value, an empty string. From any value, setting false stores null.
      // Setting true while an id such as abc is held changes nothing.
      set { if (value == (_channel_id == null)) _channel_id = value ? this.channel_id : null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerialize plus the member name to decide whether to write the
    /// field. An id that was never set is left out, while an explicit empty string is written.
    /// </summary>
    private bool ShouldSerializechannel_id() { return channel_idSpecified; }
    /// <summary>
    /// Reset plus the member name returns the field to unset by clearing the flag, which stores
    /// null.
    /// </summary>
    private void Resetchannel_id() { channel_idSpecified = false; }

    private GPaginatedListQueryParam _param = null;
    /// <summary>
    /// Optional paging query, written as field 3 only when it is not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedListQueryParam param {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChannelHistoryResponse")]
  public partial class GetChannelHistoryResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying one page of channel history.
    /// </summary>
    public GetChannelHistoryResponse() {}
    
    /// <summary>
    /// Null when the reply has no list, which differs from a list with no items.
    /// </summary>
    private GPaginatedList _list = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedList list {
      get { return _list; }
      set { _list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNewChannelsRequest")]
  public partial class GetNewChannelsRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for new channels, a page at a time; the only inputs are the token and an optional
    /// paging query.
    /// </summary>
    public GetNewChannelsRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// Left null, the request carries no paging query at all.
    /// </summary>
    private GPaginatedListQueryParam _param = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedListQueryParam param {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNewChannelsResponse")]
  public partial class GetNewChannelsResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying one page of new channels.
    /// </summary>
    public GetNewChannelsResponse() {}
    
    /// <summary>
    /// Null when absent from the reply.
    /// </summary>
    private GPaginatedList _list = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedList list {
      get { return _list; }
      set { _list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTopChannelsRequest")]
  public partial class GetTopChannelsRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for top channels, a page at a time, with the same two fields as the new-channels
    /// request.
    /// </summary>
    public GetTopChannelsRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// Optional paging query, field 2.
    /// </summary>
    private GPaginatedListQueryParam _param = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedListQueryParam param {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTopChannelsResponse")]
  public partial class GetTopChannelsResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying one page of top channels.
    /// </summary>
    public GetTopChannelsResponse() {}
    
    /// <summary>
    /// Null when the reply carries no list.
    /// </summary>
    private GPaginatedList _list = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedList list {
      get { return _list; }
      set { _list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFavoritesRequest")]
  public partial class GetFavoritesRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for favorites, a page at a time. It can be narrowed by channel id and like status, and
    /// by any number of likeable types.
    /// </summary>
    public GetFavoritesRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _channel_id;
    /// <summary>
    /// Optional channel id, field 2. It follows the same null-means-unset rule as the other
    /// optional strings, with the flag and ShouldSerialize methods below.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string channel_id {
      get { return _channel_id ?? ""; }
      set { _channel_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channel_idSpecified {
      get { return _channel_id != null; }
      set { if (value == (_channel_id == null)) _channel_id = value ? this.channel_id : null; }
    }
    private bool ShouldSerializechannel_id() { return channel_idSpecified; }
    private void Resetchannel_id() { channel_idSpecified = false; }

    /// <summary>
    /// The like status is kept nullable so that unset can be told apart from a set value.
    /// </summary>
    private GLikeStatus.Enum? _like_status;
    /// <summary>
    /// TwosComplement writes the enum number as a plain varint, the usual protobuf encoding for
    /// enum values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"like_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GLikeStatus.Enum like_status {
      // When unset, reading returns the enum's zero value, which is also what an explicit zero
      // reads as; like_statusSpecified is the only way to tell the two apart.
      get { return _like_status ?? default(GLikeStatus.Enum); }
      set { _like_status = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool like_statusSpecified {
      get { return _like_status != null; }
      // Same toggle as for strings: turning the flag on from unset stores the enum's zero value,
      // and turning it off stores null.
      set { if (value == (_like_status == null)) _like_status = value ? this.like_status : (GLikeStatus.Enum?)null; }
    }
    /// <summary>
    /// An unset status is not written, so the request carries no like-status filter.
    /// </summary>
    private bool ShouldSerializelike_status() { return like_statusSpecified; }
    private void Resetlike_status() { like_statusSpecified = false; }

    /// <summary>
    /// A repeated field backed by a readonly list. There is no setter, callers add entries to it,
    /// it is never null, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GLikeableType.Enum> _likeable_type = new global::System.Collections.Generic.List<GLikeableType.Enum>();
    /// <summary>
    /// Without IsPacked, each entry is written as its own tagged value rather than as one packed
    /// block. Entries keep their list order, and duplicates are sent as they are.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"likeable_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GLikeableType.Enum> likeable_type {
      get { return _likeable_type; }
    }

    /// <summary>
    /// The paging query is field 5, after the two filters.
    /// </summary>
    private GPaginatedListQueryParam _param = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedListQueryParam param {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFavoritesResponse")]
  public partial class GetFavoritesResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying one page of favorites.
    /// </summary>
    public GetFavoritesResponse() {}
    
    /// <summary>
    /// Null when the reply has no list field.
    /// </summary>
    private GPaginatedList _list = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedList list {
      get { return _list; }
      set { _list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChannelByIdRequest")]
  public partial class GetChannelByIdRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for one or more channels by id. It has no paging, and data options choose what extra
    /// data comes back.
    /// </summary>
    public GetChannelByIdRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// Several ids can be sent in one request. Nothing here removes duplicates, so a repeated id is
    /// sent twice.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _channel_id = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Repeated string field 2. An empty list writes nothing, which leaves only the token in the
    /// request.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> channel_id {
      get { return _channel_id; }
    }

    /// <summary>
    /// Repeated enum options, each written as its own varint in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChannelByIdResponse")]
  public partial class GetChannelByIdResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying the channels that were asked for.
    /// </summary>
    public GetChannelByIdResponse() {}
    
    /// <summary>
    /// Channels arrive in the order they were encoded. Nothing here matches them back to the
    /// requested ids, so a caller has to match them by id.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GChannel> _channel = new global::System.Collections.Generic.List<GChannel>();
    /// <summary>
    /// Decoding appends to this existing list rather than replacing it, which is why the list can
    /// be readonly with no setter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GChannel> channel {
      get { return _channel; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChannelsByGenreRequest")]
  public partial class GetChannelsByGenreRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for the channels of one genre, with optional data options.
    /// </summary>
    public GetChannelsByGenreRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _genre_id;
    /// <summary>
    /// The genre id is required field 2. It has no Specified flag or default, so an unset id reads
    /// as null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"genre_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string genre_id {
      get { return _genre_id; }
      set { _genre_id = value; }
    }
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// Data options are field 3 here, after the genre id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChannelsByGenreResponse")]
  public partial class GetChannelsByGenreResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying a genre's channels as a plain list with no paging.
    /// </summary>
    public GetChannelsByGenreResponse() {}
    
    /// <summary>
    /// Empty, never null, when the reply carries no channels.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GChannel> _channel = new global::System.Collections.Generic.List<GChannel>();
    [global::ProtoBuf.ProtoMember(1, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GChannel> channel {
      get { return _channel; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGenresRequest")]
  public partial class GetGenresRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for the genre list; the only inputs are the token and data options.
    /// </summary>
    public GetGenresRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// An empty list sends no options.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGenresResponse")]
  public partial class GetGenresResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying the genres.
    /// </summary>
    public GetGenresResponse() {}
    
    /// <summary>
    /// The list is always present and is filled in wire order while decoding.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GGenre> _genre = new global::System.Collections.Generic.List<GGenre>();
    [global::ProtoBuf.ProtoMember(1, Name=@"genre", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GGenre> genre {
      get { return _genre; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetExclusivitiesRequest")]
  public partial class GetExclusivitiesRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for the exclusivities, with the same token and data-option fields as the genre request.
    /// </summary>
    public GetExclusivitiesRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// Data options, field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetExclusivitiesResponse")]
  public partial class GetExclusivitiesResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying the exclusivities.
    /// </summary>
    public GetExclusivitiesResponse() {}
    
    /// <summary>
    /// Empty when the reply has none.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GExclusivity> _exclusivities = new global::System.Collections.Generic.List<GExclusivity>();
    [global::ProtoBuf.ProtoMember(1, Name=@"exclusivities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GExclusivity> exclusivities {
      get { return _exclusivities; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMixChannelsRequest")]
  public partial class GetMixChannelsRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for the user's mix channels, with the token and data options.
    /// </summary>
    public GetMixChannelsRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// Data options, field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMixChannelsResponse")]
  public partial class GetMixChannelsResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying info on each mix channel.
    /// </summary>
    public GetMixChannelsResponse() {}
    
    /// <summary>
    /// Never null, and filled in the order received.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GMixChannelInfo> _mix_channels = new global::System.Collections.Generic.List<GMixChannelInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mix_channels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GMixChannelInfo> mix_channels {
      get { return _mix_channels; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChannelsForMixChannelIdRequest")]
  public partial class GetChannelsForMixChannelIdRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for the channels that make up one mix.
    /// </summary>
    public GetChannelsForMixChannelIdRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _mix_channel_id;
    /// <summary>
    /// The mix id is required here. The edit request declares its mix id as optional.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"mix_channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mix_channel_id {
      get { return _mix_channel_id; }
      set { _mix_channel_id = value; }
    }
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// Data options, field 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChannelsForMixChannelIdResponse")]
  public partial class GetChannelsForMixChannelIdResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying the channels of the mix.
    /// </summary>
    public GetChannelsForMixChannelIdResponse() {}
    
    /// <summary>
    /// Decoding fills this list, and it stays empty if the mix has no channels in the reply.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GChannel> _channels = new global::System.Collections.Generic.List<GChannel>();
    [global::ProtoBuf.ProtoMember(1, Name=@"channels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GChannel> channels {
      get { return _channels; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateMixChannelRequest")]
  public partial class CreateMixChannelRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks to create a mix from a name and a list of channel ids. The reply returns the new mix's
    /// info.
    /// </summary>
    public CreateMixChannelRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _name;
    /// <summary>
    /// The name is optional. An unset name is not sent, and reading it returns an empty string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      // Turning nameSpecified on from unset stores an empty name, which is then written. Turning
      // it off drops the name from the request.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// The channel ids to mix, in the order added. Nothing here limits how many there are or
    /// removes repeats.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _mixed_channel_ids = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(3, Name=@"mixed_channel_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> mixed_channel_ids {
      get { return _mixed_channel_ids; }
    }

    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// Data options, field 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateMixChannelResponse")]
  public partial class CreateMixChannelResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying the created mix.
    /// </summary>
    public CreateMixChannelResponse() {}
    
    private GMixChannelInfo _mix_channel_info = null;
    /// <summary>
    /// Null when the reply carries no mix info, so callers must check before reading it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mix_channel_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GMixChannelInfo mix_channel_info {
      get { return _mix_channel_info; }
      set { _mix_channel_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EditMixChannelRequest")]
  public partial class EditMixChannelRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks to change a mix. The id, name and channel list are all optional fields.
    /// </summary>
    public EditMixChannelRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _mix_channel_id;
    /// <summary>
    /// The mix id is optional in this contract, unlike in the mix-channels request. An unset id
    /// reads as an empty string and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mix_channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mix_channel_id {
      get { return _mix_channel_id ?? ""; }
      set { _mix_channel_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mix_channel_idSpecified {
      get { return _mix_channel_id != null; }
      // Same rule as the other optional strings: turning the flag on from null stores an empty id,
      // and turning it off clears it.
      set { if (value == (_mix_channel_id == null)) _mix_channel_id = value ? this.mix_channel_id : null; }
    }
    private bool ShouldSerializemix_channel_id() { return mix_channel_idSpecified; }
    private void Resetmix_channel_id() { mix_channel_idSpecified = false; }

    private string _name;
    /// <summary>
    /// The new name is field 3. Left unset, it is not sent at all, which differs from sending an
    /// empty name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      // Turning this flag on when the name is unset stores an empty name, so an empty name would
      // be sent.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private readonly global::System.Collections.Generic.List<string> _mixed_channel_ids = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// The channel list for the mix. An empty list writes nothing, so an unchanged list and an
    /// emptied one encode the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"mixed_channel_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> mixed_channel_ids {
      get { return _mixed_channel_ids; }
    }

    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// Data options, field 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EditMixChannelResponse")]
  public partial class EditMixChannelResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying the mix after the edit.
    /// </summary>
    public EditMixChannelResponse() {}
    
    private GMixChannelInfo _mix_channel_info = null;
    /// <summary>
    /// Null when the reply has no mix info.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mix_channel_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GMixChannelInfo mix_channel_info {
      get { return _mix_channel_info; }
      set { _mix_channel_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SmartTunerChannelsRequest")]
  public partial class SmartTunerChannelsRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for smart tuner channels built from one seed channel.
    /// </summary>
    public SmartTunerChannelsRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _seed_channel_id;
    /// <summary>
    /// The seed channel id is required field 2. An unset id reads as null, since there is no
    /// default here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"seed_channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string seed_channel_id {
      get { return _seed_channel_id; }
      set { _seed_channel_id = value; }
    }
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// Data options, field 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SmartTunerChannelsResponse")]
  public partial class SmartTunerChannelsResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying the smart tuner channels.
    /// </summary>
    public SmartTunerChannelsResponse() {}
    
    /// <summary>
    /// Filled in the order received, and empty when the reply has none.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GChannel> _smart_tuner_channels = new global::System.Collections.Generic.List<GChannel>();
    [global::ProtoBuf.ProtoMember(1, Name=@"smart_tuner_channels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GChannel> smart_tuner_channels {
      get { return _smart_tuner_channels; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GChannelFilterType")]
  public partial class GChannelFilterType : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Wrapper message whose only role is to hold the filter-type enum. It has no fields of its
    /// own, only the extension store.
    /// </summary>
    public GChannelFilterType() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// The enum is nested so that its wire name is scoped under the wrapper. Callers refer to it as
    /// GChannelFilterType.Enum.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum {
      /// <summary>
      /// ALL_CHANNELS is 0, so default(GChannelFilterType.Enum) is ALL_CHANNELS. An unset filter
      /// type therefore reads back as ALL_CHANNELS.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ALL_CHANNELS", Value=0)]
      ALL_CHANNELS = 0,
      /// <summary>
      /// Each ProtoEnum Value is the number written on the wire. Renaming a member keeps
      /// compatibility, but changing a Value does not.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"STANDARD", Value=1)]
      STANDARD = 1,
      /// <summary>
      /// Value 2 on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PREMIUM", Value=2)]
      PREMIUM = 2,
      /// <summary>
      /// Value 3 on the wire. Numbers outside 0 to 3 have no named member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SPECIALIZED", Value=3)]
      SPECIALIZED = 3
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCategoryTagsRequest")]
  public partial class GetCategoryTagsRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for the tag categories, with the currently chosen tags, optional pruning of empty
    /// categories, and an optional channel filter type.
    /// </summary>
    public GetCategoryTagsRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// Stored as nullable so that an unset flag is not written and reads back as false.
    /// </summary>
    private bool? _prune_empty_categories;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"prune_empty_categories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool prune_empty_categories {
      get { return _prune_empty_categories ?? default(bool); }
      set { _prune_empty_categories = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool prune_empty_categoriesSpecified {
      get { return _prune_empty_categories != null; }
      // Turning the flag on from unset stores false, so false is then sent explicitly. Turning it
      // off returns it to unset.
      set { if (value == (_prune_empty_categories == null)) _prune_empty_categories = value ? this.prune_empty_categories : (bool?)null; }
    }
    private bool ShouldSerializeprune_empty_categories() { return prune_empty_categoriesSpecified; }
    private void Resetprune_empty_categories() { prune_empty_categoriesSpecified = false; }

    /// <summary>
    /// The tags already chosen, as repeated string field 3. Empty means none are chosen.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _current_selected_tag_id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(3, Name=@"current_selected_tag_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> current_selected_tag_id {
      get { return _current_selected_tag_id; }
    }

    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// Data options, field 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    /// <summary>
    /// The optional filter type is field 5, written as an enum varint only when set.
    /// </summary>
    private GChannelFilterType.Enum? _type;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GChannelFilterType.Enum type {
      // Unset reads as ALL_CHANNELS, the enum's zero member.
      get { return _type ?? default(GChannelFilterType.Enum); }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified {
      get { return _type != null; }
      // Turning this flag on from unset stores ALL_CHANNELS, so that value is then sent
      // explicitly.
      set { if (value == (_type == null)) _type = value ? this.type : (GChannelFilterType.Enum?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCategoryTagsResponse")]
  public partial class GetCategoryTagsResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying the categories, and whether more tags may be picked.
    /// </summary>
    public GetCategoryTagsResponse() {}
    
    /// <summary>
    /// Nullable, so that absent can be told apart from false.
    /// </summary>
    private bool? _can_select_more_tag;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"can_select_more_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool can_select_more_tag {
      // An absent flag reads as false, the same as an explicit false; can_select_more_tagSpecified
      // tells them apart.
      get { return _can_select_more_tag ?? default(bool); }
      set { _can_select_more_tag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool can_select_more_tagSpecified {
      get { return _can_select_more_tag != null; }
      // Turning the flag on from unset stores false, and turning it off returns it to unset.
      set { if (value == (_can_select_more_tag == null)) _can_select_more_tag = value ? this.can_select_more_tag : (bool?)null; }
    }
    private bool ShouldSerializecan_select_more_tag() { return can_select_more_tagSpecified; }
    private void Resetcan_select_more_tag() { can_select_more_tagSpecified = false; }

    /// <summary>
    /// Categories in wire order; empty, not null, when the reply has none.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GVibeCategory> _category = new global::System.Collections.Generic.List<GVibeCategory>();
    [global::ProtoBuf.ProtoMember(2, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GVibeCategory> category {
      get { return _category; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChannelsByTagsRequest")]
  public partial class GetChannelsByTagsRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for channels that match a set of tags. It can be narrowed by filter type, paged, and
    /// can ask for suggested channels too.
    /// </summary>
    public GetChannelsByTagsRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _tag_id = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// The tag ids, repeated field 2. An empty list sends no tags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"tag_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> tag_id {
      get { return _tag_id; }
    }

    private GChannelFilterType.Enum? _type;
    /// <summary>
    /// Optional filter type, field 3; unset reads as ALL_CHANNELS.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GChannelFilterType.Enum type {
      get { return _type ?? default(GChannelFilterType.Enum); }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified {
      get { return _type != null; }
      // Turning this flag on from unset stores ALL_CHANNELS, which is then sent explicitly.
      set { if (value == (_type == null)) _type = value ? this.type : (GChannelFilterType.Enum?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    private GPaginatedListQueryParam _param = null;
    /// <summary>
    /// Optional paging query, field 4. It stays null and is left out unless set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedListQueryParam param {
      get { return _param; }
      set { _param = value; }
    }
    /// <summary>
    /// Nullable flag, field 5.
    /// </summary>
    private bool? _add_suggestion_channels;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"add_suggestion_channels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool add_suggestion_channels {
      // Unset reads as false, but it is left out of the request rather than sent as false.
      // add_suggestion_channelsSpecified tells the two apart.
      get { return _add_suggestion_channels ?? default(bool); }
      set { _add_suggestion_channels = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool add_suggestion_channelsSpecified {
      get { return _add_suggestion_channels != null; }
      // Turning this flag on from unset stores false, so false is then sent explicitly.
      set { if (value == (_add_suggestion_channels == null)) _add_suggestion_channels = value ? this.add_suggestion_channels : (bool?)null; }
    }
    private bool ShouldSerializeadd_suggestion_channels() { return add_suggestion_channelsSpecified; }
    private void Resetadd_suggestion_channels() { add_suggestion_channelsSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetDeviceTransferChannelIdTokenRequest")]
  public partial class GetDeviceTransferChannelIdTokenRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks for a token for transferring a channel id to another device; the session token is its
    /// only input.
    /// </summary>
    public GetDeviceTransferChannelIdTokenRequest() {}
    
    private string _session_token;
    /// <summary>
    /// Required session token, field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetDeviceTransferChannelIdTokenResponse")]
  public partial class GetDeviceTransferChannelIdTokenResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Reply carrying the transfer token.
    /// </summary>
    public GetDeviceTransferChannelIdTokenResponse() {}
    
    private string _token;
    /// <summary>
    /// The token is optional field 1, with a null backing value when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string token {
      // An absent token reads as an empty string, so check tokenSpecified before treating an empty
      // string as a real token.
      get { return _token ?? ""; }
      set { _token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tokenSpecified {
      get { return _token != null; }
      // Turning the flag on from unset stores an empty token, and turning it off clears it back to
      // null.
      set { if (value == (_token == null)) _token = value ? this.token : null; }
    }
    /// <summary>
    /// Only a token that is set gets written when this message is encoded.
    /// </summary>
    private bool ShouldSerializetoken() { return tokenSpecified; }
    private void Resettoken() { tokenSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
