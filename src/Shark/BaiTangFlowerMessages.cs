/*
 * Declares protobuf-net data contracts for the consecutive ids 1055 through 1070, each class
 * tagged with a MessageAttribute carrying its id. Every scalar or string member follows one
 * pattern: a public backing field, a ProtoMember property whose setter also raises a private
 * HasVal flag, and a read-only Specified property that reports whether that setter has run.
 * Presence is therefore tied to assignment through the property, both when code builds a message
 * and when the serializer fills one in, while a newly constructed instance reports every member
 * unspecified. Three classes declare no members at all and encode to an empty body.
 */
namespace Shark
{

    using pb = global::ProtoBuf;

    using global::System.Collections.Generic;

    using global::System.Text;

    using global::System.Linq;



    /// <summary>
    /// Holds a single long at tag 1. Because the member is IsRequired, protobuf-net writes it even
    /// when it holds 0.
    /// </summary>
    [global::MessageAttribute((ushort)1055)]

    [pb::ProtoContract()]

    public class GC_UpdateMarryXiTangTime

    {



        /// <summary>
        /// The backing field is public, but assigning it directly skips the setter. ValueHasVal
        /// then stays false and ValueSpecified keeps reporting the member as absent, so build
        /// messages through Value instead.
        /// </summary>
        public long _Value;

        [pb::ProtoMember(1, IsRequired = true)]

        public long Value

        {

            get { return _Value; }

            set

            {

                _Value = value;

                // Raised on every assignment, including an assignment of 0. Nothing in the class
                // lowers it again, so once set the member stays specified for the life of the
                // instance.
                ValueHasVal = true;

            }

        }

        /// <summary>
        /// For a long the comparison with null is always true, so the result is ValueHasVal alone.
        /// For example, a new instance yields false and Value = 0 turns it true.
        /// </summary>
        public bool ValueSpecified => (Value != null && ValueHasVal);

        /// <summary>
        /// Starts false, so an object created with new reports the member absent until the setter
        /// runs.
        /// </summary>
        private bool ValueHasVal = false;

    }



    /// <summary>
    /// Same single-member shape as the class above, but holding a bool. Here false is a real value,
    /// so check ValueSpecified rather than Value to learn whether the member was set.
    /// </summary>
    [global::MessageAttribute((ushort)1056)]

    [pb::ProtoContract()]

    public class GC_UpdateMarryBaiTang

    {



        public bool _Value;

        [pb::ProtoMember(1, IsRequired = true)]

        public bool Value

        {

            get { return _Value; }

            set

            {

                _Value = value;

                ValueHasVal = true;

            }

        }

        public bool ValueSpecified => (Value != null && ValueHasVal);

        private bool ValueHasVal = false;

    }



    /// <summary>
    /// Has no members, so its protobuf body is zero bytes. It differs from GC_BaiTang_Ask below
    /// only in its name and its MessageAttribute id.
    /// </summary>
    [global::MessageAttribute((ushort)1057)]

    [pb::ProtoContract()]

    public class CG_BaiTang_Ask

    {

    }



    /// <summary>
    /// Also empty and carries no payload.
    /// </summary>
    [global::MessageAttribute((ushort)1058)]

    [pb::ProtoContract()]

    public class GC_BaiTang_Ask

    {

    }



    /// <summary>
    /// Its one bool sits at tag 1 and is IsRequired, so a false value is still written rather than
    /// left off.
    /// </summary>
    [global::MessageAttribute((ushort)1059)]

    [pb::ProtoContract()]

    public class CG_BaiTang_Ret

    {



        public bool _BaiTang_Ret;

        [pb::ProtoMember(1, IsRequired = true)]

        public bool BaiTang_Ret

        {

            get { return _BaiTang_Ret; }

            set

            {

                _BaiTang_Ret = value;

                BaiTang_RetHasVal = true;

            }

        }

        /// <summary>
        /// Because bool is a value type, the null test never fails. For example, after BaiTang_Ret
        /// = false this still returns true.
        /// </summary>
        public bool BaiTang_RetSpecified => (BaiTang_Ret != null && BaiTang_RetHasVal);

        private bool BaiTang_RetHasVal = false;

    }



    /// <summary>
    /// Empty contract. CG_DailyRechargeAward_Ask, with the same name stem, is declared in
    /// MarryWuNvMessages.cs under id 1050.
    /// </summary>
    [global::MessageAttribute((ushort)1060)]

    [pb::ProtoContract()]

    public class GC_DailyRechargeAward_Ret

    {

    }



    /// <summary>
    /// Pairs a long ItemGuid at tag 1 with an int ItemUseCount at tag 2. The two members have
    /// independent flags, so one can be specified while the other is not.
    /// </summary>
    [global::MessageAttribute((ushort)1061)]

    [pb::ProtoContract()]

    public class GC_UpdateItemUseCount_Ret

    {



        public long _ItemGuid;

        [pb::ProtoMember(1, IsRequired = true)]

        public long ItemGuid

        {

            get { return _ItemGuid; }

            set

            {

                _ItemGuid = value;

                ItemGuidHasVal = true;

            }

        }

        public bool ItemGuidSpecified => (ItemGuid != null && ItemGuidHasVal);

        private bool ItemGuidHasVal = false;



        public int _ItemUseCount;

        [pb::ProtoMember(2, IsRequired = true)]

        public int ItemUseCount

        {

            get { return _ItemUseCount; }

            set

            {

                _ItemUseCount = value;

                ItemUseCountHasVal = true;

            }

        }

        public bool ItemUseCountSpecified => (ItemUseCount != null && ItemUseCountHasVal);

        private bool ItemUseCountHasVal = false;

    }



    /// <summary>
    /// The largest contract here, with six required members under tags 1 to 6. Tag numbers, not
    /// declaration order, define the protobuf wire layout, so renumbering any ProtoMember changes
    /// what a reader of these bytes sees.
    /// </summary>
    [global::MessageAttribute((ushort)1062)]

    [pb::ProtoContract()]

    public class CG_SendFlower_Ask

    {



        public int _FlowerId;

        [pb::ProtoMember(1, IsRequired = true)]

        public int FlowerId

        {

            get { return _FlowerId; }

            set

            {

                _FlowerId = value;

                FlowerIdHasVal = true;

            }

        }

        public bool FlowerIdSpecified => (FlowerId != null && FlowerIdHasVal);

        private bool FlowerIdHasVal = false;



        public long _OtherPlayerId;

        [pb::ProtoMember(2, IsRequired = true)]

        public long OtherPlayerId

        {

            get { return _OtherPlayerId; }

            set

            {

                _OtherPlayerId = value;

                OtherPlayerIdHasVal = true;

            }

        }

        public bool OtherPlayerIdSpecified => (OtherPlayerId != null && OtherPlayerIdHasVal);

        private bool OtherPlayerIdHasVal = false;



        /// <summary>
        /// This is a string, so unlike the numeric members its Specified property can be false even
        /// after the setter has run. Assigning null raises MainPlayerNameHasVal, but the null check
        /// then fails.
        /// </summary>
        public string _MainPlayerName;

        [pb::ProtoMember(3, IsRequired = true)]

        public string MainPlayerName

        {

            get { return _MainPlayerName; }

            set

            {

                _MainPlayerName = value;

                MainPlayerNameHasVal = true;

            }

        }

        /// <summary>
        /// For example, MainPlayerName = null gives HasVal true and Specified false, while any
        /// non-null string makes both true.
        /// </summary>
        public bool MainPlayerNameSpecified => (MainPlayerName != null && MainPlayerNameHasVal);

        private bool MainPlayerNameHasVal = false;



        public int _FlowerCount;

        [pb::ProtoMember(4, IsRequired = true)]

        public int FlowerCount

        {

            get { return _FlowerCount; }

            set

            {

                _FlowerCount = value;

                FlowerCountHasVal = true;

            }

        }

        public bool FlowerCountSpecified => (FlowerCount != null && FlowerCountHasVal);

        private bool FlowerCountHasVal = false;



        public bool _isAnonymous;

        [pb::ProtoMember(5, IsRequired = true)]

        public bool isAnonymous

        {

            get { return _isAnonymous; }

            set

            {

                _isAnonymous = value;

                isAnonymousHasVal = true;

            }

        }

        public bool isAnonymousSpecified => (isAnonymous != null && isAnonymousHasVal);

        private bool isAnonymousHasVal = false;



        public string _OtherPlayerName;

        [pb::ProtoMember(6, IsRequired = true)]

        public string OtherPlayerName

        {

            get { return _OtherPlayerName; }

            set

            {

                _OtherPlayerName = value;

                OtherPlayerNameHasVal = true;

            }

        }

        public bool OtherPlayerNameSpecified => (OtherPlayerName != null && OtherPlayerNameHasVal);

        private bool OtherPlayerNameHasVal = false;

    }



    /// <summary>
    /// Leads with an int Result at tag 1. Tags are numbered per class, so FlowerCount is tag 2 and
    /// FlowerId tag 3 here, but tags 4 and 1 in CG_SendFlower_Ask.
    /// </summary>
    [global::MessageAttribute((ushort)1063)]

    [pb::ProtoContract()]

    public class GC_SendFlower_Ret

    {



        public int _Result;

        [pb::ProtoMember(1, IsRequired = true)]

        public int Result

        {

            get { return _Result; }

            set

            {

                _Result = value;

                ResultHasVal = true;

            }

        }

        public bool ResultSpecified => (Result != null && ResultHasVal);

        private bool ResultHasVal = false;



        public int _FlowerCount;

        [pb::ProtoMember(2, IsRequired = true)]

        public int FlowerCount

        {

            get { return _FlowerCount; }

            set

            {

                _FlowerCount = value;

                FlowerCountHasVal = true;

            }

        }

        public bool FlowerCountSpecified => (FlowerCount != null && FlowerCountHasVal);

        private bool FlowerCountHasVal = false;



        public int _FlowerId;

        [pb::ProtoMember(3, IsRequired = true)]

        public int FlowerId

        {

            get { return _FlowerId; }

            set

            {

                _FlowerId = value;

                FlowerIdHasVal = true;

            }

        }

        public bool FlowerIdSpecified => (FlowerId != null && FlowerIdHasVal);

        private bool FlowerIdHasVal = false;



        /// <summary>
        /// OtherName is the only string in this class, so OtherNameSpecified is the only Specified
        /// property here that a null value can make false.
        /// </summary>
        public string _OtherName;

        [pb::ProtoMember(4, IsRequired = true)]

        public string OtherName

        {

            get { return _OtherName; }

            set

            {

                _OtherName = value;

                OtherNameHasVal = true;

            }

        }

        public bool OtherNameSpecified => (OtherName != null && OtherNameHasVal);

        private bool OtherNameHasVal = false;



        public long _OtherId;

        [pb::ProtoMember(5, IsRequired = true)]

        public long OtherId

        {

            get { return _OtherId; }

            set

            {

                _OtherId = value;

                OtherIdHasVal = true;

            }

        }

        public bool OtherIdSpecified => (OtherId != null && OtherIdHasVal);

        private bool OtherIdHasVal = false;

    }



    /// <summary>
    /// Holds much the same fields as CG_SendFlower_Ask but numbers them its own way. The player
    /// name is tag 1 and the player id tag 5 here.
    /// </summary>
    [global::MessageAttribute((ushort)1064)]

    [pb::ProtoContract()]

    public class GC_GetFlower_Ret

    {



        public string _SendplayerName;

        [pb::ProtoMember(1, IsRequired = true)]

        public string SendplayerName

        {

            get { return _SendplayerName; }

            set

            {

                _SendplayerName = value;

                SendplayerNameHasVal = true;

            }

        }

        public bool SendplayerNameSpecified => (SendplayerName != null && SendplayerNameHasVal);

        private bool SendplayerNameHasVal = false;



        public bool _isAnonymous;

        [pb::ProtoMember(2, IsRequired = true)]

        public bool isAnonymous

        {

            get { return _isAnonymous; }

            set

            {

                _isAnonymous = value;

                isAnonymousHasVal = true;

            }

        }

        public bool isAnonymousSpecified => (isAnonymous != null && isAnonymousHasVal);

        private bool isAnonymousHasVal = false;



        public int _FlowerId;

        [pb::ProtoMember(3, IsRequired = true)]

        public int FlowerId

        {

            get { return _FlowerId; }

            set

            {

                _FlowerId = value;

                FlowerIdHasVal = true;

            }

        }

        public bool FlowerIdSpecified => (FlowerId != null && FlowerIdHasVal);

        private bool FlowerIdHasVal = false;



        public int _FlowerCount;

        [pb::ProtoMember(4, IsRequired = true)]

        public int FlowerCount

        {

            get { return _FlowerCount; }

            set

            {

                _FlowerCount = value;

                FlowerCountHasVal = true;

            }

        }

        public bool FlowerCountSpecified => (FlowerCount != null && FlowerCountHasVal);

        private bool FlowerCountHasVal = false;



        /// <summary>
        /// A long, like OtherPlayerId in CG_SendFlower_Ask and OtherId in GC_SendFlower_Ret, so an
        /// id copied between these contracts needs no conversion.
        /// </summary>
        public long _SendplayerId;

        [pb::ProtoMember(5, IsRequired = true)]

        public long SendplayerId

        {

            get { return _SendplayerId; }

            set

            {

                _SendplayerId = value;

                SendplayerIdHasVal = true;

            }

        }

        public bool SendplayerIdSpecified => (SendplayerId != null && SendplayerIdHasVal);

        private bool SendplayerIdHasVal = false;

    }



    /// <summary>
    /// Carries the same two kinds of field as the flower request's name and target id, but numbered
    /// tag 1 for the string and tag 2 for the long.
    /// </summary>
    [global::MessageAttribute((ushort)1065)]

    [pb::ProtoContract()]

    public class CG_SendKiss_Ask

    {



        public string _MainPlayerName;

        [pb::ProtoMember(1, IsRequired = true)]

        public string MainPlayerName

        {

            get { return _MainPlayerName; }

            set

            {

                _MainPlayerName = value;

                MainPlayerNameHasVal = true;

            }

        }

        public bool MainPlayerNameSpecified => (MainPlayerName != null && MainPlayerNameHasVal);

        private bool MainPlayerNameHasVal = false;



        public long _OtherPlayerId;

        [pb::ProtoMember(2, IsRequired = true)]

        public long OtherPlayerId

        {

            get { return _OtherPlayerId; }

            set

            {

                _OtherPlayerId = value;

                OtherPlayerIdHasVal = true;

            }

        }

        public bool OtherPlayerIdSpecified => (OtherPlayerId != null && OtherPlayerIdHasVal);

        private bool OtherPlayerIdHasVal = false;

    }



    /// <summary>
    /// Holds only a flower id, using the same int type as the FlowerId members above.
    /// </summary>
    [global::MessageAttribute((ushort)1066)]

    [pb::ProtoContract()]

    public class GC_FlowerEffect_Ret

    {



        public int _FlowerId;

        [pb::ProtoMember(1, IsRequired = true)]

        public int FlowerId

        {

            get { return _FlowerId; }

            set

            {

                _FlowerId = value;

                FlowerIdHasVal = true;

            }

        }

        public bool FlowerIdSpecified => (FlowerId != null && FlowerIdHasVal);

        private bool FlowerIdHasVal = false;

    }



    /// <summary>
    /// Mixes two int ids with two float coordinates. Only the x and z positions are carried.
    /// </summary>
    [global::MessageAttribute((ushort)1067)]

    [pb::ProtoContract()]

    public class GC_FireWork_Ret

    {



        public int _targetId;

        [pb::ProtoMember(1, IsRequired = true)]

        public int targetId

        {

            get { return _targetId; }

            set

            {

                _targetId = value;

                targetIdHasVal = true;

            }

        }

        public bool targetIdSpecified => (targetId != null && targetIdHasVal);

        private bool targetIdHasVal = false;



        public int _FireworkId;

        [pb::ProtoMember(2, IsRequired = true)]

        public int FireworkId

        {

            get { return _FireworkId; }

            set

            {

                _FireworkId = value;

                FireworkIdHasVal = true;

            }

        }

        public bool FireworkIdSpecified => (FireworkId != null && FireworkIdHasVal);

        private bool FireworkIdHasVal = false;



        /// <summary>
        /// Floats are value types too, so m_posxSpecified depends only on m_posxHasVal. An
        /// assignment of 0f still counts as set.
        /// </summary>
        public float _m_posx;

        [pb::ProtoMember(3, IsRequired = true)]

        public float m_posx

        {

            get { return _m_posx; }

            set

            {

                _m_posx = value;

                m_posxHasVal = true;

            }

        }

        public bool m_posxSpecified => (m_posx != null && m_posxHasVal);

        private bool m_posxHasVal = false;



        public float _m_posz;

        [pb::ProtoMember(4, IsRequired = true)]

        public float m_posz

        {

            get { return _m_posz; }

            set

            {

                _m_posz = value;

                m_poszHasVal = true;

            }

        }

        public bool m_poszSpecified => (m_posz != null && m_poszHasVal);

        private bool m_poszHasVal = false;

    }



    /// <summary>
    /// Holds one string member. VersionSpecified is false both for a new instance and after Version
    /// = null.
    /// </summary>
    [global::MessageAttribute((ushort)1068)]

    [pb::ProtoContract()]

    public class GC_RefreshVersionInfo

    {



        public string _Version;

        [pb::ProtoMember(1, IsRequired = true)]

        public string Version

        {

            get { return _Version; }

            set

            {

                _Version = value;

                VersionHasVal = true;

            }

        }

        public bool VersionSpecified => (Version != null && VersionHasVal);

        private bool VersionHasVal = false;

    }



    /// <summary>
    /// The only contract in this file that has a member not marked IsRequired.
    /// </summary>
    [global::MessageAttribute((ushort)1069)]

    [pb::ProtoContract()]

    public class CG_OpenShenWangShiLian

    {



        public int _SendType;

        [pb::ProtoMember(1, IsRequired = true)]

        public int SendType

        {

            get { return _SendType; }

            set

            {

                _SendType = value;

                SendTypeHasVal = true;

            }

        }

        public bool SendTypeSpecified => (SendType != null && SendTypeHasVal);

        private bool SendTypeHasVal = false;



        public int _Index;

        /// <summary>
        /// Unlike every other member in the file, Index has IsRequired = false. protobuf-net may
        /// therefore leave a 0 off the wire. In that case the receiving instance never runs the
        /// setter and reports IndexSpecified false, even though the sender assigned Index = 0.
        /// </summary>
        [pb::ProtoMember(2, IsRequired = false)]

        public int Index

        {

            get { return _Index; }

            set

            {

                _Index = value;

                IndexHasVal = true;

            }

        }

        public bool IndexSpecified => (Index != null && IndexHasVal);

        private bool IndexHasVal = false;

    }



    /// <summary>
    /// Shares its name stem with CG_OpenShenWangShiLian (id 1069) and holds a single required int,
    /// Ret_Type.
    /// </summary>
    [global::MessageAttribute((ushort)1070)]

    [pb::ProtoContract()]

    public class GC_OpenShenWangShiLian

    {



        public int _Ret_Type;

        [pb::ProtoMember(1, IsRequired = true)]

        public int Ret_Type

        {

            get { return _Ret_Type; }

            set

            {

                _Ret_Type = value;

                Ret_TypeHasVal = true;

            }

        }

        public bool Ret_TypeSpecified => (Ret_Type != null && Ret_TypeHasVal);

        private bool Ret_TypeHasVal = false;

    }

}
