/*
 * Protobuf contract, tagged 1355, carrying one optional SMDAncientSealUnit reference.
 */
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1355), ProtoContract()]
    public class GC_RewardAncientSeal
    {
        public SMDAncientSealUnit _AncientSealUnit ;

        [ProtoMember(1, IsRequired = false, Name = @"AncientSealUnit")]
        public SMDAncientSealUnit AncientSealUnit
        {
            get { return _AncientSealUnit; }
            set { _AncientSealUnit = value; AncientSealUnitHasVal = true; }
        }
        public bool AncientSealUnitSpecified
        {
            // True only after AncientSealUnit is assigned a non-null object through the property.
            get { return (AncientSealUnit == null) ? false: AncientSealUnitHasVal; }
        }
        /// <summary>
        /// Stays false for a fresh instance until the setter runs.
        /// </summary>
        private bool AncientSealUnitHasVal = false;
    }
}
