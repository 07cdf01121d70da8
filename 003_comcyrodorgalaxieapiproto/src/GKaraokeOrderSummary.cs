/*
 * Holds a purchase record as a protobuf message with four required fields: three strings and a
 * nested GMoney. The getters apply no fallbacks, so a fresh instance holds nulls until each
 * property is set.
 */
using System;
using ProtoBuf;
namespace com.cyrodor.galaxie.api.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraokeOrderSummary")]
    public class GKaraokeOrderSummary : global::ProtoBuf.IExtensible
    {
        public GKaraokeOrderSummary() {}
        
        private string _purchase_date;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds its default. The field
        /// numbers 1 to 4 set the wire layout, not the order of the properties, so renumbering
        /// breaks payloads that already exist.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"purchase_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string purchase_date
        {
            get { return _purchase_date; }
            set { _purchase_date = value; }
        }
        private string _order_number;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"order_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string order_number
        {
            get { return _order_number; }
            set { _order_number = value; }
        }
        private string _item_summary;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"item_summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string item_summary
        {
            get { return _item_summary; }
            set { _item_summary = value; }
        }
        private GMoney _total = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GMoney total
        {
            get { return _total; }
            set { _total = value; }
        }
        /// <summary>
        /// Fields read from the wire that this class does not declare are kept in extensionObject.
        /// That object is created lazily, only when createIfMissing is true, and it lets those
        /// fields survive a read-modify-write round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
}
