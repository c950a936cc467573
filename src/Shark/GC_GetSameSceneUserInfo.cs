/*
 * Carries UserList, a list of SameSceneUserInfo at tag 1, created empty so it reads as empty
 * rather than null until filled or replaced.
 */
using System.Collections.Generic;

namespace Shark
{
    [Message(620)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetSameSceneUserInfo
    {
        #region Generated Properties

        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SameSceneUserInfo")]
        public List<SameSceneUserInfo> UserList = new List<SameSceneUserInfo>();

        #endregion
    }
}
