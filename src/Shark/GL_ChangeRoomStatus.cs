/*
 * Protobuf contract, tagged 1369, carrying one required int RoomId.
 */
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1369), ProtoContract()]
    public class GL_ChangeRoomStatus
    {
        public int _RoomId ;

        [ProtoMember(1, IsRequired = true, Name = @"RoomId")]
        public int RoomId
        {
            get { return _RoomId; }
            // Setting RoomId, even to 0, flips the flag that RoomIdSpecified returns; a direct
            // write to _RoomId does not.
            set { _RoomId = value; RoomIdHasVal = true; }
        }
        public bool RoomIdSpecified
        {
            get { var unused = RoomId; return RoomIdHasVal; }
        }
        private bool RoomIdHasVal = false;
    }
}
