/*
 * Describes a karaoke pack as a protobuf message with required identity and size fields, optional
 * scalars and strings held in nullable backing fields, nested message references and repeated
 * fields in get-only lists. Each optional scalar or string has a value property whose getter falls
 * back to a default when unset. It also has an XxxSpecified flag that reports real presence and a
 * private ShouldSerializeXxx/ResetXxx pair that serializers use to decide whether to write or
 * clear the field. Assigning a bool, int or enum value property always marks that field present,
 * even when the value equals the default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace com.cyrodor.galaxie.api.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraokePack")]
    public class GKaraokePack : global::ProtoBuf.IExtensible
    {
        public GKaraokePack() {}
        
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _title;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _description;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// The tag is 12 even though the property sits between fields 3 and 4, and the tag alone
        /// decides the wire identity. TwosComplement writes the int as a plain varint, so a
        /// negative size takes ten bytes.
        /// </summary>
        private int _size;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int size
        {
            get { return _size; }
            set { _size = value; }
        }
        /// <summary>
        /// Null means the field was never received or has been cleared. The getter then reports
        /// false, so only info_not_availableSpecified can tell absent apart from an explicit false.
        /// </summary>
        private bool? _info_not_available;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info_not_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool info_not_available
        {
            get { return _info_not_available.GetValueOrDefault(); }
            set { _info_not_available = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore] // this is used by some serializers
        [global::System.ComponentModel.Browsable(false)]
        public bool info_not_availableSpecified
        {
            get { return _info_not_available != null; }
            // The assignment runs only when the flag would change state. On a fresh instance,
            // setting true stores GetValueOrDefault(), which is false, so the field becomes
            // present and is written as false. Setting false on a present field stores null, and
            // repeating the current state does nothing.
            set { if(value == (_info_not_available == null)) _info_not_available = value ? info_not_available : (bool?)null; }
        }

        /// <summary>
        /// Serializers find these private methods by name, so renaming the property without
        /// renaming them silently drops the presence check and reset for this field.
        /// </summary>
        private bool ShouldSerializeinfo_not_available() { return info_not_availableSpecified; }
        private void Resetinfo_not_available() { info_not_availableSpecified = false; }

        private string _decades;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"decades", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string decades
        {
            // An absent value reads as an empty string while decadesSpecified stays false. Setting
            // decadesSpecified to true on an absent field stores "" and makes it serialize, and
            // assigning null through the setter clears it again.
            get { return _decades ?? ""; }
            set { _decades = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore] // this is used by some serializers
        [global::System.ComponentModel.Browsable(false)]
        public bool decadesSpecified
        {
            get { return _decades != null; }
            set { if(value == (_decades == null)) _decades = value ? decades : (string)null; }
        }
        private bool ShouldSerializedecades() { return decadesSpecified; }
        private void Resetdecades() { decadesSpecified = false; }

        /// <summary>
        /// This is a repeated field. The list is created once and never replaced, so it is never
        /// null, and deserialization appends into it. An empty list writes nothing, so clear the
        /// list rather than trying to assign a new one.
        /// </summary>
        private readonly List<GKaraokeLanguage> _language = new List<GKaraokeLanguage>();
        [global::ProtoBuf.ProtoMember(6, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GKaraokeLanguage> language => _language;

        private GMoney _price = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GMoney))]
        public GMoney price
        {
            get { return _price; }
            set { _price = value; }
        }

        private GKaraokeGenre _karaoke_genre = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"karaoke_genre", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GKaraokeGenre))]
        public GKaraokeGenre karaoke_genre
        {
            get { return _karaoke_genre; }
            set { _karaoke_genre = value; }
        }

        private readonly List<GKaraoke> _karaokes = new List<GKaraoke>();
        [global::ProtoBuf.ProtoMember(9, Name=@"karaokes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GKaraoke> karaokes => _karaokes;

        private string _stingray_release_date;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"stingray_release_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string stingray_release_date
        {
            // Follows the same pattern as decades: an absent value reads as "", and
            // stingray_release_dateSpecified is the only way to see that nothing was sent.
            get { return _stingray_release_date ?? ""; }
            set { _stingray_release_date = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore] // this is used by some serializers
        [global::System.ComponentModel.Browsable(false)]
        public bool stingray_release_dateSpecified
        {
            get { return _stingray_release_date != null; }
            set { if(value == (_stingray_release_date == null)) _stingray_release_date = value ? stingray_release_date : (string)null; }
        }
        private bool ShouldSerializestingray_release_date() { return stingray_release_dateSpecified; }
        private void Resetstingray_release_date() { stingray_release_dateSpecified = false; }

        private GPurchaseStatus.Enum? _purchase_status;
        /// <summary>
        /// An absent status reads as the enum's zero value. Check purchase_statusSpecified before
        /// treating zero as a status that was actually sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"purchase_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GPurchaseStatus.Enum purchase_status
        {
            get { return _purchase_status.GetValueOrDefault(); }
            set { _purchase_status = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore] // this is used by some serializers
        [global::System.ComponentModel.Browsable(false)]
        public bool purchase_statusSpecified
        {
            get { return _purchase_status != null; }
            set { if(value == (_purchase_status == null)) _purchase_status = value ? purchase_status : (GPurchaseStatus.Enum?)null; }
        }

        private bool ShouldSerializepurchase_status() { return purchase_statusSpecified; }
        private void Resetpurchase_status() { purchase_statusSpecified = false; }

        /// <summary>
        /// Several images can arrive under tag 11, and they keep their wire order in the list.
        /// </summary>
        private readonly List<GImage> _poster_art = new List<GImage>();
        [global::ProtoBuf.ProtoMember(11, Name=@"poster_art", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GImage> poster_art => _poster_art;

        private GDiscount _saving = null;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"saving", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GDiscount))]
        public GDiscount saving
        {
            get { return _saving; }
            set { _saving = value; }
        }

        private int? _text_relevance;
        /// <summary>
        /// An absent relevance reads as 0, the same as an explicit zero, so text_relevanceSpecified
        /// is what separates the two cases.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"text_relevance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int text_relevance
        {
            get { return _text_relevance.GetValueOrDefault(); }
            set { _text_relevance = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore] // this is used by some serializers
        [global::System.ComponentModel.Browsable(false)]
        public bool text_relevanceSpecified
        {
            get { return _text_relevance != null; }
            set { if(value == (_text_relevance == null)) _text_relevance = value ? text_relevance : (int?)null; }
        }

        private bool ShouldSerializetext_relevance() { return text_relevanceSpecified; }
        private void Resettext_relevance() { text_relevanceSpecified = false; }

        /// <summary>
        /// The list stores the strings as received. Nothing here parses them or checks them against
        /// title.
        /// </summary>
        private readonly List<string> _title_highlight_coordinates = new List<string>();
        [global::ProtoBuf.ProtoMember(16, Name=@"title_highlight_coordinates", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> title_highlight_coordinates => _title_highlight_coordinates;

        private GAssetAccess.Enum? _asset_access;
        /// <summary>
        /// An absent value reads as the enum's zero value. asset_accessSpecified shows whether the
        /// value was sent, and setting that flag to true on an absent field stores the zero value
        /// explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"asset_access", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GAssetAccess.Enum asset_access
        {
            get { return _asset_access.GetValueOrDefault(); }
            set { _asset_access = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore] // this is used by some serializers
        [global::System.ComponentModel.Browsable(false)]
        public bool asset_accessSpecified
        {
            get { return _asset_access != null; }
            set { if(value == (_asset_access == null)) _asset_access = value ? asset_access : (GAssetAccess.Enum?)null; }
        }

        private bool ShouldSerializeasset_access() { return asset_accessSpecified; }
        private void Resetasset_access() { asset_accessSpecified = false; }

        private bool? _is_licensed;
        /// <summary>
        /// An absent value reads as false, so a pack reports is_licensed false until the field is
        /// received or assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"is_licensed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_licensed
        {
            get { return _is_licensed.GetValueOrDefault(); }
            set { _is_licensed = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore] // this is used by some serializers
        [global::System.ComponentModel.Browsable(false)]
        public bool is_licensedSpecified
        {
            get { return _is_licensed != null; }
            set { if(value == (_is_licensed == null)) _is_licensed = value ? is_licensed : (bool?)null; }
        }

        private bool ShouldSerializeis_licensed() { return is_licensedSpecified; }
        private void Resetis_licensed() { is_licensedSpecified = false; }

        /// <summary>
        /// Unknown tags from newer senders are kept here, so re-serializing a pack does not lose
        /// them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
}
