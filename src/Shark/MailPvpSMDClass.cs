/*
 * Defines protobuf-net message contracts for formation stats, mail batches with their attachments,
 * and PvP match, rank, top-player, winning-streak and failure-reason records. The classes only
 * hold data and have no logic beyond property accessors. Every scalar member has the same three
 * parts: a public backing field, a private presence flag, and a ProtoMember property whose setter
 * stores the value and raises the flag. A read-only XSpecified property reports that flag, and for
 * string or message-typed members it also requires a non-null value. Repeated members are public
 * List fields that start empty and have no flag. Each class also carries a Message attribute,
 * numbered upward from 1874 to 1882 through the file.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// Holds thirteen stat values at tags 1 to 13, all marked IsRequired. Hp is a long and the rest
    /// are ints. The class has no constructor, so a fresh instance reports every XSpecified as
    /// false until that member's property setter runs.
    /// </summary>
    [Message(1874)]
    [ProtoContract()]
    public class SMDFormation
    {
        /// <summary>
        /// Reads Hp, then returns only the presence flag, so the result depends on whether the
        /// setter has run and not on the value. After Hp = 0 it is true even though 0 is the
        /// default, while a fresh object whose Hp is also 0 gives false.
        /// </summary>
        public bool HpSpecified
        {
            get { var tmp = this.Hp; return this.__pbn__Hp; }
        }
        /// <summary>
        /// Presence flag for Hp. It is private, so only the Hp setter can raise it, and nothing in
        /// the class lowers it once it is set.
        /// </summary>
        private bool __pbn__Hp;
        /// <summary>
        /// Public backing field. Writing _Hp directly, for example _Hp = 500, changes what Hp
        /// returns but leaves HpSpecified false, so code that needs the flag must assign through
        /// Hp.
        /// </summary>
        public long _Hp = default(long);
        /// <summary>
        /// Tag 1 with IsRequired = true. Tags in this class run 1 to 13 in declaration order, and
        /// changing a tag number or a member type changes the wire layout that other readers of the
        /// message expect.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Hp
        {
            get { return _Hp; }
            // Stores the value and raises the flag in one step. There is no range check, so
            // negative or zero stats are kept as given.
            set { _Hp = value; __pbn__Hp = true; }
        }
        public bool PMAttackSpecified
        {
            get { var tmp = this.PMAttack; return this.__pbn__PMAttack; }
        }
        private bool __pbn__PMAttack;
        public int _PMAttack = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int PMAttack
        {
            get { return _PMAttack; }
            set { _PMAttack = value; __pbn__PMAttack = true; }
        }
        public bool PDefenceSpecified
        {
            get { var tmp = this.PDefence; return this.__pbn__PDefence; }
        }
        private bool __pbn__PDefence;
        public int _PDefence = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int PDefence
        {
            get { return _PDefence; }
            set { _PDefence = value; __pbn__PDefence = true; }
        }
        public bool MDefenceSpecified
        {
            get { var tmp = this.MDefence; return this.__pbn__MDefence; }
        }
        private bool __pbn__MDefence;
        public int _MDefence = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int MDefence
        {
            get { return _MDefence; }
            set { _MDefence = value; __pbn__MDefence = true; }
        }
        public bool HitSpecified
        {
            get { var tmp = this.Hit; return this.__pbn__Hit; }
        }
        private bool __pbn__Hit;
        public int _Hit = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int Hit
        {
            get { return _Hit; }
            set { _Hit = value; __pbn__Hit = true; }
        }
        public bool MissSpecified
        {
            get { var tmp = this.Miss; return this.__pbn__Miss; }
        }
        private bool __pbn__Miss;
        public int _Miss = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int Miss
        {
            get { return _Miss; }
            set { _Miss = value; __pbn__Miss = true; }
        }
        public bool CriticalSpecified
        {
            get { var tmp = this.Critical; return this.__pbn__Critical; }
        }
        private bool __pbn__Critical;
        public int _Critical = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int Critical
        {
            get { return _Critical; }
            set { _Critical = value; __pbn__Critical = true; }
        }
        public bool DeCriticalSpecified
        {
            get { var tmp = this.DeCritical; return this.__pbn__DeCritical; }
        }
        private bool __pbn__DeCritical;
        public int _DeCritical = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int DeCritical
        {
            get { return _DeCritical; }
            set { _DeCritical = value; __pbn__DeCritical = true; }
        }
        public bool PenetrateSpecified
        {
            get { var tmp = this.Penetrate; return this.__pbn__Penetrate; }
        }
        private bool __pbn__Penetrate;
        public int _Penetrate = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int Penetrate
        {
            get { return _Penetrate; }
            set { _Penetrate = value; __pbn__Penetrate = true; }
        }
        public bool TenacitySpecified
        {
            get { var tmp = this.Tenacity; return this.__pbn__Tenacity; }
        }
        private bool __pbn__Tenacity;
        public int _Tenacity = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int Tenacity
        {
            get { return _Tenacity; }
            set { _Tenacity = value; __pbn__Tenacity = true; }
        }
        public bool CritDamIncSpecified
        {
            get { var tmp = this.CritDamInc; return this.__pbn__CritDamInc; }
        }
        private bool __pbn__CritDamInc;
        public int _CritDamInc = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int CritDamInc
        {
            get { return _CritDamInc; }
            set { _CritDamInc = value; __pbn__CritDamInc = true; }
        }
        public bool CritDamDecSpecified
        {
            get { var tmp = this.CritDamDec; return this.__pbn__CritDamDec; }
        }
        private bool __pbn__CritDamDec;
        public int _CritDamDec = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
        public int CritDamDec
        {
            get { return _CritDamDec; }
            set { _CritDamDec = value; __pbn__CritDamDec = true; }
        }
        public bool GuildFormationSpecified
        {
            get { var tmp = this.GuildFormation; return this.__pbn__GuildFormation; }
        }
        private bool __pbn__GuildFormation;
        public int _GuildFormation = default(int);
        /// <summary>
        /// Last member, at tag 13. Adding a stat would need its own flag, backing field, property
        /// and Specified getter under a new tag, in the same pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
        public int GuildFormation
        {
            get { return _GuildFormation; }
            set { _GuildFormation = value; __pbn__GuildFormation = true; }
        }
    }
    #region 邮件
    /// <summary>
    /// Carries an int MailSerial and a list of SMDMailData. Only MailSerial has a presence flag,
    /// and MailList starts empty, so a new instance holds no flagged serial and no mails.
    /// </summary>
    [Message(1875)]
    [ProtoContract()]
    public class SMDMails
    {
        public bool MailSerialSpecified
        {
            get { var tmp = this.MailSerial; return this.__pbn__MailSerial; }
        }
        private bool __pbn__MailSerial;
        public int _MailSerial = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MailSerial
        {
            get { return _MailSerial; }
            set { _MailSerial = value; __pbn__MailSerial = true; }
        }
        /// <summary>
        /// Repeated tag 2 of SMDMailData, with no IsRequired and no Specified flag. The field is
        /// initialized here, so it is non-null unless null is assigned to this public field.
        /// Nothing in the class tells an empty list from one that was never filled.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDMailData")]
        public List<SMDMailData> MailList = new List<SMDMailData>();
    }
    /// <summary>
    /// One mail record: long ids and times, three strings, int codes, an attachment list, and four
    /// trailing members at tags 12 to 15. Those four are marked IsRequired = false, unlike tags 1
    /// to 11.
    /// </summary>
    [Message(1876)]
    [ProtoContract()]
    public class SMDMailData
    {
        public bool ReceiverGuidSpecified
        {
            get { var tmp = this.ReceiverGuid; return this.__pbn__ReceiverGuid; }
        }
        private bool __pbn__ReceiverGuid;
        public long _ReceiverGuid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ReceiverGuid
        {
            get { return _ReceiverGuid; }
            set { _ReceiverGuid = value; __pbn__ReceiverGuid = true; }
        }
        public bool SendTimeSpecified
        {
            get { var tmp = this.SendTime; return this.__pbn__SendTime; }
        }
        private bool __pbn__SendTime;
        public long _SendTime = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long SendTime
        {
            get { return _SendTime; }
            set { _SendTime = value; __pbn__SendTime = true; }
        }
        /// <summary>
        /// Unlike the numeric getters, this requires both a non-null Desc and the flag. Assigning
        /// Desc = "x" gives true, but a later Desc = null leaves the flag set and still makes this
        /// false, because the null check fails.
        /// </summary>
        public bool DescSpecified
        {
            get { var tmp = this.Desc; return tmp != null && this.__pbn__Desc; }
        }
        private bool __pbn__Desc;
        /// <summary>
        /// Starts as null, not an empty string, so a new record reports DescSpecified false and any
        /// reader of Desc must handle null.
        /// </summary>
        public string _Desc = default(string);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; __pbn__Desc = true; }
        }
        public bool TitleSpecified
        {
            get { var tmp = this.Title; return tmp != null && this.__pbn__Title; }
        }
        private bool __pbn__Title;
        public string _Title = default(string);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; __pbn__Title = true; }
        }
        public bool ContentSpecified
        {
            get { var tmp = this.Content; return tmp != null && this.__pbn__Content; }
        }
        private bool __pbn__Content;
        public string _Content = default(string);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; __pbn__Content = true; }
        }
        public bool NpcIdSpecified
        {
            get { var tmp = this.NpcId; return this.__pbn__NpcId; }
        }
        private bool __pbn__NpcId;
        public int _NpcId = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int NpcId
        {
            get { return _NpcId; }
            set { _NpcId = value; __pbn__NpcId = true; }
        }
        /// <summary>
        /// AttachmentNum is stored separately from Attachments, and no code here keeps it equal to
        /// Attachments.Count. For example, adding two entries still leaves AttachmentNum at 0 until
        /// it is set to 2.
        /// </summary>
        public bool AttachmentNumSpecified
        {
            get { var tmp = this.AttachmentNum; return this.__pbn__AttachmentNum; }
        }
        private bool __pbn__AttachmentNum;
        public int _AttachmentNum = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int AttachmentNum
        {
            get { return _AttachmentNum; }
            set { _AttachmentNum = value; __pbn__AttachmentNum = true; }
        }
        /// <summary>
        /// Repeated tag 8 of SMDMailAttachment, placed between tags 7 and 9. Like the other lists
        /// it starts empty and has no presence flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, TypeName = "Shark.SMDMailAttachment")]
        public List<SMDMailAttachment> Attachments = new List<SMDMailAttachment>();
        public bool MailStateSpecified
        {
            get { var tmp = this.MailState; return this.__pbn__MailState; }
        }
        private bool __pbn__MailState;
        public int _MailState = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int MailState
        {
            get { return _MailState; }
            set { _MailState = value; __pbn__MailState = true; }
        }
        public bool MailTypeSpecified
        {
            get { var tmp = this.MailType; return this.__pbn__MailType; }
        }
        private bool __pbn__MailType;
        public int _MailType = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int MailType
        {
            get { return _MailType; }
            set { _MailType = value; __pbn__MailType = true; }
        }
        public bool MailGuidSpecified
        {
            get { var tmp = this.MailGuid; return this.__pbn__MailGuid; }
        }
        private bool __pbn__MailGuid;
        public long _MailGuid = default(long);
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public long MailGuid
        {
            get { return _MailGuid; }
            set { _MailGuid = value; __pbn__MailGuid = true; }
        }
        public bool ValidateTimeSpecified
        {
            get { var tmp = this.ValidateTime; return this.__pbn__ValidateTime; }
        }
        private bool __pbn__ValidateTime;
        public long _ValidateTime = default(long);
        /// <summary>
        /// From tag 12 on, members use IsRequired = false but keep the same flag and Specified
        /// pattern. Their presence is still tracked by whether the setter ran.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public long ValidateTime
        {
            get { return _ValidateTime; }
            set { _ValidateTime = value; __pbn__ValidateTime = true; }
        }
        /// <summary>
        /// LevelStart and LevelEnd (tags 13 and 14) are independent ints, and nothing here checks
        /// their order. A record with LevelStart 50 and LevelEnd 10 is held exactly as given.
        /// </summary>
        public bool LevelStartSpecified
        {
            get { var tmp = this.LevelStart; return this.__pbn__LevelStart; }
        }
        private bool __pbn__LevelStart;
        public int _LevelStart = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public int LevelStart
        {
            get { return _LevelStart; }
            set { _LevelStart = value; __pbn__LevelStart = true; }
        }
        public bool LevelEndSpecified
        {
            get { var tmp = this.LevelEnd; return this.__pbn__LevelEnd; }
        }
        private bool __pbn__LevelEnd;
        public int _LevelEnd = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public int LevelEnd
        {
            get { return _LevelEnd; }
            set { _LevelEnd = value; __pbn__LevelEnd = true; }
        }
        public bool StarCarftScoreLimitSpecified
        {
            get { var tmp = this.StarCarftScoreLimit; return this.__pbn__StarCarftScoreLimit; }
        }
        private bool __pbn__StarCarftScoreLimit;
        public int _StarCarftScoreLimit = default(int);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
        public int StarCarftScoreLimit
        {
            get { return _StarCarftScoreLimit; }
            set { _StarCarftScoreLimit = value; __pbn__StarCarftScoreLimit = true; }
        }
    }
    /// <summary>
    /// One attachment: a type code, five int amounts, two nested message members, a received flag,
    /// and GuildMoney at tag 9. Every member except GuildMoney is IsRequired.
    /// </summary>
    [Message(1877)]
    [ProtoContract()]
    public class SMDMailAttachment
    {
        public bool MailAttachmentTypeSpecified
        {
            get { var tmp = this.MailAttachmentType; return this.__pbn__MailAttachmentType; }
        }
        private bool __pbn__MailAttachmentType;
        public int _MailAttachmentType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MailAttachmentType
        {
            get { return _MailAttachmentType; }
            set { _MailAttachmentType = value; __pbn__MailAttachmentType = true; }
        }
        public bool YuanBaoSpecified
        {
            get { var tmp = this.YuanBao; return this.__pbn__YuanBao; }
        }
        private bool __pbn__YuanBao;
        public int _YuanBao = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int YuanBao
        {
            get { return _YuanBao; }
            set { _YuanBao = value; __pbn__YuanBao = true; }
        }
        public bool MoneySpecified
        {
            get { var tmp = this.Money; return this.__pbn__Money; }
        }
        private bool __pbn__Money;
        public int _Money = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Money
        {
            get { return _Money; }
            set { _Money = value; __pbn__Money = true; }
        }
        public bool BindMoneySpecified
        {
            get { var tmp = this.BindMoney; return this.__pbn__BindMoney; }
        }
        private bool __pbn__BindMoney;
        public int _BindMoney = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int BindMoney
        {
            get { return _BindMoney; }
            set { _BindMoney = value; __pbn__BindMoney = true; }
        }
        public bool ExpSpecified
        {
            get { var tmp = this.Exp; return this.__pbn__Exp; }
        }
        private bool __pbn__Exp;
        public int _Exp = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; __pbn__Exp = true; }
        }
        /// <summary>
        /// Nested message member. Like the strings, it reports true only when ComItem is non-null
        /// and was set through the property, so assigning ComItem = null after a real item yields
        /// false.
        /// </summary>
        public bool ComItemSpecified
        {
            get { var tmp = this.ComItem; return tmp != null && this.__pbn__ComItem; }
        }
        private bool __pbn__ComItem;
        /// <summary>
        /// Starts as null, as does EquipItem. An attachment that only fills the numeric amounts
        /// therefore leaves both items null and both of their Specified getters false.
        /// </summary>
        public SMDComItem _ComItem = default(SMDComItem);
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public SMDComItem ComItem
        {
            get { return _ComItem; }
            set { _ComItem = value; __pbn__ComItem = true; }
        }
        public bool EquipItemSpecified
        {
            get { var tmp = this.EquipItem; return tmp != null && this.__pbn__EquipItem; }
        }
        private bool __pbn__EquipItem;
        public SMDEquipItem _EquipItem = default(SMDEquipItem);
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public SMDEquipItem EquipItem
        {
            get { return _EquipItem; }
            set { _EquipItem = value; __pbn__EquipItem = true; }
        }
        /// <summary>
        /// For a bool member, the flag is what tells an explicit false from a value never assigned.
        /// After IsReceived = false this returns true, while a fresh instance with the same false
        /// value returns false.
        /// </summary>
        public bool IsReceivedSpecified
        {
            get { var tmp = this.IsReceived; return this.__pbn__IsReceived; }
        }
        private bool __pbn__IsReceived;
        public bool _IsReceived = default(bool);
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public bool IsReceived
        {
            get { return _IsReceived; }
            set { _IsReceived = value; __pbn__IsReceived = true; }
        }
        public bool GuildMoneySpecified
        {
            get { var tmp = this.GuildMoney; return this.__pbn__GuildMoney; }
        }
        private bool __pbn__GuildMoney;
        public int _GuildMoney = default(int);
        /// <summary>
        /// The only optional member of the attachment (IsRequired = false), at tag 9 after the
        /// required tags 1 to 8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public int GuildMoney
        {
            get { return _GuildMoney; }
            set { _GuildMoney = value; __pbn__GuildMoney = true; }
        }
    }
    #endregion
    #region
    /// <summary>
    /// PvP match entry: a player id and name, a team id, a leader guid, and three repeated lists at
    /// tags 5 to 7 that carry no presence flags.
    /// </summary>
    [Message(1878)]
    [ProtoContract()]
    public class SMDPvpMatchData
    {
        public bool PlayerIdSpecified
        {
            get { var tmp = this.PlayerId; return this.__pbn__PlayerId; }
        }
        private bool __pbn__PlayerId;
        public long _PlayerId = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; __pbn__PlayerId = true; }
        }
        public bool PlayerNameSpecified
        {
            get { var tmp = this.PlayerName; return tmp != null && this.__pbn__PlayerName; }
        }
        private bool __pbn__PlayerName;
        public string _PlayerName = default(string);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; __pbn__PlayerName = true; }
        }
        public bool TeamIdSpecified
        {
            get { var tmp = this.TeamId; return this.__pbn__TeamId; }
        }
        private bool __pbn__TeamId;
        public int _TeamId = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int TeamId
        {
            get { return _TeamId; }
            set { _TeamId = value; __pbn__TeamId = true; }
        }
        public bool LeaderGuidSpecified
        {
            get { var tmp = this.LeaderGuid; return this.__pbn__LeaderGuid; }
        }
        private bool __pbn__LeaderGuid;
        public long _LeaderGuid = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long LeaderGuid
        {
            get { return _LeaderGuid; }
            set { _LeaderGuid = value; __pbn__LeaderGuid = true; }
        }
        /// <summary>
        /// PlayerGuidList, PlayerLevelList and PlayerRealmList are separate lists, and the class
        /// does not tie their lengths together. Code that reads them by a shared index must check
        /// each Count first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.long")]
        public List<long> PlayerGuidList = new List<long>();
        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.int")]
        public List<int> PlayerLevelList = new List<int>();
        [global::ProtoBuf.ProtoMember(7, TypeName = "Shark.int")]
        public List<int> PlayerRealmList = new List<int>();
    }
    /// <summary>
    /// Ranking record at tags 1 to 11, all IsRequired: player id and name, win and loss counts,
    /// WinningStreak and MaxWinningStreak, score, rank, a long TimeStamp, and realm and VIP levels.
    /// Nothing here checks that WinningStreak stays at or below MaxWinningStreak.
    /// </summary>
    [Message(1879)]
    [ProtoContract()]
    public class SMDPvpRankData
    {
        public bool PlayerIdSpecified
        {
            get { var tmp = this.PlayerId; return this.__pbn__PlayerId; }
        }
        private bool __pbn__PlayerId;
        public long _PlayerId = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; __pbn__PlayerId = true; }
        }
        public bool PlayerNameSpecified
        {
            get { var tmp = this.PlayerName; return tmp != null && this.__pbn__PlayerName; }
        }
        private bool __pbn__PlayerName;
        public string _PlayerName = default(string);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; __pbn__PlayerName = true; }
        }
        public bool WinNumSpecified
        {
            get { var tmp = this.WinNum; return this.__pbn__WinNum; }
        }
        private bool __pbn__WinNum;
        public int _WinNum = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int WinNum
        {
            get { return _WinNum; }
            set { _WinNum = value; __pbn__WinNum = true; }
        }
        public bool LoseNumSpecified
        {
            get { var tmp = this.LoseNum; return this.__pbn__LoseNum; }
        }
        private bool __pbn__LoseNum;
        public int _LoseNum = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int LoseNum
        {
            get { return _LoseNum; }
            set { _LoseNum = value; __pbn__LoseNum = true; }
        }
        public bool WinningStreakSpecified
        {
            get { var tmp = this.WinningStreak; return this.__pbn__WinningStreak; }
        }
        private bool __pbn__WinningStreak;
        public int _WinningStreak = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int WinningStreak
        {
            get { return _WinningStreak; }
            set { _WinningStreak = value; __pbn__WinningStreak = true; }
        }
        public bool MaxWinningStreakSpecified
        {
            get { var tmp = this.MaxWinningStreak; return this.__pbn__MaxWinningStreak; }
        }
        private bool __pbn__MaxWinningStreak;
        public int _MaxWinningStreak = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int MaxWinningStreak
        {
            get { return _MaxWinningStreak; }
            set { _MaxWinningStreak = value; __pbn__MaxWinningStreak = true; }
        }
        public bool ScoreSpecified
        {
            get { var tmp = this.Score; return this.__pbn__Score; }
        }
        private bool __pbn__Score;
        public int _Score = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int Score
        {
            get { return _Score; }
            set { _Score = value; __pbn__Score = true; }
        }
        public bool RankSpecified
        {
            get { var tmp = this.Rank; return this.__pbn__Rank; }
        }
        private bool __pbn__Rank;
        public int _Rank = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; __pbn__Rank = true; }
        }
        /// <summary>
        /// TimeStamp is a long, and this class does not fix its unit. As with the other numeric
        /// members, a value of 0 counts as specified once it has been assigned.
        /// </summary>
        public bool TimeStampSpecified
        {
            get { var tmp = this.TimeStamp; return this.__pbn__TimeStamp; }
        }
        private bool __pbn__TimeStamp;
        public long _TimeStamp = default(long);
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public long TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; __pbn__TimeStamp = true; }
        }
        public bool RealmLevelSpecified
        {
            get { var tmp = this.RealmLevel; return this.__pbn__RealmLevel; }
        }
        private bool __pbn__RealmLevel;
        public int _RealmLevel = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int RealmLevel
        {
            get { return _RealmLevel; }
            set { _RealmLevel = value; __pbn__RealmLevel = true; }
        }
        public bool VipLevelSpecified
        {
            get { var tmp = this.VipLevel; return this.__pbn__VipLevel; }
        }
        private bool __pbn__VipLevel;
        public int _VipLevel = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; __pbn__VipLevel = true; }
        }
    }
    /// <summary>
    /// Smaller ranking view with tags 1 to 7: Rank first, then name, win and loss counts, score,
    /// and realm and VIP levels. Unlike SMDPvpRankData it has no player id member.
    /// </summary>
    [Message(1880)]
    [ProtoContract()]
    public class SMDPvpTopPlayer
    {
        public bool RankSpecified
        {
            get { var tmp = this.Rank; return this.__pbn__Rank; }
        }
        private bool __pbn__Rank;
        public int _Rank = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; __pbn__Rank = true; }
        }
        public bool PlayerNameSpecified
        {
            get { var tmp = this.PlayerName; return tmp != null && this.__pbn__PlayerName; }
        }
        private bool __pbn__PlayerName;
        public string _PlayerName = default(string);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; __pbn__PlayerName = true; }
        }
        public bool WinNumSpecified
        {
            get { var tmp = this.WinNum; return this.__pbn__WinNum; }
        }
        private bool __pbn__WinNum;
        public int _WinNum = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int WinNum
        {
            get { return _WinNum; }
            set { _WinNum = value; __pbn__WinNum = true; }
        }
        public bool LoseNumSpecified
        {
            get { var tmp = this.LoseNum; return this.__pbn__LoseNum; }
        }
        private bool __pbn__LoseNum;
        public int _LoseNum = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int LoseNum
        {
            get { return _LoseNum; }
            set { _LoseNum = value; __pbn__LoseNum = true; }
        }
        public bool ScoreSpecified
        {
            get { var tmp = this.Score; return this.__pbn__Score; }
        }
        private bool __pbn__Score;
        public int _Score = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int Score
        {
            get { return _Score; }
            set { _Score = value; __pbn__Score = true; }
        }
        public bool RealmLevelSpecified
        {
            get { var tmp = this.RealmLevel; return this.__pbn__RealmLevel; }
        }
        private bool __pbn__RealmLevel;
        public int _RealmLevel = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int RealmLevel
        {
            get { return _RealmLevel; }
            set { _RealmLevel = value; __pbn__RealmLevel = true; }
        }
        public bool VipLevelSpecified
        {
            get { var tmp = this.VipLevel; return this.__pbn__VipLevel; }
        }
        private bool __pbn__VipLevel;
        public int _VipLevel = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; __pbn__VipLevel = true; }
        }
    }
    /// <summary>
    /// Streak record with two string names, four repeated lists (tags 2, 4, 5 and 6) interleaved
    /// with the scalars, an int WinningStreak and a bool IsShutDown. Only the scalars have presence
    /// flags.
    /// </summary>
    [Message(1881)]
    [ProtoContract()]
    public class SMDPvpWinningStreak
    {
        public bool PlayerNameWinSpecified
        {
            get { var tmp = this.PlayerNameWin; return tmp != null && this.__pbn__PlayerNameWin; }
        }
        private bool __pbn__PlayerNameWin;
        public string _PlayerNameWin = default(string);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string PlayerNameWin
        {
            get { return _PlayerNameWin; }
            set { _PlayerNameWin = value; __pbn__PlayerNameWin = true; }
        }
        /// <summary>
        /// PlayerGuidWin sits at tag 2, between the two name strings. The Win and Lose guid lists
        /// are independent of each other and of PlayerMatchNumWin and PlayerMatchNumLose, and
        /// nothing here checks their lengths.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.long")]
        public List<long> PlayerGuidWin = new List<long>();
        public bool PlayerNameLoseSpecified
        {
            get { var tmp = this.PlayerNameLose; return tmp != null && this.__pbn__PlayerNameLose; }
        }
        private bool __pbn__PlayerNameLose;
        public string _PlayerNameLose = default(string);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string PlayerNameLose
        {
            get { return _PlayerNameLose; }
            set { _PlayerNameLose = value; __pbn__PlayerNameLose = true; }
        }
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.long")]
        public List<long> PlayerGuidLose = new List<long>();
        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.int")]
        public List<int> PlayerMatchNumWin = new List<int>();
        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.int")]
        public List<int> PlayerMatchNumLose = new List<int>();
        public bool WinningStreakSpecified
        {
            get { var tmp = this.WinningStreak; return this.__pbn__WinningStreak; }
        }
        private bool __pbn__WinningStreak;
        public int _WinningStreak = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int WinningStreak
        {
            get { return _WinningStreak; }
            set { _WinningStreak = value; __pbn__WinningStreak = true; }
        }
        /// <summary>
        /// As with IsReceived, the flag is what tells an explicit IsShutDown = false from a member
        /// that was never set.
        /// </summary>
        public bool IsShutDownSpecified
        {
            get { var tmp = this.IsShutDown; return this.__pbn__IsShutDown; }
        }
        private bool __pbn__IsShutDown;
        public bool _IsShutDown = default(bool);
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public bool IsShutDown
        {
            get { return _IsShutDown; }
            set { _IsShutDown = value; __pbn__IsShutDown = true; }
        }
    }
    /// <summary>
    /// The smallest contract here: a player name and an int Reason code, both IsRequired. This
    /// class does not define what the Reason values mean.
    /// </summary>
    [Message(1882)]
    [ProtoContract()]
    public class SMDPvpFailureReason
    {
        public bool PlayerNameSpecified
        {
            get { var tmp = this.PlayerName; return tmp != null && this.__pbn__PlayerName; }
        }
        private bool __pbn__PlayerName;
        public string _PlayerName = default(string);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; __pbn__PlayerName = true; }
        }
        public bool ReasonSpecified
        {
            get { var tmp = this.Reason; return this.__pbn__Reason; }
        }
        private bool __pbn__Reason;
        /// <summary>
        /// Starts at 0, so a fresh instance reads Reason 0 with ReasonSpecified false. The getter
        /// returns true only after Reason is assigned, even if it is assigned 0.
        /// </summary>
        public int _Reason = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Reason
        {
            get { return _Reason; }
            set { _Reason = value; __pbn__Reason = true; }
        }
    }
    #endregion
}
