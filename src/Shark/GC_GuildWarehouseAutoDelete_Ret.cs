/*
 * Protobuf contract, tagged 1359, carrying one required SMDGuildWarehouse reference.
 */
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1359), ProtoContract()]
    public class GC_GuildWarehouseAutoDelete_Ret
    {
        public SMDGuildWarehouse _GuildWarehouse ;

        [ProtoMember(1, IsRequired = true, Name = @"GuildWarehouse")]
        public SMDGuildWarehouse GuildWarehouse
        {
            get { return _GuildWarehouse; }
            set { _GuildWarehouse = value; GuildWarehouseHasVal = true; }
        }
        public bool GuildWarehouseSpecified
        {
            // Needs both a setter call and a non-null value; writing _GuildWarehouse directly
            // keeps this false.
            get { return (GuildWarehouse == null) ? false: GuildWarehouseHasVal; }
        }
        private bool GuildWarehouseHasVal = false;
    }
}
