/*
 * Holds a required GImage and its display settings: an hour interval, an app-open count, a close
 * delay in milliseconds and optional button styling, all in one protobuf-net message. The image is
 * a plain reference that stays null until assigned. The three int settings use nullable backing
 * fields with Specified flags and ShouldSerialize and Reset members, so an unset setting reads as
 * 0 yet is left off the wire. The button styling is a nested GButtonProperties that is omitted
 * while null.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::System.ComponentModel;

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSplashScreen")]
  public class GSplashScreen : global::ProtoBuf.IExtensible
  {
    public GSplashScreen() {}
    
    private GImage _img;
    /// <summary>
    /// Required nested message: nothing here creates a GImage, so img is null until a caller
    /// assigns one or it is read from the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"img", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GImage img
    {
      get { return _img; }
      set { _img = value; }
    }

    /// <summary>
    /// Null means no hour interval was sent; a 0 from the getter may mean either absent or an
    /// explicit zero.
    /// </summary>
    private int? _appearance_frequency_hours = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"appearance_frequency_hours", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int appearance_frequency_hours
    {
      get { return _appearance_frequency_hours ?? default(int); }
      set { _appearance_frequency_hours = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool appearance_frequency_hoursSpecified
    {
      get { return _appearance_frequency_hours != null; }
      // Presence toggle: setting true while null stores the getter's 0 so an explicit zero is
      // written, and setting false discards any stored interval.
      set { if (value == (_appearance_frequency_hours== null)) _appearance_frequency_hours = value ? this.appearance_frequency_hours : (int?)null; }
    }
    private bool ShouldSerializeappearance_frequency_hours() { return appearance_frequency_hoursSpecified; }
    private void Resetappearance_frequency_hours() { appearance_frequency_hoursSpecified = false; }

    private int? _appearance_frequency_nb_times_app_opened = default(int?);
    /// <summary>
    /// TwosComplement sends the count as a plain varint; a negative count would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"appearance_frequency_nb_times_app_opened", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int appearance_frequency_nb_times_app_opened
    {
      get { return _appearance_frequency_nb_times_app_opened ?? default(int); }
      set { _appearance_frequency_nb_times_app_opened = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool appearance_frequency_nb_times_app_openedSpecified
    {
      get { return _appearance_frequency_nb_times_app_opened != null; }
      set { if (value == (_appearance_frequency_nb_times_app_opened== null)) _appearance_frequency_nb_times_app_opened = value ? this.appearance_frequency_nb_times_app_opened : (int?)null; }
    }
    private bool ShouldSerializeappearance_frequency_nb_times_app_opened() { return appearance_frequency_nb_times_app_openedSpecified; }
    private void Resetappearance_frequency_nb_times_app_opened() { appearance_frequency_nb_times_app_openedSpecified = false; }

    /// <summary>
    /// Stored as a 32-bit int, so the longest close delay it can carry is int.MaxValue
    /// milliseconds, about 24.8 days.
    /// </summary>
    private int? _automatic_close_time_millis = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"automatic_close_time_millis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int automatic_close_time_millis
    {
      get { return _automatic_close_time_millis ?? default(int); }
      set { _automatic_close_time_millis = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool automatic_close_time_millisSpecified
    {
      get { return _automatic_close_time_millis != null; }
      set { if (value == (_automatic_close_time_millis== null)) _automatic_close_time_millis = value ? this.automatic_close_time_millis : (int?)null; }
    }
    private bool ShouldSerializeautomatic_close_time_millis() { return automatic_close_time_millisSpecified; }
    private void Resetautomatic_close_time_millis() { automatic_close_time_millisSpecified = false; }

    /// <summary>
    /// Unlike the int settings, presence here is just a non-null reference: there is no Specified
    /// flag, and DefaultValue(null) marks null as the value to leave out.
    /// </summary>
    private GButtonProperties _buttonProperties = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"buttonProperties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GButtonProperties buttonProperties
    {
      get { return _buttonProperties; }
      set { _buttonProperties = value; }
    }
    /// <summary>
    /// Collects fields from the wire that this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
