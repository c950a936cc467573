/*
 * Runs the combat skill bar on the main HUD and keeps it in step with the player data pool:
 * per-slot cooldown masks, the AP gauge, the blood-awakening button, the star-soul and war-pet
 * buttons, the guard item shortcut and the JinYong overlays. Awake binds every widget, then calls
 * OnEnable, which registers the event handlers that OnDisable removes one for one. SetPlayerSkill,
 * ResetBloodAwakeSkill and ResetBianShenSkill each write a skill id into every button's SkillId
 * label and re-aim the SkillCooldown slots, and UseSkill later parses that label to act on a
 * click. Update polls cooldowns, AP animation and timers. SkillCooldown recomputes its remaining
 * time, fill ratio and change flag only when IsCoolDown is read, so callers read that first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Shark;
using UnityEngine;

/// <summary>
/// The skill buttons are indexed 0 to 5 in m_SkillList: slot 0 is the basic attack, slots 1 to 4
/// have cooldown masks driven by SkillCd[0..3], slot 5 is the AP-gated skill. A sixth, star-soul
/// button is handled separately.
/// </summary>
public class SkillBarLogic : ComponentBase
{
	#region SkillCooldown
	/// <summary>
	/// Tracks one skill's cooldown by looking up its cooldown id in the pool's cooldown data.
	/// IsCoolDown returns true when the remaining time is zero or less, so "true" means the skill
	/// is ready to use and "false" means it is still counting down.
	/// </summary>
	public class SkillCooldown
	{
		/// <summary>
		/// Skill id from the Tab_SkillEx table; setting it through the property also resolves the
		/// cooldown id and the initial times.
		/// </summary>
		private int m_SkillExId;
		/// <summary>
		/// Cooldown timer id read from the skill's CDTimeId column; used as the key into
		/// CCoolDownData.
		/// </summary>
		private int m_CoolDownId;
		/// <summary>
		/// Remaining cooldown in milliseconds, recomputed on each IsCoolDown read from server time;
		/// it can go negative once the cooldown has passed.
		/// </summary>
		private int m_LeftTime;
		/// <summary>
		/// Total cooldown length in milliseconds for this timer, as reported by the cooldown unit.
		/// </summary>
		private int m_FullTime;
		/// <summary>
		/// Fraction of the cooldown still to run, from 0 (ready or no cooldown) to 1, used directly
		/// as the mask sprite's fillAmount.
		/// </summary>
		public float Reat;

		/// <summary>
		/// Cached ready state; only changes inside the IsCoolDown getter or the SkillExId setter.
		/// </summary>
		private bool m_IsCoolDown;
		/// <summary>
		/// Set whenever the ready state flips or the skill is re-initialised; UpdateSkillCoolDown
		/// clears it after playing the matching transition effect, so each flip is handled once.
		/// </summary>
		public bool m_StateChange;

		private const int ComCdTimeId = 0;
		
		/// <summary>
		/// Holds the pool's cooldown data object as it was when this instance was built, unlike the
		/// outer class's CdData property, which re-reads the pool on every access.
		/// </summary>
		private CCoolDownData CdData;

		public int SkillExId
		{
			get { return m_SkillExId; }
			// Assigning the id resets the tracker to the ready state with m_StateChange raised, so
			// the next IsCoolDown read either confirms readiness or flips it to cooling and raises
			// the flag again.
			set
			{
				m_SkillExId = value;
				// If the table has no such skill, or no cooldown data exists, the id is stored but
				// the cooldown id and times keep their previous values.
				Tab_SkillEx skillExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(m_SkillExId);
				if (skillExData == null)
					return;
				if (CdData == null)
					return;
				m_CoolDownId = skillExData.CDTimeId;
				// Initial remaining and total times are read here; IsCoolDown overwrites both from
				// the cooldown unit on its first read.
				m_LeftTime = CdData.GetCdTimeLeft(m_CoolDownId);
				m_FullTime = CdData.GetCdTime(m_CoolDownId);
				Reat = 0f;
				m_IsCoolDown = true;
				m_StateChange = true;
			}
		}

		/// <summary>
		/// A getter with side effects: each read refreshes m_FullTime, m_LeftTime, Reat and
		/// possibly m_StateChange, so callers must read it before Reat or m_StateChange in the same
		/// frame.
		/// </summary>
		public bool IsCoolDown
		{
			get
			{
				if (CdData != null)
				{
					// When the pool has no running cooldown unit for this id, the cached state is
					// returned and Reat is left as it was.
					var unit = CdData.GetSMDCoolDown(m_CoolDownId);
					if (unit == null) return m_IsCoolDown;
					m_FullTime = unit.m_nCdTime;
					// Remaining time is the full length minus the time elapsed since the unit
					// started. Example: full 10000 ms, started 7500 ms ago, gives 2500 ms left.
					m_LeftTime = m_FullTime - (int)(ServerTimeHelper.CurServerTime - unit.m_nCdStartTime);
					// Zero or negative remaining time counts as ready.
					var nowCD = m_LeftTime <= 0;
					if (nowCD != m_IsCoolDown)
					{
						m_IsCoolDown = nowCD;
						m_StateChange = true;
					}

					// Branch order matters: zero length and already-elapsed cooldowns both give an
					// empty mask before the ratio is computed, so no division by zero reaches the
					// last branch.
					if (m_FullTime <= 0)
					{
						// 没冷却时间
						Reat = 0;
					}
					else if (m_LeftTime <= 0)
					{
						// 冷却时间数据异常 或者 技能已就绪
						Reat = 0;
					}
					else if (m_LeftTime > m_FullTime)
					{
						// A remaining time longer than the full length is clamped to a full mask.
						Reat = 1;
					}
					else
					{
						// 计算反转CD的比率值
						Reat =(float) m_LeftTime / m_FullTime;
					}
				}

				return m_IsCoolDown;
			}
		}

		public int m_LastLeftTimeForDisplay = 0;
		/// <summary>
		/// 记录上次displaytime值的变化，离开这个函数后立刻刷新
		/// </summary>
		public bool LeftTimeStrIsChange()
		{
			// Converts milliseconds to a whole-second countdown that rounds up by adding one after
			// integer division: 2500 ms gives 3, 999 ms gives 1, 0 gives 1. Returns true only when
			// that number differs from the last one returned, so the label text is set at most
			// once per displayed second.
			int time = m_LeftTime / 1000 + 1;
			if (m_LastLeftTimeForDisplay != time)
			{
				m_LastLeftTimeForDisplay = time;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Reads the cooldown data before Init so the SkillExId setter can resolve times; if the
		/// pool's data is null the setter leaves the times at zero.
		/// </summary>
		public SkillCooldown(int nSkillExId)
		{
			CdData = GameManager.gameManager.PlayerDataPool.CoolDownData;
			Init(nSkillExId);
		}

		/// <summary>
		/// Re-aims an existing tracker at another skill without allocating; used when skill slots
		/// are rebuilt.
		/// </summary>
		public void Init(int nSkillExId)
		{
			SkillExId = nSkillExId;
		}
	}

	#endregion

	#region JinYong

	/// <summary>
	/// Eight JinYong overlay widgets, taken from attribute list entries 35 to 42; the icon, mask
	/// and label arrays below are filled in parallel from each entry's children.
	/// </summary>
	private GameObject[] m_JinYongObjList;
	private UISprite[] m_JinYongIconList;
	private UISprite[] m_JinYongCDList;
	private UILabel[] m_JinYongLabelList;
	/// <summary>
	/// Server time in milliseconds when the current JinYong state was adopted; -1 means no state is
	/// being tracked. Used with the end time to compute the overlay fill.
	/// </summary>
	private long m_JinYongStartTime;
	private long m_JinYongEndTime;
	/// <summary>
	/// Which limit state the overlays currently show; ClearJinYongData resets it to 0.
	/// </summary>
	private ELimitState m_JinYongState;
	/// <summary>
	/// True while JinYong overlays are being drawn; UpdateJinYongSkillCD does nothing when it is
	/// false, and OnActiveBloodAwakenBtnClick ignores clicks while it is true.
	/// </summary>
	private bool m_IsUpdateJinYong;

	#endregion

	/// <summary>
	/// 自动战斗按钮
	/// </summary>
	private GameObject m_AutoCombatBtn = null;

	/// <summary>
	/// Found by path in InitAttr and then replaced by attribute list entry 0, so the list entry is
	/// the object that ends up stored here.
	/// </summary>
	public GameObject m_AutoCombatEffect = null;

	/// <summary>
	/// 这个是一根白线的效果，已不用
	/// 自动触发时,当是白线显示的时候，传这个Obj
	/// 在非自动触发效果时，此对象不为NULL，根据除此 m_Effect外的其它效果设定，设其激活状态
	/// </summary>
	private GameObject m_AutoCombatBtnEffectPoint;

	/// <summary>
	/// CD遮罩
	/// </summary>
	public List<UISprite> CooldownSprites = new List<UISprite>();

	/// <summary>
	/// Countdown labels for skill slots 1 to 4, index-aligned with CooldownSprites and SkillCd.
	/// </summary>
	public List<UILabel> CoolDownLabels = new List<UILabel>();

	/// <summary>
	/// 技能CDEffect
	/// </summary>
	private List<GameObject> m_CDEffect = new List<GameObject>();

	/// <summary>
	/// CD完成时的特效
	/// </summary>
	private List<GameObject> m_SkillEffect = new List<GameObject>();

	/// <summary>
	/// Particle systems under each slot's WS_UI_hud_skill_002 node, restarted when a slot starts
	/// cooling down; index i matches SkillCd[i].
	/// </summary>
	private List<ParticleSystem[]> m_SkillEffect002 = new List<ParticleSystem[]>();

	/// <summary>
	/// Particle systems under each slot's WS_UI_hud_skill_003 node, restarted when a slot's
	/// cooldown finishes.
	/// </summary>
	private List<ParticleSystem[]> m_SkillEffect003 = new List<ParticleSystem[]>();

	/// <summary>
	/// 武功按钮列表
	/// </summary>
	public List<Transform> m_SkillList = new List<Transform>();

	/// <summary>
	/// Fill sprite of the AP gauge on slot 5; its fillAmount reaching 1 is what UseSkill requires
	/// before the slot 5 skill may be used.
	/// </summary>
	public UISprite ApSprite = null;

	public UILabel BloodAwakeCDLabel = null;

	private GameObject m_AdEffect;

	/// <summary>
	/// AP gauge animation speed in AP points per second; rising values move at this rate and
	/// falling ones at twice it.
	/// </summary>
	private float SpeedRate = 200;

	private float CommonCD = 0;
	/// <summary>
	/// Cooldown trackers for skill buttons 1 to 4; SkillCd[i] follows MenPaiSkills[i + 1], or the
	/// awakening model's SkillIDList[i + 1] while awakened.
	/// </summary>
	private SkillCooldown[] SkillCd = new SkillCooldown[4];

	/// <summary>
	/// Cooldown tracker for the basic attack, rebuilt from MenPaiSkills[0]; it drives the attack
	/// flash and, in scene 1350 only, the basic attack cooldown mask.
	/// </summary>
	private SkillCooldown m_AtkCoolDown;

	private int MaxAp = 0;

	private int CurAp = 0;

	/// <summary>
	/// Displayed AP value, a float that UpdateAp moves toward CurAp each frame so the gauge
	/// animates instead of jumping.
	/// </summary>
	private float OldAp = 0;

	/// <summary>
	/// Signed per-second rate for OldAp, set by ResetAp from the direction of change and zeroed
	/// once OldAp reaches CurAp.
	/// </summary>
	private float ApSpeed = 0;

	/// <summary>
	/// Mask over the slot 5 button, shown while current AP is below the skill's AP cost.
	/// </summary>
	private GameObject GodSkillShadow = null;

	/// <summary>
	/// 坐骑按钮
	/// </summary>
	public GameObject m_RideBtn = null;

	private GameObject m_AtkEffectRoot;

	/// <summary>
	/// 使用药剂按钮
	/// </summary>
	private GameObject m_AddHpBtn;

	/// <summary>
	/// 切换目标按钮
	/// </summary>
	private GameObject m_SelectTargetBtn;

	/// <summary>
	/// 攻击按钮
	/// </summary>
	private GameObject m_AttackBtn;

	/// <summary>
	/// 技能栏按钮
	/// </summary>
	private GameObject m_SkillBtn;

	/// <summary>
	/// 血脉觉醒按钮
	/// </summary>
	public GameObject m_BloodBtn;

	private GameObject m_HpUsedObj;

	private GameObject m_GoAutoCombat = null;

	private GameObject m_GoAutoCombatOn = null;

	private GameObject m_GoAutoCombatOff = null;

	private GameObject m_GoAutoCombatTemp = null;

	public BloodAwakenBtn m_bloodAwakeBtn;

	private GameObject m_AttackBtnScript;

	private GameObject m_HightLightAttackIcon;

	public Transform m_AtkEffect;

	public BigSkillEffectLogic m_BigSkillEffectLogic;

	public GrayUISprite m_BigSkillSprite;

	public GameObject m_BigSkillEffect;

	public List<GameObject> m_KZAwakenEffectList = null;

	public List<GameObject> m_HLAwakenEffectList = null;

	#region FocusOtherPlayer

	private GameObject m_FocusOtherPlayer;

	public UISprite m_FocusOtherPlayerHeadIcon;

	private GameObject m_FocusSelect;

	#endregion

	private int m_SkillSymbolNum = 0;

	#region 新手提示部分

	private GameObject m_ExpCSHint;		// 新手提示
	private GameObject m_TransferHint;	// 传送提示
	private GameObject m_UltraHint;		// 大招提示
	/// <summary>
	/// Time.time at which the transfer hint countdown started; 0 means it is not running.
	/// </summary>
	private float m_TransferHintTime = 0;
	/// <summary>
	/// Time.time at which the ultra hint countdown started; 0 means it is not running.
	/// </summary>
	private float m_UltraHintTime = 0;
	private float m_WaitTime = 15;		// 新手提示等待时间

	#endregion

	#region 大招引导变量

	private GameObject m_BigSkillYinDao;
	
	/// <summary>
	/// Seconds since the big-skill guide was shown, accumulated by UpdateFirstBigSkill.
	/// </summary>
	private float m_TotalTime_FirstBigSkill = 0;
	
	/// <summary>
	/// Set by GetSkillEffect for index 4 and cleared either by using slot 5 or after 20 seconds in
	/// UpdateFirstBigSkill.
	/// </summary>
	private bool m_bIsFirstBigSkill = false;

	#endregion

	private GameObject m_FangAnInfo;
	/// <summary>
	/// True until the first UpdateSkillCoolDown pass ends, so completion particles do not fire for
	/// slots that are simply ready when the bar first appears.
	/// </summary>
	private bool m_First = true;

	/// <summary>
	/// Raised whenever slots are rebuilt; the next UpdateSkillCoolDown pass uses it to skip
	/// completion particles caused by re-initialising trackers, then clears it.
	/// </summary>
	private bool m_IsSetSkill = false;

	/// <summary>
	/// Despite its name this holds the server time in milliseconds at which blood awakening ends:
	/// ResetBloodAwakeSkill sets it to now plus the duration.
	/// </summary>
	private long m_lBloodAwakeStartTime = 0;

	/// <summary>
	/// Id of the active Tab_BloodPossessed row, or -1 when none is active.
	/// </summary>
	private int m_BloodAwakeId = -1;

	/// <summary>
	/// Cooldown timer id for blood awakening; -1 makes UpdateBloodAwaken return early.
	/// </summary>
	private int m_BloodAwakeCdId = -1;

	/// <summary>
	/// True while blood awakening is active; it lets skill slots act and show cooldowns even when
	/// their function-open bit is unset.
	/// </summary>
	private bool m_bIsBloodAwake = false;

	private Tab_BloodPossessed m_BloodAwakeData;

	private GameObject m_LadderMoveRoot;
	private GameObject m_ShouHu;
	private GameObject m_StarSoulSkillMoveRoot;
	private GameObject m_StarSoulSkill;
	public UISprite m_StarSoulApSprite;
	public GrayUISprite m_StarSoulSkillSprite;
	private GameObject m_StarSoulSkillEffect;
	private GameObject m_StarSoulEffectRoot;

	/// <summary>
	/// AP cost of the star-soul skill, read from the DelNum_List entry paired with cost type 301;
	/// zero or less stops the star-soul gauge from updating.
	/// </summary>
	private int StarSoulMaxAp = 0;

	/// <summary>
	/// Whether the player's ZhuanTelvarel list holds the entry that unlocks the star-soul skill;
	/// UseSkill refuses slot 6 and UpdateAp skips the star-soul gauge while it is false.
	/// </summary>
	private bool bHasStarSoulSkill = false;

	// 守护道具
	private const int YingItemID_1 = 110010043;
	private const int YingItemID_2 = 110010053;
	private const int YingItemID_3 = 110010065;
	private const int RenItemID_1 = 110010063;
	private const int RenItemID_2 = 110010073;
	private const int RenItemID_3 = 110010085;
	/// <summary>
	/// Label text shown on the guard button when no guard item is equipped, loaded from the client
	/// dictionary in Awake.
	/// </summary>
	private string vShouHuStr;
	/// <summary>
	/// Name last written to the guard button, compared each frame so the widgets are rewritten only
	/// when the equipped item's name changes.
	/// </summary>
	private string m_lastShouHuNameStr = "";
	GameObject m_BottomRightMenuPanel;

	private UISprite m_puGongCooldownSprite;
	private UILabel m_puGongCoolDownLabel;
	/// <summary>
	/// Starts empty so the loops over it run zero times until InitAttr fills it from attribute
	/// entry 45.
	/// </summary>
	private ParticleSystem[] m_puGongSkillEffect002 = new ParticleSystem[0];


	#region 战宠技能

	private GameObject m_WarPetSkill;
	private GameObject m_WarPetSkill_SkillIcon;
	private GameObject m_WarPetSkill_AddIcon;
	private UISprite m_WarPetSkill_CdIcon;
	private UILabel  m_WarPetSkillCd_Label;

	#endregion

	private GameObject m_FriendRedPoint;
	/// <summary>
	/// Re-reads the main player from ObjManager on each access, so it can be null before the player
	/// object exists.
	/// </summary>
	private Games.LogicObj.Obj_MainPlayer vMainPlayer 
	{
		get {
			return Singleton<ObjManager>.Instance.MainPlayer;
		}
	}

	/// <summary>
	/// Re-read on every access so it follows replacement of the pool's cooldown data.
	/// </summary>
	private CCoolDownData CdData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.CoolDownData;
		}
	}

	/// <summary>
	/// Re-read on every access from the player data pool.
	/// </summary>
	private WarPetData WarPetData
	{
		get { return GameManager.gameManager.PlayerDataPool.WarPetData; }
	}

	#region Init

	/// <summary>
	/// Looks up every HUD widget by hierarchy path and by fixed index into the AttributeList on
	/// this object, wires button clicks, and ends by clearing the JinYong state and laying out the
	/// war-pet button. The index layout of the attribute list is a contract with the prefab: moving
	/// an entry there means changing the index here.
	/// </summary>
	private void InitAttr()
	{
		// Eight slots to match attribute entries 35 to 42 read in the loop further down.
		m_JinYongObjList = new GameObject[8];
		m_JinYongIconList = new UISprite[8];
		m_JinYongCDList = new UISprite[8];
		m_JinYongLabelList = new UILabel[8];

		// 自动战斗按钮
		m_AutoCombatBtn = transform.Find("SkillPanel/SkillPanel/layermask/AutoCombat").gameObject;
		m_AutoCombatBtnEffectPoint = transform.Find("SkillPanel/SkillPanel/layermask/zhandoubtn/EffectPoint").gameObject;
		// This path lookup is superseded a few lines below by attribute entry 0.
		m_AutoCombatEffect = transform.Find("SkillPanel/SkillPanel/layermask/AutoCombat/Select").gameObject;

		// 技能CD特效
		m_CDEffect.Add(transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill1/CDEffect").gameObject);
		m_CDEffect.Add(transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill2/CDEffect").gameObject);
		m_CDEffect.Add(transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill3/CDEffect").gameObject);
		m_CDEffect.Add(transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill4/CDEffect").gameObject);

		// 技能CD完成特效root
		GameObject skillEffectRoot1 = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill1/EffectRoot").gameObject;
		// Each skill slot contributes three parallel entries: the effect root, its 002 particle
		// set and its 003 particle set, keeping m_SkillEffect, m_SkillEffect002 and
		// m_SkillEffect003 index-aligned.
		m_SkillEffect.Add(skillEffectRoot1);
		m_SkillEffect002.Add(skillEffectRoot1.transform.Find("WS_UI_hud_skill_002").GetComponentsInChildren<ParticleSystem>());
		m_SkillEffect003.Add(skillEffectRoot1.transform.Find("WS_UI_hud_skill_003").GetComponentsInChildren<ParticleSystem>());
		GameObject skillEffectRoot2 = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill2/EffectRoot").gameObject;
		m_SkillEffect.Add(skillEffectRoot2);
		m_SkillEffect002.Add(skillEffectRoot2.transform.Find("WS_UI_hud_skill_002").GetComponentsInChildren<ParticleSystem>());
		m_SkillEffect003.Add(skillEffectRoot2.transform.Find("WS_UI_hud_skill_003").GetComponentsInChildren<ParticleSystem>());
		GameObject skillEffectRoot3 = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill3/EffectRoot").gameObject;
		m_SkillEffect.Add(skillEffectRoot3);
		m_SkillEffect002.Add(skillEffectRoot3.transform.Find("WS_UI_hud_skill_002").GetComponentsInChildren<ParticleSystem>());
		m_SkillEffect003.Add(skillEffectRoot3.transform.Find("WS_UI_hud_skill_003").GetComponentsInChildren<ParticleSystem>());
		GameObject skillEffectRoot4 = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill4/EffectRoot").gameObject;
		m_SkillEffect.Add(skillEffectRoot4);
		m_SkillEffect002.Add(skillEffectRoot4.transform.Find("WS_UI_hud_skill_002").GetComponentsInChildren<ParticleSystem>());
		m_SkillEffect003.Add(skillEffectRoot4.transform.Find("WS_UI_hud_skill_003").GetComponentsInChildren<ParticleSystem>());
		// The fifth root belongs to the AP-gated skill and is index 4, the one ControlEffect
		// toggles; SkillCd covers only the first four.
		GameObject skillEffectRoot5 = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill5/EffectRoot").gameObject;
		m_SkillEffect.Add(skillEffectRoot5);
		m_SkillEffect002.Add(skillEffectRoot5.transform.Find("WS_UI_hud_skill_002").GetComponentsInChildren<ParticleSystem>());
		m_SkillEffect003.Add(skillEffectRoot5.transform.Find("WS_UI_hud_skill_003").GetComponentsInChildren<ParticleSystem>());

		m_AdEffect = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill5/APEffect").gameObject;

		// Resets the AP animation speed to its default of 200 points per second.
		SpeedRate = 200.0f;

		GodSkillShadow = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill5/Mask").gameObject;
		m_AtkEffectRoot = transform.Find("SkillPanel/SkillPanel/layermask/Attack/Skill0/EffectRoot").gameObject;
		m_AddHpBtn = transform.Find("SkillPanel/SkillPanel/layermask/Hp/Treatment").gameObject;
		m_SelectTargetBtn = transform.Find("SkillPanel/SkillPanel/layermask/SwitchTarget").gameObject;
		m_AttackBtn = transform.Find("SkillPanel/SkillPanel/layermask/Attack").gameObject;
		m_SkillBtn = transform.Find("SkillPanel/SkillPanel/layermask/Skill").gameObject;
		m_HpUsedObj = transform.Find("SkillPanel/SkillPanel/layermask/Hp").gameObject;
		m_GoAutoCombat = transform.Find("SkillPanel/SkillPanel/layermask/zhandoubtn").gameObject;
		m_GoAutoCombatOn = transform.Find("SkillPanel/SkillPanel/layermask/zhandoubtn/On").gameObject;
		m_GoAutoCombatOff = transform.Find("SkillPanel/SkillPanel/layermask/zhandoubtn/Off").gameObject;
		m_GoAutoCombatTemp = transform.Find("SkillPanel/SkillPanel/layermask/zhandoubtn/temp").gameObject;
		m_AttackBtnScript = transform.Find("SkillPanel/SkillPanel/layermask/Attack/Skill0").gameObject;
		m_HightLightAttackIcon = transform.Find("SkillPanel/SkillPanel/layermask/Attack/Skill0/background").gameObject;

		m_FocusOtherPlayer = transform.Find("SkillPanel/SkillPanel/FocusOtherPlayer").gameObject;
		m_FocusSelect = transform.Find("SkillPanel/SkillPanel/FocusOtherPlayer/HeadIcon/Select").gameObject;

		m_FangAnInfo = transform.Find("SkillPanel/SkillPanel/layermask/LadderMoveRoot/FangAnInfo").gameObject;

		m_ExpCSHint = transform.Find("SkillPanel/SkillPanel/ExpHint").gameObject;
		m_TransferHint = transform.Find("SkillPanel/SkillPanel/ExpHint/TransferHint").gameObject;
		m_UltraHint = transform.Find("SkillPanel/SkillPanel/ExpHint/UltraHint").gameObject;
		m_BigSkillYinDao = transform.Find("SkillPanel/SkillPanel/YinDaoHint").gameObject;
		m_LadderMoveRoot = transform.Find("SkillPanel/SkillPanel/layermask/LadderMoveRoot").gameObject;
		m_ShouHu = transform.Find("SkillPanel/SkillPanel/layermask/LadderMoveRoot/StarSoulMoveRoot/ShouHu").gameObject;
		m_StarSoulSkillMoveRoot = transform.Find("SkillPanel/SkillPanel/layermask/LadderMoveRoot/StarSoulMoveRoot").gameObject;
		// The OtherBtn group under the star-soul root gets its panel and function-open components
		// added here if it lacks them.
		if (m_StarSoulSkillMoveRoot)
		{
			GameObject otherBtnParent = m_StarSoulSkillMoveRoot.transform.Find("OtherBtn").gameObject;
			if (otherBtnParent)
			{
				CheckAndAddComp<OtherBtnPanelLogic>(otherBtnParent);
				CheckAndAddComp<FunctionOpen>(otherBtnParent);
			}
		}
		m_StarSoulSkill = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill6").gameObject;
		m_StarSoulSkillEffect = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill6/EffectRoot/UI_hud_skill_006").gameObject;
		m_StarSoulEffectRoot = transform.Find("SkillPanel/SkillPanel/layermask/Skill/Skill6/EffectRoot").gameObject;

		m_FriendRedPoint = this.transform.Find("SkillPanel/SkillPanel/layermask/haoyouBtn/haoyouBtn/RedPoint").gameObject;

		// 武功列表
		AttributeList attrList = GetAttrList();
		// Entry 0 is the auto combat effect, 1 to 4 the cooldown masks, 5 to 8 the cooldown labels
		// and 9 to 14 the six skill buttons.
		var atts = attrList.m_lstGameObj;
		m_AutoCombatEffect = atts[0];
		for (int i = 1; i <= 4; ++i)
		{
			CooldownSprites.Add(atts[i].GetComponent<UISprite>());
		}
		for (int i = 5; i <= 8; ++i)
		{
			CoolDownLabels.Add(atts[i].GetComponent<UILabel>());
		}
			
		for (int j = 9; j <= 14; ++j)
		{
			// All six skill buttons share UseSkill; the button passes itself so UseSkill can read
			// its SkillId and AtkNum labels.
			atts[j].GetComponent<UIButton>().onClick.Add(new EventDelegate(UseSkill, atts[j]));
			m_SkillList.Add(atts[j].transform);
		}

		// 战宠技能
		m_WarPetSkill = atts[46];
		m_WarPetSkill.GetComponent<UIButton>().onClick.Add(new EventDelegate(UseWarPetSkill, m_WarPetSkill));
		m_WarPetSkill_AddIcon = m_WarPetSkill.transform.Find("AddIcon").gameObject;
		m_WarPetSkill_AddIcon.GetComponent<UIButton>().onClick.Add(new EventDelegate(OpenWarPetUI));
		m_WarPetSkill_SkillIcon = m_WarPetSkill.transform.Find("SkillIcon").gameObject;
		m_WarPetSkill_CdIcon = m_WarPetSkill.transform.Find("CDIcon").gameObject.GetComponent<UISprite>();
		m_WarPetSkillCd_Label = m_WarPetSkill.transform.Find("Label").gameObject.GetComponent<UILabel>();

		// Entries 15 to 25 are single widgets: AP sprite, blood CD label, blood button, blood
		// awakening button, attack effect, big-skill effect logic, big-skill sprite and effect,
		// focus head icon and the star-soul sprites.
		ApSprite = atts[15].GetComponent<UISprite>();
		BloodAwakeCDLabel = atts[16].GetComponent<UILabel>();
		m_BloodBtn = atts[17];
		
		// The awakening button is set to hide itself until its function opens, then gets the
		// BloodAwakenBtn component that later calls reach through m_bloodAwakeBtn.
		InitFunctionOpen(atts[18]);
		m_bloodAwakeBtn = CheckAndAddComp<BloodAwakenBtn>(atts[18]);
		CheckAndAddComp<FunctionOpen>(m_bloodAwakeBtn.gameObject);

		m_AtkEffect = atts[19].transform;
		m_BigSkillEffectLogic = CheckAndAddComp<BigSkillEffectLogic>(atts[20]);
		m_BigSkillSprite = atts[21].GetComponent<GrayUISprite>();
		m_BigSkillEffect = atts[22];
			
		m_FocusOtherPlayerHeadIcon = atts[23].GetComponent<UISprite>();
		m_StarSoulApSprite = atts[24].GetComponent<UISprite>();
		m_StarSoulSkillSprite = atts[25].GetComponent<GrayUISprite>();

		// Entries 26 to 28 and 29 to 31, both ranges inclusive; Awake creates both lists before
		// calling InitAttr, which AddListObj depends on.
		AddListObj(m_KZAwakenEffectList, 26, 28, atts);
		AddListObj(m_HLAwakenEffectList, 29, 31, atts);

		CheckAndAddComp<MoBaiPanelLogic>(atts[32]);

		// Each JinYong overlay must have SkillsPic, JinyongCD and JinyongLabel children.
		for (int i = 0; i < m_JinYongObjList.Length; i++)
		{
			m_JinYongObjList[i] = atts[35 + i];
			m_JinYongIconList[i] = m_JinYongObjList[i].transform.Find("SkillsPic").GetComponent<UISprite>();
			m_JinYongCDList[i] = m_JinYongObjList[i].transform.Find("JinyongCD").GetComponent<UISprite>();
			m_JinYongLabelList[i] = m_JinYongObjList[i].transform.Find("JinyongLabel").GetComponent<UILabel>() ;
		}

		// Entries 43 to 45 belong to the basic attack cooldown display used only in scene 1350.
		m_puGongCooldownSprite = atts[43].GetComponent<UISprite>();
		m_puGongCoolDownLabel = atts[44].GetComponent<UILabel>();
		m_puGongSkillEffect002 = atts[45].transform.Find("WS_UI_hud_skill_002").GetComponentsInChildren<ParticleSystem>();

		// Button list indices 0 to 8 map to auto combat, switch target, blood awakening, auto
		// combat toggle, skill plan, guard, focus player, bag and friends, in that order.
		List<UIButton> attUIBtns = attrList.m_lstUIButton;
		attUIBtns[0].onClick.Add(new EventDelegate(OnAutoCombat));
		attUIBtns[1].onClick.Add(new EventDelegate(SwitchTarget));
		attUIBtns[2].onClick.Add(new EventDelegate(OnActiveBloodAwakenBtnClick));
		attUIBtns[3].onClick.Add(new EventDelegate(OnAutoCombatClick));
		attUIBtns[4].onClick.Add(new EventDelegate(OnClickFangAn));
		attUIBtns[5].onClick.Add(new EventDelegate(OnClickShouHu));
		attUIBtns[6].onClick.Add(new EventDelegate(OnClickFocusOtherPlayerBtn));
		attUIBtns[7].onClick.Add(new EventDelegate(OnBagBtnClick));
		attUIBtns[8].onClick.Add(new EventDelegate(OpenFriendUI));

		// Sets the JinYong sentinel values to -1 before any update reads them.
		ClearJinYongData();

		// Needs m_WarPetSkill and its children, so it runs last.
		SetWarPetSkillState();
	}

	/// <summary>
	/// Adds or reuses a FunctionOpen component that lists the object itself to hide, then checks
	/// the open state at once so a locked feature is hidden from the start.
	/// </summary>
	private void InitFunctionOpen(GameObject obj)
	{
		FunctionOpen funcOpen = 	CheckAndAddComp<FunctionOpen>(obj);
		funcOpen.m_HideObjList = new List<GameObject>();
		funcOpen.m_HideObjList.Add(obj);
		funcOpen.CheckFunctionOpen();
	}

	/// <summary>
	/// Appends lstObj[p1] through lstObj[p2], both ends inclusive; tmpList must already exist.
	/// </summary>
	private void AddListObj(List<GameObject> tmpList ,int p1,int p2, List<GameObject> lstObj)
	{
		for (int i = p1; i <= p2;i++)
		{
			tmpList.Add(lstObj[i]);
		}
	}

	// Use this for initialization
	private byte[] FunctionOpen;
	/// <summary>
	/// Order matters: the effect lists must exist before InitAttr fills them, widgets must be bound
	/// before the press handler and cooldown trackers, and OnEnable is called directly at the end
	/// so the bar is filled and its events registered once everything is in place.
	/// </summary>
	public override void Awake ()
	{
		// Caches the pool's function-open bit array; InitSkillCoolDownData and ResetBianShenSkill
		// refresh this reference.
		FunctionOpen = GameManager.gameManager.PlayerDataPool.m_FunctionOpen;
		m_KZAwakenEffectList = new List<GameObject>();
		m_HLAwakenEffectList = new List<GameObject>();
		InitAttr();
		UIEventListener.Get(m_AttackBtnScript).onPress = AttackOnPressed;
		InitSkillCoolDownData();
		// If auto combat was already on when the HUD was built, the player re-enters it so the
		// button and behaviour match.
		if (GameManager.gameManager.IsAutoCombat)
		{
			Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
		}

		vShouHuStr = StrDictionary.GetClientDictionaryString(1662378);
		// SetBloodAwaken resolves the awakening id and cooldown id before the first
		// UpdateBloodAwaken.
		m_bloodAwakeBtn.SetAwakenEffectByMenPai(false);
		SetBloodAwaken();

		// 普攻预留备用
		UIEventListener.Get(m_SkillList[0].gameObject).onClick += OnPressPugong;
		// Slot 0 also records the press time on the player, in addition to the UseSkill click
		// handler added in InitAttr.
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}
	/// <summary>
	/// Stores the current Time.time on the main player as its last skill-button press; does nothing
	/// when the player object does not exist yet.
	/// </summary>
	private void OnPressPugong(GameObject go)
	{
		Obj_MainPlayer vMainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
		if (vMainPlayer == null)
		{
			return;
		}
		vMainPlayer.LastPressSkillBtnTime = Time.time;
	}
	#endregion

	#region update

	/// <summary>
	/// Polls the parts of the bar that change with time rather than through events: cooldown masks,
	/// AP animation, focus icon, rookie hints, big-skill guide, guard button, JinYong overlays,
	/// awakening countdown and war-pet cooldown.
	/// </summary>
	public override void Update()
	{
		UpdateSkillCoolDown();
		UpdateAp();
		UpdateFocusOtherPlayer();
		UpdateExpCSHint();
		UpdateFirstBigSkill();
		UpdateShouHuInfo();
		UpdateJinYongSkillCD();
		UpdateBloodAwaken();
		UpdateWarPetSkillTime();

	}
	#endregion


	/// <summary>
	/// Shows the attack highlight while the attack button is held and hides it on release, touching
	/// the object only when its state differs.
	/// </summary>
	private void AttackOnPressed(GameObject vObj, bool bPressed)
	{
		if(m_HightLightAttackIcon.activeSelf != bPressed)
			m_HightLightAttackIcon.SetActive(bPressed);
	}

	private void AddNDeleteAutoCombatBtnEffect(bool bIsAdd)
	{
	}
	/// <summary>
	/// Rebuilds the slots before subscribing, then syncs AP, cooldown masks and the star-soul
	/// button. Every registration here has a matching UnRegisterEvent in OnDisable; adding one
	/// without the other leaves a handler on a disabled object.
	/// </summary>
	public override void OnEnable()
	{
		// Passing false rebuilds the slots without replaying the icon-change particles.
		SetPlayerSkill(false);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAp, ResetAp);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ResetApMax, InitAp);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateSkillInfo, SetPlayerSkill);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeBloodAwaken, SetBloodAwaken);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAutoCombatBtn, ShowAutoCombatBtn);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ShowHpAndSelectTargetBtn, ShowHpAndSelectTargetBtn);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAttackBtn, ShowAttackBtn);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ShowSkillBtn, ShowSkillBtn);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ShowBloodBtn, ShowBloodBtn);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_BloodActive, ResetBloodAwakeSkill);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ShowHpUsed, ShowHpUsed);
		CEventManager.Instance.RegisterEvent(EEventType.Event_AutoCombatStatus, UpdateAutoCombatBtn);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_AddAndDeleteAutoCombatBtnEffect, AddNDeleteAutoCombatBtnEffect);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, ControlEffect);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowFocusOtherPlayer, ShowFocusOtherPlayer);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_GetSkillEffect, GetSkillEffect);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_TempManualStatus, SetTempManualMode);
		CEventManager.Instance.RegisterEvent(EEventType.Event_OnFocusTargetChange, OnFocusTargetChange);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SkillLadderMove, SkillLadderMove);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ShowLadderMainUI, ShowLadderMainUI);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ShowChiJiMainUI, ShowLadderMainUI);
		CEventManager.Instance.RegisterEvent(EEventType.Event_OnOpenStarSoulSkill, OnOpenStarSoulSkill);
		CEventManager.Instance.RegisterEvent(EEventType.Event_OnLearnStarSoulSkill, OnLearnStarSoulSkill);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ResetZhuanTelvarelList, InitStarSoulSkill);
		CEventManager.Instance.RegisterEvent(EEventType.Event_BloodCD, SetBloodCD);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJinYongData, OnUpdateJinYongData);
		CEventManager.Instance.RegisterEvent(EEventType.Event_StopJinYongData,OnStopJinYongData);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateKuaFuSkill, OnBianShenResetSkill);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_OpenSkillEffectRoot, OpenSkillEffectRoot);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainUIWarPetSkillIcon, UpdateWarPetSkillIcon);
		CEventManager.Instance.RegisterEvent(EEventType.Event_AutoAnchorSkillBar, AnchorStarSoulBtns);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ActiveMainSkillBtn, ActiveWarPetMainSkillBtn);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SetRedPointActive, SetRedPointActive);
		
		// InitAp snaps the gauge to the current AP instead of animating, which suits a freshly
		// shown bar.
		InitAp();
		UpdateSkillCoolDown();	
		InitStarSoulSkill();
	}

	/// <summary>
	/// Mirrors OnEnable's list; both the ladder and ChiJi events were routed to ShowLadderMainUI,
	/// so both are removed.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAp, ResetAp);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetApMax, InitAp);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateSkillInfo, SetPlayerSkill);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeBloodAwaken, SetBloodAwaken);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAutoCombatBtn, ShowAutoCombatBtn);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowHpAndSelectTargetBtn, ShowHpAndSelectTargetBtn);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAttackBtn, ShowAttackBtn);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowSkillBtn, ShowSkillBtn);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowBloodBtn, ShowBloodBtn);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_BloodActive, ResetBloodAwakeSkill);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowHpUsed, ShowHpUsed);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_AutoCombatStatus, UpdateAutoCombatBtn);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_AddAndDeleteAutoCombatBtnEffect, AddNDeleteAutoCombatBtnEffect);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, ControlEffect);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowFocusOtherPlayer, ShowFocusOtherPlayer);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_GetSkillEffect, GetSkillEffect);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_TempManualStatus, SetTempManualMode);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnFocusTargetChange, OnFocusTargetChange);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SkillLadderMove, SkillLadderMove);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowLadderMainUI, ShowLadderMainUI);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowChiJiMainUI, ShowLadderMainUI);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnOpenStarSoulSkill, OnOpenStarSoulSkill);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnLearnStarSoulSkill, OnLearnStarSoulSkill);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetZhuanTelvarelList, InitStarSoulSkill);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJinYongData, OnUpdateJinYongData);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_StopJinYongData,OnStopJinYongData);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_BloodCD, SetBloodCD);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateKuaFuSkill, OnBianShenResetSkill);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_OpenSkillEffectRoot, OpenSkillEffectRoot);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainUIWarPetSkillIcon, UpdateWarPetSkillIcon);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_AutoAnchorSkillBar, AnchorStarSoulBtns);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActiveMainSkillBtn, ActiveWarPetMainSkillBtn);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetRedPointActive, SetRedPointActive);

	}

	/// <summary>
	/// 主界面UI的左移
	/// </summary>
	private void SkillLadderMove()
	{
		// In scene 55 the whole root is parked far off screen at (5000, 5000), and FangAnInfo, a
		// child of that root, is given (-171 - 5000, 96 - 5000) = (-5171, -4904) so it stays at
		// its usual on-screen spot of (-171, 96).
		if(GameManager.gameManager.RunningScene == 55)
		{
			m_LadderMoveRoot.transform.localPosition = new Vector3(5000,5000,0);
			m_FangAnInfo.transform.localPosition = new Vector3(-5171,-4904,0);
		}
		else if (GameManager.gameManager.RunningScene == 600 || GameManager.gameManager.RunningScene == 1350)
		{
			// Scenes 600 and 1350 hide the root the same way but leave FangAnInfo's position
			// alone.
			m_LadderMoveRoot.transform.localPosition = new Vector3(5000, 5000, 0);
		}
		else 
		{
			// Other scenes restore the root, and FangAnInfo goes back to (-171, 96) only when it
			// is shown.
			m_LadderMoveRoot.transform.localPosition = Vector3.zero;
			if(m_FangAnInfo.activeSelf)
			{
				m_FangAnInfo.transform.localPosition = new Vector3(-171,96,0);
			}
		}
	}

	/// <summary>
	/// 更新主界面上"守护" UI
	/// </summary>
	private void UpdateShouHuInfo()
	{
		// The guard button is hidden below level 90 and shown from level 90 up.
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 90)
		{
			if(m_ShouHu.activeSelf) m_ShouHu.SetActive(false);
			return;
		}
		if (!m_ShouHu.activeSelf) m_ShouHu.SetActive(true);
		// Looks up the item equipped in the guard equipment slot.
		CItem item = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)Shark.ItemSubComponentType.EquipShouHu);

		
		if (item == null)
		{
			// With nothing equipped, the button shows the empty-slot text and the Sprite2 child;
			// the name cache stops this from being rewritten every frame.
			if (!m_lastShouHuNameStr.Equals(vShouHuStr))
			{
				m_ShouHu.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "";
				m_ShouHu.transform.Find("Name").GetComponent<UILabel>().text = vShouHuStr;
				m_ShouHu.transform.Find("Sprite2").gameObject.SetActive(true) ;
				m_lastShouHuNameStr = vShouHuStr;
			}
		}
		else 
		{
			// An equipped item without a common item table row leaves the button as it is.
			if (item.GetCommonItemTab == null)
			{
				return;
			}
			// The item name is the change key, so two items with the same name do not trigger a
			// redraw.
			if (!m_lastShouHuNameStr.Equals(item.GetName()))
			{
				m_ShouHu.transform.Find("Sprite2").gameObject.SetActive(false);
				m_ShouHu.transform.Find("Sprite").GetComponent<UISprite>().spriteName = item.GetIcon();
				m_ShouHu.transform.Find("Name").GetComponent<UILabel>().text = item.GetName();
				m_lastShouHuNameStr = item.GetName();
			}
		}
	}

	/// <summary>
	/// With no guard equipped, picks a usable guard item from the backpack and equips it into an
	/// empty slot. With one equipped, picks an item from the other family (Ying or Ren) and swaps
	/// it in. When nothing usable is found it opens the renewal or change UI instead.
	/// </summary>
	public void OnClickShouHu()
	{
		//擂台战不让换
		if (GameManager.gameManager.IsLadderMatch)
		{
			MessageTipManager.ShowTips(71024);
			return;
		}


		// ItemGuid holds the chosen item's guid; ItemGuid2 holds the chosen item's ItemId and is
		// what the switch below compares against the item id constants.
		long ItemGuid = -1;
		long ItemGuid2 = -1;


		//屏蔽其他的守护
		CItem it = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)Shark.ItemSubComponentType.EquipShouHu);
		// Empty guard slot: any of the six guard ids may be chosen.
		if (it == null)
		{
			for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; i++)
			{
				if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId != YingItemID_1 && GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId != YingItemID_2 && GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId != YingItemID_3 && GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId != RenItemID_2 && GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId != RenItemID_1 && GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId != RenItemID_3)
				{
					continue;
				}
				// Items whose ActiveTime is already before the current server time are skipped.
				if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ActiveTime < ServerTimeHelper.CurServerTime)
				{
					continue;
				}
				// Selection rule keyed on the current pick: no pick, Ying1 or Ren1 yield to the
				// next candidate; Ying2 yields only to Ying3 and Ren2 only to Ren3; Ying3 and Ren3
				// are kept. Example: backpack order Ying2, Ren1, Ying3 picks Ying2, keeps it past
				// Ren1, then takes Ying3.
				switch (ItemGuid2)
				{
					case -1:
						ItemGuid2 = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
						ItemGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
						break;
					case YingItemID_1:
						ItemGuid2 = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
						ItemGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
						break;
					case YingItemID_2:
						if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == YingItemID_3)
						{
							ItemGuid2 = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
							ItemGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
						}
						break;
					case YingItemID_3:
						break;
					case RenItemID_1:
						ItemGuid2 = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
						ItemGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
						break;
					case RenItemID_2:
						if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == RenItemID_3)
						{
							ItemGuid2 = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
							ItemGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
						}
						break;
					case RenItemID_3:
						break;
				}
			}
			if (ItemGuid != -1)
			{
				Shark.CG_EQUIP_ITEM cG_EQUIP_ITEM = new Shark.CG_EQUIP_ITEM();
				cG_EQUIP_ITEM.EquipGuid = ItemGuid;
				// GuidSwap -1 is sent because there is no equipped item to swap out.
				cG_EQUIP_ITEM.GuidSwap = -1;
				Shark.NetworkSystem.Instance.SendMessage(cG_EQUIP_ITEM);
				MessageTipManager.ShowTips(9502);
			}
			else
			{
				UIManager.ShowUI(UIInfo.ShouHuChange);
				MessageTipManager.ShowTips(9501);
			}
			return;
		}

		int ItemId1 = 0;
		int ItemId2 = 0;
		int ItemId3 = 0;
		int notCloseItemId = -1;
		// A Ren item equipped means Ying candidates are searched; any other equipped guard means
		// Ren candidates are searched.
		if (it.ItemId == RenItemID_3 || it.ItemId == RenItemID_2 || it.ItemId == RenItemID_1)
		{
			ItemId1 = YingItemID_1;
			ItemId2 = YingItemID_2;
			ItemId3 = YingItemID_3;
		}
		else 
		{
			ItemId1 = RenItemID_1;
			ItemId2 = RenItemID_2;
			ItemId3 = RenItemID_3;
		}
		for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; i++)
		{
			if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId != ItemId1 && GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId != ItemId2 && GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId != ItemId3)
			{
				continue;
			}
			// An expired candidate is remembered in notCloseItemId so the renewal UI can be opened
			// for it; with several, the last one in backpack order is kept.
			if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ActiveTime < ServerTimeHelper.CurServerTime)
			{
				notCloseItemId = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
				continue;
			}
			// Same preference rule as the empty-slot case, applied only to the other family.
			switch (ItemGuid2)
			{
				case -1:
					ItemGuid2 = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
					ItemGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
					break;
				case YingItemID_1:
					ItemGuid2 = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
					ItemGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
					break;
				case YingItemID_2:
					if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == YingItemID_3)
					{
						ItemGuid2 = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
						ItemGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
					}
					break;
				case YingItemID_3:
					break;
				case RenItemID_1:
					ItemGuid2 = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
					ItemGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
					break;
				case RenItemID_2:
					if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId == RenItemID_3)
					{
						ItemGuid2 = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId;
						ItemGuid = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemGuid;
					}
					break;
				case RenItemID_3:
					break;
			}
		}
		if (ItemGuid2 != -1)
		{
			Shark.CG_EQUIP_ITEM cG_EQUIP_ITEM = new Shark.CG_EQUIP_ITEM();
			cG_EQUIP_ITEM.EquipGuid = ItemGuid;
			// The currently equipped guard's guid is sent as the item to swap out.
			cG_EQUIP_ITEM.GuidSwap = it.ItemGuid;
			Shark.NetworkSystem.Instance.SendMessage(cG_EQUIP_ITEM);
			GameManager.gameManager.SoundManager.PlaySoundEffect(30009, 1f);
			MessageTipManager.ShowTips(9502);
		}
		else
		{
			// Nothing usable: an expired candidate opens the renewal UI with that item id,
			// otherwise the change UI opens.
			if (notCloseItemId != -1)
			{
				UIManager.ShowUI(UIInfo.ShouHuRenewUI, UpdateShouHuRenewUI, new object[] { notCloseItemId });
			}
			else
			{
				UIManager.ShowUI(UIInfo.ShouHuChange);
			}
			MessageTipManager.ShowTips(9501);
		}
	}

	/// <summary>
	/// Runs after the renewal UI is shown; builds a CItem carrying only the item id from the first
	/// parameter and passes it to the guard panel through Event_UpdateShouHuPanel.
	/// </summary>
	private void UpdateShouHuRenewUI(bool bSuccess, object[] param)
	{
		Games.Item.CItem item = new CItem();
		item.ItemId = (int)param[0];
		CEventManager.Instance.FireEvent<Games.Item.CItem>(EEventType.Event_UpdateShouHuPanel, item);
	}

	/// <summary>
	/// Points the four cooldown trackers and the attack tracker at the player's current skills.
	/// Slot i reads MenPaiSkills[i + 1], replaced by a ShenTong skill whose id divided by 100
	/// matches; if several match, the last one wins. Example: 1234501 and ShenTong entry 1234503
	/// both give 12345, so 1234503 is tracked.
	/// </summary>
	private void InitSkillCoolDownData()
	{
		Tab_OccupationBase occu = DataInstance<Tab_OccupationBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AttrData.MenPai);
		if (occu == null)
			return;
		Tab_SkillEx skillEx = null;
		List<int> shenTongList = GameManager.gameManager.PlayerDataPool.GetShenTongList();
		// The loop stops as soon as MenPaiSkills has no entry i + 1, leaving later trackers
		// unchanged or null.
		for (int i = 0; i < SkillCd.Length; i++)
		{
			skillEx = null;
			if(i + 1 >= GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count)
				break;
			// Only positive ShenTong ids are considered for replacement here.
			for (int j = 0; j < shenTongList.Count; j++)
			{
				if (GameManager.gameManager.PlayerDataPool.MenPaiSkills[i + 1] / 100 == shenTongList[j] / 100 && shenTongList[j] > 0)
				{
					skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(shenTongList[j]);
				}
			}
			// Without a ShenTong replacement the plain skill is used; if that id has no table row
			// too, the slot keeps its previous tracker.
			if (skillEx == null)
			{
				skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.MenPaiSkills[i + 1]);
				if (skillEx == null)
					continue;
			}
			// Existing trackers are re-aimed with Init rather than replaced.
			if (SkillCd[i] == null)
			{
				SkillCd[i] = new SkillCooldown(skillEx.SkillExID);
			}
			else
			{
				SkillCd[i].Init(skillEx.SkillExID);
			}
		}
		// A new attack tracker is created on each call; its SkillExId setter raises m_StateChange,
		// which makes the next UpdateSkillCoolDown flash the attack effect once.
		m_AtkCoolDown = new SkillCooldown(GameManager.gameManager.PlayerDataPool.MenPaiSkills[0]);
		FunctionOpen = GameManager.gameManager.PlayerDataPool.m_FunctionOpen;
	}

	/// <summary>
	/// Rebuilds all six skill buttons from the player's skills. Blood awakening and transformation
	/// take precedence and hand off to their own builders. Otherwise each button gets its icon,
	/// lock state and SkillId label, and the cooldown trackers and skill-plan widget are refreshed.
	/// IsPlayEffect replays the 003 particles on any slot whose icon changes.
	/// </summary>
	private void SetPlayerSkill(bool IsPlayEffect)
	{
		// AP and the special buttons are refreshed first so they are correct even when an
		// awakening or transformation builder takes over below.
		InitAp();
		SetSpecialSkill(true);
		Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
		// Awakening is checked before transformation, so a player with both gets the awakening
		// skill set.
		if (player != null)
		{
			if (player.BloodAwakenId >= 0)
			{
				ResetBloodAwakeSkill(true);
				return;
			}
			if (player.BianShenId > 0)
			{
				ResetBianShenSkill();
				return;
			}
		}

		// Tells the next UpdateSkillCoolDown pass not to play completion particles caused by the
		// rebuild.
		m_IsSetSkill = true;
		
		Tab_OccupationBase occu = DataInstance<Tab_OccupationBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AttrData.MenPai);
		if (occu == null)
			return;
		Tab_SkillEx skillEx = null;
		int skillId = -1;
		Transform sIcon = null;
		UISprite sprite = null;
		byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;

		List<int> list = new List<int>();
		List<int> shenTongList = GameManager.gameManager.PlayerDataPool.GetShenTongList();
		// Builds one id per MenPaiSkills entry: the first ShenTong id with the same id / 100
		// replaces it; when the inner loop runs to the end, j equals the count and the plain skill
		// is kept. The button loop then reads list[i] for each of the six buttons, so MenPaiSkills
		// needs at least six entries.
		for (int i = 0; i < GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count; i++)
		{
			int j;
			for (j = 0; j < shenTongList.Count; j++)
			{
				if (GameManager.gameManager.PlayerDataPool.MenPaiSkills[i] / 100 == shenTongList[j] / 100)
				{
					list.Add(shenTongList[j]);
					break;
				}
			}
			if (j == shenTongList.Count)
			{
				list.Add(GameManager.gameManager.PlayerDataPool.MenPaiSkills[i]);
			}
		}
		for (int i = 0; i < m_SkillList.Count; i++)
		{
			skillId = list[i];

			skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
			if (skillEx == null)
				continue;
			sIcon = m_SkillList[i].Find("SkillIcon");
			if (sIcon != null)
			{
				sprite = sIcon.GetComponent<GrayUISprite>();


				// Slot 0 uses the large icon variant, whose sprite name is the table icon plus
				// "_Big".
				if (i == 0)
				{
					UIManager.SetSkillIcon(sprite, skillEx.Icon + "_Big", 0);
				}
				else
				{
					// The replay is keyed on the sprite name changing, so rebuilding with the same
					// skill plays nothing.
					if (sprite.spriteName != skillEx.Icon && IsPlayEffect == true)
					{
						Transform childParTrans = sprite.transform.Find("Effect/WS_UI_hud_skill_003");
						for (int j = 0; j < childParTrans.childCount; j++)
						{
							Transform child = childParTrans.GetChild(j);
							ParticleSystem ps = child.GetComponent<ParticleSystem>();
							if (ps)
							{
								ps.Stop();
								ps.Play();
							}
						}
					}
					UIManager.SetSkillIcon(sprite, skillEx.Icon, 0);
				}

			}

			// Slots 1 to 5 are locked by function-open bits 140, 42, 43, 64 and 44 respectively;
			// slot 0 is never locked here. A locked slot hides its icon and shows its Lock child.
			if (i >= 1)
			{
				bool isFunctionOpen = false;
				switch (i)
				{
					case 1:
						isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 140);
						break;
					case 2:
						isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 42);
						break;
					case 3:
						isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 43);
						break;
					case 4:
						isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 64);
						break;
					case 5:
						isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 44);
						break;
				}
				if (isFunctionOpen)
				{
					if (!m_SkillList[i].Find("SkillIcon").gameObject.activeSelf)
					{
						m_SkillList[i].Find("SkillIcon").gameObject.SetActive(true);
					}
					if (m_SkillList[i].Find("Lock").gameObject.activeSelf)
					{
						m_SkillList[i].Find("Lock").gameObject.SetActive(false);
					}
				}
				else
				{
					if (m_SkillList[i].Find("SkillIcon").gameObject.activeSelf)
					{
						m_SkillList[i].Find("SkillIcon").gameObject.SetActive(false);
					}
					if (!m_SkillList[i].Find("Lock").gameObject.activeSelf)
					{
						m_SkillList[i].Find("Lock").gameObject.SetActive(true);
					}
				}
			}

			sIcon = m_SkillList[i].Find("SkillName");
			if (sIcon != null)
			{
				sIcon.gameObject.SetActive(false);
			}
			sIcon = m_SkillList[i].Find("LevelProgressBarBg");
			if (sIcon != null)
			{
				sIcon.gameObject.SetActive(false);
			}
			sIcon = m_SkillList[i].Find("FakeSkillLock");
			if (sIcon != null)
			{
				sIcon.gameObject.SetActive(false);
			}
			// UseSkill parses this label to know which skill a click should cast.
			m_SkillList[i].Find("SkillId").GetComponent<UILabel>().text = skillId.ToString();
		}
		// Trackers are re-aimed after the labels are written, so both follow the same ShenTong
		// choice for positive ids.
		InitSkillCoolDownData();

		InitActiveFangAnInfo();
	}

	/// <summary>
	/// Shown only when the skill-plan switch function is open; it displays the active plan's name
	/// and a sprite named "FangAn" plus the one-based plan number, for example plan 0 gives
	/// "FangAn1". Auto combat is reset so it picks up the new plan's skills.
	/// </summary>
	public void InitActiveFangAnInfo()
	{
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.eSub_ChangeShenTong))
		{
			if (!m_FangAnInfo.activeSelf) m_FangAnInfo.SetActive(true);
			m_FangAnInfo.transform.Find("Name").GetComponent<UILabel>().text = GameManager.gameManager.PlayerDataPool.ChangeShenTong[GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId].Name;
			m_FangAnInfo.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "FangAn" + (GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId + 1).ToString();
			m_FangAnInfo.transform.Find("Sprite").GetComponent<UIButton>().normalSprite = "FangAn" + (GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId + 1).ToString();
			m_FangAnInfo.transform.Find("Sprite").GetComponent<UIButton>().hoverSprite = "FangAn" + (GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId + 1).ToString();
			m_FangAnInfo.transform.Find("Sprite").GetComponent<UIButton>().pressedSprite = "FangAn" + (GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId + 1).ToString();
			m_FangAnInfo.transform.Find("Sprite").GetComponent<UIButton>().disabledSprite = "FangAn" + (GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId + 1).ToString();

			if (GameManager.gameManager.IsAutoCombat)
			{
				vMainPlayer.ResetAutoCombat();
			}
		}
		else
		{
			if (m_FangAnInfo.activeSelf) m_FangAnInfo.SetActive(false);
		}
	}

	/// <summary>
	/// Refused during blood awakening. Otherwise cycles the active plan 0, 1, 2 and back to 0,
	/// falling back to plan 0 when the next plan's open bit (eSub_ChangeShenTong1 + next) is unset,
	/// then rebuilds the skills with icon-change particles.
	/// </summary>
	public void OnClickFangAn()
	{
		if (m_bIsBloodAwake)
		{
			MessageTipManager.ShowTips(1718);
		}
		else
		{
			// Example: active plan 2 gives num 3, which wraps to 0; active plan 0 gives 1, which
			// is kept only if its open bit is set.
			int num = GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId + 1;
			if (num == 3)
			{
				num = 0;
			}
			GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
			if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenType.eSub_ChangeShenTong1 + num))
			{
				GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId = num;
			}
			else
			{
				GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId = 0;
			}
			MessageTipManager.ShowTips(1739, GameManager.gameManager.PlayerDataPool.ChangeShenTong[GameManager.gameManager.PlayerDataPool.ActiveChangeShenTongId].Name);
			SetPlayerSkill(true);
		}
	}

	/// <summary>
	/// Redraws the cooldown masks and labels for slots 1 to 4 and the attack cooldown. For each
	/// slot there are three cases: still cooling, just became ready (one-shot completion particles
	/// unless suppressed), and locked or idle (mask hidden). SkillCd[i] is checked against the open
	/// bit of button i + 1.
	/// </summary>
	public void UpdateSkillCoolDown()
	{
		if (vMainPlayer == null)
		{
			return;
		}
		

		// Slots whose tracker was never created are skipped.
		for (int i = 0; i < SkillCd.Length; i++)
		{
			if(SkillCd[i] == null)
			{
				continue;
			}
			// Index 0 to 3 map to bits 140, 42, 43 and 64, the same bits SetPlayerSkill uses for
			// buttons 1 to 4.
			bool isFunctionOpen = true;
			switch (i)
			{
				case 0:
					isFunctionOpen = BitOperator.GetBitFlag(FunctionOpen, 140);
					break;
				case 1:
					isFunctionOpen = BitOperator.GetBitFlag(FunctionOpen, 42);
					break;
				case 2:
					isFunctionOpen = BitOperator.GetBitFlag(FunctionOpen, 43);
					break;
				case 3:
					isFunctionOpen = BitOperator.GetBitFlag(FunctionOpen, 64);
					break;
				case 4:
					isFunctionOpen = BitOperator.GetBitFlag(FunctionOpen, 44);
					break;
			}
			// Reading IsCoolDown here is what refreshes Reat and m_StateChange, so it has to come
			// before both; false means the slot is still cooling.
			if ((isFunctionOpen || m_bIsBloodAwake) && !SkillCd[i].IsCoolDown)
			{
				if (SkillCd[i].LeftTimeStrIsChange())
				{
					UIManager.SetLabel(CoolDownLabels[i], SkillCd[i].m_LastLeftTimeForDisplay.ToString());
				}
				CooldownSprites[i].fillAmount = SkillCd[i].Reat;
				// On the transition into cooling the mask is shown and the 002 particles restart
				// once.
				if (SkillCd[i].m_StateChange)
				{
					SkillCd[i].m_StateChange = false;
					if (!CooldownSprites[i].gameObject.activeSelf) CooldownSprites[i].gameObject.SetActive(true);
					ParticleSystem[] pss = m_SkillEffect002[i];
					for (int j = 0; j < pss.Length; j++)
					{
						pss[j].Stop();
						pss[j].Play();
					}
				}
			}
			else if ((isFunctionOpen || m_bIsBloodAwake) && SkillCd[i].m_StateChange)
			{
				SkillCd[i].m_StateChange = false;
					if (CooldownSprites[i].gameObject.activeSelf) CooldownSprites[i].gameObject.SetActive(false);
					UIManager.SetLabel(CoolDownLabels[i],null);
				// Completion particles are skipped on the very first pass and on the pass right
				// after a skill rebuild, so only a real cooldown ending plays them.
				if (!m_First && !m_IsSetSkill)
				{
					ParticleSystem[] pss = m_SkillEffect003[i];
					for (int j = 0; j < pss.Length; j++)
					{
						pss[j].Stop();
						pss[j].Play();
					}
				}
			}
			else
			{
				// Locked slots outside awakening, and ready slots with no pending change, keep the
				// mask hidden and the label empty.
				if (CooldownSprites[i].gameObject.activeSelf) CooldownSprites[i].gameObject.SetActive(false);
				UIManager.SetLabel(CoolDownLabels[i],null);
			}
		}

		//普通攻击CD
		if(GameManager.gameManager.RunningScene == 1350)
		{
			// The basic attack cooldown mask is shown only in scene 1350 and only for skill ids
			// 2201001 and 2201003; in other scenes it is kept hidden.
			if (m_AtkCoolDown.SkillExId == 2201001 || m_AtkCoolDown.SkillExId == 2201003)
			{
				if (!m_AtkCoolDown.IsCoolDown)
				{
					if (m_AtkCoolDown.LeftTimeStrIsChange())
					{
						UIManager.SetLabel(m_puGongCoolDownLabel, m_AtkCoolDown.m_LastLeftTimeForDisplay.ToString());
					}
					m_puGongCooldownSprite.fillAmount = m_AtkCoolDown.Reat;
					if (m_AtkCoolDown.m_StateChange)
					{
						m_AtkCoolDown.m_StateChange = false;
						if (!m_puGongCooldownSprite.gameObject.activeSelf) m_puGongCooldownSprite.gameObject.SetActive(true);
						ParticleSystem[] pss = m_puGongSkillEffect002;
						for (int j = 0; j < pss.Length; j++)
						{
							pss[j].Stop();
							pss[j].Play();
						}
						
					}
				}
				else if (m_AtkCoolDown.m_StateChange)
				{
					m_AtkCoolDown.m_StateChange = false;
					if (m_puGongCooldownSprite.gameObject.activeSelf) m_puGongCooldownSprite.gameObject.SetActive(false);
					UIManager.SetLabel(m_puGongCoolDownLabel, null);
				}
				else
				{
					if (m_puGongCooldownSprite.gameObject.activeSelf) m_puGongCooldownSprite.gameObject.SetActive(false);
					UIManager.SetLabel(m_puGongCoolDownLabel, null);
				}

			}

		}
		else {
			if (m_puGongCooldownSprite.gameObject.activeSelf) m_puGongCooldownSprite.gameObject.SetActive(false);
			UIManager.SetLabel(m_puGongCoolDownLabel, null);
		}

		

		// Both suppression flags last for a single pass.
		m_First = false;
		m_IsSetSkill = false;
		
	
		// When the attack tracker reports ready with a pending change, the attack effect is shown
		// briefly and hidden by AfterSetFalse.
		if (!m_AtkCoolDown.IsCoolDown)
		{
			if (m_AtkCoolDown.m_StateChange)
			{
				m_AtkCoolDown.m_StateChange = false;
				if (!m_AtkEffect.gameObject.activeSelf) m_AtkEffect.gameObject.SetActive(true);
				AddAndProcessCoroutine(AfterSetFalse());
			}
		}
	}

	/// <summary>
	/// Waits 0.1 seconds and then hides the attack effect again, making a short flash.
	/// </summary>
	IEnumerator AfterSetFalse()
	{
		yield return new WaitForSeconds(0.1f);
		if(m_AtkEffect.gameObject.activeSelf) m_AtkEffect.gameObject.SetActive(false);
	}

	/// <summary>
	/// 当战斗界面播放动画取得哪个技能的特效时留给特效的事件内调用
	/// </summary>
	/// <param name="nIndex">技能索引</param>
	private void GetSkillEffect(int nIndex)
	{
		// Accepts indices 0 to 5 and replays the 003 particles under that slot's effect root if
		// the node exists.
		if (nIndex >= 0 && nIndex <= 5)
		{
			Transform childParTrans = m_SkillEffect[nIndex].transform.Find("WS_UI_hud_skill_003");
			if (childParTrans != null)
			{
				//播放技能开启完毕的特效
				for (int i = 0; i < childParTrans.childCount; i++)
				{
					Transform child = childParTrans.GetChild(i);
					ParticleSystem ps = child.GetComponent<ParticleSystem>();
					if (ps)
					{
						ps.Stop();
						ps.Play();
					}
				}
			}
			//返回处理
			if (nIndex == 4)
			{
				// Index 4 also starts the big-skill guide: it sets the auto combat drug
				// preference, resets auto combat and shows the guide that UpdateFirstBigSkill
				// later times out.
				PlayerPreferenceData.AutoCombatSkillUseDrug = (int)EPlayerPreferenceFlag.AutoCombatSkillUseDrug_100;
				Singleton<ObjManager>.GetInstance().MainPlayer.ResetAutoCombat();
				m_bIsFirstBigSkill = true;
				if (!m_BigSkillYinDao.activeSelf)
				{
					m_BigSkillYinDao.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Shows the star-soul button, greyed with an empty gauge, once the job change level is 5 and
	/// function bit 197 is set; the skill id comes from the player's occupation row and is written
	/// to the SkillId label for later reads.
	/// </summary>
	private void OnOpenStarSoulSkill()
	{
		// Any missing condition returns and leaves the button as it was.
		int processingChangeJobLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
		if (processingChangeJobLevel != 5)
		{
			return;
		}
		byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
		if (!BitOperator.GetBitFlag(functionOpen, 197))
		{
			return;
		}
		int menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
		Tab_OccupationBase instance = DataInstance<Tab_OccupationBase>.Instance.GetDataById(menPai);
		if (instance == null)
		{
			return;
		}
		int starSoulSkillId = instance.StarSoulSkillId;
		Tab_SkillEx instance2 = DataInstance<Tab_SkillEx>.Instance.GetDataById(starSoulSkillId);
		if (instance2 == null)
		{
			return;
		}
		// The star-soul root is moved only when IsFirstGetWarPet is false; otherwise its position
		// stays with the war-pet layout.
		if (!this.WarPetData.IsFirstGetWarPet()) m_StarSoulSkillMoveRoot.transform.localPosition = Vector3.zero;
		if (!m_StarSoulSkill.activeSelf) m_StarSoulSkill.SetActive(true);
		m_StarSoulSkill.transform.Find("SkillId").GetComponent<UILabel>().text = starSoulSkillId.ToString();
		m_StarSoulApSprite.fillAmount = 0f;
		UIManager.SetSkillIcon(m_StarSoulSkillSprite, instance2.Icon, 0);
		m_StarSoulSkillSprite.SetGray();
		if (m_StarSoulSkillEffect.activeSelf) m_StarSoulSkillEffect.SetActive(false);
		Transform transform = m_StarSoulSkill.transform.Find("Lock");
		if (transform != null)
		{
			if(transform.gameObject.activeSelf) transform.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// After learning, re-reads the star-soul skill id from the button label, checks whether the
	/// ZhuanTelvarel list unlocks it, then fills the gauge from current AP and switches the button
	/// between grey and active.
	/// </summary>
	private void OnLearnStarSoulSkill()
	{
		int processingChangeJobLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
		if (processingChangeJobLevel != 5)
		{
			return;
		}
		byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
		if (!BitOperator.GetBitFlag(functionOpen, 197))
		{
			return;
		}
		int num2 = -1;
		// A label that does not parse as an int leaves everything unchanged.
		if (int.TryParse(m_StarSoulSkill.transform.Find("SkillId").GetComponent<UILabel>().text, out num2))
		{
			Tab_SkillEx instance = DataInstance<Tab_SkillEx>.Instance.GetDataById(num2);
			if (instance == null)
			{
				return;
			}
			int menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
			List<SMDZhuanTelvarelUnitData> zhuanTelvarelList = GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanTelvarelList;
			if (zhuanTelvarelList != null)
			{
				// The loop sets the flag false for each non-matching entry and stops on a match,
				// so it ends true only when a matching entry exists. Null entries leave it
				// unchanged.
				for (int j = 0; j < zhuanTelvarelList.Count; j++)
				{
					SMDZhuanTelvarelUnitData sMDZhuanTelvarelUnitData = zhuanTelvarelList[j];
					if (sMDZhuanTelvarelUnitData != null)
					{
						int id = sMDZhuanTelvarelUnitData.Id;
						// The unlocking id is the occupation divided by 10, times 100, plus 1; for
						// example occupation 23 gives 2 * 100 + 1 = 201.
						if (id == menPai / 10 * 100 + 1)
						{
							bHasStarSoulSkill = true;
							break;
						}
						bHasStarSoulSkill = false;
					}
				}
				if (bHasStarSoulSkill)
				{
					int num3 = -1;
					num3 = 0;
					// Finds the first cost entry of type 301; DelNum_List at the same index is the
					// AP cost. Example: types [101, 301] with numbers [0, 500] give a cost of 500.
					while (num3 < instance.DelType_List.Count && instance.DelType_List[num3] != 301)
					{
						num3++;
					}
					if (num3 < instance.DelType_List.Count)
					{
						StarSoulMaxAp = instance.DelNum_List[num3];
					}
					if (StarSoulMaxAp <= 0)
					{
						return;
					}
					// A fill below 1 keeps the button grey with its effect hidden; 1 or more makes
					// it active with the effect shown.
					m_StarSoulApSprite.fillAmount = (float)CurAp / (float)StarSoulMaxAp;
					if (m_StarSoulApSprite.fillAmount >= 0f && m_StarSoulApSprite.fillAmount < 1f)
					{
						m_StarSoulSkillSprite.SetGray();
						if (m_StarSoulSkillEffect.activeSelf)
						{
							m_StarSoulSkillEffect.SetActive(false);
						}
					}
					else
					{
						m_StarSoulSkillSprite.SetNormal();
						if (!m_StarSoulSkillEffect.activeSelf)
						{
							m_StarSoulSkillEffect.SetActive(true);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Full rebuild of the star-soul button, run from OnEnable and on the ZhuanTelvarel reset
	/// event. It first hides the button and shifts its root to (-7, 0, 0); only when every unlock
	/// check passes is the root restored to zero and the button shown, greyed, then filled from
	/// current AP.
	/// </summary>
	private void InitStarSoulSkill()
	{
		if(!this.WarPetData.IsFirstGetWarPet()) m_StarSoulSkillMoveRoot.transform.localPosition = new Vector3(-7, 0, 0);
		if (m_StarSoulSkill.activeSelf) m_StarSoulSkill.SetActive(false);
			
		int processingChangeJobLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
		if (processingChangeJobLevel != 5)
		{
			return;
		}
		byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
		if (!BitOperator.GetBitFlag(functionOpen, 197))
		{
			return;
		}
		int menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
		Tab_OccupationBase instance = DataInstance<Tab_OccupationBase>.Instance.GetDataById(menPai);
		if (instance == null)
		{
			return;
		}
		int starSoulSkillId = instance.StarSoulSkillId;
		Tab_SkillEx instance2 = DataInstance<Tab_SkillEx>.Instance.GetDataById(starSoulSkillId);
		if (instance2 == null)
		{
			return;
		}
		if (!this.WarPetData.IsFirstGetWarPet()) m_StarSoulSkillMoveRoot.transform.localPosition = Vector3.zero;
		m_StarSoulSkill.SetActive(true);
		m_StarSoulSkill.transform.Find("SkillId").GetComponent<UILabel>().text = starSoulSkillId.ToString();
		m_StarSoulApSprite.fillAmount = 0f;
		UIManager.SetSkillIcon(m_StarSoulSkillSprite, instance2.Icon, 0);
		m_StarSoulSkillSprite.SetGray();
		if (m_StarSoulSkillEffect.activeSelf)
		{
			m_StarSoulSkillEffect.SetActive(false);
		}
		Transform transform = m_StarSoulSkill.transform.Find("Lock");
		if (transform != null)
		{
			if (transform.gameObject.activeSelf)
			{
				transform.gameObject.SetActive(false);
			}
		}
		List<SMDZhuanTelvarelUnitData> zhuanTelvarelList = GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanTelvarelList;
		if (zhuanTelvarelList != null)
		{
			for (int i = 0; i < zhuanTelvarelList.Count; i++)
			{
				SMDZhuanTelvarelUnitData sMDZhuanTelvarelUnitData = zhuanTelvarelList[i];
				if (sMDZhuanTelvarelUnitData != null)
				{
					int id = sMDZhuanTelvarelUnitData.Id;
					if (id == menPai / 10 * 100 + 1)
					{
						bHasStarSoulSkill = true;
						break;
					}
					bHasStarSoulSkill = false;
				}
			}
			// An empty list clears the flag explicitly, since the loop above would not run at all.
			if (zhuanTelvarelList.Count == 0)
			{
				bHasStarSoulSkill = false;
			}
			if (bHasStarSoulSkill)
			{
				int num = -1;
				num = 0;
				while (num < instance2.DelType_List.Count && instance2.DelType_List[num] != 301)
				{
					num++;
				}
				if (num < instance2.DelType_List.Count)
				{
					StarSoulMaxAp = instance2.DelNum_List[num];
				}
				if (StarSoulMaxAp <= 0)
				{
					return;
				}
				m_StarSoulApSprite.fillAmount = (float)CurAp / (float)StarSoulMaxAp;
				if (m_StarSoulApSprite.fillAmount >= 0f && m_StarSoulApSprite.fillAmount < 1f)
				{
					m_StarSoulSkillSprite.SetGray();
					if (m_StarSoulSkillEffect.activeSelf)
					{
						m_StarSoulSkillEffect.SetActive(false);
					}
				}
				else
				{
					m_StarSoulSkillSprite.SetNormal();
					if (!m_StarSoulSkillEffect.activeSelf)
					{
						m_StarSoulSkillEffect.SetActive(true);
					}
				}
			}
		}
	}

	/// <summary>
	/// Click handler shared by all six skill buttons. It reads the skill id and slot number from
	/// the button's SkillId and AtkNum labels and checks, in order: function lock, cooldown for
	/// slots 1 to 4, AP for slot 5, and unlock plus AP for slot 6. If all pass, it plays the press
	/// effect and asks the player to cast, also queuing the skill for auto combat when the slot is
	/// not 0.
	/// </summary>
	public void UseSkill(GameObject button)
	{
        if (Utils.IsNewTiShen3() && button.gameObject.name == "Skill0")
        {
            DotUtil.Inst.TishenDot(11019);
        }
		GameManager.gameManager.SoundManager.PlaySoundEffect(22041, 1f);

		Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.GetInstance().MainPlayer;
		if (player == null)
		{
			return;
		}

		int skillId = -1;
		// The SkillId label is written by the slot builders; a non-numeric label makes the click
		// do nothing beyond the sound.
		if (!int.TryParse(button.transform.Find("SkillId").GetComponent<UILabel>().text, out skillId))
			return;
		Transform atkNum = button.transform.Find("AtkNum");
		int nAtkNum = int.Parse(atkNum.GetComponent<UILabel>().text);
		byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
		bool isFunctionOpen = true;
		// Slots 1 to 5 use the same bits as the slot builders, slot 6 the star-soul function bit;
		// slot 0 and unknown numbers count as open.
		switch (nAtkNum)
		{
			case 1:
				isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 140);
				break;
			case 2:
				isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 42);
				break;
			case 3:
				isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 43);
				break;
			case 4:
				isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 64);
				break;
			case 5:
				isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 44);
				break;
			case 6:
				isFunctionOpen = BitOperator.GetBitFlag(functionOpen, (int)EFunctionOpenType.eSub_XingHunSkill);
				break;
		}
		// Outside awakening a locked slot shows a tip here, and the return happens further down
		// after the skill's own tip.
		if (!m_bIsBloodAwake)
		{
			if (!isFunctionOpen)
			{
				MessageTipManager.ShowTips(1662379);
			}
		}
		// For slots 1 to 4, IsCoolDown false means the cooldown is still running, so the click
		// stops with a tip.
		if(nAtkNum > 0 && nAtkNum < 5)
		{
			if (!SkillCd[nAtkNum - 1].IsCoolDown)
			{
				MessageTipManager.ShowTips(1662380);
				return;
			}
		}

		Tab_SkillEx skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
		if (skillEx != null)
		{
			if (skillEx.ShowTipId > 0)
			{
				MessageTipManager.ShowTips(skillEx.ShowTipId);
			}
		}

		// Awakening unlocks every slot for the check below.
		if (m_bIsBloodAwake)
		{
			isFunctionOpen = true;
		}

		if (!isFunctionOpen && nAtkNum >= 1)
		{
			return;
		}

		if (atkNum != null)
		{
			switch (nAtkNum)
			{
				case 0:		//第0个是普通攻击不做任何处理.
					break;
				case 1:
				case 2:
				case 3:
				case 4:
					Transform childParTrans = m_SkillEffect[nAtkNum - 1].transform.Find("WS_UI_hud_skill_001");
					for (int i = 0; i < childParTrans.childCount; i++)
					{
						Transform child = childParTrans.GetChild(i);
						child.GetComponent<ParticleSystem>().Stop();
						child.GetComponent<ParticleSystem>().Play();
					}
					break;
				case 5:
					// Slot 5 needs the AP gauge's fill to be exactly 1; using it also ends the
					// big-skill guide.
					if (ApSprite.fillAmount == 1f)
					{
						Transform transform = ApSprite.transform.parent.Find("EffectRoot");
					
						Transform childParTrans_2 = transform.Find("WS_UI_hud_skill_001");
						for (int i = 0; i < childParTrans_2.childCount; i++)
						{
							Transform child = childParTrans_2.GetChild(i);
							child.GetComponent<ParticleSystem>().Stop();
							child.GetComponent<ParticleSystem>().Play();
						}

					}
					else
					{
						MessageTipManager.ShowTips(1662381);
						return;
					}
					m_bIsFirstBigSkill = false;
					if (m_BigSkillYinDao.activeSelf)
					{
						m_BigSkillYinDao.SetActive(false);
					}
					break;
				case 6:
					// Slot 6 reports the skill name as not learned when the unlock entry is
					// missing, and otherwise needs current AP at or above the star-soul cost.
					if (!bHasStarSoulSkill)
					{
						Tab_SkillEx temp = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
						if (temp == null)
						{
							return;
						}
						MessageTipManager.ShowTips(4333, temp.Name);
						return;
					}
					if (CurAp >= StarSoulMaxAp)
					{
						Transform starSoulEffectRoot = m_StarSoulApSprite.transform.parent.Find("EffectRoot");
					
						Transform childParTrans_3 = starSoulEffectRoot.Find("WS_UI_hud_skill_002");
						for (int i = 0; i < childParTrans_3.childCount; i++)
						{
							Transform child = childParTrans_3.GetChild(i);
							child.GetComponent<ParticleSystem>().Stop();
							child.GetComponent<ParticleSystem>().Play();
						}
					}
					else
					{
						MessageTipManager.ShowTips(1662381);
						return;
					}
					break;
			}
		}

		// Slot 0, the basic attack, is not queued as the next auto combat skill.
		if (nAtkNum > 0)
		{
			player.SetAutoCombatNextSkill(skillId);
		}
		player.UseSkillOpt(skillId, button);
	}

	public void OnAutoCombat()
	{
	}


	/// <summary>
	/// 临时手动的模式形象切换
	/// </summary>
	/// <param name="bActive"></param>
	private void SetTempManualMode(bool bActive)
	{
		// Temporary manual mode hides the On graphic and shows the temp graphic; leaving it
		// reverses both.
		if(m_GoAutoCombatOn.gameObject.activeSelf == bActive) m_GoAutoCombatOn.gameObject.SetActive(!bActive);
		if(m_GoAutoCombatTemp.gameObject.activeSelf != bActive) m_GoAutoCombatTemp.gameObject.SetActive(bActive);
		// The bridge flag follows whatever the On graphic now shows.
		GfxLogicBrige.Instance.IsAutocombat = m_GoAutoCombatOn.activeSelf;
	}

	/// <summary>
	/// Refreshes AP data through ResetAp, then snaps the displayed value to the real one with no
	/// animation and sets the big-skill button grey below a full gauge or active at full.
	/// </summary>
	private void InitAp()
	{
		ResetAp();

		byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
		// Function bit 44 gates the AP gauge; with it unset the fill stays at the 0 that ResetAp
		// wrote.
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 44))
		{
			OldAp = CurAp;//第44位，大招
			ApSprite.fillAmount = (float)CurAp / (float)MaxAp;
		}
		if (ApSprite.fillAmount >= 0f && ApSprite.fillAmount < 1f)
		{
			m_BigSkillSprite.SetGray();
			if (m_BigSkillEffect.activeSelf)
			{
				m_BigSkillEffect.SetActive(false);
			}
		}
		else
		{
			m_BigSkillSprite.SetNormal();
			if (!m_BigSkillEffect.activeSelf)
			{
				m_BigSkillEffect.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Reads current and max AP, sets the animation direction for UpdateAp, and shows the slot 5
	/// mask unless current AP covers the skill's type-301 cost. With function bit 44 unset the
	/// gauge is zeroed and the mask is shown only during awakening.
	/// </summary>
	private void ResetAp()
	{

		byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 44))
		{
			ApSprite.fillAmount = 0f;
			if (GodSkillShadow.activeSelf)
			{
				GodSkillShadow.SetActive(false);
			}
			//屏蔽血脉之力不够特效
			if (m_bIsBloodAwake)
			{
				GodSkillShadow.SetActive(true);
			}

		}
		else
		{
			CurAp = GameManager.gameManager.PlayerDataPool.AttrData.CurAp;
			MaxAp = GameManager.gameManager.PlayerDataPool.AttrData.MaxAp;
			// Rising AP animates at +SpeedRate and falling or unchanged AP at -2 * SpeedRate.
			// Example: OldAp 100, CurAp 300 gives +200 per second, so the gauge takes one second
			// to catch up.
			ApSpeed = (CurAp > OldAp ? 1 : -2) * SpeedRate;
			int skillId = -1;
			// The slot 5 skill id is read from the SkillId label next to the mask.
			if (int.TryParse(GodSkillShadow.transform.parent.Find("SkillId").GetComponent<UILabel>().text, out skillId))
			{
				Tab_SkillEx skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
				if (skillEx != null)
				{
					int delNumIndex = -1;
					delNumIndex = 0;
					while (delNumIndex < skillEx.DelType_List.Count && skillEx.DelType_List[delNumIndex] != 301)
					{
						delNumIndex++;
					}
					if (delNumIndex < skillEx.DelType_List.Count)
					{
						// When AP meets the cost the mask is hidden and the method returns; every
						// other path ends by showing the mask.
						if (CurAp >= skillEx.DelNum_List[delNumIndex])
						{
							if (GodSkillShadow.activeSelf)
							{
								GodSkillShadow.SetActive(false);
							}
							return;
						}
					}
				}
			}
			if (!GodSkillShadow.activeSelf)
			{
				GodSkillShadow.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Moves OldAp toward CurAp at ApSpeed per second, stopping exactly at CurAp, and redraws the
	/// big-skill gauge and, when unlocked, the star-soul gauge from the animated value.
	/// </summary>
	private void UpdateAp()
	{
		// Once the integer part of the displayed value equals CurAp, nothing is redrawn.
		if ((int)OldAp == CurAp)
			return;
		OldAp += ApSpeed * Time.deltaTime;
		// Overshoot is clamped in the direction of travel. Example: OldAp 295, CurAp 300, speed
		// 200, frame 0.05 s gives 305, which is clamped to 300 and the speed set to 0.
		if (ApSpeed > 0)
		{
			if (OldAp > CurAp)
			{
				OldAp = CurAp;
				ApSpeed = 0;
			}
		}
		else 
		{
			if (OldAp < CurAp)
			{
				OldAp = CurAp;
				ApSpeed = 0;
			}	
		}

		// Fill is displayed AP over max AP; 150 of 300 gives 0.5.
		ApSprite.fillAmount = OldAp / MaxAp;
		if (ApSprite.fillAmount >= 0f && ApSprite.fillAmount < 1f)
		{
			m_BigSkillSprite.SetGray();
			if (m_BigSkillEffect.activeSelf)
			{
				m_BigSkillEffect.SetActive(false);
			}
		}
		else
		{
			m_BigSkillSprite.SetNormal();
			if (!m_BigSkillEffect.activeSelf)
			{
				m_BigSkillEffect.SetActive(true);
			}
		}

		// The star-soul gauge uses the same animated AP against its own cost, and only once the
		// skill is unlocked and the cost is known.
		if (!bHasStarSoulSkill)
		{
			return;
		}
		if (StarSoulMaxAp <= 0)
		{
			return;
		}
		m_StarSoulApSprite.fillAmount = OldAp / StarSoulMaxAp;
		if (m_StarSoulApSprite.fillAmount >= 0f && m_StarSoulApSprite.fillAmount < 1f)
		{
			if (!m_StarSoulSkillSprite.IsGray)
			{
				m_StarSoulSkillSprite.SetGray();
			}
			if (m_StarSoulSkillEffect.activeSelf)
			{
				m_StarSoulSkillEffect.SetActive(false);
			}
		}
		else
		{
			if (m_StarSoulSkillSprite.IsGray)
			{
				m_StarSoulSkillSprite.SetNormal();
			}
			if (!m_StarSoulSkillEffect.activeSelf)
			{
				m_StarSoulSkillEffect.SetActive(true);
			}
		}
	}

	private int GetByteOfSkillSymbol(int i)
	{
		int num = 0;
		switch (i)
		{
			case 0:
				num = m_SkillSymbolNum % 10;
				break;
			case 1:
				num = m_SkillSymbolNum % 100 / 10;
				break;
			case 2:
				num = m_SkillSymbolNum % 1000 / 100;
				break;
			case 3:
				num = m_SkillSymbolNum % 10000 / 1000;
				break;
			case 4:
				num = m_SkillSymbolNum % 100000 / 10000;
				break;
			case 5:
				num = m_SkillSymbolNum / 100000;
				break;
			default:
				num = 1;
				break;
		}
		return num;
	}


	/// <summary>
	/// Asks to mount when the player has no mount id below zero... more exactly, passes true when
	/// MountID is negative, meaning no mount is active, and false otherwise.
	/// </summary>
	public void OnClickRide()
	{
		vMainPlayer.AskRideMount((vMainPlayer.MountID < 0));
	}

	/// <summary>
	/// Runs checks in order before sending the activation request: JinYong overlays active, scene
	/// disallows awakening, scene 52 realm level, awakening cooldown, death, missing awakening row,
	/// cooldown data not out of CD, flying, team ship, big skill used within 4 seconds, and a skill
	/// in progress in scene 111 or a destiny scene.
	/// </summary>
	public void OnActiveBloodAwakenBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22041, 1f);
		// Clicks are ignored entirely while JinYong overlays are active, after the sound has
		// played.
		if (m_IsUpdateJinYong)
			return;
		Tab_SceneClass sceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
		// Scenes without a Tab_SceneClass row are treated as allowing awakening.
		if (sceneClass != null && !sceneClass.CanBloodAwake)
		{
			MessageTipManager.ShowTips(1662382);
		}
		else
		{
			// Scene 52 also requires realm big level 2 or higher.
			if (sceneClass != null && sceneClass.SceneID == 52) //上孤岛中层
			{
				if ((int)GameManager.gameManager.PlayerDataPool.RealmData.BigLevel < 2)
				{
					MessageTipManager.ShowTips(8504);
					return;
				}
			}
			// Remaining cooldown in whole seconds, rounded down. Example: 100000 ms total and
			// 99500 elapsed give 0, so this check passes and WhetherOutCd decides.
			int allTime = CdData.GetCdTime(m_BloodAwakeCdId);
			int elapsedTime = CdData.GetCdTimeElapsed(m_BloodAwakeCdId);
			int leftTime = (allTime - elapsedTime) / 1000;
			if (leftTime > 0)
			{
				MessageTipManager.ShowTips(1662380);
			}
			else
			{
				if (vMainPlayer.IsDie())
				{
					return;
				}
				Tab_BloodPossessed bpData =
					DataInstance<Tab_BloodPossessed>.Instance.GetDataById(m_BloodAwakeId);
				if (bpData == null)
				{
					MessageTipManager.ShowTips(3416);
					return;
				}
				if(!CdData.WhetherOutCd(m_BloodAwakeCdId))
					return;
				if (vMainPlayer.IsFlying)
				{
					MessageTipManager.ShowTips(3429);
				}
				else if (vMainPlayer.IsInTeamShip())
				{
					MessageTipManager.ShowTips(3430);
				}
				else if ((Time.time - GameManager.gameManager.PlayerDataPool.BigSkillTime) < 4f)
				{
					MessageTipManager.ShowTips(14002001);
				}
				else
				{
					CEventManager.Instance.FireEvent(EEventType.Event_CloseBloodTips);			// 关闭血脉Tips
					Obj_MainPlayer skillUser = Singleton<ObjManager>.Instance.MainPlayer;
					// A skill still in progress blocks awakening only in scene 111 or a destiny
					// copy scene.
					if (skillUser.IsSkillProgressing)
					{
						int runningScene = GameManager.gameManager.RunningScene;
						if (runningScene == 111 || GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(runningScene))
						{
							MessageTipManager.ShowTips(3441);
							return;
						}
					}
					CG_ActiveBloodAwaken_Ask cg_ActiveBloodAwaken_Ask = new CG_ActiveBloodAwaken_Ask();
					NetworkSystem.Instance.SendMessage(cg_ActiveBloodAwaken_Ask);
				}
			}
		}
	}

	/// <summary>
	/// While awakened, drives the button with the fraction of the awakening left; otherwise drives
	/// it with the fraction of the cooldown elapsed and writes an m:ss countdown.
	/// </summary>
	private void UpdateBloodAwaken()
	{
		if (m_BloodAwakeCdId < 0)
		{
			return;
		}
		if (m_bIsBloodAwake)
		{
			// m_lBloodAwakeStartTime holds the end time, so this is the seconds left. Example:
			// 5000 ms left of a 20000 ms duration gives 5 / 20 = 0.25.
			float reat = (m_lBloodAwakeStartTime - ServerTimeHelper.CurServerTime) / 1000f;
			BloodAwakeCDLabel.text = string.Empty;
			// The duration is divided by 1000 as an integer first, so partial seconds of the
			// duration are dropped.
			m_bloodAwakeBtn.UpdateBloodAwaken((float)reat / (float)(m_BloodAwakeData.DurationTime/1000), true);
		}
		else
		{
			// A timer with zero length leaves the fill at 1 and the label empty.
			int allTime = CdData.GetCdTime(m_BloodAwakeCdId);
			float num = 1f;
			BloodAwakeCDLabel.text = string.Empty;
			if (allTime > 0)
			{
				int elapsedTime = CdData.GetCdTimeElapsed(m_BloodAwakeCdId);
				// Example: 100000 ms total with 25000 elapsed gives a fill of 0.25 and 75 seconds
				// left, shown as "1:15".
				num = Mathf.Clamp01((float)elapsedTime / (float)allTime);
				// Less than one whole second left shows no text.
				int num3 = (allTime - elapsedTime) / 1000;
				if (num3 >= 1)
				{
					BloodAwakeCDLabel.text = GetFormatTime(num3);
				}
				else
				{
					BloodAwakeCDLabel.text = string.Empty;
				}
			}
			m_bloodAwakeBtn.UpdateBloodAwaken(num, false);
		}
	}

	/// <summary>
	/// Formats seconds as minutes:seconds with two-digit seconds: 75 gives "1:15", 5 gives "0:05",
	/// 600 gives "10:00". The pooled StringBuilder is returned to MyStrBuilder only after ToString
	/// has copied the text.
	/// </summary>
	private string GetFormatTime(int nTime)
	{
		StringBuilder stringBuilder = MyStrBuilder.Get();
		string result;
		// Under a minute takes the else branch and writes a literal 0 for the minutes.
		if (nTime / 60 > 0)
		{
			int num = nTime / 60;
			int num2 = nTime % 60;
			stringBuilder.Append(num);
			stringBuilder.Append(":");
			if (num2 < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(num2);
		}
		else
		{
			int num3 = nTime % 60;
			stringBuilder.Append(0);
			stringBuilder.Append(":");
			if (num3 < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(num3);
		}
		result = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		return result;
	}

	/// <summary>
	/// Resolves the active awakening row from the destiny manager and picks its cooldown timer id,
	/// then redraws at once. With no row both ids stay -1 and UpdateBloodAwaken returns early on
	/// later frames.
	/// </summary>
	private void SetBloodAwaken()
	{
		m_BloodAwakeId = -1;
		m_BloodAwakeCdId = -1;
		// The row id comes from the destiny manager's current choice.
		int id = GameManager.gameManager.TheDestinyManager.GetActiveBloodAwakenId();
		m_BloodAwakeData = DataInstance<Tab_BloodPossessed>.Instance.GetDataById(id);
		if (m_BloodAwakeData != null)
		{
			m_BloodAwakeId = m_BloodAwakeData.ID;
			var dg = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel;
			// A player with ChangeJobLevel above 0 using awakening id 1 uses cooldown timer 10010
			// instead of the table's.
			if (dg>0 && m_BloodAwakeId == 1)
			{
				//修改为100秒cd
				m_BloodAwakeCdId = 10010;
			}
			else
			{
				m_BloodAwakeCdId = m_BloodAwakeData.CoolDownTimeID;
			}
		}
		BloodAwakeCDLabel.text = string.Empty;
		UpdateBloodAwaken();
	}

	/// <summary>
	/// Reapplies the timer-10010 override when the cooldown event fires; other cases keep the
	/// current cooldown id.
	/// </summary>
	private void SetBloodCD()
	{
		var dg = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel;
		if (dg > 0 && m_BloodAwakeId == 1)
		{
			//修改为100秒cd
			m_BloodAwakeCdId = 10010;
		}
	}


	/// <summary>
	/// Starts a camera shake, asks the player to switch target, and plays the click sound; the
	/// switch is skipped when there is no player.
	/// </summary>
	public void SwitchTarget()
	{
		CameraLogic.Instance.BeginShakeCamera();
		Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
		if (player != null)
		{
			player.SwitchTarget();
		
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
	}

	/// <summary>
	/// The ride button is only ever shown here, never hidden.
	/// </summary>
	public void UpdateMainUIRideBtnState()
	{
		if(!m_RideBtn.activeSelf)m_RideBtn.SetActive(true);
	}

	/// <summary>
	/// Like the other Show* handlers below, this only turns its widgets on, and only if they are
	/// off.
	/// </summary>
	public void ShowAutoCombatBtn()
	{
		if(!m_AutoCombatBtn.activeSelf)
			m_AutoCombatBtn.SetActive(true);
	}

	public void ShowHpAndSelectTargetBtn()
	{
		if(!m_AddHpBtn.activeSelf)m_AddHpBtn.SetActive(true);
		if(!m_SelectTargetBtn.activeSelf)m_SelectTargetBtn.SetActive(true);
	}

	public void ShowAttackBtn()
	{
		if(!m_AttackBtn.activeSelf)m_AttackBtn.SetActive(true);
	}

	public void ShowSkillBtn()
	{
		if(!m_SkillBtn.activeSelf)m_SkillBtn.SetActive(true);
	}

	public void ShowBloodBtn()
	{
		if(!m_BloodBtn.activeSelf)m_BloodBtn.SetActive(true);
	}

	/// <summary>
	/// Records the awakening state on this bar and the player. Entering loads the awakening model's
	/// six skills into the buttons and its skills 1 to 4 into the cooldown trackers. Leaving
	/// restores the normal skills and blanks every cooldown mask.
	/// </summary>
	private void ResetBloodAwakeSkill(bool bActive)
	{
		m_bIsBloodAwake = bActive;
		Singleton<ObjManager>.Instance.MainPlayer.IsBloodAwake = bActive;
		// On leaving, the slots are rebuilt first and then every mask and label is cleared, so no
		// stale awakened cooldown shows.
		if (!bActive)
		{
			SetPlayerSkill(false);
			for (int i = 0; i < SkillCd.Length; i++)
			{
				bool isFunctionOpen = true;
				switch (i)
				{
					case 0:
						isFunctionOpen = BitOperator.GetBitFlag(FunctionOpen, 140);
						break;
					case 1:
						isFunctionOpen = BitOperator.GetBitFlag(FunctionOpen, 42);
						break;
					case 2:
						isFunctionOpen = BitOperator.GetBitFlag(FunctionOpen, 43);
						break;
					case 3:
						isFunctionOpen = BitOperator.GetBitFlag(FunctionOpen, 64);
						break;
					case 4:
						isFunctionOpen = BitOperator.GetBitFlag(FunctionOpen, 44);
						break;
				}
				if (CooldownSprites[i].gameObject.activeSelf) CooldownSprites[i].gameObject.SetActive(false);
				UIManager.SetLabel(CoolDownLabels[i], "");
			}
		}
		else
		{
			// The end time is now plus the duration of the row chosen by SetBloodAwaken;
			// UpdateBloodAwaken counts down against it.
			m_lBloodAwakeStartTime = ServerTimeHelper.CurServerTime + m_BloodAwakeData.DurationTime;
			Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
			if (player == null)
			{
				return;
			}
			Tab_BloodPossessed bpData = DataInstance<Tab_BloodPossessed>.Instance.GetDataById(player.BloodAwakenId);
			if (bpData == null)
			{
				return;
			}
			// The model row is chosen by occupation: occupation 23 gives index 23 / 10 - 1 = 1 in
			// JobModelIDList.
			Tab_BloodPossessedModel bpmData = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(bpData.JobModelIDList[player.MenPai / 10 - 1]);
			if (bpmData != null)
			{
				m_IsSetSkill = true;

				Tab_SkillEx skillEx = null;

				int skillId = -1;
				Transform sIcon = null;
				UISprite sprite = null;
				for (int i = 0; i < m_SkillList.Count; i++)
				{
					// SkillIDList must hold at least six entries, one per button.
					skillId = bpmData.SkillIDList[i];
					skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
					if (skillEx == null)
						continue;
					sIcon = m_SkillList[i].Find("SkillIcon");
					if (sIcon != null)
					{
						sprite = sIcon.GetComponent<UISprite>();

						if (i == 0)
							UIManager.SetSkillIcon(sprite, skillEx.Icon + "_Big", 0);
						else
							UIManager.SetSkillIcon(sprite, skillEx.Icon, 0);
					}

					if (i >= 1)
					{
						// While awakened, slots 1 to 4 are unlocked and slot 5 follows function
						// bit 64.
						if (i == 5)
						{
							bool isReishiSkillOpen;
							isReishiSkillOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 64);
							if (isReishiSkillOpen)
							{
								if (!m_SkillList[i].Find("SkillIcon").gameObject.activeSelf)
								{
									m_SkillList[i].Find("SkillIcon").gameObject.SetActive(true);
								}
								if (m_SkillList[i].Find("Lock").gameObject.activeSelf)
								{
									m_SkillList[i].Find("Lock").gameObject.SetActive(false);
								}
							}
							else
							{
								if (m_SkillList[i].Find("SkillIcon").gameObject.activeSelf)
								{
									m_SkillList[i].Find("SkillIcon").gameObject.SetActive(false);
								}
								if (!m_SkillList[i].Find("Lock").gameObject.activeSelf)
								{
									m_SkillList[i].Find("Lock").gameObject.SetActive(true);
								}
							}
						}
						else
						{
							if (!m_SkillList[i].Find("SkillIcon").gameObject.activeSelf)
							{
								m_SkillList[i].Find("SkillIcon").gameObject.SetActive(true);
							}
							if (m_SkillList[i].Find("Lock").gameObject.activeSelf)
							{
								m_SkillList[i].Find("Lock").gameObject.SetActive(false);
							}
						}
					}

					sIcon = m_SkillList[i].Find("SkillName");
					if (sIcon != null)
					{
						sIcon.gameObject.SetActive(false);
					}
					sIcon = m_SkillList[i].Find("LevelProgressBarBg");
					if (sIcon != null)
					{
						sIcon.gameObject.SetActive(false);
					}
					sIcon = m_SkillList[i].Find("FakeSkillLock");
					if (sIcon != null)
					{
						sIcon.gameObject.SetActive(false);
					}
					m_SkillList[i].Find("SkillId").GetComponent<UILabel>().text = skillId.ToString();
				}

				// Trackers follow SkillIDList[1] to [4], matching buttons 1 to 4.
				for (int i = 0; i < SkillCd.Length; i++)
				{
					skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(bpmData.SkillIDList[i + 1]);
					if (skillEx == null)
						continue;
					if (SkillCd[i] == null)
					{
						SkillCd[i] = new SkillCooldown(skillEx.SkillExID);
					}
					else
					{
						SkillCd[i].Init(skillEx.SkillExID);
					}
				}
				// AP is refreshed last so the slot 5 mask is judged against the awakened skill's
				// cost.
				InitAp();
			}
		}
	}

	/// <summary>
	/// The cross-server skill update event simply rebuilds the slots without particles, which sends
	/// a transformed player into ResetBianShenSkill.
	/// </summary>
	void OnBianShenResetSkill()
	{
		SetPlayerSkill(false);
	}

	/// <summary>
	/// Rebuilds the buttons for a transformed player, using raw MenPaiSkills with no ShenTong
	/// replacement and showing each skill's name. Buttons with no skill show a lock whose first
	/// child is hidden. The special buttons are hidden and the trackers re-aimed at
	/// MenPaiSkills[1..4].
	/// </summary>
	void ResetBianShenSkill()
	{
		if (vMainPlayer == null)
		{
			return;
		}
		Tab_Vehicle bpData = DataInstance<Tab_Vehicle>.Instance.GetDataById(vMainPlayer.BianShenId);
		if (bpData == null)
		{
			return;
		}
		Tab_RoleBaseAttr roleTab = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(bpData.RoleBaseId);
		if (roleTab == null)
		{
			return;
		}
		m_IsSetSkill = true;
		Tab_SkillEx skillEx = null;
		int skillId = -1;
		Transform sIcon = null;
		GrayUISprite sprite = null;
		float initHpCount;
		
		// Buttons past the end of MenPaiSkills get id -1, which has no table row and so takes the
		// empty-slot branch.
		for (int i = 0; i < m_SkillList.Count; i++)
		{
			skillId = -1;
			// MenPaiSkills is indexed directly here, with no ShenTong substitution.
			if (i < GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count)
			{
				skillId = GameManager.gameManager.PlayerDataPool.MenPaiSkills[i];
			}

			skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
			if (skillEx != null)
			{
				sIcon = m_SkillList[i].Find("SkillIcon");
				if (sIcon != null)
				{
					sprite = sIcon.GetComponent<GrayUISprite>();
					UIManager.SetSkillIcon(sprite, skillEx.Icon, 0);

				}
				sIcon = m_SkillList[i].Find("SkillIcon");
				if (sIcon != null)
				{
					sIcon.gameObject.SetActive(true);
				}
				sIcon = m_SkillList[i].Find("Lock");
				if(sIcon != null)
				{
					sIcon.gameObject.SetActive(false);
				}

				sIcon = m_SkillList[i].Find("SkillName");
				if (sIcon != null)
				{
					sIcon.gameObject.SetActive(true);
					sIcon.GetComponent<UILabel>().text = skillEx.Name;

				}

				sIcon = m_SkillList[i].Find("LevelProgressBarBg");
				if (sIcon != null)
				{
					// Skill 2202005 shows a progress bar whose fill is set by the highest of
					// 2202002, 2202003 and 2202004 the player has: 0.333, 0.666 or 1; later checks
					// overwrite earlier ones, and with none the fill is 0.
					if (skillId == 2202005)
					{
						sIcon.gameObject.SetActive(true);
						//按照范围取得百分比
						initHpCount = 0;
						if(GameManager.gameManager.PlayerDataPool.MenPaiSkills.Contains(2202002))
						{
							initHpCount = 0.333f;
						}
						if (GameManager.gameManager.PlayerDataPool.MenPaiSkills.Contains(2202003))
						{
							initHpCount = 0.666f;
						}
						if (GameManager.gameManager.PlayerDataPool.MenPaiSkills.Contains(2202004))
						{
							initHpCount = 1f;
						}
						sIcon.GetChild(0).GetComponent<UISprite>().fillAmount = initHpCount;
						
					}
					else
					{
						sIcon.gameObject.SetActive(false);
					}
					
				}
				sIcon = m_SkillList[i].Find("FakeSkillLock");
				if (sIcon != null)
				{
					// Skills 2202007 to 2202009 show the FakeSkillLock overlay; all others hide
					// it.
					switch (skillId)
					{
						case 2202007:
						case 2202008:
						case 2202009:
							sIcon.gameObject.SetActive(true);
							break;
						default:
							sIcon.gameObject.SetActive(false);
							break;
					}
				}
			}
			else
			{
				sIcon = m_SkillList[i].Find("SkillIcon");
				if (sIcon != null)
				{
					sIcon.gameObject.SetActive(false);
				}
				sIcon = m_SkillList[i].Find("Lock");
				if (sIcon != null)
				{
					sIcon.gameObject.SetActive(true);
					// An empty slot's lock is shown with its first child turned off.
					sIcon.GetChild(0).gameObject.SetActive(false);
				}
				sIcon = m_SkillList[i].Find("SkillName");
				if (sIcon != null)
				{
					sIcon.gameObject.SetActive(false);
				}
				sIcon = m_SkillList[i].Find("LevelProgressBarBg");
				if (sIcon != null)
				{
					sIcon.gameObject.SetActive(false);
				}
				sIcon = m_SkillList[i].Find("FakeSkillLock");
				if (sIcon != null)
				{
					sIcon.gameObject.SetActive(false);
				}
			}
			
			m_SkillList[i].Find("SkillId").GetComponent<UILabel>().text = skillId.ToString();
		}

		// The auto combat, slot 5, blood and war-pet buttons are hidden while transformed.
		SetSpecialSkill(false);

		skillEx = null;
		// Same tracker rules as InitSkillCoolDownData, but with no ShenTong replacement.
		for (int i = 0; i < SkillCd.Length; i++)
		{
			if(i + 1 >= GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count)
				break;
			skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.MenPaiSkills[i + 1]);
			if (skillEx == null)
				continue;
			if (SkillCd[i] == null)
			{
				SkillCd[i] = new SkillCooldown(skillEx.SkillExID);
			}
			else
			{
				SkillCd[i].Init(skillEx.SkillExID);
			}
		}
		// The attack tracker is rebuilt and the function-open reference refreshed, as in
		// InitSkillCoolDownData.
		m_AtkCoolDown = new SkillCooldown(GameManager.gameManager.PlayerDataPool.MenPaiSkills[0]);
		FunctionOpen = GameManager.gameManager.PlayerDataPool.m_FunctionOpen;
	}

	/// <summary>
	/// Shows or hides the buttons not available while transformed. The blood button is touched only
	/// when function bit 60 is set, and the war-pet button only when IsFirstGetWarPet is false, so
	/// otherwise they keep their current state.
	/// </summary>
	private void SetSpecialSkill(bool bActive)
	{
		m_GoAutoCombat.SetActive(bActive);
		m_SkillList[5].gameObject.SetActive(bActive);


		// With bit 60 unset, SetPlayerSkill does not turn the blood button on here.
		bool isBloodOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 60);
		if (isBloodOpen)
		{
			m_BloodBtn.SetActive(bActive);
		}


		if(!this.WarPetData.IsFirstGetWarPet()) 
		{
			m_WarPetSkill.SetActive(bActive);
		}
	}


	private void ShowHpUsed()
	{
	}

	/// <summary>
	/// One button toggles three states: stops an active auto search, otherwise leaves auto combat
	/// when it is on, otherwise enters it. The temp-mode graphic is cleared whenever something is
	/// stopped.
	/// </summary>
	public void OnAutoCombatClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (GameManager.gameManager.AutoSearch.IsAutoSearching)
		{
			if (m_GoAutoCombatTemp.activeSelf)
			{
				m_GoAutoCombatTemp.SetActive(false);
			}
			GameManager.gameManager.AutoSearch.Stop();
		}
		else
		{
			if (GameManager.gameManager.IsAutoCombat)
			{
				if (m_GoAutoCombatTemp.activeSelf)
				{
					m_GoAutoCombatTemp.SetActive(false);
				}
				Singleton<ObjManager>.Instance.MainPlayer.LeaveAutoCombat();
			}
			else
			{
				Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
			}
		}
	}

	/// <summary>
	/// The button shows On when either auto search or auto combat is active and Off otherwise, and
	/// any temp-mode graphic is cleared.
	/// </summary>
	public void UpdateAutoCombatBtn()
	{
		bool bIsAutoCombat = GameManager.gameManager.AutoSearch.IsAutoSearching || GameManager.gameManager.IsAutoCombat;
		if(m_GoAutoCombatOff.activeSelf == bIsAutoCombat) m_GoAutoCombatOff.SetActive(!bIsAutoCombat);
		if(m_GoAutoCombatOn.activeSelf != bIsAutoCombat) m_GoAutoCombatOn.SetActive(bIsAutoCombat);

		// The bridge flag is derived from the On graphic, the same as in SetTempManualMode.
		GfxLogicBrige.Instance.IsAutocombat = m_GoAutoCombatOn.activeSelf;

		if (m_GoAutoCombatTemp.activeSelf)
		{
			m_GoAutoCombatTemp.SetActive(false);
		}
	}


	/// <summary>
	/// Both the ladder and ChiJi UI events are forwarded to the awakening button.
	/// </summary>
	private void ShowLadderMainUI()
	{
		m_bloodAwakeBtn.ShowLadderMainUI();
	}

	/// <summary>
	/// Asks the awakening button to apply the effect state first. When it reports the effect as not
	/// hidden, the slot 5 and star-soul effect roots are shown if bIsShow is true or the copy scene
	/// UI is up, and hidden otherwise.
	/// </summary>
	private void ControlEffect(bool bIsShow)
	{
		bool isEffectHide = m_bloodAwakeBtn.ControlEffect(bIsShow);
		if (!isEffectHide)
		{
			bool isShow = bIsShow || GameManager.gameManager.PlayerDataPool.IsCopySceneUI;
			m_SkillEffect[4].SetActive(isShow);
			m_StarSoulEffectRoot.SetActive(isShow);
		}
	}

	/// <summary>
	/// Only roots that are inactive are set, so bOpen true turns them on, and bOpen false leaves
	/// every root as it was.
	/// </summary>
	public void OpenSkillEffectRoot(bool bOpen)
	{
		if (m_SkillEffect.Count > 0)
		{
			for (int i = 0; i < m_SkillEffect.Count; i++)
			{
				if(!m_SkillEffect[i].activeSelf) m_SkillEffect[i].SetActive(bOpen);
			}
		}
		if(!m_StarSoulEffectRoot.activeSelf) m_StarSoulEffectRoot.SetActive(bOpen);

	}

	/// <summary>
	/// A new focus target clears the highlight on the focused-player button.
	/// </summary>
	private void OnFocusTargetChange()
	{
		if(m_FocusSelect.gameObject.activeSelf) m_FocusSelect.gameObject.SetActive(false);
		
	}
	/// <summary>
	/// Scenes 55 and 1350 keep the focused-player button hidden whatever is requested.
	/// </summary>
	public void ShowFocusOtherPlayer(bool show)
	{
		if(GameManager.gameManager.RunningScene == 55 || GameManager.gameManager.RunningScene == 1350)
		{
			if(m_FocusOtherPlayer.activeSelf) m_FocusOtherPlayer.SetActive(false);
			return;
		}

		if(m_FocusOtherPlayer.activeSelf != show) m_FocusOtherPlayer.SetActive(show);

		if(m_FocusSelect.gameObject.activeSelf) m_FocusSelect.gameObject.SetActive(false);

		if (m_FocusOtherPlayer.activeSelf)
		{
			UpdateFocusOtherPlayer();
		}
		else
		{
			// Hiding replaces the focused player with a new empty object, so later reads of
			// FocusOtherPlayer find an object rather than null.
			GameManager.gameManager.PlayerDataPool.FocusOtherPlayer = new Games.LogicObj.Obj_OtherPlayer();
		}
	}

	/// <summary>
	/// Redraws the head icon from the focused player's MenPai and Sex; it runs every frame while
	/// the button is visible.
	/// </summary>
	public void UpdateFocusOtherPlayer()
	{
		if (m_FocusOtherPlayer.activeSelf)
		{
			Games.LogicObj.Obj_OtherPlayer obj = GameManager.gameManager.PlayerDataPool.FocusOtherPlayer;
			GameManager.Instance.SetHeadIcon(m_FocusOtherPlayerHeadIcon, obj.MenPai, obj.Sex);	
		}
	}

	/// <summary>
	/// Outside scene 55 it highlights the button and selects the focused player as target when that
	/// player still has a game object; in scene 55 it only clears the highlight.
	/// </summary>
	public void OnClickFocusOtherPlayerBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (GameManager.gameManager.RunningScene == 55)
		{
			if(m_FocusSelect.gameObject.activeSelf) m_FocusSelect.gameObject.SetActive(false);
		}
		else
		{
			if(!m_FocusSelect.gameObject.activeSelf) m_FocusSelect.gameObject.SetActive(true);
			if (GameManager.gameManager.PlayerDataPool.FocusOtherPlayer.gameObject != null)
			{
				Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(GameManager.gameManager.PlayerDataPool.FocusOtherPlayer, true);
			}
		}

	}

	/// <summary>
	/// Shown only in the new-rookie copy scene, where two hints use 15-second timers: one starts
	/// when the awakening cooldown has no time left, the other when the big-skill effect is
	/// showing. Either timer resets to 0 when its condition ends.
	/// </summary>
	public void UpdateExpCSHint()
	{
		if (GameManager.gameManager.PlayerDataPool.CopySceneId == (int)Games.GlobeDefine.CopyType.eCopyType_New_Rookie)
		{
			if (!m_ExpCSHint.activeSelf) m_ExpCSHint.SetActive(true);
			// GetCdTimeLeft zero or below means the awakening is ready.
			if (CdData.GetCdTimeLeft(m_BloodAwakeCdId) <= 0)
			{
				if (m_TransferHintTime == 0)
				{
					m_TransferHintTime = Time.time;
				}
				else if (Time.time - m_TransferHintTime >= m_WaitTime)
				{
					if (!m_TransferHint.activeSelf)
					{
						m_TransferHint.SetActive(false);
					}
					else
					{
						m_TransferHint.SetActive(false);
					}
				}
			}
			else
			{
				if (m_TransferHint.activeSelf) m_TransferHint.SetActive(false);
				m_TransferHintTime = 0;
			}

			// The big-skill effect is active exactly when the AP gauge is full, so the ultra hint
			// appears after 15 seconds at full AP with the skill unused.
			if (m_BigSkillEffect.activeSelf)
			{
				if (m_UltraHintTime == 0)
				{
					m_UltraHintTime = Time.time;
				}
				else if (Time.time - m_UltraHintTime >= m_WaitTime)
				{
					if (!m_UltraHint.activeSelf) m_UltraHint.SetActive(true);
				}
			}
			else
			{
				if (m_UltraHint.activeSelf) m_UltraHint.SetActive(false);
				m_UltraHintTime = 0;
			}
		}
		else
		{
			if (m_ExpCSHint.activeSelf) m_ExpCSHint.SetActive(false);
		}
	}

	/// <summary>
	/// Opens the bag after caching the tab argument 1 for it, then records the click.
	/// </summary>
	private void OnBagBtnClick()
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.UIBag, 1);
		UIManager.ShowUI(UIInfo.UIBag);
        DotUtil.Inst.Dot(10531);
	}

	/// <summary>
	/// Records the click, then in the normal world asks the server to sync friends, opens the
	/// friend UI, and fires the recent-list sync once it is shown; the red point is refreshed at
	/// the end.
	/// </summary>
	private void OpenFriendUI()
	{
        DotUtil.Inst.Dot(10532);
        if (Utils.IsInOtherWorld(true))
        {
            return;
        }
		CG_SyncFriends packet = new CG_SyncFriends();
		NetworkSystem.Instance.SendMessage(packet);
		UIManager.ShowUI(UIInfo.FriendUI, (bool bSucc, object[] vParam) => {
			CEventManager.Instance.FireEvent(EEventType.Event_SyncRecnetList);
		});
		SetRedPointActive();
	}

	/// <summary>
	/// The red point is shown when any friend has unread messages and hidden otherwise.
	/// </summary>
	private void SetRedPointActive()
	{
		if (m_FriendRedPoint == null) return;
		var _count = GameManager.gameManager.FriendManager.NoReadCountDict.Count;
		if (_count > 0)
		{
			if (_count > 99)
			{
				_count = 99;
			}
			if (!m_FriendRedPoint.activeSelf)
			{
				m_FriendRedPoint.SetActive(true);
			}
		}
		else
		{
			if (m_FriendRedPoint.activeSelf)
			{
				m_FriendRedPoint.SetActive(false);
			}

		}
	}

	/// <summary>
	/// Tracks one JinYong limit state at a time. The current state is first refreshed if still
	/// active; then, unless the state is DongFangBuBai, the five states are checked in a fixed
	/// order and the first active one is offered. GetJinYongEndTime adopts only a later end time,
	/// so the longest-lasting state is shown. Drawing is turned on at the end.
	/// </summary>
	private void OnUpdateJinYongData()
	{
		// Refreshing the current state picks up an extended end time.
		if (m_JinYongState == ELimitState.JinYong_JueJie)
		{
			bool is_jue_jie = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_JueJie);
			if (is_jue_jie)
			{
				GetJinYongEndTime((int)ELimitState.JinYong_JueJie);
			}
		}
		else if (m_JinYongState == ELimitState.JinYong)
		{
			bool is_jin_yong = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong);
			if (is_jin_yong)
			{
				GetJinYongEndTime((int)ELimitState.JinYong);
			}
		}
		else if (m_JinYongState == ELimitState.JinYong_AnDuCangChen)
		{
			bool is_qiao_qian = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_AnDuCangChen);
			if (is_qiao_qian)
			{
				GetJinYongEndTime((int)ELimitState.JinYong_AnDuCangChen);
			}
		}
		else if (m_JinYongState == ELimitState.JinYong_YeJianDaoDi)
		{
			bool is_ye_jian = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_YeJianDaoDi);
			if (is_ye_jian)
			{
				GetJinYongEndTime((int)ELimitState.JinYong_YeJianDaoDi);
			}
		}

		// This check is separate from the chain above, so after refreshing any other state the
		// priority scan below still runs.
		if (m_JinYongState == ELimitState.JinYong_DongFangBuBai)
		{
			bool is_qiao_qian = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_DongFangBuBai);
			if (is_qiao_qian)
			{
				GetJinYongEndTime((int)ELimitState.JinYong_DongFangBuBai);
			}
		}
		else
		{
			// Priority order for the scan is JinYong, AnDuCangChen, JueJie, DongFangBuBai,
			// YeJianDaoDi; only the first active state is offered.
			var c1 = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong);
			var c2 = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_AnDuCangChen);
			var c3 = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_JueJie);
			var c4 = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_DongFangBuBai);
			var c5 = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_YeJianDaoDi);

			if (c1)
			{
				GetJinYongEndTime((int)ELimitState.JinYong);
			}else if (c2)
			{
				GetJinYongEndTime((int)ELimitState.JinYong_AnDuCangChen);
			}else if (c3)
			{
				GetJinYongEndTime((int)ELimitState.JinYong_JueJie);
			}else if (c4)
			{
				GetJinYongEndTime((int)ELimitState.JinYong_DongFangBuBai);
			}else if (c5)
			{
				GetJinYongEndTime((int)ELimitState.JinYong_YeJianDaoDi);
			}
			
			
		}

		m_IsUpdateJinYong = true;
	}
	/// <summary>
	/// When the tracked state runs out, offers the next state in a ring AnDuCangChen, JinYong,
	/// DongFangBuBai, JueJie and back to AnDuCangChen, if that one is active. YeJianDaoDi is not in
	/// the ring.
	/// </summary>
	private void OnCheckOtherJinYongState()
	{
		if (m_JinYongState == ELimitState.JinYong_AnDuCangChen)
		{
			bool is_jin_yong = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong);
			if (is_jin_yong)
			{
				GetJinYongEndTime((int)ELimitState.JinYong);
			}
		}
		else if (m_JinYongState == ELimitState.JinYong)
		{
			bool is_fang_bai = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_DongFangBuBai);
			if (is_fang_bai)
			{
				GetJinYongEndTime((int)ELimitState.JinYong_DongFangBuBai);
			}
		}
		else if (m_JinYongState == ELimitState.JinYong_DongFangBuBai)
		{
			bool is_jue_jie = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_JueJie);
			if (is_jue_jie)
			{
				GetJinYongEndTime((int)ELimitState.JinYong_JueJie);
			}
		}
		else if (m_JinYongState == ELimitState.JinYong_JueJie)
		{
			bool is_qiao_qian = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_AnDuCangChen);
			if (is_qiao_qian)
			{
				GetJinYongEndTime((int)ELimitState.JinYong_AnDuCangChen);
			}
		}
	}

	/// <summary>
	/// Adopts the state only if its end time is later than the one tracked. The start is reset to
	/// now, so the overlay restarts full. Example: tracked end 30000, offered 45000 switches;
	/// offered 20000 is ignored.
	/// </summary>
	private void GetJinYongEndTime(int state)
	{
		long time = GameManager.gameManager.PlayerDataPool.StateData.GetLimitEndTime((ELimitState)state);
		if (m_JinYongEndTime < time)
		{
			m_JinYongEndTime = time;
			m_JinYongStartTime = ServerTimeHelper.CurServerTime;
			m_JinYongState = (ELimitState)state;
		}
	}

	/// <summary>
	/// Stops drawing only once none of the five limit states remains active.
	/// </summary>
	private void OnStopJinYongData()
	{
		if (m_IsUpdateJinYong)
		{
			bool is_jin_yong = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong);
			bool is_qiao_qian = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_AnDuCangChen);
			bool is_jue_jie = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_JueJie);
			bool is_fang_bai = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_DongFangBuBai);
			bool is_ye_jian = GameManager.gameManager.PlayerDataPool.StateData.IsLimitState(ELimitState.JinYong_YeJianDaoDi);

			if (!is_jin_yong && !is_qiao_qian && !is_jue_jie && !is_fang_bai && !is_ye_jian)
			{
				ClearJinYongData();
				HideJinYongObjList();
			}
		}
	}

	/// <summary>
	/// Draws the eight JinYong overlays with a shared fill and countdown while drawing is on; a
	/// fill of zero or less hides them all. Overlay 0 is hidden in the JueJie state, overlays 1 to
	/// 6 follow function bits 140, 42, 43, 44, 64 and 34, and overlay 7 is always drawn.
	/// </summary>
	private void UpdateJinYongSkillCD()
	{
		if (vMainPlayer == null)
		{
			return;
		}

		if (!m_IsUpdateJinYong)
		{
			return;
		}

		// Reading the fill can switch to another state or clear the data, so it comes before the
		// time text and the icon names.
		float reat = GetJinYongReat();
		if(reat <= 0)
		{
			HideJinYongObjList();
			return;
		}

		string leftTimeStr = GetJinYongLeftTimeString();
		byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
		for (int i = 0; i < m_JinYongObjList.Length; i++)
		{
			bool isFunctionOpen = true;
			switch (i)
			{
				case 0:
					if (m_JinYongState == ELimitState.JinYong_JueJie) isFunctionOpen = false;
					break;
				case 1:
					isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 140);
					break;
				case 2:
					isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 42);
					break;
				case 3:
					isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 43);
					break;
				case 4:
					isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 44);
					break;
				case 5:
					isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 64);
					break;
				case 6:
					isFunctionOpen = BitOperator.GetBitFlag(functionOpen, 34);
					break;
			}
			if (!isFunctionOpen)
			{
				m_JinYongObjList[i].SetActive(false);
			}
			else
			{
				m_JinYongObjList[i].SetActive(true);
				m_JinYongCDList[i].fillAmount = reat;
				UIManager.SetLabel(m_JinYongLabelList[i],leftTimeStr);
				if (i == 0)
				{
					UIManager.SetSprite(m_JinYongIconList[i],"2_hud1_SkillsPic");
				}
				else
				{
					// Overlays other than 0 use an icon name ending with the numeric value of the
					// tracked state.
					UIManager.SetSprite(m_JinYongIconList[i], "2_hud1_SkillsPic_" + (int)m_JinYongState);
				}
			}
		}
	}

	/// <summary>
	/// Null checks let this run before InitAttr has filled every entry.
	/// </summary>
	private void HideJinYongObjList()
	{
		for (int i = 0; i < m_JinYongObjList.Length; i++)
		{
			if (m_JinYongObjList[i] != null)
			{
				m_JinYongObjList[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Returns the fraction of the tracked state left, from 0 to 1. A missing or expired state
	/// first tries the next state in the ring; if there is still no valid time, drawing stops and 0
	/// is returned.
	/// </summary>
	private float GetJinYongReat()
	{
		float reat = 0;
		if(!(m_JinYongEndTime >= 0 && m_JinYongStartTime >= 0) || m_JinYongEndTime < ServerTimeHelper.CurServerTime)
		{
			OnCheckOtherJinYongState();
		}
		// The -1 sentinels from ClearJinYongData mean nothing is tracked.
		if ((m_JinYongEndTime < 0) || (m_JinYongStartTime < 0))
		{
			m_IsUpdateJinYong = false;
			return reat;
		}
		long leftTime = m_JinYongEndTime - ServerTimeHelper.CurServerTime;
		long allTime = m_JinYongEndTime - m_JinYongStartTime;
		// Example: started at 0, ends at 10000, now 2500 gives 7500 / 10000 = 0.75.
		reat = (float)leftTime / (float)allTime;
		if (reat > 1)
		{
			reat = 1;
		}
		else if (reat < 0)
		{
			// A negative fraction means the state ended and the ring found nothing later; the data
			// is cleared, which also stops drawing.
			ClearJinYongData();
			reat = 0;
		}
		return reat;
	}

	/// <summary>
	/// Sets the -1 sentinels, resets the state to 0 and stops drawing; InitAttr and
	/// OnStopJinYongData call this.
	/// </summary>
	private void ClearJinYongData()
	{
		m_JinYongStartTime = -1;
		m_JinYongEndTime = -1;
		m_JinYongState = 0;
		m_IsUpdateJinYong = false;
	}

	/// <summary>
	/// Whole seconds left, rounded up by adding one after integer division: 2500 ms gives "3".
	/// </summary>
	private string GetJinYongLeftTimeString()
	{
		return ((m_JinYongEndTime - ServerTimeHelper.CurServerTime) / 1000 + 1).ToString();
	}

	/// <summary>
	/// After the big-skill guide starts it is hidden at 6 seconds; at 20 seconds the timer and flag
	/// reset, the drug preference is set back, and auto combat is reset to use it.
	/// </summary>
	private void UpdateFirstBigSkill()
	{
		if (m_bIsFirstBigSkill)
		{
			m_TotalTime_FirstBigSkill += Time.deltaTime;
			if (m_TotalTime_FirstBigSkill > 6)
			{
				if (m_BigSkillYinDao.activeSelf)
				{
					m_BigSkillYinDao.SetActive(false);
				}
			}
			if (m_TotalTime_FirstBigSkill > 20)
			{
				m_TotalTime_FirstBigSkill = 0;
				m_bIsFirstBigSkill = false;
				PlayerPreferenceData.AutoCombatSkillUseDrug = (int)EPlayerPreferenceFlag.AutoCombatSkillUseDrug_31;
				Singleton<ObjManager>.GetInstance().MainPlayer.ResetAutoCombat();
			}
		}
	}

	#region 战宠相关

	/// <summary>
	/// Opens the combat pet UI with cached argument 2.
	/// </summary>
	private void OpenWarPetUI()
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetUI, 2);
		UIManager.ShowUI(UIInfo.CombatPetUI);
	}
	
	/// <summary>
	///  主界面最右侧按钮处理。0还没解锁或者没有激活战宠技能时，最右侧为战宠加号按钮。否则。在最右侧保留星魂，其余按钮全向左动。
	///  显示战宠技能btn
	/// </summary>
	private void SetWarPetSkillState()
	{
		// Anchoring happens only when IsFirstGetWarPet is false; the icon state is refreshed in
		// both cases.
		if(!this.WarPetData.IsFirstGetWarPet()) 
		{
			AnchorStarSoulBtns();
		}
		UpdateWarPetSkillIcon();
	}

	/// <summary>
	/// Shows the war-pet button and puts the star-soul root back at its zero position beside it.
	/// </summary>
	private void AnchorStarSoulBtns()
	{
		m_WarPetSkill.SetActive(true);
		m_StarSoulSkillMoveRoot.transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// Shows the skill icon when the selected pet has a normal skill and the add button otherwise;
	/// the cooldown mask and label are shown only while cooling and the icon is visible.
	/// </summary>
	private void UpdateWarPetSkillIcon()
	{
		var isShow = SetShowSkillIcon();
		m_WarPetSkill_SkillIcon.SetActive(isShow);
		m_WarPetSkill_AddIcon.SetActive(!isShow);
		
		m_WarPetSkill_CdIcon.gameObject.SetActive(WarPetData.WarpetSkillCding & isShow);
		m_WarPetSkillCd_Label.gameObject.SetActive(WarPetData.WarpetSkillCding & isShow);
	}


	/// <summary>
	/// True when a pet is selected and one of its skills has Component 0; if several do, the last
	/// one's icon is used. Despite its name it also sets the icon sprite.
	/// </summary>
	private bool SetShowSkillIcon()
	{
		if (WarPetData.SelectId > 0)
		{
			var list = WarPetData.GetWarPetSkillData(WarPetData.SelectId);
			if (list == null)
				return false;

			SMDWarPetSkillData normalSkill = null;
			// The count is read once before the loop.
			for (int i = 0, cnt = list.Count; i < cnt; i++)
			{
				if (list[i].Component == 0)
				{
					normalSkill = list[i];
				}
			}

			if (normalSkill != null)
			{
				Transform transform = m_WarPetSkill.transform.Find("SkillIcon");
				if (transform != null)
				{
					var data = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(normalSkill.SkillTabId);
					// Assumes the war-pet skill table has a row for the skill's SkillTabId.
					UIManager.SetSkillIcon(transform.GetComponent<GrayUISprite>(), data.Icon, 0);
				}
				
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Button handler: plays the click sound, then attempts the skill.
	/// </summary>
	private void UseWarPetSkill(GameObject button)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22041, 1f);
		UseWarPetSkill_OnceSound(button);
	}

	/// <summary>
	/// Attempt without sound, shared with the auto combat path: a running cooldown shows a tip,
	/// otherwise a use request goes to the server when the player exists.
	/// </summary>
	private void UseWarPetSkill_OnceSound(GameObject button)
	{
		if (WarPetData.WarpetSkillCding)
		{
			MessageTipManager.ShowTips(1662380);
		}
		else
		{
			if (vMainPlayer == null)
				return;
			var cg_use = new CG_UseWarPetSkill();
			NetworkSystem.Instance.SendMessage(cg_use);
		}
	}


	/// <summary>
	/// Shows the cooldown mask and label at once when the event fires; UpdateWarPetSkillTime fills
	/// them in.
	/// </summary>
	private void ActiveWarPetMainSkillBtn()
	{
		m_WarPetSkill_CdIcon.gameObject.SetActive(true);
		m_WarPetSkillCd_Label.gameObject.SetActive(true);
	}

	

	/// <summary>
	/// Runs only when the war-pet skill function is open. It draws the cooldown mask and countdown
	/// while cooling and clears the cooling flag once the fill reaches zero; in auto combat with
	/// the war-pet preference bit set, it requests the skill whenever no cooldown is running.
	/// </summary>
	private void UpdateWarPetSkillTime()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
			(int)EFunctionOpenType.eSub_WarPetSkill))
		{
			
			return;
		}

		if (WarPetData.WarpetSkillCding)
		{
			// Milliseconds until the cooldown's end time.
			float _curTime = WarPetData.CDTime - ServerTimeHelper.CurServerTime;
			// This reduces to left time over total. Example: total 10000, left 4000 gives 1 - 6000
			// / 10000 = 0.4.
			float _value = 1 - (WarPetData.CDTimeDiff - _curTime) / WarPetData.CDTimeDiff;
			m_WarPetSkill_CdIcon.fillAmount = _value;
			// Whole seconds rounded up: 4000 ms gives 5.
			UIManager.SetLabel(m_WarPetSkillCd_Label, ((int)(_curTime / 1000) + 1).ToString());
			// Once the end time passes, the fill drops to zero or below, so this is where cooling
			// ends on the client side.
			if (_value <= 0)
			{
				WarPetData.WarpetSkillCding = false;
				m_WarPetSkill_CdIcon.gameObject.SetActive(false);
				m_WarPetSkillCd_Label.gameObject.SetActive(false);
			}

		}
		if (GameManager.gameManager.IsAutoCombat)
		{
			// The request goes through the silent path, so auto use plays no click sound.
			if (BitOperator.GetBitFlag(PlayerPreferenceData.AutoCombatSkillUseDrug, (int)EPlayerPreferenceFlag.AutoCombatUseWarpetSkill) && !WarPetData.WarpetSkillCding)
			{
				UseWarPetSkill_OnceSound(m_WarPetSkill);
			}
		}
	}
	#endregion
}
