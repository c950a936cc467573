/*
 * Holds one protobuf-net record of six members: an int item type, a long value, a player name, an
 * int type code, a nested SMDEquipItem and an optional item count. SMDGuildWarehouse keeps a list
 * of these records in its GuildDonationRecord member. Each member is written through its property,
 * whose setter raises a private flag that the matching Specified property reports.
 */
namespace Shark
{
    /// <summary>
    /// Passes 1869 to MessageAttribute, a number no other class in these files uses.
    /// </summary>
    [global::MessageAttribute((ushort)1869)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDGuildDonationRecord
    {
        
        /// <summary>
        /// Parameterless constructor for protobuf-net; flags start false and EquipItem starts null.
        /// </summary>
        public SMDGuildDonationRecord() { }
        
        private bool ItemTypeHasVal = false;
        public int _ItemType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ItemType
        {
            get { return _ItemType; }
            set
            {
                _ItemType = value;
                ItemTypeHasVal = true;
            }
        }
        public bool ItemTypeSpecified {
          get {global::System.GC.KeepAlive( ItemType ); return ItemTypeHasVal; }
        }
        
        private bool OptDataHasVal = false;
        public long _OptData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long OptData
        {
            get { return _OptData; }
            set
            {
                _OptData = value;
                OptDataHasVal = true;
            }
        }
        public bool OptDataSpecified {
          get {global::System.GC.KeepAlive( OptData ); return OptDataHasVal; }
        }
        
        private bool OptPlayerNameHasVal = false;
        public string _OptPlayerName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string OptPlayerName
        {
            get { return _OptPlayerName; }
            set
            {
                _OptPlayerName = value;
                OptPlayerNameHasVal = true;
            }
        }
        public bool OptPlayerNameSpecified {
          // OptPlayerName reports present only when it was assigned and is not null.
          get {return ((object)OptPlayerName!=null) && OptPlayerNameHasVal; }
        }
        
        private bool OptTypeHasVal = false;
        public int _OptType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int OptType
        {
            get { return _OptType; }
            set
            {
                _OptType = value;
                OptTypeHasVal = true;
            }
        }
        public bool OptTypeSpecified {
          get {global::System.GC.KeepAlive( OptType ); return OptTypeHasVal; }
        }
        
        private bool EquipItemHasVal = false;
        /// <summary>
        /// SMDEquipItem is held by reference; EquipItemSpecified needs both the flag and a non-null
        /// object, so assigning null leaves it reporting false.
        /// </summary>
        public SMDEquipItem _EquipItem;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public SMDEquipItem EquipItem
        {
            get { return _EquipItem; }
            set
            {
                _EquipItem = value;
                EquipItemHasVal = true;
            }
        }
        public bool EquipItemSpecified {
          get {return (EquipItem!=null) && EquipItemHasVal; }
        }
        
        private bool ItemNumHasVal = false;
        public int _ItemNum;
        /// <summary>
        /// ItemNum, tag 6, is the one member marked not required; an unset count and a count set to
        /// 0 both read 0 from the property, so only ItemNumSpecified tells them apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public int ItemNum
        {
            get { return _ItemNum; }
            set
            {
                _ItemNum = value;
                ItemNumHasVal = true;
            }
        }
        public bool ItemNumSpecified {
          get {global::System.GC.KeepAlive( ItemNum ); return ItemNumHasVal; }
        }
    }
}
