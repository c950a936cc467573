/*
 * Declares three protobuf-net messages, numbered 869 to 871: one with no members, and two carrying
 * a long Charguid and an int Score at tags 1 and 2 plus a Fulldata object. Each member has a
 * public backing field, a private flag raised only by its property setter, and a Specified
 * property that protobuf-net reads. For strings and objects, that property also requires a
 * non-null value. Nothing here validates values or links the classes to each other.
 */
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// With no members, this contract serializes to zero bytes, so a receiver learns only which
    /// type arrived.
    /// </summary>
    [Message(869)]
    [ProtoContract]
    public class CG_ApplySoloMatch
    {
    }

    /// <summary>
    /// Uses the same tags 1 and 2 for Charguid and Score as GL_ApplySoloMatch, but Fulldata is at
    /// tag 3 here and tag 5 there. The two classes therefore cannot decode each other's payloads
    /// field for field.
    /// </summary>
    [Message(870)]
    [ProtoContract]
    public class GL_UpdateSoloPlayer
    {
        public bool CharguidSpecified
        {
            get
            {
                var v = Charguid;
                return CharguidHasVal;
            }
        }

        private bool CharguidHasVal = false;
        public bool ScoreSpecified
        {
            get
            {
                var v = Score;
                return ScoreHasVal;
            }
        }

        private bool ScoreHasVal = false;
        /// <summary>
        /// Returns false for null even after an assignment, so setting Fulldata to null hides it
        /// without touching the private flag. A later non-null assignment makes it true again.
        /// </summary>
        public bool FulldataSpecified
        {
            get
            {
                return Fulldata != null && FulldataHasVal;
            }
        }

        private bool FulldataHasVal = false;
        /// <summary>
        /// Writing these public fields directly changes the value but leaves the matching Specified
        /// property false on a fresh object. Assign through the properties instead.
        /// </summary>
        public long _Charguid;
        public int _Score;
        public SMDFullUserData _Fulldata;

        [ProtoMember(1, IsRequired = true)]
        public long Charguid
        {
            get { return _Charguid; }
            set
            {
                _Charguid = value;
                CharguidHasVal = true;
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public int Score
        {
            get { return _Score; }
            set
            {
                _Score = value;
                ScoreHasVal = true;
            }
        }

        [ProtoMember(3, IsRequired = false)]
        public SMDFullUserData Fulldata
        {
            get { return _Fulldata; }
            set
            {
                _Fulldata = value;
                FulldataHasVal = true;
            }
        }

    }

    /// <summary>
    /// Seventeen members on tags 1 to 17 with no gaps. Tags 1, 2, 3 and 16 are marked required and
    /// the other thirteen are optional, so 18 is the next free tag.
    /// </summary>
    [Message(871)]
    [ProtoContract]
    public class GL_ApplySoloMatch
    {
        public bool CharguidSpecified
        {
            get
            {
                var v = Charguid;
                return CharguidHasVal;
            }
        }

        private bool CharguidHasVal = false;
        public bool ScoreSpecified
        {
            get
            {
                var v = Score;
                return ScoreHasVal;
            }
        }

        private bool ScoreHasVal = false;
        public bool WSSpecified
        {
            get
            {
                var v = WS;
                return WSHasVal;
            }
        }

        private bool WSHasVal = false;
        /// <summary>
        /// The eight reference-typed members here are Session, Fulldata, ServerId, ServerIp,
        /// InternalServerIp, ServerName, PlatformName and GuildData. For each of them, presence
        /// needs both the flag and a non-null value.
        /// </summary>
        public bool SessionSpecified
        {
            get
            {
                return Session != null && SessionHasVal;
            }
        }

        private bool SessionHasVal = false;
        public bool FulldataSpecified
        {
            get
            {
                return Fulldata != null && FulldataHasVal;
            }
        }

        private bool FulldataHasVal = false;
        public bool ServerIdSpecified
        {
            get
            {
                return ServerId != null && ServerIdHasVal;
            }
        }

        private bool ServerIdHasVal = false;
        public bool ServerIpSpecified
        {
            get
            {
                return ServerIp != null && ServerIpHasVal;
            }
        }

        private bool ServerIpHasVal = false;
        /// <summary>
        /// port is an int with no range check here. Any int, including negatives or values above
        /// 65535, is stored and flagged as specified.
        /// </summary>
        public bool portSpecified
        {
            get
            {
                var v = port;
                return portHasVal;
            }
        }

        private bool portHasVal = false;
        public bool InternalServerIpSpecified
        {
            get
            {
                return InternalServerIp != null && InternalServerIpHasVal;
            }
        }

        private bool InternalServerIpHasVal = false;
        public bool ServerNameSpecified
        {
            get
            {
                return ServerName != null && ServerNameHasVal;
            }
        }

        private bool ServerNameHasVal = false;
        public bool PlatformNameSpecified
        {
            get
            {
                return PlatformName != null && PlatformNameHasVal;
            }
        }

        private bool PlatformNameHasVal = false;
        public bool CombatPowerSpecified
        {
            get
            {
                var v = CombatPower;
                return CombatPowerHasVal;
            }
        }

        private bool CombatPowerHasVal = false;
        public bool CombatCountSpecified
        {
            get
            {
                var v = CombatCount;
                return CombatCountHasVal;
            }
        }

        private bool CombatCountHasVal = false;
        public bool LoseMatchSpecified
        {
            get
            {
                var v = LoseMatch;
                return LoseMatchHasVal;
            }
        }

        private bool LoseMatchHasVal = false;
        public bool WinningStreakSpecified
        {
            get
            {
                var v = WinningStreak;
                return WinningStreakHasVal;
            }
        }

        private bool WinningStreakHasVal = false;
        public bool SeasonMatchSpecified
        {
            get
            {
                var v = SeasonMatch;
                return SeasonMatchHasVal;
            }
        }

        private bool SeasonMatchHasVal = false;
        public bool GuildDataSpecified
        {
            get
            {
                return GuildData != null && GuildDataHasVal;
            }
        }

        private bool GuildDataHasVal = false;
        public long _Charguid;
        public int _Score;
        public int _WS;
        public string _Session;
        public SMDFullUserData _Fulldata;
        public string _ServerId;
        public string _ServerIp;
        public int _port;
        public string _InternalServerIp;
        public string _ServerName;
        public string _PlatformName;
        public long _CombatPower;
        public int _CombatCount;
        public int _LoseMatch;
        public int _WinningStreak;
        public int _SeasonMatch;
        public LadderGuildData _GuildData;

        [ProtoMember(1, IsRequired = true)]
        public long Charguid
        {
            get { return _Charguid; }
            set
            {
                _Charguid = value;
                CharguidHasVal = true;
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public int Score
        {
            get { return _Score; }
            set
            {
                _Score = value;
                ScoreHasVal = true;
            }
        }

        /// <summary>
        /// A required int at tag 3. Nothing in this class limits its value.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int WS
        {
            get { return _WS; }
            set
            {
                _WS = value;
                WSHasVal = true;
            }
        }

        [ProtoMember(4, IsRequired = false)]
        public string Session
        {
            get { return _Session; }
            set
            {
                _Session = value;
                SessionHasVal = true;
            }
        }

        [ProtoMember(5, IsRequired = false)]
        public SMDFullUserData Fulldata
        {
            get { return _Fulldata; }
            set
            {
                _Fulldata = value;
                FulldataHasVal = true;
            }
        }

        [ProtoMember(6, IsRequired = false)]
        public string ServerId
        {
            get { return _ServerId; }
            set
            {
                _ServerId = value;
                ServerIdHasVal = true;
            }
        }

        [ProtoMember(7, IsRequired = false)]
        public string ServerIp
        {
            get { return _ServerIp; }
            set
            {
                _ServerIp = value;
                ServerIpHasVal = true;
            }
        }

        [ProtoMember(8, IsRequired = false)]
        public int port
        {
            get { return _port; }
            set
            {
                _port = value;
                portHasVal = true;
            }
        }

        [ProtoMember(9, IsRequired = false)]
        public string InternalServerIp
        {
            get { return _InternalServerIp; }
            set
            {
                _InternalServerIp = value;
                InternalServerIpHasVal = true;
            }
        }

        [ProtoMember(10, IsRequired = false)]
        public string ServerName
        {
            get { return _ServerName; }
            set
            {
                _ServerName = value;
                ServerNameHasVal = true;
            }
        }

        [ProtoMember(11, IsRequired = false)]
        public string PlatformName
        {
            get { return _PlatformName; }
            set
            {
                _PlatformName = value;
                PlatformNameHasVal = true;
            }
        }

        [ProtoMember(12, IsRequired = false)]
        public long CombatPower
        {
            get { return _CombatPower; }
            set
            {
                _CombatPower = value;
                CombatPowerHasVal = true;
            }
        }

        /// <summary>
        /// CombatCount, LoseMatch and WinningStreak are optional ints. A sent 0 and an unset member
        /// read the same, so check each Specified property rather than treating 0 as absent.
        /// </summary>
        [ProtoMember(13, IsRequired = false)]
        public int CombatCount
        {
            get { return _CombatCount; }
            set
            {
                _CombatCount = value;
                CombatCountHasVal = true;
            }
        }

        [ProtoMember(14, IsRequired = false)]
        public int LoseMatch
        {
            get { return _LoseMatch; }
            set
            {
                _LoseMatch = value;
                LoseMatchHasVal = true;
            }
        }

        [ProtoMember(15, IsRequired = false)]
        public int WinningStreak
        {
            get { return _WinningStreak; }
            set
            {
                _WinningStreak = value;
                WinningStreakHasVal = true;
            }
        }

        /// <summary>
        /// Required even though it sits among optional counters, so builders must set it along with
        /// tags 1 to 3.
        /// </summary>
        [ProtoMember(16, IsRequired = true)]
        public int SeasonMatch
        {
            get { return _SeasonMatch; }
            set
            {
                _SeasonMatch = value;
                SeasonMatchHasVal = true;
            }
        }

        /// <summary>
        /// The highest tag in use. GuildDataSpecified reports this member only while the object is
        /// non-null.
        /// </summary>
        [ProtoMember(17, IsRequired = false)]
        public LadderGuildData GuildData
        {
            get { return _GuildData; }
            set
            {
                _GuildData = value;
                GuildDataHasVal = true;
            }
        }

    }
}
