/*
 * Data carriers for battle hit results and selected-target state, serialized with protobuf-net.
 * Almost every member follows one pattern. A property's setter stores the value into a public
 * backing field and raises a private flag, and a read-only Specified property returns that flag,
 * which protobuf-net consults when deciding whether to write the member. A member therefore counts
 * as present only after something has set it through its property, either the caller or
 * protobuf-net itself while reading a message. The one list member has no flag and starts as an
 * empty list.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
namespace Shark{

/// <summary>
///战斗：血量和伤害
/// </summary>
[Message((ushort)74)]
[global::ProtoBuf.ProtoContract]
public class GC_DetailHealsAndDamages 
{
	/// <summary>
	///_m_nReceiverId
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    
    public int m_nReceiverId
	{
		get { return _m_nReceiverId; }
		// Every write raises the flag, including 0, and so does protobuf-net filling the object
		// while reading. No member clears its flag, so going back to "unset" takes a new instance.
		set {
				_m_nReceiverId = value;
				m_nReceiverIdHasVal = true;
				 }
	}
    public bool m_nReceiverIdSpecified
    {
        // protobuf-net treats a bool property named after a member plus Specified as that member's
        // presence test. Here it returns only the flag, so a 0 set through the property counts as
        // present, while a member never assigned does not.
        get { var val = m_nReceiverId; return m_nReceiverIdHasVal; }
    }
	/// <summary>
	/// The field is public, but assigning it directly skips the flag. The value then sits in memory
	/// while m_nReceiverIdSpecified still reports false.
	/// </summary>
	public int _m_nReceiverId;
    /// <summary>
    /// The flag starts false, so a freshly constructed message reports none of its members as
    /// specified.
    /// </summary>
    private bool m_nReceiverIdHasVal = false;

	/// <summary>
	///与该属性相关联的impactid
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    
    public int m_nSenderId
	{
		get { return _m_nSenderId; }
		// Each setter in this class pairs its value with a flag the same way. The getters never
		// touch the flags, so reading a member does not make it present.
		set {
				_m_nSenderId = value;
				m_nSenderIdHasVal = true;
				 }
	}
    public bool m_nSenderIdSpecified
    {
        get { var val = m_nSenderId; return m_nSenderIdHasVal; }
    }
	public int _m_nSenderId;
    private bool m_nSenderIdHasVal = false;

	/// <summary>
	///hp的增加或者减少值
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    
    public long m_lHpModification
	{
		get { return _m_lHpModification; }
		set {
				// The summary calls this an increase or a decrease. As a signed 64-bit value it
				// can carry either sign, for example -1200 for damage or 800 for a heal.
				_m_lHpModification = value;
				m_lHpModificationHasVal = true;
				 }
	}
    public bool m_lHpModificationSpecified
    {
        get { var val = m_lHpModification; return m_lHpModificationHasVal; }
    }
	public long _m_lHpModification;
    private bool m_lHpModificationHasVal = false;

	/// <summary>
	///是否暴击
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
    
    public bool m_bCritical
	{
		// Tags 4 and 5 are not used in this class. The protobuf tag numbers, not the member names,
		// identify fields in the encoded bytes, so renumbering a member breaks agreement with
		// whatever reads the message.
		get { return _m_bCritical; }
		set {
				_m_bCritical = value;
				m_bCriticalHasVal = true;
				 }
	}
    public bool m_bCriticalSpecified
    {
        get { var val = m_bCritical; return m_bCriticalHasVal; }
    }
	public bool _m_bCritical;
    private bool m_bCriticalHasVal = false;

	/// <summary>
	///have a look of enAttributeModification
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
    
    public int m_nDamageType
	{
		get { return _m_nDamageType; }
		set {
				_m_nDamageType = value;
				m_nDamageTypeHasVal = true;
				 }
	}
    public bool m_nDamageTypeSpecified
    {
        get { var val = m_nDamageType; return m_nDamageTypeHasVal; }
    }
	public int _m_nDamageType;
    private bool m_nDamageTypeHasVal = false;

	/// <summary>
	///当是连击时，连击次数
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
    
    public uint m_nCount
	{
		get { return _m_nCount; }
		set {
				// The count is unsigned, so it can never be negative. Its summary ties it to
				// consecutive hits only, though nothing here checks that.
				_m_nCount = value;
				m_nCountHasVal = true;
				 }
	}
    public bool m_nCountSpecified
    {
        get { var val = m_nCount; return m_nCountHasVal; }
    }
	public uint _m_nCount;
    private bool m_nCountHasVal = false;

	/// <summary>
	///间隔时间ms
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
    
    public uint m_fInterval
	{
		get { return _m_fInterval; }
		set {
				// Per its summary this is an interval in milliseconds, held as an unsigned
				// integer, so 250 means a quarter second.
				_m_fInterval = value;
				m_fIntervalHasVal = true;
				 }
	}
    public bool m_fIntervalSpecified
    {
        get { var val = m_fInterval; return m_fIntervalHasVal; }
    }
	public uint _m_fInterval;
    private bool m_fIntervalHasVal = false;

	/// <summary>
	///判断产生的增益效果死否是灰心属性
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
    
    public bool m_IsHuiXin
	{
		get { return _m_IsHuiXin; }
		set {
				// This is marked required like m_nReceiverId, m_lHpModification, m_nDamageType and
				// m_nowHp. It still carries the same flag machinery as the optional members.
				_m_IsHuiXin = value;
				m_IsHuiXinHasVal = true;
				 }
	}
    public bool m_IsHuiXinSpecified
    {
        get { var val = m_IsHuiXin; return m_IsHuiXinHasVal; }
    }
	public bool _m_IsHuiXin;
    private bool m_IsHuiXinHasVal = false;

	/// <summary>
	///技能ID
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
    
    public int m_skillId
	{
		get { return _m_skillId; }
		set {
				_m_skillId = value;
				m_skillIdHasVal = true;
				 }
	}
    public bool m_skillIdSpecified
    {
        get { var val = m_skillId; return m_skillIdHasVal; }
    }
	public int _m_skillId;
    private bool m_skillIdHasVal = false;

	/// <summary>
	///hp
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
    
    public long m_nowHp
	{
		get { return _m_nowHp; }
		set {
				// This is a long, like m_lHpModification, so both fit into 64 bits without
				// narrowing. It is a separate member from the modification and is set
				// independently.
				_m_nowHp = value;
				m_nowHpHasVal = true;
				 }
	}
    public bool m_nowHpSpecified
    {
        get { var val = m_nowHp; return m_nowHpHasVal; }
    }
	public long _m_nowHp;
    private bool m_nowHpHasVal = false;
}

/// <summary>
///战场：同步战场选中目标的属性
/// </summary>
[Message((ushort)75)]
[global::ProtoBuf.ProtoContract]
public class GC_SyncSelectTargetAttr 
{
	/// <summary>
	///objid
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    
    public int ObjId
	{
		get { return _ObjId; }
		set {
				// This is the only required member of this class. Tags 2 through 14 are all
				// optional, so a message may carry just the object id plus whichever attributes
				// were set.
				_ObjId = value;
				ObjIdHasVal = true;
				 }
	}
    public bool ObjIdSpecified
    {
        get { var val = ObjId; return ObjIdHasVal; }
    }
	public int _ObjId;
    private bool ObjIdHasVal = false;

	/// <summary>
	///Hp的百分比（万分比）
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    
    public int HpPercent
	{
		get { return _HpPercent; }
		set {
				// Per its summary the value is in ten-thousandths, so 10000 is full, 5000 is half
				// and 25 is a quarter of one percent. Integer division when converting loses
				// anything below one ten-thousandth.
				_HpPercent = value;
				HpPercentHasVal = true;
				 }
	}
    public bool HpPercentSpecified
    {
        get { var val = HpPercent; return HpPercentHasVal; }
    }
	public int _HpPercent;
    private bool HpPercentHasVal = false;

	/// <summary>
	///MP百分比
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    
    public int MpPercent
	{
		get { return _MpPercent; }
		set {
				_MpPercent = value;
				MpPercentHasVal = true;
				 }
	}
    public bool MpPercentSpecified
    {
        get { var val = MpPercent; return MpPercentHasVal; }
    }
	public int _MpPercent;
    private bool MpPercentHasVal = false;

	/// <summary>
	///队伍那边的
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    
    public int BelongTeamID
	{
		get { return _BelongTeamID; }
		set {
				// This and BelongObjID are independent optional ints. Either, both or neither may
				// be flagged.
				_BelongTeamID = value;
				BelongTeamIDHasVal = true;
				 }
	}
    public bool BelongTeamIDSpecified
    {
        get { var val = BelongTeamID; return BelongTeamIDHasVal; }
    }
	public int _BelongTeamID;
    private bool BelongTeamIDHasVal = false;

	/// <summary>
	///所属的objID
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    
    public int BelongObjID
	{
		get { return _BelongObjID; }
		set {
				_BelongObjID = value;
				BelongObjIDHasVal = true;
				 }
	}
    public bool BelongObjIDSpecified
    {
        get { var val = BelongObjID; return BelongObjIDHasVal; }
    }
	public int _BelongObjID;
    private bool BelongObjIDHasVal = false;

	/// <summary>
	///奖励状态
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
    
    public int AwardState
	{
		get { return _AwardState; }
		set {
				// The same name and tag role appear in GC_SelectTarget_Ret, but the two are
				// separate members of separate classes with different tag numbers (6 here, 4
				// there).
				_AwardState = value;
				AwardStateHasVal = true;
				 }
	}
    public bool AwardStateSpecified
    {
        get { var val = AwardState; return AwardStateHasVal; }
    }
	public int _AwardState;
    private bool AwardStateHasVal = false;

	/// <summary>
	///增加的光环
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
    
    public SMDImpactData AddImpact
	{
		get { return _AddImpact; }
		set {
				// Assigning null still raises the flag, because the setter does not look at the
				// value.
				_AddImpact = value;
				AddImpactHasVal = true;
				 }
	}
    public bool AddImpactSpecified
    {
        // Unlike the scalar members, this also requires a non-null reference. A flagged null is
        // reported as not specified, so only a real impact object counts as present.
        get { var val = AddImpact; return AddImpact != null && AddImpactHasVal; }
    }
	public SMDImpactData _AddImpact;
    private bool AddImpactHasVal = false;

	/// <summary>
	///删除的光环Id
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
    
    public int DeleteImpactId
	{
		get { return _DeleteImpactId; }
		set {
				// This is a plain int id. It is independent of AddImpact, so one message may
				// report an addition, a removal, both or neither.
				_DeleteImpactId = value;
				DeleteImpactIdHasVal = true;
				 }
	}
    public bool DeleteImpactIdSpecified
    {
        get { var val = DeleteImpactId; return DeleteImpactIdHasVal; }
    }
	public int _DeleteImpactId;
    private bool DeleteImpactIdHasVal = false;

	/// <summary>
	///是否是敌人玩家
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
    
    public bool IsEnemyUser
	{
		get { return _IsEnemyUser; }
		set {
				_IsEnemyUser = value;
				IsEnemyUserHasVal = true;
				 }
	}
    public bool IsEnemyUserSpecified
    {
        get { var val = IsEnemyUser; return IsEnemyUserHasVal; }
    }
	public bool _IsEnemyUser;
    private bool IsEnemyUserHasVal = false;

	/// <summary>
	///当前HP
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
    
    public long CurHp
	{
		get { return _CurHp; }
		set {
				// Current and maximum HP are separate optional longs. A receiver cannot assume
				// HpMax arrives whenever CurHp does, since each has its own flag.
				_CurHp = value;
				CurHpHasVal = true;
				 }
	}
    public bool CurHpSpecified
    {
        get { var val = CurHp; return CurHpHasVal; }
    }
	public long _CurHp;
    private bool CurHpHasVal = false;

	/// <summary>
	///满HP
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
    
    public long HpMax
	{
		get { return _HpMax; }
		set {
				_HpMax = value;
				HpMaxHasVal = true;
				 }
	}
    public bool HpMaxSpecified
    {
        get { var val = HpMax; return HpMaxHasVal; }
    }
	public long _HpMax;
    private bool HpMaxHasVal = false;

	/// <summary>
	///当前灵罡值
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
    
    public long CurLingGang
	{
		get { return _CurLingGang; }
		set {
				_CurLingGang = value;
				CurLingGangHasVal = true;
				 }
	}
    public bool CurLingGangSpecified
    {
        get { var val = CurLingGang; return CurLingGangHasVal; }
    }
	public long _CurLingGang;
    private bool CurLingGangHasVal = false;

	/// <summary>
	///满灵罡值
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
    
    public long MaxLingGang
	{
		get { return _MaxLingGang; }
		set {
				// This pairs with CurLingGang the same way CurHp pairs with HpMax. Each is flagged
				// on its own.
				_MaxLingGang = value;
				MaxLingGangHasVal = true;
				 }
	}
    public bool MaxLingGangSpecified
    {
        get { var val = MaxLingGang; return MaxLingGangHasVal; }
    }
	public long _MaxLingGang;
    private bool MaxLingGangHasVal = false;

	/// <summary>
	///灵罡cd状态
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
    
    public bool IsLingGangCD
	{
		get { return _IsLingGangCD; }
		set {
				// A bool set to false through the property is still flagged. False-and-specified
				// therefore differs from never-set, where the Specified property returns false.
				_IsLingGangCD = value;
				IsLingGangCDHasVal = true;
				 }
	}
    public bool IsLingGangCDSpecified
    {
        get { var val = IsLingGangCD; return IsLingGangCDHasVal; }
    }
	public bool _IsLingGangCD;
    private bool IsLingGangCDHasVal = false;
}
/// <summary>
///请求改变目标
/// </summary>
[Message((ushort)76)]
[global::ProtoBuf.ProtoContract()]
public class CG_SelectTarget 
{
	/// <summary>
	///要改成的目标ojid
	/// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    
    public int ObjId
	{
		// This class's whole content is one required int using the same flag pattern, so an
		// instance built without assigning ObjId reports it unspecified.
		get { return _ObjId; }
		set {
				_ObjId = value;
				ObjIdHasVal = true;
				 }
	}
    public bool ObjIdSpecified
    {
        get { var val = ObjId; return ObjIdHasVal; }
    }
	public int _ObjId;
    private bool ObjIdHasVal = false;

}

/// <summary>
///select返回信息
/// </summary>
[Message((ushort)77)]
[global::ProtoBuf.ProtoContract()]
public class GC_SelectTarget_Ret 
{
	/// <summary>
	///选中的目标ObjId
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    
    public int ObjId
	{
		get { return _ObjId; }
		set {
				_ObjId = value;
				ObjIdHasVal = true;
				 }
	}
    public bool ObjIdSpecified
    {
        get { var val = ObjId; return ObjIdHasVal; }
    }
	public int _ObjId;
    private bool ObjIdHasVal = false;

	/// <summary>
	///当前血量的百分比，万分点表达
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    
    public int HpPercent
	{
		get { return _HpPercent; }
		set {
				// Like HpPercent in GC_SyncSelectTargetAttr, the summary gives this in
				// ten-thousandths, so 7500 means three quarters. Here it is marked required.
				_HpPercent = value;
				HpPercentHasVal = true;
				 }
	}
    public bool HpPercentSpecified
    {
        get { var val = HpPercent; return HpPercentHasVal; }
    }
	public int _HpPercent;
    private bool HpPercentHasVal = false;

	/// <summary>
	///绑定的持续性GB效果
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDImpactData")]
    
    public System.Collections.Generic.List<SMDImpactData> ImpactInfo = new System.Collections.Generic.List<SMDImpactData>();

	/// <summary>
	///奖励状态
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    
    public int AwardState
	{
		// The ImpactInfo list above has no Specified flag. It starts as an empty list, and
		// protobuf-net adds the entries it reads to it, so an empty list carries no impacts. This
		// member, by contrast, follows the flag pattern.
		get { return _AwardState; }
		set {
				_AwardState = value;
				AwardStateHasVal = true;
				 }
	}
    public bool AwardStateSpecified
    {
        get { var val = AwardState; return AwardStateHasVal; }
    }
	public int _AwardState;
    private bool AwardStateHasVal = false;

	/// <summary>
	///玩家的唯一id
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    
    public long Guid
	{
		get { return _Guid; }
		set {
				// This is a 64-bit id, wider than the 32-bit ObjId. The two are set and flagged
				// independently.
				_Guid = value;
				GuidHasVal = true;
				 }
	}
    public bool GuidSpecified
    {
        get { var val = Guid; return GuidHasVal; }
    }
	public long _Guid;
    private bool GuidHasVal = false;

	/// <summary>
	///点中的解疑是否是敌人
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
    
    public bool IsEnemyUser
	{
		get { return _IsEnemyUser; }
		set {
				_IsEnemyUser = value;
				IsEnemyUserHasVal = true;
				 }
	}
    public bool IsEnemyUserSpecified
    {
        get { var val = IsEnemyUser; return IsEnemyUserHasVal; }
    }
	public bool _IsEnemyUser;
    private bool IsEnemyUserHasVal = false;

	/// <summary>
	///当前HP
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
    
    public long CurHp
	{
		get { return _CurHp; }
		set {
				// Unlike CurHp in GC_SyncSelectTargetAttr, this one is marked required, while
				// HpMax here stays optional.
				_CurHp = value;
				CurHpHasVal = true;
				 }
	}
    public bool CurHpSpecified
    {
        get { var val = CurHp; return CurHpHasVal; }
    }
	public long _CurHp;
    private bool CurHpHasVal = false;

	/// <summary>
	///满HP
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
    
    public long HpMax
	{
		get { return _HpMax; }
		set {
				_HpMax = value;
				HpMaxHasVal = true;
				 }
	}
    public bool HpMaxSpecified
    {
        get { var val = HpMax; return HpMaxHasVal; }
    }
	public long _HpMax;
    private bool HpMaxHasVal = false;

	/// <summary>
	///面板模型ID
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
    
    public int HeadPeiShiId
	{
		get { return _HeadPeiShiId; }
		set {
				// These three trailing ints (head model, sex, faction per their summaries) are
				// optional. Each reports present only if assigned.
				_HeadPeiShiId = value;
				HeadPeiShiIdHasVal = true;
				 }
	}
    public bool HeadPeiShiIdSpecified
    {
        get { var val = HeadPeiShiId; return HeadPeiShiIdHasVal; }
    }
	public int _HeadPeiShiId;
    private bool HeadPeiShiIdHasVal = false;

	/// <summary>
	///性别
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
    
    public int Sex
	{
		get { return _Sex; }
		set {
				_Sex = value;
				SexHasVal = true;
				 }
	}
    public bool SexSpecified
    {
        get { var val = Sex; return SexHasVal; }
    }
	public int _Sex;
    private bool SexHasVal = false;

	/// <summary>
	///门派
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
    
    public int MenPai
	{
		get { return _MenPai; }
		set {
				_MenPai = value;
				MenPaiHasVal = true;
				 }
	}
    public bool MenPaiSpecified
    {
        get { var val = MenPai; return MenPaiHasVal; }
    }
	public int _MenPai;
    private bool MenPaiHasVal = false;
}

/// <summary>
///选中目标的返回值
/// </summary>
[Message((ushort)78)]
[global::ProtoBuf.ProtoContract()]
public class GC_LadderSelectTarget 
{
	/// <summary>
	///目标id
	/// </summary>
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    
    public int ObjId
	{
		get { return _ObjId; }
		set {
				// This class's only member is a required object id that follows the same flag
				// pattern as the rest.
				_ObjId = value;
				ObjIdHasVal = true;
				 }
	}
    public bool ObjIdSpecified
    {
        get { var val = ObjId; return ObjIdHasVal; }
    }
	public int _ObjId;
    private bool ObjIdHasVal = false;
}
}
