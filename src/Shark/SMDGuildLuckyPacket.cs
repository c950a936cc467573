/*
 * Holds one protobuf-net message of twenty tagged members: int codes, a long time, descriptive
 * strings, a money type and amount, a copy count, five repeated lists and sender fields. The
 * scalar members follow the flag-and-Specified pattern used by the other classes here: the
 * property setter raises a private flag, value-type Specified returns that flag, and string
 * Specified also needs a non-null value. The five List members have no flag; they start empty and
 * are filled by adding to them. Recharge at tag 18 is the only scalar marked not required.
 */
namespace Shark
{
    /// <summary>
    /// Passes 1867 to MessageAttribute, the lowest of the numbers used in these files.
    /// </summary>
    [global::MessageAttribute((ushort)1867)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDGuildLuckyPacket
    {
        
        /// <summary>
        /// Parameterless constructor for protobuf-net; the list fields are created by their
        /// initializers, so each starts empty rather than null.
        /// </summary>
        public SMDGuildLuckyPacket() { }
        
        private bool TypeHasVal = false;
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified {
          // Type reports set whenever the setter has run, whatever the value, so a Type of 0
          // counts as present once assigned.
          get {global::System.GC.KeepAlive( Type ); return TypeHasVal; }
        }
        
        private bool TimeHasVal = false;
        public long _Time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Time
        {
            get { return _Time; }
            set
            {
                _Time = value;
                TimeHasVal = true;
            }
        }
        public bool TimeSpecified {
          // Time reports present after any assignment, including 0.
          get {global::System.GC.KeepAlive( Time ); return TimeHasVal; }
        }
        
        private bool StateHasVal = false;
        public int _State;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int State
        {
            get { return _State; }
            set
            {
                _State = value;
                StateHasVal = true;
            }
        }
        public bool StateSpecified {
          get {global::System.GC.KeepAlive( State ); return StateHasVal; }
        }
        
        private bool DescHasVal = false;
        public string _Desc;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public string Desc
        {
            get { return _Desc; }
            set
            {
                _Desc = value;
                DescHasVal = true;
            }
        }
        public bool DescSpecified {
          // Desc, Content and Announcement each report present only when assigned a non-null
          // string.
          get {return ((object)Desc!=null) && DescHasVal; }
        }
        
        private bool ContentHasVal = false;
        public string _Content;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public string Content
        {
            get { return _Content; }
            set
            {
                _Content = value;
                ContentHasVal = true;
            }
        }
        public bool ContentSpecified {
          get {return ((object)Content!=null) && ContentHasVal; }
        }
        
        private bool AnnouncementHasVal = false;
        public string _Announcement;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public string Announcement
        {
            get { return _Announcement; }
            set
            {
                _Announcement = value;
                AnnouncementHasVal = true;
            }
        }
        public bool AnnouncementSpecified {
          get {return ((object)Announcement!=null) && AnnouncementHasVal; }
        }
        
        private bool MoneyTypeHasVal = false;
        public int _MoneyType;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int MoneyType
        {
            // MoneyType and MoneyNum are independent ints; the class does not check MoneyNum
            // against the amounts in CopyMoneyNum.
            get { return _MoneyType; }
            set
            {
                _MoneyType = value;
                MoneyTypeHasVal = true;
            }
        }
        public bool MoneyTypeSpecified {
          get {global::System.GC.KeepAlive( MoneyType ); return MoneyTypeHasVal; }
        }
        
        private bool MoneyNumHasVal = false;
        public int _MoneyNum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int MoneyNum
        {
            get { return _MoneyNum; }
            set
            {
                _MoneyNum = value;
                MoneyNumHasVal = true;
            }
        }
        public bool MoneyNumSpecified {
          get {global::System.GC.KeepAlive( MoneyNum ); return MoneyNumHasVal; }
        }
        
        private bool CopyCountHasVal = false;
        public int _CopyCount;
        /// <summary>
        /// CopyCount is a plain int with its own flag; nothing in this class ties it to the number
        /// of entries in the lists that follow.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int CopyCount
        {
            get { return _CopyCount; }
            set
            {
                _CopyCount = value;
                CopyCountHasVal = true;
            }
        }
        public bool CopyCountSpecified {
          get {global::System.GC.KeepAlive( CopyCount ); return CopyCountHasVal; }
        }
        /// <summary>
        /// CopyMoneyNum, CopyReceiverGuid, CopyReceiverName, CopyReceiverMenPai and CopyReceiverSex
        /// are separate lists; the class does not keep their lengths equal, so code that reads them
        /// by a shared index has to check each length itself.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, TypeName="Shark.int")]
        public  global::System.Collections.Generic.List<int> CopyMoneyNum = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(11, TypeName="Shark.long")]
        public  global::System.Collections.Generic.List<long> CopyReceiverGuid = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// Element order is kept: repeated fields are encoded and decoded in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, TypeName="Shark.string")]
        public  global::System.Collections.Generic.List<string> CopyReceiverName = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(13, TypeName="Shark.int")]
        public  global::System.Collections.Generic.List<int> CopyReceiverMenPai = new global::System.Collections.Generic.List<int>();
        
        private bool SenderGuidHasVal = false;
        public long _SenderGuid;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true)]
        public long SenderGuid
        {
            get { return _SenderGuid; }
            set
            {
                _SenderGuid = value;
                SenderGuidHasVal = true;
            }
        }
        public bool SenderGuidSpecified {
          get {global::System.GC.KeepAlive( SenderGuid ); return SenderGuidHasVal; }
        }
        
        private bool SenderNameHasVal = false;
        public string _SenderName;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true)]
        public string SenderName
        {
            get { return _SenderName; }
            set
            {
                _SenderName = value;
                SenderNameHasVal = true;
            }
        }
        public bool SenderNameSpecified {
          get {return ((object)SenderName!=null) && SenderNameHasVal; }
        }
        
        private bool SenderMemPaiHasVal = false;
        public int _SenderMemPai;
        /// <summary>
        /// SenderMemPai at tag 16 is a single int, unrelated in code to the CopyReceiverMenPai
        /// list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = true)]
        public int SenderMemPai
        {
            get { return _SenderMemPai; }
            set
            {
                _SenderMemPai = value;
                SenderMemPaiHasVal = true;
            }
        }
        public bool SenderMemPaiSpecified {
          get {global::System.GC.KeepAlive( SenderMemPai ); return SenderMemPaiHasVal; }
        }
        
        private bool GuidHasVal = false;
        public long _Guid;
        /// <summary>
        /// Guid is the message's own long at tag 17, separate from SenderGuid at tag 14.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set
            {
                _Guid = value;
                GuidHasVal = true;
            }
        }
        public bool GuidSpecified {
          get {global::System.GC.KeepAlive( Guid ); return GuidHasVal; }
        }
        
        private bool RechargeHasVal = false;
        public int _Recharge;
        /// <summary>
        /// Recharge sits between required members yet is marked IsRequired = false; its flag alone
        /// tells an unset value from a set 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false)]
        public int Recharge
        {
            get { return _Recharge; }
            set
            {
                _Recharge = value;
                RechargeHasVal = true;
            }
        }
        public bool RechargeSpecified {
          get {global::System.GC.KeepAlive( Recharge ); return RechargeHasVal; }
        }
        
        private bool SexHasVal = false;
        public int _Sex;
        /// <summary>
        /// Sex at tag 19 is required again after the optional tag 18.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = true)]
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
        /// <summary>
        /// CopyReceiverSex at tag 20 is the fifth list and the last member; tags 1 to 20 are all in
        /// use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, TypeName="Shark.int")]
        public  global::System.Collections.Generic.List<int> CopyReceiverSex = new global::System.Collections.Generic.List<int>();
    }
}
