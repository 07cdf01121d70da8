/*
 * Describes how to play a karaoke item: an optional nested link message plus three optional
 * scalars, a sample flag and two enums. Each scalar is held in a nullable backing field so that
 * absence can be told apart from a zero value. The enums are written as plain varints and read
 * back as their zero member when absent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace com.cyrodor.galaxie.api.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokePlayLink")]
    public class KaraokePlayLink : global::ProtoBuf.IExtensible
    {
        public KaraokePlayLink() {}
        
        private GMimeTypeLink _play_link = null;

        /// <summary>
        /// A null link is treated as unset and is not written. Callers must handle null, because
        /// the getter creates no object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"play_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GMimeTypeLink))]
        public GMimeTypeLink play_link
        {
            get { return _play_link; }
            set { _play_link = value; }
        }

        private bool? _is_sample;
        /// <summary>
        /// An absent flag reads as false, so a link counts as not being a sample unless the field
        /// is received or assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_sample", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_sample
        {
            get { return _is_sample.GetValueOrDefault(); }
            set { _is_sample = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore] // this is used by some serializers
        [global::System.ComponentModel.Browsable(false)]
        public bool is_sampleSpecified
        {
            get { return _is_sample != null; }
            // The setter acts only on a change of state. Setting true while absent stores false
            // explicitly so the flag is written, and setting false while present clears it to
            // null.
            set { if(value == (_is_sample == null)) _is_sample = value ? is_sample : (bool?)null; }
        }

        private bool ShouldSerializeis_sample() { return is_sampleSpecified; }
        private void Resetis_sample() { is_sampleSpecified = false; }

        private GKaraokeThemeType.Enum? _theme;
        /// <summary>
        /// An absent theme reads as the enum's zero value. Check themeSpecified before treating
        /// that value as chosen.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"theme", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GKaraokeThemeType.Enum theme
        {
            get { return _theme.GetValueOrDefault(); }
            set { _theme = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore] // this is used by some serializers
        [global::System.ComponentModel.Browsable(false)]
        public bool themeSpecified
        {
            get { return _theme != null; }
            set { if(value == (_theme == null)) _theme = value ? theme : (GKaraokeThemeType.Enum?)null; }
        }

        /// <summary>
        /// Serializers call this by name. If it returns false, no theme tag is emitted at all.
        /// </summary>
        private bool ShouldSerializetheme() { return themeSpecified; }
        private void Resettheme() { themeSpecified = false; }

        private GKaraokeMixType.Enum? _mix_type;
        /// <summary>
        /// Follows the same presence rules as theme: absent reads as zero, and mix_typeSpecified
        /// reports whether a value was set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mix_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GKaraokeMixType.Enum mix_type
        {
            get { return _mix_type.GetValueOrDefault(); }
            set { _mix_type = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore] // this is used by some serializers
        [global::System.ComponentModel.Browsable(false)]
        public bool mix_typeSpecified
        {
            get { return _mix_type != null; }
            set { if(value == (_mix_type == null)) _mix_type = value ? mix_type : (GKaraokeMixType.Enum?)null; }
        }

        private bool ShouldSerializemix_type() { return mix_typeSpecified; }
        private void Resetmix_type() { mix_typeSpecified = false; }

        /// <summary>
        /// Tags this class does not declare are kept here, which preserves them across a read and
        /// write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    
    }
}
