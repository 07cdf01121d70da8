/*
 * Defines a protocol buffer message of eight optional criteria, six strings and two booleans, that
 * describe which karaoke songs to keep. Each value lives in a nullable backing field, and null
 * there means absent. The public getters hide this by returning an empty string or false. The
 * paired Specified flag, ShouldSerialize and Reset members expose presence to the serializer, so
 * only fields that were assigned go on the wire. Fields received but not declared here are held in
 * the extension object and written back out.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

#pragma warning disable CS1591, CS0612, NS1591, NS1573, NS0612
namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// The contract name and the member tags below form the wire format; renumbering or reusing a tag
  /// breaks exchange with peers that use the same schema.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeSongFilter")]
  public class KaraokeSongFilter : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null here means the field was never set or was cleared; an empty string that was assigned is
    /// still present and will be serialized.
    /// </summary>
    private string _karaoke_genre_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"karaoke_genre_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string karaoke_genre_id
    {
      // Readers never see null, because an absent value reads as an empty string; use
      // karaoke_genre_idSpecified, not the getter, to tell absent from empty.
      get { return _karaoke_genre_id ?? ""; }
      set { _karaoke_genre_id = value; }
    }
    /// <summary>
    /// XmlIgnore keeps this flag from becoming its own XML element and Browsable(false) hides it
    /// from property grids; the flag only mirrors the backing field.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool karaoke_genre_idSpecified
    {
      get { return _karaoke_genre_id != null; }
      // Acts only when the requested state differs from the current one. With the field null,
      // setting true evaluates true == true and stores "", so the field becomes present and empty.
      // Setting true again is a no-op that keeps the existing text, and setting false on a present
      // field stores null.
      set { if (value == (_karaoke_genre_id == null)) _karaoke_genre_id = value ? this.karaoke_genre_id : null; }
    }
    /// <summary>
    /// Found by naming convention: ShouldSerialize decides whether tag 1 is written, and Reset
    /// returns the member to absent through the Specified setter.
    /// </summary>
    private bool ShouldSerializekaraoke_genre_id() => karaoke_genre_idSpecified;
    private void Resetkaraoke_genre_id() => karaoke_genre_idSpecified = false;

    private string _language_code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code ?? ""; }
      set { _language_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool language_codeSpecified
    {
      get { return _language_code != null; }
      set { if (value == (_language_code == null)) _language_code = value ? this.language_code : null; }
    }
    private bool ShouldSerializelanguage_code() => language_codeSpecified;
    private void Resetlanguage_code() => language_codeSpecified = false;

    private string _era_code;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"era_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string era_code
    {
      get { return _era_code ?? ""; }
      set { _era_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool era_codeSpecified
    {
      get { return _era_code != null; }
      set { if (value == (_era_code == null)) _era_code = value ? this.era_code : null; }
    }
    private bool ShouldSerializeera_code() => era_codeSpecified;
    private void Resetera_code() => era_codeSpecified = false;

    private string _lead_gender;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lead_gender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string lead_gender
    {
      get { return _lead_gender ?? ""; }
      set { _lead_gender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lead_genderSpecified
    {
      get { return _lead_gender != null; }
      set { if (value == (_lead_gender == null)) _lead_gender = value ? this.lead_gender : null; }
    }
    private bool ShouldSerializelead_gender() => lead_genderSpecified;
    private void Resetlead_gender() => lead_genderSpecified = false;

    private string _title_starting_letter;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"title_starting_letter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title_starting_letter
    {
      get { return _title_starting_letter ?? ""; }
      set { _title_starting_letter = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool title_starting_letterSpecified
    {
      get { return _title_starting_letter != null; }
      set { if (value == (_title_starting_letter == null)) _title_starting_letter = value ? this.title_starting_letter : null; }
    }
    private bool ShouldSerializetitle_starting_letter() => title_starting_letterSpecified;
    private void Resettitle_starting_letter() => title_starting_letterSpecified = false;

    /// <summary>
    /// Nullable so that an explicit false can be told apart from never set; both read as false
    /// through the getter.
    /// </summary>
    private bool? _only_multiple_singers;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"only_multiple_singers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool only_multiple_singers
    {
      get { return _only_multiple_singers ?? default(bool); }
      // Every assignment, false included, makes the field present, because the value is stored as
      // a non-null bool?.
      set { _only_multiple_singers = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool only_multiple_singersSpecified
    {
      get { return _only_multiple_singers != null; }
      // Same presence rule as the strings: setting true on an absent field stores false, so tag 6
      // is then written with the value false.
      set { if (value == (_only_multiple_singers == null)) _only_multiple_singers = value ? this.only_multiple_singers : (bool?)null; }
    }
    private bool ShouldSerializeonly_multiple_singers() => only_multiple_singersSpecified;
    private void Resetonly_multiple_singers() => only_multiple_singersSpecified = false;

    private string _parental_advisory_rating;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"parental_advisory_rating", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string parental_advisory_rating
    {
      get { return _parental_advisory_rating ?? ""; }
      set { _parental_advisory_rating = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool parental_advisory_ratingSpecified
    {
      get { return _parental_advisory_rating != null; }
      set { if (value == (_parental_advisory_rating == null)) _parental_advisory_rating = value ? this.parental_advisory_rating : null; }
    }
    private bool ShouldSerializeparental_advisory_rating() => parental_advisory_ratingSpecified;
    private void Resetparental_advisory_rating() => parental_advisory_ratingSpecified = false;

    private bool? _should_remove_not_rated_songs;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"should_remove_not_rated_songs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool should_remove_not_rated_songs
    {
      get { return _should_remove_not_rated_songs ?? default(bool); }
      set { _should_remove_not_rated_songs = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool should_remove_not_rated_songsSpecified
    {
      get { return _should_remove_not_rated_songs != null; }
      // Tag 8 follows the same pattern; clearing it with false drops it from output, while the
      // getter keeps reading false.
      set { if (value == (_should_remove_not_rated_songs == null)) _should_remove_not_rated_songs = value ? this.should_remove_not_rated_songs : (bool?)null; }
    }
    private bool ShouldSerializeshould_remove_not_rated_songs() => should_remove_not_rated_songsSpecified;
    private void Resetshould_remove_not_rated_songs() => should_remove_not_rated_songsSpecified = false;

    /// <summary>
    /// Created on demand by the library to hold fields whose tags this class does not declare, so a
    /// message that is read and rewritten keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member; with createIfMissing false it returns whatever is stored, which
    /// stays null until something unknown has arrived.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, NS1591, NS1573, NS0612
