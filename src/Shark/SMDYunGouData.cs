/*
 * Carries YunGou round state: current and last total counts, a current period, int CheckTime and
 * LastYunGouRefreshTime, three bool flags, six player lists and two int color-egg lists. Every
 * scalar pairs a public backing field with a property whose setter raises a private flag, plus a
 * Specified property. All scalars here are int or bool, so each Specified property reduces to its
 * flag. Lists start empty and carry no flag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(1950)]
    [ProtoContract]
    public class SMDYunGouData 
    {
        private bool TotalCountHasVal = false;
        /// <summary>
        /// TotalCount and LastTotalCount are separate fields, and nothing here copies one into the
        /// other.
        /// </summary>
        public int _TotalCount = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int TotalCount
        {
            get { return _TotalCount; }
            set { _TotalCount = value; TotalCountHasVal=true;}
        }
        public bool TotalCountSpecified
        {
            get { return TotalCount != null && TotalCountHasVal; }
        }

        /// <summary>
        /// Six lists share SMDYunGouPlayerData: YunGouPlayerData, LastYunGouPlayerData,
        /// BigGiftWinner, LastBigGiftWinner, CcurBuySuperList and LastBuySuperList.
        /// </summary>
        [ProtoMember(2, TypeName = "Shark.SMDYunGouPlayerData")]
        public List<Shark.SMDYunGouPlayerData> YunGouPlayerData = new List<Shark.SMDYunGouPlayerData>();

        private bool CheckTimeHasVal = false;
        /// <summary>
        /// An int like TotalCount: CheckTimeSpecified separates an assigned 0 from the default.
        /// </summary>
        public int _CheckTime = default(int);
        [ProtoMember(3, IsRequired = true)]
        public int CheckTime
        {
            get { return _CheckTime; }
            set { _CheckTime = value; CheckTimeHasVal=true;}
        }
        public bool CheckTimeSpecified
        {
            get { return CheckTime != null && CheckTimeHasVal; }
        }

        [ProtoMember(4, TypeName = "Shark.SMDYunGouPlayerData")]
        public List<Shark.SMDYunGouPlayerData> LastYunGouPlayerData = new List<Shark.SMDYunGouPlayerData>();

        [ProtoMember(5, TypeName = "Shark.SMDYunGouPlayerData")]
        public List<Shark.SMDYunGouPlayerData> BigGiftWinner = new List<Shark.SMDYunGouPlayerData>();

        private bool IsSuccessHasVal = false;
        /// <summary>
        /// A bool defaults to false, so IsSuccess alone cannot tell an unset value from an assigned
        /// false. IsSuccessSpecified can: it is false on a fresh instance and true after IsSuccess
        /// = false.
        /// </summary>
        public bool _IsSuccess = default(bool);
        [ProtoMember(6, IsRequired = true)]
        public bool IsSuccess
        {
            get { return _IsSuccess; }
            set { _IsSuccess = value; IsSuccessHasVal=true;}
        }
        public bool IsSuccessSpecified
        {
            // The null test on a bool always passes, so the result is IsSuccessHasVal.
            get { return IsSuccess != null && IsSuccessHasVal; }
        }

        [ProtoMember(7, TypeName = "Shark.SMDYunGouPlayerData")]
        public List<Shark.SMDYunGouPlayerData> LastBigGiftWinner = new List<Shark.SMDYunGouPlayerData>();

        private bool LastTotalCountHasVal = false;
        public int _LastTotalCount = default(int);
        [ProtoMember(8, IsRequired = true)]
        public int LastTotalCount
        {
            get { return _LastTotalCount; }
            set { _LastTotalCount = value; LastTotalCountHasVal=true;}
        }
        public bool LastTotalCountSpecified
        {
            get { return LastTotalCount != null && LastTotalCountHasVal; }
        }

        private bool CurPeriodHasVal = false;
        public int _CurPeriod = default(int);
        /// <summary>
        /// CurPeriod reads 0 until assigned, and CurPeriodSpecified reports whether that 0 was set.
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public int CurPeriod
        {
            get { return _CurPeriod; }
            set { _CurPeriod = value; CurPeriodHasVal=true;}
        }
        public bool CurPeriodSpecified
        {
            get { return CurPeriod != null && CurPeriodHasVal; }
        }

        private bool LastYunGouRefreshTimeHasVal = false;
        public int _LastYunGouRefreshTime = default(int);
        /// <summary>
        /// Stored as an int, so its Specified result comes from LastYunGouRefreshTimeHasVal alone.
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public int LastYunGouRefreshTime
        {
            get { return _LastYunGouRefreshTime; }
            set { _LastYunGouRefreshTime = value; LastYunGouRefreshTimeHasVal=true;}
        }
        public bool LastYunGouRefreshTimeSpecified
        {
            get { return LastYunGouRefreshTime != null && LastYunGouRefreshTimeHasVal; }
        }

        private bool CurDayIsEndHasVal = false;
        /// <summary>
        /// Follows the same bool rule as IsSuccess: CurDayIsEndSpecified, not the value itself,
        /// shows whether false was assigned.
        /// </summary>
        public bool _CurDayIsEnd = default(bool);
        [ProtoMember(11, IsRequired = true)]
        public bool CurDayIsEnd
        {
            get { return _CurDayIsEnd; }
            set { _CurDayIsEnd = value; CurDayIsEndHasVal=true;}
        }
        public bool CurDayIsEndSpecified
        {
            get { return CurDayIsEnd != null && CurDayIsEndHasVal; }
        }

        /// <summary>
        /// Starts empty and holds plain ints with no per-entry flag.
        /// </summary>
        [ProtoMember(12, TypeName = "Shark.int")]
        public List<int> TotalColorEggList = new List<int>();

        /// <summary>
        /// Separate from TotalColorEggList, and no code here keeps the two lists in step.
        /// </summary>
        [ProtoMember(13, TypeName = "Shark.int")]
        public List<int> WinColorEggList = new List<int>();

        [ProtoMember(14, TypeName = "Shark.SMDYunGouPlayerData")]
        public List<Shark.SMDYunGouPlayerData> CcurBuySuperList = new List<Shark.SMDYunGouPlayerData>();

        [ProtoMember(15, TypeName = "Shark.SMDYunGouPlayerData")]
        public List<Shark.SMDYunGouPlayerData> LastBuySuperList = new List<Shark.SMDYunGouPlayerData>();

        private bool IsYunGouMergetRefHasVal = false;
        /// <summary>
        /// Flagged the same way as the other bools, so a fresh instance reports
        /// IsYunGouMergetRefSpecified false.
        /// </summary>
        public bool _IsYunGouMergetRef = default(bool);
        [ProtoMember(16, IsRequired = true)]
        public bool IsYunGouMergetRef
        {
            get { return _IsYunGouMergetRef; }
            set { _IsYunGouMergetRef = value; IsYunGouMergetRefHasVal=true;}
        }
        public bool IsYunGouMergetRefSpecified
        {
            get { return IsYunGouMergetRef != null && IsYunGouMergetRefHasVal; }
        }



    }
}
