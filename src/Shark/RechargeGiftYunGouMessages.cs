/*
 * Holds five protobuf-net message contracts, numbered 850 to 854, built on the presence scheme
 * used throughout these messages. A public backing field holds each value, a private HasVal flag
 * is raised only by the property setter, and a Specified property is read by protobuf-net.
 * GC_YunGou_Ret is the only class with collections and a nested object. Its lists start empty and
 * carry no presence flag, and its single object member counts as specified only while it is
 * non-null. The types share no state with each other.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// A single required int. RechargeGiftIdSpecified reads false on a new instance until
    /// RechargeGiftId is assigned.
    /// </summary>
    [Message(850)]
    [ProtoContract]
    public class CG_RechargeGift_Ask
    {
        public bool RechargeGiftIdSpecified
        {
            get
            {
                var v = RechargeGiftId;
                return RechargeGiftIdHasVal;
            }
        }

        private bool RechargeGiftIdHasVal = false;
        public int _RechargeGiftId;

        [ProtoMember(1, IsRequired = true)]
        public int RechargeGiftId
        {
            get { return _RechargeGiftId; }
            set
            {
                _RechargeGiftId = value;
                RechargeGiftIdHasVal = true;
            }
        }

    }

    /// <summary>
    /// Time is a long, so values beyond the int range survive a round trip. This class does not fix
    /// its unit.
    /// </summary>
    [Message(851)]
    [ProtoContract]
    public class GC_UpdateRechargeGiftTime
    {
        public bool TimeSpecified
        {
            get
            {
                var v = Time;
                return TimeHasVal;
            }
        }

        private bool TimeHasVal = false;
        public long _Time;

        [ProtoMember(1, IsRequired = true)]
        public long Time
        {
            get { return _Time; }
            set
            {
                _Time = value;
                TimeHasVal = true;
            }
        }

    }

    /// <summary>
    /// OptType is the only member. GC_YunGou_Ret declares an OptType at the same tag 1, so a reply
    /// can carry the same operation value back.
    /// </summary>
    [Message(852)]
    [ProtoContract]
    public class CG_YunGou_Ask
    {
        public bool OptTypeSpecified
        {
            get
            {
                var v = OptType;
                return OptTypeHasVal;
            }
        }

        private bool OptTypeHasVal = false;
        public int _OptType;

        [ProtoMember(1, IsRequired = true)]
        public int OptType
        {
            get { return _OptType; }
            set
            {
                _OptType = value;
                OptTypeHasVal = true;
            }
        }

    }

    /// <summary>
    /// Tags do not follow declaration order. Properties use 1 to 3, 6 to 11 and 16, and lists use
    /// 4, 5 and 12 to 15. The next free tag is 17, and no existing number may be reused for a
    /// different member.
    /// </summary>
    [Message(853)]
    [ProtoContract]
    public class GC_YunGou_Ret
    {
        public bool OptTypeSpecified
        {
            get
            {
                var v = OptType;
                return OptTypeHasVal;
            }
        }

        private bool OptTypeHasVal = false;
        public bool JoinCountSpecified
        {
            get
            {
                var v = JoinCount;
                return JoinCountHasVal;
            }
        }

        private bool JoinCountHasVal = false;
        public bool YunGouTotalCountSpecified
        {
            get
            {
                var v = YunGouTotalCount;
                return YunGouTotalCountHasVal;
            }
        }

        private bool YunGouTotalCountHasVal = false;
        /// <summary>
        /// Unlike the value-type members, this also needs a non-null reference. If MySelfGiftData
        /// is set to an object and then to null, the flag stays true but this returns false, so a
        /// null is never reported as present.
        /// </summary>
        public bool MySelfGiftDataSpecified
        {
            get
            {
                return MySelfGiftData != null && MySelfGiftDataHasVal;
            }
        }

        private bool MySelfGiftDataHasVal = false;
        public bool IsGetSuccessSpecified
        {
            get
            {
                var v = IsGetSuccess;
                return IsGetSuccessHasVal;
            }
        }

        private bool IsGetSuccessHasVal = false;
        public bool LastTotalCountSpecified
        {
            get
            {
                var v = LastTotalCount;
                return LastTotalCountHasVal;
            }
        }

        private bool LastTotalCountHasVal = false;
        public bool CurPeriodSpecified
        {
            get
            {
                var v = CurPeriod;
                return CurPeriodHasVal;
            }
        }

        private bool CurPeriodHasVal = false;
        public bool LastYunGouRefreshTimeSpecified
        {
            get
            {
                var v = LastYunGouRefreshTime;
                return LastYunGouRefreshTimeHasVal;
            }
        }

        private bool LastYunGouRefreshTimeHasVal = false;
        public bool CurDayIsEndSpecified
        {
            get
            {
                var v = CurDayIsEnd;
                return CurDayIsEndHasVal;
            }
        }

        private bool CurDayIsEndHasVal = false;
        public bool BuySuperCountSpecified
        {
            get
            {
                var v = BuySuperCount;
                return BuySuperCountHasVal;
            }
        }

        private bool BuySuperCountHasVal = false;
        public int _OptType;
        public int _JoinCount;
        public int _YunGouTotalCount;
        public SMDYunGouPlayerData _MySelfGiftData;
        public bool _IsGetSuccess;
        public int _LastTotalCount;
        public int _CurPeriod;
        public int _LastYunGouRefreshTime;
        public bool _CurDayIsEnd;
        public int _BuySuperCount;
        /// <summary>
        /// The lists are created here, so they are never null on a new instance and can be added to
        /// without checks. They have no Specified flag, and an empty list writes no elements. On
        /// deserialization protobuf-net adds received items to the list the constructor created, so
        /// only received items end up in it.
        /// </summary>
        [ProtoMember(4, TypeName = "Shark.string")]
        public List<string> NameList = new List<string>();
        [ProtoMember(5, TypeName = "Shark.SMDYunGouPlayerData")]
        public List<SMDYunGouPlayerData> BigGiftWinners = new List<SMDYunGouPlayerData>();
        /// <summary>
        /// Two int lists at tags 12 and 13. Nothing here ties their lengths or order together, so
        /// matching indexes cannot be assumed.
        /// </summary>
        [ProtoMember(12, TypeName = "Shark.int")]
        public List<int> WinColorEggList = new List<int>();
        [ProtoMember(13, TypeName = "Shark.int")]
        public List<int> OwnColorEggList = new List<int>();
        /// <summary>
        /// Shares its element type with BigGiftWinners and LastBuySuperList, so only the tag (5, 14
        /// or 15) tells these three lists apart on the wire.
        /// </summary>
        [ProtoMember(14, TypeName = "Shark.SMDYunGouPlayerData")]
        public List<SMDYunGouPlayerData> CcurBuySuperList = new List<SMDYunGouPlayerData>();
        [ProtoMember(15, TypeName = "Shark.SMDYunGouPlayerData")]
        public List<SMDYunGouPlayerData> LastBuySuperList = new List<SMDYunGouPlayerData>();

        [ProtoMember(1, IsRequired = true)]
        public int OptType
        {
            get { return _OptType; }
            set
            {
                _OptType = value;
                OptTypeHasVal = true;
            }
        }

        [ProtoMember(2, IsRequired = false)]
        public int JoinCount
        {
            get { return _JoinCount; }
            set
            {
                _JoinCount = value;
                JoinCountHasVal = true;
            }
        }

        [ProtoMember(3, IsRequired = false)]
        public int YunGouTotalCount
        {
            get { return _YunGouTotalCount; }
            set
            {
                _YunGouTotalCount = value;
                YunGouTotalCountHasVal = true;
            }
        }

        [ProtoMember(6, IsRequired = false)]
        public SMDYunGouPlayerData MySelfGiftData
        {
            get { return _MySelfGiftData; }
            set
            {
                _MySelfGiftData = value;
                MySelfGiftDataHasVal = true;
            }
        }

        [ProtoMember(7, IsRequired = false)]
        public bool IsGetSuccess
        {
            get { return _IsGetSuccess; }
            set
            {
                _IsGetSuccess = value;
                IsGetSuccessHasVal = true;
            }
        }

        [ProtoMember(8, IsRequired = false)]
        public int LastTotalCount
        {
            get { return _LastTotalCount; }
            set
            {
                _LastTotalCount = value;
                LastTotalCountHasVal = true;
            }
        }

        /// <summary>
        /// The required tags in this class are 1, 9, 10 and 11. Tags 2, 3, 6, 7, 8 and 16 are
        /// optional, so check their Specified properties before relying on them.
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public int CurPeriod
        {
            get { return _CurPeriod; }
            set
            {
                _CurPeriod = value;
                CurPeriodHasVal = true;
            }
        }

        /// <summary>
        /// Stored as an int, unlike the long time members of GC_UpdateRechargeGiftTime and
        /// GC_SyncReducePkValueTime, so it holds values only up to 2147483647.
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public int LastYunGouRefreshTime
        {
            get { return _LastYunGouRefreshTime; }
            set
            {
                _LastYunGouRefreshTime = value;
                LastYunGouRefreshTimeHasVal = true;
            }
        }

        [ProtoMember(11, IsRequired = true)]
        public bool CurDayIsEnd
        {
            get { return _CurDayIsEnd; }
            set
            {
                _CurDayIsEnd = value;
                CurDayIsEndHasVal = true;
            }
        }

        [ProtoMember(16, IsRequired = false)]
        public int BuySuperCount
        {
            get { return _BuySuperCount; }
            set
            {
                _BuySuperCount = value;
                BuySuperCountHasVal = true;
            }
        }

    }

    /// <summary>
    /// One required long. Like every scalar here, it reads 0 until set, so
    /// LastReducePkValueTimeSpecified is the only way to tell an unset value from a sent 0.
    /// </summary>
    [Message(854)]
    [ProtoContract]
    public class GC_SyncReducePkValueTime
    {
        public bool LastReducePkValueTimeSpecified
        {
            get
            {
                var v = LastReducePkValueTime;
                return LastReducePkValueTimeHasVal;
            }
        }

        private bool LastReducePkValueTimeHasVal = false;
        public long _LastReducePkValueTime;

        [ProtoMember(1, IsRequired = true)]
        public long LastReducePkValueTime
        {
            get { return _LastReducePkValueTime; }
            set
            {
                _LastReducePkValueTime = value;
                LastReducePkValueTimeHasVal = true;
            }
        }

    }
}
