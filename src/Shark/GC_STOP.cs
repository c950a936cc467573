/*
 * Protobuf message of four required fields, an int serverid and floats posx, posz and faceDir,
 * each with a setter-raised flag reported by its Specified property; no y coordinate is carried
 * here.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(34)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_STOP
    {
        
        /// <summary>
        /// Setting _serverid or any backing field directly leaves its Specified property false.
        /// </summary>
        public int _serverid;
        private bool serveridHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int serverid
        {
          get { return _serverid; }
          set { _serverid = value; serveridHasVal = true; }
        }
        public bool serveridSpecified {get { var __throw_away = serverid; return serveridHasVal; }}
        public float _posx;
        private bool posxHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float posx
        {
          get { return _posx; }
          set { _posx = value; posxHasVal = true; }
        }
        public bool posxSpecified {get { var __throw_away = posx; return posxHasVal; }}
        /// <summary>
        /// posz is field 3 with key (3 &lt;&lt; 3) | 5 = 29.
        /// </summary>
        public float _posz;
        private bool poszHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float posz
        {
          get { return _posz; }
          set { _posz = value; poszHasVal = true; }
        }
        public bool poszSpecified {get { var __throw_away = posz; return poszHasVal; }}
        /// <summary>
        /// faceDir is one float, field 4, where the other stop messages carry a three-component
        /// face vector.
        /// </summary>
        public float _faceDir;
        private bool faceDirHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float faceDir
        {
          get { return _faceDir; }
          set { _faceDir = value; faceDirHasVal = true; }
        }
        public bool faceDirSpecified {get { var __throw_away = faceDir; return faceDirHasVal; }}
    }
}
