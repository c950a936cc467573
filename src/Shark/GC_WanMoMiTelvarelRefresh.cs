/*
 * Sends a SceneId at tag 1 together with a repeated list of BossId integers at tag 2.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// This has the same SceneId and BossId layout as SS_RefreshWanMoMiTelvarelBoss, without
    /// WorldServerType.
    /// </summary>
    [global::MessageAttribute(1662)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_WanMoMiTelvarelRefresh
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
        private bool SceneIdHasVal = false;

        /// <summary>
        /// BossId starts empty, has no Specified flag and accepts duplicate ids, so a scene with no
        /// bosses is sent as an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> BossId = new List<int>();
    
    }
}
