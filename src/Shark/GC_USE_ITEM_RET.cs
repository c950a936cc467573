/*
 * Protobuf message with three required fields, a long ItemGuid, an int ItemNum and an int Resoult;
 * each setter raises a private flag that the matching Specified property reports.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(39)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_USE_ITEM_RET
    {
        
        /// <summary>
        /// ItemGuid and ItemNum take the same field numbers and types as in CG_USE_ITEM; field 3 is
        /// an int Resoult here instead of a bool.
        /// </summary>
        public long _ItemGuid;
        private bool ItemGuidHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
          get { return _ItemGuid; }
          set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public bool ItemGuidSpecified {get { var __throw_away = ItemGuid; return ItemGuidHasVal; }}
        public int _ItemNum;
        private bool ItemNumHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemNum
        {
          get { return _ItemNum; }
          set { _ItemNum = value; ItemNumHasVal = true; }
        }
        public bool ItemNumSpecified {get { var __throw_away = ItemNum; return ItemNumHasVal; }}
        /// <summary>
        /// Writing _Resoult directly leaves ResoultSpecified false.
        /// </summary>
        public int _Resoult;
        private bool ResoultHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Resoult
        {
          get { return _Resoult; }
          set { _Resoult = value; ResoultHasVal = true; }
        }
        public bool ResoultSpecified {get { var __throw_away = Resoult; return ResoultHasVal; }}
    }
}
