/*
 * Carries a scene id, x and z positions as floats, a search object type and a server id, all five
 * required and each flagged by its setter. There is no y coordinate, so the position is given on
 * two axes only.
 */
using ProtoBuf;

namespace Shark
{
    //通知自动寻路
    [global::MessageAttribute(566)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_TellAutoSearch
    {
        public int _SceneId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SceneId
        {
            get { return _SceneId; }
            set { _SceneId = value; SceneIdVal = true; }
        }
        public bool SceneIdSpecified
        {
            get { return SceneId != null && SceneIdVal; }
        }
        private bool SceneIdVal = false;
        /// <summary>
        /// Posx and Posz are fields 2 and 3; a reader pairs them by those numbers, so swapping them
        /// would swap the axes.
        /// </summary>
        public float _Posx = default(float);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float Posx
        {
            get { return _Posx; }
            set { _Posx = value; PosxVal = true; }
        }
        public bool PosxSpecified
        {
            // A float is never null, so this is PosxVal alone; setting 0f still gives true.
            get { return Posx != null && PosxVal; }
        }
        private bool PosxVal = false;
        public float _Posz = default(float);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float Posz
        {
            get { return _Posz; }
            set { _Posz = value; PoszVal = true; }
        }
        public bool PoszSpecified
        {
            get { return Posz != null && PoszVal; }
        }
        private bool PoszVal = false;
        /// <summary>
        /// SearchObjType is a plain int; no range or set of values is checked here.
        /// </summary>
        public int _SearchObjType = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int SearchObjType
        {
            get { return _SearchObjType; }
            set { _SearchObjType = value; SearchObjTypeVal = true; }
        }
        public bool SearchObjTypeSpecified
        {
            get { return SearchObjType != null && SearchObjTypeVal; }
        }
        private bool SearchObjTypeVal = false;
        /// <summary>
        /// ServerId is separate from SceneId; both start at 0 with false flags until set.
        /// </summary>
        public int _ServerId = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int ServerId
        {
            get { return _ServerId; }
            set { _ServerId = value; ServerIdVal = true; }
        }
        public bool ServerIdSpecified
        {
            get { return ServerId != null && ServerIdVal; }
        }
        private bool ServerIdVal = false;
    }
}
