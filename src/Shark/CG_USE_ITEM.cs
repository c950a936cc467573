/*
 * Protobuf message with three required fields: a long ItemGuid, an int ItemNum and a bool
 * IsConfirmed. Each property setter records that a value was given, and the Specified properties
 * report it.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(38)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_USE_ITEM
    {
        
        /// <summary>
        /// ItemGuid uses the same field number and type as in GC_USE_ITEM_RET, field 1 as a 64-bit
        /// varint.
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
        /// IsConfirmedSpecified tells an assigned false apart from a never-set one, since both
        /// leave _IsConfirmed false.
        /// </summary>
        public bool _IsConfirmed;
        private bool IsConfirmedHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public bool IsConfirmed
        {
          get { return _IsConfirmed; }
          set { _IsConfirmed = value; IsConfirmedHasVal = true; }
        }
        public bool IsConfirmedSpecified {get { var __throw_away = IsConfirmed; return IsConfirmedHasVal; }}
    }
}
