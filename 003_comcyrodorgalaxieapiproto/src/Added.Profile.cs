// Profiles of an account.
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetProfileListRequest")]
  public partial class GetProfileListRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds the session token and the wanted data options for listing profiles. protobuf-net
    /// builds instances through this parameterless constructor when reading, so every field starts
    /// at its initializer: the token is null and the options list is empty but never null.
    /// </summary>
    public GetProfileListRequest() {}
    
    private string _session_token;
    /// <summary>
    /// Field 1 is marked required, so protobuf-net writes it on every serialization instead of
    /// skipping it at its default. Unlike the optional strings in this file it has no Specified
    /// pair, and the getter returns the raw field, which is null until set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// The list is created once and has no setter, so callers add options to it rather than replace
    /// it. On read, protobuf-net appends decoded values to this same list, so merging into an
    /// instance that already holds options keeps the old entries and can repeat them. The writer
    /// emits one field-2 varint per element, and an empty list puts nothing on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    /// <summary>
    /// Stores fields whose numbers this class does not declare, so a message that is read and
    /// written again keeps them. GetExtensionObject creates the store only when createIfMissing is
    /// true, so a message that never met an unknown field leaves this null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetProfileListResponse")]
  public partial class GetProfileListResponse : global::ProtoBuf.IExtensible {
    public GetProfileListResponse() {}
    
    private GProfileList _profile_list = null;
    /// <summary>
    /// Optional sub-message: a null reference writes nothing for field 1. A reader therefore gets
    /// null whenever the sender left the field out, and callers must check for null before walking
    /// the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProfileList profile_list {
      get { return _profile_list; }
      set { _profile_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateProfileRequest")]
  public partial class CreateProfileRequest : global::ProtoBuf.IExtensible {
    public CreateProfileRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _name;
    /// <summary>
    /// A null _name means the field is absent. The getter hides that by returning "", so reading
    /// name cannot tell "not sent" from "sent empty", but nameSpecified can.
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
      // Worked trace of the setter. On a fresh request, nameSpecified = true finds _name null, so
      // true == true holds and _name becomes this.name, which is "", making an empty name present.
      // Setting it true again when name is "Kids" fails the test and keeps "Kids". Setting it
      // false when a value exists stores null, and setting it false when _name is already null
      // does nothing.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    /// <summary>
    /// protobuf-net asks this method before writing the member, so nothing goes out for field 2
    /// while _name is null. The component-model serializers recognise the same naming pattern.
    /// </summary>
    private bool ShouldSerializename() { return nameSpecified; }
    /// <summary>
    /// Reset&lt;member&gt; is the hook System.ComponentModel calls to restore a property to its
    /// default. Here it returns name to the absent state, the same as assigning null.
    /// </summary>
    private void Resetname() { nameSpecified = false; }

    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// Field numbers are scoped to each message, so data_option is 3 here because name took 2. A
    /// peer must use this number for this message type, not the number from GetProfileListRequest.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateProfileResponse")]
  public partial class CreateProfileResponse : global::ProtoBuf.IExtensible {
    public CreateProfileResponse() {}
    
    private GProfileList _profile_list = null;
    /// <summary>
    /// Same type and field number as in GetProfileListResponse, so code that reads a profile
    /// listing can read this reply the same way, checking for null first.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProfileList profile_list {
      get { return _profile_list; }
      set { _profile_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteProfileRequest")]
  public partial class DeleteProfileRequest : global::ProtoBuf.IExtensible {
    public DeleteProfileRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// A null version id writes nothing for field 2. Because the field is optional, the message
    /// still serializes with only the token and any options.
    /// </summary>
    private GProfileVersionId _profile_version_id = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProfileVersionId profile_version_id {
      get { return _profile_version_id; }
      set { _profile_version_id = value; }
    }
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteProfileResponse")]
  public partial class DeleteProfileResponse : global::ProtoBuf.IExtensible {
    public DeleteProfileResponse() {}
    
    private GSession _session = null;
    /// <summary>
    /// The reply carries a GSession rather than a profile list, and it is null whenever the field
    /// was absent on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GSession session {
      get { return _session; }
      set { _session = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SwitchProfileRequest")]
  public partial class SwitchProfileRequest : global::ProtoBuf.IExtensible {
    public SwitchProfileRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private GProfileVersionId _profile_version_id = null;
    /// <summary>
    /// Same layout as DeleteProfileRequest: token at 1, version id at 2 and options at 3. The two
    /// messages differ only in their contract name, not in their wire shape.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProfileVersionId profile_version_id {
      get { return _profile_version_id; }
      set { _profile_version_id = value; }
    }
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SwitchProfileResponse")]
  public partial class SwitchProfileResponse : global::ProtoBuf.IExtensible {
    public SwitchProfileResponse() {}
    
    private GSession _session = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GSession session {
      get { return _session; }
      set { _session = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SelectPermanentProfileRequest")]
  public partial class SelectPermanentProfileRequest : global::ProtoBuf.IExtensible {
    public SelectPermanentProfileRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private GProfileVersionId _profile_version_id = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProfileVersionId profile_version_id {
      get { return _profile_version_id; }
      set { _profile_version_id = value; }
    }
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SelectPermanentProfileResponse")]
  public partial class SelectPermanentProfileResponse : global::ProtoBuf.IExtensible {
    public SelectPermanentProfileResponse() {}
    
    private GSession _session = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GSession session {
      get { return _session; }
      set { _session = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResetProfileRequest")]
  public partial class ResetProfileRequest : global::ProtoBuf.IExtensible {
    public ResetProfileRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private GProfileVersionId _profile_version_id = null;
    /// <summary>
    /// ResetProfileRequest and SelectPermanentProfileRequest use the same token, version id and
    /// options layout under numbers 1 to 3, with the same null-means-absent rule for the version
    /// id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProfileVersionId profile_version_id {
      get { return _profile_version_id; }
      set { _profile_version_id = value; }
    }
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResetProfileResponse")]
  public partial class ResetProfileResponse : global::ProtoBuf.IExtensible {
    public ResetProfileResponse() {}
    
    private GSession _session = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GSession session {
      get { return _session; }
      set { _session = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateProfileRequest")]
  public partial class UpdateProfileRequest : global::ProtoBuf.IExtensible {
    public UpdateProfileRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private GProfileVersionId _profile_version_id = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProfileVersionId profile_version_id {
      get { return _profile_version_id; }
      set { _profile_version_id = value; }
    }
    private string _name;
    /// <summary>
    /// In this message name moves to field 3 because profile_version_id occupies 2. Its
    /// absent-versus-empty handling is the same as in CreateProfileRequest.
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
      // Clearing goes through the same test. With name set to "Home", nameSpecified = false sees
      // false == false and stores null; name then reads as "" and is left off the wire.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// Each GKeyValue goes out as its own length-delimited field-4 entry, in list order. Nothing
    /// here stops two entries with the same key, and reading into an instance that already has
    /// entries appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GKeyValue> _user_setting = new global::System.Collections.Generic.List<GKeyValue>();
    [global::ProtoBuf.ProtoMember(4, Name=@"user_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GKeyValue> user_setting {
      get { return _user_setting; }
    }

    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// data_option sits at field 5 in this message, after the settings list, so its number differs
    /// from the other requests in this file and cannot be reused from them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateProfileResponse")]
  public partial class UpdateProfileResponse : global::ProtoBuf.IExtensible {
    public UpdateProfileResponse() {}
    
    private GProfile _profile = null;
    /// <summary>
    /// The update reply returns a single GProfile rather than a profile list. It is null when field
    /// 1 was not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProfile profile {
      get { return _profile; }
      set { _profile = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
