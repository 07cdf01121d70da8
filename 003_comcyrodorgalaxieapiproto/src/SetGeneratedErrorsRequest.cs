/*
 * Defines a request message with a required device_id string and a repeated list of GErrorStrategy
 * entries. Each entry names one GErrorGeneratedType.Enum code and an optional occurrence count.
 * The list property has no setter, so callers and the deserializer add entries to the list the
 * instance already owns.
 */
namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetGeneratedErrorsRequest")]
  public class SetGeneratedErrorsRequest : global::ProtoBuf.IExtensible
  {
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id; }
      set { _device_id = value; }
    }
    /// <summary>
    /// Readonly and created with the instance, so error_strategy is never null. An empty list
    /// writes no tag 2 entries, and each element is written as its own length-delimited tag 2
    /// record in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GErrorStrategy> _error_strategy = new global::System.Collections.Generic.List<GErrorStrategy>();
    [global::ProtoBuf.ProtoMember(2, Name=@"error_strategy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GErrorStrategy> error_strategy
    {
      get { return _error_strategy; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GErrorStrategy")]
    public class GErrorStrategy : global::ProtoBuf.IExtensible
    {
      private GErrorGeneratedType.Enum _error_generated_type;
      /// <summary>
      /// Required, so the code is always written, even when it is 0, which is
      /// GETNEXTSONGS_AUDIO_MESSAGE_CORRUPTED_FILE.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_generated_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public GErrorGeneratedType.Enum error_generated_type
      {
        get { return _error_generated_type; }
        set { _error_generated_type = value; }
      }

      private int? _occurrence;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"occurrence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int occurrence
      {
        // Unlike the counts in the delete response, an unset occurrence reads as 1, not 0.
        get { return _occurrence ?? 1; }
        set { _occurrence = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool occurrenceSpecified
      {
        get { return _occurrence != null; }
        set
        {
          // Setting occurrenceSpecified to true on an unset entry stores the getter's default, so
          // the value becomes 1. Setting it to false clears any stored value.
          if (value == (_occurrence == null)) _occurrence = value ? occurrence : (int?)null;
        }
      }
      private bool ShouldSerializeoccurrence() { return occurrenceSpecified; }
      private void Resetoccurrence() { occurrenceSpecified = false; }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
