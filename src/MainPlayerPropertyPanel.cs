/*
 * Drives the main player's character-properties window: it binds the prefab's attribute list to
 * fields, fills the base and advanced stat rows, and animates the experience bar toward values
 * pushed by events. It also renders the player model into a texture and switches between the
 * property, achievement, title and two further content tabs. Awake does the wiring in a fixed
 * order: SetAttributes caches objects, Init builds the label lists, then Start picks the tab and
 * OnEnable subscribes to events. Each subscription made in OnEnable has a matching unsubscribe in
 * OnDisable. The active tab is stored with UIManager's cache so the window can reopen on the same
 * tab.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.FakeObject;


/// <summary>
/// 主角属性界面
/// </summary>
public class MainPlayerPropertyPanel : ComponentBase
{
	/// <summary>
	/// UI texture that displays the camera render target holding the 3D player model; it is filled
	/// in CreatFakeObject.
	/// </summary>
	private UITexture m_TexFakeObj = null;

    GameObject m_mainPlanel = null;
	private GameObject m_normalPropertyContainer = null;
    private UISlider m_exp = null;
    private GameObject m_advanceGridContainer = null;
    private Transform m_advanceGridContainerTr;
	private GameObject m_achvRedPoint = null;
	private UILabel m_combatPowerLabel = null;
	private UILabel m_playerNamel = null;
	private UILabel m_levelLabel = null;
    private UISprite m_telvarelJieSprite = null;
    private GameObject m_titleWarePanel = null;
    private GameObject m_propertyIntrolPanel = null;
	private GameObject m_combatEffectPoint = null;
    private GameObject m_worldLevelInfoPanel = null;
    private UILabel m_worldLevelLabel = null;
    private UILabel m_expPercentLabel = null;
    private UILabel m_worldTips1Label = null;
    private UILabel m_worldTips2Label = null;
    private UILabel m_worldTips3Label = null;
    private GameObject m_titleRedPoint = null;
    private GameObject m_JuHunRedPoint = null;
    private GameObject m_LingBaoRedPoint = null;
    private UISprite m_dianFengIcon = null;

    private UIAttributePage RightTabAttributePage = null;
    private GameObject m_mainPropertyTabPanel = null;
	private GameObject m_achievementTabPanel = null;
	private GameObject m_titleTabPanel = null;
    private GameObject m_JuHunPanel = null;
    private GameObject m_LingBaoPanel = null;
    private GameObject RightTabBtns = null;

    private GameObject m_RedPoint_PeiShi1 = null;
    private GameObject m_RedPoint_PeiShi2 = null;
    private GameObject MainPropertyRedPoint = null;

    private GameObject m_expBlessBtn = null;
    private GameObject m_expBlessRedPoint = null;
    private GameObject m_ShowPropBtn = null;

    private Games.FakeObject.FakeObject m_FakeObject = null;

    /// <summary>
    /// Last tab passed to SetActiveContentTab; the same value is also copied into
    /// HonorData.MainProperUICurTabIndex so other code can read it.
    /// </summary>
    private GameDefine_Globe.MainProperUITabType m_currentTabIndex = GameDefine_Globe.MainProperUITabType.MainPropertyTab;
	private bool m_binit = false;
    private float lastX;

	/// <summary>
	/// Each value is used as an index into m_lstNormalPropertyValueLabel and m_basePropertyNameId,
	/// and matches the child position of its row under the normal property container, so the order
	/// here must match the prefab.
	/// </summary>
	public enum eNormalPropIndex
	{
		NP_HpMax = 0,
		NP_Attack = 1,
		NP_Defence = 2,
		NP_Critical = 3,
		NP_Hit = 4,
		NP_Miss = 5,
	}

	/// <summary>
	/// Only values 0 to 7 have labels on screen, because m_advancePropertyNameId has eight entries;
	/// UpdateAdvancedPropertyLine drops any index from 8 upward.
	/// </summary>
	public enum eAdvancedPropIndex
	{
		ADP_AttackSpeed = 0,		// -> 敏捷，新增
		ADP_MoveSpeed = 1,			// -> 移动速度
		ADP_ElemAttack = 2,    		// -> 体魄，新增
		ADP_ElemDefence = 3, 		// -> 气血，新增
		ADP_DamageIncPercent = 4,	// -> 伤害增加
		ADP_PMDamageDecPercent = 5,	// -> 伤害减免
		ADP_CritDamInc = 6,		    // -> 会心加成
		ADP_CritDamDec = 7,     	// -> 会心抵抗
		ADP_XingHuoAttack = 8,      // -> 星火攻击，新增
		ADP_XingHuoDefense = 9,     // -> 星火防御 新增
		ADP_XingHuiAttack = 10,     // -> 星河攻击 新增
		ADP_XingHuiDefense = 11,    // -> 星河防御 新增
		ADP_XingHunAttack = 12,     // -> 星魂攻击 新增
		ADP_XingHunDefense = 13,    // -> 星魂防御 新增
        ADP_XingHuoIncPercent = 14, // -> 星火增幅
        ADP_XingHuiIncPercent = 15, // -> 星魂增幅
        ADP_XingHunIncPercent = 16, // -> 星魂增幅
    }

    /// <summary>
    /// String dictionary ids for the six base property names, in eNormalPropIndex order. Entry 1 is
    /// overwritten in SetNormalProperties depending on the role's attack type.
    /// </summary>
    private int[] m_basePropertyNameId = new int[6]{ 0, 1, 31, 7, 5, 6 };
	/// <summary>
	/// String dictionary ids for the eight advanced property names, in the order of the first eight
	/// eAdvancedPropIndex values and of the advanced grid's children.
	/// </summary>
	private int[] m_advancePropertyNameId = new int[8] { 47, 13, 60, 61, 27,45, 11, 12 };

	private const int MAX_ELEMENT_PROPERTY_COUNT = 8;
	private string EFFECT_NAME_COMBAT = "BG_ui_role_zhandouli_01";

	private Shark.Tab_RoleBaseAttr m_RoleBaseAttr = null;
	private PlayerData m_playerDataPool = null;
	private const int TABLE_ITEM_HEIGHT = 34;
	private RoleAttrData m_roleAttrData = null;

    /// <summary>
    /// Offset added to a name id to get the id of its description text, e.g. name id 31 looks up
    /// description 20031.
    /// </summary>
    private const int PROPERTY_DESC_STR_DICT_ID_STA = 20000;
    private List<UILabel> m_lstNormalPropertyValueLabel;
    private List<UILabel> m_lstAdvPropertyValueLabel;

    #region exp & update speed config
    /// <summary>
    /// True while the repeating experience timer exists, so StartUpdateExp creates it only once;
    /// OnDisable removes the timer and clears this flag.
    /// </summary>
    private bool m_isExpUpdateInvoked = false;

	/// <summary>
	/// Experience bar animation state: m_curExp is the value shown now, m_tgtExp the value to
	/// reach, m_maxExp the last maximum received, and m_detaExp the fixed step added on each timer
	/// tick.
	/// </summary>
	private long m_curExp = 0;
    private long m_tgtExp = 0;
    private long m_maxExp = 0;
    private long m_detaExp = 0;
    /// <summary>
    /// Fraction of the remaining gap used as the step size when a new target arrives; 0.2 means the
    /// bar reaches its target in about five ticks.
    /// </summary>
    float EXP_UPDATE_PERCENT = 0.2f;
    /// <summary>
    /// Id of the repeating experience timer; -1 until StartUpdateExp creates one.
    /// </summary>
    private int m_TimerId = -1;
    #endregion

    #region eqp
    /// <summary>
    /// Shows the content for the tab, then looks up the tab button named after the enum value under
    /// RightTabBtns and calls the onClickObj handler of its "InactiveBtn" child, so the tab strip's
    /// look matches the content that was just shown.
    /// </summary>
    void SwitchTab(GameDefine_Globe.MainProperUITabType type)
    {
        SetActiveContentTab(type);

        var go = RightTabBtns.transform.Find(type.ToString()).gameObject;
        if (go != null)
        {
            var pro = go.transform.Find("InactiveBtn").GetComponent<ProUIButton>();
            if (pro != null && pro.onClickObj != null)
                pro.onClickObj(pro);
        }
    }
    #endregion

    /// <summary>
    /// The order of calls matters: SetAttributes must fill the fields before Init reads the
    /// containers and labels, and the JuHun and LingBao components are attached before Start can
    /// switch to their tabs.
    /// </summary>
    public override void Awake()
	{
		SetAttributes();

		Init();


        this.CheckAndAddComp<LingBaoPanel>(m_LingBaoPanel);

        this.CheckAndAddComp<JuHunUILogic>(m_JuHunPanel);


        // Start and OnEnable are called here directly, so tab selection and event subscription
        // both happen as part of Awake.
        Start();
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);

    }
	/// <summary>
	/// Reads the cached UI number: the ones digit selects the tab, and any value of 10 or more also
	/// reopens the rename dialog. For example, a cached 14 switches to the tab whose case in
	/// SetActiveContentTab stores 4, then calls OnChangeNameBtnClick. A cache of 0 or less falls
	/// back to the main property tab.
	/// </summary>
	private void Start()
	{
        int nCacheId = UIManager.GetCacheUIInfo();
        if (nCacheId > 0)
        {
            // SwitchTab is used rather than SetActiveContentTab so the tab buttons are also
            // updated to match the restored tab.
            SwitchTab((GameDefine_Globe.MainProperUITabType)(nCacheId % 10));
            if (nCacheId / 10 > 0)
            {
                //确保打开之后执行 允许自动打开下一界面
                OnChangeNameBtnClick();
            }
        }
        else
		{
			SetActiveContentTab(GameDefine_Globe.MainProperUITabType.MainPropertyTab);
		}
        // The model may have been created by SetActiveContentTab just above; it is shown again in
        // case it was hidden earlier.
        if (m_FakeObject != null)
        {
            m_FakeObject.ShowFakeObj();
        }
    }

    float AnimaTime = 0;
    private Games.Animation_Modle.AnimationLogic AnimaLogic = null;
    public override void Update()
    {
        UpdateAnima();
    }

    bool isBlessingOpen = false;
    /// <summary>
    /// Runs every frame but only does work once Time.time has passed AnimaTime. After that, it
    /// replays the model's animation 4 at most once every 15 seconds.
    /// </summary>
    private void UpdateAnima()
    {
        // AnimaTime starts at 0, so the first call after the model exists passes this check
        // straight away.
        if (AnimaTime >= Time.time) return;

        if (m_FakeObject == null) return;


        // The animation logic is read from the fake object only once it exists. Until then,
        // nothing is played and AnimaTime is not advanced, so the check runs again on the next
        // frame.
        if (AnimaLogic == null)
        {
            if (m_FakeObject.ObjAnim != null && m_FakeObject.ObjAnim.AnimLogic != null)
            {
                AnimaLogic = m_FakeObject.ObjAnim.AnimLogic;
            }
        }

        if (AnimaLogic != null)
        {
            // Plays animation 4 on the model and sets the next replay for 15 seconds later.
            m_FakeObject.PlayAnim(4);
            AnimaTime = Time.time + 15.0f;
        }

    }

    /// <summary>
    /// Builds the 3D model of the main player or reuses the existing one, then redraws it with the
    /// current wing, sect, equipment star count and activity avatar. The model renders through a
    /// camera into a texture, which is then shown in the UI.
    /// </summary>
    private void CreatFakeObject()
    {
        if (m_FakeObject == null)
        {
            m_FakeObject = new FakeObject();
        }

        // The model id comes from the sect number: MenPai 3 gives 301.
        int nModelID = Singleton<ObjManager>.Instance.MainPlayer.MenPai * 100 + 1;

        m_FakeObject.initFakeObject(nModelID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1,
            GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.WingId,
            GameManager.gameManager.PlayerDataPool.AttrData.MenPai,
            GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount(),
            GameManager.gameManager.PlayerDataPool.OldStarCount,
            -1,
             GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CurActiveActivityAvatarId,
            EFakeObjActivityAvatarType.Type_MainPlayer, null, null,
            -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);

        // The model is drawn by the scene's fake-object camera into its target texture, and that
        // texture is what this panel's UITexture shows.
        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        // The equipment star effect is added after the model is built, because it attaches to
        // FakeObjModel's game object.
        Utils.ProcessEquipStarEffect(
            m_FakeObject.FakeObjModel.gameObject,
            GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount(),
            GameManager.gameManager.PlayerDataPool.AttrData.MenPai);
    }

    private void ShowFakeObject()
    {
        m_FakeObject.ShowFakeObj();
    }	

	/// <summary>
	/// OnDisable is called here so events and the experience timer are removed before the panel is
	/// destroyed. The model is then hidden with true, while OnDisable passes false.
	/// </summary>
	public override void OnDestroy()
	{
        // User Logic Start
        OnDisable();
        // User logic End

        if (m_FakeObject != null)
        {
            // This call follows the one made from OnDisable just above, so the model gets hidden
            // twice: first with false, then with true.
            m_FakeObject.HideFakeObj(true);
        }
    }

    /// <summary>
    /// Refreshes the whole main tab from the cached role data: combat power, name, level (which
    /// also refreshes the world-level labels), base stats, realm sprite, experience bar and
    /// advanced stats. It is also the handler for the name-change event.
    /// </summary>
    public void UpdateProperties()
	{
        m_combatPowerLabel.text = m_roleAttrData.CombatValue.ToString();
        m_playerNamel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
		UpdateLevel(Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.Level);
		UpdateNormalProperties();
		UpdateRealmLevel(m_playerDataPool.RealmData.BigLevel);
        // User Logic Start
        UpdateExp(m_roleAttrData.CurExp, m_roleAttrData.MaxExp);
        // User logic End
        UpdateAdvancedProperties();
	}

    /// <summary>
    /// Shows the server (world) level and the extra experience rate the player gets from it.
    /// </summary>
    public void UpdateServerLevel()
    {
        int nServerLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        int nPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        m_worldLevelLabel.text = new StringBuilder().Append(nServerLevel).Append(Utils.Ji).ToString();

        int nRate = 0;
        // A rate is only looked up when the server level is at least 150 and the player level is
        // at least 110; otherwise nRate stays 0 and the label shows "0%".
        if (nServerLevel >= 150 && nPlayerLevel >= 110)
            GameManager.gameManager.PlayerDataPool.GetExtraExpRate(nPlayerLevel, ref nRate);

        // The rate is shown as a whole percentage by dividing by 100 with integer division, so
        // 2550 displays as "25%".
        m_expPercentLabel.text = new StringBuilder().Append(nRate / 100).Append("%").ToString();
        m_worldTips3Label.gameObject.SetActive(false);
        // A player under level 110 sees a third tip with the rate they would get at level 110, and
        // only if that rate is positive. The tip is hidden first so it does not stay visible from
        // an earlier call.
        if (nPlayerLevel < 110)
        {
            int nRate2 = 0;
            GameManager.gameManager.PlayerDataPool.GetExtraExpRate(110, ref nRate2);
            if (nRate2 > 0) { 
                m_worldTips3Label.gameObject.SetActive(true);
                UIManager.SetLabel(m_worldTips3Label, StrDictionary.GetClientDictionaryString(7021, nRate2/100));
            }
        }
    }

	/// <summary>
	/// Draws the bar at once using curExp and the role data's MaxExp. CheckExpUpdate calls it for
	/// each animation step.
	/// </summary>
	public void UpdateExp(long curExp, long maxExp)
    {
        SetExp(curExp, m_roleAttrData.MaxExp);
    }

	/// <summary>
	/// Timer callback, about every 0.08 seconds. It moves the shown value one m_detaExp step toward
	/// m_tgtExp, clamped to no more than the target and no less than 0, and does nothing once the
	/// two are equal. For example, going from 1000 toward 2000 with a step of 200 shows 1200, 1400,
	/// 1600, 1800 and 2000.
	/// </summary>
	private void CheckExpUpdate(object o)
    {
        if (m_curExp == m_tgtExp) return;

        // The step can be negative when the target is below the current value, so the result is
        // clamped at 0 as well as at the target.
        long tgt = m_curExp + m_detaExp;
        if (tgt > m_tgtExp) tgt = m_tgtExp;
        if (tgt < 0) tgt = 0;

        UpdateExp(tgt, m_maxExp);
    }

    /// <summary>
    /// Handler for the experience update event. It sets a new target and step size rather than
    /// jumping, and creates the repeating timer on its first call.
    /// </summary>
    private void StartUpdateExp(long curValue, long maxValue)
    {

        // The timer is created with interval 0.08 and count -1, and is only removed in OnDisable.
        if (!m_isExpUpdateInvoked)
        {
            m_isExpUpdateInvoked = true;
            m_TimerId = CreateAndAddTimer(
                    0, 0.08f, -1, false, CheckExpUpdate);
        }

        m_tgtExp = curValue;
        // When the target equals the current value but the maximum has changed, the bar restarts
        // from 0 so it fills again. For example, shown 500 of 1000, then an event gives (500,
        // 2000): the animation runs 0 to 500 with a step of 100.
        if (m_tgtExp == m_curExp && m_maxExp != maxValue) m_curExp = 0;
        m_maxExp = maxValue;
        m_detaExp = 0;
        // The step is 20 percent of the gap at the time the target arrives, and is forced to at
        // least 1 so a small gap still moves. A gap of 3 gives 0.6, which truncates to 0 and is
        // then raised to 1.
        m_detaExp = (long)((m_tgtExp - m_curExp) * EXP_UPDATE_PERCENT);
        if (m_detaExp == 0) m_detaExp = 1;
    }

    /// <summary>
    /// Writes the slider value and the "current/max" text under the slider's "Bar" and "ValueLabel"
    /// children. m_curExp is updated only when a real maximum is given.
    /// </summary>
    private void SetExp(long curValue, long maxValue)
	{
        GameObject barGo = m_exp.transform.Find("Bar").gameObject;
		UILabel valueLabel = m_exp.transform.Find("ValueLabel").GetComponent<UILabel>();
        float expPercent = 0;

        // A maximum of -1 means there is no maximum to show: the bar is drawn full and a fixed
        // dictionary string replaces the numbers.
        if (maxValue == (long)-1)
        {
            expPercent = 1;
			valueLabel.text = StrDictionary.GetClientDictionaryString(1667022);
        }
		else
		{
            m_curExp = curValue;

            expPercent = (float)m_curExp / (float)maxValue;
            // Zero divided by zero gives NaN in float arithmetic; the bar shows 0 in that case.
            if (float.IsNaN(expPercent)) expPercent = 0;
            System.Text.StringBuilder MaxExpSB = new System.Text.StringBuilder();
			MaxExpSB.Append(Utils.GetHpString(m_curExp, true)).Append("/").Append(Utils.GetHpString(maxValue, true));
            valueLabel.text = MaxExpSB.ToString();
			MaxExpSB = null;
        }
        m_exp.value = expPercent;

    }

	/// <summary>
	/// Sets the realm badge sprite from the big realm level. It is also the handler for the
	/// realm-level event.
	/// </summary>
	private void UpdateRealmLevel(Shark.eBigLevel bigLevel)
	{
		m_telvarelJieSprite.spriteName = UITool.GetTelvarelJieSprite((int)bigLevel);
	}

	public void UpdateNormalProperties()
	{
		SetNormalProperties();
	}
	public void UpdateAdvancedProperties()
	{
		SetAdvancedProperties();
	}

	#region AdvancedPropertyLabelUpdate protocal

	/// <summary>
	/// Runs once, guarded by m_binit. It caches the player data and role base table row, builds the
	/// value label lists, sets up red points and advanced property names, asks for the achievement
	/// list, and creates the combat power effect.
	/// </summary>
	public void Init()
	{
		if (m_binit)
			return;

        m_binit = true;

		m_lstNormalPropertyValueLabel = new List<UILabel>();
		m_lstAdvPropertyValueLabel = new List<UILabel>();

		m_roleAttrData = GameManager.gameManager.PlayerDataPool.AttrData;
		m_playerDataPool = GameManager.gameManager.PlayerDataPool;
		m_RoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(Singleton<ObjManager>.GetInstance().MainPlayer.BaseAttr.RoleBaseID);
		// The label lists must be filled here before any UpdateNormalPropertyLine or
		// UpdateAdvancedPropertyLine call, because those index into them.
		BindPropLabelEvent();
		ShowAchvRedPoint(false);
		UpdateTitleRedPoint(m_playerDataPool.HonorData.IsHasNewTitle());


		SetAdvancePropertyNames();

		GameManager.gameManager.PlayerDataPool.HonorData.RequestAchievementList();

		// The effect path is "UIEffect/" plus the effect name, and the same name is passed as the
		// effect's group name so it can later be removed by group.
		StringBuilder combatEffectPath = new StringBuilder();
		combatEffectPath.Append("UIEffect/").Append(EFFECT_NAME_COMBAT);
        EffectManager.Instance.CreateEffect(combatEffectPath.ToString(), m_combatEffectPoint
			, 0, EFFECT_NAME_COMBAT);
		combatEffectPath = null;
	}

	// 依次找到属性值 Label
	private void SetAttributes()
	{
		// Maps fixed positions in the prefab's attribute list to fields and hooks the button click
		// handlers. Each index must match the prefab's list order, and the unused positions (22,
		// 27, 49) are skipped.
		AttributeList attributes = GetAttrList();
		m_mainPlanel = attributes.m_lstGameObj[0];
        this.CheckAndAddComp<FunctionOpen>(m_mainPlanel);
        m_normalPropertyContainer = attributes.m_lstGameObj[1];
		m_exp = attributes.m_lstGameObj[2].GetComponent<UISlider>();
		m_advanceGridContainer = attributes.m_lstGameObj[3];
		m_advanceGridContainerTr = m_advanceGridContainer.transform;
		m_achvRedPoint = attributes.m_lstGameObj[4];
		m_combatPowerLabel = attributes.m_lstGameObj[5].GetComponent<UILabel>();
		m_playerNamel = attributes.m_lstGameObj[6].GetComponent<UILabel>();
		m_levelLabel = attributes.m_lstGameObj[7].GetComponent<UILabel>();
        m_telvarelJieSprite = attributes.m_lstGameObj[8].GetComponent<UISprite>();
        m_titleWarePanel = attributes.m_lstGameObj[9];
        m_propertyIntrolPanel = attributes.m_lstGameObj[10];
		m_combatEffectPoint = attributes.m_lstGameObj[11];
        m_worldLevelInfoPanel = attributes.m_lstGameObj[12];
        m_worldLevelLabel = attributes.m_lstGameObj[13].GetComponent<UILabel>();
        m_expPercentLabel = attributes.m_lstGameObj[14].GetComponent<UILabel>();
        m_worldTips1Label = attributes.m_lstGameObj[15].GetComponent<UILabel>();
        m_worldTips2Label = attributes.m_lstGameObj[16].GetComponent<UILabel>();
        m_worldTips3Label = attributes.m_lstGameObj[17].GetComponent<UILabel>();
        m_titleRedPoint = attributes.m_lstGameObj[18];
        m_JuHunRedPoint = attributes.m_lstGameObj[19];
        m_LingBaoRedPoint = attributes.m_lstGameObj[20];
        m_dianFengIcon = attributes.m_lstGameObj[21].GetComponent<UISprite>();


        RightTabAttributePage = attributes.m_lstGameObj[23].GetComponent<UIAttributePage>();
        m_mainPropertyTabPanel = attributes.m_lstGameObj[24];
        m_achievementTabPanel = attributes.m_lstGameObj[25];
        m_titleTabPanel = attributes.m_lstGameObj[26];
        m_JuHunPanel = attributes.m_lstGameObj[28];
        m_LingBaoPanel = attributes.m_lstGameObj[29];
        m_TexFakeObj = attributes.m_lstGameObj[30].GetComponent<UITexture>();
        RightTabBtns = attributes.m_lstGameObj[31];
        this.CheckAndAddComp<FunctionOpen>(RightTabBtns);

        m_RedPoint_PeiShi1 = attributes.m_lstGameObj[32];
        m_RedPoint_PeiShi2 = attributes.m_lstGameObj[33];
        MainPropertyRedPoint = attributes.m_lstGameObj[TABLE_ITEM_HEIGHT];
        attributes.m_lstGameObj[35].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
		attributes.m_lstGameObj[36].GetComponent<UIButton>().onClick.Add(new EventDelegate(ShowWorldLevelInfoBtnOnClick));
        m_expBlessBtn = attributes.m_lstGameObj[37];
        m_expBlessBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(ShowExpBlessingBtnOnClick));

        attributes.m_lstGameObj[38].GetComponent<UIButton>().onClick.Add(new EventDelegate(ShowIntroBtnOnClick));
        attributes.m_lstGameObj[39].GetComponent<UIButton>().onClick.Add(new EventDelegate(QiPaoBtnOnClick));
        attributes.m_lstGameObj[40].GetComponent<UIButton>().onClick.Add(new EventDelegate(TouXiangKuangBtnOnClick));
        attributes.m_lstGameObj[41].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnChangeNameBtnClick));
        attributes.m_lstGameObj[42].GetComponent<UIButton>().onClick.Add(new EventDelegate(TitleBtnOnClick));
        attributes.m_lstGameObj[43].GetComponent<UIButton>().onClick.Add(new EventDelegate(WorldLevelInfoCloseBtnOnClick));
        attributes.m_lstGameObj[44].GetComponent<UIButton>().onClick.Add(new EventDelegate(WorldLevelInfoCloseBtnOnClick));
        attributes.m_lstGameObj[45].GetComponent<UIButton>().onClick.Add(new EventDelegate(IntroCloseBtnOnClick));
        attributes.m_lstGameObj[46].GetComponent<ProUIButton>().onClick.Add(new EventDelegate(SwitchMainPropertyTab));
        attributes.m_lstGameObj[47].GetComponent<ProUIButton>().onClick.Add(new EventDelegate(SwitchAchievementTab));
        attributes.m_lstGameObj[48].GetComponent<ProUIButton>().onClick.Add(new EventDelegate(SwitchTitleTab));
        attributes.m_lstGameObj[50].GetComponent<ProUIButton>().onClick.Add(new EventDelegate(SwitchJuHunTag));
        attributes.m_lstGameObj[51].GetComponent<ProUIButton>().onClick.Add(new EventDelegate(SwitchLingBaoTag));


        m_expBlessRedPoint = attributes.m_lstGameObj[52];
        m_ShowPropBtn = attributes.m_lstGameObj[53];

        // Sub-panel components are attached now so later lookups through CheckAndAddComp find the
        // existing component instead of adding a new one.
        this.CheckAndAddComp<AchievementPanel>(m_achievementTabPanel);
        this.CheckAndAddComp<TitleWarePanel>(m_titleWarePanel);
		this.CheckAndAddComp<PropertyIntroPanel>(m_propertyIntrolPanel);
        this.CheckAndAddComp<TitlePanel>(m_titleTabPanel);
    }

	#region Bind Click event
	// 绑定常规属性页
	private void BindPropLabelEvent()
	{
		GameObject propLabelGo;

		// Collects the "ValueLabel" of each base and advanced row, by child position, into the two
		// label lists. The first 6 and first 8 children of the two containers are used.
		Transform parentContainer = m_normalPropertyContainer.transform;
		for (int nameIdx = 0; nameIdx < m_basePropertyNameId.Length; nameIdx++)
		{
            propLabelGo = parentContainer.GetChild(nameIdx).gameObject;
			m_lstNormalPropertyValueLabel.Add(propLabelGo.transform.Find("ValueLabel").GetComponent<UILabel>());
			// Each row is renamed to its index so the click handlers can get the index back with
			// int.Parse on the object's name.
			propLabelGo.name = nameIdx.ToString();
		}

        for (int nameIdx = 0; nameIdx < m_advancePropertyNameId.Length; nameIdx++)
		{
			propLabelGo = m_advanceGridContainerTr.GetChild(nameIdx).gameObject;
			m_lstAdvPropertyValueLabel.Add(propLabelGo.transform.Find("ValueLabel").GetComponent<UILabel>());
			propLabelGo.name = nameIdx.ToString();
        }
	}

	/// <summary>
	/// Turns a clicked base row's name back into its index, looks up that property's description
	/// (name id plus 20000), and shows it beside the row. Nothing happens when the dictionary has
	/// no entry.
	/// </summary>
	private void NormalPropertyLabelOnClick(GameObject vGo)
	{
		if (vGo == null)
			return;
        int nPropertyIdx = int.Parse(vGo.name);
        // Because SetNormalProperties rewrites entry 1, the attack row's description is 20001 or
        // 20002 depending on the role's attack type.
        Tab_StrDictionary strDicData = DataInstance<Tab_StrDictionary>.Instance.GetDataById(
			m_basePropertyNameId[nPropertyIdx] + PROPERTY_DESC_STR_DICT_ID_STA);
		if (strDicData == null)
			return;
		string strPropertyDesc = strDicData.StrDictionary;
		ShowTips(vGo, strPropertyDesc, nPropertyIdx);
    }

	/// <summary>
	/// Works out a horizontal offset for the tip from the row's BoxCollider width: even indexes
	/// (left column) get width - 65, odd ones get -width - 140. For example, a width of 200 gives
	/// 135 or -340.
	/// </summary>
	private void ShowTips(GameObject vGo, string strMsg, int nIndex)
	{
        int nCurPos = (int)vGo.transform.GetComponent<BoxCollider>().size.x;
        int offx = nCurPos - 65;
        if (nIndex % 2 == 0)
        {
            offx = nCurPos - 65;
        }
        else
        {
            offx = -nCurPos - 140;
        }
        ShowProperDescTips(vGo, strMsg, new Vector3(offx, 0, 0));
	}


	/// <summary>
	/// Same flow as NormalPropertyLabelOnClick, but for the advanced rows, using
	/// m_advancePropertyNameId.
	/// </summary>
	private void AdvancedPropertyLabelOnClick(GameObject vGo)
	{
		if (vGo == null)
			return;

		int nPropertyIdx = int.Parse(vGo.name);
		Tab_StrDictionary strDicData = DataInstance<Tab_StrDictionary>.Instance.GetDataById(
			m_advancePropertyNameId[nPropertyIdx] + PROPERTY_DESC_STR_DICT_ID_STA);
		if (strDicData == null)
			return;

		string strPropertyDesc = strDicData.StrDictionary;
		ShowTips(vGo, strPropertyDesc, nPropertyIdx);
	}

	#endregion
	/// <summary>
	/// Moves the row under the first UIRoot and then straight back under its original parent, so it
	/// ends up under the same parent as before.
	/// </summary>
	private void ShowProperDescTips(GameObject go, string msg, Vector3 offset)
    {
        Transform oldParent = go.transform.parent.transform;

        //用同一个物体，并且在同一个父节点下，不会出现冲突（特此说明。）
        UIRoot root = UIRoot.list[0];
        go.transform.SetParent(root.transform);
        go.transform.SetParent(oldParent);
    }
	#endregion


	/// <summary>
	/// Fires the shader-change event before closing, so this panel's ChangeShader hides the model
	/// texture and combat effect while it is still subscribed.
	/// </summary>
	public void Close() 
    {
        // User Logic Start
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeShader);
        UIManager.CloseUI(UIInfo.MainPlayerPropertyRoot);
        // User logic End
    }
    #region Button event
    public void CloseBtnOnClick()
    {
        // User Logic Start
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)Shark.EClientAudioEffect.CLOSE_WINDOW_OPEN_SYS);
        // User Logic End
        Close();
    }

    // User Logic Start
    public bool IsOnShow
    {
        get
        {
            // True only while the main property panel is active; every other tab deactivates it in
            // SetActiveContentTab.
            return m_mainPlanel.activeSelf;
        }
    }
    // User Logic End
    public void UseBtnOnClick()
    {
    }
	#endregion

	#region UI Refresh
	// 界面初始属性
	private void SetNormalProperties()
	{
        // The attack row's name id depends on the role's attack type: 0 uses id 1, anything else
        // uses id 2. The attack value is always PMAttack. The names are written after this, so the
        // loop below picks up the changed id.
        if (m_RoleBaseAttr.AttackType == 0)
        {
            m_basePropertyNameId[1] = 1;
            UpdateNormalPropertyLine(eNormalPropIndex.NP_Attack, m_roleAttrData.PMAttack);
        }else
        {
            m_basePropertyNameId[1] = 2;
            UpdateNormalPropertyLine(eNormalPropIndex.NP_Attack, m_roleAttrData.PMAttack);
        }
        GameObject tableItem;
        UILabel propDecLabel;
		Transform tableItemContainer = m_normalPropertyContainer.transform;
		// Rewrites every base row's name from the dictionary and adjusts its letter spacing, then
		// fills in the remaining five values.
		for (int roleBaseID = 0; roleBaseID < m_basePropertyNameId.Length; roleBaseID++)
		{
            tableItem = tableItemContainer.GetChild(roleBaseID).Find("NameLabel").gameObject;
			propDecLabel = tableItem.GetComponent<UILabel>();
			propDecLabel.text = StrDictionary.GetClientDictionaryString(m_basePropertyNameId[roleBaseID]);
			AdjustLabelXSpace(propDecLabel);
		}
		UpdateNormalPropertyLine(eNormalPropIndex.NP_Defence, m_roleAttrData.PMDefence);
		UpdateNormalPropertyLine(eNormalPropIndex.NP_HpMax, m_roleAttrData.MaxHP);
		UpdateNormalPropertyLine(eNormalPropIndex.NP_Critical, m_roleAttrData.Critical);
		UpdateNormalPropertyLine(eNormalPropIndex.NP_Hit, m_roleAttrData.Hit);
		UpdateNormalPropertyLine(eNormalPropIndex.NP_Miss, m_roleAttrData.Miss);
	}

	/// <summary>
	/// Converts a base index to its property type for formatting and writes the formatted value to
	/// that row's label. It is also the handler for the normal property event.
	/// </summary>
	public void UpdateNormalPropertyLine(eNormalPropIndex propertyIndex, System.Int64 value)
	{
		// Every enum value has a case below, so the type_hp default is replaced each time.
		EPropertyType aimPropType = EPropertyType.type_hp;
		switch (propertyIndex)
		{
			case eNormalPropIndex.NP_Attack: aimPropType = EPropertyType.type_pm_attack; break;
			case eNormalPropIndex.NP_Defence: aimPropType = EPropertyType.type_pm_defence; break;
			case eNormalPropIndex.NP_HpMax: aimPropType = EPropertyType.type_maxhp; break;
			case eNormalPropIndex.NP_Critical: aimPropType = EPropertyType.type_crit; break;
			case eNormalPropIndex.NP_Hit: aimPropType = EPropertyType.type_hit; break;
			case eNormalPropIndex.NP_Miss: aimPropType = EPropertyType.type_miss; break;
		}

		// The index must be below the number of labels built by BindPropLabelEvent, which is six.
		UILabel propValueLabel = m_lstNormalPropertyValueLabel[((int)propertyIndex)];
        propValueLabel.text = UIManager.GetAttrValueTxt(value, aimPropType, 0);
	}

	// *************************** AdvancedProperties ***************************************

	private void SetAdvancePropertyNames()
	{
		// Called once from Init; the advanced names do not change, unlike the attack row's name
		// among the base properties.
		GameObject tableItem;
		UILabel propDecLabel;

		for (int nameIdx = 0; nameIdx < m_advancePropertyNameId.Length; nameIdx++)
		{
            tableItem = m_advanceGridContainerTr.GetChild(nameIdx).Find("NameLabel").gameObject;
			propDecLabel = tableItem.GetComponent<UILabel>();
			propDecLabel.text = StrDictionary.GetClientDictionaryString(m_advancePropertyNameId[nameIdx]);
			AdjustLabelXSpace(propDecLabel);
		}
	}

	/// <summary>
	/// Refreshes the eight advanced rows from role data and the base attribute move speed.
	/// </summary>
	public void SetAdvancedProperties()
	{
		UpdateAdvancedPropertyLine(eAdvancedPropIndex.ADP_AttackSpeed, (int)m_roleAttrData.AttackSpeed);

		// Move speed is scaled by 20 and truncated to an int for display, so 3.5 shows as 70.
		UpdateAdvancedPropertyLine(eAdvancedPropIndex.ADP_MoveSpeed, (int)(m_playerDataPool.MainPlayerBaseAttr.MoveSpeed * 20));
		UpdateAdvancedPropertyLine(eAdvancedPropIndex.ADP_ElemAttack, m_roleAttrData.ElemAttack);
		UpdateAdvancedPropertyLine(eAdvancedPropIndex.ADP_ElemDefence, m_roleAttrData.ElemDefence);
		UpdateAdvancedPropertyLine(eAdvancedPropIndex.ADP_DamageIncPercent, m_roleAttrData.GetDamageIncPercent());
		UpdateAdvancedPropertyLine(eAdvancedPropIndex.ADP_PMDamageDecPercent, m_roleAttrData.GetPMDamageDecPercent());
		UpdateAdvancedPropertyLine(eAdvancedPropIndex.ADP_CritDamInc, m_roleAttrData.CritDamInc);
		UpdateAdvancedPropertyLine(eAdvancedPropIndex.ADP_CritDamDec, m_roleAttrData.CritDamDec);
	}

	/// <summary>
	/// Maps an advanced index to the property type used for formatting and writes the value to the
	/// matching label. Indexes without a case keep type_hp. It is also the handler for the advanced
	/// property event.
	/// </summary>
	public void UpdateAdvancedPropertyLine(eAdvancedPropIndex adPropertyIndex, int value)
	{
		EPropertyType aimPropType = EPropertyType.type_hp;

		switch (adPropertyIndex)
		{
			case eAdvancedPropIndex.ADP_AttackSpeed: aimPropType = EPropertyType.type_attack_speed; break;
			case eAdvancedPropIndex.ADP_CritDamDec: aimPropType = EPropertyType.type_sunder_dmg; break;
			case eAdvancedPropIndex.ADP_CritDamInc: aimPropType = EPropertyType.type_crit_dmg; break;
			case eAdvancedPropIndex.ADP_DamageIncPercent: aimPropType = EPropertyType.type_physical_dmg_self; break;
			case eAdvancedPropIndex.ADP_ElemAttack: aimPropType = EPropertyType.type_elementdef; break;
			case eAdvancedPropIndex.ADP_ElemDefence: aimPropType = EPropertyType.type_counter_ele; break;
			case eAdvancedPropIndex.ADP_MoveSpeed: aimPropType = EPropertyType.type_speed; break;
			case eAdvancedPropIndex.ADP_PMDamageDecPercent: aimPropType = EPropertyType.type_physical_counter; break;
		}

		// Only indexes inside the label list are written, so event values from 8 to 16 (the
		// XingHuo, XingHui and XingHun entries) are ignored.
		if (((int)adPropertyIndex) >= 0 && ((int)adPropertyIndex) < m_lstAdvPropertyValueLabel.Count)
		{
			UILabel propValueLabel = m_lstAdvPropertyValueLabel[((int)adPropertyIndex)];
			propValueLabel.text = UIManager.GetAttrValueTxt(value, aimPropType, 0);
		}
	}
	#endregion


    /// <summary>
    /// 调整Label X轴的值
    /// </summary>
    /// <param name="vLabel"></param>
    private void AdjustLabelXSpace(UILabel vLabel)
	{
		// Widens the letter spacing of short names so they line up with longer ones: 2 characters
		// get 36, 3 get 10. Any other length keeps whatever spacing the label already had.
		if (vLabel.text.Length == 2)
        {
			vLabel.floatSpacingX = 36f;
		}
        else if (vLabel.text.Length == 3)
        {
			vLabel.floatSpacingX = 10f;
		}
	}

	#region Switch tab
	/// <summary>
	/// 激活变页窗口
	/// </summary>
	/// <param name="tabIndex"></param>
	private void SetActiveContentTab(GameDefine_Globe.MainProperUITabType tabIndex)
	{
		// Shows one content panel and hides the rest, records the choice in HonorData and in
		// UIManager's cache (used by Start on reopen), and plays the tab sound on every call. The
		// main property tab also refreshes all values and rebuilds the model each time it is
		// chosen.
		m_currentTabIndex = tabIndex;
		GameManager.gameManager.PlayerDataPool.HonorData.MainProperUICurTabIndex = tabIndex;
		switch (tabIndex)
		{
			case GameDefine_Globe.MainProperUITabType.MainPropertyTab:
				{
                    // User Logic Start
                    UpdateProperties();
                    // UpdateBlessingBtn must run before UpdateBlessingRed, because it is what sets
                    // isBlessingOpen, which the red point check reads.
                    m_mainPlanel.SetActive(true);
                    UpdateBlessingBtn();
                    UpdateBlessingRed();
                    m_achievementTabPanel.SetActive(false);
                    m_titleTabPanel.SetActive(false);
                    m_JuHunPanel.SetActive(false);
                    m_LingBaoPanel.SetActive(false);

                    CreatFakeObject();
                    // The numbers cached by the cases (0, 1, 2, 4, 5) become the ones digit that
                    // Start turns back into a tab.
                    UIManager.AddCacheUIInfo(0);
                    // User logic End
                }
				break;
			case GameDefine_Globe.MainProperUITabType.AchievementTab:
				{
                    // User Logic Start
                    m_mainPlanel.SetActive(false);
                    m_achievementTabPanel.SetActive(true);
                    m_titleTabPanel.SetActive(false);
                    m_JuHunPanel.SetActive(false);
                    m_LingBaoPanel.SetActive(false);

                    AchievementPanel panel = this.CheckAndAddComp<AchievementPanel>(m_achievementTabPanel);
					panel.Init();
                    UIManager.AddCacheUIInfo(1);
                    // User Logic End
                }
				break;
			case GameDefine_Globe.MainProperUITabType.TitleTab:
                {
                    // User Logic Start
                    m_mainPlanel.SetActive(false);
                    m_achievementTabPanel.SetActive(false);
                    m_titleTabPanel.SetActive(true);
                    m_JuHunPanel.SetActive(false);
                    m_LingBaoPanel.SetActive(false);
                    TitlePanel titlePanel = this.CheckAndAddComp<TitlePanel>(m_titleTabPanel);
                    UIManager.AddCacheUIInfo(2);
                    // User Logic End
                }
				break;
            case GameDefine_Globe.MainProperUITabType.JuHunTab:
                {
                    // User Logic Start
                    m_mainPlanel.SetActive(false);
                    m_achievementTabPanel.SetActive(false);
                    m_titleTabPanel.SetActive(false);
                    m_JuHunPanel.SetActive(true);
                    m_LingBaoPanel.SetActive(false);
                    UIManager.AddCacheUIInfo(4);
                    // User Logic End
                }
                break;
            case GameDefine_Globe.MainProperUITabType.LingBaoTab:
                {
                    // User Logic Start
                    m_mainPlanel.SetActive(false);
                    m_achievementTabPanel.SetActive(false);
                    m_titleTabPanel.SetActive(false);
                    m_JuHunPanel.SetActive(false);
                    m_LingBaoPanel.SetActive(true);
                    UIManager.AddCacheUIInfo(5);
                    // User Logic End
                }
                break;
        }
        // The sound also plays when Start picks the first tab.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)Shark.EClientAudioEffect.TAG_SWITCH);

    }
    
    public void SwitchMainPropertyTab()
	{
		// Goes ahead only when the currently active page's object name is one
		// GetMainProperUITabType recognises; any other name returns InvalidTab and the click is
		// ignored. The other four switch handlers below use the same check.
		string MainPropertyTabName = RightTabAttributePage.curActivePage.gameObject.name;
		Games.GlobeDefine.GameDefine_Globe.MainProperUITabType curIndex = GetMainProperUITabType(MainPropertyTabName);
		if (curIndex == GameDefine_Globe.MainProperUITabType.InvalidTab) return;
		SetActiveContentTab(Games.GlobeDefine.GameDefine_Globe.MainProperUITabType.MainPropertyTab);
	}

	public void SwitchAchievementTab()
	{
		string MainPropertyTabName = RightTabAttributePage.curActivePage.gameObject.name;
		Games.GlobeDefine.GameDefine_Globe.MainProperUITabType curIndex = GetMainProperUITabType(MainPropertyTabName);
		if (curIndex == GameDefine_Globe.MainProperUITabType.InvalidTab) return;
		SetActiveContentTab(Games.GlobeDefine.GameDefine_Globe.MainProperUITabType.AchievementTab);
	}

	public void SwitchTitleTab()
	{
		string MainPropertyTabName = RightTabAttributePage.curActivePage.gameObject.name;
		Games.GlobeDefine.GameDefine_Globe.MainProperUITabType curIndex = GetMainProperUITabType(MainPropertyTabName);
		if (curIndex == GameDefine_Globe.MainProperUITabType.InvalidTab) return;
		SetActiveContentTab(Games.GlobeDefine.GameDefine_Globe.MainProperUITabType.TitleTab);
	}

    public void SwitchJuHunTag()
    {
        string MainPropertyTabName = RightTabAttributePage.curActivePage.gameObject.name;
        Games.GlobeDefine.GameDefine_Globe.MainProperUITabType curIndex = GetMainProperUITabType(MainPropertyTabName);
        if (curIndex == GameDefine_Globe.MainProperUITabType.InvalidTab) return;
        SetActiveContentTab(Games.GlobeDefine.GameDefine_Globe.MainProperUITabType.JuHunTab);
    }

    public void SwitchLingBaoTag()
    {
        string MainPropertyTabName = RightTabAttributePage.curActivePage.gameObject.name;
        Games.GlobeDefine.GameDefine_Globe.MainProperUITabType curIndex = GetMainProperUITabType(MainPropertyTabName);
        if (curIndex == GameDefine_Globe.MainProperUITabType.InvalidTab) return;
        SetActiveContentTab(Games.GlobeDefine.GameDefine_Globe.MainProperUITabType.LingBaoTab);
    }

    /// <summary>
    /// Maps a page object's name to a tab value; only the four names listed are recognised.
    /// </summary>
    private Games.GlobeDefine.GameDefine_Globe.MainProperUITabType GetMainProperUITabType(string tab_Name)
	{
		switch (tab_Name)
		{
			case "MainPropertyTab":
				return Games.GlobeDefine.GameDefine_Globe.MainProperUITabType.MainPropertyTab;
			case "AchievementTab":
				return Games.GlobeDefine.GameDefine_Globe.MainProperUITabType.AchievementTab;
			case "TitleTab":
				return Games.GlobeDefine.GameDefine_Globe.MainProperUITabType.TitleTab;
            case "LingBaoTab":
                return Games.GlobeDefine.GameDefine_Globe.MainProperUITabType.LingBaoTab;
            default:
				return Games.GlobeDefine.GameDefine_Globe.MainProperUITabType.InvalidTab;
		}
	}
	#endregion


	#region Update UI
	/// <summary>
	/// Shows "lv." and the level. Above 350, the peak icon is turned on and the level is shown
	/// minus 350, with the "lv." prefix wrapped in an NGUI colour tag whose alpha is zero. For
	/// example, level 362 shows 12.
	/// </summary>
	private void UpdateLevel(int nLevel)
	{//等级
        StringBuilder sb = new StringBuilder();
        if (nLevel > 350)
        {
            m_dianFengIcon.gameObject.SetActive(true);
            sb.Append("[00000000]lv.[-]").Append(nLevel - 350);
        }
        else {
            m_dianFengIcon.gameObject.SetActive(false);
            sb.Append("lv.").Append(nLevel);
        }
        UIManager.SetLabel(m_levelLabel, sb.ToString());
        // The world-level labels depend on the player level, so they are refreshed along with it.
        UpdateServerLevel();
        sb = null;
    }

	private void ShowAchvRedPoint(bool isShow)
	{
		m_achvRedPoint.SetActive(isShow);
	}
	// 跳转到指定成就
	private void SwitchToAchievementPanel(int nAchvId)
	{
		// Only stores the achievement to show and caches the achievement tab; the visible tab
		// stays the same until the window next reads the cache.
		GameManager.gameManager.PlayerDataPool.HonorData.ToShowAchvId = nAchvId;
		UIManager.AddCacheUIInfo(1);
	}
	private void SwitchToAchievementPage(int nAchvId)
	{
		GameManager.gameManager.PlayerDataPool.HonorData.ToShowAchvId = nAchvId;
		// Unlike SwitchToAchievementPanel, this switches tabs right away through SwitchTab, so the
		// achievement panel's Init runs and the tab buttons update.
		SwitchTab(GameDefine_Globe.MainProperUITabType.AchievementTab);
	}
    #endregion

    #region button Event
    public void VitalityBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.VitatlyUseUI);
    }

    public void OnAvatarBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)Shark.EClientAudioEffect.EQUIP_DUYU_OPEN);
        Singleton<FittingManager>.Instance.ShowFittingUI();
    }

    public void TitleBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)Shark.EClientAudioEffect.TAG_SWITCH);

        // Plays the pop-up animation on the title panel, then calls Init on its TitleWarePanel,
        // which was already attached in SetAttributes.
        UIAnimationUtil.AddPopUIAnimation(1, m_titleWarePanel.gameObject);
        this.CheckAndAddComp<TitleWarePanel>(m_titleWarePanel).Init();
    }

	public TitleWarePanel GetTitleWarePanel()
    {
        return this.CheckAndAddComp<TitleWarePanel>(m_titleWarePanel);
    }
    public void ShowIntroBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)Shark.EClientAudioEffect.TAG_SWITCH);
        UIAnimationUtil.AddPopUIAnimation(1, m_propertyIntrolPanel.gameObject);
        this.CheckAndAddComp<PropertyIntroPanel>(m_propertyIntrolPanel).Init();
    }

    public void ShowExpBlessingBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.ExpBlessing);
    }

    public void IntroCloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)Shark.EClientAudioEffect.TAG_SWITCH);
        // The panel is turned off only in the close animation's completion callback, so it stays
        // visible while the animation plays.
        UIAnimationUtil.CommonCloseUI(m_propertyIntrolPanel.gameObject, IntroPanelCloseFinished);
    }
    private void IntroPanelCloseFinished()
    {
        m_propertyIntrolPanel.gameObject.SetActive(false);
    }

    public void ShowWorldLevelInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)Shark.EClientAudioEffect.TAG_SWITCH);
        UIAnimationUtil.AddPopUIAnimation(2, m_worldLevelInfoPanel);
        m_worldTips1Label.text = StrDictionary.GetClientDictionaryString(7019);
        m_worldTips2Label.text = StrDictionary.GetClientDictionaryString(7020);
    }

    public void WorldLevelInfoCloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)Shark.EClientAudioEffect.TAG_SWITCH);
        UIAnimationUtil.CommonCloseUI(m_worldLevelInfoPanel, OnTweenDisappearOver);
    }

    public void OnTweenDisappearOver()
    {
        m_worldLevelInfoPanel.SetActive(false);
    }
    #endregion

    #region Register Event

    // 角色称号界面内称号状态刷新
    private void UpdateTitleRedPoint(bool bShow)
    {
        m_titleRedPoint.SetActive(bShow);
    }


    /// <summary>
    /// Subscribes every event handler, shows the model if it exists, and refreshes the JuHun,
    /// LingBao and accessory red points. Each subscription here needs a matching unsubscribe in
    /// OnDisable.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateServerLevel, UpdateServerLevel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePlayerLevel, UpdateLevel);
        CEventManager.Instance.RegisterEvent<eBigLevel>(EEventType.Event_UpdateMainPropertyPanelRealmLevel, UpdateRealmLevel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_AchievementTabShowRedPoint, ShowAchvRedPoint);
        CEventManager.Instance.RegisterEvent<long, long>(EEventType.Event_UpdateMainPropertyExp, StartUpdateExp);
        CEventManager.Instance.RegisterEvent<eNormalPropIndex, long>(EEventType.Event_UpdateMainPropertyNormalPropertis, UpdateNormalPropertyLine);
        CEventManager.Instance.RegisterEvent<eAdvancedPropIndex, int>(EEventType.Event_UpdateMainPropertyAdvancedPropertis, UpdateAdvancedPropertyLine);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SwitchToAchievementPanel, SwitchToAchievementPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SwitchToAchievementPage, SwitchToAchievementPage);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateTitleRedPoint, UpdateTitleRedPoint);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJuHunRedPoint, UpdateJuHunPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnChangeName, UpdateProperties);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLingBaoRedPoint, UpdateLingBaoRedPoint);

        CEventManager.Instance.RegisterEvent(EEventType.Event_MainBlessingRed, UpdateBlessingRed);

        // On the first enable from Awake, the model already exists if Start chose the main
        // property tab; if not, this step is skipped.
        if (m_FakeObject != null)
        {
            m_FakeObject.ShowFakeObj();
        }

        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_COMBAT);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, ChangeShader);
        // The red points are refreshed now, because any events fired while the panel was disabled
        // were missed.
        UpdateJuHunPoint();
        UpdateLingBaoRedPoint();
        UpdatePeiShiRedPoint();
    }

    /// <summary>
    /// Undoes OnEnable. It also stops the experience timer and clears its flag so the next
    /// StartUpdateExp makes a new one, hides the model, and removes the named UI effect groups.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateServerLevel, UpdateServerLevel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePlayerLevel, UpdateLevel);
        CEventManager.Instance.UnRegisterEvent<eBigLevel>(EEventType.Event_UpdateMainPropertyPanelRealmLevel, UpdateRealmLevel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_AchievementTabShowRedPoint, ShowAchvRedPoint);
        CEventManager.Instance.UnRegisterEvent<long, long>(EEventType.Event_UpdateMainPropertyExp, StartUpdateExp);
        CEventManager.Instance.UnRegisterEvent<eNormalPropIndex, long>(EEventType.Event_UpdateMainPropertyNormalPropertis, UpdateNormalPropertyLine);
        CEventManager.Instance.UnRegisterEvent<eAdvancedPropIndex, int>(EEventType.Event_UpdateMainPropertyAdvancedPropertis, UpdateAdvancedPropertyLine);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SwitchToAchievementPanel, SwitchToAchievementPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SwitchToAchievementPage, SwitchToAchievementPage);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateTitleRedPoint, UpdateTitleRedPoint);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJuHunRedPoint, UpdateJuHunPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnChangeName, UpdateProperties);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLingBaoRedPoint, UpdateLingBaoRedPoint);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MainBlessingRed, UpdateBlessingRed);

        // After this, the bar keeps whatever value it last showed, and the animation restarts from
        // that value when the next experience event arrives.
        if (m_isExpUpdateInvoked) { RemoveTimer(m_TimerId); m_isExpUpdateInvoked = false; }
        if (m_FakeObject != null)
        {
            m_FakeObject.HideFakeObj(false);
        }

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, ChangeShader);

        EffectManager.Instance.RemoveByGroupName("BG_UI_lingqu_list_01");
        EffectManager.Instance.RemoveByGroupName("BG_UI_VIP_01");
        EffectManager.Instance.RemoveByGroupName("BG_UI_VIP_02");
        EffectManager.Instance.RemoveByGroupName("BG_UI_VIP_03");
        EffectManager.Instance.RemoveByGroupName("BG_UI_VIP_04");
        EffectManager.Instance.RemoveByGroupName("BG_UI_VIP_05");
    }

    /// <summary>
    /// Handler for the shader-change event, which Close fires. It hides the model texture and the
    /// combat effect anchor.
    /// </summary>
    private void ChangeShader()
    {
        m_TexFakeObj.gameObject.SetActive(false);
        m_combatEffectPoint.gameObject.SetActive(false);
    }

    void UpdateJuHunPoint()
    {
        m_JuHunRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.JuHunData.CanShowRedPoint());
    }

    void UpdateLingBaoRedPoint()
    {
        m_LingBaoRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.LingBaoData.CanShowLingBaoTabRedPoint());
    }

  
    /// <summary>
    /// Opens the rename dialog and caches 10, which Start reads as a request to reopen the dialog
    /// the next time the window opens.
    /// </summary>
    public void OnChangeNameBtnClick()
    {
        UIManager.ShowUI(UIInfo.TipChangeName);
        UIManager.AddCacheUIInfo(10);
    }

    /// <summary>
    /// Depends on the Blessing function-open bit. When the bit is off, the blessing button is
    /// hidden and the show-properties button takes x 230. When it is on, the two buttons sit at x
    /// 160 and x 310, and isBlessingOpen is set.
    /// </summary>
    void UpdateBlessingBtn()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EMFunctionOpen.EMFunOpen_Blessing))
        {
            m_expBlessBtn.SetActive(false);
            m_ShowPropBtn.transform.localPosition = new Vector3(230, -222, 0);
        }
        else
        {
            m_expBlessBtn.SetActive(true);
            m_expBlessBtn.transform.localPosition = new Vector3(160, -222, 0);
            m_ShowPropBtn.transform.localPosition = new Vector3(310, -222, 0);
            isBlessingOpen = true;
        }
    }

    /// <summary>
    /// Decides whether the blessing red point shows. It shows when the function is open and the
    /// player holds any of three blessing items or has enough combined blessing experience for the
    /// current level's threshold, and is always off at or above the maximum blessing level. The
    /// small point is hidden by scale, the main-tab point by SetActive.
    /// </summary>
    private void UpdateBlessingRed()
    {
        bool isAllow = false;

        if (isBlessingOpen)
        {
            Tab_LevelSealAttr expSealAttr = Shark.DataInstance<Shark.Tab_LevelSealAttr>.Instance.GetDataById((int)GameManager.gameManager.PlayerDataPool.BlessingLevel);
            if (expSealAttr == null)
            {
                return;
            }


            // This id and the next two (the loop adds 1 each time) are the item ids whose backpack
            // count is checked.
            int itemId = 103000710;

            for (int i = 0; i < 3; i++)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId) > 0)
                {
                    m_expBlessRedPoint.transform.localScale = Vector3.one;
                    isAllow = true;
                }
                itemId++;
            }


            // BlessingExp plus curBlessingExp is compared with the Exp of the LevelSealAttr row
            // for the current blessing level.
            if ((GameManager.gameManager.PlayerDataPool.BlessingExp + GameManager.gameManager.PlayerDataPool.curBlessingExp) >= expSealAttr.Exp)
            {
                m_expBlessRedPoint.transform.localScale = Vector3.one;
                isAllow = true;
            }

        }

        // This check runs even when the blessing function is closed, and overrides any true result
        // found above.
        if (GameManager.gameManager.PlayerDataPool.BlessingLevel >= GameDefines.BlessingMax)
        {
            isAllow = false;
        }

        if (!isAllow)
        {
            // A zero scale hides the small point while its object stays active; earlier branches
            // set the scale back to one when a reason is found.
            m_expBlessRedPoint.transform.localScale = Vector3.zero;
        }

        MainPropertyRedPoint.SetActive(isAllow);
    }

    public void TouXiangKuangBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)Shark.EClientAudioEffect.TAG_SWITCH);
        // The PeiShi window opens with a callback that fires the init event with the JueSe type.
        // QiPaoBtnOnClick does the same with the QiPao type.
        UIManager.ShowUI(UIInfo.PeiShiUI, (bSync, vParam) => {
            CEventManager.Instance.FireEvent(EEventType.Event_InitPeiShiPanel, EPeiShiType.JueSe);
        });
        // The assignment clears the shared GameManager.PeiShiOpRedPoint flag and passes false to
        // SetActive, so only this button's point is hidden now. The other point stays visible
        // until UpdatePeiShiRedPoint runs on the next OnEnable.
        m_RedPoint_PeiShi2.SetActive(GameManager.PeiShiOpRedPoint = false);
    }

    public void QiPaoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)Shark.EClientAudioEffect.TAG_SWITCH);
        UIManager.ShowUI(UIInfo.PeiShiUI, (bSync, vParam) => {
            CEventManager.Instance.FireEvent(EEventType.Event_InitPeiShiPanel, EPeiShiType.QiPao);
        });
        m_RedPoint_PeiShi1.SetActive(GameManager.PeiShiOpRedPoint = false);
    }

    /// <summary>
    /// Both accessory red points follow the one shared flag, so they are always shown or hidden
    /// together here.
    /// </summary>
    public void UpdatePeiShiRedPoint()
    {
        m_RedPoint_PeiShi1.SetActive(GameManager.PeiShiOpRedPoint);
        m_RedPoint_PeiShi2.SetActive(GameManager.PeiShiOpRedPoint);
    }
#endregion
}
