/*
 * Holds eight integer counts as one protobuf message that protobuf-net reads and writes. Tags 1 to
 * 4 are required ints. Tags 5 to 8 are optional ints, each kept in a nullable field so that an
 * absent count can be told apart from an explicit zero. For each optional count, the value
 * property, its Specified flag and its private ShouldSerialize and Reset methods all read or write
 * that one nullable field, so changing any of them changes what the others report. Fields that
 * arrive on the wire but are not declared here are kept in the extension store.
 */
namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteUserInformationResponse")]
  public class DeleteUserInformationResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Plain int store. A required count has no unset state, so a fresh instance holds 0 and that 0
    /// is what gets written.
    /// </summary>
    private int _nb_legacy_user_deleted;
    /// <summary>
    /// IsRequired makes protobuf-net write tag 1 even when the value is 0. TwosComplement encodes
    /// it as an ordinary varint, so a negative count costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nb_legacy_user_deleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nb_legacy_user_deleted
    {
      get { return _nb_legacy_user_deleted; }
      set { _nb_legacy_user_deleted = value; }
    }

    /// <summary>
    /// Tags 2 to 4 follow the same required pattern. Fields are matched by tag number, not by
    /// property name, so these numbers must stay as they are.
    /// </summary>
    private int _nb_legacy_order_paymentDeleted;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nb_legacy_order_paymentDeleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nb_legacy_order_paymentDeleted
    {
      get { return _nb_legacy_order_paymentDeleted; }
      set { _nb_legacy_order_paymentDeleted = value; }
    }

    private int _nb_legacy_order_deleted;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nb_legacy_order_deleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nb_legacy_order_deleted
    {
      get { return _nb_legacy_order_deleted; }
      set { _nb_legacy_order_deleted = value; }
    }

    private int _nb_legacy_karaoke_product_registration_deleted;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nb_legacy_karaoke_product_registration_deleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nb_legacy_karaoke_product_registration_deleted
    {
      get { return _nb_legacy_karaoke_product_registration_deleted; }
      set { _nb_legacy_karaoke_product_registration_deleted = value; }
    }

    /// <summary>
    /// Nullable store for optional tag 5. Null means nothing was assigned or read, which is a
    /// different state from an explicit 0.
    /// </summary>
    private int? _nb_identities_deleted;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nb_identities_deleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nb_identities_deleted
    {
      // An unset count reads as 0, so a caller that must know whether the count was sent has to
      // check nb_identities_deletedSpecified instead.
      get { return _nb_identities_deleted ?? default(int); }
      set { _nb_identities_deleted = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nb_identities_deletedSpecified
    {
      get { return _nb_identities_deleted != null; }
      set
      {
        // Acts only when the requested state differs from the current one. If the field is null,
        // setting true stores the getter's default 0. If it holds 7, setting false clears it to
        // null, and setting true leaves 7 alone.
        if (value == (_nb_identities_deleted == null)) _nb_identities_deleted = value ? nb_identities_deleted : (int?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds this by naming convention and writes tag 5 only when it returns true, so
    /// an unassigned count is left off the message.
    /// </summary>
    private bool ShouldSerializenb_identities_deleted() { return nb_identities_deletedSpecified; }
    /// <summary>
    /// Found by the same convention; it returns the count to the unset state through the Specified
    /// setter.
    /// </summary>
    private void Resetnb_identities_deleted() { nb_identities_deletedSpecified = false; }

    /// <summary>
    /// Tags 6, 7 and 8 repeat the optional pattern of tag 5, each with its own nullable store,
    /// Specified flag and ShouldSerialize and Reset pair.
    /// </summary>
    private int? _nb_profiles_deleted;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nb_profiles_deleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nb_profiles_deleted
    {
      get { return _nb_profiles_deleted ?? default(int); }
      set { _nb_profiles_deleted = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nb_profiles_deletedSpecified
    {
      get { return _nb_profiles_deleted != null; }
      set
      {
        if (value == (_nb_profiles_deleted == null)) _nb_profiles_deleted = value ? nb_profiles_deleted : (int?)null;
      }
    }
    private bool ShouldSerializenb_profiles_deleted() { return nb_profiles_deletedSpecified; }
    private void Resetnb_profiles_deleted() { nb_profiles_deletedSpecified = false; }

    private int? _nb_subscription_deleted;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nb_subscription_deleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nb_subscription_deleted
    {
      get { return _nb_subscription_deleted ?? default(int); }
      set { _nb_subscription_deleted = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nb_subscription_deletedSpecified
    {
      get { return _nb_subscription_deleted != null; }
      set
      {
        if (value == (_nb_subscription_deleted == null)) _nb_subscription_deleted = value ? nb_subscription_deleted : (int?)null;
      }
    }
    private bool ShouldSerializenb_subscription_deleted() { return nb_subscription_deletedSpecified; }
    private void Resetnb_subscription_deleted() { nb_subscription_deletedSpecified = false; }

    private int? _nb_store_purchase_deleted;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nb_store_purchase_deleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nb_store_purchase_deleted
    {
      get { return _nb_store_purchase_deleted ?? default(int); }
      set { _nb_store_purchase_deleted = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nb_store_purchase_deletedSpecified
    {
      get { return _nb_store_purchase_deleted != null; }
      set
      {
        if (value == (_nb_store_purchase_deleted == null)) _nb_store_purchase_deleted = value ? nb_store_purchase_deleted : (int?)null;
      }
    }
    private bool ShouldSerializenb_store_purchase_deleted() { return nb_store_purchase_deletedSpecified; }
    private void Resetnb_store_purchase_deleted() { nb_store_purchase_deletedSpecified = false; }

    /// <summary>
    /// Lazily created store for fields read from the wire that this class does not declare, so they
    /// can be written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passes the field by reference so protobuf-net can create the store on first use when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
