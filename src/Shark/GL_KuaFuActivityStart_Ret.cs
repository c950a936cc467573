/*
 * Protobuf contract, tagged 1367, carrying five required numeric members: the ints SceneId,
 * InstId, RoomId and CopySceneId at tags 1, 2, 4 and 5, and a long Guid at tag 3. Each setter
 * raises a private flag, and each Specified property returns that flag alone, so a member set to 0
 * still reports specified.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1367), ProtoContract()]
    public class GL_KuaFuActivityStart_Ret
    {
        public int _SceneId ;

        [ProtoMember(1, IsRequired = true, Name = @"SceneId")]
        public int SceneId
        {
            get { return _SceneId; }
            set { _SceneId = value; SceneIdHasVal = true; }
        }
        public bool SceneIdSpecified
        {
            get { var unused = SceneId; return SceneIdHasVal; }
        }
        public int _InstId ;

        [ProtoMember(2, IsRequired = true, Name = @"InstId")]
        public int InstId
        {
            get { return _InstId; }
            set { _InstId = value; InstIdHasVal = true; }
        }
        public bool InstIdSpecified
        {
            get { var unused = InstId; return InstIdHasVal; }
        }
        public long _Guid ;

        /// <summary>
        /// Guid is a long here; the member name hides System.Guid inside this class.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"Guid")]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { var unused = Guid; return GuidHasVal; }
        }
        public int _RoomId ;

        [ProtoMember(4, IsRequired = true, Name = @"RoomId")]
        public int RoomId
        {
            get { return _RoomId; }
            set { _RoomId = value; RoomIdHasVal = true; }
        }
        public bool RoomIdSpecified
        {
            get { var unused = RoomId; return RoomIdHasVal; }
        }
        public int _CopySceneId ;

        /// <summary>
        /// CopySceneId and SceneId are separate ints at different tags; setting one leaves the
        /// other's flag unchanged.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"CopySceneId")]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set { _CopySceneId = value; CopySceneIdHasVal = true; }
        }
        public bool CopySceneIdSpecified
        {
            get { var unused = CopySceneId; return CopySceneIdHasVal; }
        }
        /// <summary>
        /// All five flags start false, so an instance built without setters reports nothing
        /// specified.
        /// </summary>
        private bool SceneIdHasVal = false;
        private bool InstIdHasVal = false;
        private bool GuidHasVal = false;
        private bool RoomIdHasVal = false;
        private bool CopySceneIdHasVal = false;
    }
}
