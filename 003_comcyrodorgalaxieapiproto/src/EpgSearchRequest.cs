/*
 * Protobuf search request with four required members, request context, search terms, channel id
 * and start date, and two optional strings, end date and genre. Required members are plain fields
 * that read as null when unset; the optional ones read as "" when unset and carry a Specified flag
 * plus ShouldSerialize/Reset hooks that protobuf-net uses to skip them.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EpgSearchRequest")]
    public class EpgSearchRequest : global::ProtoBuf.IExtensible
    {
        public EpgSearchRequest() {}
        
        private GRequestContext _request_context;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GRequestContext request_context
        {
            get { return _request_context; }
            set { _request_context = value; }
        }
        /// <summary>
        /// Required search text; nothing here trims, splits or checks it.
        /// </summary>
        private string _terms;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"terms", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string terms
        {
            get { return _terms; }
            set { _terms = value; }
        }
        private string _channel_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string channel_id
        {
            get { return _channel_id; }
            set { _channel_id = value; }
        }
        /// <summary>
        /// Required start date held as a string; the end date is optional, so a request may give
        /// only a start.
        /// </summary>
        private string _from_date;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"from_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string from_date
        {
            get { return _from_date; }
            set { _from_date = value; }
        }
        private string _to_date;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"to_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string to_date
        {
            get { return _to_date ?? ""; }
            set { _to_date = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool to_dateSpecified
        {
          // Changes state only on a real change: true on null stores "", false on a set value
          // stores null.
          get { return _to_date != null; }
          set { if (value == (_to_date == null)) _to_date = value ? this.to_date : (string)null; }
        }
        /// <summary>
        /// Called by protobuf-net by name; an unset to_date is left off the wire.
        /// </summary>
        private bool ShouldSerializeto_date() { return to_dateSpecified; }
        private void Resetto_date() { to_dateSpecified = false; }
		
        /// <summary>
        /// Optional tag 6; "" from the getter may mean unset, so check genreSpecified.
        /// </summary>
        private string _genre;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"genre", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string genre
        {
            get { return _genre ?? ""; }
            set { _genre = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool genreSpecified
        {
          get { return _genre != null; }
          set { if (value == (_genre == null)) _genre = value ? this.genre : (string)null; }
        }
        private bool ShouldSerializegenre() { return genreSpecified; }
        private void Resetgenre() { genreSpecified = false; }
		
        /// <summary>
        /// Storage for fields with tags not declared here, created only on request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
