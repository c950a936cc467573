/*
 * Holds the data for messages that protobuf-net encodes and decodes; none of the classes has logic
 * beyond storing fields. Each scalar member is a property over a public backing field. Its setter
 * also raises a private HasVal flag. A read-only Specified property combines that flag with a null
 * test, and protobuf-net reads it to decide whether to write the member, so presence is tracked
 * apart from the value. Repeated members are lists created empty with the object and have no flag.
 * No state is shared between classes; the one ordering rule is that a value must be assigned
 * through its property before serialization for it to be sent.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using ProtoBuf;
namespace Shark { 
	/// <summary>
	/// MessageAttribute pins a ushort number to each class. Across the twenty-nine classes here the
	/// numbers run from 1146 to 1174 with no gaps and no repeats.
	/// </summary>
	[global::MessageAttribute((ushort)1146)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_RankViewPlayerInfo
    {
    			
        /// <summary>
        /// The number in ProtoMember is the field tag written on the wire. A reader matches values
        /// by tag, not by property name, so renaming a property leaves the encoding unchanged, but
        /// renumbering or reusing a tag changes which value the other side reads.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public long guid
        {
            get => _guid;
            // Every assignment through this setter raises guidHasVal, even when the value is 0.
            // That includes the assignment protobuf-net makes when tag 1 is present in decoded
            // input. Nothing in the class lowers the flag again once it is set.
            set { _guid = value; guidHasVal=true;}
        }
        /// <summary>
        /// Starts false, so a freshly built message reports guid as unspecified until the setter
        /// has run at least once.
        /// </summary>
        private bool guidHasVal = false;
        /// <summary>
        /// For a long the null test always holds, so the result equals guidHasVal alone. A new
        /// instance gives false and tag 1 is omitted. After guid = 0 it gives true and tag 1 is
        /// written with 0, a value a plain default check would have skipped.
        /// </summary>
        public bool guidSpecified => guid != null && guidHasVal;
        /// <summary>
        /// The backing field is public. Writing _guid directly stores the number but leaves
        /// guidHasVal false, so guidSpecified stays false and the value is not serialized. Assign
        /// through guid to have it sent.
        /// </summary>
        public long _guid; 
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int rankId
        {
            get => _rankId;
            set { _rankId = value; rankIdHasVal=true;}
        }
        private bool rankIdHasVal = false;
        public bool rankIdSpecified => rankId != null && rankIdHasVal;
        public int _rankId; 
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int wing
        {
            get => _wing;
            set { _wing = value; wingHasVal=true;}
        }
        private bool wingHasVal = false;
        public bool wingSpecified => wing != null && wingHasVal;
        public int _wing; 
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int occupation
        {
            get => _occupation;
            set { _occupation = value; occupationHasVal=true;}
        }
        private bool occupationHasVal = false;
        public bool occupationSpecified => occupation != null && occupationHasVal;
        public int _occupation; 
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int horse
        {
            get => _horse;
            set { _horse = value; horseHasVal=true;}
        }
        private bool horseHasVal = false;
        public bool horseSpecified => horse != null && horseHasVal;
        public int _horse; 
        
        /// <summary>
        /// Repeated field at tag 6. The list starts empty rather than null, so callers can Add
        /// without a null check. An empty list contributes no bytes to the encoding, and decoded
        /// elements are added to this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.ChatShowEquip")]
        public List<global::Shark.ChatShowEquip> OtherEquipList = new List<global::Shark.ChatShowEquip>();
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public long fighting
        {
            get => _fighting;
            set { _fighting = value; fightingHasVal=true;}
        }
        private bool fightingHasVal = false;
        public bool fightingSpecified => fighting != null && fightingHasVal;
        public long _fighting; 
        
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public int starSoul
        {
            get => _starSoul;
            set { _starSoul = value; starSoulHasVal=true;}
        }
        private bool starSoulHasVal = false;
        public bool starSoulSpecified => starSoul != null && starSoulHasVal;
        public int _starSoul; 
        
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public int onlineState
        {
            get => _onlineState;
            set { _onlineState = value; onlineStateHasVal=true;}
        }
        private bool onlineStateHasVal = false;
        public bool onlineStateSpecified => onlineState != null && onlineStateHasVal;
        public int _onlineState; 
        
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public SMDKneadFaceFinalData KneadFaceFinalData 
        {
            get => _KneadFaceFinalData;
            set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal=true;}
        }
        private bool KneadFaceFinalDataHasVal = false;
        /// <summary>
        /// For this reference-typed member the null test matters. Assigning null raises the flag
        /// but leaves KneadFaceFinalDataSpecified false, so tag 10 is omitted. Only a non-null
        /// object assigned through the property is written.
        /// </summary>
        public bool KneadFaceFinalDataSpecified => KneadFaceFinalData != null && KneadFaceFinalDataHasVal;
        public SMDKneadFaceFinalData _KneadFaceFinalData;
        
        /// <summary>
        /// The field has the same name as its element type. Inside this class the bare name
        /// AvatarColorInfo therefore resolves to this list, and code here that means the type must
        /// qualify it, as this declaration does with global::Shark.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, TypeName = "Shark.AvatarColorInfo")]
        public List<global::Shark.AvatarColorInfo> AvatarColorInfo = new List<global::Shark.AvatarColorInfo>();
        
        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
        public int ClothModelID
        {
            get => _ClothModelID;
            set { _ClothModelID = value; ClothModelIDHasVal=true;}
        }
        private bool ClothModelIDHasVal = false;
        public bool ClothModelIDSpecified => ClothModelID != null && ClothModelIDHasVal;
        public int _ClothModelID; 
        
        [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
        public int WeaponModelID
        {
            get => _WeaponModelID;
            set { _WeaponModelID = value; WeaponModelIDHasVal=true;}
        }
        private bool WeaponModelIDHasVal = false;
        public bool WeaponModelIDSpecified => WeaponModelID != null && WeaponModelIDHasVal;
        public int _WeaponModelID; 
        
        [global::ProtoBuf.ProtoMember(14, IsRequired = true)]
        public int HairModelID
        {
            get => _HairModelID;
            set { _HairModelID = value; HairModelIDHasVal=true;}
        }
        private bool HairModelIDHasVal = false;
        public bool HairModelIDSpecified => HairModelID != null && HairModelIDHasVal;
        public int _HairModelID; 
        
        [global::ProtoBuf.ProtoMember(15, IsRequired = true)]
        public int Sex
        {
            get => _Sex;
            set { _Sex = value; SexHasVal=true;}
        }
        private bool SexHasVal = false;
        public bool SexSpecified => Sex != null && SexHasVal;
        public int _Sex; 
        
        [global::ProtoBuf.ProtoMember(16, IsRequired = true)]
        public int WarPetTableId
        {
            get => _WarPetTableId;
            set { _WarPetTableId = value; WarPetTableIdHasVal=true;}
        }
        private bool WarPetTableIdHasVal = false;
        public bool WarPetTableIdSpecified => WarPetTableId != null && WarPetTableIdHasVal;
        public int _WarPetTableId; 
        
        /// <summary>
        /// Repeated tag 17 closes the message. Like the other lists it begins empty and has no
        /// presence flag, so an empty list and an untouched one encode the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, TypeName = "Shark.SMDMaiDianData")]
        public List<global::Shark.SMDMaiDianData> MaiDianList = new List<global::Shark.SMDMaiDianData>();
    }
    
	/// <summary>
	/// A single optional int at tag 1. Assigning state = 0 still sends the field, because presence
	/// comes from stateHasVal and not from the value.
	/// </summary>
	[global::MessageAttribute((ushort)1147)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_SetPillarState
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int state
        {
            get => _state;
            set { _state = value; stateHasVal=true;}
        }
        private bool stateHasVal = false;
        public bool stateSpecified => state != null && stateHasVal;
        public int _state; 
    }
    
	/// <summary>
	/// Same shape as the class above: one optional int at tag 1. Only the MessageAttribute number
	/// differs, so for equal state values the two classes produce identical payload bytes.
	/// </summary>
	[global::MessageAttribute((ushort)1148)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_SetPanGuFuStateEffect
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int state
        {
            get => _state;
            set { _state = value; stateHasVal=true;}
        }
        private bool stateHasVal = false;
        public bool stateSpecified => state != null && stateHasVal;
        public int _state; 
    }
    
	/// <summary>
	/// Only tag 1 is marked required. The other twelve members, tags 2 to 13, are optional, and
	/// each one the sender never assigns is left off the wire.
	/// </summary>
	[global::MessageAttribute((ushort)1149)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_SetLevel2Pwd_Ask
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Level2PwdType
        {
            get => _Level2PwdType;
            set { _Level2PwdType = value; Level2PwdTypeHasVal=true;}
        }
        private bool Level2PwdTypeHasVal = false;
        public bool Level2PwdTypeSpecified => Level2PwdType != null && Level2PwdTypeHasVal;
        public int _Level2PwdType; 
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public string PwdStr
        {
            get => _PwdStr;
            set { _PwdStr = value; PwdStrHasVal=true;}
        }
        private bool PwdStrHasVal = false;
        /// <summary>
        /// For a string the null test is live. PwdStr = null leaves PwdStrSpecified false and tag 2
        /// unsent. PwdStr = "" makes it true and sends an empty string, so a receiver sees null in
        /// the first case and an empty string in the second.
        /// </summary>
        public bool PwdStrSpecified => PwdStr != null && PwdStrHasVal;
        public string _PwdStr; 
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int QuestionId
        {
            get => _QuestionId;
            set { _QuestionId = value; QuestionIdHasVal=true;}
        }
        private bool QuestionIdHasVal = false;
        public bool QuestionIdSpecified => QuestionId != null && QuestionIdHasVal;
        public int _QuestionId; 
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public string AnswerStr
        {
            get => _AnswerStr;
            set { _AnswerStr = value; AnswerStrHasVal=true;}
        }
        private bool AnswerStrHasVal = false;
        public bool AnswerStrSpecified => AnswerStr != null && AnswerStrHasVal;
        public string _AnswerStr; 
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public string Pwd
        {
            get => _Pwd;
            set { _Pwd = value; PwdHasVal=true;}
        }
        private bool PwdHasVal = false;
        public bool PwdSpecified => Pwd != null && PwdHasVal;
        public string _Pwd; 
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public string OldPwd
        {
            get => _OldPwd;
            set { _OldPwd = value; OldPwdHasVal=true;}
        }
        private bool OldPwdHasVal = false;
        public bool OldPwdSpecified => OldPwd != null && OldPwdHasVal;
        public string _OldPwd; 
        
        /// <summary>
        /// NewPwd_1 and NewPwd_2 are independent tags 7 and 8. Nothing in this class relates or
        /// compares them, so any agreement between them has to be checked by code that handles the
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public string NewPwd_1
        {
            get => _NewPwd_1;
            set { _NewPwd_1 = value; NewPwd_1HasVal=true;}
        }
        private bool NewPwd_1HasVal = false;
        public bool NewPwd_1Specified => NewPwd_1 != null && NewPwd_1HasVal;
        public string _NewPwd_1; 
        
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public string NewPwd_2
        {
            get => _NewPwd_2;
            set { _NewPwd_2 = value; NewPwd_2HasVal=true;}
        }
        private bool NewPwd_2HasVal = false;
        public bool NewPwd_2Specified => NewPwd_2 != null && NewPwd_2HasVal;
        public string _NewPwd_2; 
        
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public string PwdAnswer
        {
            get => _PwdAnswer;
            set { _PwdAnswer = value; PwdAnswerHasVal=true;}
        }
        private bool PwdAnswerHasVal = false;
        public bool PwdAnswerSpecified => PwdAnswer != null && PwdAnswerHasVal;
        public string _PwdAnswer; 
        
        /// <summary>
        /// The three string parameters and intParam_1 at tags 10 to 13 follow the same presence
        /// rules as the named members. A string one counts as specified only after a non-null
        /// assignment, while the int counts as specified after any assignment.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public string strParam_1
        {
            get => _strParam_1;
            set { _strParam_1 = value; strParam_1HasVal=true;}
        }
        private bool strParam_1HasVal = false;
        public bool strParam_1Specified => strParam_1 != null && strParam_1HasVal;
        public string _strParam_1; 
        
        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public string strParam_2
        {
            get => _strParam_2;
            set { _strParam_2 = value; strParam_2HasVal=true;}
        }
        private bool strParam_2HasVal = false;
        public bool strParam_2Specified => strParam_2 != null && strParam_2HasVal;
        public string _strParam_2; 
        
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public string strParam_3
        {
            get => _strParam_3;
            set { _strParam_3 = value; strParam_3HasVal=true;}
        }
        private bool strParam_3HasVal = false;
        public bool strParam_3Specified => strParam_3 != null && strParam_3HasVal;
        public string _strParam_3; 
        
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public int intParam_1
        {
            get => _intParam_1;
            set { _intParam_1 = value; intParam_1HasVal=true;}
        }
        private bool intParam_1HasVal = false;
        public bool intParam_1Specified => intParam_1 != null && intParam_1HasVal;
        public int _intParam_1; 
    }
    
	[global::MessageAttribute((ushort)1150)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_Level2Pwd_Ret
    {
    			
        /// <summary>
        /// A long at tag 1. As with the other numeric members, an assigned 0 is still written,
        /// because only the flag decides presence.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public long ForceCancelTime
        {
            get => _ForceCancelTime;
            set { _ForceCancelTime = value; ForceCancelTimeHasVal=true;}
        }
        private bool ForceCancelTimeHasVal = false;
        public bool ForceCancelTimeSpecified => ForceCancelTime != null && ForceCancelTimeHasVal;
        public long _ForceCancelTime; 
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool ShowPanel
        {
            get => _ShowPanel;
            set { _ShowPanel = value; ShowPanelHasVal=true;}
        }
        private bool ShowPanelHasVal = false;
        /// <summary>
        /// For a bool the null test always passes, so ShowPanelSpecified follows ShowPanelHasVal
        /// alone. ShowPanel = false is sent as an explicit false. Leaving it unassigned omits tag
        /// 2, and a decoded instance then keeps its initial false with ShowPanelSpecified false.
        /// </summary>
        public bool ShowPanelSpecified => ShowPanel != null && ShowPanelHasVal;
        public bool _ShowPanel; 
    }
    
	/// <summary>
	/// No members, so an instance encodes to zero bytes. A receiver can learn nothing from it
	/// beyond which class was decoded.
	/// </summary>
	[global::MessageAttribute((ushort)1151)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_OpenLevel2Pwd
    {
    }
    
	[global::MessageAttribute((ushort)1152)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_Level2PwdShow
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int type
        {
            get => _type;
            set { _type = value; typeHasVal=true;}
        }
        private bool typeHasVal = false;
        public bool typeSpecified => type != null && typeHasVal;
        public int _type; 
        
        /// <summary>
        /// Repeated long at tag 2. The list is created empty, and an empty list writes nothing, so
        /// a receiver cannot tell an empty list from one the sender never filled.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.long")]
        public List<long> itemList = new List<long>();
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int param
        {
            get => _param;
            set { _param = value; paramHasVal=true;}
        }
        private bool paramHasVal = false;
        public bool paramSpecified => param != null && paramHasVal;
        public int _param; 
    }
    
	/// <summary>
	/// type and param sit at tags 1 and 3 as in CG_Level2PwdShow above. Here tag 2 is a single int
	/// named show instead of a list of longs.
	/// </summary>
	[global::MessageAttribute((ushort)1153)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_Level2PwdShow
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int type
        {
            get => _type;
            set { _type = value; typeHasVal=true;}
        }
        private bool typeHasVal = false;
        public bool typeSpecified => type != null && typeHasVal;
        public int _type; 
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int show
        {
            get => _show;
            set { _show = value; showHasVal=true;}
        }
        private bool showHasVal = false;
        public bool showSpecified => show != null && showHasVal;
        public int _show; 
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int param
        {
            get => _param;
            set { _param = value; paramHasVal=true;}
        }
        private bool paramHasVal = false;
        public bool paramSpecified => param != null && paramHasVal;
        public int _param; 
    }
    
	/// <summary>
	/// Guid is at tag 1 here, but in GC_IsOnLine below it moves to tag 2 and status takes tag 1.
	/// Tag numbers, not names, decide where each value lands when either class is decoded.
	/// </summary>
	[global::MessageAttribute((ushort)1154)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_IsOnLine
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public long Guid
        {
            get => _Guid;
            set { _Guid = value; GuidHasVal=true;}
        }
        private bool GuidHasVal = false;
        public bool GuidSpecified => Guid != null && GuidHasVal;
        public long _Guid; 
    }
    
	[global::MessageAttribute((ushort)1155)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_IsOnLine
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int status
        {
            get => _status;
            set { _status = value; statusHasVal=true;}
        }
        private bool statusHasVal = false;
        public bool statusSpecified => status != null && statusHasVal;
        public int _status; 
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public long Guid
        {
            get => _Guid;
            set { _Guid = value; GuidHasVal=true;}
        }
        private bool GuidHasVal = false;
        public bool GuidSpecified => Guid != null && GuidHasVal;
        public long _Guid; 
    }
    
	[global::MessageAttribute((ushort)1156)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_BuyRMBGiftSuccess
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int type
        {
            get => _type;
            set { _type = value; typeHasVal=true;}
        }
        private bool typeHasVal = false;
        public bool typeSpecified => type != null && typeHasVal;
        public int _type; 
        
        /// <summary>
        /// Repeated int at tag 2 whose elements keep their list order. With type at tag 1 it makes
        /// up the whole payload, and it starts empty on each new instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> TimeLimitBagData = new List<int>();
    }
    
	[global::MessageAttribute((ushort)1157)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_BuyTianYuGift_Ask
    {
    			
        /// <summary>
        /// A required int at tag 1. GC_BuyTianYuGift_Ret below has the same single-field shape and
        /// tag, and differs only in its MessageAttribute number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int id
        {
            get => _id;
            set { _id = value; idHasVal=true;}
        }
        private bool idHasVal = false;
        public bool idSpecified => id != null && idHasVal;
        public int _id; 
    }
    
	[global::MessageAttribute((ushort)1158)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_BuyTianYuGift_Ret
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int id
        {
            get => _id;
            set { _id = value; idHasVal=true;}
        }
        private bool idHasVal = false;
        public bool idSpecified => id != null && idHasVal;
        public int _id; 
    }
    
	[global::MessageAttribute((ushort)1159)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_GetVipDailyGift
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int Type
        {
            get => _Type;
            set { _Type = value; TypeHasVal=true;}
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified => Type != null && TypeHasVal;
        public int _Type; 
        
        /// <summary>
        /// VipLvl is optional at tag 2 here. In CG_GetVipEnjoyGift below it is required and sits at
        /// tag 1, with Type moved to tag 2, so the same names do not share tags across these two
        /// classes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int VipLvl
        {
            get => _VipLvl;
            set { _VipLvl = value; VipLvlHasVal=true;}
        }
        private bool VipLvlHasVal = false;
        public bool VipLvlSpecified => VipLvl != null && VipLvlHasVal;
        public int _VipLvl; 
    }
    
	[global::MessageAttribute((ushort)1160)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_GetVipDailyGift
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int Type
        {
            get => _Type;
            set { _Type = value; TypeHasVal=true;}
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified => Type != null && TypeHasVal;
        public int _Type; 
    }
    
	[global::MessageAttribute((ushort)1161)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_GetVipEnjoyGift
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int VipLvl
        {
            get => _VipLvl;
            set { _VipLvl = value; VipLvlHasVal=true;}
        }
        private bool VipLvlHasVal = false;
        public bool VipLvlSpecified => VipLvl != null && VipLvlHasVal;
        public int _VipLvl; 
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int Type
        {
            get => _Type;
            set { _Type = value; TypeHasVal=true;}
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified => Type != null && TypeHasVal;
        public int _Type; 
    }
    
	[global::MessageAttribute((ushort)1162)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_GetVipEnjoyGift
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int Type
        {
            get => _Type;
            set { _Type = value; TypeHasVal=true;}
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified => Type != null && TypeHasVal;
        public int _Type; 
    }
    
	[global::MessageAttribute((ushort)1163)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_GetFreeVip
    {
    			
        /// <summary>
        /// One required int at tag 1. CG_BuyVipCard below has the same layout, so for the same
        /// number the two encode to identical bytes and are told apart only by their class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int VipLvl
        {
            get => _VipLvl;
            set { _VipLvl = value; VipLvlHasVal=true;}
        }
        private bool VipLvlHasVal = false;
        public bool VipLvlSpecified => VipLvl != null && VipLvlHasVal;
        public int _VipLvl; 
    }
    
	[global::MessageAttribute((ushort)1164)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_BuyVipCard
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int VipCardLvl
        {
            get => _VipCardLvl;
            set { _VipCardLvl = value; VipCardLvlHasVal=true;}
        }
        private bool VipCardLvlHasVal = false;
        public bool VipCardLvlSpecified => VipCardLvl != null && VipCardLvlHasVal;
        public int _VipCardLvl; 
    }
    
	[global::MessageAttribute((ushort)1165)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_BOSSInvest_Ask
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int AskType
        {
            get => _AskType;
            set { _AskType = value; AskTypeHasVal=true;}
        }
        private bool AskTypeHasVal = false;
        public bool AskTypeSpecified => AskType != null && AskTypeHasVal;
        public int _AskType; 
        
        /// <summary>
        /// nTimes is optional. When a decoded message lacks tag 2, the setter never runs, so nTimes
        /// reads 0 and nTimesSpecified stays false. When tag 2 carries 0, the setter runs and
        /// nTimesSpecified becomes true, which is the only way a receiver can tell the two cases
        /// apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int nTimes
        {
            get => _nTimes;
            set { _nTimes = value; nTimesHasVal=true;}
        }
        private bool nTimesHasVal = false;
        public bool nTimesSpecified => nTimes != null && nTimesHasVal;
        public int _nTimes; 
    }
    
	[global::MessageAttribute((ushort)1166)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_BOSSInvest_Ret
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int RetType
        {
            get => _RetType;
            set { _RetType = value; RetTypeHasVal=true;}
        }
        private bool RetTypeHasVal = false;
        public bool RetTypeSpecified => RetType != null && RetTypeHasVal;
        public int _RetType; 
    }
    
	[global::MessageAttribute((ushort)1167)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_AttributeHint
    {
    			
        /// <summary>
        /// Four optional ints occupy tags 1 to 4, and each is written only if it has been assigned.
        /// A hint with only skillId and attrValue set encodes tags 1 and 3 and nothing else.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int skillId
        {
            get => _skillId;
            set { _skillId = value; skillIdHasVal=true;}
        }
        private bool skillIdHasVal = false;
        public bool skillIdSpecified => skillId != null && skillIdHasVal;
        public int _skillId; 
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int skillCalculateId
        {
            get => _skillCalculateId;
            set { _skillCalculateId = value; skillCalculateIdHasVal=true;}
        }
        private bool skillCalculateIdHasVal = false;
        public bool skillCalculateIdSpecified => skillCalculateId != null && skillCalculateIdHasVal;
        public int _skillCalculateId; 
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int attrValue
        {
            get => _attrValue;
            set { _attrValue = value; attrValueHasVal=true;}
        }
        private bool attrValueHasVal = false;
        public bool attrValueSpecified => attrValue != null && attrValueHasVal;
        public int _attrValue; 
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int objId
        {
            get => _objId;
            set { _objId = value; objIdHasVal=true;}
        }
        private bool objIdHasVal = false;
        public bool objIdSpecified => objId != null && objIdHasVal;
        public int _objId; 
    }
    
	/// <summary>
	/// Empty like GC_OpenLevel2Pwd: it encodes to zero bytes and carries only its MessageAttribute
	/// number.
	/// </summary>
	[global::MessageAttribute((ushort)1168)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_PlayJump_Ask
    {
    }
    
	[global::MessageAttribute((ushort)1169)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_ArtifactMissionAddImpact
    {
    			
        /// <summary>
        /// A single optional int at tag 1. If it is left unassigned the message encodes to zero
        /// bytes, the same as an empty class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int missionId
        {
            get => _missionId;
            set { _missionId = value; missionIdHasVal=true;}
        }
        private bool missionIdHasVal = false;
        public bool missionIdSpecified => missionId != null && missionIdHasVal;
        public int _missionId; 
    }
    
	[global::MessageAttribute((ushort)1170)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_QuickChangeEquip_Ask
    {
    			
        /// <summary>
        /// Index is a required int at tag 1. No bounds are checked here, so a negative or
        /// out-of-range value is encoded exactly as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get => _Index;
            set { _Index = value; IndexHasVal=true;}
        }
        private bool IndexHasVal = false;
        public bool IndexSpecified => Index != null && IndexHasVal;
        public int _Index; 
    }
    
	[global::MessageAttribute((ushort)1171)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_QuickChangeEquip_Ret
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get => _Index;
            set { _Index = value; IndexHasVal=true;}
        }
        private bool IndexHasVal = false;
        public bool IndexSpecified => Index != null && IndexHasVal;
        public int _Index; 
    }
    
	[global::MessageAttribute((ushort)1172)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_UnLockEquipPos_Ask
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get => _Index;
            set { _Index = value; IndexHasVal=true;}
        }
        private bool IndexHasVal = false;
        public bool IndexSpecified => Index != null && IndexHasVal;
        public int _Index; 
    }
    
	[global::MessageAttribute((ushort)1173)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_UnLockEquipPos_Ret
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get => _Index;
            set { _Index = value; IndexHasVal=true;}
        }
        private bool IndexHasVal = false;
        public bool IndexSpecified => Index != null && IndexHasVal;
        public int _Index; 
        
        /// <summary>
        /// IsActive at tag 2 behaves like ShowPanel. Assigning false still sends tag 2, since
        /// presence comes from the flag and not from the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsActive
        {
            get => _IsActive;
            set { _IsActive = value; IsActiveHasVal=true;}
        }
        private bool IsActiveHasVal = false;
        public bool IsActiveSpecified => IsActive != null && IsActiveHasVal;
        public bool _IsActive; 
    }
    
	[global::MessageAttribute((ushort)1174)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_BuyZheKouShangDianItem_Ask
    {
    			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get => _Id;
            set { _Id = value; IdHasVal=true;}
        }
        private bool IdHasVal = false;
        public bool IdSpecified => Id != null && IdHasVal;
        public int _Id; 
        
        /// <summary>
        /// Count is not range-checked here. Count = 3 encodes as one varint byte, while a negative
        /// int is sign-extended and takes ten bytes in protobuf varint form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Count
        {
            get => _Count;
            set { _Count = value; CountHasVal=true;}
        }
        private bool CountHasVal = false;
        public bool CountSpecified => Count != null && CountHasVal;
        public int _Count; 
    }
}
