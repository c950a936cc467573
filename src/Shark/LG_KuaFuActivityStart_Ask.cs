/*
 * Protobuf contract, tagged 1366, carrying a required long Guid and three required ints, RoomId,
 * KuaFuActivityId and KuaFuAdaptLevel, at tags 1 to 4. Each setter raises a private flag, and each
 * Specified property returns that flag without looking at the value.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1366), ProtoContract()]
    public class LG_KuaFuActivityStart_Ask
    {
        /// <summary>
        /// Public backing field; writing it directly bypasses the setter, so GuidSpecified stays
        /// false.
        /// </summary>
        public long _Guid ;

        [ProtoMember(1, IsRequired = true, Name = @"Guid")]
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

        [ProtoMember(2, IsRequired = true, Name = @"RoomId")]
        public int RoomId
        {
            get { return _RoomId; }
            set { _RoomId = value; RoomIdHasVal = true; }
        }
        public bool RoomIdSpecified
        {
            // Reports true after RoomId is set through the property, even to 0.
            get { var unused = RoomId; return RoomIdHasVal; }
        }
        public int _KuaFuActivityId ;

        [ProtoMember(3, IsRequired = true, Name = @"KuaFuActivityId")]
        public int KuaFuActivityId
        {
            get { return _KuaFuActivityId; }
            set { _KuaFuActivityId = value; KuaFuActivityIdHasVal = true; }
        }
        public bool KuaFuActivityIdSpecified
        {
            get { var unused = KuaFuActivityId; return KuaFuActivityIdHasVal; }
        }
        public int _KuaFuAdaptLevel ;

        [ProtoMember(4, IsRequired = true, Name = @"KuaFuAdaptLevel")]
        public int KuaFuAdaptLevel
        {
            get { return _KuaFuAdaptLevel; }
            // Setting KuaFuAdaptLevel to 0 still marks it specified, and there is no range check
            // on the level here.
            set { _KuaFuAdaptLevel = value; KuaFuAdaptLevelHasVal = true; }
        }
        public bool KuaFuAdaptLevelSpecified
        {
            get { var unused = KuaFuAdaptLevel; return KuaFuAdaptLevelHasVal; }
        }
        /// <summary>
        /// Four flags, each false until its setter runs.
        /// </summary>
        private bool GuidHasVal = false;
        private bool RoomIdHasVal = false;
        private bool KuaFuActivityIdHasVal = false;
        private bool KuaFuAdaptLevelHasVal = false;
    }
}
