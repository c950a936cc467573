/*
 * Holds the wire messages for a boss battlefield, soul-power and XianYuZhiYi unlocking and
 * decomposing, the XingYun fortune, guide-event and mission exchanges, a sixth job change and
 * BaoLun lucky draws; each class is tagged with a MessageAttribute id and serialized by
 * protobuf-net. Every non-list member follows one pattern: a public backing field, a ProtoMember
 * property whose setter also raises a private HasVal flag, and a read-only Specified property that
 * protobuf-net checks to decide whether the member is written. A member counts as present only
 * once its setter has run, either in code before sending or inside protobuf-net while reading.
 * Lists are created empty and have no flag. Classes with no members carry nothing but their id.
 */
using System;

namespace Shark
{
    /// <summary>
    /// Message id 1532; the ids in this file go up by one per class and end at 1562, so a message
    /// added here needs an id none of these use. protobuf-net sees only the body, laid out by the
    /// ProtoMember numbers below.
    /// </summary>
    [global::MessageAttribute((ushort)1532)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BossBattlefieldInfo
    {
        /// <summary>
        /// Repeated field 1; it starts as an empty list so callers can Add without a null check,
        /// and the list order is the order written and read back. An empty list puts nothing on the
        /// wire, and unlike the scalar members it has no presence flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.WorldBossDamageUnit")]
        public global::System.Collections.Generic.List<global::Shark.WorldBossDamageUnit> RankList = new global::System.Collections.Generic.List<global::Shark.WorldBossDamageUnit>();

        /// <summary>
        /// Public backing store for MyRank; assigning it directly skips the setter, so MyRankHasVal
        /// stays false and the value is not sent.
        /// </summary>
        public int _MyRank;
        /// <summary>
        /// Optional field 2. The setter stores the value and raises MyRankHasVal; protobuf-net also
        /// goes through this setter when it reads field 2, so a received message marks the fields
        /// it actually carried.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int MyRank
        {
            get { return this._MyRank; }
            set { this._MyRank = value; this.MyRankHasVal = true; }
        }
        public bool MyRankSpecified
        {
            // For an int the null comparison always holds, so this reduces to MyRankHasVal.
            // Example: new GC_BossBattlefieldInfo { MyRank = 0 } gives true and field 2 is written
            // as 0, while a fresh instance gives false and field 2 is left out, even though MyRank
            // reads 0 in both.
            get { return this.MyRankHasVal && this.MyRank != null; }
        }
        /// <summary>
        /// Starts false and nothing here clears it, so once any value is assigned, even 0, the
        /// member stays marked for sending for the life of the object.
        /// </summary>
        private bool MyRankHasVal = false;

        /// <summary>
        /// Backing store for the 64-bit damage in field 3; like every backing field here it must be
        /// set through the property to be sent.
        /// </summary>
        public long _MyDamage;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long MyDamage
        {
            get { return this._MyDamage; }
            set { this._MyDamage = value; this.MyDamageHasVal = true; }
        }
        public bool MyDamageSpecified
        {
            get { return this.MyDamageHasVal && this.MyDamage != null; }
        }
        private bool MyDamageHasVal = false;

        /// <summary>
        /// BossMaxHp and BossCcurHp are independent fields 4 and 5 with separate flags; nothing
        /// here keeps the current value within the maximum, and a receiver dividing BossCcurHp by
        /// BossMaxHp must handle a BossMaxHp of 0, which is what an unsent field reads as.
        /// </summary>
        public long _BossMaxHp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public long BossMaxHp
        {
            get { return this._BossMaxHp; }
            set { this._BossMaxHp = value; this.BossMaxHpHasVal = true; }
        }
        public bool BossMaxHpSpecified
        {
            get { return this.BossMaxHpHasVal && this.BossMaxHp != null; }
        }
        private bool BossMaxHpHasVal = false;

        public long _BossCcurHp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public long BossCcurHp
        {
            get { return this._BossCcurHp; }
            set { this._BossCcurHp = value; this.BossCcurHpHasVal = true; }
        }
        public bool BossCcurHpSpecified
        {
            get { return this.BossCcurHpHasVal && this.BossCcurHp != null; }
        }
        private bool BossCcurHpHasVal = false;

        /// <summary>
        /// RedDamage and BlueDamage are separate fields 6 and 7, each with its own flag, so either
        /// can be sent without the other.
        /// </summary>
        public long _RedDamage;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public long RedDamage
        {
            get { return this._RedDamage; }
            set { this._RedDamage = value; this.RedDamageHasVal = true; }
        }
        public bool RedDamageSpecified
        {
            get { return this.RedDamageHasVal && this.RedDamage != null; }
        }
        private bool RedDamageHasVal = false;

        public long _BlueDamage;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public long BlueDamage
        {
            get { return this._BlueDamage; }
            set { this._BlueDamage = value; this.BlueDamageHasVal = true; }
        }
        public bool BlueDamageSpecified
        {
            get { return this.BlueDamageHasVal && this.BlueDamage != null; }
        }
        private bool BlueDamageHasVal = false;

        /// <summary>
        /// Fields 8 to 10 are 32-bit counts, unlike the 64-bit damage and hp values above.
        /// </summary>
        public int _NormalBossMaxCount;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public int NormalBossMaxCount
        {
            get { return this._NormalBossMaxCount; }
            set { this._NormalBossMaxCount = value; this.NormalBossMaxCountHasVal = true; }
        }
        public bool NormalBossMaxCountSpecified
        {
            get { return this.NormalBossMaxCountHasVal && this.NormalBossMaxCount != null; }
        }
        private bool NormalBossMaxCountHasVal = false;
        
        public int _RedKillNormalBossCount;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public int RedKillNormalBossCount
        {
            get { return this._RedKillNormalBossCount; }
            set { this._RedKillNormalBossCount = value; this.RedKillNormalBossCountHasVal = true; }
        }
        public bool RedKillNormalBossCountSpecified
        {
            get { return this.RedKillNormalBossCountHasVal && this.RedKillNormalBossCount != null; }
        }
        private bool RedKillNormalBossCountHasVal = false;

        /// <summary>
        /// The wire identifies this member by number 10 alone, so the spelling of the property can
        /// change without affecting encoded data, but changing the number would break it.
        /// </summary>
        public int _BuleKillNormalBossCount;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public int BuleKillNormalBossCount
        {
            get { return this._BuleKillNormalBossCount; }
            set { this._BuleKillNormalBossCount = value; this.BuleKillNormalBossCountHasVal = true; }
        }
        public bool BuleKillNormalBossCountSpecified
        {
            get { return this.BuleKillNormalBossCountHasVal && this.BuleKillNormalBossCount != null; }
        }
        private bool BuleKillNormalBossCountHasVal = false;

        public int _WorldBossId;
        /// <summary>
        /// Field 11 is the only member of this class marked required; it still tracks presence
        /// through the same setter and flag as the optional ones.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int WorldBossId
        {
            get { return this._WorldBossId; }
            set { this._WorldBossId = value; this.WorldBossIdHasVal = true; }
        }
        public bool WorldBossIdSpecified
        {
            get { return this.WorldBossIdHasVal && this.WorldBossId != null; }
        }
        private bool WorldBossIdHasVal = false;
    }

    /// <summary>
    /// Id 1533; one boolean field.
    /// </summary>
    [global::MessageAttribute((ushort)1533)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BattlefieldBossIcon
    {
        public bool _IconState;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public bool IconState
        {
            get { return this._IconState; }
            set { this._IconState = value; this.IconStateHasVal = true; }
        }
        public bool IconStateSpecified
        {
            // For a bool the null test always holds, so this is true once IconState has been
            // assigned, whether to true or false; that flag is the only way to tell an explicit
            // false from an absent field, since both read as false.
            get { return this.IconStateHasVal && this.IconState != null; }
        }
        private bool IconStateHasVal = false;
    }

    /// <summary>
    /// Id 1534; four optional fields, three scalars and one nested object.
    /// </summary>
    [global::MessageAttribute((ushort)1534)]
    [global::ProtoBuf.ProtoContract()]
    public class SS_SyncBattlefieldPlayerData
    {
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int Type
        {
            get { return this._Type; }
            set { this._Type = value; this.TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { return this.TypeHasVal && this.Type != null; }
        }
        private bool TypeHasVal = false;

        /// <summary>
        /// 64-bit player identifier in field 2, read as 0 when not sent.
        /// </summary>
        public long _PlayerGuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public long PlayerGuid
        {
            get { return this._PlayerGuid; }
            set { this._PlayerGuid = value; this.PlayerGuidHasVal = true; }
        }
        public bool PlayerGuidSpecified
        {
            get { return this.PlayerGuidHasVal && this.PlayerGuid != null; }
        }
        private bool PlayerGuidHasVal = false;

        public int _BattleCamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int BattleCamp
        {
            get { return this._BattleCamp; }
            set { this._BattleCamp = value; this.BattleCampHasVal = true; }
        }
        public bool BattleCampSpecified
        {
            get { return this.BattleCampHasVal && this.BattleCamp != null; }
        }
        private bool BattleCampHasVal = false;

        /// <summary>
        /// Backing store for a nested message; a null here is not written.
        /// </summary>
        public global::Shark.SMDBattlefieldPlayerData _BattlefieldPlayerData;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public global::Shark.SMDBattlefieldPlayerData BattlefieldPlayerData
        {
            get { return this._BattlefieldPlayerData; }
            set { this._BattlefieldPlayerData = value; this.BattlefieldPlayerDataHasVal = true; }
        }
        public bool BattlefieldPlayerDataSpecified
        {
            // For this reference member the null test matters: assigning null still raises
            // BattlefieldPlayerDataHasVal, but this property then returns false and field 4 is
            // left out, so a receiver must check for null.
            get { return this.BattlefieldPlayerDataHasVal && this.BattlefieldPlayerData != null; }
        }
        private bool BattlefieldPlayerDataHasVal = false;
    }

    /// <summary>
    /// Id 1535; if UnLockId is never set, the body is empty and a receiver reads UnLockId as 0 with
    /// UnLockIdSpecified false.
    /// </summary>
    [global::MessageAttribute((ushort)1535)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_UnlockingSoulPower
    {
        public int _UnLockId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int UnLockId
        {
            get { return this._UnLockId; }
            set { this._UnLockId = value; this.UnLockIdHasVal = true; }
        }
        public bool UnLockIdSpecified
        {
            get { return this.UnLockIdHasVal && this.UnLockId != null; }
        }
        private bool UnLockIdHasVal = false;
    }

    /// <summary>
    /// Id 1536; its only member is an optional nested object, left out when unset or null.
    /// </summary>
    [global::MessageAttribute((ushort)1536)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UnlockingSoulPower
    {
        public global::Shark.SMDSoulPowerData _SoulPowerData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public global::Shark.SMDSoulPowerData SoulPowerData
        {
            get { return this._SoulPowerData; }
            set { this._SoulPowerData = value; this.SoulPowerDataHasVal = true; }
        }
        public bool SoulPowerDataSpecified
        {
            get { return this.SoulPowerDataHasVal && this.SoulPowerData != null; }
        }
        private bool SoulPowerDataHasVal = false;
    }

    /// <summary>
    /// Id 1537; Type and TableId are fields 1 and 2 with separate flags, so a request can carry one
    /// without the other.
    /// </summary>
    [global::MessageAttribute((ushort)1537)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_UpOrLockSoulPower
    {
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int Type
        {
            get { return this._Type; }
            set { this._Type = value; this.TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { return this.TypeHasVal && this.Type != null; }
        }
        private bool TypeHasVal = false;

        public int _TableId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int TableId
        {
            get { return this._TableId; }
            set { this._TableId = value; this.TableIdHasVal = true; }
        }
        public bool TableIdSpecified
        {
            get { return this.TableIdHasVal && this.TableId != null; }
        }
        private bool TableIdHasVal = false;
    }

    [global::MessageAttribute((ushort)1538)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_DecomposeSoulPower
    {
        /// <summary>
        /// Repeated 64-bit ids, created empty; List keeps duplicates, so an id added twice is
        /// written twice in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName="Shark.long")]
        public global::System.Collections.Generic.List<long> DecomposeIdList = new global::System.Collections.Generic.List<long>();
    }

    /// <summary>
    /// Id 1539; no members, so the message id alone makes up the request.
    /// </summary>
    [global::MessageAttribute((ushort)1539)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_XingYunUserData_Ask
    {
    }

    [global::MessageAttribute((ushort)1540)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_XingYunUserData_Ret
    {
        public global::Shark.SMDXingYunUserData _XingYunUserData;
        /// <summary>
        /// Required field 1; as with the nested objects above, a null value leaves
        /// XingYunUserDataSpecified false even after assignment.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public global::Shark.SMDXingYunUserData XingYunUserData
        {
            get { return this._XingYunUserData; }
            set { this._XingYunUserData = value; this.XingYunUserDataHasVal = true; }
        }
        public bool XingYunUserDataSpecified
        {
            get { return this.XingYunUserDataHasVal && this.XingYunUserData != null; }
        }
        private bool XingYunUserDataHasVal = false;
    }

    [global::MessageAttribute((ushort)1541)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_XingYunExtra_Ask
    {
        /// <summary>
        /// Optional field 1; a receiver sees 0 with RepleaceGuideEventIdSpecified false when it was
        /// not set.
        /// </summary>
        public int _RepleaceGuideEventId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int RepleaceGuideEventId
        {
            get { return this._RepleaceGuideEventId; }
            set { this._RepleaceGuideEventId = value; this.RepleaceGuideEventIdHasVal = true; }
        }
        public bool RepleaceGuideEventIdSpecified
        {
            get { return this.RepleaceGuideEventIdHasVal && this.RepleaceGuideEventId != null; }
        }
        private bool RepleaceGuideEventIdHasVal = false;
    }

    /// <summary>
    /// Id 1542; fields 1, 3 and 4 are marked required, field 2 is optional and field 5 is a list.
    /// </summary>
    [global::MessageAttribute((ushort)1542)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_XingYunExtra_Ret
    {
        public global::Shark.SMDExtractXingYunGuideEventData _XingYunExtraData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public global::Shark.SMDExtractXingYunGuideEventData XingYunExtraData
        {
            get { return this._XingYunExtraData; }
            set { this._XingYunExtraData = value; this.XingYunExtraDataHasVal = true; }
        }
        public bool XingYunExtraDataSpecified
        {
            get { return this.XingYunExtraDataHasVal && this.XingYunExtraData != null; }
        }
        private bool XingYunExtraDataHasVal = false;

        /// <summary>
        /// Optional nested object in field 2; being null is a valid state here and keeps it off the
        /// wire.
        /// </summary>
        public global::Shark.SMDXingYunBlessEventData _XingYunBlessEvent;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public global::Shark.SMDXingYunBlessEventData XingYunBlessEvent
        {
            get { return this._XingYunBlessEvent; }
            set { this._XingYunBlessEvent = value; this.XingYunBlessEventHasVal = true; }
        }
        public bool XingYunBlessEventSpecified
        {
            get { return this.XingYunBlessEventHasVal && this.XingYunBlessEvent != null; }
        }
        private bool XingYunBlessEventHasVal = false;

        /// <summary>
        /// The lucky value and extra count in fields 3 and 4 are plain 32-bit ints; nothing here
        /// bounds them.
        /// </summary>
        public int _XingYunCurLuckyValue;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int XingYunCurLuckyValue
        {
            get { return this._XingYunCurLuckyValue; }
            set { this._XingYunCurLuckyValue = value; this.XingYunCurLuckyValueHasVal = true; }
        }
        public bool XingYunCurLuckyValueSpecified
        {
            get { return this.XingYunCurLuckyValueHasVal && this.XingYunCurLuckyValue != null; }
        }
        private bool XingYunCurLuckyValueHasVal = false;

        public int _XingYunExtraCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int XingYunExtraCount
        {
            get { return this._XingYunExtraCount; }
            set { this._XingYunExtraCount = value; this.XingYunExtraCountHasVal = true; }
        }
        public bool XingYunExtraCountSpecified
        {
            get { return this.XingYunExtraCountHasVal && this.XingYunExtraCount != null; }
        }
        private bool XingYunExtraCountHasVal = false;

        /// <summary>
        /// Repeated field 5 of the same type as field 1; created empty, and element order is kept
        /// across the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.SMDExtractXingYunGuideEventData")]
        public global::System.Collections.Generic.List<Shark.SMDExtractXingYunGuideEventData> XingYunExtraGuideEventList = new global::System.Collections.Generic.List<Shark.SMDExtractXingYunGuideEventData>();
    }

    /// <summary>
    /// Id 1543; no members, so only the id is sent.
    /// </summary>
    [global::MessageAttribute((ushort)1543)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_XingYunGetBlessEventReward_Ask
    {
    }

    [global::MessageAttribute((ushort)1544)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_XingYunGetBlessEventReward_Ret
    {
        /// <summary>
        /// Required boolean result; as with IconState, false must be assigned through the setter to
        /// be marked as sent.
        /// </summary>
        public bool _IsSuccess;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsSuccess
        {
            get { return this._IsSuccess; }
            set { this._IsSuccess = value; this.IsSuccessHasVal = true; }
        }
        public bool IsSuccessSpecified
        {
            get { return this.IsSuccessHasVal && this.IsSuccess != null; }
        }
        private bool IsSuccessHasVal = false;
    }

    [global::MessageAttribute((ushort)1545)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_XingYunAcceptGuideEvent_Ask
    {
        /// <summary>
        /// Required field 1 naming the guide event to accept.
        /// </summary>
        public int _GuideEventId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int GuideEventId
        {
            get { return this._GuideEventId; }
            set { this._GuideEventId = value; this.GuideEventIdHasVal = true; }
        }
        public bool GuideEventIdSpecified
        {
            get { return this.GuideEventIdHasVal && this.GuideEventId != null; }
        }
        private bool GuideEventIdHasVal = false;
    }

    /// <summary>
    /// Id 1546; three required ints, daily fortune in field 1, total fortune in field 2 and the
    /// event id in field 3.
    /// </summary>
    [global::MessageAttribute((ushort)1546)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_XingYunAcceptGuideEvent_Ret
    {
        public int _XingYunDailyFortune;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int XingYunDailyFortune
        {
            get { return this._XingYunDailyFortune; }
            set { this._XingYunDailyFortune = value; this.XingYunDailyFortuneHasVal = true; }
        }
        public bool XingYunDailyFortuneSpecified
        {
            get { return this.XingYunDailyFortuneHasVal && this.XingYunDailyFortune != null; }
        }
        private bool XingYunDailyFortuneHasVal = false;

        public int _XingYunTotalFortune;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int XingYunTotalFortune
        {
            get { return this._XingYunTotalFortune; }
            set { this._XingYunTotalFortune = value; this.XingYunTotalFortuneHasVal = true; }
        }
        public bool XingYunTotalFortuneSpecified
        {
            get { return this.XingYunTotalFortuneHasVal && this.XingYunTotalFortune != null; }
        }
        private bool XingYunTotalFortuneHasVal = false;

        public int _XingYunGuideEventId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int XingYunGuideEventId
        {
            get { return this._XingYunGuideEventId; }
            set { this._XingYunGuideEventId = value; this.XingYunGuideEventIdHasVal = true; }
        }
        public bool XingYunGuideEventIdSpecified
        {
            get { return this.XingYunGuideEventIdHasVal && this.XingYunGuideEventId != null; }
        }
        private bool XingYunGuideEventIdHasVal = false;
    }

    [global::MessageAttribute((ushort)1547)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_XingYunGetMissionReward_Ask
    {
        /// <summary>
        /// Required field 1; the reply class below uses the same number and type for its MissionId.
        /// </summary>
        public int _MissionId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MissionId
        {
            get { return this._MissionId; }
            set { this._MissionId = value; this.MissionIdHasVal = true; }
        }
        public bool MissionIdSpecified
        {
            get { return this.MissionIdHasVal && this.MissionId != null; }
        }
        private bool MissionIdHasVal = false;
    }

    [global::MessageAttribute((ushort)1548)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_XingYunGetMissionReward_Ret
    {
        /// <summary>
        /// Same field number and type as the request above, so both encode a MissionId identically.
        /// </summary>
        public int _MissionId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MissionId
        {
            get { return this._MissionId; }
            set { this._MissionId = value; this.MissionIdHasVal = true; }
        }
        public bool MissionIdSpecified
        {
            get { return this.MissionIdHasVal && this.MissionId != null; }
        }
        private bool MissionIdHasVal = false;
    }

    /// <summary>
    /// Id 1549; this class puts total fortune in field 1 and daily fortune in field 3, the reverse
    /// of the daily and total numbering in id 1546, so the two bodies are not interchangeable.
    /// </summary>
    [global::MessageAttribute((ushort)1549)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_XingYunGuideEventFinishState_Ret
    {
        public int _XingYunTotalFortune;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int XingYunTotalFortune
        {
            get { return this._XingYunTotalFortune; }
            set { this._XingYunTotalFortune = value; this.XingYunTotalFortuneHasVal = true; }
        }
        public bool XingYunTotalFortuneSpecified
        {
            get { return this.XingYunTotalFortuneHasVal && this.XingYunTotalFortune != null; }
        }
        private bool XingYunTotalFortuneHasVal = false;

        /// <summary>
        /// Required bool in field 2; an assigned false still counts as present.
        /// </summary>
        public bool _XingYunGuideEventState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool XingYunGuideEventState
        {
            get { return this._XingYunGuideEventState; }
            set { this._XingYunGuideEventState = value; this.XingYunGuideEventStateHasVal = true; }
        }
        public bool XingYunGuideEventStateSpecified
        {
            get { return this.XingYunGuideEventStateHasVal && this.XingYunGuideEventState != null; }
        }
        private bool XingYunGuideEventStateHasVal = false;

        public int _XingYunDailyFortune;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int XingYunDailyFortune
        {
            get { return this._XingYunDailyFortune; }
            set { this._XingYunDailyFortune = value; this.XingYunDailyFortuneHasVal = true; }
        }
        public bool XingYunDailyFortuneSpecified
        {
            get { return this.XingYunDailyFortuneHasVal && this.XingYunDailyFortune != null; }
        }
        private bool XingYunDailyFortuneHasVal = false;
    }

    [global::MessageAttribute((ushort)1550)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UseItemAddXingYunFortuneValue_Ret
    {
        /// <summary>
        /// Required field 1, a single 32-bit value.
        /// </summary>
        public int _XingYunCurFortuneValue;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int XingYunCurFortuneValue
        {
            get { return this._XingYunCurFortuneValue; }
            set { this._XingYunCurFortuneValue = value; this.XingYunCurFortuneValueHasVal = true; }
        }
        public bool XingYunCurFortuneValueSpecified
        {
            get { return this.XingYunCurFortuneValueHasVal && this.XingYunCurFortuneValue != null; }
        }
        private bool XingYunCurFortuneValueHasVal = false;
    }

    [global::MessageAttribute((ushort)1551)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_XingYunMissionData_Ret
    {
        /// <summary>
        /// Repeated field 1 of mission entries; the only member, so an empty list makes an empty
        /// body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDXingYunMissionData")]
        public global::System.Collections.Generic.List<Shark.SMDXingYunMissionData> XingYunMissionList = new global::System.Collections.Generic.List<Shark.SMDXingYunMissionData>();
    }

    [global::MessageAttribute((ushort)1552)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_XianYuZhiYiUnlockOrLevel
    {
        /// <summary>
        /// Optional field 1; a receiver sees 0 with TabIdSpecified false when it is not set.
        /// </summary>
        public int _TabId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int TabId
        {
            get { return this._TabId; }
            set { this._TabId = value; this.TabIdHasVal = true; }
        }
        public bool TabIdSpecified
        {
            get { return this.TabIdHasVal && this.TabId != null; }
        }
        private bool TabIdHasVal = false;

        /// <summary>
        /// Optional bool in field 2; an explicit false is told apart from an absent field only
        /// through IsCostCastCardSpecified.
        /// </summary>
        public bool _IsCostCastCard;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool IsCostCastCard
        {
            get { return this._IsCostCastCard; }
            set { this._IsCostCastCard = value; this.IsCostCastCardHasVal = true; }
        }
        public bool IsCostCastCardSpecified
        {
            get { return this.IsCostCastCardHasVal && this.IsCostCastCard != null; }
        }
        private bool IsCostCastCardHasVal = false;
    }

    [global::MessageAttribute((ushort)1553)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_XianYuZhiYiUnlockOrLevel
    {
        /// <summary>
        /// Optional nested object; left out when unset or null.
        /// </summary>
        public global::Shark.SMDXianYuZhiYiData _XianYuZhiYiData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public global::Shark.SMDXianYuZhiYiData XianYuZhiYiData
        {
            get { return this._XianYuZhiYiData; }
            set { this._XianYuZhiYiData = value; this.XianYuZhiYiDataHasVal = true; }
        }
        public bool XianYuZhiYiDataSpecified
        {
            get { return this.XianYuZhiYiDataHasVal && this.XianYuZhiYiData != null; }
        }
        private bool XianYuZhiYiDataHasVal = false;
    }

    [global::MessageAttribute((ushort)1554)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_DecomposeXianYuZhiYi
    {
        /// <summary>
        /// Repeated 64-bit ids; created empty, duplicates kept in order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public global::System.Collections.Generic.List<long> DecomposeList = new global::System.Collections.Generic.List<long>();
    }

    [global::MessageAttribute((ushort)1555)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DecomposeXianYuZhiYi
    {
        /// <summary>
        /// Same field number and element type as the request above, so both lists encode
        /// identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public global::System.Collections.Generic.List<long> DecomposeList = new global::System.Collections.Generic.List<long>();
    }

    [global::MessageAttribute((ushort)1556)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ChangeJobSixRequest_Ask
    {
        /// <summary>
        /// Required field 1; Index in field 2 is optional and flagged separately.
        /// </summary>
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return this._Type; }
            set { this._Type = value; this.TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { return this.TypeHasVal && this.Type != null; }
        }
        private bool TypeHasVal = false;

        public int _Index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int Index
        {
            get { return this._Index; }
            set { this._Index = value; this.IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get { return this.IndexHasVal && this.Index != null; }
        }
        private bool IndexHasVal = false;
    }

    [global::MessageAttribute((ushort)1557)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ChangeJobSixUnlockItem_Ret
    {
        /// <summary>
        /// Optional nested object in field 1; Type in field 2 is required, so a body can carry Type
        /// without the object.
        /// </summary>
        public global::Shark.SMDChangeJobSixItemData _ChangeJobSixItem;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public global::Shark.SMDChangeJobSixItemData ChangeJobSixItem
        {
            get { return this._ChangeJobSixItem; }
            set { this._ChangeJobSixItem = value; this.ChangeJobSixItemHasVal = true; }
        }
        public bool ChangeJobSixItemSpecified
        {
            get { return this.ChangeJobSixItemHasVal && this.ChangeJobSixItem != null; }
        }
        private bool ChangeJobSixItemHasVal = false;

        public int _Type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get { return this._Type; }
            set { this._Type = value; this.TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { return this.TypeHasVal && this.Type != null; }
        }
        private bool TypeHasVal = false;
    }

    [global::MessageAttribute((ushort)1558)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_BaoLunLuckyDraw
    {
        /// <summary>
        /// Required field 1; the property name keeps its leading n, and so do its flag and
        /// Specified property.
        /// </summary>
        public int _nDrawType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int nDrawType
        {
            get { return this._nDrawType; }
            set { this._nDrawType = value; this.nDrawTypeHasVal = true; }
        }
        public bool nDrawTypeSpecified
        {
            get { return this.nDrawTypeHasVal && this.nDrawType != null; }
        }
        private bool nDrawTypeHasVal = false;
    }

    [global::MessageAttribute((ushort)1559)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BaoLunLuckyDraw
    {
        /// <summary>
        /// Repeated field 1, created empty; element order is the order written and read back.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.BaoLunDrawNotice")]
        public global::System.Collections.Generic.List<Shark.BaoLunDrawNotice> addGlobalList = new global::System.Collections.Generic.List<Shark.BaoLunDrawNotice>();

        public Shark.SMDZhuTianBaoLunData _BaoLunData;
        /// <summary>
        /// Required nested object in field 2; null leaves BaoLunDataSpecified false even after
        /// assignment.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public Shark.SMDZhuTianBaoLunData BaoLunData
        {
            get { return this._BaoLunData; }
            set { this._BaoLunData = value; this.BaoLunDataHasVal = true; }
        }
        public bool BaoLunDataSpecified
        {
            get { return this.BaoLunDataHasVal && this.BaoLunData != null; }
        }
        private bool BaoLunDataHasVal = false;
    }

    /// <summary>
    /// Id 1560; no members, so only the id is sent.
    /// </summary>
    [global::MessageAttribute((ushort)1560)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GetBaoLunData
    {
    }

    [global::MessageAttribute((ushort)1561)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetBaoLunData
    {
        /// <summary>
        /// Field 1 and field 2 use the same numbers and types as id 1559, so the two bodies share
        /// one layout despite the different list name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.BaoLunDrawNotice")]
        public global::System.Collections.Generic.List<Shark.BaoLunDrawNotice> GlobalNoticeList = new global::System.Collections.Generic.List<Shark.BaoLunDrawNotice>();

        public Shark.SMDZhuTianBaoLunData _BaoLunData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public Shark.SMDZhuTianBaoLunData BaoLunData
        {
            get { return this._BaoLunData; }
            set { this._BaoLunData = value; this.BaoLunDataHasVal = true; }
        }
        public bool BaoLunDataSpecified
        {
            get { return this.BaoLunDataHasVal && this.BaoLunData != null; }
        }
        private bool BaoLunDataHasVal = false;
    }

    [global::MessageAttribute((ushort)1562)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AddBaoLunTotalYuanBaoNum
    {
        /// <summary>
        /// Three required 32-bit counts in fields 1 to 3; nothing here relates DrawUseNum to
        /// TotalDrawNum or bounds any of them.
        /// </summary>
        public int _MoneyNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MoneyNum
        {
            get { return this._MoneyNum; }
            set { this._MoneyNum = value; this.MoneyNumHasVal = true; }
        }
        public bool MoneyNumSpecified
        {
            get { return this.MoneyNumHasVal && this.MoneyNum != null; }
        }
        private bool MoneyNumHasVal = false;

        /// <summary>
        /// Like MoneyNum, this is only marked present after its setter runs, even though the field
        /// is required.
        /// </summary>
        public int _DrawUseNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int DrawUseNum
        {
            get { return this._DrawUseNum; }
            set { this._DrawUseNum = value; this.DrawUseNumHasVal = true; }
        }
        public bool DrawUseNumSpecified
        {
            get { return this.DrawUseNumHasVal && this.DrawUseNum != null; }
        }
        private bool DrawUseNumHasVal = false;

        /// <summary>
        /// Last member of the file; same setter and flag pattern as every scalar above.
        /// </summary>
        public int _TotalDrawNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int TotalDrawNum
        {
            get { return this._TotalDrawNum; }
            set { this._TotalDrawNum = value; this.TotalDrawNumHasVal = true; }
        }
        public bool TotalDrawNumSpecified
        {
            get { return this.TotalDrawNumHasVal && this.TotalDrawNum != null; }
        }
        private bool TotalDrawNumHasVal = false;
    }
}
