/*
 * Message with two required ints, Id and Count, under tags 1 and 2. GC_BuyWorldCupShopItem_Ret
 * mirrors it field for field.
 */
using ProtoBuf;
namespace Shark
{
    //购买世界杯商品
    [global::MessageAttribute(960)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_BuyWorldCupShopItem
    {
        
        /// <summary>
        /// Public backing field. Writing it directly skips the IdHasVal flag, so IdSpecified stays
        /// false.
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
        
        public int _Count;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value;CountHasVal = true; }
        }
        
        private bool CountHasVal = false;
        public bool CountSpecified{get{Count.GetType();return CountHasVal;}}
        
    }
}
