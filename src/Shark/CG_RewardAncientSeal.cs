/*
 * Protobuf contract, tagged 1354, carrying two required ints, RewardLevel and RewardPoint, each
 * paired with a private flag set by its property setter.
 */
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1354), ProtoContract()]
    public class CG_RewardAncientSeal
    {
        public int _RewardLevel ;

        [ProtoMember(1, IsRequired = true, Name = @"RewardLevel")]
        public int RewardLevel
        {
            get { return _RewardLevel; }
            // The flag records assignment, not value: RewardLevel = 0 makes RewardLevelSpecified
            // true.
            set { _RewardLevel = value; RewardLevelHasVal = true; }
        }
        public bool RewardLevelSpecified
        {
            get { var unused = RewardLevel; return RewardLevelHasVal; }
        }
        public int _RewardPoint ;

        [ProtoMember(2, IsRequired = true, Name = @"RewardPoint")]
        public int RewardPoint
        {
            get { return _RewardPoint; }
            // Same rule as RewardLevel; assigning _RewardPoint directly leaves
            // RewardPointSpecified false.
            set { _RewardPoint = value; RewardPointHasVal = true; }
        }
        public bool RewardPointSpecified
        {
            get { var unused = RewardPoint; return RewardPointHasVal; }
        }
        private bool RewardLevelHasVal = false;
        private bool RewardPointHasVal = false;
    }
}
