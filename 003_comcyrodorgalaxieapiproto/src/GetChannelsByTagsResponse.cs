/*
 * Holds the reply to a search for channels by tags, as a protobuf-net contract with a required
 * paginated list at field 1, a required bool at field 2 and an optional count at field 3. The
 * count keeps a nullable backing field, so "absent" and "zero" can be told apart, and three
 * members (the Specified flag, ShouldSerialize and Reset) all read or clear that one field.
 */
namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChannelsByTagsResponse")]
  public class GetChannelsByTagsResponse : global::ProtoBuf.IExtensible {
    private GPaginatedList _list;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedList list{
      get {return _list;}
      set {_list = value;}
    }

    /// <summary>
    /// Required, so protobuf-net writes field 2 on every serialization, even when the value is
    /// false.
    /// </summary>
    private bool _can_select_more_tag;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"can_select_more_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool can_select_more_tag{
      get {return _can_select_more_tag;}
      set {_can_select_more_tag = value;}
    }

    private int? _perfect_match_count;
    /// <summary>
    /// TwosComplement writes the value as a plain varint: small positive counts take one byte,
    /// while any negative count takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"perfect_match_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int perfect_match_count {
      get { return _perfect_match_count ?? default(int); }
      set { _perfect_match_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool perfect_match_countSpecified {
      get { return _perfect_match_count != null; }
      // Only flips state when it would change: with the count unset, setting true stores 0, so the
      // field is then sent as 0; with 7 stored, setting false discards the 7.
      set { if (value == (_perfect_match_count == null)) _perfect_match_count = value ? this.perfect_match_count : (int?)null; }
    }
    private bool ShouldSerializeperfect_match_count() { return perfect_match_countSpecified; }
    private void Resetperfect_match_count() { perfect_match_countSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
