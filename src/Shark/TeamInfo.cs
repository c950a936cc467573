/*
 * Describes one team entry and is the element type of GC_RequestTeamPlatformData_Ret.TeamData.
 * Seven required scalars and an optional nested message follow the public-field, setter-flag and
 * Specified-getter scheme. Three repeated int lists have no flag and start empty. Tags are not in
 * declaration order: the lists hold 6, 7 and 10, placed among the scalars' 1 to 5, 8, 9 and 11.
 */
namespace Shark
{
    using System.Collections.Generic;
    using ProtoBuf;

    //队伍信息 
    [global::MessageAttribute((int)419)]
    [global::ProtoBuf.ProtoContract()]
    public class TeamInfo
    {
          
      public TeamInfo() {}
        
      
        public int _TeamId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TeamId", DataFormat = DataFormat.TwosComplement)]
        public int TeamId
        {
            get { return _TeamId; }
            set
            {
                _TeamId = value;
                TeamIdHasVal = true;
            }
        }
        public bool TeamIdSpecified { get{ var val = TeamId; return TeamIdHasVal;} }
        private bool TeamIdHasVal = false;
        
      
        public int _TargetId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TargetId", DataFormat = DataFormat.TwosComplement)]
        public int TargetId
        {
            get { return _TargetId; }
            set
            {
                _TargetId = value;
                TargetIdHasVal = true;
            }
        }
        public bool TargetIdSpecified { get{ var val = TargetId; return TargetIdHasVal;} }
        private bool TargetIdHasVal = false;
        
      
        public string _LeaderName;
        /// <summary>
        /// The only string field. Its Specified getter also requires non-null, so assigning null
        /// makes LeaderNameSpecified false even though the setter raised the flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LeaderName", DataFormat = DataFormat.Default)]
        public string LeaderName
        {
            get { return _LeaderName; }
            set
            {
                _LeaderName = value;
                LeaderNameHasVal = true;
            }
        }
        public bool LeaderNameSpecified { get{ var val = LeaderName; return LeaderName!=null && LeaderNameHasVal;} }
        private bool LeaderNameHasVal = false;
        
      
        public int _LeaderVip;
        /// <summary>
        /// LeaderVip and LeaderRealm are plain required ints; if unassigned, they stay 0 with
        /// Specified false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"LeaderVip", DataFormat = DataFormat.TwosComplement)]
        public int LeaderVip
        {
            get { return _LeaderVip; }
            set
            {
                _LeaderVip = value;
                LeaderVipHasVal = true;
            }
        }
        public bool LeaderVipSpecified { get{ var val = LeaderVip; return LeaderVipHasVal;} }
        private bool LeaderVipHasVal = false;
        
      
        public int _LeaderRealm;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LeaderRealm", DataFormat = DataFormat.TwosComplement)]
        public int LeaderRealm
        {
            get { return _LeaderRealm; }
            set
            {
                _LeaderRealm = value;
                LeaderRealmHasVal = true;
            }
        }
        public bool LeaderRealmSpecified { get{ var val = LeaderRealm; return LeaderRealmHasVal;} }
        private bool LeaderRealmHasVal = false;
        
      
        public int _MinLimit;
        /// <summary>
        /// Tags 8 and 9 hold the limits. A range such as 10 to 40 is sent as two one-byte varints,
        /// and nothing here checks MinLimit against MaxLimit.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"MinLimit", DataFormat = DataFormat.TwosComplement)]
        public int MinLimit
        {
            get { return _MinLimit; }
            set
            {
                _MinLimit = value;
                MinLimitHasVal = true;
            }
        }
        public bool MinLimitSpecified { get{ var val = MinLimit; return MinLimitHasVal;} }
        private bool MinLimitHasVal = false;
        
      
        public int _MaxLimit;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"MaxLimit", DataFormat = DataFormat.TwosComplement)]
        public int MaxLimit
        {
            get { return _MaxLimit; }
            set
            {
                _MaxLimit = value;
                MaxLimitHasVal = true;
            }
        }
        public bool MaxLimitSpecified { get{ var val = MaxLimit; return MaxLimitHasVal;} }
        private bool MaxLimitHasVal = false;
        
      
        public SMDQQGameData _QQData;
        /// <summary>
        /// An optional embedded message in tag 11, the highest tag in this class. It is written
        /// only when assigned and non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"QQData", DataFormat = DataFormat.Default)]
        public SMDQQGameData QQData
        {
            get { return _QQData; }
            set
            {
                _QQData = value;
                QQDataHasVal = true;
            }
        }
        public bool QQDataSpecified { get{ var val = QQData; return QQData!=null && QQDataHasVal;} }
        private bool QQDataHasVal = false;
        
      
        /// <summary>
        /// Repeated, unpacked ints: each element carries its own tag. A list of 3 values costs 3
        /// tag bytes plus 3 value bytes when each value is under 128.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"MemPaiList", DataFormat = DataFormat.TwosComplement)]
        public List<int> MemPaiList = new List<int>();
        
      
        /// <summary>
        /// The class does not tie the lengths or order of MemPaiList, LevelList and SexList
        /// together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"LevelList", DataFormat = DataFormat.TwosComplement)]
        public List<int> LevelList = new List<int>();
        
      
        /// <summary>
        /// protobuf-net adds decoded items to each existing list, so decoding into a reused
        /// TeamInfo keeps old entries in all three lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"SexList", DataFormat = DataFormat.TwosComplement)]
        public List<int> SexList = new List<int>();
    }
}
