/*
 * Declares the protobuf-net message contracts numbered 665 to 689 by their Message attribute. They
 * cover offline and level rewards, world boss and WanMoDao boss notices, boss attention toggles,
 * damage rankings, equipment XiLian slots and equipment devouring. Each non-list member is a
 * public backing field paired with a property that carries the ProtoMember tag. Its setter stores
 * the value and raises a private HasVal flag, and a matching Specified property reports that flag,
 * so an explicit zero or false can be told apart from an untouched default. Repeated members are
 * plain lists that start empty, and Ask/Ret classes pair up by shared names and tags.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using ProtoBuf;


namespace Shark
{
    #region Classes
    /// <summary>
    /// 获得离线奖励 
    /// </summary>
    [Message(665)]
    [ProtoContract]
    public class GC_OfflineReward
    {
        /// <summary>
        /// 增加的经验   
        /// </summary>
        public long _Exp; [ProtoMember(1, IsRequired = true)]
        public long Exp
        {
            // The getter just returns the backing field, so an unset Exp reads 0, the long
            // default, exactly like an Exp explicitly set to 0.
            get { return this._Exp; }
            // The setter is the only place ExpHasVal turns true. Writing the public _Exp field
            // directly stores the number but leaves ExpSpecified false. Because the ProtoMember
            // tag sits on the property, values decoded from the wire pass through this setter.
            set { this._Exp = value; this.ExpHasVal = true; }
        }
        /// <summary>
        /// Starts false, so a freshly constructed message reports every member as unspecified until
        /// some setter runs.
        /// </summary>
        private bool ExpHasVal = false;
        /// <summary>
        /// The result comes only from the flag; the value read into the local has no effect on it.
        /// Example: new GC_OfflineReward { Exp = 0 } gives ExpSpecified true, while a bare new
        /// GC_OfflineReward() gives false even though Exp is 0 in both.
        /// </summary>
        public bool ExpSpecified { get { var value = this.Exp; return this.ExpHasVal; } }
        /// <summary>
        /// 升级前的等级   
        /// </summary>
        public int _OldLvl; [ProtoMember(2, IsRequired = true)]
        public int OldLvl
        {
            get { return this._OldLvl; }
            set { this._OldLvl = value; this.OldLvlHasVal = true; }
        }
        private bool OldLvlHasVal = false;
        public bool OldLvlSpecified { get { var value = this.OldLvl; return this.OldLvlHasVal; } }
        /// <summary>
        /// 挂机分钟数   
        /// </summary>
        public int _OCMinute; [ProtoMember(3, IsRequired = true)]
        public int OCMinute
        {
            // Count of idle minutes, held as an int. Like the other members here, it uses the same
            // field, flag and Specified trio as Exp.
            get { return this._OCMinute; }
            set { this._OCMinute = value; this.OCMinuteHasVal = true; }
        }
        private bool OCMinuteHasVal = false;
        public bool OCMinuteSpecified { get { var value = this.OCMinute; return this.OCMinuteHasVal; } }
        /// <summary>
        /// 紫装件数  挂机时间大于1小时才会有这个信息
        /// </summary>
        public int _PurpleEquipCount; [ProtoMember(4, IsRequired = true)]
        public int PurpleEquipCount
        {
            // Per the summary, this count is only meaningful for idle time over an hour. Test
            // PurpleEquipCountSpecified rather than comparing with 0, since 0 is also what an
            // unset field reads.
            get { return this._PurpleEquipCount; }
            set { this._PurpleEquipCount = value; this.PurpleEquipCountHasVal = true; }
        }
        private bool PurpleEquipCountHasVal = false;
        public bool PurpleEquipCountSpecified { get { var value = this.PurpleEquipCount; return this.PurpleEquipCountHasVal; } }
        /// <summary>
        /// 橙装件数  挂机时间大于1小时才会有这个信息
        /// </summary>
        public int _OrangeEquipCount; [ProtoMember(5, IsRequired = true)]
        public int OrangeEquipCount
        {
            // Shares the over-an-hour condition with PurpleEquipCount. The two counts are
            // independent tags 4 and 5.
            get { return this._OrangeEquipCount; }
            set { this._OrangeEquipCount = value; this.OrangeEquipCountHasVal = true; }
        }
        private bool OrangeEquipCountHasVal = false;
        public bool OrangeEquipCountSpecified { get { var value = this.OrangeEquipCount; return this.OrangeEquipCountHasVal; } }
        /// <summary>
        /// 吞噬次数  会有次信息传过来
        /// </summary>
        public int _DevourCount; [ProtoMember(6, IsRequired = true)]
        public int DevourCount
        {
            // Tag 6 is an int count, distinct from the devour result messages further down that
            // carry levels and experience.
            get { return this._DevourCount; }
            set { this._DevourCount = value; this.DevourCountHasVal = true; }
        }
        private bool DevourCountHasVal = false;
        public bool DevourCountSpecified { get { var value = this.DevourCount; return this.DevourCountHasVal; } }
        /// <summary>
        /// 现在的等级 
        /// </summary>
        public int _NowLvl; [ProtoMember(7, IsRequired = true)]
        public int NowLvl
        {
            // Paired with OldLvl at tag 2. For example, OldLvl 50 and NowLvl 53 describe three
            // levels gained during the offline period.
            get { return this._NowLvl; }
            set { this._NowLvl = value; this.NowLvlHasVal = true; }
        }
        private bool NowLvlHasVal = false;
        public bool NowLvlSpecified { get { var value = this.NowLvl; return this.NowLvlHasVal; } }
        /// <summary>
        /// A nested message object, unlike the scalar members above, so it can be null. Tag 8 is
        /// the last field of this message.
        /// </summary>
        public SMDOfflineReward _RewardInfo; [ProtoMember(8, IsRequired = true)]
        public SMDOfflineReward RewardInfo
        {
            get { return this._RewardInfo; }
            set { this._RewardInfo = value; this.RewardInfoHasVal = true; }
        }
        private bool RewardInfoHasVal = false;
        /// <summary>
        /// A reference member needs both conditions. Setting RewardInfo to an object and later to
        /// null leaves RewardInfoHasVal true, but RewardInfoSpecified then returns false because of
        /// the null check.
        /// </summary>
        public bool RewardInfoSpecified { get { return this.RewardInfo != null && this.RewardInfoHasVal; } }
    }
    /// <summary>
    /// 开启等级奖励消息
    /// </summary>
    [Message(666)]
    [ProtoContract]
    public class GC_OpenLevelReward
    {
        /// <summary>
        /// 显示离线奖励UI    
        /// </summary>
        public bool _ShowOfflineUI; [ProtoMember(1, IsRequired = true)]
        public bool ShowOfflineUI
        {
            // Two independent booleans make up this message. Setting ShowOfflineUI to false still
            // marks it specified, which is how an explicit false differs from an unset one.
            get { return this._ShowOfflineUI; }
            set { this._ShowOfflineUI = value; this.ShowOfflineUIHasVal = true; }
        }
        private bool ShowOfflineUIHasVal = false;
        public bool ShowOfflineUISpecified { get { var value = this.ShowOfflineUI; return this.ShowOfflineUIHasVal; } }
        /// <summary>
        /// 是否显示答题悬浮按钮   
        /// </summary>
        public bool _ShowPanel; [ProtoMember(2, IsRequired = true)]
        public bool ShowPanel
        {
            // Tag 2 is read separately from ShowOfflineUI, and each has its own Specified flag.
            get { return this._ShowPanel; }
            set { this._ShowPanel = value; this.ShowPanelHasVal = true; }
        }
        private bool ShowPanelHasVal = false;
        public bool ShowPanelSpecified { get { var value = this.ShowPanel; return this.ShowPanelHasVal; } }
    }
    /// <summary>
    /// 玩家请求领取等级奖励
    /// </summary>
    [Message(667)]
    [ProtoContract]
    public class CG_LevelRewardAsk
    {
    }
    /// <summary>
    /// 领取等级奖励结果返回
    /// </summary>
    [Message(668)]
    [ProtoContract]
    public class GC_LevelRewardRet
    {
    }
    /// <summary>
    /// 击杀世界Boss通知
    /// </summary>
    [Message(669)]
    [ProtoContract]
    public class GC_WorldBossDie
    {
        /// <summary>
        /// 如果是ObjId = 0
        /// </summary>
        public SMDBossData _BossData; [ProtoMember(1, IsRequired = true)]
        public SMDBossData BossData
        {
            // Nested boss data at tag 1. BossDataSpecified adds a null check just as
            // RewardInfoSpecified does.
            get { return this._BossData; }
            set { this._BossData = value; this.BossDataHasVal = true; }
        }
        private bool BossDataHasVal = false;
        public bool BossDataSpecified { get { return this.BossData != null && this.BossDataHasVal; } }
        /// <summary>
        /// 是否是首杀(只有new star需要)
        /// </summary>
        public bool _IsFirstKill; [ProtoMember(2, IsRequired = true)]
        public bool IsFirstKill
        {
            // A plain bool at tag 2. A received false goes through the setter and is
            // distinguishable from an absent value via IsFirstKillSpecified.
            get { return this._IsFirstKill; }
            set { this._IsFirstKill = value; this.IsFirstKillHasVal = true; }
        }
        private bool IsFirstKillHasVal = false;
        public bool IsFirstKillSpecified { get { var value = this.IsFirstKill; return this.IsFirstKillHasVal; } }
    }
    /// <summary>
    /// 刷新世界Boss
    /// </summary>
    [Message(670)]
    [ProtoContract]
    public class GC_WorldBossRefresh
    {
        /// <summary>
        /// The only member of this notice is the scene id at tag 1.
        /// </summary>
        public int _SceneId; [ProtoMember(1, IsRequired = true)]
        public int SceneId
        {
            get { return this._SceneId; }
            set { this._SceneId = value; this.SceneIdHasVal = true; }
        }
        private bool SceneIdHasVal = false;
        public bool SceneIdSpecified { get { var value = this.SceneId; return this.SceneIdHasVal; } }
    }
    /// <summary>
    /// 刷新玩魔道首领   
    /// </summary>
    [Message(671)]
    [ProtoContract]
    public class GC_WanMoDaoBossRefresh
    {
        /// <summary>
        /// 刷新时间 单位:ms
        /// </summary>
        public long _RefreshTime; [ProtoMember(2, IsRequired = false)]
        public long RefreshTime
        {
            // Unlike the required members elsewhere in this file, RefreshTime and LifeTime are
            // tagged IsRequired = false. The existing comment gives their unit as milliseconds, so
            // 60000 means one minute.
            get { return this._RefreshTime; }
            set { this._RefreshTime = value; this.RefreshTimeHasVal = true; }
        }
        private bool RefreshTimeHasVal = false;
        public bool RefreshTimeSpecified { get { var value = this.RefreshTime; return this.RefreshTimeHasVal; } }
        /// <summary>
        /// 存活时间 单位:ms
        /// </summary>
        public long _LifeTime; [ProtoMember(3, IsRequired = false)]
        public long LifeTime
        {
            // Same millisecond unit as RefreshTime. It sits at tag 3 after the list at tag 1 and
            // RefreshTime at tag 2.
            get { return this._LifeTime; }
            set { this._LifeTime = value; this.LifeTimeHasVal = true; }
        }
        private bool LifeTimeHasVal = false;
        public bool LifeTimeSpecified { get { var value = this.LifeTime; return this.LifeTimeHasVal; } }
        /// <summary>
        /// Declared after tags 2 and 3 but numbered 1. Protobuf identifies members by tag, not by
        /// declaration order, so reordering these lines changes nothing on the wire, while
        /// renumbering would.
        /// </summary>
        [ProtoMember(1, TypeName = "Shark.SMDBossData")]
        public List<SMDBossData> BossDataList = new List<SMDBossData>();
        /// <summary>
        /// List members have no HasVal flag or Specified property. They start as empty lists, so a
        /// new message never holds a null list, and repeated entries decoded from the wire are
        /// added to the list.
        /// </summary>
        [ProtoMember(4, TypeName = "Shark.long")]
        public List<long> ShenShiBossTime = new List<long>();
        /// <summary>
        /// Tag 5 holds longs here. GC_InitWorldBossData uses tag 4 for its ShenShiTuTengTime and
        /// tag 5 for an int ShenShiBossTime, so the two messages cannot share decoding logic for
        /// these fields.
        /// </summary>
        [ProtoMember(5, TypeName = "Shark.long")]
        public List<long> ShenShiTuTengTime = new List<long>();
    }
    /// <summary>
    /// Carries a single BossId at tag 1. GC_GoToWolrdBoss below reuses the same tag for BossId and
    /// adds the scene instance and position.
    /// </summary>
    [Message(672)]
    [ProtoContract]
    public class CG_RequestGoToWorldBoss
    {
        public int _BossId; [ProtoMember(1, IsRequired = true)]
        public int BossId
        {
            get { return this._BossId; }
            set { this._BossId = value; this.BossIdHasVal = true; }
        }
        private bool BossIdHasVal = false;
        public bool BossIdSpecified { get { var value = this.BossId; return this.BossIdHasVal; } }
    }
    /// <summary>
    /// Class name spelled as it stands. It answers by BossId with a scene instance id and a 2D
    /// position made of X and Z floats.
    /// </summary>
    [Message(673)]
    [ProtoContract]
    public class GC_GoToWolrdBoss
    {
        public int _BossId; [ProtoMember(1, IsRequired = true)]
        public int BossId
        {
            get { return this._BossId; }
            set { this._BossId = value; this.BossIdHasVal = true; }
        }
        private bool BossIdHasVal = false;
        public bool BossIdSpecified { get { var value = this.BossId; return this.BossIdHasVal; } }
        /// <summary>
        /// 地图唯一Id
        /// </summary>
        public int _SceneInstId; [ProtoMember(2, IsRequired = true)]
        public int SceneInstId
        {
            get { return this._SceneInstId; }
            set { this._SceneInstId = value; this.SceneInstIdHasVal = true; }
        }
        private bool SceneInstIdHasVal = false;
        public bool SceneInstIdSpecified { get { var value = this.SceneInstId; return this.SceneInstIdHasVal; } }
        /// <summary>
        /// Only X and Z are sent, at tags 3 and 4. There is no Y member, so a receiver has to
        /// supply height itself.
        /// </summary>
        public float _PosX; [ProtoMember(3, IsRequired = true)]
        public float PosX
        {
            get { return this._PosX; }
            set { this._PosX = value; this.PosXHasVal = true; }
        }
        private bool PosXHasVal = false;
        public bool PosXSpecified { get { var value = this.PosX; return this.PosXHasVal; } }
        public float _PosZ; [ProtoMember(4, IsRequired = true)]
        public float PosZ
        {
            get { return this._PosZ; }
            set { this._PosZ = value; this.PosZHasVal = true; }
        }
        private bool PosZHasVal = false;
        public bool PosZSpecified { get { var value = this.PosZ; return this.PosZHasVal; } }
    }
    /// <summary>
    /// Type selects the destination using the codes in the existing comment, and BossId at tag 2
    /// names the target.
    /// </summary>
    [Message(674)]
    [ProtoContract]
    public class CG_GoToWanMoDao
    {
        /// <summary>
        /// 1:魔界要塞 2:玩魔道首领
        /// </summary>
        public int _Type; [ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return this._Type; }
            set { this._Type = value; this.TypeHasVal = true; }
        }
        private bool TypeHasVal = false;
        public bool TypeSpecified { get { var value = this.Type; return this.TypeHasVal; } }
        /// <summary>
        /// Both members here are required ints; each has its own Specified flag set through its
        /// setter.
        /// </summary>
        public int _BossId; [ProtoMember(2, IsRequired = true)]
        public int BossId
        {
            get { return this._BossId; }
            set { this._BossId = value; this.BossIdHasVal = true; }
        }
        private bool BossIdHasVal = false;
        public bool BossIdSpecified { get { var value = this.BossId; return this.BossIdHasVal; } }
    }
    /// <summary>
    /// 登陆关注boss消息
    /// </summary>
    [Message(675)]
    [ProtoContract]
    public class CG_AttentionWorldBoss_Ask
    {
        /// <summary>
        /// The Ask and Ret messages use identical tags, with BossId at 1 and Add at 2, so one
        /// message's values map field for field onto the other.
        /// </summary>
        public int _BossId; [ProtoMember(1, IsRequired = true)]
        public int BossId
        {
            get { return this._BossId; }
            set { this._BossId = value; this.BossIdHasVal = true; }
        }
        private bool BossIdHasVal = false;
        public bool BossIdSpecified { get { var value = this.BossId; return this.BossIdHasVal; } }
        /// <summary>
        /// An explicit false is still marked specified, so AddSpecified separates "set to false"
        /// from "never set".
        /// </summary>
        public bool _Add; [ProtoMember(2, IsRequired = true)]
        public bool Add
        {
            get { return this._Add; }
            set { this._Add = value; this.AddHasVal = true; }
        }
        private bool AddHasVal = false;
        public bool AddSpecified { get { var value = this.Add; return this.AddHasVal; } }
    }
    /// <summary>
    /// 回应是否关注boss消息
    /// </summary>
    [Message(676)]
    [ProtoContract]
    public class GC_AttentionWorldBoss_Ret
    {
        /// <summary>
        /// Mirrors CG_AttentionWorldBoss_Ask member for member, with the same field/flag/Specified
        /// layout.
        /// </summary>
        public int _BossId; [ProtoMember(1, IsRequired = true)]
        public int BossId
        {
            get { return this._BossId; }
            set { this._BossId = value; this.BossIdHasVal = true; }
        }
        private bool BossIdHasVal = false;
        public bool BossIdSpecified { get { var value = this.BossId; return this.BossIdHasVal; } }
        public bool _Add; [ProtoMember(2, IsRequired = true)]
        public bool Add
        {
            get { return this._Add; }
            set { this._Add = value; this.AddHasVal = true; }
        }
        private bool AddHasVal = false;
        public bool AddSpecified { get { var value = this.Add; return this.AddHasVal; } }
    }
    /// <summary>
    /// Carries the initial world boss state. Here RefreshTime and LifeTime are required, whereas
    /// the same names in GC_WanMoDaoBossRefresh are optional.
    /// </summary>
    [Message(677)]
    [ProtoContract]
    public class GC_InitWorldBossData
    {
        /// <summary>
        /// 刷新时间 单位:ms
        /// </summary>
        public long _RefreshTime; [ProtoMember(2, IsRequired = true)]
        public long RefreshTime
        {
            // Both times are in milliseconds per the existing comments. They sit at tags 2 and 3,
            // with the boss list at tag 1.
            get { return this._RefreshTime; }
            set { this._RefreshTime = value; this.RefreshTimeHasVal = true; }
        }
        private bool RefreshTimeHasVal = false;
        public bool RefreshTimeSpecified { get { var value = this.RefreshTime; return this.RefreshTimeHasVal; } }
        /// <summary>
        /// 存活时间 单位:ms
        /// </summary>
        public long _LifeTime; [ProtoMember(3, IsRequired = true)]
        public long LifeTime
        {
            get { return this._LifeTime; }
            set { this._LifeTime = value; this.LifeTimeHasVal = true; }
        }
        private bool LifeTimeHasVal = false;
        public bool LifeTimeSpecified { get { var value = this.LifeTime; return this.LifeTimeHasVal; } }
        /// <summary>
        /// The list member named List holds SMDBossData entries at tag 1, matching BossDataList in
        /// GC_WanMoDaoBossRefresh.
        /// </summary>
        [ProtoMember(1, TypeName = "Shark.SMDBossData")]
        public List<SMDBossData> List = new List<SMDBossData>();
        [ProtoMember(4, TypeName = "Shark.long")]
        public List<long> ShenShiTuTengTime = new List<long>();
        /// <summary>
        /// This ShenShiBossTime is a List of int at tag 5, while GC_WanMoDaoBossRefresh stores
        /// ShenShiBossTime as longs at tag 4.
        /// </summary>
        [ProtoMember(5, TypeName = "Shark.int")]
        public List<int> ShenShiBossTime = new List<int>();
    }
    /// <summary>
    /// 世界Boss伤害排行榜
    /// </summary>
    [Message(678)]
    [ProtoContract]
    public class GC_WorldBossDamageList
    {
        /// <summary>
        /// Identifies which boss the ranking belongs to. The ranking rows follow at tag 2.
        /// </summary>
        public int _WorldBossId; [ProtoMember(1, IsRequired = true)]
        public int WorldBossId
        {
            get { return this._WorldBossId; }
            set { this._WorldBossId = value; this.WorldBossIdHasVal = true; }
        }
        private bool WorldBossIdHasVal = false;
        public bool WorldBossIdSpecified { get { var value = this.WorldBossId; return this.WorldBossIdHasVal; } }
        /// <summary>
        /// Each entry is a WorldBossDamageUnit. The order of entries is whatever the sender added,
        /// since nothing here sorts them.
        /// </summary>
        [ProtoMember(2, TypeName = "Shark.WorldBossDamageUnit")]
        public List<WorldBossDamageUnit> List = new List<WorldBossDamageUnit>();
    }
    /// <summary>
    /// 世界Boss伤害结构
    /// </summary>
    [Message(679)]
    [ProtoContract]
    public class WorldBossDamageUnit
    {
        /// <summary>
        /// This class has its own Message number, 679, but it is also used as the element type of
        /// GC_WorldBossDamageList.List.
        /// </summary>
        public int _ObjId; [ProtoMember(1, IsRequired = true)]
        public int ObjId
        {
            get { return this._ObjId; }
            set { this._ObjId = value; this.ObjIdHasVal = true; }
        }
        private bool ObjIdHasVal = false;
        public bool ObjIdSpecified { get { var value = this.ObjId; return this.ObjIdHasVal; } }
        /// <summary>
        /// Damage is a long, so per-player totals can exceed the int range of about 2.1 billion.
        /// </summary>
        public long _Damage; [ProtoMember(2, IsRequired = true)]
        public long Damage
        {
            get { return this._Damage; }
            set { this._Damage = value; this.DamageHasVal = true; }
        }
        private bool DamageHasVal = false;
        public bool DamageSpecified { get { var value = this.Damage; return this.DamageHasVal; } }
        /// <summary>
        /// The only optional member of this class is tag 3.
        /// </summary>
        public string _UserName; [ProtoMember(3, IsRequired = false)]
        public string UserName
        {
            get { return this._UserName; }
            set { this._UserName = value; this.UserNameHasVal = true; }
        }
        private bool UserNameHasVal = false;
        /// <summary>
        /// A name set to null afterwards reads as unspecified, even though UserNameHasVal stays
        /// true.
        /// </summary>
        public bool UserNameSpecified { get { return this.UserName != null && this.UserNameHasVal; } }
        public bool _AwardState; [ProtoMember(4, IsRequired = true)]
        public bool AwardState
        {
            get { return this._AwardState; }
            set { this._AwardState = value; this.AwardStateHasVal = true; }
        }
        private bool AwardStateHasVal = false;
        /// <summary>
        /// AwardState is a required bool at tag 4; an explicit false is still flagged as specified.
        /// </summary>
        public bool AwardStateSpecified { get { var value = this.AwardState; return this.AwardStateHasVal; } }
    }
    /// <summary>
    /// 极品装备洗练开启洗练 返回消息
    /// </summary>
    [Message(680)]
    [ProtoContract]
    public class GC_OpenEquipXiLian_Ret
    {
        /// <summary>
        /// 0成功，1不够点
        /// </summary>
        public int _RetType; [ProtoMember(1, IsRequired = true)]
        public int RetType
        {
            // The result codes are listed in the existing comment. OpenPoint at tag 2 reports the
            // points remaining.
            get { return this._RetType; }
            set { this._RetType = value; this.RetTypeHasVal = true; }
        }
        private bool RetTypeHasVal = false;
        public bool RetTypeSpecified { get { var value = this.RetType; return this.RetTypeHasVal; } }
        /// <summary>
        /// 剩余洗练点
        /// </summary>
        public int _OpenPoint; [ProtoMember(2, IsRequired = true)]
        public int OpenPoint
        {
            get { return this._OpenPoint; }
            set { this._OpenPoint = value; this.OpenPointHasVal = true; }
        }
        private bool OpenPointHasVal = false;
        public bool OpenPointSpecified { get { var value = this.OpenPoint; return this.OpenPointHasVal; } }
    }
    /// <summary>
    /// 请求打开洗练
    /// </summary>
    [Message(681)]
    [ProtoContract]
    public class CG_OpenEquipXiLian_Ask
    {
        /// <summary>
        /// 本次开放的点数
        /// </summary>
        public int _OpenPoint; [ProtoMember(1, IsRequired = true)]
        public int OpenPoint
        {
            // The points the client asks to open, sent as tag 1. The matching reply is
            // GC_OpenEquipXiLian_Ret.
            get { return this._OpenPoint; }
            set { this._OpenPoint = value; this.OpenPointHasVal = true; }
        }
        private bool OpenPointHasVal = false;
        public bool OpenPointSpecified { get { var value = this.OpenPoint; return this.OpenPointHasVal; } }
    }
    /// <summary>
    /// 返回是否洗练属性
    /// </summary>
    [Message(682)]
    [ProtoContract]
    public class GC_XiLianAttr_Ret
    {
        /// <summary>
        /// 0：成功，1：无打开洗练，2：物品不存在
        /// </summary>
        public int _RetType; [ProtoMember(1, IsRequired = true)]
        public int RetType
        {
            // The codes are listed above. Component at tag 2 is optional in this reply, so test
            // ComponentSpecified before relying on it for a non-zero RetType.
            get { return this._RetType; }
            set { this._RetType = value; this.RetTypeHasVal = true; }
        }
        private bool RetTypeHasVal = false;
        public bool RetTypeSpecified { get { var value = this.RetType; return this.RetTypeHasVal; } }
        public int _Component; [ProtoMember(2, IsRequired = false)]
        public int Component
        {
            get { return this._Component; }
            set { this._Component = value; this.ComponentHasVal = true; }
        }
        private bool ComponentHasVal = false;
        public bool ComponentSpecified { get { var value = this.Component; return this.ComponentHasVal; } }
        /// <summary>
        /// The longs and the ints travel as two separate repeated fields, tags 3 and 4. Nothing in
        /// this class ties an entry in one list to an entry in the other.
        /// </summary>
        [ProtoMember(3, TypeName = "Shark.long")]
        public List<long> AttrAndValueList = new List<long>();
        [ProtoMember(4, TypeName = "Shark.int")]
        public List<int> IndexList = new List<int>();
    }
    /// <summary>
    /// The request matching GC_XiLianAttr_Ret. It carries the slot at tag 1, the chosen entry
    /// indices as a repeated int at tag 2, and XiLianType at tag 3.
    /// </summary>
    [Message(683)]
    [ProtoContract]
    public class CG_XiLianAttr_Ask
    {
        /// <summary>
        /// 格子编号
        /// </summary>
        public int _Component; [ProtoMember(1, IsRequired = true)]
        public int Component
        {
            get { return this._Component; }
            set { this._Component = value; this.ComponentHasVal = true; }
        }
        private bool ComponentHasVal = false;
        public bool ComponentSpecified { get { var value = this.Component; return this.ComponentHasVal; } }
        /// <summary>
        /// 启用的词条编号
        /// </summary>
        [ProtoMember(2, TypeName = "Shark.int")]
        public List<int> nIndex = new List<int>();
        /// <summary>
        /// A required int at tag 3, declared after the nIndex list.
        /// </summary>
        public int _XiLianType; [ProtoMember(3, IsRequired = true)]
        public int XiLianType
        {
            get { return this._XiLianType; }
            set { this._XiLianType = value; this.XiLianTypeHasVal = true; }
        }
        private bool XiLianTypeHasVal = false;
        public bool XiLianTypeSpecified { get { var value = this.XiLianType; return this.XiLianTypeHasVal; } }
    }
    /// <summary>
    /// 返回是否打开洗练属性
    /// </summary>
    [Message(684)]
    [ProtoContract]
    public class GC_OpenXiLianAttr_Ret
    {
        /// <summary>
        /// 0：成功，1：未传参数，2：不存在没有洗练属性，3：解锁等级不足
        /// </summary>
        public int _RetType; [ProtoMember(1, IsRequired = true)]
        public int RetType
        {
            // Result codes 0 to 3 are listed in the existing comment. Unlike GC_XiLianAttr_Ret,
            // Component here is required.
            get { return this._RetType; }
            set { this._RetType = value; this.RetTypeHasVal = true; }
        }
        private bool RetTypeHasVal = false;
        public bool RetTypeSpecified { get { var value = this.RetType; return this.RetTypeHasVal; } }
        public int _Component; [ProtoMember(2, IsRequired = true)]
        public int Component
        {
            get { return this._Component; }
            set { this._Component = value; this.ComponentHasVal = true; }
        }
        private bool ComponentHasVal = false;
        public bool ComponentSpecified { get { var value = this.Component; return this.ComponentHasVal; } }
        /// <summary>
        /// Index at tag 3 sits alongside Component, so a reply names both a slot and an entry
        /// position.
        /// </summary>
        public int _Index; [ProtoMember(3, IsRequired = true)]
        public int Index
        {
            get { return this._Index; }
            set { this._Index = value; this.IndexHasVal = true; }
        }
        private bool IndexHasVal = false;
        public bool IndexSpecified { get { var value = this.Index; return this.IndexHasVal; } }
    }
    /// <summary>
    /// 开启洗练栏位
    /// </summary>
    [Message(685)]
    [ProtoContract]
    public class CG_OpenXiLianAttr_Ask
    {
        /// <summary>
        /// 格子编号
        /// </summary>
        public int _Component; [ProtoMember(1, IsRequired = true)]
        public int Component
        {
            // The only member of this request is the slot number at tag 1.
            get { return this._Component; }
            set { this._Component = value; this.ComponentHasVal = true; }
        }
        private bool ComponentHasVal = false;
        public bool ComponentSpecified { get { var value = this.Component; return this.ComponentHasVal; } }
    }
    /// <summary>
    /// 锁定洗练栏位
    /// </summary>
    [Message(686)]
    [ProtoContract]
    public class CG_LockXiLianAttr_Ask
    {
        /// <summary>
        /// 格子编号
        /// </summary>
        public int _Component; [ProtoMember(1, IsRequired = true)]
        public int Component
        {
            // Component, Index and IsLock are all required. Together they name a slot, an entry
            // within it and the desired lock state.
            get { return this._Component; }
            set { this._Component = value; this.ComponentHasVal = true; }
        }
        private bool ComponentHasVal = false;
        public bool ComponentSpecified { get { var value = this.Component; return this.ComponentHasVal; } }
        /// <summary>
        /// 锁定编号
        /// </summary>
        public int _Index; [ProtoMember(2, IsRequired = true)]
        public int Index
        {
            get { return this._Index; }
            set { this._Index = value; this.IndexHasVal = true; }
        }
        private bool IndexHasVal = false;
        public bool IndexSpecified { get { var value = this.Index; return this.IndexHasVal; } }
        /// <summary>
        /// 是否锁定
        /// </summary>
        public bool _IsLock; [ProtoMember(3, IsRequired = true)]
        public bool IsLock
        {
            // Carries both directions: true locks and false unlocks. Either value sets
            // IsLockHasVal once assigned.
            get { return this._IsLock; }
            set { this._IsLock = value; this.IsLockHasVal = true; }
        }
        private bool IsLockHasVal = false;
        public bool IsLockSpecified { get { var value = this.IsLock; return this.IsLockHasVal; } }
    }
    /// <summary>
    /// 请求装备吞噬
    /// </summary>
    [Message(687)]
    [ProtoContract]
    public class CG_EquipTunShi_Ask
    {
        /// <summary>
        /// 物品guid
        /// </summary>
        [ProtoMember(1, TypeName = "Shark.long")]
        public List<long> ItemGuid = new List<long>();
    }
    /// <summary>
    /// 返回装备吞噬的结果
    /// </summary>
    [Message(688)]
    [ProtoContract]
    public class GC_EquipTunShi_Ret
    {
        /// <summary>
        /// 当前星魂等级
        /// </summary>
        public int _StarSoulLevel; [ProtoMember(1, IsRequired = true)]
        public int StarSoulLevel
        {
            // This reply holds the resulting star soul level at tag 1 and experience at tag 2, not
            // the devoured items.
            get { return this._StarSoulLevel; }
            set { this._StarSoulLevel = value; this.StarSoulLevelHasVal = true; }
        }
        private bool StarSoulLevelHasVal = false;
        public bool StarSoulLevelSpecified { get { var value = this.StarSoulLevel; return this.StarSoulLevelHasVal; } }
        /// <summary>
        /// 当前星魂经验
        /// </summary>
        public long _StarSoulCurExp; [ProtoMember(2, IsRequired = true)]
        public long StarSoulCurExp
        {
            // The experience value is a long, like TunShiExp and CurExp in
            // GC_EquipTunSHiByGuaJi_Ret.
            get { return this._StarSoulCurExp; }
            set { this._StarSoulCurExp = value; this.StarSoulCurExpHasVal = true; }
        }
        private bool StarSoulCurExpHasVal = false;
        public bool StarSoulCurExpSpecified { get { var value = this.StarSoulCurExp; return this.StarSoulCurExpHasVal; } }
    }
    /// <summary>
    /// 请求离线吞噬装备的结果
    /// </summary>
    [Message(689)]
    [ProtoContract]
    public class GC_EquipTunSHiByGuaJi_Ret
    {
        /// <summary>
        /// 老等级
        /// </summary>
        public int _OldLvl; [ProtoMember(1, IsRequired = true)]
        public int OldLvl
        {
            // OldLvl and CurLvl bracket the devour. For example, 12 and 14 mean two levels gained
            // from EquipCount items.
            get { return this._OldLvl; }
            set { this._OldLvl = value; this.OldLvlHasVal = true; }
        }
        private bool OldLvlHasVal = false;
        public bool OldLvlSpecified { get { var value = this.OldLvl; return this.OldLvlHasVal; } }
        /// <summary>
        /// 当前等级
        /// </summary>
        public int _CurLvl; [ProtoMember(2, IsRequired = true)]
        public int CurLvl
        {
            get { return this._CurLvl; }
            set { this._CurLvl = value; this.CurLvlHasVal = true; }
        }
        private bool CurLvlHasVal = false;
        public bool CurLvlSpecified { get { var value = this.CurLvl; return this.CurLvlHasVal; } }
        /// <summary>
        /// 吞噬件数
        /// </summary>
        public int _EquipCount; [ProtoMember(3, IsRequired = true)]
        public int EquipCount
        {
            // EquipCount is an int count, while the experience amounts are longs at tags 4 and 5.
            get { return this._EquipCount; }
            set { this._EquipCount = value; this.EquipCountHasVal = true; }
        }
        private bool EquipCountHasVal = false;
        public bool EquipCountSpecified { get { var value = this.EquipCount; return this.EquipCountHasVal; } }
        /// <summary>
        /// 吞噬实际经验
        /// </summary>
        public long _TunShiExp; [ProtoMember(4, IsRequired = true)]
        public long TunShiExp
        {
            // TunShiExp is the experience gained and CurExp the experience held afterwards. They
            // are separate tags, so neither is computed from the other here.
            get { return this._TunShiExp; }
            set { this._TunShiExp = value; this.TunShiExpHasVal = true; }
        }
        private bool TunShiExpHasVal = false;
        public bool TunShiExpSpecified { get { var value = this.TunShiExp; return this.TunShiExpHasVal; } }
        /// <summary>
        /// 当前经验
        /// </summary>
        public long _CurExp; [ProtoMember(5, IsRequired = true)]
        public long CurExp
        {
            get { return this._CurExp; }
            set { this._CurExp = value; this.CurExpHasVal = true; }
        }
        private bool CurExpHasVal = false;
        public bool CurExpSpecified { get { var value = this.CurExp; return this.CurExpHasVal; } }
        /// <summary>
        /// 需要发送信息   
        /// </summary>
        public bool _bSendMessage; [ProtoMember(6, IsRequired = false)]
        public bool bSendMessage
        {
            // The only optional member of this class is tag 6. When it was never set,
            // bSendMessageSpecified is false and the property reads false.
            get { return this._bSendMessage; }
            set { this._bSendMessage = value; this.bSendMessageHasVal = true; }
        }
        private bool bSendMessageHasVal = false;
        public bool bSendMessageSpecified { get { var value = this.bSendMessage; return this.bSendMessageHasVal; } }
    }
    #endregion
}
