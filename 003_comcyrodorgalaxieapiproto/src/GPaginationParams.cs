/*
 * Carries an optional page size and page index for a paginated list. Each value is held as a
 * nullable int whose getter substitutes a default when it is null. The Specified, ShouldSerialize
 * and Reset members let protobuf-net write only the values that were assigned.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"GPaginationParams")]
  public class GPaginationParams : IExtensible
  {
    private int? _page_size;
    private int? _page_index;
    private IExtension extensionObject;

    /// <summary>
    /// While unset, page_size reads as 10 but is not written. Setting page_sizeSpecified to true on
    /// a new instance stores that 10, and field 1 is then sent as a fixed 32-bit value.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"page_size", DataFormat = DataFormat.FixedSize)]
    public int page_size
    {
      get { return _page_size ?? 10; }
      set { _page_size = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool page_sizeSpecified { get => _page_size != null; set { if (value == (_page_size == null)) _page_size = value ? page_size : (int?)null; } }
    private bool ShouldSerializepage_size() { return page_sizeSpecified; }
    private void Resetpage_size() { page_sizeSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name=@"page_index", DataFormat = DataFormat.FixedSize)]
    public int page_index
    {
      get { return _page_index ?? default(int); }
      set { _page_index = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool page_indexSpecified { get => _page_index != null; set { if (value == (_page_index == null)) _page_index = value ? page_index : (int?)null; } }
    private bool ShouldSerializepage_index() { return page_indexSpecified; }
    private void Resetpage_index() { page_indexSpecified = false; }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
