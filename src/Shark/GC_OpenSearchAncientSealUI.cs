/*
 * Protobuf contract, tagged 1353, pairing an optional SMDAncientSealData reference with a required
 * int LockStatus. The reference's Specified check also tests for null, while the int's check tests
 * only its flag.
 */
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1353), ProtoContract()]
    public class GC_OpenSearchAncientSealUI
    {
        public SMDAncientSealData _AncientSealData ;

        [ProtoMember(1, IsRequired = false, Name = @"AncientSealData")]
        public SMDAncientSealData AncientSealData
        {
            get { return _AncientSealData; }
            set { _AncientSealData = value; AncientSealDataHasVal = true; }
        }
        public bool AncientSealDataSpecified
        {
            // A null value returns false regardless of the flag, so setting AncientSealData back
            // to null makes this report false.
            get { return (AncientSealData == null) ? false: AncientSealDataHasVal; }
        }

        public int _LockStatus ;

        [ProtoMember(2, IsRequired = true, Name = @"LockStatus")]
        public int LockStatus
        {
            get { return _LockStatus; }
            set { _LockStatus = value; LockStatusHasVal = true; }
        }
        public bool LockStatusSpecified
        {
            // True after LockStatus is set to any value, 0 included.
            get { var unused = LockStatus; return LockStatusHasVal; }
        }
        private bool AncientSealDataHasVal = false;
        private bool LockStatusHasVal = false;
    }
}
