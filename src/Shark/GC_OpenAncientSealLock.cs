/*
 * Protobuf contract, tagged 1357, with the same single required int LockStatus as message 1356.
 */
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1357), ProtoContract()]
    public class GC_OpenAncientSealLock
    {
        public int _LockStatus ;

        [ProtoMember(1, IsRequired = true, Name = @"LockStatus")]
        public int LockStatus
        {
            get { return _LockStatus; }
            // Assigning any value, 0 included, sets the flag that LockStatusSpecified returns.
            set { _LockStatus = value; LockStatusHasVal = true; }
        }
        public bool LockStatusSpecified
        {
            get { var unused = LockStatus; return LockStatusHasVal; }
        }
        private bool LockStatusHasVal = false;
    }
}
