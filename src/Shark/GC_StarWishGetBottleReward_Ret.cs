/*
 * Defines message 1401 with five members: optional ints ItemId (field 1) and ItemCount (field 2),
 * a required int RetType (field 3), and optional nested objects EquipItem (field 4) and
 * SingleStarWishBottleData (field 5). Every member has its own set flag, and only its property
 * setter raises it. The numeric Specified properties report just that flag, while the two object
 * ones also need a non-null value.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1401)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_StarWishGetBottleReward_Ret
    {
        /// <summary>
        /// These backing fields are public, and direct writes to them skip the flags.
        /// </summary>
        public int _ItemId;
        public int _ItemCount;
        public int _RetType;
        /// <summary>
        /// These are single objects, unlike GC_StarWish_Ret, which carries lists of the same two
        /// types.
        /// </summary>
        public Shark.SMDEquipItem _EquipItem;
        public Shark.SMDStarWishBottleData _SingleStarWishBottleData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemId
        {
            get { return _ItemId; }
            set {
                _ItemId = value;
                this.ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified{
            get{
                var v = this.ItemId;
                return this.ItemIdHasVal;
            }
        }
        bool ItemIdHasVal = false;
            
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemCount
        {
            get { return _ItemCount; }
            set {
                _ItemCount = value;
                this.ItemCountHasVal = true;
            }
        }
        public bool ItemCountSpecified{
            get{
                var v = this.ItemCount;
                return this.ItemCountHasVal;
            }
        }
        bool ItemCountHasVal = false;
            
        /// <summary>
        /// RetType is the only required member, so protobuf-net writes it even when it is 0, while
        /// the optional members around it may be left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RetType
        {
            get { return _RetType; }
            set {
                _RetType = value;
                this.RetTypeHasVal = true;
            }
        }
        public bool RetTypeSpecified{
            get{
                var v = this.RetType;
                return this.RetTypeHasVal;
            }
        }
        bool RetTypeHasVal = false;
            
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"EquipItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Shark.SMDEquipItem EquipItem
        {
            get { return _EquipItem; }
            set {
                _EquipItem = value;
                this.EquipItemHasVal = true;
            }
        }
        public bool EquipItemSpecified{
            get{
                var v = this.EquipItem;
                // Assigning EquipItem = null raises the flag yet returns false here, so a caller
                // checking this sees no item.
                return v != null && this.EquipItemHasVal;
            }
        }
        bool EquipItemHasVal = false;
            
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"SingleStarWishBottleData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Shark.SMDStarWishBottleData SingleStarWishBottleData
        {
            get { return _SingleStarWishBottleData; }
            set {
                _SingleStarWishBottleData = value;
                this.SingleStarWishBottleDataHasVal = true;
            }
        }
        public bool SingleStarWishBottleDataSpecified{
            get{
                var v = this.SingleStarWishBottleData;
                // Follows the same rule as EquipItemSpecified: a null value or a bypassed setter
                // means not specified.
                return v != null && this.SingleStarWishBottleDataHasVal;
            }
        }
        bool SingleStarWishBottleDataHasVal = false;
    }
}
