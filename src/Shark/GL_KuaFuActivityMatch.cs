/*
 * Protobuf contract, tagged 1365, bundling eleven required members. These are a long Guid, the
 * ints Level, Port, KuaFuActivityId and LuanDouMatchAddLevel, five strings for server id, name,
 * IP, internal IP and Session, and an SMDFullUserData reference. Every property setter also raises
 * a private HasVal flag. For value-type members the Specified property returns just that flag,
 * while for strings and the reference it returns false whenever the value is null.
 */
using System;
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1365), ProtoContract()]
    public class GL_KuaFuActivityMatch
    {
        public long _Guid ;

        /// <summary>
        /// Guid is the long member here; inside this class the name hides System.Guid brought in by
        /// the using directive.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Guid")]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified
        {
            // Only the flag matters: a Guid assigned 0 through the setter reports true, while one
            // written via _Guid reports false.
            get { var unused = Guid; return GuidHasVal; }
        }
        public int _Level ;

        [ProtoMember(2, IsRequired = true, Name = @"Level")]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            // Level = 0 still counts as specified, because the flag tracks assignment, not the
            // value.
            get { var unused = Level; return LevelHasVal; }
        }
        public string _ServerId ;

        [ProtoMember(3, IsRequired = true, Name = @"ServerId")]
        public string ServerId
        {
            get { return _ServerId; }
            set { _ServerId = value; ServerIdHasVal = true; }
        }
        public bool ServerIdSpecified
        {
            // Returns false for a null ServerId even after an assignment; an empty string still
            // returns true.
            get { return (ServerId == null) ? false: ServerIdHasVal; }
        }

        public string _ServerName ;

        [ProtoMember(4, IsRequired = true, Name = @"ServerName")]
        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; ServerNameHasVal = true; }
        }
        public bool ServerNameSpecified
        {
            // Same null rule as ServerId, applied independently to ServerName.
            get { return (ServerName == null) ? false: ServerNameHasVal; }
        }

        public string _ServerIp ;

        [ProtoMember(5, IsRequired = true, Name = @"ServerIp")]
        public string ServerIp
        {
            get { return _ServerIp; }
            set { _ServerIp = value; ServerIpHasVal = true; }
        }
        public bool ServerIpSpecified
        {
            // ServerIp and InternalServerIp are tracked separately, so setting one IP does not
            // mark the other.
            get { return (ServerIp == null) ? false: ServerIpHasVal; }
        }

        public string _InternalServerIp ;

        [ProtoMember(6, IsRequired = true, Name = @"InternalServerIp")]
        public string InternalServerIp
        {
            get { return _InternalServerIp; }
            set { _InternalServerIp = value; InternalServerIpHasVal = true; }
        }
        public bool InternalServerIpSpecified
        {
            // False while InternalServerIp is null, whatever its flag says.
            get { return (InternalServerIp == null) ? false: InternalServerIpHasVal; }
        }
        public int _Port ;

        [ProtoMember(7, IsRequired = true, Name = @"Port")]
        public int Port
        {
            get { return _Port; }
            set { _Port = value; PortHasVal = true; }
        }
        public bool PortSpecified
        {
            // Port has no range check here: any int, including 0 or a negative, is accepted and
            // marks the flag.
            get { var unused = Port; return PortHasVal; }
        }

        public string _Session ;

        [ProtoMember(8, IsRequired = true, Name = @"Session")]
        public string Session
        {
            get { return _Session; }
            set { _Session = value; SessionHasVal = true; }
        }
        public bool SessionSpecified
        {
            // Same null rule as the other strings: Session = null reports false, even though the
            // setter raised the flag.
            get { return (Session == null) ? false: SessionHasVal; }
        }

        public SMDFullUserData _FullData ;

        [ProtoMember(9, IsRequired = true, Name = @"FullData")]
        public SMDFullUserData FullData
        {
            get { return _FullData; }
            set { _FullData = value; FullDataHasVal = true; }
        }
        public bool FullDataSpecified
        {
            // Returns false while FullData is null, regardless of the flag.
            get { return (FullData == null) ? false: FullDataHasVal; }
        }
        public int _KuaFuActivityId ;

        [ProtoMember(10, IsRequired = true, Name = @"KuaFuActivityId")]
        public int KuaFuActivityId
        {
            get { return _KuaFuActivityId; }
            set { _KuaFuActivityId = value; KuaFuActivityIdHasVal = true; }
        }
        public bool KuaFuActivityIdSpecified
        {
            // Like the other ints, this reports true after any assignment to KuaFuActivityId.
            get { var unused = KuaFuActivityId; return KuaFuActivityIdHasVal; }
        }
        public int _LuanDouMatchAddLevel ;

        [ProtoMember(11, IsRequired = true, Name = @"LuanDouMatchAddLevel")]
        public int LuanDouMatchAddLevel
        {
            get { return _LuanDouMatchAddLevel; }
            set { _LuanDouMatchAddLevel = value; LuanDouMatchAddLevelHasVal = true; }
        }
        public bool LuanDouMatchAddLevelSpecified
        {
            // Tag 11 follows the same rule: LuanDouMatchAddLevel = 0 set through the property
            // reports true.
            get { var unused = LuanDouMatchAddLevel; return LuanDouMatchAddLevelHasVal; }
        }
        /// <summary>
        /// Eleven flags, one per member, all false on construction; only the setters change them.
        /// </summary>
        private bool GuidHasVal = false;
        private bool LevelHasVal = false;
        private bool ServerIdHasVal = false;
        private bool ServerNameHasVal = false;
        private bool ServerIpHasVal = false;
        private bool InternalServerIpHasVal = false;
        private bool PortHasVal = false;
        private bool SessionHasVal = false;
        private bool FullDataHasVal = false;
        private bool KuaFuActivityIdHasVal = false;
        private bool LuanDouMatchAddLevelHasVal = false;
    }
}
