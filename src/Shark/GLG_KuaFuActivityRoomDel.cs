/*
 * Protobuf contract, tagged 1368, carrying a required int RoomId and a required long Guid, each
 * with a flag set by its setter.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1368), ProtoContract()]
    public class GLG_KuaFuActivityRoomDel
    {
        public int _RoomId ;

        [ProtoMember(1, IsRequired = true, Name = @"RoomId")]
        public int RoomId
        {
            get { return _RoomId; }
            set { _RoomId = value; RoomIdHasVal = true; }
        }
        public bool RoomIdSpecified
        {
            get { var unused = RoomId; return RoomIdHasVal; }
        }
        public long _Guid ;

        /// <summary>
        /// Guid is a 64-bit integer here, not System.Guid. Inside this class the member name hides
        /// that type from the using directive.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"Guid")]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            // Reports only the flag, so Guid = 0 set through the property counts as specified.
            get { var unused = Guid; return GuidHasVal; }
        }
        private bool RoomIdHasVal = false;
        private bool GuidHasVal = false;
    }
}
