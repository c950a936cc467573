/*
 * Six required ints, Id, Type, ItemId, MoneyCost, BuyCount and Limit, under tags 1 to 6,
 * describing one entry of the WorldCupShopData list in GC_WorldCupShopData_Ret. Each member has a
 * public backing field, a setter that raises its HasVal flag, and a Specified property that
 * returns that flag. Nothing in the type relates BuyCount to Limit or checks the range of any
 * value.
 */
using System;
using ProtoBuf;
namespace Shark
{
    //世界杯单个商品的数据
    [global::MessageAttribute(955)]
    [global::ProtoBuf.ProtoContract()]
    public  class GCWorldCupShopData
    {
        
        /// <summary>
        /// Assigning _Id instead of Id keeps IdSpecified false, and the same holds for every
        /// backing field below.
        /// </summary>
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value;IdHasVal = true; }
        }
        
        private bool IdHasVal = false;
        public bool IdSpecified{get{Id.GetType();return IdHasVal;}}
        
        public int _Type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value;TypeHasVal = true; }
        }
        
        private bool TypeHasVal = false;
        public bool TypeSpecified{get{Type.GetType();return TypeHasVal;}}
        
        public int _ItemId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value;ItemIdHasVal = true; }
        }
        
        private bool ItemIdHasVal = false;
        public bool ItemIdSpecified{get{ItemId.GetType();return ItemIdHasVal;}}
        
        /// <summary>
        /// An int, so costs are whole numbers from int.MinValue to int.MaxValue. The type does not
        /// reject negatives.
        /// </summary>
        public int _MoneyCost;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int MoneyCost
        {
            get { return _MoneyCost; }
            set { _MoneyCost = value;MoneyCostHasVal = true; }
        }
        
        private bool MoneyCostHasVal = false;
        public bool MoneyCostSpecified{get{MoneyCost.GetType();return MoneyCostHasVal;}}
        
        public int _BuyCount;
        /// <summary>
        /// Peers match on this tag 5 and on Limit's tag 6. Renaming the properties leaves the wire
        /// form unchanged, but renumbering the tags changes it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int BuyCount
        {
            get { return _BuyCount; }
            set { _BuyCount = value;BuyCountHasVal = true; }
        }
        
        private bool BuyCountHasVal = false;
        public bool BuyCountSpecified{get{BuyCount.GetType();return BuyCountHasVal;}}
        
        public int _Limit;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int Limit
        {
            get { return _Limit; }
            set { _Limit = value;LimitHasVal = true; }
        }
        
        private bool LimitHasVal = false;
        public bool LimitSpecified{get{Limit.GetType();return LimitHasVal;}}
        
    }
}
