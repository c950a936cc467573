/*
 * Protobuf contract, tagged 1363, carrying two optional ints, FustionBaseId and FustionIndex. Each
 * has a private flag that records whether its setter ran, which protobuf-net's Specified pattern
 * can read.
 */
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1363), ProtoContract()]
    public class CG_EquipFusion
    {
        public int _FustionBaseId ;

        [ProtoMember(1, IsRequired = false, Name = @"FustionBaseId")]
        public int FustionBaseId
        {
            get { return _FustionBaseId; }
            // Any assignment, 0 included, sets the flag, so FustionBaseIdSpecified turns true once
            // set; writing _FustionBaseId directly leaves it false.
            set { _FustionBaseId = value; FustionBaseIdHasVal = true; }
        }
        public bool FustionBaseIdSpecified
        {
            get { var unused = FustionBaseId; return FustionBaseIdHasVal; }
        }
        public int _FustionIndex ;

        [ProtoMember(2, IsRequired = false, Name = @"FustionIndex")]
        public int FustionIndex
        {
            get { return _FustionIndex; }
            set { _FustionIndex = value; FustionIndexHasVal = true; }
        }
        public bool FustionIndexSpecified
        {
            get { var unused = FustionIndex; return FustionIndexHasVal; }
        }
        /// <summary>
        /// Both flags start false on a new instance.
        /// </summary>
        private bool FustionBaseIdHasVal = false;
        private bool FustionIndexHasVal = false;
    }
}
