/*
 * Names a mission by id together with an index, both required ints, each with a flag showing
 * whether its setter ran.
 */
using ProtoBuf;

namespace Shark
{
    //跳过任务
    [global::MessageAttribute(569)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_MissionSkip
    {
        public int _MissionId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MissionId
        {
            get { return _MissionId; }
            set { _MissionId = value; MissionIdVal = true; }
        }
        public bool MissionIdSpecified
        {
            get { return MissionId != null && MissionIdVal; }
        }
        private bool MissionIdVal = false;
        public int _Index = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexVal = true; }
        }
        public bool IndexSpecified
        {
            // Index 0 set explicitly gives true, while a never-set Index also reads 0 but gives
            // false; only the flag tells them apart.
            get { return Index != null && IndexVal; }
        }
        private bool IndexVal = false;
    }
}
