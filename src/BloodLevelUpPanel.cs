/*
 * Drives the blood level panel: current and next-level attributes, combat power, an animated
 * experience bar, a model preview you can page through by blood-mix entry, a two-tab skill grid,
 * and a decompose sub-window for three items. Awake binds widgets by fixed list index, registers
 * event handlers through OnEnable, and seeds NowExp/NowLevel and OldExp/OldLevel from BloodData
 * before the first full refresh. Now* holds the target values and Old* holds the displayed values.
 * Each frame, Update moves Old* toward Now* and plays effects whenever the bar wraps past a level.
 * Decomposing sends a request to the server, and the level-up event runs a coroutine that resets
 * the sub-window and refreshes the panel after short delays.
 */
using Games.Blood;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Shark;

/// <summary>
/// 境界等级
/// </summary>
public class BloodLevelUpPanel : ComponentBase
{
    #region 变量

    // 渐变特效名称
    private const string EFFECT_NAME_JinDuTiao = "WSUIeffect/WS_UI_jindutiao_04_POP";

    /// <summary>
    /// Four anchors for the attribute-gain effect, filled from list slots 1 to 4. PlayAttrEff and
    /// RemoveAllLevelupEffects both walk every entry.
    /// </summary>
    private GameObject[] m_AttrEff;
    /// <summary>
    /// Three effect anchors, indexed in step with ItemNum and ItemId, so slot i of each refers to
    /// the same decompose item.
    /// </summary>
    private GameObject[] m_EffItem = null;

    /// <summary>
    /// Root of the decompose sub-window. OnClickLevelUp pops it open and OnClickCloseFenJie
    /// animates it shut before deactivating it.
    /// </summary>
    private GameObject FenJie;

    /// <summary>
    /// m_DeBtn and m_NoDeBtn are shown as an exclusive pair: InitFenJie enables exactly one,
    /// depending on whether the decompose total is zero.
    /// </summary>
    private GameObject m_DeBtn;
    private GameObject m_NoDeBtn;

    /// <summary>
    /// FJItem1 to FJItem3 display ItemId[0] to ItemId[2] respectively.
    /// </summary>
    private UIItemCtrl FJItem1;

    private UIItemCtrl FJItem2;

    private UIItemCtrl FJItem3;

    /// <summary>
    /// Scroll view whose ResetPosition is called after the grid is rebuilt, so the list snaps back
    /// to the start.
    /// </summary>
    private UIScrollView m_AllSkillList;

    /// <summary>
    /// Skill item grid. Children are hidden into itemRoot01 and fetched back with
    /// NGUITools.GetChild, so items are reused rather than recreated on each tab switch.
    /// </summary>
    private UIGrid m_AllSkillGrid;

    /// <summary>
    /// Shown only while NowLevel is below BloodMaxLvl. m_LevelUpHui is its counterpart at the cap,
    /// and Update toggles both every frame.
    /// </summary>
    private GameObject m_LevelBtn;

    private GameObject m_LevelUpHui;

    /// <summary>
    /// Created in InitAttr by instantiating prefab slot 18 under slot 19. InitPowerByLevel writes
    /// the computed power into it.
    /// </summary>
    private CombatShow combatLevelUp;

    /// <summary>
    /// Visible only while the progress bar value is nonzero; UpdateExp keeps the two in step.
    /// </summary>
    private GameObject m_ExpLvEfff;

    private GameObject m_PeopleEff;

    /// <summary>
    /// The field has the same name as its type, so inside this class UIProgressBar refers to this
    /// instance.
    /// </summary>
    private UIProgressBar UIProgressBar;

    private GameObject m_FenJieRed;

    private GameObject m_RightBtn;

    private GameObject m_LeftBtn;

    /// <summary>
    /// Active only when the previewed entry is a non-zero id the player has not mixed.
    /// </summary>
    private GameObject UnLockSprite;

    /// <summary>
    /// Holds a clone of m_LevelUpPlayerEffect. OnRunLevelUp shows it for about two seconds.
    /// </summary>
    private GameObject m_LevelUpPlayerEffectRoot;

    /// <summary>
    /// Parent for the effect played each time the animated bar wraps past a level.
    /// </summary>
    private GameObject m_LevelUpEffectRoot;

    /// <summary>
    /// These four objects are the normal and selected looks of the two skill tabs. The click
    /// handlers set them so exactly one tab appears selected.
    /// </summary>
    private GameObject m_ActiveSkillNormal;
    private GameObject m_ActiveSkillSelect;
    private GameObject m_PassiveSkillNormal;
    private GameObject m_PassiveSkillSelect;

    private GameObject m_LevelUpPlayerEffect;

    /// <summary>
    /// Template that NGUITools.GetChild clones, or reuses, for each skill entry in the grid.
    /// </summary>
    private GameObject m_AllSkillObj;

    private UILabel Level;

    private UILabel NextLevel;

    private UILabel Attack;

    private UILabel NextAttack;

    private UILabel Hp;

    private UILabel NextHp;

    private UILabel Defense;

    private UILabel NextDefense;

    private UILabel m_FenJieMoney;

    private UILabel m_DicInfo;

    private UILabel m_CurLevel;

    private UILabel m_CurExp;

    private UILabel m_BloodName;

    /// <summary>
    /// Shows the unlock hint for a previewed but unmixed entry; UpdateModel fills and shows it.
    /// </summary>
    private UILabel m_LockInfo;

    private UISprite m_LevelName;

    private UITexture FakeTexture;

    /// <summary>
    /// Set to true by OnRunLevelUp only after its refresh, because InitAllLevelUpPanel resets it to
    /// false. Update consumes it at the next bar wrap to jump OldLevel straight to NowLevel.
    /// </summary>
    private bool IsLevelUp = false;

    /// <summary>
    /// Records, per decompose slot, whether the backpack count was nonzero at the last InitFenJie.
    /// InitItemEff plays slot effects only where this is true.
    /// </summary>
    private bool[] ItemNum = new bool[3];

    /// <summary>
    /// Blood-mix id being previewed. 0 means the base model from m_TypeId. GetCurId resets it to
    /// the last mixed entry, and the left/right buttons step it.
    /// </summary>
    private int CurShowId = 0;

    /// <summary>
    /// Model rendered into FakeTexture. It is reinitialised only when the requested model id
    /// differs, and hidden in OnDestroy.
    /// </summary>
    private FakeObject FakeObj = new FakeObject();

    /// <summary>
    /// NowExp and NowLevel are the targets read from BloodData. OldExp and OldLevel are what the
    /// bar currently shows; Update advances them until they match.
    /// </summary>
    private int NowExp;
    private int OldExp;
    private int NowLevel;
    private int OldLevel;

    /// <summary>
    /// Base model ids, indexed by MenPai / 10 - 1. With four entries, MenPai / 10 must be 1 to 4;
    /// for example, MenPai 23 selects index 1, which is 600005.
    /// </summary>
    private int[] m_TypeId = { 600004, 600005, 600006, 600007 };

    /// <summary>
    /// Item data ids for the three decompose slots. UseParam in each id's Tab_CommonItem row
    /// weights the slot in the decompose total.
    /// </summary>
    private int[] ItemId = { 103000600, 103000601, 103000602 };

    /// <summary>
    /// These cache the last level and exp written to the labels, so Update rebuilds the strings
    /// only on change. Starting at -1 forces the first write.
    /// </summary>
    private int m_lastLevel = -1;
    private int m_lastExp = -1;

    /// <summary>
    /// Placeholder until Awake overwrites it with the bit number for BloodCultureItem. InitFenJie
    /// passes it to every ChangeItem call.
    /// </summary>
    private int m_bloodCultureItemlBitNum = 1048575;

    /// <summary>
    /// Level cap. At or above it, the bar is drawn full, the level button is swapped for its
    /// disabled look, and next-level columns are hidden.
    /// </summary>
    public const int BloodMaxLvl = 200;

    /// <summary>打开精血分解界面</summary>
    public static bool OpenBloodFenJie = false;
    #endregion

    /// <summary>
    /// The order matters. Widgets must be bound by InitAttr before OnEnable touches m_PeopleEff,
    /// and the bit number must be set before InitPanel reaches InitFenJie.
    /// </summary>
    public override void Awake()
    {
        // Created lazily as the holding node for hidden skill-grid children.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        InitAttr();

        // Called explicitly here so the event handlers are registered once the widgets exist.
        this.OnEnable();

        this.m_bloodCultureItemlBitNum = Utils.GetBitNumOfItemShowTypeList(ItemConfig_ItemShowType.BloodCultureItem);

        InitPanel();

        // The static flag is cleared before opening the sub-window, so the request is served once
        // per opening of the panel.
        if (OpenBloodFenJie)
        {
            OpenBloodFenJie = false;
            this.OnClickLevelUp();
        }

        // Creates a per-frame update timer.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    // 初始化面板
    private void InitPanel()
    {
        // Clones the player level-up effect under its root, then hides the root until a level-up
        // shows it.
        NGUITools.AddChild(m_LevelUpPlayerEffectRoot, m_LevelUpPlayerEffect, true);
        m_LevelUpPlayerEffectRoot.SetActive(false);

        // Old* is set equal to Now*, so the bar starts with nothing to animate.
        this.NowExp = GameManager.gameManager.PlayerDataPool.BloodData.Exp;
        this.OldExp = this.NowExp;
        this.NowLevel = GameManager.gameManager.PlayerDataPool.BloodData.Level;
        this.OldLevel = this.NowLevel;
        // Displays the fake-object camera's render target, which is how the FakeObj model appears
        // on this panel.
        this.FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<UnityEngine.Camera>().targetTexture;

        InitAllLevelUpPanel();
        UpdateFenJieRedPoint();
        InitExp1();
    }

    // 增幅
    private void ActiveSkillBtnClick()
    {
        // Marks the active tab as selected and the passive tab as normal.
        m_ActiveSkillNormal.SetActive(false);
        m_ActiveSkillSelect.SetActive(true);
        m_PassiveSkillNormal.SetActive(true);
        m_PassiveSkillSelect.SetActive(false);

        // Returns all grid children to itemRoot01, so the loop below reuses them in order.
        NGUITools.HideChildren(m_AllSkillGrid, itemRoot01);

        // School index. For example, MenPai 23 gives 2, which is used directly as the
        // Tab_BloodPossessedModel id.
        int m_PlayerSchool = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
        Tab_BloodPossessedModel BloodPossessedModel = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(m_PlayerSchool);

        if (BloodPossessedModel != null)
        {
            // Reads exactly five entries, so SkillIDList must hold at least five ids.
            for (int i = 0; i < 5; i++)
            {
                int SkillId = BloodPossessedModel.SkillIDList[i];
                var skillObj = NGUITools.GetChild(m_AllSkillGrid.gameObject, itemRoot01, m_AllSkillObj);
                BloodSkillItem skillItem = this.CheckAndAddComp<BloodSkillItem>(skillObj);
                skillItem.InitBloodSkill(SkillId);
            }
        }
        
        // The grid must be repositioned after its children change, and the scroll view reset after
        // that.
        m_AllSkillGrid.Reposition();
        m_AllSkillList.ResetPosition();

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>初始化精血UI的经验信息</summary>
    public void InitExp()
    {
        // Shows "Lv.N". At the cap it returns before touching the exp label.
        BloodData data = GameManager.gameManager.PlayerDataPool.BloodData;

        string level = "Lv." + data.Level;
        m_CurLevel.text = level;
        if (data.Level >= BloodMaxLvl)
        {
            return;
        }

        // Exp is shown against the next level's row. For example, Level 5 with Exp 30 and row 6
        // Exp 100 shows "30/100". Update later replaces this text whenever OldExp changes.
        Tab_BloodBase blood_base1 = DataInstance<Tab_BloodBase>.Instance.GetDataById(data.Level + 1);

        if (blood_base1 != null)
        {
            string exp = data.Exp + "/" + blood_base1.Exp;
            m_CurExp.text = exp;
        }
    }

    /// <summary>初始化精血UI的战斗力</summary>
    public void InitPowerByLevel()
    {
        // Power is the sum of Ratio × stat for attribute ids 0, 30 and 31, paired with HP, Attack
        // and Defence. Each term is truncated on its own; for example, Ratio 0.5 and HP 1001 add
        // 500. A missing ratio row drops that term.
        BloodData data = GameManager.gameManager.PlayerDataPool.BloodData;
        Tab_BloodBase blood_base = DataInstance<Tab_BloodBase>.Instance.GetDataById(data.Level);
        if (blood_base != null)
        {
            int power = 0;
            Tab_AttrPowerBase ab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(0);
            if (ab != null)
            {
                power += (int)(ab.Ratio * blood_base.HP);
            }

            ab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(30);
            if (ab != null)
            {
                power += (int)(ab.Ratio * blood_base.Attack);
            }

            ab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(31);
            if (ab != null)
            {
                power += (int)(ab.Ratio * blood_base.Defence);
            }

            combatLevelUp.SetCombat(power, false, true);
        }

    }

    public override void OnDestroy()
    {
        // Hides the preview model when the panel is destroyed.
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }

    // 初始化属性面板
    public void InitAttPanel()
    {
        BloodData data = GameManager.gameManager.PlayerDataPool.BloodData;

        // At the cap, the next-level column is hidden. The current values below are still written.
        if (data.Level >= BloodMaxLvl)
        {
            this.NextAttack.gameObject.SetActive(false);

            this.NextDefense.gameObject.SetActive(false);

            this.NextHp.gameObject.SetActive(false);

            this.NextLevel.gameObject.SetActive(false);
        }

        Tab_BloodBase blood_base = DataInstance<Tab_BloodBase>.Instance.GetDataById(data.Level);
        if (blood_base != null)
        {
            Level.text = data.Level.ToString();
            Attack.text = (blood_base.Attack).ToString();
            Hp.text = (blood_base.HP).ToString();
            Defense.text = (blood_base.Defence).ToString();
        }
        // The next-level column shows level + 1 and per-stat gains. For example, Attack 120 rising
        // to 150 shows "+30".
        Tab_BloodBase blood_base1 = DataInstance<Tab_BloodBase>.Instance.GetDataById(data.Level + 1);
        if (blood_base1 != null)
        {
            string attack;
            string hp;
            string defense;

            NextLevel.text = (data.Level + 1).ToString();

            // Builders come from a pool. The string is taken before Recycle returns the builder
            // for reuse.
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append("+");
            builder.Append(blood_base1.Attack - blood_base.Attack);
            attack = builder.ToString();
            MyStrBuilder.Recycle(builder);
            NextAttack.text = attack;

            builder = MyStrBuilder.Get();
            builder.Append("+");
            builder.Append(blood_base1.HP - blood_base.HP);
            hp = builder.ToString();
            MyStrBuilder.Recycle(builder);
            NextHp.text = hp;

            builder = MyStrBuilder.Get();
            builder.Append("+");
            builder.Append(blood_base1.Defence - blood_base.Defence);
            defense = builder.ToString();
            MyStrBuilder.Recycle(builder);
            NextDefense.text = defense;
        }
    }

    // 初始化经验
    public void InitExp1()
    {
        // At the cap, the exp label becomes dictionary text 2145, the bar is drawn full, and the
        // level button is swapped out.
        if (NowLevel >= BloodMaxLvl)
        {
            m_CurExp.text = StrDictionary.GetClientDictionaryString(2145);
            UpdateExp(1);

            m_LevelBtn.SetActive(false);
            m_LevelUpHui.SetActive(true);

            return;
        }

        Tab_BloodBase blood_base1 = DataInstance<Tab_BloodBase>.Instance.GetDataById(NowLevel);
        Tab_BloodBase blood_base2 = DataInstance<Tab_BloodBase>.Instance.GetDataById(OldLevel);
        if (blood_base1 == null || blood_base2 == null)
        {
            return;
        }

        // The bar fraction uses the current level's row. For example, NowExp 40 against row Exp 80
        // gives 0.5.
        float NowExp2 = (float)NowExp / blood_base1.Exp;
        float OldExp3 = (float)OldExp / blood_base2.Exp;

        // Snaps immediately only when the displayed values are not behind the targets; otherwise
        // Update animates the gap.
        if (this.OldExp >= NowExp && OldLevel >= NowLevel)
        {
            this.OldExp = NowExp;
            this.OldLevel = NowLevel;
            UpdateExp(NowExp2);
        }
    }

    #region MonoBehaviour functions

    /* Function:    This function is called when the behaviour becomes enabled.
     * Condition:   This function is called every time the script is enabled.
     */
    public override void OnEnable()
    {
        // Hides the people effect and subscribes to level-up and red-point events. Each
        // registration is undone in OnDisable.
        this.m_PeopleEff.SetActive(false);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataBloodLevelUp, OnLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBloodRed, UpdateFenJieRedPoint);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataBloodLevelUp, OnLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBloodRed, UpdateFenJieRedPoint);
    }

    // 更新分解红点
    private void UpdateFenJieRedPoint()
    {
        // The decompose red point follows JudgeLevelUpRedPoint on the player's blood data.
        m_FenJieRed.SetActive(GameManager.gameManager.PlayerDataPool.BloodData.JudgeLevelUpRedPoint());
    }

    #endregion MonoBehaviour functions

    #region 初始化

    // 初始化属性
    private void InitAttr()
    {
        // Every widget is bound by a fixed index into the attribute lists, so the prefab's list
        // order must match these slots exactly.
        AttributeList attr = GetAttrList();
        List<GameObject> lstGameObj = attr.m_lstGameObj;
        m_AttrEff = new GameObject[4];
        m_EffItem = new GameObject[3];
        FenJie = lstGameObj[0];

        m_AttrEff[0] = lstGameObj[1];
        m_AttrEff[1] = lstGameObj[2];
        m_AttrEff[2] = lstGameObj[3];
        m_AttrEff[3] = lstGameObj[4];
        m_EffItem[0] = lstGameObj[5];
        m_EffItem[1] = lstGameObj[6];
        m_EffItem[2] = lstGameObj[7];

        FJItem1 = this.CheckAndAddComp<UIItemCtrl>(lstGameObj[8]);
        FJItem2 = this.CheckAndAddComp<UIItemCtrl>(lstGameObj[9]);
        FJItem3 = this.CheckAndAddComp<UIItemCtrl>(lstGameObj[10]);

        m_DeBtn = lstGameObj[11];
        m_NoDeBtn = lstGameObj[12];

        m_AllSkillList = lstGameObj[13].GetComponent<UIScrollView>();
        m_AllSkillGrid = lstGameObj[14].GetComponent<UIGrid>();
        m_AllSkillObj = lstGameObj[15];

        m_LevelBtn = lstGameObj[16];
        m_LevelUpHui = lstGameObj[17];

        // Instantiates prefab slot 18 under slot 19 and takes the CombatShow on the clone, adding
        // one if absent.
        combatLevelUp = this.CheckAndAddComp<CombatShow>(NGUITools.AddChild(lstGameObj[19], lstGameObj[18], false));
        m_ExpLvEfff = lstGameObj[20];
        m_PeopleEff = lstGameObj[21];
        UIProgressBar = lstGameObj[22].GetComponent<UIProgressBar>();

        m_FenJieRed = lstGameObj[23];

        m_RightBtn = lstGameObj[24];
        m_LeftBtn = lstGameObj[25];

        UnLockSprite = lstGameObj[26];

        m_LevelUpPlayerEffectRoot = lstGameObj[27];
        m_LevelUpEffectRoot = lstGameObj[28];

        m_ActiveSkillNormal = lstGameObj[29];
        m_ActiveSkillSelect = lstGameObj[30];
        m_PassiveSkillNormal = lstGameObj[31];
        m_PassiveSkillSelect = lstGameObj[32];

        m_LevelUpPlayerEffect = lstGameObj[33];

        // Clones slot 35 under slot 34 without keeping a reference to it.
        NGUITools.AddChild(lstGameObj[34], lstGameObj[35], true);

        List<UILabel> lstLabel = attr.m_lstLabel;
        Level = lstLabel[0];
        NextLevel = lstLabel[1];
        Attack = lstLabel[2];
        NextAttack = lstLabel[3];
        Hp = lstLabel[4];
        NextHp = lstLabel[5];
        Defense = lstLabel[6];
        NextDefense = lstLabel[7];
        m_DicInfo = lstLabel[8];
        m_CurLevel = lstLabel[9];
        m_CurExp = lstLabel[10];
        m_BloodName = lstLabel[11];
        m_LockInfo = lstLabel[12];
        m_FenJieMoney = lstLabel[13];

        m_LevelName = attr.m_lstSprite[0];

        FakeTexture = attr.m_lstTexture[0];

        // Button slots map to handlers as follows: 0 close sub-window, 1 decompose, 2 total
        // attributes, 3 open sub-window, 4 and 5 preview arrows, 6 and 7 skill tabs.
        List<UIButton> lstUIButton = attr.m_lstUIButton;
        lstUIButton[0].onClick.Add(new EventDelegate(OnClickCloseFenJie));
        lstUIButton[1].onClick.Add(new EventDelegate(OnClickFenJie));
        lstUIButton[2].onClick.Add(new EventDelegate(OpenAllAttOnClick));
        lstUIButton[3].onClick.Add(new EventDelegate(OnClickLevelUp));
        lstUIButton[4].onClick.Add(new EventDelegate(OnLeftBtnClick));
        lstUIButton[5].onClick.Add(new EventDelegate(OnRightBtnClick));

        lstUIButton[6].onClick.Add(new EventDelegate(ActiveSkillBtnClick));
        lstUIButton[7].onClick.Add(new EventDelegate(PassiveSkillBtnClick));
    }

    #region 增幅或者被动
    private void PassiveSkillBtnClick()
    {
        // Marks the passive tab as selected and the active tab as normal, mirroring
        // ActiveSkillBtnClick.
        m_ActiveSkillNormal.SetActive(true);
        m_ActiveSkillSelect.SetActive(false);
        m_PassiveSkillNormal.SetActive(false);
        m_PassiveSkillSelect.SetActive(true);

        NGUITools.HideChildren(m_AllSkillGrid, itemRoot01);

        // Every blood-mix row in table order contributes one grid item per positive passive skill
        // id.
        List< Tab_BloodMix > bloodMixList = GetBloodMixList();

        BloodData bloodData = GameManager.gameManager.PlayerDataPool.BloodData;

        for (int i = 0; i < bloodMixList.Count; i++)
        {
            for (int j = 0; j < bloodMixList[i].PassiveSkillList.Count; j++)
            {
                SMDBloodMixUnit bloodMix = bloodData.GetBloodMixById(bloodMixList[i].ID);
                
                if (bloodMixList[i].PassiveSkillList[j] > 0)
                {
                    var skillObj = NGUITools.GetChild(m_AllSkillGrid.gameObject, itemRoot01, m_AllSkillObj);
                    BloodSkillItem skillItem = this.CheckAndAddComp<BloodSkillItem>(skillObj);
                    // The second argument is true when the player has not mixed this row; the
                    // third is the row's 1-based position.
                    skillItem.InitSkillItem(bloodMixList[i].PassiveSkillList[j], bloodMix == null, i + 1);
                }
            }
        }

        m_AllSkillGrid.Reposition();
        m_AllSkillList.ResetPosition();
        // Applies the currently previewed id to the freshly built items.
        ActivitySkillEff();

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }
    #endregion

    /// <summary>
    /// 精血图鉴的左按钮点击
    /// </summary>
    public void OnLeftBtnClick()
    {
        // A negative id means there is nothing to the left, so the preview is left unchanged.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int Id = GetLeftId();
        if (Id < 0)
        {
            return;
        }

        CurShowId = Id;
        ActivitySkillEff();
        UpdateModel(Id);

    }

    /// <summary>初始化名称和图标</summary>
    public int GetCurId()
    {
        // Starts from the school's base model and scans every row, keeping the last mixed row that
        // has a model for the school. CurShowId therefore ends as that row's id, or 0 if none
        // qualifies.
        int MenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        int ModelId = m_TypeId[((MenPai / 10) - 1)];
        List<Tab_BloodMix> bloodMixList = GetBloodMixList();
        CurShowId = 0;
        for (int i = 0; i < bloodMixList.Count; i++)
        {
            if (JugleIsMix(bloodMixList[i].ID) && bloodMixList[i].FakeobjIdList[(MenPai / 10) - 1] != -1)
            {
                ModelId = bloodMixList[i].FakeobjIdList[((MenPai / 10) - 1)];
                CurShowId = bloodMixList[i].ID;
            }
        }

        if (CurShowId == 0)
        {
            // Name keys are 3460 + (school − 1) × 3, plus NameIconId for a mix. For example,
            // school 2 with NameIconId 1 uses 3464 and sprite "Level_1".
            UIManager.SetLabel(m_BloodName, StrDictionary.GetClientDictionaryString(3460 + ((MenPai/10)-1)*3));
            m_LevelName.spriteName = "Level_0";
        }
        else
        {
            Tab_BloodMix bloodMix = DataInstance<Tab_BloodMix>.Instance.GetDataById(CurShowId);
            if (bloodMix != null)
            {
                if (bloodMix.NameIconId >= 0)
                {
                    UIManager.SetLabel(m_BloodName, StrDictionary.GetClientDictionaryString(3460 + ((MenPai / 10) - 1) * 3 + bloodMix.NameIconId));

                    StringBuilder build = MyStrBuilder.Get();
                    build.Append("Level_");
                    build.Append(bloodMix.NameIconId);
                    string spriteName = build.ToString();
                    MyStrBuilder.Recycle(build);

                    m_LevelName.spriteName = spriteName;
                }
            }
        }

        // Model id that InitFakeObj passes to initFakeObject.
        return ModelId;
    }

    public bool JugleIsMix(int Index)
    {
        // Returns true exactly when BloodData holds a mix unit for this id.
        BloodData data = GameManager.gameManager.PlayerDataPool.BloodData;
        if (data.GetBloodMixById(Index) == null)
        {
            return false;
        }

        return true;
    }

    // 更新模型
    private void UpdateModel(int nId)
    {
        int MenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        Tab_BloodMix bloodMix = DataInstance<Tab_BloodMix>.Instance.GetDataById(nId);
        // Id 0 previews the base model. The model is reinitialised only if the current fake
        // object's id differs; otherwise it is just shown again.
        if (nId == 0)
        {

            if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != m_TypeId[((MenPai / 10) - 1)])
            {
                FakeObj.initFakeObject(m_TypeId[((MenPai / 10) - 1)], GameManager.gameManager.ActiveScene.FakeObjTrans,
                      GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow);
            }
            else
            {
                FakeObj.ShowFakeObj();
            }

            UIManager.SetLabel(m_BloodName, StrDictionary.GetClientDictionaryString(3460 + ((MenPai / 10) - 1) * 3));
            m_LevelName.spriteName = "Level_0";
        }
        else
        {
            if (bloodMix == null)
            {
                return;
            }

            // The same reuse check, against this mix row's model for the player's school.
            if ((FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != bloodMix.FakeobjIdList[(MenPai / 10) - 1]))
            {
                FakeObj.initFakeObject(bloodMix.FakeobjIdList[((MenPai / 10) - 1)], GameManager.gameManager.ActiveScene.FakeObjTrans,
                       GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow);
            }
            else
            {
                FakeObj.ShowFakeObj();
            }

            if (bloodMix.NameIconId >= 0)
            {
                UIManager.SetLabel(m_BloodName, StrDictionary.GetClientDictionaryString(3460 + ((MenPai / 10) - 1) * 3 + bloodMix.NameIconId));

                StringBuilder build = MyStrBuilder.Get();
                build.Append("Level_");
                build.Append(bloodMix.NameIconId);
                string spriteName = build.ToString();
                MyStrBuilder.Recycle(build);

                m_LevelName.spriteName = spriteName;
            }
        }

        // The lock hint is hidden for the base model and for mixed entries, and otherwise filled
        // with the mix row's name.
        if (CurShowId == 0 || JugleIsMix(CurShowId))
        {
            m_LockInfo.gameObject.SetActive(false);
        }
        else
        {
            // Returning here skips the unlock sprite and arrow updates below.
            if (bloodMix == null)
            {
                return;
            }

            m_LockInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(3439,
            new object[] { bloodMix.Name });
            m_LockInfo.gameObject.SetActive(true);
        }

        // The unlock sprite follows the same condition as the lock hint.
        UnLockSprite.SetActive((!JugleIsMix(CurShowId) && CurShowId != 0));

        // Arrows appear only where GetLeftId or GetRightId finds a target.
        m_LeftBtn.SetActive(GetLeftId() >= 0);
        m_RightBtn.SetActive(GetRightId() >= 0);
    }

    // 激活技能
    public void ActivitySkillEff()
    {
        // Passes CurShowId to every current grid child through OpenReEff.
        for (int i = 0; i < m_AllSkillGrid.GetChildList().Count; i++)
        {
            this.CheckAndAddComp<BloodSkillItem>(m_AllSkillGrid.GetChildList()[i].gameObject).OpenReEff(CurShowId);
        }
    }

    // 初始化词条
    public void InitDic()
    {
        // Finds the first row, in table order, whose first level condition exceeds the current
        // level. For example, at level 30 with conditions 20, 40 and 60, it picks the row needing
        // 40.
        List<Tab_BloodMix> bloodMixList = GetBloodMixList();
        int Level = GameManager.gameManager.PlayerDataPool.BloodData.Level;
        int id = -1;
        for (int i = 0; i < bloodMixList.Count; i++)
        {
            if(bloodMixList[i].LevelUpConditionValueList[0] > Level)
            {
                id = i;
                break;
            }
        }
        // If every row's condition is met, the hint is hidden.
        if(id == -1)
        {
            m_DicInfo.gameObject.SetActive(false);
            return;
        }
        else
        {
            m_DicInfo.gameObject.SetActive(true);
            m_DicInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(3436,
            new object[] { bloodMixList[id].LevelUpConditionValueList[0], bloodMixList[id].Name });

        }
    }

    // 获取对应职业的精血类型id
    private List<Tab_BloodMix> GetBloodMixList()
    {
        // Copies every row of the table into a new list without filtering. The callers' index
        // arithmetic therefore follows table order.
        List<Tab_BloodMix> bloodMixList = new List<Tab_BloodMix>();

        List<Tab_BloodMix> allblood = DataInstance<Tab_BloodMix>.Instance.ListData;
        for (int i = 0; i < allblood.Count; i++)
        {
            Tab_BloodMix bloodMix = allblood[i];

            bloodMixList.Add(bloodMix);
        }

        return bloodMixList;
    }

    // 获取最小的已激活ID
    public int GetMinId()
    {
        // Id of the first row, in table order, that has a model for the player's school, or -1 if
        // none does.
        int Id = -1;
        int MenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        List<Tab_BloodMix> bloodMixList = GetBloodMixList();
        for (int i = 0; i < bloodMixList.Count; i++)
        {
            if (bloodMixList[i].FakeobjIdList[(MenPai / 10) - 1] != -1)
            {
                Id = bloodMixList[i].ID;
                break;
            }
        }

        return Id;

    }

    // 获取左边的最近一个已激活的ID
    public int GetLeftId()
    {
        // The index arithmetic here assumes the row with ID n sits at index n − 1. For example,
        // CurShowId 3 scans indices 0 and 1 and keeps the last one with a model.
        int Id = -1;
        int MinId = GetMinId();
        int MenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;

        if (CurShowId > MinId)
        {
            List<Tab_BloodMix> bloodMixList = GetBloodMixList();
            for (int i = 0; i < CurShowId - 1; i++)
            {
                if (bloodMixList[i].FakeobjIdList[(MenPai / 10) - 1] != -1)
                {
                    Id = bloodMixList[i].ID;
                }
            }
        }
        else if (CurShowId == MinId)
        {
            Id = 0;
        }

        return Id;

    }

    // 精血图鉴的右按钮
    public void OnRightBtnClick()
    {
        // As with the left arrow, a negative id means there is no target.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int Id = GetRightId();
        if (Id < 0)
        {
            return;
        }

        CurShowId = Id;
        ActivitySkillEff();

        UpdateModel(Id);

    }

    // 获取右边的最近一个已激活的ID
    public int GetRightId()
    {
        int Id = -1;

        List<Tab_BloodMix> bloodMixList = GetBloodMixList();

        // Browsing right is blocked while a non-zero, unmixed entry is previewed.
        if (!(JugleIsMix(CurShowId)) && CurShowId != 0)
        {
            return Id;
        }

        int MenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;

        // Starting at index CurShowId means starting at the row after the current one. From the
        // base model (0), the search begins at the first row.
        for (int i = CurShowId; i < bloodMixList.Count; i++)
        {
            if (bloodMixList[i].FakeobjIdList[(MenPai / 10) - 1] != -1)
            {
                Id = bloodMixList[i].ID;
                break;
            }
        }

        return Id;

    }

    // 初始化总属性
    public void InitAllAtt()
    {
        // Base stats are added in the order HP (0), Defence (31), Attack (30), skipping zero
        // values.
        List<int> type = new List<int>();
        List<long> value = new List<long>();
        int level = GameManager.gameManager.PlayerDataPool.BloodData.Level;
        Tab_BloodBase blood_base = DataInstance<Tab_BloodBase>.Instance.GetDataById(level);
        if (blood_base != null)
        {
            if (blood_base.HP != 0)
            {
                type.Add(0);
                value.Add(blood_base.HP);
            }
            if (blood_base.Defence != 0)
            {
                type.Add(31);
                value.Add(blood_base.Defence);
            }
            if (blood_base.Attack != 0)
            {
                type.Add(30);
                value.Add(blood_base.Attack);
            }

        }

        // Ids 1 to 7 that are mixed add level row i × 1000 + 1; for example, id 3 uses 3001.
        // Attributes of a type already listed are summed into its existing value.
        for (int i = 1; i < 8; i++)
        {
            if (JugleIsMix(i))
            {
                Tab_BloodMixLevel blood_base1 = DataInstance<Tab_BloodMixLevel>.Instance.GetDataById(i * 1000 + 1);

                for (int j = 0; j < blood_base1.AttrIdList.Count; j++)
                {
                    if (type.Contains(blood_base1.AttrIdList[j]))
                    {
                        for (int k = 0; k < type.Count; k++)
                        {
                            if (type[k] == blood_base1.AttrIdList[j])
                            {
                                value[k] += blood_base1.AttrValueList[j];
                                break;
                            }
                        }
                    }
                    else
                    {
                        type.Add(blood_base1.AttrIdList[j]);
                        value.Add(blood_base1.AttrValueList[j]);
                    }

                }
            }
        }

        string title = StrDictionary.GetClientDictionaryString(2010001);

        // Shows the merged list in a tip at a fixed screen position.
        Singleton<TipsManager>.Instance.ShowAttrTips(new Vector3(-385, -130, 0), type, value, title);
    }

    public void OpenAllAttOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        InitAllAtt();
    }

    // 关上分界面
    public void OnClickCloseFenJie()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Plays the shared close animation and deactivates the sub-window in its completion
        // callback.
        UIAnimationUtil.CommonCloseUI(FenJie,
            new EventDelegate.Callback(() =>
            {
                FenJie.SetActive(false);
            }));
    }

    // 监听升级事件
    public void OnLevelUp()
    {
        // Runs the delayed refresh sequence as a coroutine.
        this.AddAndProcessCoroutine(this.OnRunLevelUp());
    }


    private System.Collections.IEnumerator OnRunLevelUp( )
    {
        // Shows zero counts and the disabled decompose button at once, before the refreshed counts
        // arrive.
        FJItem1.SetCountLabel("[F93F4C]0");
        FJItem2.SetCountLabel("[F93F4C]0");
        FJItem3.SetCountLabel("[F93F4C]0");
        m_NoDeBtn.SetActive(true);
        m_DeBtn.SetActive(false);

        // After one second, closes the sub-window and shows the player effect.
        yield return new WaitForSeconds(1);
        OnClickCloseFenJie();
        m_LevelUpPlayerEffectRoot.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        // Refreshes after 0.1 s. IsLevelUp is set afterwards because the refresh resets it to
        // false.
        InitAllLevelUpPanel();
        IsLevelUp = true;

        // Hides the player effect two seconds later.
        yield return new WaitForSeconds( 2 );
        m_LevelUpPlayerEffectRoot.SetActive(false);
    }

    // 刷新数据
    public void InitAllLevelUpPanel()
    {
        // Updates only Now*, leaving Old* so that Update animates the bar from its previous
        // position.
        IsLevelUp = false;
        NowExp = GameManager.gameManager.PlayerDataPool.BloodData.Exp;
        NowLevel = GameManager.gameManager.PlayerDataPool.BloodData.Level;
        InitAttPanel();
        InitPowerByLevel();
        InitExp();
        // Rebuilding through the active-tab handler also resets the grid to the active tab and
        // plays its click sound.
        ActiveSkillBtnClick();
        InitFenJie();
        InitFakeObj();
        InitDic();
        InitFenJie();
    }

    // 升级
    public void OnClickLevelUp( )
    {
        // Opens the decompose sub-window unless the player is at the cap.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int Level = GameManager.gameManager.PlayerDataPool.BloodData.Level;
        if (Level >= BloodMaxLvl)
        {
            return;
        }

        // Refreshes the slot counts and clears any lingering slot effects before the pop-up
        // animation.
        InitFenJie();
        DeleItemEff();
        UIAnimationUtil.AddPopUIAnimation(2,FenJie,false);
    }

    public void DeleItemEff()
    {
        // Removes the slot effects that InitItemEff creates under this group name.
        EffectManager.Instance.RemoveByGroupName("WS_ui_xuemai_04");
    }

    // 初始化分解界面
    public void InitFenJie()
    {
        // Each slot gets a fresh CItem carrying the backpack count for its id. A zero count shows
        // a colour-tagged "0" and clears the slot's ItemNum flag.
        CItem itemFJ1 = new CItem();
        itemFJ1.ItemShowGetPath = true;
        itemFJ1.ItemId = ItemId[0];
        itemFJ1.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemFJ1.ItemId);
        FJItem1.ChangeItem(itemFJ1, m_bloodCultureItemlBitNum);
        FJItem1.SetBtnOnClickNoneBtn();
        FJItem1.m_ShowGetPath = true;
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ItemId[0]) == 0)
        {
            FJItem1.SetCountLabel("[F93F4C]0");
            ItemNum[0] = false;
        }
        else
        {
            FJItem1.SetCountLabel(itemFJ1.ItemCount.ToString());
            ItemNum[0] = true;
        }

        CItem itemFJ2 = new CItem();
        itemFJ2.ItemShowGetPath = true;
        itemFJ2.ItemId = ItemId[1];
        itemFJ2.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemFJ2.ItemId);
        FJItem2.ChangeItem(itemFJ2, m_bloodCultureItemlBitNum);
        FJItem2.SetBtnOnClickNoneBtn();
        FJItem2.m_ShowGetPath = true;
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ItemId[1]) == 0)
        {
            FJItem2.SetCountLabel("[F93F4C]0");
            ItemNum[1] = false;
        }
        else
        {
            FJItem2.SetCountLabel(itemFJ2.ItemCount.ToString());
            ItemNum[1] = true;
        }

        CItem itemFJ3 = new CItem();
        itemFJ3.ItemShowGetPath = true;
        itemFJ3.ItemId = ItemId[2];
        itemFJ3.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemFJ3.ItemId);
        FJItem3.ChangeItem(itemFJ3, m_bloodCultureItemlBitNum);
        FJItem3.SetBtnOnClickNoneBtn();
        FJItem3.m_ShowGetPath = true;
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ItemId[2]) == 0)
        {
            FJItem3.SetCountLabel("[F93F4C]0");
            ItemNum[2] = false;
        }
        else
        {
            FJItem3.SetCountLabel(itemFJ3.ItemCount.ToString());
            ItemNum[2] = true;
        }
        Tab_CommonItem itemCommonItem1 = DataInstance<Tab_CommonItem>.Instance.GetDataById(ItemId[0]);
        Tab_CommonItem itemCommonItem2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(ItemId[1]);
        Tab_CommonItem itemCommonItem3 = DataInstance<Tab_CommonItem>.Instance.GetDataById(ItemId[2]);
        int Count = 0;
        // The total is the sum of count × UseParam. For example, 3 × 10 + 0 × 20 + 2 × 50 = 130.
        // If any of the three rows is missing, the total stays 0.
        if (itemCommonItem1 != null && itemCommonItem2 != null && itemCommonItem3 != null )
        {
            Count = (itemFJ1.ItemCount * itemCommonItem1.UseParam) + (itemFJ2.ItemCount * itemCommonItem2.UseParam) + (itemFJ3.ItemCount * itemCommonItem3.UseParam) ;
        }

        // A zero total disables decomposing; any other total enables it.
        if (Count == 0)
        {
            m_NoDeBtn.SetActive(true);
            m_DeBtn.SetActive(false);
        }
        else
        {
            m_NoDeBtn.SetActive(false);
            m_DeBtn.SetActive(true);
        }

        m_FenJieMoney.text = Count.ToString();
    }

    public override void Update()
    {
        // Button visibility is recomputed every frame from NowLevel.
        UIChecker.SetActive(m_LevelBtn, NowLevel < BloodMaxLvl);
        UIChecker.SetActive(m_LevelUpHui, NowLevel >= BloodMaxLvl);
        // At the cap, the bar is held full and the exp label shows the cap text.
        if (NowLevel >= BloodMaxLvl)
        {
            m_CurExp.text = StrDictionary.GetClientDictionaryString(2145);
            UpdateExp(1);

            return;
        }

        // Row Exp values turn exp into bar fractions: NowLevel's row for the target and OldLevel's
        // row for the displayed value.
        Tab_BloodBase blood_base1 = DataInstance<Tab_BloodBase>.Instance.GetDataById(NowLevel);
        Tab_BloodBase blood_base2 = DataInstance<Tab_BloodBase>.Instance.GetDataById(OldLevel);
        if (blood_base1 == null || blood_base2 == null)
        {
            return;
        }

        float NowExp2 = (float)NowExp / blood_base1.Exp;
        float OldExp3 = (float)OldExp / blood_base2.Exp;

        // Snaps when the display has caught up with or passed the target, including when OldLevel
        // is above NowLevel.
        if ((OldExp >= NowExp && OldLevel >= NowLevel) || OldLevel > NowLevel)
        {
            OldExp = NowExp;
            OldLevel = NowLevel;
            UpdateExp(NowExp2);
        }
        else
        {
            // Otherwise the bar advances 1.5 fractions per second. At a deltaTime of 0.02, that
            // adds 0.03, and OldExp is derived back from the new fraction.
            OldExp3 += Time.deltaTime * 1.5f;
            UpdateExp(OldExp3);

            OldExp = (int)(blood_base2.Exp * OldExp3);
            if ((OldExp >= NowExp && OldLevel >= NowLevel) || OldLevel > NowLevel)
            {
                OldExp = NowExp;
                OldLevel = NowLevel;
                UpdateExp(NowExp2);
            }
            else
            {
                // On reaching a full bar, it wraps to empty, increments OldLevel, and plays the
                // bar and attribute effects.
                if (OldExp3 >= 1)
                {
                    OldExp3 = 0;
                    OldExp = 0;
                    OldLevel++;

                    // After a level-up event, OldLevel jumps straight to NowLevel, so a
                    // multi-level gain wraps once instead of once per level.
                    if (IsLevelUp)
                    {
                        IsLevelUp = false;
                        if (OldLevel != NowLevel)
                        {
                            OldLevel = NowLevel;
                        }
                    }

                    EffectManager.Instance.CreateEffect(EFFECT_NAME_JinDuTiao, m_LevelUpEffectRoot, 0, EFFECT_NAME_JinDuTiao, 5000);

                    PlayAttrEff();
                }
            }
        }

        // Label strings are rebuilt only when the cached level or exp changes.
        if (m_lastLevel != OldLevel)
        {
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append("Lv.");
            builder.Append(OldLevel);
            string level = builder.ToString();
            MyStrBuilder.Recycle(builder);
            m_CurLevel.text = level;
            m_lastLevel = OldLevel;
        }

        if (m_lastExp != OldExp)
        {
            StringBuilder builder2 = MyStrBuilder.Get();
            builder2.Append("[FBFFFF]");
            builder2.Append(OldExp);
            builder2.Append("/[98D5EA]");
            builder2.Append(blood_base2.Exp);
            string Exp = builder2.ToString();
            MyStrBuilder.Recycle(builder2);
            m_CurExp.text = Exp;
            m_lastExp = OldExp;
        }
    }

    // 更新经验条
    public void UpdateExp(float OldExp)
    {
        // The parameter is a bar fraction from 0 to 1, not an exp amount. The glow effect follows
        // whether the fraction is zero.
        UIProgressBar.value = OldExp;
        if (UIProgressBar.value == 0 && m_ExpLvEfff.activeSelf)
        {
            m_ExpLvEfff.SetActive(false);
        }
        else if (UIProgressBar.value != 0 && !m_ExpLvEfff.activeSelf)
        {
            m_ExpLvEfff.SetActive(true);
        }
    }

    public void PlayAttrEff()
    {
        // Plays one attribute-gain effect on each of the four anchors.
        for (int i = 0; i <= 3; i++)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", m_AttrEff[i], 0, "BG_UI_xuemai_01", 2000);
        }
    }

    public void OnClickFenJie()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Old* is set to the current data before the request, so a later refresh of Now* animates
        // from this point.
        NowExp = GameManager.gameManager.PlayerDataPool.BloodData.Exp;
        OldExp = NowExp;
        NowLevel = GameManager.gameManager.PlayerDataPool.BloodData.Level;
        OldLevel = NowLevel;
        // Sends the decompose request with no fields set. Afterwards, slot effects play for every
        // slot that held items.
        CG_BloodDecompose_Ask message = new CG_BloodDecompose_Ask();
        NetworkSystem.Instance.SendMessage(message);
        InitItemEff();
        GameManager.gameManager.SoundManager.PlaySoundEffect(23008);
    }

    public void InitItemEff()
    {
        // Slots with no items get no effect.
        for (int i = 0; i < 3; i++)
        {
            if (ItemNum[i] == true)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_ui_xuemai_04", m_EffItem[i], 0, "WS_ui_xuemai_04", 5000);
            }
        }
    }

    public void OnClickBloodLevelUp()
    {
        // Runs the same full refresh as a level-up, without the delay.
        InitAllLevelUpPanel();
    }

    private void RemoveAllLevelupEffects()
    {
        // Removes only the first child under the bar-effect root and under each attribute anchor.
        if (m_LevelUpEffectRoot.transform.childCount > 0)
        {
            DeleteChildObj(m_LevelUpEffectRoot.transform.GetChild(0).gameObject);
        }

        for (int i = 0; i < m_AttrEff.Length; i++)
        {
            GameObject GO = m_AttrEff[i];
            if (GO.transform.childCount > 0)
            {
                DeleteChildObj(GO.transform.GetChild(0).gameObject);
            }
        }
    }

    public void InitFakeObj()
    {
        // Resets the lock visuals, then loads the model chosen by GetCurId, which also resets
        // CurShowId. Unlike UpdateModel, this always reinitialises the model.
        UnLockSprite.SetActive(false);
        m_LockInfo.gameObject.SetActive(false);

        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }

        int MenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        int id = GetCurId();
        FakeObj.initFakeObject(id, GameManager.gameManager.ActiveScene.FakeObjTrans,
                   GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow);

        FakeObj.ShowFakeObj();

        // Arrow visibility is derived from the CurShowId that GetCurId just set.
        m_RightBtn.SetActive(GetRightId() >= 0);
        m_LeftBtn.SetActive(GetLeftId() >= 0);

    }

    #endregion

    /// <summary>
    /// Holding node for hidden skill-grid children, created in Awake if absent.
    /// </summary>
    private GameObject itemRoot01;
}
