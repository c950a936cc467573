/*
 * Protobuf contract, tagged 1358, holding one required bool IsNeed plus a flag that turns true on
 * any assignment through the property.
 */
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1358), ProtoContract()]
    public class CG_GuildWarehouseAutoDelete
    {
        public bool _IsNeed ;

        [ProtoMember(1, IsRequired = true, Name = @"IsNeed")]
        public bool IsNeed
        {
            get { return _IsNeed; }
            set { _IsNeed = value; IsNeedHasVal = true; }
        }
        public bool IsNeedSpecified
        {
            get { var unused = IsNeed; return IsNeedHasVal; }
        }
        /// <summary>
        /// Stays false until IsNeed is set, even if it is set to false.
        /// </summary>
        private bool IsNeedHasVal = false;
    }
}
