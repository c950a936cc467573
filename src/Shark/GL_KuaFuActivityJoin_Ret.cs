/*
 * Protobuf contract, tagged 1371, carrying a required long Guid at tag 1 and a required int RoomId
 * at tag 2.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1371), ProtoContract()]
    public class GL_KuaFuActivityJoin_Ret
    {
        public long _Guid ;

        [ProtoMember(1, IsRequired = true, Name = @"Guid")]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            // Reports only the flag, so a Guid of 0 set through the property counts as specified.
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
            get { var unused = RoomId; return RoomIdHasVal; }
        }
        /// <summary>
        /// Both flags start false and are set only by the property setters.
        /// </summary>
        private bool GuidHasVal = false;
        private bool RoomIdHasVal = false;
    }
}
