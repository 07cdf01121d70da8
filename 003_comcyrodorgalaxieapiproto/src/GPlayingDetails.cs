/*
 * Defines the protocol buffer message for one playing entry: a required channel id, plus an
 * optional playlist, channel and nested smart-channel details. protobuf-net reads and writes each
 * member by its ProtoMember tag. Optional scalars live in nullable fields so that an absent value
 * can be told apart from a default one. The matching Specified property and the private
 * ShouldSerialize and Reset methods all read or change that one field, and the serializer checks
 * ShouldSerialize before writing. Tags the contract does not know are kept in the extension
 * object, so they survive a read and write round trip.
 */
namespace com.cyrodor.galaxie.api.proto {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPlayingDetails")]
    public class GPlayingDetails : global::ProtoBuf.IExtensible
    {
        private string _channel_id;
        /// <summary>
        /// Null means tag 2 was absent or has been cleared, and the public getter then reads false.
        /// Any assignment, even of false, makes the field present so it gets written.
        /// </summary>
        private bool? _OBSOLETE_custom_channel;
        private GPlaylist _playlist = null;

        /// <summary>
        /// IsRequired makes protobuf-net treat tag 1 as mandatory. Unlike optional strings with an
        /// empty-string fallback, this getter returns null when nothing was assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string channel_id
        {
            get { return _channel_id; }
            set { _channel_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OBSOLETE_custom_channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool OBSOLETE_custom_channel
        {
            get { return _OBSOLETE_custom_channel ?? default(bool); }
            set { _OBSOLETE_custom_channel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool OBSOLETE_custom_channelSpecified
        {
            get { return _OBSOLETE_custom_channel != null; }
            set
            {
                // The assignment runs only when the requested state differs from the current one.
                // Setting true on a null field stores the getter's fallback (false), and setting
                // false on a set field stores null. Setting true on a field that is already set
                // keeps its value.
                if (value == (_OBSOLETE_custom_channel == null)) _OBSOLETE_custom_channel = value ? OBSOLETE_custom_channel : (bool?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its name and calls it to decide whether to write tag
        /// 2, so a cleared field is left out of the output.
        /// </summary>
        private bool ShouldSerializeOBSOLETE_custom_channel() { return OBSOLETE_custom_channelSpecified; }
        private void ResetOBSOLETE_custom_channel() { OBSOLETE_custom_channelSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GPlaylist playlist
        {
            get { return _playlist; }
            set { _playlist = value; }
        }
        private GPlayingDetails.GSmartChannelDetails _smart_channel_details = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"smart_channel_details", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GPlayingDetails.GSmartChannelDetails smart_channel_details
        {
            get { return _smart_channel_details; }
            set { _smart_channel_details = value; }
        }
        private GChannel _channel = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GChannel channel
        {
            get { return _channel; }
            set { _channel = value; }
        }
        /// <summary>
        /// The Extensible helper creates this lazily, and only when createIfMissing is true. It
        /// holds unknown tags read from input so they are written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Nested message carried in tag 4. It has two optional counters that use the same nullable
        /// presence pattern as the outer class, plus a required favorites summary.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSmartChannelDetails")]
        public class GSmartChannelDetails : global::ProtoBuf.IExtensible
        {
            private int? _num_thumbs_up;
            private int? _num_thumbs_down;

            /// <summary>
            /// TwosComplement encodes the int as a plain varint, so 5 takes one byte while a
            /// negative value such as -1 takes ten.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"OBSOLETE_num_thumbs_up", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int OBSOLETE_num_thumbs_up
            {
                get { return _num_thumbs_up ?? default(int); }
                set { _num_thumbs_up = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool OBSOLETE_num_thumbs_upSpecified
            {
                get { return _num_thumbs_up != null; }
                set
                {
                    // Example: with the field null, setting OBSOLETE_num_thumbs_upSpecified to
                    // true stores 0, and the counter is then written as 0. Setting it back to
                    // false restores null, and tag 1 is omitted.
                    if (value == (_num_thumbs_up == null)) _num_thumbs_up = value ? OBSOLETE_num_thumbs_up : (int?)null;
                }
            }
            private bool ShouldSerializeOBSOLETE_num_thumbs_up() { return OBSOLETE_num_thumbs_upSpecified; }
            private void ResetOBSOLETE_num_thumbs_up() { OBSOLETE_num_thumbs_upSpecified = false; }

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OBSOLETE_num_thumbs_down", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int OBSOLETE_num_thumbs_down
            {
                get { return _num_thumbs_down ?? default(int); }
                set { _num_thumbs_down = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool OBSOLETE_num_thumbs_downSpecified
            {
                get { return _num_thumbs_down != null; }
                set
                {
                    if (value == (_num_thumbs_down == null)) _num_thumbs_down = value ? OBSOLETE_num_thumbs_down : (int?)null;
                }
            }
            private bool ShouldSerializeOBSOLETE_num_thumbs_down() { return OBSOLETE_num_thumbs_downSpecified; }
            private void ResetOBSOLETE_num_thumbs_down() { OBSOLETE_num_thumbs_downSpecified = false; }

            /// <summary>
            /// Required tag 3 with no nullable wrapper. The getter returns whatever reference was
            /// assigned, null included.
            /// </summary>
            private GFavoritesSummary _favorites_summary;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"favorites_summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public GFavoritesSummary favorites_summary
            {
                get { return _favorites_summary; }
                set { _favorites_summary = value; }
            }
            /// <summary>
            /// Each nested instance keeps its own store of unknown fields, separate from the outer
            /// message's store.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
}
