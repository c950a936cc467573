/*
 * Carries a SceneId at tag 1, a repeated BossId list at tag 2 and a WorldServerType at tag 3. Only
 * the two scalars have Specified flags; the list starts empty.
 */
using System.Collections.Generic;

namespace Shark
{
    [global::MessageAttribute(1661)]
    [global::ProtoBuf.ProtoContract()]
    public class SS_RefreshWanMoMiTelvarelBoss
    {
        public int _SceneId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SceneId
        {
            get { return _SceneId; }
            set { _SceneId = value; SceneIdHasVal = true; }
        }
        public bool SceneIdSpecified
        {
            get { _ = SceneId; return SceneIdHasVal; }
        }
        /// <summary>
        /// WorldServerType is declared before the list but uses tag 3; protobuf-net orders fields
        /// by tag number, so the declaration order does not affect the encoding.
        /// </summary>
        public int _WorldServerType = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int WorldServerType
        {
            get { return _WorldServerType; }
            set { _WorldServerType = value; WorldServerTypeHasVal = true; }
        }
        public bool WorldServerTypeSpecified
        {
            get { _ = WorldServerType; return WorldServerTypeHasVal; }
        }
        private bool SceneIdHasVal = false;

        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> BossId = new List<int>();
        private bool WorldServerTypeHasVal = false;
    
    }
}
