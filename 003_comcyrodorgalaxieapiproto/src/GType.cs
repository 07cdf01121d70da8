/*
 * Declares shared protocol buffer contracts: enum wrappers for time units, accessor kinds and
 * repeat modes, plus two small messages. GDuration pairs an int with a GTimeUnit.Enum, making that
 * enum the one wrapper here that another contract in this file uses directly. GKeyValue holds two
 * required strings. Both messages store their fields plainly, without presence flags, so an unset
 * field reads as 0, MILLISECONDS or null.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.cyrodor.galaxie.api.proto
{

  /// <summary>
  /// Like the other wrappers here, the class has no fields; its enum is the type GDuration.unit
  /// stores.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GTimeUnit")]
  [global::System.Serializable]
  public class GTimeUnit : global::ProtoBuf.IExtensible
  {
    public GTimeUnit() {}
    
    /// <summary>
    /// Values rise with unit length, from MILLISECONDS = 0 to YEARS = 7. MONTH and YEARS have no
    /// fixed length, so they cannot be turned into a fixed number of milliseconds.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MILLISECONDS", Value=0)]
      MILLISECONDS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SECONDS", Value=1)]
      SECONDS = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MINUTES", Value=2)]
      MINUTES = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HOURS", Value=3)]
      HOURS = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DAYS", Value=4)]
      DAYS = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WEEKS", Value=5)]
      WEEKS = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MONTH", Value=6)]
      MONTH = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"YEARS", Value=7)]
      YEARS = 7
    }
  
    /// <summary>
    /// Keeps fields this contract doesn't declare, created only on request through
    /// Extensible.GetExtensionObject.
    /// </summary>
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"GAccessorType")]
  [global::System.Serializable]
  public class GAccessorType : global::ProtoBuf.IExtensible
  {
    public GAccessorType() {}
    
    /// <summary>
    /// Eight members numbered 0 to 7 with no gaps. The enum has no Flags attribute, so each member
    /// is a single value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"LINEAR", Value=0)]
      LINEAR = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PSEUDO_STREAMER", Value=1)]
      PSEUDO_STREAMER = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SMART", Value=2)]
      SMART = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SMART_LINEAR_SKIPPED", Value=3)]
      SMART_LINEAR_SKIPPED = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MIX", Value=4)]
      MIX = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"META", Value=5)]
      META = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SMART_MIX", Value=6)]
      SMART_MIX = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SMART_META", Value=7)]
      SMART_META = 7
    }
  
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GPlaylistRepeatType")]
  [global::System.Serializable]
  public class GPlaylistRepeatType : global::ProtoBuf.IExtensible
  {
    public GPlaylistRepeatType() {}
    
    /// <summary>
    /// OFF is 0, so the C# default of this enum is OFF.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"OFF", Value=0)]
      OFF = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ONE", Value=1)]
      ONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ALL", Value=2)]
      ALL = 2
    }
  
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GDuration")]
  [global::System.Serializable]
  public class GDuration : global::ProtoBuf.IExtensible
  {
    public GDuration() {}
    
    /// <summary>
    /// Required and signed. TwosComplement writes a plain varint, so a negative amount such as -1
    /// takes ten bytes on the wire, while 90 takes one.
    /// </summary>
    private int _amount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    
    /// <summary>
    /// Defaults to MILLISECONDS (0) until set. With amount 90 and unit SECONDS, the message holds
    /// just those two numbers; no conversion between units happens in this type.
    /// </summary>
    private GTimeUnit.Enum _unit;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GTimeUnit.Enum unit
    {
      get { return _unit; }
      set { _unit = value; }
    }
    
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"GKeyValue")]
  [global::System.Serializable]
  public class GKeyValue : global::ProtoBuf.IExtensible
  {
    public GKeyValue() {}
    
    private string _key;
    /// <summary>
    /// Both strings are required and have no fallback, so key and key_value read as null until
    /// assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    
    /// <summary>
    /// Stored at tag 3, not 2, and no member uses tag 2. The tag, not the property name, identifies
    /// the field on the wire, so it must not change.
    /// </summary>
    private string _key_value;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"key_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key_value
    {
      get { return _key_value; }
      set { _key_value = value; }
    }
    
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
