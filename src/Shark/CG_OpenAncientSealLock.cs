/*
 * Protobuf contract, tagged 1356, carrying one required int LockStatus.
 */
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1356), ProtoContract()]
    public class CG_OpenAncientSealLock
    {
        public int _LockStatus ;

        [ProtoMember(1, IsRequired = true, Name = @"LockStatus")]
        public int LockStatus
        {
            get { return _LockStatus; }
            // Setting LockStatus to 0 still marks it specified; only the setter sets the flag, not
            // a direct write to _LockStatus.
            set { _LockStatus = value; LockStatusHasVal = true; }
        }
        public bool LockStatusSpecified
        {
            get { var unused = LockStatus; return LockStatusHasVal; }
        }
        private bool LockStatusHasVal = false;
    }
}
