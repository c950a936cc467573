/*
 * Drives the VIP and recharge pop-up: a right-hand column of tab buttons where each tab shows one
 * sub page in a shared container. GetTabBtns binds the scene objects, hides tabs the player cannot
 * use yet, and defers SwitchPanel by one frame so it can reopen the tab cached in UIManager. Every
 * tab click goes through a Switch handler into SetActiveContentTab, which swaps the title sprite,
 * the page and the button highlight, and caches the chosen tab. Red dots come from
 * UpAndRedPointManager and from bit or counter values in mission data, and the event bus triggers
 * their refresh. The Is...Open checks take a flag that makes them pure queries, so the red-dot
 * code can reuse them without hiding tabs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Shark;


using Games.GlobeDefine;


public class VIPMainPanel : PopUIControl
{

    public UIAttributePage RightTabAttributePage;
    public GameObject RightTabBtns;
    public YueKaPanel m_YueKaPanel;
    public VIPInvestUILogic m_VIPInvestPanel;
    public YuanBaoInvestLogic m_YuanBaoInvestPanel;
    public YuanBaoInvestPlusLogic m_YuanBaoInvestPlusPanel;
    public RechargePanel m_Recharge;
    public RechargeGiftPanel m_RechargeGift;
    public VipUILogic m_VIPPanel;
    public RMBGiftPanel m_RMBGiftPanel;
    public GameObject m_panelContainer;
    public GameObject m_YuanBaoBtn;
    public GameObject m_YuanBaoPlusBtn;
    public UIGrid m_Grid;
    public GameObject m_YueKaRedPoint;
    public GameObject m_VipInvestRedPoint;
    public GameObject m_YuanBaoInvestRedPoint;
    public GameObject m_YuanBaoInvestPlusRedPoint;
    public GameObject m_RechargeGiftRedPoint;
    public GameObject m_RechargeGiftTag;
    public GameObject m_RechargeRedPoint;
    public GameObject m_RMBGiftRedPoint;
    public GameObject m_CloseBtn;
    public UISprite m_Title;
  
    /// <summary>
    /// With open and end both 100, the yuan bao tab is hidden below level 100. At exactly level 100
    /// it shows without any server check. Above 100 it shows only while IsCanYuanBaoInvest is true.
    /// </summary>
    public const int YuanBaoInvestOpen = 100;
    public const int YuanBaoInvestEnd = 100;
    /// <summary>
    /// The BOSS tab uses the same window logic at level 50. Level 49 hides it, level 50 always
    /// shows it, and level 51 or higher needs IsCanBOSSInvest.
    /// </summary>
    public const int BOSSInvestOpen = 50;
    public const int BOSSInvestEnd = 50;

    private GameObject m_BOSSInvestTag;
    private GameObject m_RMBGiftTag;
    private GameObject m_BOSSInvestRedPoint;
    private BOSSInvestPanel m_BOSSInvestPanel;
    private GameObject m_TianyuRecharge;
    private GameObject m_TianyuRechargeRedPoint;
    private GameObject m_GiftPrivilegeTag;
    private GameObject m_RealPayInvestTag;
    private GameObject m_RealPayInvestRedPoint;
    /// <summary>
    /// Holds InvalidTab until SetActiveContentTab runs for the first time. The else branch of
    /// SwitchPanel compares against it.
    /// </summary>
    private GameDefine_Globe.EVIPPanelTag m_currentTabIndex = GameDefine_Globe.EVIPPanelTag.InvalidTab;

    /// <summary>
    /// Every Switch handler, and both branches of SwitchPanel, return early or skip work while this
    /// is true.
    /// </summary>
    private bool m_bLoading = false;

    public bool m_bIsFirstLoad = true;

    protected override int SubPanelBaseId
    {
        get { return (int)EUINodeId.VIPMainPanel_PageRootNode; }
    }

    /// <summary>
    /// Order matters here. InitInspector must fill the fields before the visibility checks use
    /// them. Reposition runs after tabs are hidden, so the grid closes the gaps. The Delay
    /// coroutine waits one frame before picking the initial tab.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = this.gameObject.transform.Find("PanelContainer");
        RightTabButtons = this.gameObject.transform.Find("Right/TabBtns/RightTabBtns");
        InitInspector();

        IsYuanBaoInvestOpen();
        IsYuanBaoInvestPlusOpen();
        IsRMBGiftOpen();
        IsBOSSInvestOpen();
        IsGiftPrivilegeOpen();
        IsTianYuRechargeOpen();
        IsRechargeOpen();
        IsGiftOpen();
        IsRealPayInvestOpen();

        m_Grid.Reposition();
        AddAndProcessCoroutine(Delay());
        // Sends a VIP invest request with operation type 2 every time the panel builds its tabs.
        CG_VIPInvest_Ask Ask = new CG_VIPInvest_Ask();
        Ask.OptType = 2;
        NetworkSystem.Instance.SendMessage(Ask);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateVipUIPanel);
    }

    
    /// <summary>
    /// Binds the fields by position in the attribute list, so the prefab's list order is a
    /// contract. Entry 14 is skipped, and the indices run up to 24, so the list needs at least 25
    /// entries. It also wires each tab's InactiveBtn to its Switch handler.
    /// </summary>
    void InitInspector()
    {
        //请求一波成就
        GameManager.gameManager.PlayerDataPool.HonorData.RequestAchievementList();

        // Index 0 must carry a UIAttributePage and index 5 a UIGrid. Otherwise the GetComponent
        // result is null and later calls fail.
        AttributeList m_Attr = GetAttrList();
        List<GameObject> go = m_Attr.m_lstGameObj;
        RightTabAttributePage = go[0].GetComponent<UIAttributePage>();
        RightTabBtns = go[1];
        m_panelContainer = go[2];
        m_YuanBaoBtn = go[3];
        m_YuanBaoPlusBtn = go[4];
        m_Grid = go[5].GetComponent<UIGrid>();
        m_YueKaRedPoint = go[6];
        m_VipInvestRedPoint = go[7];
        m_YuanBaoInvestRedPoint = go[8];
        m_YuanBaoInvestPlusRedPoint = go[9];
        m_RechargeGiftRedPoint = go[10];
        m_RechargeGiftTag = go[11];
        m_RechargeRedPoint = go[12];
        m_CloseBtn = go[13];
        m_Title = go[15].GetComponent<UISprite>();
        m_RMBGiftRedPoint = go[16];
        m_BOSSInvestTag = go[17];
        m_BOSSInvestRedPoint = go[18];
        m_RMBGiftTag = go[19];
        m_TianyuRecharge = go[20];
        m_TianyuRechargeRedPoint = go[21];
        m_GiftPrivilegeTag = go[22];
        m_RealPayInvestRedPoint = go[23];
        m_RealPayInvestTag = go[24];

        UIEventListener.Get(m_CloseBtn).onClick = OnClickClose;
        // Each Find path is a child name under RightTabBtns. These names must match the
        // EVIPPanelTag names, because SetActiveContentTab and SwitchPanel look tabs up by
        // tag.ToString().
        UIEventListener.Get(RightTabBtns.transform.Find("Recharge/InactiveBtn").gameObject).onClick = SwitchRechargeTag;//提示切换
        UIEventListener.Get(RightTabBtns.transform.Find("RechargeGiftTag/InactiveBtn").gameObject).onClick = SwitchRechargeGiftTag;//提示切换
        UIEventListener.Get(RightTabBtns.transform.Find("YuanBaoInvestTag/InactiveBtn").gameObject).onClick = SwitchYuanBaoInvestTag;//提示切换
        UIEventListener.Get(RightTabBtns.transform.Find("YueKaTag/InactiveBtn").gameObject).onClick = SwitchYueKaTag;//提示切换
        UIEventListener.Get(RightTabBtns.transform.Find("VIPInvestTag/InactiveBtn").gameObject).onClick = SwitchVIPInvestTag;//提示切换
        UIEventListener.Get(RightTabBtns.transform.Find("VipTag/InactiveBtn").gameObject).onClick = SwitchVIPPanel;//VIP特权
        UIEventListener.Get(RightTabBtns.transform.Find("YuanBaoInvestPlusTag/InactiveBtn").gameObject).onClick = SwitchYuanBaoInvestPlusTag;//提示切换
        UIEventListener.Get(RightTabBtns.transform.Find("RMBGift/InactiveBtn").gameObject).onClick = SwitchRMBGiftPanel;//充值礼包
        UIEventListener.Get(RightTabBtns.transform.Find("BOSSInvestTag/InactiveBtn").gameObject).onClick = SwitchBOSSInvestTag;
        UIEventListener.Get(RightTabBtns.transform.Find("TianYuRecharge/InactiveBtn").gameObject).onClick = SwitchTianyuRechargeTag;
        UIEventListener.Get(RightTabBtns.transform.Find("GiftPrivilegeTag/InactiveBtn").gameObject).onClick = SwitchGiftPrivilegeTag;
        UIEventListener.Get(RightTabBtns.transform.Find("RealPayInvestTag/InactiveBtn").gameObject).onClick = SwitchRealPayInvestTag;

        GameManager.gameManager.SoundManager.PlaySoundEffect(22017, 1.0f);
    }

    /// <summary>
    /// Waits until the end of the current frame so the tab layout and pages are set up before
    /// SwitchPanel simulates a tab click.
    /// </summary>
    private IEnumerator Delay()
    {
        yield return new WaitForEndOfFrame();
        SwitchPanel();
    }

    /// <summary>
    /// Restores the last tab from the UIManager cache. Only the last decimal digit is used as the
    /// tag. For example, a cached 23 gives 3. A negative cache gives a negative remainder in C#, so
    /// it falls to the else branch.
    /// </summary>
    private void SwitchPanel()
    {
        int cacheInt = UIManager.GetCacheUIInfo();
        int uiIndex = cacheInt % 10;
        if (uiIndex >= 0)
        {
            if (m_bLoading)
                return;
            // The digit is cast straight to EVIPPanelTag. Only tags 0 to 9 can be restored this
            // way.
            GameDefine_Globe.EVIPPanelTag tag = (GameDefine_Globe.EVIPPanelTag)uiIndex;
            SetActiveContentTab(tag);
            GameObject m_rechargeTag = RightTabBtns.transform.Find(tag.ToString()).gameObject;
            if (m_rechargeTag != null)
            {
                // Invokes the tab's own InactiveBtn click delegate. The matching Switch handler
                // then runs its checks and sound, and calls SetActiveContentTab a second time.
                ProUIButton m_rechargeInactiveBtn = m_rechargeTag.transform.Find("InactiveBtn").GetComponent<ProUIButton>();
                if (m_rechargeInactiveBtn != null && m_rechargeInactiveBtn.onClickObj != null)
                    m_rechargeInactiveBtn.onClickObj(m_rechargeInactiveBtn);
            }
        }
        else
        {
            // Reached when no cached tab exists. It moves from the month card tab to the yuan bao
            // tab only when month card is the current tab.
            if (m_currentTabIndex == GameDefine_Globe.EVIPPanelTag.YueKaTag && !m_bLoading)
            {
                SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.YuanBaoInvestTag);
            }
        }
    }

    /// <summary>
    /// Each registration here has a matching call in UnRegisterEvent. Any new event must be added
    /// to both lists, so the bus does not keep calling a closed panel.
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckChongZhoRedPoint, CheckRedPoint);
        CEventManager.Instance.RegisterEvent<GameObject>(EEventType.Event_OpenRechargeUI, SwitchRechargeTag);
        CEventManager.Instance.RegisterEvent<GameObject>(EEventType.Event_OpenYuanBaoTouZi, SwitchYuanBaoInvestTag);
        CEventManager.Instance.RegisterEvent<GameObject>(EEventType.Event_OpenYuanBaoTouZiPlus, SwitchYuanBaoInvestPlusTag);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowRechargeRedPoint, ShowRechargeRedPoint);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_RefreshVIPRedPoint, VipRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ClearRMBGiftRedPoint, SetRMBGiftTagRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, SwitchPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowTianYuRechargeRedPoint, ShowTianYuRechargeRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<GameObject>(EEventType.Event_OpenYuanBaoTouZi, SwitchYuanBaoInvestTag);
        CEventManager.Instance.UnRegisterEvent<GameObject>(EEventType.Event_OpenYuanBaoTouZiPlus, SwitchYuanBaoInvestPlusTag);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckChongZhoRedPoint, CheckRedPoint);
        CEventManager.Instance.UnRegisterEvent<GameObject>(EEventType.Event_OpenRechargeUI, SwitchRechargeTag);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowRechargeRedPoint, ShowRechargeRedPoint);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_RefreshVIPRedPoint, VipRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ClearRMBGiftRedPoint, SetRMBGiftTagRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, SwitchPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowTianYuRechargeRedPoint, ShowTianYuRechargeRedPoint);

        // Fires the red-dot check after this panel's own handler is removed, so other listeners
        // refresh. This panel's own dots are then updated by the direct CheckRedPoint call.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);

        CheckRedPoint();
    }

    /// <summary>
    /// Ignores the index and refreshes every red dot.
    /// </summary>
    protected override void RefreshRedPoint(int index = -1)
    {
        CheckRedPoint();
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
        RemoveCoroutine(Delay());
    }

    /// <summary>
    /// Shows the recharge gift tag while less than a week has passed since the recorded gift time.
    /// The limit 1000*60*60*24*7 equals 604,800,000, so the times are compared in milliseconds.
    /// That product still fits in an int.
    /// </summary>
    public void IsRechargeGiftOpen()
    {
	    //检查记录时间是否到期
	    if (ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.RechargeGiftTime > (1000*60*60*24*7)) //7天
	    {
		    m_RechargeGiftTag.SetActive(false);
	    }
	    else
	    {
		    m_RechargeGiftTag.SetActive(true);
	    }
    }

    /// <summary>
    /// When IsRed is true, the method only answers and never hides the tab. BOSSInvestRedPoint
    /// calls it that way.
    /// </summary>
    public bool IsBOSSInvestOpen(bool IsRed=false)  //BOSS投资
    {
        int PlayerLev = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (PlayerLev < BOSSInvestOpen)
        {
            if (!IsRed)
            {
                m_BOSSInvestTag.SetActive(false);
            }
            return false;
        }
        // The server-side condition is read before the level check but only matters above
        // BOSSInvestEnd.
        bool IsCan = IsCanBOSSInvest();   //服务器控制
        if (PlayerLev > BOSSInvestEnd)
        {
            if (!IsCan)
            {
                if (!IsRed)
                {
                    m_BOSSInvestTag.SetActive(false);
                }
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns true as soon as any BOSS invest row's bit is still clear in the progress mask. For
    /// example, a mask of 0b0110 with row IDs 1, 2 and 3 leaves bit 3 clear, so the result is true.
    /// It returns false for an empty table or when every bit is set.
    /// </summary>
    public bool IsCanBOSSInvest()
    {
        List<Tab_BossInvest> ListData = DataInstance<Tab_BossInvest>.Instance.ListData;
        for (int i = 0; i < ListData.Count; i++)
        {
            Tab_BossInvest m_CurInvest = DataInstance<Tab_BossInvest>.Instance.GetDataById(ListData[i].ID);
            int IsNormal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_BOSSInvestProcess);

            // The bit position is the row ID. C# masks int shift counts to five bits, so IDs need
            // to stay between 0 and 30 to get distinct bits.
            if ((IsNormal & (1 << m_CurInvest.ID)) == 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Hidden outright on the review server unless running in the editor. Otherwise it is visible
    /// if at least one RMB table row passes RMBGiftPanel.CanShowItem.
    /// </summary>
    public void IsRMBGiftOpen()
    {
        if (!EnvUtils.IsUnity_Editor() && GfxLogicBrige.Instance.IsTiShenFu())//提审服屏蔽充值礼包
        {
            m_RMBGiftTag.SetActive(false);
            return;
        }
        List<Tab_RMB> ListData = Shark.DataInstance<Tab_RMB>.Instance.ListData;

        for (int i = 0; i < ListData.Count; i++)
        {
            if (RMBGiftPanel.CanShowItem(ListData[i]))
            {
                m_RMBGiftTag.SetActive(true);
                return;
            }
        }
        m_RMBGiftTag.SetActive(false);
    }

    /// <summary>
    /// Visibility follows one function-open bit in the player data. UIChecker.SetActive is used
    /// instead of calling SetActive directly.
    /// </summary>
    public void IsGiftPrivilegeOpen()
    {
        var funcData = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        bool funcOpen = BitOperator.GetBitFlag(funcData, (int)EBitFuncOpen.EBFO_ChongZhi_QiyongHaomaLi);
        UIChecker.SetActive(m_GiftPrivilegeTag, funcOpen);
    }

    public void IsRealPayInvestOpen()
    {
        var funcData = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        bool funcOpen = BitOperator.GetBitFlag(funcData, (int)EBitFuncOpen.EBFO_ChongZhi_ZhenChongTouZi);
        UIChecker.SetActive(m_RealPayInvestTag, funcOpen);
    }

    /// <summary>
    /// Gates the Plus tab through three checks: a minimum level from client config row 2600, a yuan
    /// bao type progress of exactly 3, and IsCanYuanBaoInvestPlus. If the config row is missing, it
    /// returns false without touching the button.
    /// </summary>
    public bool IsYuanBaoInvestPlusOpen(bool isRed=false) //元宝投资Plus
    {
        int PlayerLev = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2600);
        if (config == null)
        {
            return false;
        }
        if (PlayerLev < config.Param)
        {
            if (!isRed)
            {
                m_YuanBaoPlusBtn.SetActive(false);
            }
            return false;
        }
        int IsNormal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YuanBaoInvest_TypePro);
        if (IsNormal != 3)
        {
            if (!isRed)
            {
                m_YuanBaoPlusBtn.SetActive(false);
            }
            return false;
        }
        bool IsCan = IsCanYuanBaoInvestPlus();   //服务器控制
        if (!IsCan)
        {
            if (!isRed)
            {
                m_YuanBaoPlusBtn.SetActive(false);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same pattern as IsBOSSInvestOpen, but for the yuan bao button. The isRed flag keeps the call
    /// free of UI side effects.
    /// </summary>
    public bool IsYuanBaoInvestOpen(bool IsRed=false)  //元宝投资
    {
        int PlayerLev = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (PlayerLev < YuanBaoInvestOpen)
        {
            if (!IsRed)
            {
                m_YuanBaoBtn.SetActive(false);
            }
            return false;
        }
        bool IsCan = IsCanYuanBaoInvest();   //服务器控制
        if (PlayerLev > YuanBaoInvestEnd)
        {
            if (!IsCan)
            {
                if (!IsRed)
                {
                    m_YuanBaoBtn.SetActive(false);
                }
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Any type other than 13, or a type with no row in the type table, counts as available. For
    /// type 13, it scans invest rows whose ID divided by 100 equals the type. For example, row 1305
    /// gives type 13 and index 5, and it is available if bit 5 of the Plus progress mask is clear.
    /// </summary>
    public bool IsCanYuanBaoInvestPlus() //元宝投资Plus
    {
        int IsNormal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YuanBaoInvestPlus_TypePro);
        Tab_SYHYuanBaoInvestType m_Type = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(IsNormal);
        if (m_Type == null)
        {
            return true;
        }
        if (IsNormal != 13)  //豪华鉴赏值
        {
            return true;
        }
        List<Tab_SYHYuanBaoInvest> ListData = null;
        ListData = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
        for (int i = 0; i < ListData.Count; i++)
        {
            if (ListData[i].ID / 100 == IsNormal)
            {
                int PlayerLev = GameManager.gameManager.PlayerDataPool.AttrData.Level;

                {
                    int Index = ListData[i].ID % 100;

                    if (GetYuanBaoInvestPlus(Index))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Mirror of IsCanYuanBaoInvestPlus for the normal invest. Only type 3 is checked in detail.
    /// For example, row 307 maps to type 3 and bit 7 of the spend progress mask. It returns false
    /// if no row has a clear bit or no row matches the type.
    /// </summary>
    public bool IsCanYuanBaoInvest() //元宝投资
    {
        int IsNormal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YuanBaoInvest_TypePro);
        Tab_SYHYuanBaoInvestType m_Type = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(IsNormal);
        if (m_Type == null)
        {
            return true;
        }
        if (IsNormal != 3)  //元素和鼓
        {
            return true;
        }
        List<Tab_SYHYuanBaoInvest> ListData = null;
        ListData = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
        for (int i = 0; i < ListData.Count; i++)
        {
            if (ListData[i].ID / 100 == IsNormal)
            {
                int PlayerLev = GameManager.gameManager.PlayerDataPool.AttrData.Level;

                {
                    int Index = ListData[i].ID % 100;

                    if (GetYuanBaoInvest(Index))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true when bit Index is clear in the spend progress mask. For example, a mask of 5
    /// (binary 101) with Index 1 gives true, and with Index 2 gives false.
    /// </summary>
    public bool GetYuanBaoInvest(int Index)
    {
        int IsNormal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_Rmb_Spend_ToProInvestProgress);
        if ((IsNormal & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Same bit test as GetYuanBaoInvest, but on the Plus progress mask.
    /// </summary>
    public bool GetYuanBaoInvestPlus(int Index)
    {
        int IsNormal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YuanBaoPlus_Spend_ToProInvestProgress);
        if ((IsNormal & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// 选项卡初始化函数
    /// </summary>
    /// <param name="nIndex">子页面索引</param>
    /// <param name="go">页面对象</param>
    /// <param name="page">页面管理</param>
    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        // The recharge and TianYu recharge pages are initialised and shown immediately. The other
        // pages register ForceInit and OnDisable with the page control, so they initialise when
        // shown. Every page is added with AddCompentList, and unknown node ids are ignored.
        if (page == null)
            return;
        switch (nIndex)
        {
            case (int)EUINodeId.Recharge_Touch:  //充值
                // This local shadows the m_Recharge field, so the field is not assigned here. The
                // same holds for m_RMBGiftPanel and m_RechargeGift below. Only the yuan bao and
                // BOSS cases store their component in a field.
                RechargePanel m_Recharge = CheckAndAddComp<RechargePanel>(go);
                m_Recharge.ProcessInit(null);
                AddCompentList(m_Recharge);
                go.SetActive(true);
                break;
            case (int)EUINodeId.TianYuRecharge_PageRootNode:  //充值
                TianYuRechargePanel m_TianyuRecharge = CheckAndAddComp<TianYuRechargePanel>(go);
                m_TianyuRecharge.ProcessInit(null);
                AddCompentList(m_TianyuRecharge);
                go.SetActive(true);
                break;
            case (int)EUINodeId.RMBGift_Panel:  //充值礼包
                RMBGiftPanel m_RMBGiftPanel = CheckAndAddComp<RMBGiftPanel>(go);
                page.InitControl(go, new EventDelegate(m_RMBGiftPanel.ForceInit), null, new EventDelegate(m_RMBGiftPanel.OnDisable));
                AddCompentList(m_RMBGiftPanel);
                break;
            case (int)EUINodeId.RechargeGift_CompentList:  //充值礼包
                RechargeGiftPanel m_RechargeGift = CheckAndAddComp<RechargeGiftPanel>(go);
                page.InitControl(go, new EventDelegate(m_RechargeGift.ForceInit), null, new EventDelegate(m_RechargeGift.OnDisable));
                AddCompentList(m_RechargeGift);
                break;

            case (int)EUINodeId.YuanBaoInvest_Touch:  //元宝投资
                m_YuanBaoInvestPanel = CheckAndAddComp<YuanBaoInvestLogic>(go);
                page.InitControl(go, new EventDelegate(m_YuanBaoInvestPanel.ForceInit), null, new EventDelegate(m_YuanBaoInvestPanel.OnDisable));
                AddCompentList(m_YuanBaoInvestPanel);
                break;
            case (int)EUINodeId.YueKa_Touch:  //月卡面板
                YueKaPanel m_YueKa = CheckAndAddComp<YueKaPanel>(go);
                page.InitControl(go, new EventDelegate(m_YueKa.ForceInit), null, new EventDelegate(m_YueKa.OnDisable));
                AddCompentList(m_YueKa);
                break; 
            case (int)EUINodeId.BOSSInvest_PageRootNode:  //BOSS投资
                m_BOSSInvestPanel = CheckAndAddComp<BOSSInvestPanel>(go);
                page.InitControl(go, new EventDelegate(m_BOSSInvestPanel.ForceInit), null, new EventDelegate(m_BOSSInvestPanel.OnDisable));
                AddCompentList(m_BOSSInvestPanel);
                break;  
            case (int)EUINodeId.VipPanel_CompentList:  //VIP面板
                VipUILogic vip = CheckAndAddComp<VipUILogic>(go);
                page.InitControl(go, new EventDelegate(vip.ForceInit), null, new EventDelegate(vip.OnDisable));
                AddCompentList(vip);
                break;
            case (int)EUINodeId.VIPInvest_Touch:  //VIP投资
                VIPInvestUILogic vipInvest = CheckAndAddComp<VIPInvestUILogic>(go);
                page.InitControl(go, new EventDelegate(vipInvest.ForceInit), null, new EventDelegate(vipInvest.OnDisable));
                AddCompentList(vipInvest);
                break;
            case (int)EUINodeId.YuanBaoInvestPlus_Tap:  //元宝投资PLUS
                YuanBaoInvestPlusLogic yuanBaoInvestPlus = CheckAndAddComp<YuanBaoInvestPlusLogic>(go);
                page.InitControl(go, new EventDelegate(yuanBaoInvestPlus.ForceInit), null, new EventDelegate(yuanBaoInvestPlus.OnDisable));
                AddCompentList(yuanBaoInvestPlus);
                break;
            case (int)EUINodeId.GiftPrivilegePanel_PageRootNode:  //豪礼特权
                var privilegePanel = CheckAndAddComp<GiftPrivilegePanel>(go);
                page.InitControl(go, new EventDelegate(privilegePanel.ForceInit), null, new EventDelegate(privilegePanel.OnDisable));
                AddCompentList(privilegePanel);
                break;
            case (int)EUINodeId.RealPayInvestPanel_RootNode:  //真充投资
                var realPayPanel = CheckAndAddComp<RealPayInvestPanel>(go);
                page.InitControl(go, new EventDelegate(realPayPanel.ForceInit), null, new EventDelegate(realPayPanel.OnDisable));
                AddCompentList(realPayPanel);
                break;
            default:
                break;
        }
    }
    
    /// <summary>
    /// Central tab switch. It sets the title sprite and the sub page for the tag, then turns every
    /// tab button back to inactive and highlights the chosen one. Finally it stores the tag both
    /// locally and in the UIManager cache that SwitchPanel reads. A tag with no case here, such as
    /// InvalidTab, still runs the button reset and lookups.
    /// </summary>
    private void SetActiveContentTab(GameDefine_Globe.EVIPPanelTag tabIndex)
    {
        switch (tabIndex)
        {
          case GameDefine_Globe.EVIPPanelTag.YueKaTag:
                m_Title.spriteName = "YueKa";
                SetPanel((int)EUINodeId.YueKa_Touch);
                break;
            case GameDefine_Globe.EVIPPanelTag.BOSSInvestTag:
                m_Title.spriteName = "BOSSInvest";
                // The first visit sets the player-data flag and fires the red-dot check. The "not
                // yet opened" dot then goes away, because BOSSInvestRedPoint only adds that part
                // while the flag is false.
                if (!GameManager.gameManager.PlayerDataPool.IsOpenBOSSTouZi)
                {
                    GameManager.gameManager.PlayerDataPool.IsOpenBOSSTouZi = true;
                    CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
                }
                BOSSInvestRedPoint();
                SetPanel((int)EUINodeId.BOSSInvest_PageRootNode);
                break;
            case GameDefine_Globe.EVIPPanelTag.VIPInvestTag:
                m_Title.spriteName = "VIPInvest";
                SetPanel((int)EUINodeId.VIPInvest_Touch);
                break;
            case GameDefine_Globe.EVIPPanelTag.Recharge:
                m_Title.spriteName = "Recharge";
                SetPanel((int)EUINodeId.Recharge_Touch);
                break;
            case GameDefine_Globe.EVIPPanelTag.TianYuRecharge:
                m_Title.spriteName = "Recharge";
                SetPanel((int)EUINodeId.TianYuRecharge_PageRootNode);
                break;
            case GameDefine_Globe.EVIPPanelTag.YuanBaoInvestTag:
                m_Title.spriteName = "YuanBaoInvest";
                if (!GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZi)
                {
                    GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZi = true;
                    CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
                }
                YuanBaoInvestRedPoint();
                SetPanel((int)EUINodeId.YuanBaoInvest_Touch);
                break;
            case GameDefine_Globe.EVIPPanelTag.RechargeGiftTag:
                m_Title.spriteName = "RechargeGift";
                SetPanel((int)EUINodeId.RechargeGift_CompentList);
                break;
            case GameDefine_Globe.EVIPPanelTag.VipTag:
                m_Title.spriteName = "VIP";
                SetPanel((int)EUINodeId.VipPanel_CompentList);
                break;
            case GameDefine_Globe.EVIPPanelTag.YuanBaoInvestPlusTag:
                m_Title.spriteName = "YuanBaoInvestPlus";
                if (!GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZiPlus)
                {
                    GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZiPlus = true;
                    CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
                }
                SetPanel((int)EUINodeId.YuanBaoInvestPlus_Tap);
                break;
            case GameDefine_Globe.EVIPPanelTag.RMBGift:
                m_Title.spriteName = "RMBGift";
                SetPanel((int)EUINodeId.RMBGift_Panel);
                break;
                 
            case GameDefine_Globe.EVIPPanelTag.GiftPrivilegeTag:
                m_Title.spriteName = "GiftPrivilege";
                SetPanel((int)EUINodeId.GiftPrivilegePanel_PageRootNode);
                break;
            case GameDefine_Globe.EVIPPanelTag.RealPayInvestTag:
                m_Title.spriteName = "zhenchongtouzi";
                SetPanel((int)EUINodeId.RealPayInvestPanel_RootNode);
                break;
        }

        m_Title.MakePixelPerfect();

        // Assumes every child of RightTabBtns has both ActivityBtn and InactiveBtn children. A
        // missing one makes Find return null, and the gameObject access throws.
        for (int i = 0; i < RightTabBtns.transform.childCount; ++i)
        {
            RightTabBtns.transform.GetChild(i).Find("ActivityBtn").gameObject.SetActive(false);
            RightTabBtns.transform.GetChild(i).Find("InactiveBtn").gameObject.SetActive(true);
        }

        RightTabBtns.transform.Find(tabIndex.ToString() + "/ActivityBtn").gameObject.SetActive(true);
        RightTabBtns.transform.Find(tabIndex.ToString() + "/InactiveBtn").gameObject.SetActive(false);

        m_currentTabIndex = tabIndex;
        // Caches the raw tag value. SwitchPanel reads it back modulo 10.
        UIManager.AddCacheUIInfo((int)m_currentTabIndex);
        m_Grid.Reposition();
    }

    /// <summary>
    /// Closes the main panel and removes all tabs before hiding the container, then asks UIManager
    /// to close this UI node.
    /// </summary>
    public void OnClickClose(GameObject vObj)
    {
        SetMainPanelClose();
        RemoveAllTab();

        m_panelContainer.SetActive(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);
        UIManager.CloseUI(UINodesManager.VIPMainPanel);
    }

    /// <summary>
    /// The active page name only passes through GetTabType as a check. It does not decide which tab
    /// opens, and this handler always opens the month card tab.
    /// </summary>
    public void SwitchYueKaTag(GameObject vObj)
    {
        if (m_bLoading)
            return;
        string tab_Name = RightTabAttributePage.curActivePage.gameObject.name;
        GameDefine_Globe.EVIPPanelTag tab = GetTabType(tab_Name);
        if (tab == GameDefine_Globe.EVIPPanelTag.InvalidTab)
        {
            LogModule.ErrorLog("TattooPanel : SwitchInlayTab () is error TabType .");
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDataManager.OPEN_PANEL_BUTTON, 1.0f);

        SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.YueKaTag);
    }

    public void SwitchBOSSInvestTag(GameObject vObj)
    {
        if (m_bLoading)
            return;
        string tab_Name = RightTabAttributePage.curActivePage.gameObject.name;
        GameDefine_Globe.EVIPPanelTag tab = GetTabType(tab_Name);
        if (tab == GameDefine_Globe.EVIPPanelTag.InvalidTab)
        {
            LogModule.ErrorLog("BOSSInvestPanel : SwitchBOSSInvestTag () is error TabType .");
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDataManager.OPEN_PANEL_BUTTON, 1.0f);
        SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.BOSSInvestTag);
    }    

    /// <summary>
    /// Clicking clears a visible VIP invest dot and records that in
    /// GameManager.FirstVipInvestRedPoint. If the player already has a VIP invest, the dot is
    /// recomputed from UpAndRedPointManager and may come back.
    /// </summary>
    public void SwitchVIPInvestTag(GameObject vObj)
    {
        if (m_bLoading)
            return;
        if (m_VipInvestRedPoint.activeSelf)
        {
            GameManager.FirstVipInvestRedPoint = true;
            m_VipInvestRedPoint.SetActive(false);
        }
        VIPInvestData m_VIPInvestData = GameManager.gameManager.PlayerDataPool.VIPInvestData;
        if (m_VIPInvestData.IsHaveVIPInvest())  
        {
            bool IsCanVIPPriv = GameManager.gameManager.UpAndRedPointManager.CheckVipInvcestRedPoint();
            m_VipInvestRedPoint.SetActive(IsCanVIPPriv);
        }

        string tab_Name = RightTabAttributePage.curActivePage.gameObject.name;
        GameDefine_Globe.EVIPPanelTag tab = GetTabType(tab_Name);
        if (tab == GameDefine_Globe.EVIPPanelTag.InvalidTab)
        {
            LogModule.ErrorLog("TattooPanel : SwitchInlayTab () is error TabType .");
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDataManager.OPEN_PANEL_BUTTON, 1.0f);
        SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.VIPInvestTag);
    }

    /// <summary>
    /// The default null argument lets this be called without a sender. The null check on
    /// RightTabAttributePage lets it run before InitInspector has bound that field.
    /// </summary>
    public void SwitchYuanBaoInvestTag(GameObject vObj = null)
    {
        if (m_bLoading)
            return;
        if (RightTabAttributePage != null)
        {
            string tab_Name = RightTabAttributePage.curActivePage.gameObject.name;
            GameDefine_Globe.EVIPPanelTag tab = GetTabType(tab_Name);
            if (tab == GameDefine_Globe.EVIPPanelTag.InvalidTab)
            {
                LogModule.ErrorLog("TattooPanel : SwitchInlayTab () is error TabType .");
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDataManager.OPEN_PANEL_BUTTON, 1.0f);
        SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.YuanBaoInvestTag);
    }

    public void SwitchYuanBaoInvestPlusTag(GameObject vObj)
    {
        if (m_bLoading)
            return;
        if (RightTabAttributePage != null)
        {
            string tab_Name = RightTabAttributePage.curActivePage.gameObject.name;
            GameDefine_Globe.EVIPPanelTag tab = GetTabType(tab_Name);
            if (tab == GameDefine_Globe.EVIPPanelTag.InvalidTab)
            {
                LogModule.ErrorLog("TattooPanel : SwitchInlayTab () is error TabType .");
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDataManager.OPEN_PANEL_BUTTON, 1.0f);
        SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.YuanBaoInvestPlusTag);
    }

    /// <summary>
    /// Unlike the other handlers, this plays sound 22017 before the loading check. It also plays no
    /// button sound after the switch.
    /// </summary>
    public void SwitchRechargeTag(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22017, 1.0f);
        if (m_bLoading)
            return;
        if (RightTabAttributePage != null)
        {
            string tab_Name = RightTabAttributePage.curActivePage.gameObject.name;
            GameDefine_Globe.EVIPPanelTag tab = GetTabType(tab_Name);
            if (tab == GameDefine_Globe.EVIPPanelTag.InvalidTab)
            {
                LogModule.ErrorLog("VipMainPanel : SwitchRechargeTag () is error TabType .");
                return;
            }
        }
        SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.Recharge);
    }

    public void SwitchRechargeGiftTag(GameObject vObj)
    {
        if (m_bLoading)
            return;
        if (RightTabAttributePage != null)
        {
            string tab_Name = RightTabAttributePage.curActivePage.gameObject.name;
            GameDefine_Globe.EVIPPanelTag tab = GetTabType(tab_Name);
            if (tab == GameDefine_Globe.EVIPPanelTag.InvalidTab)
            {
                LogModule.ErrorLog("VipMainPanel : SwitchRechargeGiftTag () is Error TabType .");
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDataManager.OPEN_PANEL_BUTTON, 1.0f);
        SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.RechargeGiftTag);
    }

    public void SwitchVIPPanel(GameObject vObj)       //VIP特权按钮事件
    {
        if (m_bLoading)
            return;
        if (RightTabAttributePage != null)
        {
            string tab_Name = RightTabAttributePage.curActivePage.gameObject.name;
            GameDefine_Globe.EVIPPanelTag tab = GetTabType(tab_Name);
            if (tab == GameDefine_Globe.EVIPPanelTag.InvalidTab)
            {
                LogModule.ErrorLog("VIPMainPanel: SwitchVIPPanel() is Error TabType");
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDataManager.OPEN_PANEL_BUTTON, 1.0f);
        SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.VipTag);
    }

    public void SwitchRMBGiftPanel(GameObject vObj)  //RMB礼包
    {
        if (m_bLoading)
            return;
        if (RightTabAttributePage != null)
        {
            string tab_Name = RightTabAttributePage.curActivePage.gameObject.name;
            GameDefine_Globe.EVIPPanelTag tab = GetTabType(tab_Name);
            if (tab == GameDefine_Globe.EVIPPanelTag.InvalidTab)
            {
                LogModule.ErrorLog("VIPMainPanel: SwitchVIPPanel() is Error TabType");
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDataManager.OPEN_PANEL_BUTTON, 1.0f);
        SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.RMBGift);
    }

    /// <summary>
    /// Has no null check on RightTabAttributePage, so it needs InitInspector to have run.
    /// </summary>
    private void SwitchTianyuRechargeTag(GameObject vObj)
    {
        if (m_bLoading)
            return;
        string tab_Name = RightTabAttributePage.curActivePage.gameObject.name;
        GameDefine_Globe.EVIPPanelTag tab = GetTabType(tab_Name);
        if (tab == GameDefine_Globe.EVIPPanelTag.InvalidTab)
        {
            LogModule.ErrorLog("TianYuRechargePanel : SwitchTianYuRechargeTag () is error TabType .");
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDataManager.OPEN_PANEL_BUTTON, 1.0f);
        SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.TianYuRecharge);
    }

    public void SwitchGiftPrivilegeTag(GameObject vObj)
    {
        if (m_bLoading)
            return;
        if (RightTabAttributePage != null)
        {
            string tab_Name = RightTabAttributePage.curActivePage.gameObject.name;
            GameDefine_Globe.EVIPPanelTag tab = GetTabType(tab_Name);
            if (tab == GameDefine_Globe.EVIPPanelTag.InvalidTab)
            {
                LogModule.ErrorLog("VIPMainPanel: SwitchGiftPrivilegeTag() is Error TabType");
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDataManager.OPEN_PANEL_BUTTON, 1.0f);
        SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.GiftPrivilegeTag);
    }

    public void SwitchRealPayInvestTag(GameObject vObj)
    {
        if (m_bLoading) return;
        if (RightTabAttributePage != null)
        {
            string tab_Name = RightTabAttributePage.curActivePage.gameObject.name;
            GameDefine_Globe.EVIPPanelTag tab = GetTabType(tab_Name);
            if (tab == GameDefine_Globe.EVIPPanelTag.InvalidTab)
            {
                LogModule.ErrorLog("VIPMainPanel: SwitchGiftPrivilegeTag() is Error TabType");
                return;
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDataManager.OPEN_PANEL_BUTTON, 1.0f);
        SetActiveContentTab(GameDefine_Globe.EVIPPanelTag.RealPayInvestTag);
    }

    /// <summary>
    /// Maps a page object name to its tag. Any unknown name returns YueKaTag, not InvalidTab, so
    /// the InvalidTab checks in the Switch handlers are not reached through this method.
    /// </summary>
    private GameDefine_Globe.EVIPPanelTag GetTabType(string tab_Name)
    {
        switch (tab_Name)
        {
            case "YueKaTag":
                return GameDefine_Globe.EVIPPanelTag.YueKaTag;
            case "VIPInvestTag":
                return GameDefine_Globe.EVIPPanelTag.VIPInvestTag;
            case "Recharge":
                return GameDefine_Globe.EVIPPanelTag.Recharge;
            case "YuanBaoInvestTag":
                return GameDefine_Globe.EVIPPanelTag.YuanBaoInvestTag;
            case "RechargeGiftTag":
                return GameDefine_Globe.EVIPPanelTag.RechargeGiftTag;
            case "VipTag":
                return GameDefine_Globe.EVIPPanelTag.VipTag;
            case "RMBGift":
                return GameDefine_Globe.EVIPPanelTag.RMBGift;
            case "BOSSInvestTag":
                return GameDefine_Globe.EVIPPanelTag.BOSSInvestTag;
            case "GiftPrivilegeTag":
                return GameDefine_Globe.EVIPPanelTag.GiftPrivilegeTag;
            case "TianYuRecharge":
                return  GameDefine_Globe.EVIPPanelTag.TianYuRecharge;
            case "RealPayInvestTag":
                return GameDefine_Globe.EVIPPanelTag.RealPayInvestTag;
            default:
                return GameDefine_Globe.EVIPPanelTag.YueKaTag;
              
        }
    }

    /// <summary>
    /// Recomputes every tab's red dot. Null checks guard the dots that may be unbound.
    /// SetRMBGiftTagRedPoint, ShowRechargeRedPoint and ShowTianYuRechargeRedPoint set their dots
    /// without such a check.
    /// </summary>
    private void CheckRedPoint()
    {
        //VIP投资
        bool IsCanVIPPriv = GameManager.gameManager.UpAndRedPointManager.CheckVipInvcestRedPoint();
        if (m_VipInvestRedPoint != null)
        {
            m_VipInvestRedPoint.SetActive(IsCanVIPPriv);
        }

        //真充投资
        var IscanRealPayInvest = GameManager.gameManager.UpAndRedPointManager.CheckRealPayInvcestRedPoint();
        if (m_RealPayInvestRedPoint)
        {
            m_RealPayInvestRedPoint.SetActive(IscanRealPayInvest);
        }

        //月卡
        bool IsCanYueKa = GameManager.gameManager.UpAndRedPointManager.CheckYueKaRedPoint();
        if (m_YueKaRedPoint != null)
        {
            m_YueKaRedPoint.SetActive(IsCanYueKa);
        }

        YuanBaoInvestRedPoint();
        BOSSInvestRedPoint();

        VipRedPoint();

        SetRMBGiftTagRedPoint();
        ShowRechargeRedPoint();
        ShowTianYuRechargeRedPoint();

        bool IsCanRechargeGift = GameManager.gameManager.UpAndRedPointManager.CheckRechargeGiftRedPoint();
    }

    /// <summary>
    /// Each dot is lit when the manager reports something claimable, or when the tab is open but
    /// has never been visited. The open checks run with the red-dot flag, so they do not hide
    /// buttons. Because of short-circuiting, the open check only runs when the manager returns
    /// false and the visited flag is unset.
    /// </summary>
    public void YuanBaoInvestRedPoint()
    {
        int IsNormal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YuanBaoInvest_TypePro);

        bool IsYuanBaoInvest = GameManager.gameManager.UpAndRedPointManager.CheckYuanBaoInvestRedPoint() || (!GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZi && IsYuanBaoInvestOpen(true));   //元宝投资
        if (m_YuanBaoInvestRedPoint != null)
        {
            m_YuanBaoInvestRedPoint.SetActive(IsYuanBaoInvest);
        }

        bool IsYuanBaoInvestPlus = GameManager.gameManager.UpAndRedPointManager.CheckYuanBaoPlusInvestRedPoint() || (!GameManager.gameManager.PlayerDataPool.IsOpenYuanBaoTouZiPlus && IsYuanBaoInvestPlusOpen(true));
        if (m_YuanBaoInvestPlusRedPoint != null)
        {
            m_YuanBaoInvestPlusRedPoint.SetActive(IsYuanBaoInvestPlus);
        }
    }

    /// <summary>
    /// Same rule as YuanBaoInvestRedPoint, applied to the BOSS invest tab.
    /// </summary>
    public void BOSSInvestRedPoint()
    {
        bool IsBOSSInvest = GameManager.gameManager.UpAndRedPointManager.CheckBOSSInvestRedPoint() || (!GameManager.gameManager.PlayerDataPool.IsOpenBOSSTouZi && IsBOSSInvestOpen(true));
        if (m_BOSSInvestRedPoint != null)
        {
            m_BOSSInvestRedPoint.SetActive(IsBOSSInvest);
        }
    }

    /// <summary>
    /// The bool comes from Event_RefreshVIPRedPoint. When it is true, the manager check is skipped.
    /// The manager's result is not used here.
    /// </summary>
    private void VipRedPoint(bool isForceDisable=false)
    {
        if (!isForceDisable)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckVipGiftRedPoint();
        }
    }
    
    /// <summary>
    /// Lights the RMB gift dot only when the first-gift mission value is non-zero. At least one
    /// displayable row must also still be buyable under its refresh limit and be flagged by
    /// GetRMBRedPoint. The loop stops at the first such row.
    /// </summary>
    private void SetRMBGiftTagRedPoint()
    {
        bool bIsShow = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_RMBGift_First) != 0;
        if (bIsShow == true)
        {
            bIsShow = false;
            List<Tab_RMB> ListData = Shark.DataInstance<Tab_RMB>.Instance.ListData;
            for (int i = 0; i < ListData.Count; i++)
            {
                if (!RMBGiftPanel.CanShowItem(ListData[i]))
                {
                    continue;
                }
                int MaxNum;
                int NowNum;
                int RefreshType;
                if (CanBuyItemByRefresh(ListData[i], out MaxNum, out NowNum, out RefreshType))
                {
                    bool IsFirst = GameManager.gameManager.PlayerDataPool.GetRMBRedPoint(ListData[i].ID);
                    if (IsFirst)
                    {
                        bIsShow = true;
                        break;
                    }
                }    
            }
        }
        m_RMBGiftRedPoint.SetActive(bIsShow);
    }

    /// <summary>
    /// Decides whether a gift row is still buyable under its refresh rule. MaxNum and NowNum are
    /// filled for display. Rows with no refresh, or with a refresh type not listed, return true
    /// with both counts at 0. Limited types with a negative MDId return false.
    /// </summary>
    private bool CanBuyItemByRefresh(Tab_RMB vCurRMB, out int MaxNum, out int NowNum, out int RefreshType)
    {
        // 从数据结构抽象出适用的方式
        bool vResult = true;
        int _value = -1;
        int _PreDayRefresh = -1;
        RefreshType = vCurRMB.RefreshType;                  // 0:永久刷新 1：天刷新 2：周刷新 3：月刷新  4：永久刷新  5：总数限制
        MaxNum = 0;
        NowNum = 0;
        switch (vCurRMB.RefreshType)
        {
            case ((int)ShopLibraryRefreshType.SLRT_NoRefresh):    // 无限刷新
                break;
            case ((int)ShopLibraryRefreshType.SLRT_DayRefresh):     // 天刷新
                if (vCurRMB.MDId < 0)
                {
                    vResult = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    _value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    // The stored value packs a count into its last two digits. For example, 123405
                    // gives CheckRefreshTime an input of 123, a comparison value of 1234 and a
                    // count of 5. If the comparison differs, NowNum stays 0 and the row counts as
                    // buyable. If it matches with a limit of 5, then 5 is not less than 5 and the
                    // result is false.
                    _PreDayRefresh = TimeCheckHelp.CheckRefreshTime(_value / 1000, ERefreshType.ERT_Day);
                    if (_value / 100 == _PreDayRefresh)
                    {
                        NowNum = _value % 100;
                        if (!(_value % 100 < vCurRMB.LimitValue))
                        {
                            vResult = false;
                        }
                    }
                }
                break;
            case ((int)ShopLibraryRefreshType.SLRT_WeekRefresh):    // 周刷新
                if (vCurRMB.MDId < 0)
                {
                    vResult = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    _value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    // Same decoding as the day case, but the refresh time is checked by week.
                    _PreDayRefresh = TimeCheckHelp.CheckRefreshTime(_value / 1000, ERefreshType.ERT_Week);
                    if (_value / 100 == _PreDayRefresh)
                    {
                        NowNum = _value % 100;
                        if (!(_value % 100 < vCurRMB.LimitValue))
                        {
                            vResult = false;
                        }
                    }
                }
                break;
            case ((int)ShopLibraryRefreshType.SLRT_MonthRefresh):   // 月刷新
                if (vCurRMB.MDId < 0)
                {
                    vResult = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    _value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    // Same decoding again, but the refresh time is checked by month.
                    _PreDayRefresh = TimeCheckHelp.CheckRefreshTime(_value / 1000, ERefreshType.ERT_Month);
                    if (_value / 100 == _PreDayRefresh)
                    {
                        NowNum = _value % 100;
                        if (!(_value % 100 < vCurRMB.LimitValue))
                        {
                            vResult = false;
                        }
                    }
                }
                break;
            case ((int)ShopLibraryRefreshType.SLRT_NoRefreshSingle):    // 永久刷新 一次值
            case ((int)ShopLibraryRefreshType.SLRT_MaxValue):           // 总数限制
                if (vCurRMB.MDId < 0)
                {
                    vResult = false;
                }
                else
                {
                    // These two types use the raw mission value as a lifetime count with no date
                    // part. With a limit of 1, a value of 0 is buyable and a value of 1 is not.
                    MaxNum = vCurRMB.LimitValue;
                    _value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    NowNum = _value;
                    if (!(_value < vCurRMB.LimitValue))
                    {
                        vResult = false;
                    }
                }
                break;
        }
        return vResult;
    }
 

    /// <summary>
    /// The recharge dot shows while the yuan bao first-recharge mission value is still 0.
    /// </summary>
    private void ShowRechargeRedPoint()
    {
        bool Isfirst = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_YuanBaoInvest_First) == 0;
        m_RechargeRedPoint.SetActive(Isfirst);
    }

    private void ShowTianYuRechargeRedPoint()
    {
        bool Isfirst = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDI_TianYuRecharge_First) == 0;
        m_TianyuRechargeRedPoint.SetActive(false);
    }

    /// <summary>
    /// Hidden on the review server outside the editor. It is also hidden whenever the bundle-id
    /// check on ChanConnector fails, and shown otherwise.
    /// </summary>
    private void IsTianYuRechargeOpen()
    {
        if ((!EnvUtils.IsUnity_Editor() && GfxLogicBrige.Instance.IsTiShenFu()) || !ChanConnector.IsMLQuickdot1ByBundleId())//提审服屏蔽清月礼金
        {
            m_TianyuRecharge.SetActive(false);
        }
        else
        {
            m_TianyuRecharge.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the whole right-tab attribute page object during GetTabBtns. The field stays assigned,
    /// so the Switch handlers still read curActivePage from it.
    /// </summary>
    private void IsRechargeOpen()
    {
        RightTabAttributePage.gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs after IsRMBGiftOpen in GetTabBtns, so the RMB gift tag ends up hidden whatever that
    /// earlier check decided.
    /// </summary>
    private void IsGiftOpen()
    {
        m_RMBGiftTag.SetActive(false);
    }

}
