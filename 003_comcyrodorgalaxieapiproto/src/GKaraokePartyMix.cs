/*
 * Describes a karaoke party mix as a protobuf message with a required id and title, two optional
 * flags held in nullable fields, a nested Gradient reference and three repeated fields. The mix
 * carries karaoke ids under tag 4 and full GKaraoke messages under tag 8 as separate lists.
 * Nothing in the class keeps those two lists in step, so code that fills one list must decide
 * whether to fill the other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace com.cyrodor.galaxie.api.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraokePartyMix")]
    public class GKaraokePartyMix : global::ProtoBuf.IExtensible
    {
        public GKaraokePartyMix() {}
        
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
        /// <summary>
        /// Null means absent, and the getter then returns false. info_not_availableSpecified is
        /// what distinguishes absent from an explicit false.
        /// </summary>
        private bool? _info_not_available;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info_not_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
            // The setter acts only on a change of state. Setting true while absent stores the
            // getter's false so the field is written, and setting false while present stores null
            // so it is dropped.
            set { if(value == (_info_not_available == null)) _info_not_available = value ? info_not_available : (bool?)null; }
        }

        private bool ShouldSerializeinfo_not_available() { return info_not_availableSpecified; }
        private void Resetinfo_not_available() { info_not_availableSpecified = false; }

        /// <summary>
        /// These ids are plain strings under tag 4. The list is never null and starts empty, and
        /// deserialization appends to it.
        /// </summary>
        private readonly List<string> _karaoke_id = new List<string>();
        [global::ProtoBuf.ProtoMember(4, Name=@"karaoke_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> karaoke_id => _karaoke_id;

        private readonly List<GImage> _poster_art = new List<GImage>();
        [global::ProtoBuf.ProtoMember(5, Name=@"poster_art", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GImage> poster_art => _poster_art;

        /// <summary>
        /// A null gradient is treated as unset and is not written. Consumers must null-check it,
        /// because no fallback Gradient is created.
        /// </summary>
        private Gradient _gradient = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gradient", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Gradient))]
        public Gradient gradient
        {
            get { return _gradient; }
            set { _gradient = value; }
        }

        private bool? _is_featured;
        /// <summary>
        /// An absent value reads as false. Use is_featuredSpecified to find out whether the sender
        /// actually set the flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_featured", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_featured
        {
            get { return _is_featured.GetValueOrDefault(); }
            set { _is_featured = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore] // this is used by some serializers
        [global::System.ComponentModel.Browsable(false)]
        public bool is_featuredSpecified
        {
            get { return _is_featured != null; }
            set { if(value == (_is_featured == null)) _is_featured = value ? is_featured : (bool?)null; }
        }

        private bool ShouldSerializeis_featured() { return is_featuredSpecified; }
        private void Resetis_featured() { is_featuredSpecified = false; }

        private readonly List<GKaraoke> _karaoke = new List<GKaraoke>();
        /// <summary>
        /// Full GKaraoke messages are held under tag 8, separately from the id list at tag 4. An
        /// empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"karaoke", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GKaraoke> karaoke => _karaoke;

        /// <summary>
        /// Unread tags are kept here and created lazily, so they survive re-serialization.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
}
