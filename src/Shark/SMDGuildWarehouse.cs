/*
 * Holds a protobuf-net message of three repeated lists (long ids, SMDEquipItem objects and
 * SMDGuildDonationRecord entries) plus an optional bool. It has no explicit constructor, so the
 * lists are created by their field initializers and start empty.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1868)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDGuildWarehouse
    {
        [global::ProtoBuf.ProtoMember(1, TypeName="Shark.long")]
        public  global::System.Collections.Generic.List<long> DonationPlayerGuid = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(2, TypeName="Shark.SMDEquipItem")]
        public  global::System.Collections.Generic.List<SMDEquipItem> EquipItem = new global::System.Collections.Generic.List<SMDEquipItem>();
        [global::ProtoBuf.ProtoMember(3, TypeName="Shark.SMDGuildDonationRecord")]
        public  global::System.Collections.Generic.List<SMDGuildDonationRecord> GuildDonationRecord = new global::System.Collections.Generic.List<SMDGuildDonationRecord>();
        
        private bool IsAutoDeleteItemHasVal = false;
        public bool _IsAutoDeleteItem;
        /// <summary>
        /// Assigning false still raises the flag, so IsAutoDeleteItemSpecified separates an
        /// explicit false from an unset value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public bool IsAutoDeleteItem
        {
            get { return _IsAutoDeleteItem; }
            set
            {
                _IsAutoDeleteItem = value;
                IsAutoDeleteItemHasVal = true;
            }
        }
        public bool IsAutoDeleteItemSpecified {
          get {global::System.GC.KeepAlive( IsAutoDeleteItem ); return IsAutoDeleteItemHasVal; }
        }
    }
}
