/*
 * Message with a required int BossId and two float coordinates, PosX and PosZ, under tags 1 to 3;
 * there is no Y member. GC_GoToPosition carries the same two coordinates alongside scene ids.
 */
using ProtoBuf;
namespace Shark
{
    //拾取BossAI下的抓取位置
    [global::MessageAttribute(984)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_GoToPosition
    {
        
        public int _BossId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int BossId
        {
            get { return _BossId; }
            set { _BossId = value;BossIdHasVal = true; }
        }
        
        private bool BossIdHasVal = false;
        public bool BossIdSpecified{get{BossId.GetType();return BossIdHasVal;}}
        
        /// <summary>
        /// A 32-bit float, unlike the int BossId before it.
        /// </summary>
        public float _PosX;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float PosX
        {
            get { return _PosX; }
            set { _PosX = value;PosXHasVal = true; }
        }
        
        private bool PosXHasVal = false;
        /// <summary>
        /// PosXSpecified and PosZSpecified are separate flags, so one coordinate can be marked
        /// assigned while the other is not.
        /// </summary>
        public bool PosXSpecified{get{PosX.GetType();return PosXHasVal;}}
        
        public float _PosZ;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float PosZ
        {
            get { return _PosZ; }
            set { _PosZ = value;PosZHasVal = true; }
        }
        
        private bool PosZHasVal = false;
        public bool PosZSpecified{get{PosZ.GetType();return PosZHasVal;}}
        
    }
}
