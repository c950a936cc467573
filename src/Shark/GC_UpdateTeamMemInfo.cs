/*
 * Describes one user's state: a required long id in tag 1, many optional scalars, three optional
 * nested messages and a repeated list of AvatarColorInfo. Every scalar and nested field has a
 * public backing field and a private flag that only its property setter raises. Its Specified
 * getter returns that flag and, for the nested fields, also tests for non-null. A sender can
 * therefore assign only the properties it needs, and the rest stay off the wire. After decoding,
 * each Specified getter shows which fields were present, as distinct from fields that just hold 0
 * or false.
 */
namespace Shark
{
    using System.Collections.Generic;
    using ProtoBuf;

    //矫正队员信息
    [global::MessageAttribute((int)415)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UpdateTeamMemInfo
    {
          
      /// <summary>
      /// The parameterless constructor lets protobuf-net create instances. All flags start false,
      /// so a new message has no optional field specified.
      /// </summary>
      public GC_UpdateTeamMemInfo() {}
        
      
        public long _UserGuid;
        /// <summary>
        /// Required tag 1 is the only required field; every other field here is optional.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserGuid", DataFormat = DataFormat.TwosComplement)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set
            {
                _UserGuid = value;
                UserGuidHasVal = true;
            }
        }
        public bool UserGuidSpecified { get{ var val = UserGuid; return UserGuidHasVal;} }
        private bool UserGuidHasVal = false;
        
      
        public int _Level;
        /// <summary>
        /// Optional fields 2 to 5 are independent ints. A message carrying only UserGuid and Level
        /// leaves Realm, ModelId and WeaponId unspecified, and they read 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified { get{ var val = Level; return LevelHasVal;} }
        private bool LevelHasVal = false;
        
      
        public int _Realm;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Realm", DataFormat = DataFormat.TwosComplement)]
        public int Realm
        {
            get { return _Realm; }
            set
            {
                _Realm = value;
                RealmHasVal = true;
            }
        }
        public bool RealmSpecified { get{ var val = Realm; return RealmHasVal;} }
        private bool RealmHasVal = false;
        
      
        public int _ModelId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ModelId", DataFormat = DataFormat.TwosComplement)]
        public int ModelId
        {
            get { return _ModelId; }
            set
            {
                _ModelId = value;
                ModelIdHasVal = true;
            }
        }
        public bool ModelIdSpecified { get{ var val = ModelId; return ModelIdHasVal;} }
        private bool ModelIdHasVal = false;
        
      
        public int _WeaponId;
        /// <summary>
        /// Tag 5 is followed by tag 7 because tag 6 belongs to the AvatarColorInfo list declared at
        /// the end. Tags, not declaration order, identify fields on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"WeaponId", DataFormat = DataFormat.TwosComplement)]
        public int WeaponId
        {
            get { return _WeaponId; }
            set
            {
                _WeaponId = value;
                WeaponIdHasVal = true;
            }
        }
        public bool WeaponIdSpecified { get{ var val = WeaponId; return WeaponIdHasVal;} }
        private bool WeaponIdHasVal = false;
        
      
        public long _CurHp;
        /// <summary>
        /// Stored as a long: a value such as 1000000 takes three varint bytes, and a negative value
        /// takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"CurHp", DataFormat = DataFormat.TwosComplement)]
        public long CurHp
        {
            get { return _CurHp; }
            set
            {
                _CurHp = value;
                CurHpHasVal = true;
            }
        }
        public bool CurHpSpecified { get{ var val = CurHp; return CurHpHasVal;} }
        private bool CurHpHasVal = false;
        
      
        public long _MaxHp;
        /// <summary>
        /// CurHp and MaxHp are separate optional fields, so a message can carry one without the
        /// other; nothing here compares them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"MaxHp", DataFormat = DataFormat.TwosComplement)]
        public long MaxHp
        {
            get { return _MaxHp; }
            set
            {
                _MaxHp = value;
                MaxHpHasVal = true;
            }
        }
        public bool MaxHpSpecified { get{ var val = MaxHp; return MaxHpHasVal;} }
        private bool MaxHpHasVal = false;
        
      
        public int _SceneClassId;
        /// <summary>
        /// SceneClassId and SceneInstId are independent optional ints. Reading either without
        /// checking its Specified getter cannot tell an absent field from 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"SceneClassId", DataFormat = DataFormat.TwosComplement)]
        public int SceneClassId
        {
            get { return _SceneClassId; }
            set
            {
                _SceneClassId = value;
                SceneClassIdHasVal = true;
            }
        }
        public bool SceneClassIdSpecified { get{ var val = SceneClassId; return SceneClassIdHasVal;} }
        private bool SceneClassIdHasVal = false;
        
      
        public int _SceneInstId;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"SceneInstId", DataFormat = DataFormat.TwosComplement)]
        public int SceneInstId
        {
            get { return _SceneInstId; }
            set
            {
                _SceneInstId = value;
                SceneInstIdHasVal = true;
            }
        }
        public bool SceneInstIdSpecified { get{ var val = SceneInstId; return SceneInstIdHasVal;} }
        private bool SceneInstIdHasVal = false;
        
      
        public bool _OnLine;
        /// <summary>
        /// For booleans, Specified is the only way to separate a received false from a field that
        /// was not sent, since both read false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"OnLine", DataFormat = DataFormat.Default)]
        public bool OnLine
        {
            get { return _OnLine; }
            set
            {
                _OnLine = value;
                OnLineHasVal = true;
            }
        }
        public bool OnLineSpecified { get{ var val = OnLine; return OnLineHasVal;} }
        private bool OnLineHasVal = false;
        
      
        public bool _InTeamShip;
        /// <summary>
        /// InTeamShip here is tag 12 of this message and is set independently of the InTeamShip
        /// field in GC_BoardTeamShip_Ret.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"InTeamShip", DataFormat = DataFormat.Default)]
        public bool InTeamShip
        {
            get { return _InTeamShip; }
            set
            {
                _InTeamShip = value;
                InTeamShipHasVal = true;
            }
        }
        public bool InTeamShipSpecified { get{ var val = InTeamShip; return InTeamShipHasVal;} }
        private bool InTeamShipHasVal = false;
        
      
        public bool _OnJoinSend;
        /// <summary>
        /// As with the other optional booleans, leaving this unassigned omits tag 13, and the
        /// receiver reads false with OnJoinSendSpecified false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"OnJoinSend", DataFormat = DataFormat.Default)]
        public bool OnJoinSend
        {
            get { return _OnJoinSend; }
            set
            {
                _OnJoinSend = value;
                OnJoinSendHasVal = true;
            }
        }
        public bool OnJoinSendSpecified { get{ var val = OnJoinSend; return OnJoinSendHasVal;} }
        private bool OnJoinSendHasVal = false;
        
      
        public bool _AvatarColorChange;
        /// <summary>
        /// AvatarColorChange is its own tag 14, and the class does not link it to the
        /// AvatarColorInfo list in any way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"AvatarColorChange", DataFormat = DataFormat.Default)]
        public bool AvatarColorChange
        {
            get { return _AvatarColorChange; }
            set
            {
                _AvatarColorChange = value;
                AvatarColorChangeHasVal = true;
            }
        }
        public bool AvatarColorChangeSpecified { get{ var val = AvatarColorChange; return AvatarColorChangeHasVal;} }
        private bool AvatarColorChangeHasVal = false;
        
      
        public int _StarCount;
        /// <summary>
        /// StarCount, WingId and HairId in tags 15, 16 and 18 follow the same optional int scheme;
        /// tag 17 between them is the nested face data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"StarCount", DataFormat = DataFormat.TwosComplement)]
        public int StarCount
        {
            get { return _StarCount; }
            set
            {
                _StarCount = value;
                StarCountHasVal = true;
            }
        }
        public bool StarCountSpecified { get{ var val = StarCount; return StarCountHasVal;} }
        private bool StarCountHasVal = false;
        
      
        public int _WingId;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"WingId", DataFormat = DataFormat.TwosComplement)]
        public int WingId
        {
            get { return _WingId; }
            set
            {
                _WingId = value;
                WingIdHasVal = true;
            }
        }
        public bool WingIdSpecified { get{ var val = WingId; return WingIdHasVal;} }
        private bool WingIdHasVal = false;
        
      
        public SMDKneadFaceFinalData _KneadFaceFinalData;
        /// <summary>
        /// With DataFormat.Default, this nested type is encoded as a length-prefixed embedded
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"KneadFaceFinalData", DataFormat = DataFormat.Default)]
        public SMDKneadFaceFinalData KneadFaceFinalData
        {
            get { return _KneadFaceFinalData; }
            set
            {
                _KneadFaceFinalData = value;
                KneadFaceFinalDataHasVal = true;
            }
        }
        /// <summary>
        /// Specified also requires a non-null value, so assigning null raises the flag yet keeps
        /// tag 17 out. The same holds for QQData in tag 21.
        /// </summary>
        public bool KneadFaceFinalDataSpecified { get{ var val = KneadFaceFinalData; return KneadFaceFinalData!=null && KneadFaceFinalDataHasVal;} }
        private bool KneadFaceFinalDataHasVal = false;
        
      
        public int _HairId;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"HairId", DataFormat = DataFormat.TwosComplement)]
        public int HairId
        {
            get { return _HairId; }
            set
            {
                _HairId = value;
                HairIdHasVal = true;
            }
        }
        public bool HairIdSpecified { get{ var val = HairId; return HairIdHasVal;} }
        private bool HairIdHasVal = false;
        
      
        /// <summary>
        /// Sex and MenPai are plain ints in tags 19 and 20; the class gives them no range.
        /// </summary>
        public int _Sex;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"Sex", DataFormat = DataFormat.TwosComplement)]
        public int Sex
        {
            get { return _Sex; }
            set
            {
                _Sex = value;
                SexHasVal = true;
            }
        }
        public bool SexSpecified { get{ var val = Sex; return SexHasVal;} }
        private bool SexHasVal = false;
        
      
        public int _MenPai;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"MenPai", DataFormat = DataFormat.TwosComplement)]
        public int MenPai
        {
            get { return _MenPai; }
            set
            {
                _MenPai = value;
                MenPaiHasVal = true;
            }
        }
        public bool MenPaiSpecified { get{ var val = MenPai; return MenPaiHasVal;} }
        private bool MenPaiHasVal = false;
        
      
        /// <summary>
        /// QQData shares its nested type with TeamInfo.QQData, which is field 11 there and 21 here;
        /// field numbers are per message.
        /// </summary>
        public SMDQQGameData _QQData;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"QQData", DataFormat = DataFormat.Default)]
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
        /// Repeated tag 6 of embedded messages, not packed and with no flag. It starts empty, so it
        /// is never null unless replaced, and an empty list writes nothing. protobuf-net adds
        /// decoded items to the existing list, so reusing an instance keeps earlier entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"AvatarColorInfo", DataFormat = DataFormat.Default)]
        public List<AvatarColorInfo> AvatarColorInfo = new List<AvatarColorInfo>();
    }
}
