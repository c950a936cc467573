/*
 * Drives a two-mode panel: one mode levels the character up, the other unlocks and rolls up to
 * five special attribute slots ("NingHun"). Awake resets state and allocates the widget arrays,
 * caches widgets from an AttributeList by fixed index, wires the buttons, and then calls
 * InitPanel. InitPanel rebuilds the whole view from JiLingData: the level label, the fire slot
 * markers, both attribute tables, and the cost area for whichever mode m_IsNingHunPanelShow
 * selects. InitExpend also sets the two cost flags, and these flags decide what the action buttons
 * do: send a CG_JiLingWuHunLevelUp request (type 1 or 2), show a tip, or ask for confirmation.
 * When Event_JiLingWuHunLevelUpSuccess arrives, m_curSelectPanelIndex picks which success path
 * plays effects before InitPanel runs again.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// The Awake, OnEnable and OnDisable overrides from ComponentBase drive setup and event
/// registration here.
/// </summary>
public class JiLingWuHunUILogic : ComponentBase
{
    UILabel m_lblLeftLevelLabel;

    GameObject[] m_arrUnlockFireRoot;//已解锁的火焰特效
    GameObject[] m_arrLockFireRoot;//未解锁的火焰特效
    UISprite m_Centre;
    GameObject m_StepUpPanel;
    GameObject m_StepUpOpen;
    GameObject m_StepUpClose;
    /// <summary>
    /// There are four slots; each one is the first child of the matching add-value label, and it is
    /// set up only once in InitAttrbutes.
    /// </summary>
    GameObject[] m_arrArrows;
    UILabel[] m_arrCurBaseAttrName;
    UILabel[] m_arrCurBaseAttrValue;
    UILabel[] m_arrBaseAttrAddValue;
    GameObject[] m_arrEffectRoot;

    GameObject m_NingHunPanel;
    GameObject m_NingHunOpen;
    GameObject m_NingHunClose;
    UILabel[] m_arrSpecialAttrName;
    UILabel[] m_arrSpecialAttrValue;
    UILabel[] m_arrSpecialAttrPersent;
    GameObject[] m_arrSpecialEffectRoot;

    GameObject m_LvUpRedPoint;
    GameObject m_NingHunRedPoint;
    GameObject m_LvUpPanelRedPoint;
    GameObject m_NingHunPanelRedPoint;

    UILabel m_lblFenShenCost;
    UILabel m_lblBenTiCost;
    UISprite m_sptMoneyIcon;//本次消耗
    UISprite m_sptMoneyIcon_BenTi;
    GameObject m_IsMax;
    GameObject m_Expend;
    UILabel m_attrTitle;
    UIButton m_btnStepUp;
    UIButton m_btnNingHun;
    UIButton m_btnStepUpAdd;
    UIButton m_btnNingHunAdd;
    UIButton m_btnOpenStepUp;
    UIButton m_btnOpenNingHun;
    /// <summary>
    /// When true, the NingHun half and its action button are shown, and InitExpend prices the
    /// NingHun table instead of the level table.
    /// </summary>
    bool m_IsNingHunPanelShow = false;

    /// <summary>
    /// Each entry is the roll of one unlocked slot, in hundredths of a percent, and the count is
    /// the number of unlocked slots. For example, 3550 is shown as 35.5% and scales the slot's
    /// AttrValue by 3550/10000. InitPanel replaces this list with the one from JiLingData.
    /// </summary>
    List<int> m_WuHunAttrList = new List<int>();
    /// <summary>
    /// This records the last mode chosen through OnChangePanelBtnClick and starts on the level-up
    /// panel. OnWuHunTrainSuccess reads it to choose a success path.
    /// </summary>
    int m_curSelectPanelIndex = (int)JILINGWUHUNUISTATE.JILINGWUHUN_STEPUP_PANEL;

    /// <summary>
    /// This is set only in InitProperties. OnStepUpSuccess compares the current level against it to
    /// decide whether to play the level-up effects.
    /// </summary>
    int m_OldLevel = 0;
    int m_OldUnlockCount = 0;

    /// <summary>
    /// These are hex strings passed to Utils.GetColorByString by SetAttrColor. InitProperties
    /// assigns them again with the same values.
    /// </summary>
    string COLOR_LOCK = "949BA7";
    string COLOR_WHITE = "FFFFFF";
    string COLOR_BLUE = "4263DC";
    string COLOR_PURPLE = "AB3CDA";
    string COLOR_ORANGE = "EF7725";
    string COLOR_RED = "F93F4C";
    /// <summary>
    /// InitExpend sets this to whether the main currency covers the cost. m_IsBenTiCostEnough is
    /// recomputed only when the main currency falls short, so at other times it keeps its last
    /// value.
    /// </summary>
    bool m_IsCostEnough = true;
    bool m_IsBenTiCostEnough = true;

    /// <summary>
    /// This is the level table row for the current level, or row 1 when the level is 0, so the
    /// layout still has attribute ids and values to show.
    /// </summary>
    Tab_JiLingWuHunLevelUp m_LevelData;
    Tab_JiLingWuHunNingHun m_NingHunData;
    UICommonTitle m_title;
    GameObject m_shengJiEffectRoot;

    /// <summary>
    /// The order matters: InitProperties allocates the arrays that InitAttrbutes fills, and
    /// InitPanel reads the filled widgets. OnEnable is called here directly so the success event is
    /// registered from the start.
    /// </summary>
    public override void Awake()
    {
        InitProperties();
        InitAttrbutes();
        InitPanel();

        OnEnable();
    }

    public override void OnEnable()
    {
        // This is paired with the UnRegisterEvent in OnDisable, so the handler is removed when the
        // component is disabled.
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingWuHunLevelUpSuccess, OnWuHunTrainSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingWuHunLevelUpSuccess, OnWuHunTrainSuccess);
        // This removes every effect that FireEffectNingHun and FireEffectStepUp created under this
        // group name.
        EffectManager.Instance.RemoveByGroupName("uieffect_jilingwuhun");
    }

    /// <summary>
    /// Resets the per-open state and allocates fixed-size arrays: five fire slots, four base rows
    /// (row 0 is the level and rows 1 to 3 are attributes) and five special rows. The child loops
    /// in InitAttrbutes write by index, so a prefab root with more children than these sizes would
    /// throw.
    /// </summary>
    void InitProperties()
    {
        m_IsNingHunPanelShow = false;
        
        if (m_WuHunAttrList == null)
            m_WuHunAttrList = new List<int>();
        else
            m_WuHunAttrList.Clear();

        COLOR_LOCK = "949BA7";
        COLOR_WHITE = "FFFFFF";
        COLOR_BLUE = "4263DC";
        COLOR_PURPLE = "AB3CDA";
        COLOR_ORANGE = "EF7725";
        COLOR_RED = "F93F4C";

        // This is a snapshot of the level when the panel was created; no later code updates it.
        m_OldLevel = JiLingData.WuHunLevel;
        m_IsCostEnough = true;
        m_IsBenTiCostEnough = true;
        m_arrUnlockFireRoot = new GameObject[5];
        m_arrLockFireRoot = new GameObject[5];
        m_arrArrows = new GameObject[4];

        m_arrCurBaseAttrName = new UILabel[4];
        m_arrCurBaseAttrValue = new UILabel[4];
        m_arrBaseAttrAddValue = new UILabel[4];
        m_arrEffectRoot = new GameObject[4];

        m_arrSpecialAttrName = new UILabel[5];
        m_arrSpecialAttrValue = new UILabel[5];
        m_arrSpecialAttrPersent = new UILabel[5];
        m_arrSpecialEffectRoot = new GameObject[5];
    }
    /// <summary>
    /// Binds widgets by their position in attrList.m_lstGameObj and m_lstUIButton, so the prefab's
    /// list order is a hard contract. If there is no AttributeList, it returns and leaves every
    /// widget field unassigned.
    /// </summary>
    void InitAttrbutes()
    {
        AttributeList attrList = GetAttrList();

        if (attrList == null)
            return;

        List<GameObject> objectList = attrList.m_lstGameObj;
        m_lblLeftLevelLabel = objectList[0].GetComponent<UILabel>();
        
        // The loop is bounded by the child count of objectList[1] but also indexes the children of
        // objectList[2]. The lock root therefore needs at least as many children as the unlock
        // root, in the same slot order.
        for (int i = 0; i < objectList[1].transform.childCount; i++)
        {
            m_arrUnlockFireRoot[i] = objectList[1].transform.GetChild(i).gameObject;
            m_arrLockFireRoot[i] = objectList[2].transform.GetChild(i).gameObject;
        }

        m_Centre = objectList[3].GetComponent<UISprite>();
        m_StepUpPanel = objectList[6];
        m_StepUpOpen = objectList[7];
        m_StepUpClose = objectList[8];
        

        // Each base row i is built from four parts: the name label is child i of [9], and its
        // first child is the value label; the add label is child i of [10], and its first child is
        // the arrow; the effect anchor is child i of [11].
        for (int i = 0; i < objectList[9].transform.childCount; i++)
        {
            m_arrCurBaseAttrName[i] = objectList[9].transform.GetChild(i).GetComponent<UILabel>();
            m_arrCurBaseAttrValue[i] = m_arrCurBaseAttrName[i].transform.GetChild(0).GetComponent<UILabel>();
            
            m_arrBaseAttrAddValue[i] = objectList[10].transform.GetChild(i).GetComponent<UILabel>();
            m_arrArrows[i] = m_arrBaseAttrAddValue[i].transform.GetChild(0).gameObject;

            m_arrEffectRoot[i] = objectList[11].transform.GetChild(i).gameObject;
        }
        m_NingHunPanel = objectList[12];
        m_NingHunOpen = objectList[13];

        m_NingHunClose = objectList[14];

        // Special row i is assembled in the same way from child i of [15] (name), [16] (value),
        // [17] (percent text) and [18] (effect anchor).
        for (int i = 0; i < objectList[15].transform.childCount; i++)
        {
            m_arrSpecialAttrName[i] = objectList[15].transform.GetChild(i).GetComponent<UILabel>();
            m_arrSpecialAttrValue[i] = objectList[16].transform.GetChild(i).GetComponent<UILabel>();
            m_arrSpecialAttrPersent[i] = objectList[17].transform.GetChild(i).GetComponent<UILabel>();

            m_arrSpecialEffectRoot[i] = objectList[18].transform.GetChild(i).gameObject;
        }

        m_lblFenShenCost = objectList[19].GetComponent<UILabel>();
        m_lblBenTiCost = objectList[20].GetComponent<UILabel>();
        m_sptMoneyIcon = objectList[21].GetComponent<UISprite>();
        m_sptMoneyIcon_BenTi = objectList[22].GetComponent<UISprite>();

        // The title bar is set up with this system's id and the money types it shows.
        m_title = CheckAndAddComp<UICommonTitle>(objectList[23]);
        m_title.Init((int)eTABID.ID_SYSTEMID_JILING_WUHUN, true, false, MONEYTYPE.MONEYTYPE_GOLD, MONEYTYPE.MONEYTYPE_BIND_MILLION, MONEYTYPE.MONEYTYPE_DIAMOND, (MONEYTYPE)MONEYTYPE.TEMP);
        m_shengJiEffectRoot = objectList[24];

        m_IsMax = objectList[25];
        m_LvUpRedPoint = objectList[26];
        m_NingHunRedPoint = objectList[27];
        m_LvUpPanelRedPoint = objectList[28];
        m_NingHunPanelRedPoint = objectList[29];
        m_Expend = objectList[30];

        // In the button list, 0 opens the attribute tips, 2 and 3 switch modes, and 4 and 5 are
        // the action buttons for level-up and NingHun.
        m_attrTitle = attrList.m_lstLabel[0];
        List<UIButton> buttonList = attrList.m_lstUIButton;
        m_btnStepUp = buttonList[2];
        m_btnNingHun = buttonList[3];
        m_btnStepUpAdd = buttonList[4];
        m_btnNingHunAdd = buttonList[5];
        
        buttonList[0].onClick.Add(new EventDelegate(OnAttrShowBtnClick));
        // UIEventListener passes the clicked GameObject to the handler. OnChangePanelBtnClick acts
        // only when that object equals m_StepUpClose or m_NingHunClose, so these buttons must be
        // placed on those objects.
        UIEventListener.Get(m_btnStepUp.gameObject).onClick = OnChangePanelBtnClick;
        UIEventListener.Get(m_btnNingHun.gameObject).onClick = OnChangePanelBtnClick;
        m_btnStepUpAdd.onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        m_btnNingHunAdd.onClick.Add(new EventDelegate(OnNingHunBtnClick));
    }

    /// <summary>
    /// Rebuilds the whole view from the current JiLingData; it runs from Awake, after every success
    /// and on every mode switch. m_LevelData is set first because InitExpend and InitStepUp both
    /// read it. InitLeft must run before InitAttr, because SetFireActive lights every lock fire and
    /// InitFireLight then corrects the unlocked slots.
    /// </summary>
    void InitPanel()
    {
        m_LevelData = DataInstance<Tab_JiLingWuHunLevelUp>.Instance.GetDataById(JiLingData.WuHunLevel == 0 ? 1 : JiLingData.WuHunLevel);
        m_WuHunAttrList = JiLingData.WuHunAttrList;
        InitRightPanel();
        InitLeft();
        InitAttr();

        m_LvUpRedPoint.SetActive(JiLingData.CheckWuHunLvUpRedPoint());
        m_NingHunRedPoint.SetActive(JiLingData.CheckWuHunNingHunRedPoint());
        m_LvUpPanelRedPoint.SetActive(JiLingData.CheckWuHunLvUpRedPoint());
        m_NingHunPanelRedPoint.SetActive(JiLingData.CheckWuHunNingHunRedPoint());
    }

    /// <summary>
    /// Each read fetches JiLingData again from the global player data pool; the value is not
    /// cached.
    /// </summary>
    JiLingData JiLingData
    {
        get { return GameManager.gameManager.PlayerDataPool.JiLingData; }
    }

    /// <summary>
    /// Each mode's Open and Close objects are shown in opposite states. The Close object of the
    /// inactive mode is therefore the visible one that can be clicked, and SwitchPanel relies on
    /// this.
    /// </summary>
    void InitRightPanel()
    {
        m_StepUpPanel.SetActive(!m_IsNingHunPanelShow);
        m_StepUpOpen.SetActive(!m_IsNingHunPanelShow);
        m_StepUpClose.SetActive(m_IsNingHunPanelShow);
        m_btnStepUpAdd.gameObject.SetActive(!m_IsNingHunPanelShow);
        

        m_NingHunPanel.SetActive(m_IsNingHunPanelShow);
        m_NingHunOpen.SetActive(m_IsNingHunPanelShow);
        m_NingHunClose.SetActive(!m_IsNingHunPanelShow);
        m_btnNingHunAdd.gameObject.SetActive(m_IsNingHunPanelShow);
        
        InitExpend();
    }

    void InitLeft()
    {
        int wuhunLv = JiLingData.WuHunLevel;
        UIManager.SetLabel(m_lblLeftLevelLabel, "Lv." + wuhunLv);

        SetFireActive();
    }

    /// <summary>
    /// This turns every lock fire on; InitFireLight, which runs later in InitPanel, switches off
    /// the lock fire of each unlocked slot.
    /// </summary>
    void SetFireActive()
    {
        for (int i = 0; i < m_arrLockFireRoot.Length; i++)
        {
            m_arrLockFireRoot[i].SetActive(true);
        }
    }

    void InitAttr()
    {
        InitNingHun();
        InitStepUp();
    }

    /// <summary>
    /// Fills the locked rows, from the unlocked count up to 4, with preview text from NingHun row
    /// i+1. The value is DefaultVaule*AttrValue/10000; for example, 5000 and 200 give 100. The
    /// percent text is dictionary string 2040203 in brackets, and the row is colored grey. The
    /// unlocked rows are filled afterwards by InitUnLockAttr.
    /// </summary>
    void InitNingHun()
    {
        int unlockCount = m_WuHunAttrList.Count;
        Tab_JiLingWuHunNingHun tab;
        string dicString = StrDictionary.GetClientDictionaryString(2040203);
        for (int i = unlockCount; i < m_arrSpecialAttrName.Length; i++)
        {
            tab = DataInstance<Tab_JiLingWuHunNingHun>.Instance.GetDataById(i + 1);
            if (tab == null)
                continue;

            UIManager.SetLabel(m_arrSpecialAttrName[i], UIManager.GetAttrNameById(tab.AttrId));
            UIManager.SetLabel(m_arrSpecialAttrValue[i], UIManager.GetAttrValueTxt((int)(tab.DefaultVaule * tab.AttrValue / 10000), (EPropertyType)tab.AttrId));
            UIManager.SetLabel(m_arrSpecialAttrPersent[i], string.Format("({0})", dicString));
            SetAttrColor(i, COLOR_LOCK);
        }
        InitUnLockAttr();
    }

    /// <summary>
    /// Unlocked row i pairs NingHun row i+1 with roll m_WuHunAttrList[i].
    /// </summary>
    void InitUnLockAttr()
    {
        int attrType;
        Tab_JiLingWuHunNingHun tab;
        for (int i = 0; i < m_WuHunAttrList.Count; i++)
        {
            tab = DataInstance<Tab_JiLingWuHunNingHun>.Instance.GetDataById(i + 1);
            if (tab == null)
                continue;

            // The roll is truncated to a whole percent to choose a color band: 1–19 white, 20–39
            // blue, 40–59 purple, 60–79 orange and 80–100 red. For example, 3550 gives 35, which
            // is blue. A roll below 100 or above 10099 matches no band, and the label keeps its
            // previous color.
            attrType = m_WuHunAttrList[i] / 100;
            UIManager.SetLabel(m_arrSpecialAttrName[i], UIManager.GetAttrNameById(tab.AttrId));
            // The shown value is AttrValue scaled by the roll; for example, AttrValue 200 with
            // roll 3550 gives 71 after the int cast.
            UIManager.SetLabel(m_arrSpecialAttrValue[i], UIManager.GetAttrValueTxt((int)(tab.AttrValue * m_WuHunAttrList[i] / 10000), (EPropertyType)tab.AttrId));
            UIManager.SetLabel(m_arrSpecialAttrPersent[i], string.Format("({0}%)", m_WuHunAttrList[i] / 100f));
            if (attrType < 20 && attrType > 0)
                SetAttrColor(i, COLOR_WHITE);
            if (attrType < 40 && attrType >= 20)
                SetAttrColor(i, COLOR_BLUE);
            if (attrType < 60 && attrType >= 40)
                SetAttrColor(i, COLOR_PURPLE);
            if (attrType < 80 && attrType >= 60)
                SetAttrColor(i, COLOR_ORANGE);
            if (attrType <= 100 && attrType >= 80)
                SetAttrColor(i, COLOR_RED);

        }
        
        InitFireLight();
    }

    /// <summary>
    /// Slot i is lit exactly when i is below the unlocked count; the lock and unlock fires of each
    /// slot are always set to opposite states.
    /// </summary>
    void InitFireLight()
    {
        for (int i = 0; i < m_arrUnlockFireRoot.Length; i++)
        {
            if (i < m_WuHunAttrList.Count)
            {
                m_arrLockFireRoot[i].SetActive(false);
                m_arrUnlockFireRoot[i].SetActive(true);
            }
            else
            {
                m_arrLockFireRoot[i].SetActive(true);
                m_arrUnlockFireRoot[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// All three labels of a special row share one color, so the name, value and percent text
    /// change together.
    /// </summary>
    void SetAttrColor(int index, string color)
    {
        m_arrSpecialAttrName[index].color = Utils.GetColorByString(color, false);
        m_arrSpecialAttrValue[index].color = Utils.GetColorByString(color, false);
        m_arrSpecialAttrPersent[index].color = Utils.GetColorByString(color, false);
    }

    /// <summary>
    /// Row 0 shows the level, and its add column shows the next level's id. Row i (from 1) shows
    /// attribute i-1 of m_LevelData, so a level row may hold at most three attributes. When there
    /// is no next row (max level) or the level is 0, the add column is hidden. At level 0, row 0
    /// then shows m_LevelData.Id, which is 1.
    /// </summary>
    void InitStepUp()
    {
        UIManager.SetLabel(m_arrCurBaseAttrValue[0], JiLingData.WuHunLevel.ToString());

        Tab_JiLingWuHunLevelUp expTab = DataInstance<Tab_JiLingWuHunLevelUp>.Instance.GetDataById(m_LevelData.Id + 1);
        
        if (expTab == null || JiLingData.WuHunLevel == 0)
        {
            UIManager.SetLabel(m_arrCurBaseAttrValue[0], m_LevelData.Id.ToString());
            for (int i = 0; i < m_arrBaseAttrAddValue.Length; i++)
            {
                m_arrBaseAttrAddValue[i].gameObject.SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < m_arrBaseAttrAddValue.Length; i++)
            {
                m_arrBaseAttrAddValue[i].gameObject.SetActive(true);
            }
            UIManager.SetLabel(m_arrBaseAttrAddValue[0], expTab.Id.ToString());
        }

        for (int i = 1; i <= m_LevelData.AttrIDList.Count; i++)
        {
            UIManager.SetLabel(m_arrCurBaseAttrName[i], UIManager.GetAttrNameById(m_LevelData.AttrIDList[i - 1]) + ":");
            UIManager.SetLabel(m_arrCurBaseAttrValue[i], UIManager.GetAttrValueTxt(m_LevelData.AttrValueList[i - 1], (EPropertyType)m_LevelData.AttrIDList[i - 1]));

            if (expTab == null || JiLingData.WuHunLevel == 0)
            {
                UIManager.SetLabel(m_arrBaseAttrAddValue[i], string.Empty);
            }
            else
            {
                // The gain shown is the next level's value minus the current value; for example,
                // 120 to 150 shows "+30".
                UIManager.SetLabel(m_arrBaseAttrAddValue[i], "+" + (expTab.AttrValueList[i - 1] - m_LevelData.AttrValueList[i - 1]));
            }

        }
    }

    /// <summary>
    /// Prices the next action and sets the cost flags. NingHun uses the row numbered by the
    /// unlocked count, or 1 if nothing is unlocked; level-up uses the next level's row. When the
    /// CostType balance is below CostValue, the shortfall is checked against the RealityCostType
    /// balance. For example, with cost 1000, a balance of 600 and a second balance of 300, the
    /// shortfall of 400 is not covered, both flags are false, and the second line reads 300/400 in
    /// the NO color.
    /// </summary>
    void InitExpend()
    {
        int iLightCount = JiLingData.WuHunAttrList.Count == 0 ? 1 : JiLingData.WuHunAttrList.Count;
        Tab_JiLingWuHunNingHun tab = DataInstance<Tab_JiLingWuHunNingHun>.Instance.GetDataById(iLightCount);
        string costValueStr;
        if (m_IsNingHunPanelShow)
        {
            long value = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(tab.CostType);
            long bentiValue = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(tab.RealityCostType);

            // Both cost icons use RealityCostType, even though the first label is priced in
            // CostType.
            UIManager.SetSprite(m_sptMoneyIcon, Utils.GetMoneyIcon((MONEYTYPE)tab.RealityCostType));
            UIManager.SetSprite(m_sptMoneyIcon_BenTi, Utils.GetMoneyIcon((MONEYTYPE)tab.RealityCostType));
            if (value < tab.CostValue)
            {
                m_IsCostEnough = false;
                costValueStr = ChatTool.SetTextColor(ColorManager.ItemQualityColor[(int)ColorManager.FONT_COLOR_TYPE.NO], Utils.GetExpString(value));

                string bentiCostTxt;

                if (bentiValue < tab.CostValue - value)
                {
                    m_IsBenTiCostEnough = false;
                    bentiCostTxt = ChatTool.SetTextColor(ColorManager.ItemQualityColor[(int)ColorManager.FONT_COLOR_TYPE.NO], Utils.GetExpString(bentiValue));
                }
                else
                {
                    m_IsBenTiCostEnough = true;
                    bentiCostTxt = ChatTool.SetTextColor(ColorManager.ItemQualityColor[(int)ColorManager.FONT_COLOR_TYPE.CAN], Utils.GetExpString(bentiValue));
                }

                UIManager.SetLabel(m_lblBenTiCost, string.Format("{0}{1}/{2}[-]", bentiCostTxt,"[FBFFFF]", Utils.GetExpString(tab.CostValue - value)));
            }
            else
            {
                m_IsCostEnough = true;
                costValueStr = ChatTool.SetTextColor(ColorManager.ItemQualityColor[(int)ColorManager.FONT_COLOR_TYPE.CAN], Utils.GetExpString(value));
            }

            // The second cost line is shown only while the main currency cannot cover the cost by
            // itself.
            m_lblBenTiCost.transform.parent.gameObject.SetActive(value < tab.CostValue);
            
            UIManager.SetLabel(m_lblFenShenCost, string.Format("{0}{1}/{2}[-]", costValueStr,"[FBFFFF]", Utils.GetExpString(tab.CostValue)));
            

            // NingHun counts as maxed only when all five slots are unlocked and the fifth holds
            // 10000, which is 100%.
            if (JiLingData.WuHunAttrList.Count == 5 && JiLingData.WuHunAttrList[4] == 10000)
            {
                m_Expend.SetActive(false);
                m_IsMax.SetActive(true);
            }
            else
            {
                m_Expend.SetActive(true);
                m_IsMax.SetActive(false);
            }
        }
        else
        {
            // At level 0 the next row is 1, and otherwise it is m_LevelData.Id+1. If that row is
            // missing, the level is treated as maxed and no flags are changed.
            Tab_JiLingWuHunLevelUp expTab = DataInstance<Tab_JiLingWuHunLevelUp>.Instance.GetDataById(JiLingData.WuHunLevel == 0 ? 1 : m_LevelData.Id + 1);
            if (expTab == null)
            {
                m_Expend.SetActive(false);
                m_IsMax.SetActive(true);
            }
            else
            {
                m_Expend.SetActive(true);
                m_IsMax.SetActive(false);
                long value = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(expTab.CostType);
                long bentiValue = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(expTab.RealityCostType);
                UIManager.SetSprite(m_sptMoneyIcon, Utils.GetMoneyIcon((MONEYTYPE)expTab.RealityCostType));
                UIManager.SetSprite(m_sptMoneyIcon_BenTi, Utils.GetMoneyIcon((MONEYTYPE)expTab.RealityCostType));

                if (value < expTab.CostValue)
                {
                    m_IsCostEnough = false;
                    costValueStr = ChatTool.SetTextColor(ColorManager.ItemQualityColor[(int)ColorManager.FONT_COLOR_TYPE.NO], Utils.GetExpString(value));

                    string bentiCostTxt;

                    if (bentiValue < expTab.CostValue - value)
                    {
                        m_IsBenTiCostEnough = false;
                        bentiCostTxt = ChatTool.SetTextColor(ColorManager.ItemQualityColor[(int)ColorManager.FONT_COLOR_TYPE.NO], Utils.GetExpString(bentiValue));
                    }
                    else
                    {
                        m_IsBenTiCostEnough = true;
                        bentiCostTxt = ChatTool.SetTextColor(ColorManager.ItemQualityColor[(int)ColorManager.FONT_COLOR_TYPE.CAN], Utils.GetExpString(bentiValue));
                    }

                    UIManager.SetLabel(m_lblBenTiCost, string.Format("{0}{1}/{2}[-]", bentiCostTxt, "[FBFFFF]", Utils.GetExpString(expTab.CostValue - value)));
                }
                else
                {
                    m_IsCostEnough = true;
                    costValueStr = ChatTool.SetTextColor(ColorManager.ItemQualityColor[(int)ColorManager.FONT_COLOR_TYPE.CAN], Utils.GetExpString(value));
                }

                m_lblBenTiCost.transform.parent.gameObject.SetActive(value < expTab.CostValue);

                UIManager.SetLabel(m_lblFenShenCost, string.Format("{0}{1}/{2}[-]", costValueStr, "[FBFFFF]", Utils.GetExpString(expTab.CostValue)));
            }
        }
    }

    #region 响应

    /// <summary>
    /// This handles the shared success event for both request types. The mode last chosen through
    /// the tab buttons decides which success path runs.
    /// </summary>
    void OnWuHunTrainSuccess()
    {
        if (m_curSelectPanelIndex == (int)JILINGWUHUNUISTATE.JILINGWUHUN_STEPUP_PANEL)
        {
            OnStepUpSuccess();
        }
        else if (m_curSelectPanelIndex == (int)JILINGWUHUNUISTATE.JILINGWUHUN_NINGHUN_PANEL)
        {
            OnNingHunUpSuccess();
        }
    }

    /// <summary>
    /// If the cached slot count differs from the data's count, the newest slot (index count-1) is
    /// lit right away. The NingHun mode is then forced on before the rebuild.
    /// </summary>
    void OnNingHunUpSuccess()
    {
        if (m_WuHunAttrList.Count != JiLingData.WuHunAttrList.Count)
        {
            m_arrUnlockFireRoot[JiLingData.WuHunAttrList.Count - 1].gameObject.SetActive(true);
            m_arrLockFireRoot[JiLingData.WuHunAttrList.Count - 1].gameObject.SetActive(false);
        }

        FireEffectNingHun();
        m_IsNingHunPanelShow = true;
        m_WuHunAttrList = JiLingData.WuHunAttrList;

        InitPanel();
    }

    /// <summary>
    /// The level-up effects play only when the level has gone above the snapshot taken in
    /// InitProperties. The level-up mode is then forced on, and the panel is rebuilt.
    /// </summary>
    void OnStepUpSuccess()
    {
        if (m_OldLevel < JiLingData.WuHunLevel)
        {
            FireEffectStepUp();
        }

        m_IsNingHunPanelShow = false;

        InitPanel();
    }

    /// <summary>
    /// Plays the gain effect on each unlocked row, except rows whose roll truncates to 100% (10000
    /// to 10099).
    /// </summary>
    void FireEffectNingHun()
    {
        for (int i = 0; i < JiLingData.WuHunAttrList.Count; i++)
        {
            if (JiLingData.WuHunAttrList[i] / 100 == 100)
                continue;

            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01_tip", m_arrSpecialEffectRoot[i], 0, "uieffect_jilingwuhun");
        }
    }

    /// <summary>
    /// Plays the gain effect on all four base rows, plus the level-up effect on its own anchor, all
    /// in the group that OnDisable clears.
    /// </summary>
    void FireEffectStepUp()
    {
        for (int i = 0; i < m_arrEffectRoot.Length; i++)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01_tip", m_arrEffectRoot[i], 0, "uieffect_jilingwuhun");
        }

        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZC_zfshengji_01_tip", m_shengJiEffectRoot, -1, "uieffect_jilingwuhun");
    }

    /// <summary>
    /// Both checks run independently; a click on any other object only plays the click sound. The
    /// title text comes from dictionary 30050040 or 30050041.
    /// </summary>
    void OnChangePanelBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.BUTTON_CLICK);

        if (go == m_StepUpClose)
        {
            m_curSelectPanelIndex = (int)JILINGWUHUNUISTATE.JILINGWUHUN_STEPUP_PANEL;
            SwitchPanel(m_StepUpClose);
            m_attrTitle.text = StrDictionary.GetClientDictionaryString(30050040);
        }

        if (go == m_NingHunClose)
        {
            m_curSelectPanelIndex = (int)JILINGWUHUNUISTATE.JILINGWUHUN_NINGHUN_PANEL;
            SwitchPanel(m_NingHunClose);
            m_attrTitle.text = StrDictionary.GetClientDictionaryString(30050041);
        }

    }

    /// <summary>
    /// The mode is flipped only when the clicked Close object is active, which means that mode is
    /// not the one shown. Clicking the tab of the mode already shown does nothing.
    /// </summary>
    void SwitchPanel(GameObject go)
    {
        if (!go.activeSelf)
            return;

        m_IsNingHunPanelShow = !m_IsNingHunPanelShow;
        
        InitPanel();
    }

    /// <summary>
    /// Builds the total attribute tip by summing the current level row's attributes, skipping
    /// negative ids and merging duplicate ids, with each unlocked slot's AttrValue*roll/10000. For
    /// example, 100 attack from the level plus a slot of AttrValue 200 at roll 5000 totals 200. If
    /// no row exists for the level (as at level 0), only the slot totals appear. Keys and values
    /// are listed in dictionary enumeration order.
    /// </summary>
    void OnAttrShowBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.SKILL_ATTR_SHOW);

        Dictionary<int, int> attrDic = new Dictionary<int, int>();
        Tab_JiLingWuHunLevelUp lvTab = DataInstance<Tab_JiLingWuHunLevelUp>.Instance.GetDataById(JiLingData.WuHunLevel);
        if (lvTab != null)
        {

            for (int i = 0; i < lvTab.AttrIDList.Count; i++)
            {
                if (lvTab.AttrIDList[i] < 0)
                    continue;

                if (!attrDic.ContainsKey(lvTab.AttrIDList[i]))
                    attrDic.Add(lvTab.AttrIDList[i], lvTab.AttrValueList[i]);
                else
                    attrDic[lvTab.AttrIDList[i]] += lvTab.AttrValueList[i];
            }
        }

        for (int i = 0; i < m_WuHunAttrList.Count; i++)
        {
            Tab_JiLingWuHunNingHun nhTab = DataInstance<Tab_JiLingWuHunNingHun>.Instance.GetDataById(i + 1);
            if (nhTab == null)
                continue;

            if (!attrDic.ContainsKey(nhTab.AttrId))
                attrDic.Add(nhTab.AttrId, (int)(nhTab.AttrValue * m_WuHunAttrList[i] / 10000));
            else
                attrDic[nhTab.AttrId] += (int)(nhTab.AttrValue * m_WuHunAttrList[i] / 10000);
        }

        List<int> keys = new List<int>();
        keys.AddRange(attrDic.Keys);
        List<long> valueList = new List<long>();
        for (int i = 0; i < keys.Count; i++)
        {
            valueList.Add(attrDic[keys[i]]);
        }

        string strTitle = StrDictionary.GetClientDictionaryString(2030153);

        Singleton<TipsManager>.Instance.ShowAttrTips(new Vector3(-275, -130), keys, valueList, strTitle);
    }


    /// <summary>
    /// There are three cases. If the main currency is enough, the request is sent. If the secondary
    /// currency cannot cover the shortfall either, tip 30050101 is shown. If the secondary currency
    /// can cover it, the request is sent directly when the "don't ask again" flag is set; otherwise
    /// a confirmation box opens whose OK calls SetIsLevelUpEnough.
    /// </summary>
    void OnLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.BUTTON_CLICK);

        // OnNingHunBtnClick reads the same flag, so a single "don't ask again" choice applies to
        // both actions.
        bool isCheck = GameManager.gameManager.PlayerDataPool.JilLingWuHunLevelUpIsCheck;

        if (m_IsCostEnough)
        {
            SendLevelUpMessage();
        }
        else if (!m_IsBenTiCostEnough)
        {
                MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(30050101));
        }
        else
        {
            if (isCheck)
            {
                SendLevelUpMessage();
            }
            else
            {
                string message = StrDictionary.GetClientDictionaryString(30050201);
                string sysMsg = StrDictionary.GetClientDictionaryString(11415);//不再提示
                MessageBoxLogic.OpenOptionOkCancelBox(message, null, new MessageBoxLogic.OnOKClickParam(SetIsLevelUpEnough), null, sysMsg, NGUIText.Alignment.Center, -1, -1, StrDictionary.GetClientDictionaryString(2010013), StrDictionary.GetClientDictionaryString(2010014));
                GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.SHOW_WINDOW);
            }
        }
    }

    /// <summary>
    /// vObj is converted with Convert.ToBoolean and stored as the "don't ask again" flag; a null
    /// vObj leaves the flag unchanged. The request is sent whichever value vObj has.
    /// </summary>
    void SetIsLevelUpEnough(object vObj)
    {
        if (vObj != null)
        {
            bool isClick = Convert.ToBoolean(vObj);
            GameManager.gameManager.PlayerDataPool.JilLingWuHunLevelUpIsCheck = isClick;
        }

        SendLevelUpMessage();
    }

    /// <summary>
    /// Type 1 on CG_JiLingWuHunLevelUp requests a level-up; SendNingHunMessage uses the same
    /// message with type 2.
    /// </summary>
    void SendLevelUpMessage()
    {
        Shark.CG_JiLingWuHunLevelUp sendMessage = new CG_JiLingWuHunLevelUp();
        sendMessage.type = 1;

        NetWorkHelper.Instance.SendMessage(sendMessage);
    }

    /// <summary>
    /// This mirrors OnLevelUpBtnClick, using the NingHun tip (30050102) and prompt (30050202)
    /// strings.
    /// </summary>
    void OnNingHunBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.BUTTON_CLICK);

        bool isCheck = GameManager.gameManager.PlayerDataPool.JilLingWuHunLevelUpIsCheck;

        if (m_IsCostEnough)
        {
            SendNingHunMessage();
        }
        else if (!m_IsBenTiCostEnough)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(30050102));
        }
        else
        {
            if (isCheck)
            {
                SendNingHunMessage();
            }
            else
            {
                string message = StrDictionary.GetClientDictionaryString(30050202);
                string sysMsg = StrDictionary.GetClientDictionaryString(11415);//不再提示
                MessageBoxLogic.OpenOptionOkCancelBox(message, null, new MessageBoxLogic.OnOKClickParam(SetIsNingHunEnough), null, sysMsg, NGUIText.Alignment.Center, -1, -1, StrDictionary.GetClientDictionaryString(2010013), StrDictionary.GetClientDictionaryString(2010014));
                GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConst.SHOW_WINDOW);
            }
        }
    }

    /// <summary>
    /// This behaves like SetIsLevelUpEnough, but sends the NingHun request instead.
    /// </summary>
    void SetIsNingHunEnough(object vObj)
    {
        if (vObj != null)
        {
            bool isClick = Convert.ToBoolean(vObj);
            GameManager.gameManager.PlayerDataPool.JilLingWuHunLevelUpIsCheck = isClick;
        }

        SendNingHunMessage();
    }

    void SendNingHunMessage()
    {
        Shark.CG_JiLingWuHunLevelUp sendMessage = new CG_JiLingWuHunLevelUp();
        sendMessage.type = 2;

        NetWorkHelper.Instance.SendMessage(sendMessage);
    }
    #endregion
}
