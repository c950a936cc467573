/*
 * Holds one protobuf-net message of twelve members: a long id, a name, several int levels and
 * codes, an optional apply time and head id, a sex code, a VIP level and an optional nested
 * SMDQQGameData. Every member uses the flag-and-Specified pattern: the property setter raises a
 * private flag, value-type members report that flag, and the string and nested members also need a
 * non-null value. Tags 8, 9 and 12 are marked not required; the rest are marked required.
 */
namespace Shark
{
    /// <summary>
    /// Passes 1870 to MessageAttribute; each class in these files uses its own number.
    /// </summary>
    [global::MessageAttribute((ushort)1870)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDGuildProposer
    {
        
        /// <summary>
        /// Parameterless constructor for protobuf-net; all flags start false and QQData starts
        /// null.
        /// </summary>
        public SMDGuildProposer() { }
        
        private bool CharGuidHasVal = false;
        public long _CharGuid;
        /// <summary>
        /// CharGuid is written through its setter; assigning _CharGuid directly leaves
        /// CharGuidSpecified false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long CharGuid
        {
            get { return _CharGuid; }
            set
            {
                _CharGuid = value;
                CharGuidHasVal = true;
            }
        }
        public bool CharGuidSpecified {
          get {global::System.GC.KeepAlive( CharGuid ); return CharGuidHasVal; }
        }
        
        private bool CharNameHasVal = false;
        public string _CharName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string CharName
        {
            get { return _CharName; }
            set
            {
                _CharName = value;
                CharNameHasVal = true;
            }
        }
        public bool CharNameSpecified {
          // A null CharName reports false even after the setter has run.
          get {return ((object)CharName!=null) && CharNameHasVal; }
        }
        
        private bool CharLevelHasVal = false;
        public int _CharLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int CharLevel
        {
            get { return _CharLevel; }
            set
            {
                _CharLevel = value;
                CharLevelHasVal = true;
            }
        }
        public bool CharLevelSpecified {
          get {global::System.GC.KeepAlive( CharLevel ); return CharLevelHasVal; }
        }
        
        private bool MenPaiHasVal = false;
        public int _MenPai;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int MenPai
        {
            get { return _MenPai; }
            set
            {
                _MenPai = value;
                MenPaiHasVal = true;
            }
        }
        public bool MenPaiSpecified {
          get {global::System.GC.KeepAlive( MenPai ); return MenPaiHasVal; }
        }
        
        private bool RealmBigLevelHasVal = false;
        public int _RealmBigLevel;
        /// <summary>
        /// RealmBigLevel and RealmSmallLevel are two independent ints with separate flags; the
        /// class does not check one against the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int RealmBigLevel
        {
            get { return _RealmBigLevel; }
            set
            {
                _RealmBigLevel = value;
                RealmBigLevelHasVal = true;
            }
        }
        public bool RealmBigLevelSpecified {
          get {global::System.GC.KeepAlive( RealmBigLevel ); return RealmBigLevelHasVal; }
        }
        
        private bool RealmSmallLevelHasVal = false;
        public int _RealmSmallLevel;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int RealmSmallLevel
        {
            get { return _RealmSmallLevel; }
            set
            {
                _RealmSmallLevel = value;
                RealmSmallLevelHasVal = true;
            }
        }
        public bool RealmSmallLevelSpecified {
          get {global::System.GC.KeepAlive( RealmSmallLevel ); return RealmSmallLevelHasVal; }
        }
        
        private bool ChangeJobLevelHasVal = false;
        public int _ChangeJobLevel;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int ChangeJobLevel
        {
            get { return _ChangeJobLevel; }
            set
            {
                _ChangeJobLevel = value;
                ChangeJobLevelHasVal = true;
            }
        }
        public bool ChangeJobLevelSpecified {
          get {global::System.GC.KeepAlive( ChangeJobLevel ); return ChangeJobLevelHasVal; }
        }
        
        private bool ApplyTimeHasVal = false;
        public long _ApplyTime;
        /// <summary>
        /// ApplyTime is optional; when the setter has not run, ApplyTimeSpecified is false and the
        /// property still returns 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public long ApplyTime
        {
            get { return _ApplyTime; }
            set
            {
                _ApplyTime = value;
                ApplyTimeHasVal = true;
            }
        }
        public bool ApplyTimeSpecified {
          get {global::System.GC.KeepAlive( ApplyTime ); return ApplyTimeHasVal; }
        }
        
        private bool HeadPeiShiIdHasVal = false;
        public int _HeadPeiShiId;
        /// <summary>
        /// Same as ApplyTime: an unset HeadPeiShiId reads 0, with its Specified false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public int HeadPeiShiId
        {
            get { return _HeadPeiShiId; }
            set
            {
                _HeadPeiShiId = value;
                HeadPeiShiIdHasVal = true;
            }
        }
        public bool HeadPeiShiIdSpecified {
          get {global::System.GC.KeepAlive( HeadPeiShiId ); return HeadPeiShiIdHasVal; }
        }
        
        private bool SexHasVal = false;
        public int _Sex;
        /// <summary>
        /// Sex at tag 10 is required again after the two optional tags before it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int Sex
        {
            get { return _Sex; }
            set
            {
                _Sex = value;
                SexHasVal = true;
            }
        }
        public bool SexSpecified {
          get {global::System.GC.KeepAlive( Sex ); return SexHasVal; }
        }
        
        private bool VipLevelHasVal = false;
        public int _VipLevel;
        /// <summary>
        /// VipLevel, tag 11, is required and follows the same rule: a 0 assigned through the setter
        /// counts as present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int VipLevel
        {
            get { return _VipLevel; }
            set
            {
                _VipLevel = value;
                VipLevelHasVal = true;
            }
        }
        public bool VipLevelSpecified {
          get {global::System.GC.KeepAlive( VipLevel ); return VipLevelHasVal; }
        }
        
        private bool QQDataHasVal = false;
        /// <summary>
        /// SMDQQGameData is held by reference and starts null, so QQDataSpecified is false until a
        /// non-null object is assigned.
        /// </summary>
        public SMDQQGameData _QQData;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public SMDQQGameData QQData
        {
            get { return _QQData; }
            set
            {
                _QQData = value;
                QQDataHasVal = true;
            }
        }
        public bool QQDataSpecified {
          // Both conditions are needed: a null assignment raises the flag, but the null check
          // keeps Specified false.
          get {return (QQData!=null) && QQDataHasVal; }
        }
    }
}
