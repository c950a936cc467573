/*
 * Protobuf contract, tagged 1372, carrying six required members: a long Guid, the ints
 * SceneClassId, SceneInstId, Port and KuaFuActivityId, and a string ServerIp. Each setter raises
 * its private flag. The numeric Specified properties return only that flag, while
 * ServerIpSpecified also returns false when ServerIp is null.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1372), ProtoContract()]
    public class LG_KuaFuActivityApplyMatch
    {
        /// <summary>
        /// Public backing field; assigning it directly skips the flag, so GuidSpecified stays
        /// false.
        /// </summary>
        public long _Guid ;

        [ProtoMember(1, IsRequired = true, Name = @"Guid")]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            get { var unused = Guid; return GuidHasVal; }
        }
        public int _SceneClassId ;

        [ProtoMember(2, IsRequired = true, Name = @"SceneClassId")]
        public int SceneClassId
        {
            get { return _SceneClassId; }
            set { _SceneClassId = value; SceneClassIdHasVal = true; }
        }
        public bool SceneClassIdSpecified
        {
            // SceneClassId and SceneInstId are tracked separately; setting one does not mark the
            // other.
            get { var unused = SceneClassId; return SceneClassIdHasVal; }
        }
        public int _SceneInstId ;

        [ProtoMember(3, IsRequired = true, Name = @"SceneInstId")]
        public int SceneInstId
        {
            get { return _SceneInstId; }
            set { _SceneInstId = value; SceneInstIdHasVal = true; }
        }
        public bool SceneInstIdSpecified
        {
            get { var unused = SceneInstId; return SceneInstIdHasVal; }
        }

        public string _ServerIp ;

        [ProtoMember(4, IsRequired = true, Name = @"ServerIp")]
        public string ServerIp
        {
            get { return _ServerIp; }
            set { _ServerIp = value; ServerIpHasVal = true; }
        }
        public bool ServerIpSpecified
        {
            // A null ServerIp reports false even after assignment, while an empty string reports
            // true.
            get { return (ServerIp == null) ? false: ServerIpHasVal; }
        }
        public int _Port ;

        [ProtoMember(5, IsRequired = true, Name = @"Port")]
        public int Port
        {
            get { return _Port; }
            set { _Port = value; PortHasVal = true; }
        }
        public bool PortSpecified
        {
            // Port is stored as a full int with no range check here, so a value such as 70000 is
            // accepted and reports specified.
            get { var unused = Port; return PortHasVal; }
        }
        public int _KuaFuActivityId ;

        [ProtoMember(6, IsRequired = true, Name = @"KuaFuActivityId")]
        public int KuaFuActivityId
        {
            get { return _KuaFuActivityId; }
            set { _KuaFuActivityId = value; KuaFuActivityIdHasVal = true; }
        }
        public bool KuaFuActivityIdSpecified
        {
            // True once KuaFuActivityId is assigned through the property, 0 included.
            get { var unused = KuaFuActivityId; return KuaFuActivityIdHasVal; }
        }
        /// <summary>
        /// Six flags, one per member, false until the matching setter runs.
        /// </summary>
        private bool GuidHasVal = false;
        private bool SceneClassIdHasVal = false;
        private bool SceneInstIdHasVal = false;
        private bool ServerIpHasVal = false;
        private bool PortHasVal = false;
        private bool KuaFuActivityIdHasVal = false;
    }
}
