/*
 * Message repeating the Id and Count members of CG_BuyWorldCupShopItem at tags 1 and 2, under
 * number 961.
 */
using ProtoBuf;
namespace Shark
{
    //购买世界杯物品返回
    [global::MessageAttribute(961)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_BuyWorldCupShopItem_Ret
    {
        
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value;IdHasVal = true; }
        }
        
        private bool IdHasVal = false;
        public bool IdSpecified{get{Id.GetType();return IdHasVal;}}
        
        /// <summary>
        /// Set it through Count, not _Count, so that CountSpecified reports it.
        /// </summary>
        public int _Count;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value;CountHasVal = true; }
        }
        
        private bool CountHasVal = false;
        /// <summary>
        /// Stays true once Count is set, even if Count is later set back to 0.
        /// </summary>
        public bool CountSpecified{get{Count.GetType();return CountHasVal;}}
        
    }
}
