/*
 * Holds two optional slots, an SMDComItem and an SMDEquipItem, each with its own assignment flag.
 */
using ProtoBuf;

namespace Shark
{
    [Message(1962)]
    [ProtoContract]
    public class SMDTreasureWarehouse 
    {
        private bool ComItemHasVal = false;
        public Shark.SMDComItem _ComItem = default(Shark.SMDComItem);
        [ProtoMember(1, IsRequired = false)]
        public Shark.SMDComItem ComItem
        {
            get { return _ComItem; }
            set { _ComItem = value; ComItemHasVal=true;}
        }
        public bool ComItemSpecified
        {
            // Both slots are reference types, so each Specified is false while its slot is null,
            // whether or not the setter ran.
            get { return ComItem != null && ComItemHasVal; }
        }

        private bool EquipItemHasVal = false;
        /// <summary>
        /// Independent of ComItem: setting one slot leaves the other slot's flag untouched.
        /// </summary>
        public Shark.SMDEquipItem _EquipItem = default(Shark.SMDEquipItem);
        [ProtoMember(2, IsRequired = false)]
        public Shark.SMDEquipItem EquipItem
        {
            get { return _EquipItem; }
            set { _EquipItem = value; EquipItemHasVal=true;}
        }
        public bool EquipItemSpecified
        {
            get { return EquipItem != null && EquipItemHasVal; }
        }


    }
}
