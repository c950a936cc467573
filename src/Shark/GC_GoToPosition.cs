/*
 * Message carrying two required ints, SceneId and SceneInstId, then floats PosX and PosZ, under
 * tags 1 to 4. CG_GoToPosition sends BossId with the same two coordinates, so the coordinates sit
 * at tags 2 and 3 there but at 3 and 4 here.
 */
using ProtoBuf;
namespace Shark
{
    //拾取BossAI下的抓取位置
    [global::MessageAttribute(985)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_GoToPosition
    {
        
        public int _SceneId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SceneId
        {
            get { return _SceneId; }
            set { _SceneId = value;SceneIdHasVal = true; }
        }
        
        private bool SceneIdHasVal = false;
        public bool SceneIdSpecified{get{SceneId.GetType();return SceneIdHasVal;}}
        
        /// <summary>
        /// A separate int from SceneId with its own flag. Both must be set through their properties
        /// to read as specified.
        /// </summary>
        public int _SceneInstId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int SceneInstId
        {
            get { return _SceneInstId; }
            set { _SceneInstId = value;SceneInstIdHasVal = true; }
        }
        
        private bool SceneInstIdHasVal = false;
        public bool SceneInstIdSpecified{get{SceneInstId.GetType();return SceneInstIdHasVal;}}
        
        public float _PosX;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float PosX
        {
            get { return _PosX; }
            set { _PosX = value;PosXHasVal = true; }
        }
        
        private bool PosXHasVal = false;
        public bool PosXSpecified{get{PosX.GetType();return PosXHasVal;}}
        
        /// <summary>
        /// There is no Y member, so only X and Z travel.
        /// </summary>
        public float _PosZ;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float PosZ
        {
            get { return _PosZ; }
            set { _PosZ = value;PosZHasVal = true; }
        }
        
        private bool PosZHasVal = false;
        public bool PosZSpecified{get{PosZ.GetType();return PosZHasVal;}}
        
    }
}
