/*
 * Protobuf contract, tagged 1364, carrying one optional SMDEquipFusionData reference.
 */
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1364), ProtoContract()]
    public class GC_EquipFusion
    {
        public SMDEquipFusionData _EquipFusionData ;

        [ProtoMember(1, IsRequired = false, Name = @"EquipFusionData")]
        public SMDEquipFusionData EquipFusionData
        {
            get { return _EquipFusionData; }
            set { _EquipFusionData = value; EquipFusionDataHasVal = true; }
        }
        public bool EquipFusionDataSpecified
        {
            // False when EquipFusionData is null, even after an explicit assignment of null; true
            // once it is set to a non-null object.
            get { return (EquipFusionData == null) ? false: EquipFusionDataHasVal; }
        }
        private bool EquipFusionDataHasVal = false;
    }
}
