/*
 * Drives a welfare-style window that holds several content panels and a row of tab buttons, of
 * which exactly one panel is meant to be visible at a time. InitInspector reads every object from
 * the attribute list and wires the click handlers; Awake then picks the starting panel from the
 * cached UI entry or from which features the player has opened. Each Switch method follows the
 * same order: reset every tab button, mark the chosen tab active, hide all panels, show one.
 * OnEnable and OnDisable register and unregister the event handlers, and each tab button is hidden
 * when its feature is not available.
 */
using UnityEngine;
using Shark;
using System;
using Games.Item;
using System.Collections.Generic;

public class ShenQiShenWangPanel : ComponentBase
{
    /// <summary>
    /// Parent of the tab buttons; CloseAllTab walks the children of its first child, so that layout
    /// is required.
    /// </summary>
    GameObject m_TabList;

    GameObject m_SignObj;
    GameObject m_LevelObj;
    GameObject m_ShenQiRenZhuObj;
    GameObject m_KaiFuJiZiObj;
    GameObject m_OnLineObj;
    GameObject m_CDKObj;
    GameObject m_ShenWangLiLianObj;
    /// <summary>
    /// Tab button for the ShenWangLiLian panel. It has its own Active, UnActive and RedPoint
    /// children, which are toggled directly instead of through CloseAllTab.
    /// </summary>
    GameObject m_shenWangLiLianButton;

    /// <summary>
    /// Tag objects that every SetXxxRedPoint and CheckAllKaiQi null-check before use.
    /// </summary>
    GameObject m_LevelTag;
    GameObject m_ShenQiRenZhuTag;
    GameObject m_ShenWangLiLianTag;
    GameObject m_OppoTag;
    GameObject m_KaiFuJiZiTag;
    GameObject m_OnLineTag;
    GameObject m_CDKTag;

    /// <summary>
    /// Four sub-tab buttons for the ShenQiRenZhu panel. Clicking the UnActive child of button N
    /// selects sub tag N-1 (0 to 3) on m_ShenQiRenZhuPanelScript.
    /// </summary>
    GameObject m_RenZhuButton_1;
    GameObject m_RenZhuButton_2;
    GameObject m_RenZhuButton_3;
    GameObject m_RenZhuButton_4;

    ShenQiRenZhuPanel m_ShenQiRenZhuPanelScript;
    UIButton m_closeButton;

    /// <summary>
    /// Server-side configuration, read on every access; CheckAllKaiQi uses its ISCanShowCDk flag.
    /// </summary>
    ServerConfig vConfig
    {
        get { return GameManager.gameManager.ServerCfg; }
    }

    /// <summary>
    /// Fills the fields from fixed positions in the attribute list: game objects 0 to 12 and UI
    /// button 0. Reordering that list in the prefab shifts every assignment below.
    /// </summary>
    private void InitInspector()
    {
        AttributeList kAttributeList = GetAttrList();
        List<GameObject> lstGameObj = kAttributeList.m_lstGameObj;
        m_TabList = lstGameObj[0];
        m_SignObj = lstGameObj[1];
        m_LevelObj = lstGameObj[2];
        m_ShenQiRenZhuObj = lstGameObj[3];
        // Ensures the ShenQiRenZhu panel object carries its script, so the SwitchToTab methods can
        // call SwitchTag on it.
        m_ShenQiRenZhuPanelScript = CheckAndAddComp<ShenQiRenZhuPanel>(m_ShenQiRenZhuObj);
        m_KaiFuJiZiObj = lstGameObj[4];
        m_OnLineObj = lstGameObj[5];
        m_CDKObj = lstGameObj[6];
        m_ShenWangLiLianObj = lstGameObj[7];
        m_shenWangLiLianButton = lstGameObj[8];

        m_RenZhuButton_1 = lstGameObj[9];
        m_RenZhuButton_2 = lstGameObj[10];
        m_RenZhuButton_3 = lstGameObj[11];
        m_RenZhuButton_4 = lstGameObj[12];

        m_closeButton = kAttributeList.m_lstUIButton[0];

        // The handlers are attached to each button's "UnActive" child. If a button lacks that
        // child, Find returns null and wiring throws here.
        UIEventListener.Get(m_shenWangLiLianButton.transform.Find("UnActive").gameObject).onClick = this.SwitchShenWangLiLian;
        UIEventListener.Get(m_closeButton.gameObject).onClick = this.OnClickClose;

        UIEventListener.Get(m_RenZhuButton_1.transform.Find("UnActive").gameObject).onClick = this.SwitchToTab_1;
        UIEventListener.Get(m_RenZhuButton_2.transform.Find("UnActive").gameObject).onClick = this.SwitchToTab_2;
        UIEventListener.Get(m_RenZhuButton_3.transform.Find("UnActive").gameObject).onClick = this.SwitchToTab_3;
        UIEventListener.Get(m_RenZhuButton_4.transform.Find("UnActive").gameObject).onClick = this.SwitchToTab_4;
    }

    /// <summary>
    /// Resets every tab button and hides every panel. This is the common first step before a single
    /// panel is shown.
    /// </summary>
    void CloseAllTabAndPanel()
    {
        CloseAllTab();
        CloseAllPanel();
    }

    /// <summary>
    /// Needed after CloseAllTabAndPanel, which has just deactivated the ShenQiRenZhu object.
    /// </summary>
    void OpenRenZhuPanel()
    {
        if (!m_ShenQiRenZhuObj.gameObject.activeSelf)
            m_ShenQiRenZhuObj.SetActive(true);
    }

    public void SwitchToTab_1(GameObject obj)
    {
        CloseAllTabAndPanel();
        OpenRenZhuPanel();
        // m_ShenQiRenZhuPanelScript is taken from m_ShenQiRenZhuObj in InitInspector before any
        // tab click.
        m_ShenQiRenZhuPanelScript.SwitchTag(0);
    }

    public void SwitchToTab_2(GameObject obj)
    {
        CloseAllTabAndPanel();
        OpenRenZhuPanel();
        m_ShenQiRenZhuPanelScript.SwitchTag(1);
    }

    public void SwitchToTab_3(GameObject obj)
    {
        CloseAllTabAndPanel();
        OpenRenZhuPanel();
        m_ShenQiRenZhuPanelScript.SwitchTag(2);
    }

    public void SwitchToTab_4(GameObject obj)
    {
        CloseAllTabAndPanel();
        OpenRenZhuPanel();
        m_ShenQiRenZhuPanelScript.SwitchTag(3);
    }

    /// <summary>
    /// InitInspector must run first, because the switch calls below use the fields it sets. The
    /// cached UI value is reduced modulo 10, so for example a cached 12 gives 2 and opens
    /// ShenWangLiLian directly.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        int tag = UIManager.GetCacheUIInfo() % 10;
        if (tag == 2)
        {
            SwitchShenWangLiLian(null);
        }
        else
        {
            Init();
        }
        // OnEnable is called explicitly so that event registration, tab hiding and red points run
        // once the fields exist.
        OnEnable();
    }

    /// <summary>
    /// Registers the red-point refresh and the two show-panel events, then hides the tabs of closed
    /// features and refreshes every red point.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.EventCheckFuLiRedPoint, this.CheckAllRedPoint);
        CheckAllKaiQi();
        CheckAllRedPoint();

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowKaiFuJizi, ShowKaiFuJizi);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowShenQiRenZhu, ShowShenQiRenZhu);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.EventCheckFuLiRedPoint, this.CheckAllRedPoint);
        // Clears the player's IsOpenLevelPanel flag whenever this window is disabled.
        GameManager.gameManager.PlayerDataPool.IsOpenLevelPanel = false;
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowKaiFuJizi, ShowKaiFuJizi);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowShenQiRenZhu, ShowShenQiRenZhu);
    }

    /// <summary>
    /// ShenQiRenZhu takes priority over ShenWangLiLian. If neither feature bit is set, no panel is
    /// switched and the panels keep their current active state.
    /// </summary>
    public void Init()
    {
        if (IsOpenShenQiRenZhu())
        {
            SwitchShenQiRenZhu(null);
            return;
        }

        if (IsOpenShenWangLiLian())
        {
            SwitchShenWangLiLian(null);
            return;
        }
    }

    public void OnClickClose(GameObject vObj)
    {
    }

    /// <summary>
    /// Event_ShowKaiFuJizi handler; other code can bring the KaiFuJiZi panel forward this way.
    /// </summary>
    void ShowKaiFuJizi()
    {
        SwitchKaiFuJiZi(null);
    }

    /// <summary>
    /// CloseAllTab runs before this tab's Active is set, because the reset would otherwise turn it
    /// off again. The same applies to the other Switch methods.
    /// </summary>
    public void SwitchLevel(GameObject vObj)
    {
        CloseAllTab();
        m_LevelTag.transform.Find("Active").gameObject.SetActive(true);
        m_LevelTag.transform.Find("UnActive").gameObject.SetActive(false);
        CloseAllPanel();
        m_LevelObj.SetActive(true);
    }

    public void SwitchShenQiRenZhu(GameObject vObj)
    {
        CloseAllTab();
        m_ShenQiRenZhuTag.transform.Find("Active").gameObject.SetActive(true);
        m_ShenQiRenZhuTag.transform.Find("UnActive").gameObject.SetActive(false);
        CloseAllPanel();
        m_ShenQiRenZhuObj.SetActive(true);
    }

    public void SwitchOnLine(GameObject vObj)
    {
        CloseAllTab();
        m_OnLineTag.transform.Find("Active").gameObject.SetActive(true);
        m_OnLineTag.transform.Find("UnActive").gameObject.SetActive(false);
        CloseAllPanel();
        m_OnLineObj.SetActive(true);
    }

    public void SwitchKaiFuJiZi(GameObject vObj)
    {
        CloseAllTab();
        m_KaiFuJiZiTag.transform.Find("Active").gameObject.SetActive(true);
        m_KaiFuJiZiTag.transform.Find("UnActive").gameObject.SetActive(false);
        CloseAllPanel();
        m_KaiFuJiZiObj.SetActive(true);
    }

    public void SwitchCDK(GameObject vObj)
    {
        CloseAllTab();
        m_CDKTag.transform.Find("Active").gameObject.SetActive(true);
        m_CDKTag.transform.Find("UnActive").gameObject.SetActive(false);
        CloseAllPanel();
        m_CDKObj.SetActive(true);
    }

    /// <summary>
    /// Uses CloseAllTabAndPanel and then lights its own button. It also records the ShenWangLiLian
    /// entry in the UI cache, which Awake reads back on the next open.
    /// </summary>
    public void SwitchShenWangLiLian(GameObject vObj)
    {
        CloseAllTabAndPanel();
        m_shenWangLiLianButton.transform.Find("Active").gameObject.SetActive(true);
        m_shenWangLiLianButton.transform.Find("UnActive").gameObject.SetActive(false);
        m_ShenWangLiLianObj.SetActive(true);
        m_ShenQiRenZhuObj.SetActive(false);
        UIManager.AddCacheUIInfo((int)EEnterUIType.EEnterUI_ShenWangLiLian);
    }

    /// <summary>
    /// Does not reset the other tabs; it closes the whole FuLi UI and opens the OppoPrivilege UI
    /// instead.
    /// </summary>
    public void SwitchOppo(GameObject vObj)
    {
        m_OppoTag.transform.Find("Active").gameObject.SetActive(true);
        m_OppoTag.transform.Find("UnActive").gameObject.SetActive(false);
        UIManager.CloseUI(UIInfo.FuLi, true);
        UIManager.ShowUI(UIInfo.OppoPrivilegeUI);
    }


    /// <summary>
    /// Hides all seven content panels, including the sign panel, which no Switch method in this
    /// class shows again.
    /// </summary>
    void CloseAllPanel()
    {
        m_CDKObj.SetActive(false);
        m_KaiFuJiZiObj.SetActive(false);
        m_ShenQiRenZhuObj.SetActive(false);
        m_OnLineObj.SetActive(false);
        m_LevelObj.SetActive(false);
        m_SignObj.SetActive(false);
        m_ShenWangLiLianObj.SetActive(false);
    }

    /// <summary>
    /// Each child under the first child of m_TabList must have both "Active" and "UnActive"
    /// children, or Find returns null and the loop throws.
    /// </summary>
    public void CloseAllTab()
    {
        Transform kTransform = m_TabList.transform;
        int count = kTransform.GetChild(0).childCount;
        for (int i = 0; i < count; i++)
        {
            kTransform.GetChild(0).GetChild(i).Find("Active").gameObject.SetActive(false);
            kTransform.GetChild(0).GetChild(i).Find("UnActive").gameObject.SetActive(true);
        }
    }

    void ShowShenQiRenZhu()
    {
        SwitchShenQiRenZhu(null);
    }

    /// <summary>
    /// Only hides tags and never re-shows them, so a tag hidden here stays hidden until something
    /// else activates it.
    /// </summary>
    public void CheckAllKaiQi()
    {
        if (!IsOpenKaiFuJiZi() && m_KaiFuJiZiTag != null)
        {
            m_KaiFuJiZiTag.SetActive(false);
        }
        if (!IsOpenOnLine() && m_OnLineTag != null)
        {
            m_OnLineTag.SetActive(false);
        }
        if (!IsOpenLevel() && m_LevelTag != null)
        {
            m_LevelTag.SetActive(false);
        }
        if (!IsOppoChannel() && m_OppoTag != null)
        {
            m_OppoTag.SetActive(false);
        }
        // CDK is hidden during iOS review. Otherwise it is hidden only when the server config flag
        // ISCanShowCDk is 0.
        if (Utils.IsIosPingShen() && m_CDKTag != null)            m_CDKTag.SetActive(false);   //待过审
        else
        {
            if (m_CDKTag != null && vConfig.ISCanShowCDk == 0)
            {
                m_CDKTag.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Returns false, so CheckAllKaiQi hides the Oppo tag whenever it exists.
    /// </summary>
    private bool IsOppoChannel()
    {
        return false;
    }

    /// <summary>
    /// CollectActivityEnd is read as DateTime ticks. The feature counts as open while the current
    /// server time is at or before that instant, and a value of 0 or less counts as closed.
    /// </summary>
    private bool IsOpenKaiFuJiZi()
    {
        PlayerData kPlayerData = GameManager.gameManager.PlayerDataPool;
        Int64 nRegisterTime = kPlayerData.CollectActivityEnd;
        if (nRegisterTime > 0)
        {
            DateTime kRegister = new DateTime(nRegisterTime);
            DateTime ksTime = ServerTimeHelper.GetCurDateTime();
            if (ksTime <= kRegister)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The level tab opens at 30: level 29 gives false, level 30 gives true.
    /// </summary>
    private bool IsOpenLevel()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 30)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only a mission value of exactly 0x3FF closes the online tab; any other value, including 0,
    /// keeps it open.
    /// </summary>
    private bool IsOpenOnLine()
    {
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_OnlineGiftNum) == 0x3FF)
        {
            return false;
        }
        return true;
    }

    private bool IsOpenSign()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 60)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reads the ShenQiRenZhu bit from the player's FunctionOpen flags; Init uses it to choose the
    /// starting panel.
    /// </summary>
    private bool IsOpenShenQiRenZhu()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenBitFlag.eFunctionOpenBitFlag_ShenQiRenZhu) == true)
        {
            return true;
        }
        return false;
    }

    private bool IsOpenShenWangLiLian()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenBitFlag.eFunctionOpenBitFlag_Shenwang) == true)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Registered for EventCheckFuLiRedPoint, so every such event re-evaluates all red points.
    /// </summary>
    public void CheckAllRedPoint()
    {
        SetFirstTabRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckSignRedPoint());
        SetLevelRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckLevelGift());
        SetShenQiRenZhuRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckShenQiRenZhu());
        SetKaiFuJiZiRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckKaiFuJiZiRedPoint());
        SetOppoRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckOppoRedPoint());
        // SetFirstTabRedPoint above and this call write the same RedPoint object, so the result of
        // CheckShenWangLiLian is what remains visible.
        SetShenWangLiLianRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckShenWangLiLian());
        // The CDK red point is always cleared, and the online red point is not set here.
        SetCDKRedPoint(false);
    }

    public void SetFirstTabRedPoint(bool IsRedPoint)
    {
        if (m_shenWangLiLianButton != null)
        {
            m_shenWangLiLianButton.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }
    public void SetShenWangLiLianRedPoint(bool IsRedPoint)
    {
        if (m_shenWangLiLianButton != null)
        {
            m_shenWangLiLianButton.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }

    public void SetShenQiRenZhuRedPoint(bool IsRedPoint)
    {
        if (m_ShenQiRenZhuTag != null)
        {
            m_ShenQiRenZhuTag.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }

    public void SetLevelRedPoint(bool IsRedPoint)
    {
        if (m_LevelTag != null)
        {
            m_LevelTag.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }

    public void SetKaiFuJiZiRedPoint(bool IsRedPoint)
    {
        if (m_KaiFuJiZiTag != null)
        {
            m_KaiFuJiZiTag.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }

    public void SetOppoRedPoint(bool IsRedPoint)
    {
        if (m_OppoTag != null)
        {
            m_OppoTag.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }

    public void SetOnLineRedPoint(bool IsRedPoint)
    {
        if (m_OnLineTag != null)
        {
            m_OnLineTag.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }

    public void SetCDKRedPoint(bool IsRedPoint)
    {
        if (m_CDKTag != null)
        {
            m_CDKTag.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }

    /// <summary>
    /// Swaps the ShenQiRenZhu panel for ShenWangLiLian without touching tab states or the UI cache,
    /// unlike SwitchShenWangLiLian.
    /// </summary>
    public void OnShenWangLiLianClick(GameObject obj)
    {
        m_ShenQiRenZhuObj.SetActive(false);
        m_ShenWangLiLianObj.SetActive(true);
    }
}
