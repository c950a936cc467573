/*
 * Hosts the pet window's three tabs (train, ShengLing, illusion) on top of PopUIControl, passing
 * one FakeObject and CombatShow to the train and illusion pages. GetTabBtns binds the title bar,
 * diamond tabs and model panel, then Start opens the tab from UIManager's cached code or falls
 * back to the train tab. Jump events pack a target id into a code such as 10000 + id * 10;
 * SwitchTab caches the full code and uses its last digit as the tab index. The red points on the
 * three tabs are recomputed whenever the related events fire.
 */
using System;
using System.Collections.Generic;
using Shark;
using Games.Item;
using Games.LogicObj;
using Games.GlobeDefine;
using UnityEngine;
using UnityEngine.SceneManagement;
using Games;
using Games.Pet;
using Games.FakeObject;

public class PetTabCtrlLogic : PopUIControl
{
    public enum PetTabType
    {
        TrainTab = 0,           // 训练
        ShengLing = 1,          // 生灵
        IllusionTab = 2,        // 化形
    }

    private PetTrainUILogic PetTrainPanel = null;
    private PetIllusionUILogic PetIllusionPanel = null;
    private PetShengLingUILogic PetShengLingPanel = null;
    public FakeObject FakeObj = new FakeObject();

    private AttributeList m_attrlist;
    private UICommonTitle m_ComTitle;
    private UICommonRightDiamondTabs m_Tabs;
    private GameObject m_modelPanel;
    private GameObject m_bowen;
    public CombatShow CombatShow;

    public int nShenglingIndex;
    protected override int SubPanelBaseId
    {
        get { return 2100; }
    }

    protected override bool IsCommonTabs
    {
        get
        {
            return true;
        }
    }

    // 获取选项页控件
    protected override void GetTabBtns()
    {
        // Start is called right after InitBind because opening a tab needs m_Tabs and the panels
        // that InitBind sets up.
        MainPanel = transform.Find("MainPanel");

        InitBind();
        Start();
    }
    public PetData PetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.PetData;
        }
    }

    private void Start()
    {
        //打开读取相应的UI
        int nTabId = UIManager.GetCacheUIInfo();
        if (nTabId >= 0)
        {
            this.SwitchTab(nTabId);
        }
        else
        {
            InitPanel((int)PetTabType.TrainTab);
        }

        UpdatePetRedPoint();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj();
        }
    }

    /// <summary>
    /// 初始化游戏对象绑定
    /// </summary>
    void InitBind()
    {
        m_attrlist = gameObject.GetComponent<AttributeList>();
        List<GameObject> list = m_attrlist.m_lstGameObj;
       
        // The list order must be kept: 1 is cloned under 0 as the hidden CombatShow, 2 is the
        // title, 3 the tabs, 5 is added under 4, which is the toggled m_bowen, and 6 is the model
        // panel.
        var go = GameObject.Instantiate(list[1], list[0].transform);
        CombatShow = this.CheckAndAddComp<CombatShow>(go);
        CombatShow.gameObject.SetActive(false);

        m_ComTitle = this.CheckAndAddComp<UICommonTitle>(list[2]);
        m_Tabs = this.CheckAndAddComp<UICommonRightDiamondTabs>(list[3]);
        m_ComTitle.Init(92, false, true, MONEYTYPE.MONEY_GOLD_BIND, MONEYTYPE.MONEY_GOLD, MONEYTYPE.MONEY_TOKEN);
        m_ComTitle.closeCallBack = ClosePanel;
        m_Tabs.InitTabs(m_ComTitle,false);

        NGUITools.AddChild(list[4], list[5]);
        m_bowen = list[4];
        m_modelPanel = list[6];
    }

    public void OnTabBtnClick(int tabId)
    {
        InitPanel(tabId);
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePetRedPoint, UpdatePetRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShengLingRedPoint, UpdatePetRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_IntegralItemBtnClick, SwitchTab);  // 跳转
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_JumpZuoJiJiNeng, GotoPetSkill);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_JumpZuoJiShouHun, GotoPetSoul);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, OnTabBtnClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, ChangeShader);
    }

    /// <summary>
    /// 撤销事件注册
    /// </summary>
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePetRedPoint, UpdatePetRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShengLingRedPoint, UpdatePetRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_IntegralItemBtnClick, SwitchTab);  // 跳转
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_JumpZuoJiJiNeng, GotoPetSkill);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_JumpZuoJiShouHun, GotoPetSoul);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, OnTabBtnClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, ChangeShader);
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
            return;
        // nIndex is the one-based page number, so nIndex - 1 equals the PetTabType value. The
        // train page calls ProcessInit before Init, while the illusion page calls Init first.
        switch (nIndex - 1)
        {
            case 0:
                PetTrainPanel = this.CheckAndAddComp<PetTrainUILogic>(go, false);
                PetTrainPanel.ProcessInit();
                PetTrainPanel.Init(FakeObj, CombatShow);
                AddCompentList(PetTrainPanel);
                break;
            case 2:
                PetIllusionPanel = this.CheckAndAddComp<PetIllusionUILogic>(go, false);
                PetIllusionPanel.Init(FakeObj, CombatShow);
                PetIllusionPanel.ProcessInit();
                AddCompentList(PetIllusionPanel);
                break;
            case 1:
                PetShengLingPanel = this.CheckAndAddComp<PetShengLingUILogic>(go, false);
                // Puts the code last given to SwitchTab back into the cache just before the
                // ShengLing page runs ProcessInit.
                UIManager.AddCacheUIInfo(nShenglingIndex);
                PetShengLingPanel.ProcessInit();
                AddCompentList(PetShengLingPanel);
                break;
        }
    }

    private void InitPanel(int tabId)
    {
       
        // Page numbers are tabId + 1. The model panel and m_bowen are hidden only for ShengLing,
        // and an unknown tabId only switches the tab strip.
        m_Tabs.SwitchTab(tabId);
        //纳宝与化形有造型界面 生灵没有造型界面
        switch (tabId)
        {
        case (int)PetTabType.TrainTab:

            SetPanelActiveOfCommond(1);
            m_modelPanel.SetActive(true);
            m_bowen.SetActive(true);
            break;
        case (int)PetTabType.ShengLing:

            SetPanelActiveOfCommond(2);
            m_modelPanel.SetActive(false);
            m_bowen.SetActive(false);
            break;
        case (int)PetTabType.IllusionTab:

            SetPanelActiveOfCommond(3);
            m_modelPanel.SetActive(true);
            m_bowen.SetActive(true);
            break;
        }
    }

    private void UpdatePetRedPoint()
    {
        // The red-point indexes match the PetTabType values. The train tab also lights up for
        // soul-stone category 1.
        bool bPetShow = PetData.CanShowTrainRedPoint() || GameManager.gameManager.PlayerDataPool.PetSoulStoneData.CanShowRedPoint(1);
        bool bIllusionShow = PetData.CanUnlockAnyPetMount();
        bool bShengLingShow = PetData.CheckShengLingRedPoint();

        if (m_Tabs != null)
        {
            m_Tabs.SetRedPointState(0, bPetShow);
            m_Tabs.SetRedPointState(2, bIllusionShow);
            m_Tabs.SetRedPointState(1, bShengLingShow);
        }
    }

    /// <summary>
    /// The full code is cached and kept in nShenglingIndex, and only its last digit picks the tab.
    /// Example: 10072 caches 10072 and opens tab 2, while a plain 1 stays 1.
    /// </summary>
    private void SwitchTab(int nTableId)
    {
        int nCacheUi = nTableId;
        UIManager.AddCacheUIInfo(nCacheUi);
        nShenglingIndex = nCacheUi;
        nTableId = nTableId % 10;
        InitPanel(nTableId);
    }

    private void GotoPetSoul(int nId)
    {
        // Ids of zero or less become 0. Example: id 5 gives 10050, which opens tab 0.
        SwitchTab(10000 + (nId > 0 ? nId : 0) * 10);
    }

    private void GotoPetSkill(int nSkillId)
    {
        // Builds the 20000 + Id*10 code the train page reads, which opens tab 0 and its skill
        // panel. Example: skill 35 gives 20350.
        SwitchTab(20000 + (nSkillId > 0 ? nSkillId : 0) * 10);
    }

    public static void ItemButtonOnClick(bool bSuccess, System.Object[] param)
    {
        // Both params are unboxed as int, so each must be a boxed int or the cast throws.
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_OnItemButtonClick, (int)param[0], (int)param[1]);
    }

    private void ChangeShader()
    {
    }
}
