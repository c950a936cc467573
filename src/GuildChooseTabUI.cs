/*
 * Hosts the guild window's five tabs on top of PopUIControl. GetTabBtns binds the title and the
 * diamond tabs, sets the bless and info red points, then runs Start, which requests bless and
 * guild data and queues a coroutine that opens tab 0 once the frame ends. Tab pages are built
 * lazily in InitPageOfCommond and shown through SwitchTabByID, which swaps backgrounds, records
 * the tab in the UI cache and sets a bless-tab flag in PlayerDataPool. Events can switch tabs or
 * refresh red points, and a switch made through the jump handlers sets isJump so the delayed
 * default does not override it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using Shark;

public class GuildChooseTabUI : PopUIControl
{
    private UICommonRightDiamondTabs commonTabs;
    GuildInfoPanel m_GuildInfoPanel;
    GuildMemberPanel m_GuildMemberPanel;
    GuildActivityPanel m_GuildActivityPanel;
    GuildBattlePanelLogic m_GuildBattlePanel;
    GuildBlessPanel m_GuildBlessPanel;
    GameObject m_Bg1;
    GameObject m_Bg2;
    GameObject m_Bg3;
    UIButton m_CloseBtn;
    GameDefine_Globe.GuildPanelTabType m_currentTabIndex;


    protected override bool IsCommonTabs { get { return true; } }
    protected override int SubPanelBaseId { get { return (int)UI_INFO.GUILD; } }

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        m_panelArr = new int[MAX_TAB_COUNT];

        InitInspector();
        // Red points for the info and bless tabs are set once here and afterwards only through the
        // events registered in RegisterEvent.
        CheckBlessTabAlert();
        CheckInfoTabAlert();
        Start();
    }

    private void InitInspector()
    {
        AttributeList attribute = transform.GetComponent<AttributeList>();
        List<GameObject> atts = attribute.m_lstGameObj;
        // Slot 0 holds the diamond tabs, slot 1 the title and slots 2 to 4 the three backgrounds;
        // the title is initialized before it is handed to InitTabs.
        UICommonTitle ctitle = CheckAndAddComp<UICommonTitle>(atts[1], true, null);
        ctitle.Init(100, true, false, Shark.MONEYTYPE.RMB, Shark.MONEYTYPE.MONEY_BIND_DIAMOND, Shark.MONEYTYPE.DIAMOND, Shark.MONEYTYPE.NONE);
        // The title's close button and Event_CloseGuild both lead to CloseBtnOnClick.
        ctitle.closeCallBack = CloseBtnOnClick;
        commonTabs = CheckAndAddComp<UICommonRightDiamondTabs>(atts[0], true, null);
        commonTabs.InitTabs(ctitle, false);

        m_Bg1 = atts[2];
        m_Bg2 = atts[3];
        m_Bg3 = atts[4];
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseGuild, CloseBtnOnClick);
        // Event_ChangeGuildChooseTabRed is registered with two handlers, so the member tab and the
        // info tab red points refresh together.
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeGuildChooseTabRed, SetWarningSprite);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowGuildBattleUI, SwitchWelfareTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshChampionReward, CheckBlessTabAlert);
        // Diamond tab clicks switch tabs without setting isJump, whereas Event_SwitchPanel goes
        // through SwitchTabByIDEx, which sets it.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTabByID);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SwitchPanel, SwitchTabByIDEx);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeGuildChooseTabRed, CheckInfoTabAlert);
    }
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseGuild, CloseBtnOnClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeGuildChooseTabRed, SetWarningSprite);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowGuildBattleUI, SwitchWelfareTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshChampionReward, CheckBlessTabAlert);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTabByID);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SwitchPanel, SwitchTabByIDEx);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeGuildChooseTabRed, CheckInfoTabAlert);
        // isJump is cleared on unregister, so the next opening again falls back to tab 0.
        isJump = false;
    }

    /// <summary>
    /// Page indices handled here are 1 to 5; any other index or a null page object leaves the page
    /// uninitialized.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
            return;
        switch (nIndex)
        {

            case 1:
                {
                    m_GuildInfoPanel = CheckAndAddComp<GuildInfoPanel>(go, true, null);
                    m_GuildInfoPanel.ProcessInit(null);
                    AddCompentList(m_GuildInfoPanel);
                }
                break;
            case 2:
                {
                    m_GuildMemberPanel = CheckAndAddComp<GuildMemberPanel>(go, true, null);
                    m_GuildMemberPanel.ProcessInit(null);
                    AddCompentList(m_GuildMemberPanel);
                    // The member page also fires the member and team refresh event once it is
                    // built.
                    CEventManager.Instance.FireEvent(EEventType.Event_GuildRefreshForMemberAndTeam);
                    break;
                }
            case 3:
                {
                    m_GuildBattlePanel = CheckAndAddComp<GuildBattlePanelLogic>(go, true, null);
                    m_GuildBattlePanel.ProcessInit(null);
                    AddCompentList(m_GuildBattlePanel);
                }
                break;
            case 4:
                {
                    m_GuildActivityPanel = CheckAndAddComp<GuildActivityPanel>(go, true, null);
                    m_GuildActivityPanel.ProcessInit(null);
                    AddCompentList(m_GuildActivityPanel);
                }
                break;
            case 5:
                {
                    m_GuildBlessPanel = CheckAndAddComp<GuildBlessPanel>(go, true, null);
                    m_GuildBlessPanel.ProcessInit(null);
                    AddCompentList(m_GuildBlessPanel);
                }
                break;
        }
    }

    private int[] m_panelArr = new int[MAX_TAB_COUNT];
    private const int MAX_TAB_COUNT = 5;

    void Start()
    {
        GameManager.gameManager.GuildManager.GetGuildBlessInfoMsg();
        GameManager.gameManager.GuildManager.GetCurGuildDataMsg(GameManager.gameManager.PlayerDataPool.GuildId, 2);
        int infoLabel = UIManager.GetCacheUIInfo();

        // Both branches queue the same Delay coroutine; a cached tab index only adds the equip
        // click event, and only when it is the player info tab and a clicked equip is cached.
        if (infoLabel >= 0)
        {
            AddAndProcessCoroutine(Delay());
            if (UIManager.ContanisCacheClickedEquip() && infoLabel == (int)GameDefine_Globe.GuildPanelTabType.PLAYER_INFO_TYPE)
            {
                int pos = (int)UIManager.GetCacheClickedEquip();
                CEventManager.Instance.FireEvent(EEventType.Event_TeamPanelHaveExGroupClicked, pos, (long)-1);
            }
        }
        else
        {
            AddAndProcessCoroutine(Delay());
        }
        SetWarningSprite();

    }

    System.Collections.IEnumerator Delay()
    {
        // Waiting for the end of the frame lets jump events raised during opening set isJump
        // first; if none did, tab 0 is opened.
        yield return new WaitForEndOfFrame();
        if (!isJump) SwitchTabByID(0);
    }


    public void CloseBtnOnClick()
    {
        SetMainPanelClose();
        RemoveAllTab();
    }

    private bool isJump = false;
    void SwitchWelfareTab()
    {
        // The guild battle event always lands on tab 2.
        SwitchTabByID(2);
        isJump = true;
    }

    void SwitchTabByIDEx(int tabId)
    {
        SwitchTabByID(tabId);
        isJump = true;
    }

    void SwitchTabByID(int tabId)
    {
        // All three backgrounds and the bless flag are reset before the chosen case turns one back
        // on: tabs 1, 3 and 4 share m_Bg1, tab 0 uses m_Bg3 and tab 2 uses m_Bg2.
        commonTabs.SwitchTab(tabId);
        m_Bg1.SetActive(false);
        m_Bg2.SetActive(false);
        m_Bg3.SetActive(false);
        GameManager.gameManager.PlayerDataPool.bIsGuildBlessTab = false;
        switch (tabId)
        {
            case 0://信息
                {
                    m_Bg3.SetActive(true);
                    SetPanelActiveOfCommond((int)GameDefine_Globe.GuildPanelTabType.GUILD_INFO_TYPE);
                }
                break;
            case 1://成员
                {
                    m_Bg1.SetActive(true);
                    SetPanelActiveOfCommond((int)GameDefine_Globe.GuildPanelTabType.GUILD_MEMBER_TYPE);
                    CEventManager.Instance.FireEvent(EEventType.Event_GuildRefreshForMemberAndTeam);
                }
                break;
            case 2://福利
                {
                    m_Bg2.SetActive(true);
                    SetPanelActiveOfCommond((int)GameDefine_Globe.GuildPanelTabType.GUILD_ACTIVE_TYPE);
                }
                break;
            case 3://活动
                {
                    m_Bg1.SetActive(true);
                    SetPanelActiveOfCommond((int)GameDefine_Globe.GuildPanelTabType.GUILD_SKILL_TYPE);
                }
                break;
            case 4://俸禄
                {
                    m_Bg1.SetActive(true);
                    GameManager.gameManager.PlayerDataPool.bIsGuildBlessTab = true;
                    SetPanelActiveOfCommond((int)GameDefine_Globe.GuildPanelTabType.GUILD_BLESS_TYPE);
                }
                break;
        }
        // The tab id is cached after every switch, including ids outside 0 to 4 that matched no
        // case.
        UIManager.AddCacheUIInfo(tabId);
    }
    public void SetWarningSprite()
    {
        // The member tab red point is updated only for GuildPosition below 3; other members keep
        // whatever state the tab already has.
        if (GameManager.Instance.PlayerDataPool.GuildPosition < 3)
        {
            commonTabs.SetRedPointState(1, GameManager.gameManager.PlayerDataPool.GuildAlert.MemberAlert);
        }
    }
    void CheckBlessTabAlert()
    {
        // Cleared first and set again only if the bless check passes, so the final state equals
        // the check's result.
        commonTabs.SetRedPointState(4, false);

        if (GuildBlessPanel.CheckGuildBlessAlert())
        {
            commonTabs.SetRedPointState(4, true);
        }
    }

    void CheckInfoTabAlert()
    {
        bool bShow = false;
        int label = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_StoreAlert);
        // The info tab shows a red point if CheckRefreshTime with a daily refresh returns a value
        // different from the stored store-alert label, or if any of the five static alert checks
        // is true.
        int changedLabel = TimeCheckHelp.CheckRefreshTime(label, ERefreshType.Refresh_Day);
        if (label != changedLabel ||
               GuildLuckyPacketUI.CheckGuildLuckyPacketAlert() ||
               GuildLuckyPacketUI.CheckGlobalLuckyPacketAlert() ||
               GuildFormationUpgradeUI.CheckGuildFormationAlert() ||
               GuildBossUI.CheckGuildDonationAlert() ||
               GuildInfoPanel.GuildUpgradeRedPoint())
        {
            bShow = true;
        }
        commonTabs.SetRedPointState(0, bShow);
    }

    static string[] MenPaiSprite = new string[] { "role_01", "role_02", "role_03", "role_04" };
    static string[] MenPaiUnOnlineSprite = new string[] { "role_01_outl", "role_02_outl", "role_03_outl", "role_04_outl" };

    public static string GetMenPaiIconName(int MenPai, bool isOnline)
    {
        string spriteName = null;
        // Sect ids map by tens: 20 gives index 1 and so role_02 or role_02_outl, while ids below
        // 10 or from 50 upward give an index outside 0 to 3 and return null.
        int index = MenPai / 10 - 1;
        if (isOnline)
        {
            if (index >= 0 && index < 4)
            {
                spriteName = MenPaiSprite[index];
            }
        }
        else
        {
            if (index >= 0 && index < 4)
            {
                spriteName = MenPaiUnOnlineSprite[index];
            }
        }
        return spriteName;
    }
}
