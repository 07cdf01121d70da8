/*
 * Declares protobuf-net message contracts for request and response pairs that read or delete a
 * profile's tune history, covering video playlist history, general history and history detail
 * entries. Each request puts the session token at required tag 1. The read requests add a
 * GPaginatedListQueryParam, and their responses return one GPaginatedList. The delete requests
 * take an optional profile_version_id, and their responses return a required success flag. The
 * optional unique_tunes flag keeps a nullable backing field with Specified, ShouldSerialize and
 * Reset members, so an unset flag and an explicit false travel differently.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetProfileVideoPlaylistTuneHistoryRequest")]
    public class GetProfileVideoPlaylistTuneHistoryRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        private GPaginatedListQueryParam _param;
        /// <summary>
        /// Null means no profile version was given; a null reference is not written, so tag 3 is
        /// then absent from the message.
        /// </summary>
        private com.cyrodor.galaxie.api.proto.GProfileVersionId _profile_version_id = null;
        /// <summary>
        /// Nullable so there are three states: null (not set, omitted from output), false and true
        /// (both written). The public getter hides this, so callers read presence through
        /// unique_tunesSpecified.
        /// </summary>
        private bool? _unique_tunes;
        /// <summary>
        /// protobuf-net matches fields by these tag numbers rather than by property names, so
        /// renumbering any ProtoMember in this file breaks compatibility with peers built from the
        /// same message definitions.
        /// </summary>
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

        

        /// <summary>
        /// DefaultValue(null) agrees with the field initializer; leaving this member null sends a
        /// request without tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GProfileVersionId profile_version_id
        {
            get { return _profile_version_id; }
            set { _profile_version_id = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"unique_tunes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool unique_tunes
        {
            // Returns false both for an unset flag and for an explicit false, so reading false
            // alone does not show whether the sender included the field.
            get { return _unique_tunes ?? default(bool); }
            set { _unique_tunes = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool unique_tunesSpecified
        {
          get { return _unique_tunes != null; }
          set 
          {
              // Acts only when asked for the opposite of the current state. Setting true while the
              // field is null stores the getter's default false, so the flag becomes present and
              // serializes as false. Setting false while a value is held clears it to null. Any
              // other call leaves it unchanged.
              if (value == (_unique_tunes == null))
                  _unique_tunes = value ? unique_tunes : (bool?)null;
          }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize members by naming convention: tag 4 is written only
        /// when a value has been assigned, so an explicit false is sent and an untouched flag is
        /// not.
        /// </summary>
        private bool ShouldSerializeunique_tunes() { return unique_tunesSpecified; }
        /// <summary>
        /// Reset by the same convention, returning the flag to the unset null state.
        /// </summary>
        private void Resetunique_tunes() { unique_tunesSpecified = false; }

        /// <summary>
        /// Store for fields read from the wire that this contract does not map, kept so they can be
        /// written out again; it stays null until first needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to protobuf-net, which creates the store only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetProfileVideoPlaylistTuneHistoryResponse")]
    public class GetProfileVideoPlaylistTuneHistoryResponse : global::ProtoBuf.IExtensible
    {
        private GPaginatedList _list;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GPaginatedList list
        {
            get { return _list; }
            set { _list = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteProfileVideoPlaylistTuneHistoryRequest")]
    public class DeleteProfileVideoPlaylistTuneHistoryRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        private GProfileVersionId _profile_version_id = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }


        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GProfileVersionId profile_version_id
        {
            get { return _profile_version_id; }
            set { _profile_version_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteProfileVideoPlaylistTuneHistoryResponse")]
    public class DeleteProfileVideoPlaylistTuneHistoryResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so it is written even when false.
        /// </summary>
        private bool _success;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Its tags run 1, 3 and 4. Those numbers are what the peer decodes, so they must stay as they
    /// are even though 2 is not used here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetProfileTuneHistoryDetailRequest")]
    public class GetProfileTuneHistoryDetailRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        private string _tune_event_detail_uniqueId;
        private GPaginatedListQueryParam _param;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }

        /// <summary>
        /// Required tag 3 naming the detail entry whose items are paged through by param at tag 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tune_event_detail_uniqueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string tune_event_detail_uniqueId
        {
            get { return _tune_event_detail_uniqueId; }
            set { _tune_event_detail_uniqueId = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GPaginatedListQueryParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetProfileTuneHistoryDetailResponse")]
    public class GetProfileTuneHistoryDetailResponse : global::ProtoBuf.IExtensible
    {
        private GPaginatedList _list;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GPaginatedList list
        {
            get { return _list; }
            set { _list = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteProfileTuneHistoryRequest")]
    public class DeleteProfileTuneHistoryRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        private GProfileVersionId _profile_version_id = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }


        /// <summary>
        /// Same optional shape as in the video playlist delete request: leaving it null omits tag 2
        /// entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GProfileVersionId profile_version_id
        {
            get { return _profile_version_id; }
            set { _profile_version_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteProfileTuneHistoryResponse")]
    public class DeleteProfileTuneHistoryResponse : global::ProtoBuf.IExtensible
    {
        private bool _success;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
