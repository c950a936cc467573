/*
 * Shows a tabbed rewards window whose tabs are identified by TabType values. The same values serve
 * as page indices, red-point slots and cached-tab codes. GetTabBtns finds the tab buttons and
 * binds their clicks. RegisterEvent subscribes to game events, sets which tabs are visible from
 * player level, function-open bits and server config, and then reopens a cached tab or picks a
 * default one. Each Switch method plays a click sound and asks the base SetPanel for a page, and
 * InitPage attaches that page's component. InitRedPointFunc binds a red-point check to each index,
 * and the Set…RedPoint methods toggle a tag's RedPoint child.
 */
using Games.Item;
using Shark;
using System;
using UnityEngine;

public class FuLiPanel : PopUIControl
{
    /// <summary>
    /// These values are the page indices passed to SetPanel and InitPage and the slots bound in
    /// InitRedPointFunc, so renumbering one breaks all of them. Some are also stored through
    /// UIManager.AddCacheUIInfo and read back in RegisterEvent.
    /// </summary>
    private enum TabType
    {
        Sign = 1,
        Level = 2,
        ShenQiRenZhu = 3,
        OnLine = 4,
        KaiFuJiZi = 5,
        ShenWang = 6,
        DingShiBaoXiang = 7,
        GrowGift = 8,
        Survey = 9,

        CDK = 10,
        OppoGift = 11,
    }

    /// <summary>
    /// Tab button objects are filled by InitInspector. They stay null until GetTabBtns has run,
    /// which is why the red-point setters check for null. Each tag is expected to have "UnActive"
    /// and "RedPoint" children.
    /// </summary>
    private GameObject m_SignTag;
    private GameObject m_LevelTag;
    private GameObject m_ShenQiRenZhuTag;
    private GameObject m_ShenWangLiLianTag;
    private GameObject m_OppoTag;
    private GameObject m_KaiFuJiZiTag;
    private GameObject m_OnLineTag;
    private GameObject m_CDKTag;
    private GameObject m_DingShiBaoXiangTag;
    private GameObject m_SurveyTag;
    private GameObject m_GrowGiftTag;

    /// <summary>
    /// Read from GameManager on every access, so the CDK checks always see the current server
    /// config.
    /// </summary>
    private ServerConfig vConfig
    {
        get { return GameManager.gameManager.ServerCfg; }
    }

    protected override int SubPanelBaseId => 100;

    /// <summary>
    /// Maps attribute-list entries 1 to 11 onto the tag fields; entry 0 is not read here. The list
    /// order must match these assignments, or clicks and red points land on the wrong tab.
    /// </summary>
    private void InitInspector()
    {
        var vAL = GetAttrList();
        var vObjs = vAL.m_lstGameObj;

        m_SignTag = vObjs[1];
        m_LevelTag = vObjs[2];
        m_ShenQiRenZhuTag = vObjs[3];
        m_ShenWangLiLianTag = vObjs[4];
        m_OppoTag = vObjs[5];
        m_KaiFuJiZiTag = vObjs[6];
        m_OnLineTag = vObjs[7];
        m_CDKTag = vObjs[8];
        m_DingShiBaoXiangTag = vObjs[9];
        m_SurveyTag = vObjs[10];
        m_GrowGiftTag = vObjs[11];

        // The grow-gift tag's visibility is set only here; CheckAllKaiQi does not refresh it when
        // function-open state changes.
        m_GrowGiftTag.SetActive(IsOpenGrowGift());

        // Click binding reads the tag fields assigned above, so it must run after them.
        InitBtnOnClickEvent();
    }

    /// <summary>
    /// Receives a TabType value as nIndex. Each case attaches the page component (CheckAndAddComp
    /// reuses an existing one), initialises the page control and registers the component with
    /// AddCompentList. OppoGift and any index without a case add nothing.
    /// </summary>
    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        if (page == null) return;

        switch (nIndex)
        {
            case (int)TabType.Sign:
                DailySignPanel vSignPanel = this.CheckAndAddComp<DailySignPanel>(go);
                page.InitControl(go);
                AddCompentList(vSignPanel);
                break;
            case (int)TabType.Level:

                LevelGiftPanel vLevelGiftPanel = this.CheckAndAddComp<LevelGiftPanel>(go);
                page.InitControl(go);
                AddCompentList(vLevelGiftPanel);
                break;
            case (int)TabType.ShenQiRenZhu:

                ShenQiRenZhuPanel vShenQiRenZhuPanel = this.CheckAndAddComp<ShenQiRenZhuPanel>(go);
                page.InitControl(go);
                AddCompentList(vShenQiRenZhuPanel);
                break;
            case (int)TabType.OnLine:

                OnLineGiftPanel vOnLineGiftPanel = this.CheckAndAddComp<OnLineGiftPanel>(go);
                page.InitControl(go);
                AddCompentList(vOnLineGiftPanel);
                break;
            case (int)TabType.KaiFuJiZi:

                CollectLogic vCollectLogic = this.CheckAndAddComp<CollectLogic>(go);
                page.InitControl(go);
                AddCompentList(vCollectLogic);


                // Stores the KaiFuJiZi value so that RegisterEvent, which reads the cache modulo
                // 10, gets 5 and reopens this tab the next time the panel opens.
                UIManager.AddCacheUIInfo((int)TabType.KaiFuJiZi);
                break;
            case (int)TabType.CDK:
                DuiHuanLogic vDuiHuanLogic = this.CheckAndAddComp<DuiHuanLogic>(go);
                page.InitControl(go);
                AddCompentList(vDuiHuanLogic);
                break;
            case (int)TabType.ShenWang:
                ShenWangLiLian vZhuangbei = this.CheckAndAddComp<ShenWangLiLian>(go);
                // ShenWangLiLian is the only page whose component gets OnShow, and it gets it
                // before page.InitControl.
                vZhuangbei.OnShow();
                page.InitControl(go);
                AddCompentList(vZhuangbei);
                break;
            // No component is attached, because SwitchOppo closes this window and opens
            // OppoVerifyPanel instead.
            case (int)TabType.OppoGift:
                break;
            case (int)TabType.DingShiBaoXiang:
                DingShiBaoXiangPanel dingShiPanel = this.CheckAndAddComp<DingShiBaoXiangPanel>(go);
                page.InitControl(go);
                AddCompentList(dingShiPanel);
                break;
            case (int)TabType.Survey:
                SurveyPanel survey = this.CheckAndAddComp<SurveyPanel>(go);
                page.InitControl(go);
                AddCompentList(survey);
                break;
            case (int)TabType.GrowGift:
                GrowGiftPanel grow = this.CheckAndAddComp<GrowGiftPanel>(go);
                page.InitControl(go);
                AddCompentList(grow);
                break;
        }
    }

    /// <summary>
    /// Each click target is the tag's "UnActive" child. If a tag lacks that child, Find returns
    /// null and reading .gameObject throws, so every tag needs it.
    /// </summary>
    private void InitBtnOnClickEvent()
    {
        UIEventListener.Get(m_SignTag.transform.Find("UnActive").gameObject).onClick = SwitchSign;
        UIEventListener.Get(m_LevelTag.transform.Find("UnActive").gameObject).onClick = SwitchLevel;
        UIEventListener.Get(m_ShenQiRenZhuTag.transform.Find("UnActive").gameObject).onClick = SwitchShenQiRenZhu;
        UIEventListener.Get(m_ShenWangLiLianTag.transform.Find("UnActive").gameObject).onClick = SwitchShenWangLiLian;
        UIEventListener.Get(m_OppoTag.transform.Find("UnActive").gameObject).onClick = SwitchOppo;
        UIEventListener.Get(m_KaiFuJiZiTag.transform.Find("UnActive").gameObject).onClick = SwitchKaiFuJiZi;
        UIEventListener.Get(m_OnLineTag.transform.Find("UnActive").gameObject).onClick = SwitchOnLine;
        UIEventListener.Get(m_CDKTag.transform.Find("UnActive").gameObject).onClick = SwitchCDK;
        UIEventListener.Get(m_DingShiBaoXiangTag.transform.Find("UnActive").gameObject).onClick = SwitchDingShiBaoXiang;
        // The close button is found by going three parents up from the CDK tag and looking for
        // "Panel/Close", so this depends on how deep the CDK tag sits in the hierarchy.
        UIEventListener.Get(m_CDKTag.transform.parent.parent.parent.Find("Panel/Close").gameObject).onClick = OnClickClose;
        UIEventListener.Get(m_SurveyTag.transform.Find("UnActive").gameObject).onClick = SwitchSurveyPanel;
        UIEventListener.Get(m_GrowGiftTag.transform.Find("UnActive").gameObject).onClick = SwitchGrowGift;
    }

    /// <summary>
    /// Base-class hook. It sets MainPanel and RightTabButtons first, and only then binds the tags
    /// and writes the survey label.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanelInfo");
        RightTabButtons = transform.Find("Scrollview/Grid");
        InitInspector();
        SetSurveyTagLabel();
    }

    private void SetSurveyTagLabel()
    {
        // The same dictionary string is written into both the Active and UnActive labels, so the
        // survey tab text does not change with selection.
        var unActive = m_SurveyTag.transform.Find("UnActive/Label").GetComponent<UILabel>();
        var active = m_SurveyTag.transform.Find("Active/Label").GetComponent<UILabel>();
        var content = StrDictionary.GetClientDictionaryString(2040660);
        unActive.text = content;
        active.text = content;
    }

    /// <summary>
    /// Every subscription here has a matching UnRegisterEvent call; add and remove them in pairs so
    /// no handler outlives the panel.
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.EventCheckFuLiRedPoint, CheckAllRedPoint);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowKaiFuJizi, ShowKaiFuJizi);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowFuliSign, ShowSign);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowLevelGift, ShowLevelGift);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowShenQiRenZhu, ShowShenQiRenZhu);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnChangeFunctionOpen, CheckAllKaiQi);
        CEventManager.Instance.RegisterEvent(EEventType.EventCheckSurveyRedPoint, CheckSurveyRedPoint);

        // Tag visibility and red points are refreshed before a tab is chosen, so the choice below
        // sees current state.
        CheckAllKaiQi();
        CheckAllRedPoint();
        bool init = false;
        // Only the last decimal digit of the cached value is used: 7 or 17 opens the timed chest
        // tab, 2 opens ShenWangLiLian, and 1 opens ShenQiRenZhu. Values ending in 0, 3, 4 or 6
        // fall to default; for example, a cached 10 gives 0 and runs Init.
        switch (UIManager.GetCacheUIInfo() % 10)
        {
            case 1:
                SwitchShenQiRenZhu(null);
                break;
            case 2:
                SwitchShenWangLiLian(null);
                break;
            case (int)TabType.KaiFuJiZi:
                SwitchKaiFuJiZi(null);
                break;
            case (int)TabType.DingShiBaoXiang:
                SwitchDingShiBaoXiang(null);
                break;
            case (int)TabType.GrowGift:
                SwitchGrowGift(null);
                break;
            case (int)TabType.Survey:
                SwitchSurveyPanel(null);
                break;
            default:
                Init();
                init = true;
                break;
        }

        // After Init has selected the first open tab, this chain can move to the first open tab
        // that also has a red point. It checks sign, level, ShenQiRenZhu, online, KaiFuJiZi,
        // ShenWangLiLian, timed chest, grow gift and survey in that order, leaving out CDK and
        // Oppo. If none qualifies, Init's choice stays.
        if (init)
        {
            if (IsOpenSign() && GameManager.gameManager.UpAndRedPointManager.CheckSignRedPoint())
            {
                ShowSign();
            }
            else if (IsOpenLevel() && GameManager.gameManager.UpAndRedPointManager.CheckLevelGift())
            {
                SwitchLevel(null);
            }
            else if (IsOpenShenQiRenZhu() && GameManager.gameManager.UpAndRedPointManager.CheckShenQiRenZhu())
            {
                ShowShenQiRenZhu();
            }
            else if (IsOpenOnLine() && GameManager.gameManager.UpAndRedPointManager.CheckOnLineRedPoint())
            {
                SwitchOnLine(null);
            }
            else if (IsOpenKaiFuJiZi() && GameManager.gameManager.UpAndRedPointManager.CheckKaiFuJiZiRedPoint())
            {
                SwitchKaiFuJiZi(null);
            }
            else if (IsOpenShenWangLiLian() && GameManager.gameManager.UpAndRedPointManager.CheckShenWangLiLian())
            {
                SwitchShenWangLiLian(null);
            }
            else if (IsOpenDingShiBaoXiang() && GameManager.gameManager.UpAndRedPointManager.CheckDingShiBaoXiang())
            {
                SwitchDingShiBaoXiang(null);
            }
            else if (IsOpenGrowGift() && GameManager.gameManager.UpAndRedPointManager.CheckGrowGift())
            {
                SwitchGrowGift(null);
            }
            else if (IsOpenSurvey() && GameManager.gameManager.UpAndRedPointManager.CheckRewardSurveyRedPoint())
            {
                SwitchSurveyPanel(null);
            }
        }
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.EventCheckFuLiRedPoint, CheckAllRedPoint);
        // Clears PlayerDataPool.IsOpenLevelPanel on every unregister, whichever tab was shown.
        GameManager.gameManager.PlayerDataPool.IsOpenLevelPanel = false;
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowKaiFuJizi, ShowKaiFuJizi);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowFuliSign, ShowSign);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowLevelGift, ShowLevelGift);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowShenQiRenZhu, ShowShenQiRenZhu);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnChangeFunctionOpen, CheckAllKaiQi);
        CEventManager.Instance.UnRegisterEvent(EEventType.EventCheckSurveyRedPoint, CheckSurveyRedPoint);
    }

    public override void OnDestroy()
    {
        //销毁后重置下红点
        CEventManager.Instance.FireEvent(EEventType.EventCheckSurveyRedPoint);

        base.OnDestroy();
    }

    /// <summary>
    /// Picks the first open tab in a fixed order: sign, level, ShenQiRenZhu, online, CDK,
    /// KaiFuJiZi, ShenWangLiLian, timed chest, grow gift, survey. CDK counts only when
    /// Utils.IsIosPingShen() is false and ISCanShowCDk is exactly 1.
    /// </summary>
    public void Init()
    {
        if (IsOpenSign())
        {
            ShowSign();
        }
        else if (IsOpenLevel())
        {
            SwitchLevel(null);
        }
        else if (IsOpenShenQiRenZhu())
        {
            ShowShenQiRenZhu();
        }
        else if (IsOpenOnLine())
        {
            SwitchOnLine(null);

        }
        else if (!Utils.IsIosPingShen() && vConfig.ISCanShowCDk == 1)
        {
            SwitchCDK(null);
        }
        else if (IsOpenKaiFuJiZi())
        {
            SwitchKaiFuJiZi(null);

        }
        else if (IsOpenShenWangLiLian())
        {
            SwitchShenWangLiLian(null);


        }

        else if (IsOpenDingShiBaoXiang())
        {
            SwitchDingShiBaoXiang(null);

        }
        else if (IsOpenGrowGift())
        {
            SwitchGrowGift(null);
        }
        else if (IsOpenSurvey())
        {
            SwitchSurveyPanel(null);
        }
        else
        {
            // No tab qualifies, so this closes the same UIConfig.GmPanel entry that OnClickClose
            // closes.
            UIManager.CloseUI(UIConfig.GmPanel);
        }
    }

    /// <summary>
    /// Closes the main panel and removes all tabs before closing the UI entry.
    /// Event_CheckAllRedPoint_RightNow is fired only after the close.
    /// </summary>
    public void OnClickClose(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick);
        SetMainPanelClose();
        RemoveAllTab();
        UIManager.CloseUI(UIConfig.GmPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint_RightNow);
    }

    //开服基金
    private void ShowKaiFuJizi()
    {
        // Handler for Event_ShowKaiFuJizi. It goes through SwitchKaiFuJiZi, so unlike ShowSign it
        // plays the click sound.
        SwitchKaiFuJiZi(null);
    }

    //签到礼包
    public void SwitchSign(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick_02);
        SetPanel((int)TabType.Sign);
    }

    //升级礼包
    public void SwitchLevel(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick_02);
        SetPanel((int)TabType.Level);
    }

    //神奇任务
    public void SwitchShenQiRenZhu(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick_02);
        SetPanel((int)TabType.ShenQiRenZhu);
    }

    //在线奖励
    public void SwitchOnLine(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick_02);
        SetPanel((int)TabType.OnLine);
    }

    //收藏码
    public void SwitchKaiFuJiZi(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick_02);
        SetPanel((int)TabType.KaiFuJiZi);
    }

    public void SwitchCDK(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick_02);
        SetPanel((int)TabType.CDK);
    }

    //定时宝箱
    public void SwitchDingShiBaoXiang(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick_02);
        SetPanel((int)TabType.DingShiBaoXiang);
        // Caching 7 lets RegisterEvent reopen this tab (cache % 10 == 7) the next time the panel
        // opens; SwitchGrowGift does the same with 8.
        UIManager.AddCacheUIInfo((int)TabType.DingShiBaoXiang);
    }

    //成长礼包
    public void SwitchGrowGift(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick_02);
        SetPanel((int)TabType.GrowGift);
        UIManager.AddCacheUIInfo((int)TabType.GrowGift);
    }

    //神王历练
    public void SwitchShenWangLiLian(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick_02);
        SetPanel((int)TabType.ShenWang);
        // Caches 2, not TabType.ShenWang (6). RegisterEvent maps a cached 2 back to this tab,
        // whereas 6 would fall to its default branch.
        UIManager.AddCacheUIInfo(2);
    }

    public void SwitchOppo(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick_02);
        SetPanel((int)TabType.OppoGift);
        // SetPanel runs first; then this window closes and OppoVerifyPanel opens in its place.
        UIManager.CloseUI(UIConfig.GmPanel);
        UIManager.ShowUI(UIConfig.OppoVerifyPanel);
    }

    private void SwitchSurveyPanel(GameObject obj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConfig.Sound_UiClick_02);
        SetPanel((int)TabType.Survey);
    }

    /// <summary>
    /// Unlike SwitchSign, this plays no sound. It handles Event_ShowFuliSign and is used by Init
    /// and by RegisterEvent's red-point chain.
    /// </summary>
    private void ShowSign()
    {
        SetPanel((int)TabType.Sign);
    }

    private void ShowLevelGift()
    {
        SwitchLevel(null);
    }

    private void ShowShenQiRenZhu()
    {
        SwitchShenQiRenZhu(null);
    }

    /// <summary>
    /// Handler for Event_OnChangeFunctionOpen. It recomputes each tag's visibility with the same
    /// IsOpen checks that drive tab selection.
    /// </summary>
    public void CheckAllKaiQi()
    {
        m_SignTag.SetActive(IsOpenSign());
        m_LevelTag.SetActive(IsOpenLevel());
        m_ShenQiRenZhuTag.SetActive(IsOpenShenQiRenZhu());
        m_OnLineTag.SetActive(IsOpenOnLine());

        // The tag is hidden when IsIosPingShen() is true or ISCanShowCDk is 0; any other config
        // value shows it.
        m_CDKTag.SetActive(Utils.IsIosPingShen() ? false : (vConfig.ISCanShowCDk == 0 ? false : true));

        m_ShenWangLiLianTag.SetActive(IsOpenShenWangLiLian());
        m_KaiFuJiZiTag.SetActive(IsOpenKaiFuJiZi());
        m_OppoTag.SetActive(IsOppoChannel());
        m_DingShiBaoXiangTag.SetActive(IsOpenDingShiBaoXiang());
        m_SurveyTag.SetActive(IsOpenSurvey());
    }

    /// <summary>
    /// Returns false, so CheckAllKaiQi keeps the Oppo tag hidden.
    /// </summary>
    private bool IsOppoChannel()
    {
        return false;
    }

    /// <summary>
    /// CollectActivityEnd is passed to new DateTime as ticks, and a value of 0 or less means there
    /// is no activity. The tab is open only while server time is at or before that end and the
    /// Eop_CollectActivity bit is set.
    /// </summary>
    private bool IsOpenKaiFuJiZi()
    {
        PlayerData vPlayerData = GameManager.gameManager.PlayerDataPool;
        long vEndTime = vPlayerData.CollectActivityEnd;
        if (vEndTime > 0)
        {
            DateTime endtime = new DateTime(vEndTime);
            DateTime curtime = ServerTimeHelper.GetCurDateTime();
            if (curtime <= endtime)
            {
                return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.Eop_CollectActivity);
            }
        }
        return false;
    }

    /// <summary>
    /// Level tab opens at level 30 and the sign tab (IsOpenSign) at level 60; a level-45 player
    /// sees the level tab but not the sign tab.
    /// </summary>
    private bool IsOpenLevel()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 30) //30级开启
            return true;

        return false;
    }

    /// <summary>
    /// Closed only when the VIP online mission's data equals EMS_COMPLETE; any other value keeps
    /// the tab open.
    /// </summary>
    private bool IsOpenOnLine()
    {
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.emMDI_MissionVipOnline) == (int)EMissionStat.EMS_COMPLETE)
            return false;

        return true;
    }

    private bool IsOpenSign()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 60) //60级开启
            return true;

        return false;
    }

    private bool IsOpenShenQiRenZhu()
    {
        return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.Eop_BaiTaZhiJie);
    }

    private bool IsOpenShenWangLiLian()
    {
        var isopen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.Eop_ShenWangLiLian);
        return isopen;
    }

    private bool IsOpenGrowGift()
    {
        var isOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.Eop_GrowGift);
        return isOpen;
    }

    private bool IsOpenDingShiBaoXiang()
    {
        return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.Eop_TimeGift);
    }

    /// <summary>
    /// Needs the Eop_Survey bit and a SurveyRewardState other than 2, so the tab disappears once
    /// the state reaches 2 even if the bit is still set.
    /// </summary>
    private bool IsOpenSurvey()
    {
        var isOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.Eop_Survey);
        var isOver = GameManager.gameManager.PlayerDataPool.SurveyRewardState == 2;  //判断是否完成
        return isOpen && !isOver;
    }

    /// <summary>
    /// Slot numbers equal the TabType values, from 1 for Sign to 11 for OppoGift. The CDK slot uses
    /// CDKRedPoint, which returns false, so the CDK tab gets no red point here.
    /// </summary>
    protected override void InitRedPointFunc()
    {
        SetPageRedPoint(1, GameManager.gameManager.UpAndRedPointManager.CheckSignRedPoint);
        SetPageRedPoint(2, GameManager.gameManager.UpAndRedPointManager.CheckLevelGift);
        SetPageRedPoint(3, GameManager.gameManager.UpAndRedPointManager.CheckShenQiRenZhu);
        SetPageRedPoint(4, GameManager.gameManager.UpAndRedPointManager.CheckOnLineRedPoint);
        SetPageRedPoint(10, CDKRedPoint);
        SetPageRedPoint(5, GameManager.gameManager.UpAndRedPointManager.CheckKaiFuJiZiRedPoint);
        SetPageRedPoint(11, GameManager.gameManager.UpAndRedPointManager.CheckOppoRedPoint);
        SetPageRedPoint(6, GameManager.gameManager.UpAndRedPointManager.CheckShenWangLiLian);
        SetPageRedPoint(7, GameManager.gameManager.UpAndRedPointManager.CheckDingShiBaoXiang);
        SetPageRedPoint(8, GameManager.gameManager.UpAndRedPointManager.CheckGrowGift);
        SetPageRedPoint(9, GameManager.gameManager.UpAndRedPointManager.CheckRewardSurveyRedPoint);
    }

    /// <summary>
    /// Handles EventCheckFuLiRedPoint and is also called from RegisterEvent. It passes -1 to the
    /// base RefreshRedPoint instead of a single tab index.
    /// </summary>
    public void CheckAllRedPoint()
    {
        RefreshRedPoint(-1);
    }

    private bool CDKRedPoint()
    {
        return false;
    }

    private bool SurveyRedPoint()
    {
        return true;
    }

    //签到红点显示
    public void SetSignRedPoint(bool IsRedPoint)
    {
        // Does nothing before GetTabBtns has assigned the tag. Afterwards the tag must have a
        // "RedPoint" child, or SetActive throws.
        if (m_SignTag != null)
        {
            var vsign = m_SignTag.transform.Find("RedPoint");
            vsign.gameObject.SetActive(IsRedPoint);
        }

    }

    //神王历练
    public void SetShenWangLiLianRedPoint(bool IsRedPoint)
    {
        // The ShenWangLiLian, KaiFuJiZi, Oppo and online setters also require the tag to be
        // active; for a hidden tag the red point is left as it was.
        if (m_ShenWangLiLianTag != null && m_ShenWangLiLianTag.activeSelf == true)
        {
            var vShenWangLiLian = m_ShenWangLiLianTag.transform.Find("RedPoint");
            vShenWangLiLian.gameObject.SetActive(IsRedPoint);

        }
    }

    //神器任主
    public void SetShenQiRenZhuRedPoint(bool IsRedPoint)
    {
        if (m_ShenQiRenZhuTag != null)
        {
            var vShenQiTag = m_ShenQiRenZhuTag.transform.Find("RedPoint");
            vShenQiTag.gameObject.SetActive(IsRedPoint);
        }
    }

    //特权卡显示
    public void SetLevelRedPoint(bool IsRedPoint)
    {
        if (m_LevelTag != null)
        {
            var vLevelTag = m_LevelTag.transform.Find("RedPoint");
            vLevelTag.gameObject.SetActive(IsRedPoint);
        }
    }

    //开服基金
    public void SetKaiFuJiZiRedPoint(bool IsRedPoint)
    {
        if (m_KaiFuJiZiTag != null && m_KaiFuJiZiTag.activeSelf == true)
        {
            var vKaiFuTag = m_KaiFuJiZiTag.transform.Find("RedPoint");
            vKaiFuTag.gameObject.SetActive(IsRedPoint);
        }
    }

    public void SetOppoRedPoint(bool IsRedPoint)
    {
        if (m_OppoTag != null && m_OppoTag.activeSelf == true)
        {
            var vTetra = m_OppoTag.transform.Find("RedPoint");
            vTetra.gameObject.SetActive(IsRedPoint);
        }
    }

    //在线奖励
    public void SetOnLineRedPoint(bool IsRedPoint)
    {
        if (m_OnLineTag != null && m_OnLineTag.activeSelf == true)
        {
            var vOnLineTag = m_OnLineTag.transform.Find("RedPoint");
            vOnLineTag.gameObject.SetActive(IsRedPoint);
        }
    }


    //CDK红点
    public void SetCDKRedPoint(bool IsRedPoint)
    {
        if (m_CDKTag != null)
        {
            var vCrad = m_CDKTag.transform.Find("RedPoint");
            vCrad.gameObject.SetActive(IsRedPoint);
        }
    }

    public void SetDingShiBaoXiangRedPoint(bool IsRedPoint)
    {
        if (m_DingShiBaoXiangTag != null)
        {
            var vFriendRemind = m_DingShiBaoXiangTag.transform.Find("RedPoint");
            vFriendRemind.gameObject.SetActive(IsRedPoint);
        }
    }

    /// <summary>
    /// Handles EventCheckSurveyRedPoint, which OnDestroy also fires. It takes no argument and reads
    /// the survey check from UpAndRedPointManager directly.
    /// </summary>
    private void CheckSurveyRedPoint()
    {
        if (m_SurveyTag != null)
        {
            var remind = m_SurveyTag.transform.Find("RedPoint");
            remind.gameObject.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckRewardSurveyRedPoint());
        }
    }
}
