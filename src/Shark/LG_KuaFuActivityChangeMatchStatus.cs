/*
 * Protobuf contract, tagged 1373, carrying a required long Guid and a required int RoomId.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1373), ProtoContract()]
    public class LG_KuaFuActivityChangeMatchStatus
    {
        public long _Guid ;

        [ProtoMember(1, IsRequired = true, Name = @"Guid")]
        public long Guid
        {
            get { return _Guid; }
            // Any assignment marks the flag; for example, Guid = 0 makes GuidSpecified true.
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
            // Returns the flag alone, without looking at the RoomId value.
            get { var unused = RoomId; return RoomIdHasVal; }
        }
        /// <summary>
        /// Both flags start false and only the setters change them.
        /// </summary>
        private bool GuidHasVal = false;
        private bool RoomIdHasVal = false;
    }
}
