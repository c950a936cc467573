/*
 * Drives a daily group-buy popup: it shows the prize list, join, remaining and sold counts, a
 * countdown label, a rolling list of buyer names, the latest egg number, and a limited super-buy
 * counter. Server messages arrive as events registered in RegisterEvent; both the cached message
 * and later ones go through InitBuyPanel, and purchase replies go through UpdateBuyYunGou. Button
 * handlers check time, day-end state and currency on the client before sending a CG_YunGou_Ask
 * with an OptType. Update runs a small two-flag state machine that switches between the countdown,
 * a fixed end text and a one-time reset of the panel after the daily rollover.
 */
using Games.GlobeDefine;
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;

public class YunGouUILogic : PopUIControl
{
    /// <summary>
    /// Set from each server message and cleared by ResetBuyPanel; when true, buying only shows a
    /// tip.
    /// </summary>
    private bool m_CurDayIsEnd = false;
    private int m_curTabIndex = -1;
    private GameObject m_BuyPanel;
    private UILabel m_JoinCount;
    private UILabel m_ResidueCount;
    private UILabel m_SellCount;
    private UILabel m_CurPeriod;
    /// <summary>
    /// Indexed with egg number % 10, so all ten entries are reachable, for example egg 23 gives
    /// index 3 and "ball_blue".
    /// </summary>
    private string[] m_colorArray = new string[] { 
        "ball_purple", "ball_red", "ball_golden", "ball_blue", "ball_green", "ball_purple", "ball_red", "ball_golden", "ball_blue", "ball_green"
     };
    private Transform m_topTabsTrans;
    private GameObject m_rewardShowPanel;
    private GameObject m_lastRewardShowPanel;
    private GameObject m_myEasterEggPanel;
    private UIGrid m_RewardGrid;
    private GameObject m_YunGouGiftItemObj;
    private GameObject m_BuyBtn;
    private GameObject m_RecordPanel;
    private GameObject m_effectRoot;
    private GameObject m_effectPrefab;
    private GameObject m_getBallEffect;
    private Animator m_ballsGroupAnim;
    private GameObject m_getBallAnim;
    private UILabel m_curEasterEggLabel;
    private UISprite m_curEasterEggSprite;
    /// <summary>
    /// Remaining super-buy count: the server's allowance minus the purchases it has already listed,
    /// or the value pushed by UpdateResQiangGouCount.
    /// </summary>
    private int m_resLimitNum = 0;
    private UILabel m_xianGouLimitNum;
    /// <summary>
    /// Used when no client config row overrides it; BuySuper needs 200 times this amount, so 90000
    /// at this value.
    /// </summary>
    private int m_OneBuyPrice = 450;
    private UILabel m_YuanBaoPriceLabel;
    private UIButton m_qiangGouBtn;
    /// <summary>
    /// Update sets this when the daily 0 trigger fires and clears it after running ResetBuyPanel
    /// once.
    /// </summary>
    private bool Trigger00Time = false;
    /// <summary>
    /// While true, Update shows the fixed end text instead of the countdown until the daily 0
    /// trigger fires.
    /// </summary>
    private bool Trigger21Time = false;
    private UILabel m_ActivityTime;
    /// <summary>
    /// Buyer names, oldest first; InitNameList shows them in the last slots of m_UsingNameList.
    /// </summary>
    private List<string> m_UsingNameStrList = new List<string>();
    private List<GameObject> m_UsingNameList = new List<GameObject>();
    private string m_ActivityStr;
    private string m_EndStr;
    private string m_Hour;
    private string m_Minute;
    private string m_Second;
    private string m_YunGouStr;
    private int m_BitNum;
    private GameObject NameListParent;
    private UIGrid m_nameGrid;
    private string m_MyName;

    protected override void GetTabBtns()
    {
        // InitInspector must run first because it fills m_topTabsTrans, which the next lines hand
        // to the base class as the tab buttons.
        this.InitInspector();
        this.MainPanel = base.transform.Find("MainPanel");
        base.RightTabButtons = this.m_topTabsTrans;
        this.InitLabels();
        this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(6703);
        this.m_BuyPanel = base.transform.Find("MainPanel/Main").gameObject;
        this.m_BuyBtn = base.transform.Find("MainPanel/Main/BuyBtnRoot/BuyBtn").gameObject;
        base.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitInspector()
    {
        // Every field below is bound by a fixed index into the inspector lists, so reordering
        // those lists in the prefab silently binds the wrong object or button.
        AttributeList attrList = this.GetAttrList();
        List<GameObject> gameObjList = attrList.m_lstGameObj;
        this.m_YunGouGiftItemObj = gameObjList[0];
        this.NameListParent = gameObjList[1];
        this.m_RewardGrid = gameObjList[2].GetComponent<UIGrid>();
        this.m_topTabsTrans = gameObjList[3].transform;
        this.m_RecordPanel = gameObjList[4];
        this.m_rewardShowPanel = gameObjList[5];
        this.m_lastRewardShowPanel = gameObjList[6];
        this.m_myEasterEggPanel = gameObjList[7];
        this.m_effectRoot = gameObjList[8];
        this.m_effectPrefab = gameObjList[9];
        this.m_ballsGroupAnim = gameObjList[10].GetComponent<Animator>();
        // Starts the ball group animation at frame 0 so the egg display is already showing when
        // the panel opens.
        this.m_ballsGroupAnim.Play("EasterEggsShow", 0, 0f);
        this.m_getBallAnim = gameObjList[11];
        this.m_nameGrid = gameObjList[12].GetComponent<UIGrid>();
        this.m_getBallAnim.SetActive(false);
        // A single effect instance is created under the effect root and kept for the life of the
        // panel.
        this.m_getBallEffect = NGUITools.AddChild(this.m_effectRoot, this.m_effectPrefab, false);
        List<UILabel> lstLabel = attrList.m_lstLabel;
        this.m_JoinCount = lstLabel[0];
        this.m_ResidueCount = lstLabel[1];
        this.m_SellCount = lstLabel[2];
        this.m_CurPeriod = lstLabel[3];
        this.m_ActivityTime = lstLabel[4];
        this.m_curEasterEggLabel = lstLabel[5];
        this.m_xianGouLimitNum = lstLabel[6];
        this.m_YuanBaoPriceLabel = lstLabel[7];
        this.m_curEasterEggSprite = attrList.m_lstSprite[0];
        List<UIButton> lstUIButton = attrList.m_lstUIButton;
        lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.GetLastBtnOnClick)));
        lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.HelpBtnOnClick)));
        lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.BuyBtnOnClick)));
        lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CloseUIBtnOnClick)));
        lstUIButton[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickRewardShowPanel)));
        lstUIButton[5].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickMyEasterEggPanel)));
        lstUIButton[6].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickQiangGouBtn)));
        // When the row is missing, the default price of 450 stays in use.
        Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(0x4074);
        if (dataById != null)
        {
            this.m_OneBuyPrice = dataById.Param;
        }
    }

    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        // A null page is skipped; indices outside the three TabsIndex values attach no component.
        if (page != null)
        {
            YunGouUILogic.TabsIndex index = (YunGouUILogic.TabsIndex) nIndex;
            switch (index)
            {
                case YunGouUILogic.TabsIndex.RewardShowPanel:
                {
                    // Each tab page receives its own logic component, then the page control is
                    // bound to the object and the component is added to the list held by the base
                    // class.
                    RewardShowUILogic comp = base.CheckAndAddComp<RewardShowUILogic>(go, true, null);
                    page.InitControl(go);
                    this.AddCompentList(comp);
                    break;
                }
                case YunGouUILogic.TabsIndex.LastRewardShowPanel:
                {
                    LastYunGouGiftUILogic logic2 = base.CheckAndAddComp<LastYunGouGiftUILogic>(go, true, null);
                    page.InitControl(go);
                    this.AddCompentList(logic2);
                    break;
                }
                case YunGouUILogic.TabsIndex.MyEasterEggPanel:
                {
                    MyEasterEggUILogic logic3 = base.CheckAndAddComp<MyEasterEggUILogic>(go, true, null);
                    page.InitControl(go);
                    this.AddCompentList(logic3);
                    break;
                }
            }
        }
    }

    private void InitLabels()
    {
        // The player's role name is cached once here; UpdateBuyYunGou appends it to the buyer list
        // after a purchase.
        this.m_MyName = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName;
        StringBuilder builder = MyStrBuilder.Get();
        // The activity prefix is wrapped in NGUI color tags so it keeps its color when the end
        // text or countdown is appended after it.
        builder.Append("[FFEAC5]");
        builder.Append(StrDictionary.GetClientDictionaryString(0x195e0e, new object[0]));
        builder.Append("[-]");
        string str = builder.ToString();
        MyStrBuilder.Recycle(builder);
        this.m_ActivityStr = str;
        this.m_EndStr = StrDictionary.GetClientDictionaryString(0x195e29, new object[0]);
        this.m_YunGouStr = StrDictionary.GetClientDictionaryString(0x195e0d, new object[0]);
        this.m_Hour = Utils.Hour;
        this.m_Minute = Utils.Minute;
        this.m_Second = Utils.Second;
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<GC_YunGou_Ret>(EEventType.Event_InitYunGou, new Action<GC_YunGou_Ret>(this.InitYunGou));
        CEventManager.Instance.RegisterEvent<GC_YunGou_Ret, bool>(EEventType.Event_UpdateBuyYunGou, new Action<GC_YunGou_Ret, bool>(this.UpdateBuyYunGou));
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_YunGouSwitchPanel, new Action<int>(this.OnSwitchPanel));
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateYunGouQiangGouCount, new Action<int>(this.UpdateResQiangGouCount));
        // Name slots must be collected before InitYunGou runs below, because InitNameList walks
        // m_UsingNameList and shows nothing when it is empty.
        for (int i = 0; i < this.NameListParent.transform.childCount; i++)
        {
            GameObject item = this.NameListParent.transform.GetChild(i).gameObject;
            item.SetActive(false);
            this.m_UsingNameList.Add(item);
        }
        // A message cached before the panel opened fills the panel at once, so it does not wait
        // for the next server event.
        if (GameManager.gameManager.PlayerDataPool.CacheYunGouData != null)
        {
            this.InitYunGou(GameManager.gameManager.PlayerDataPool.CacheYunGouData);
        }
        this.OnClickRewardShowPanel();
    }

    protected override void UnRegisterEvent()
    {
        // Each call removes the handler for the same method that RegisterEvent added.
        CEventManager.Instance.UnRegisterEvent<GC_YunGou_Ret>(EEventType.Event_InitYunGou, new Action<GC_YunGou_Ret>(this.InitYunGou));
        CEventManager.Instance.UnRegisterEvent<GC_YunGou_Ret, bool>(EEventType.Event_UpdateBuyYunGou, new Action<GC_YunGou_Ret, bool>(this.UpdateBuyYunGou));
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_YunGouSwitchPanel, new Action<int>(this.OnSwitchPanel));
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateYunGouQiangGouCount, new Action<int>(this.UpdateResQiangGouCount));
    }

    protected override void InitRedPointFunc()
    {
        // Page id 3 is the MyEasterEggPanel tab; its red point callback always returns false.
        int id = 3;
        base.SetPageRedPoint(id, new UIPageControl.CanShowRedPoint(this.CheckMyEasterEggRedPoint));
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        this.m_UsingNameStrList.Clear();
        this.m_UsingNameList.Clear();
    }

    public override void Update()
    {
        // After entering the end state, the fixed end text is written every frame until the daily
        // 0 trigger fires; that trigger then sets Trigger00Time so the reset below runs in the
        // same call.
        if (this.Trigger21Time)
        {
            this.m_ActivityTime.text = this.m_ActivityStr + this.m_EndStr;
            if (TimeCheckHelp.IsTrigger(ETriggerType.Everyday, 0))
            {
                this.Trigger00Time = true;
                this.Trigger21Time = false;
            }
        }
        else if (TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryDay, 0x834))
        {
            this.Trigger00Time = false;
            this.Trigger21Time = true;
        }
        else
        {
            this.UpdateTimeLimit();
        }
        if (this.Trigger00Time)
        {
            this.ResetBuyPanel();
            this.Trigger00Time = false;
        }
    }

    private void InitYunGou(GC_YunGou_Ret vMsg)
    {
        this.InitBuyPanel(vMsg);
    }

    private bool CheckYunGouEnd(bool isEnd)
    {
        return (TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryDay, 0x834) | isEnd);
    }

    private string GetCurPeriodStr(int curPeriod)
    {
        // Periods 1 to 3 select a dictionary id; any other value leaves iD at -1 and passes it to
        // the dictionary unchanged.
        int iD = -1;
        string str = string.Empty;
        switch (curPeriod)
        {
            case 1:
                iD = 0x195e10;
                break;

            case 2:
                iD = 0x195e11;
                break;

            case 3:
                iD = 0x195e12;
                break;
        }
        str = StrDictionary.GetClientDictionaryString(iD, new object[0]);
        return str;
    }

    /// <summary>
    /// Day-rollover reset. It writes fixed starting values (300 remaining, period 1) instead of
    /// waiting for the server, and reuses the existing grid children, adding or hiding children so
    /// the grid matches RewardList.Count.
    /// </summary>
    private void ResetBuyPanel()
    {
        // The counts are written as text constants that match the start of a day: 0 joined, 300
        // remaining, 0 sold.
        this.m_CurDayIsEnd = false;
        Tab_YunGou baoDiYunGouGift = this.GetBaoDiYunGouGift();
        if (baoDiYunGouGift != null)
        {
            this.m_JoinCount.text = "0";
            this.m_ResidueCount.text = "300";
            this.m_SellCount.text = "0";
            this.m_CurPeriod.text = this.GetCurPeriodStr(1);
            for (int i = 0; i < baoDiYunGouGift.RewardList.Count; i++)
            {
                // Grid child i is reused when it exists, so repeated resets do not keep adding
                // prize objects.
                GameObject gameObject = (i < this.m_RewardGrid.transform.childCount) ? this.m_RewardGrid.transform.GetChild(i).gameObject : NGUITools.AddChild(this.m_RewardGrid.gameObject, this.m_YunGouGiftItemObj, false);
                gameObject.SetActive(true);
                UIItemCtrl comp = base.CheckAndAddComp<UIItemCtrl>(gameObject, true, null);
                CItem item = new CItem {
                    ItemId = baoDiYunGouGift.RewardList[i],
                    ItemCount = baoDiYunGouGift.RewardNumList[i]
                };
                comp.ChangeItem(item, this.m_BitNum);
                comp.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            for (int k = baoDiYunGouGift.RewardList.Count; k < this.m_RewardGrid.transform.childCount; k++)
            {
                this.m_RewardGrid.transform.GetChild(k).gameObject.SetActive(false);
            }
            this.m_RewardGrid.Reposition();
            // Only a visible RewardShowPanel tab is told to reset; the other tabs are left as they
            // are.
            if (this.m_curTabIndex == (int) YunGouUILogic.TabsIndex.RewardShowPanel)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_YunGouResetRewardShowPanel, null);
            }
        }
        else
        {
            LogModule.ErrorLog("GetBaoDiYunGouGift is Null", new object[0]);
        }
    }

    /// <summary>
    /// Builds the buy panel from a full server message. Existing grid children are reused, new ones
    /// are added only when needed, and surplus ones are hidden.
    /// </summary>
    private void InitBuyPanel(GC_YunGou_Ret vMsg)
    {
        this.m_BuyPanel.SetActive(true);
        // The remaining super-buy count is the allowance minus the list length, for example 3 - 1
        // = 2, shown in green; a count of 0 or less is shown in red.
        this.m_CurDayIsEnd = vMsg.CurDayIsEnd;
        this.m_resLimitNum = vMsg.BuySuperCount - vMsg.CcurBuySuperList.Count;
        this.m_xianGouLimitNum.text = ((this.m_resLimitNum <= 0) ? "[F93F4C]" : "[34BA45]") + this.m_resLimitNum.ToString();
        UIManager.SetLabel(this.m_YuanBaoPriceLabel, this.m_OneBuyPrice.ToString());
        Tab_YunGou baoDiYunGouGift = this.GetBaoDiYunGouGift();
        if (baoDiYunGouGift != null)
        {
            this.m_JoinCount.text = vMsg.JoinCount.ToString();
            this.m_ResidueCount.text = vMsg.YunGouTotalCount.ToString();
            // The sold count is derived from the remaining count out of 300, for example 120
            // remaining gives 180 sold.
            this.m_SellCount.text = (300 - vMsg.YunGouTotalCount).ToString();
            this.m_CurPeriod.text = this.GetCurPeriodStr(vMsg.CurPeriod);
            for (int i = 0; i < baoDiYunGouGift.RewardList.Count; i++)
            {
                GameObject go = (i < this.m_RewardGrid.transform.childCount) ? this.m_RewardGrid.transform.GetChild(i).gameObject : NGUITools.AddChild(this.m_RewardGrid.gameObject, this.m_YunGouGiftItemObj, false);
                go.SetActive(true);
                UIItemCtrl comp = base.CheckAndAddComp<UIItemCtrl>(go, true, null);
                CItem item = new CItem {
                    ItemId = baoDiYunGouGift.RewardList[i],
                    ItemCount = baoDiYunGouGift.RewardNumList[i]
                };
                comp.ChangeItem(item, this.m_BitNum);
                comp.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            // Children beyond the prize count are hidden rather than destroyed, so a later message
            // with more prizes can reuse them.
            for (int k = baoDiYunGouGift.RewardList.Count; k < this.m_RewardGrid.transform.childCount; k++)
            {
                this.m_RewardGrid.transform.GetChild(k).gameObject.SetActive(false);
            }
            this.m_RewardGrid.Reposition();
            this.m_UsingNameStrList.Clear();
            // The server list is copied in reverse order, so its last entry becomes the first
            // entry here.
            for (int j = vMsg.NameList.Count - 1; j >= 0; j--)
            {
                this.m_UsingNameStrList.Add(vMsg.NameList[j]);
            }
            this.InitNameList();
        }
        else
        {
            LogModule.ErrorLog("GetBaoDiYunGouGift is Null", new object[0]);
        }
    }

    private void UpdateBuyYunGou(GC_YunGou_Ret vMsg, bool isReset)
    {
        // The super-buy allowance is recomputed only when the caller passes isReset; otherwise the
        // value from the last update or push is kept.
        if (isReset)
        {
            this.m_resLimitNum = vMsg.BuySuperCount - vMsg.CcurBuySuperList.Count;
            this.m_xianGouLimitNum.text = ((this.m_resLimitNum <= 0) ? "[F93F4C]" : "[34BA45]") + this.m_resLimitNum.ToString();
        }
        this.m_CurDayIsEnd = vMsg.CurDayIsEnd;
        // The same gating as BuyBtnOnClick: after the begin-time trigger or once the day has
        // ended, only a tip is shown and the counts are not refreshed.
        if (TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryDay, 0x834))
        {
            MessageTipManager.ShowTips(0x333a, new object[0]);
        }
        else if (this.m_CurDayIsEnd)
        {
            MessageTipManager.ShowTips(0x333b, new object[0]);
        }
        else
        {
            // The player's name is added only while the remaining count is between 1 and 299; when
            // 10 names are listed, the oldest at index 0 is dropped first.
            if ((vMsg.YunGouTotalCount < 300) && (vMsg.YunGouTotalCount > 0))
            {
                if (this.m_UsingNameStrList.Count >= 10)
                {
                    this.m_UsingNameStrList.RemoveAt(0);
                }
                this.m_UsingNameStrList.Add(this.m_MyName);
                this.InitNameList();
            }
            this.m_JoinCount.text = vMsg.JoinCount.ToString();
            this.m_ResidueCount.text = vMsg.YunGouTotalCount.ToString();
            this.m_SellCount.text = (300 - vMsg.YunGouTotalCount).ToString();
            this.m_CurPeriod.text = this.GetCurPeriodStr(vMsg.CurPeriod);
            // The counts are already updated at this point; without any owned egg, the egg display
            // and animation are left unchanged.
            if (vMsg.OwnColorEggList.Count <= 0)
            {
                return;
            }
            // The newest egg is the last entry in the list, and its number sets both the label and
            // the ball sprite.
            int num = vMsg.OwnColorEggList[vMsg.OwnColorEggList.Count - 1];
            this.m_curEasterEggLabel.text = num.ToString();
            this.m_curEasterEggSprite.spriteName = this.m_colorArray[num % 10];
            this.m_ballsGroupAnim.Play("EasterEggsShow", 0, 0f);
            // Turning the object off and then on restarts its animation, so each purchase plays it
            // again.
            this.m_getBallAnim.SetActive(false);
            this.m_getBallAnim.SetActive(true);
            GameManager.gameManager.SoundManager.PlaySoundEffect(0x59f0, 1f);
        }
    }

    private void UpdateTimeLimit()
    {
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        // The target is 20:59:59 today; Duration gives the absolute gap, for example at 18:30:00
        // the label shows 02:29:59.
        DateTime time2 = new DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day, 20, 0x3b, 0x3b);
        TimeSpan ts1 = new TimeSpan(curDateTime.Ticks);
        TimeSpan ts2 = new TimeSpan(time2.Ticks);
        TimeSpan span = ts2.Subtract(ts1).Duration();
        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(this.m_ActivityStr);
        builder.Append("[34BA45]");
        // Each part is padded to two digits by hand; TimeSpan.Hours only holds 0 to 23, so the
        // result always fits the hh:mm:ss form.
        if (span.Hours < 10)
        {
            builder.Append("0");
        }
        builder.Append(span.Hours);
        builder.Append(":");
        if (span.Minutes < 10)
        {
            builder.Append("0");
        }
        builder.Append(span.Minutes);
        builder.Append(":");
        if (span.Seconds < 10)
        {
            builder.Append("0");
        }
        builder.Append(span.Seconds);
        string str = builder.ToString();
        MyStrBuilder.Recycle(builder);
        this.m_ActivityTime.text = str;
    }

    public void HelpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(0x55f3, 1f);
        string clientDictionaryString = StrDictionary.GetClientDictionaryString(0x3330, new object[0]);
        string tips = StrDictionary.GetClientDictionaryString(0x332f, new object[0]);
        HelpTipsUI.OpenWaitBox(clientDictionaryString, tips, NGUIText.Alignment.Left, 0);
    }

    public void GetLastBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(0x55f3, 1f);
        // OptType 2 asks the server for the last result; the reply arrives later through the
        // registered events.
        CG_YunGou_Ask vNetMsg = new CG_YunGou_Ask {
            OptType = 2
        };
        NetworkSystem.Instance.SendMessage(vNetMsg);
    }

    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.YunGouUI, true, false, null, new object[0]);
        GameManager.gameManager.SoundManager.PlaySoundEffect(0x55f2, 1f);
    }

    public void BuyBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(0x5605, 1f);
        // The checks run in a fixed order: time window, then day end, then currency, then daily
        // VIP limit; only if every check passes is the request sent.
        if (TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryDay, 0x834))
        {
            MessageTipManager.ShowTips(0x333a, new object[0]);
        }
        else if (this.m_CurDayIsEnd)
        {
            MessageTipManager.ShowTips(0x333b, new object[0]);
        }
        else if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < this.m_OneBuyPrice)
        {
            UIManager.ShowUI(UIInfo.TipRecharge, null, new object[0]);
        }
        else
        {
            int num = 0;
            // The stored value packs two numbers: value / 1000 is compared with the refresh
            // result, and value % 1000 is today's count. For example 5000003 gives 5000 and 3; if
            // the refresh check returns 5000 the count is 3, otherwise it is taken as 0.
            int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_YunGouAndSuperQiangGouTotal);
            int num2 = TimeCheckHelp.CheckRefreshTime(missionDataById / 0x3e8, ERefreshType.ERT_DaFuHao);
            if (missionDataById / 0x3e8 == num2)
            {
                num = missionDataById % 0x3e8;
            }
            Tab_VIPLimit dataById = DataInstance<Tab_VIPLimit>.Instance.GetDataById(10);
            if (dataById != null)
            {
                // The VIP level indexes VIPList directly to get the daily limit; a count at or
                // above it opens an OK box unless the other begin-time trigger is active.
                int num3 = dataById.VIPList[GameManager.gameManager.PlayerDataPool.VipLvl];
                if ((num >= num3) && !TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryDay, 0x708))
                {
                    string clientDictionaryString = StrDictionary.GetClientDictionaryString(0x3332, new object[0]);
                    string tips = StrDictionary.GetClientDictionaryString(0x3331, new object[0]);
                    MessageBoxLogic.OpenOKBox(clientDictionaryString, tips, null, NGUIText.Alignment.Center, null, -1f, null);
                }
                else
                {
                    CG_YunGou_Ask vNetMsg = new CG_YunGou_Ask {
                        OptType = 3
                    };
                    NetworkSystem.Instance.SendMessage(vNetMsg);
                }
            }
        }
    }

    private void InitNameList()
    {
        // The record panel is hidden when there are no names to show.
        if (this.m_UsingNameStrList.Count > 0)
        {
            this.m_RecordPanel.SetActive(true);
        }
        else
        {
            this.m_RecordPanel.SetActive(false);
        }
        for (int i = 0; i < this.m_UsingNameList.Count; i++)
        {
            GameObject obj2 = this.m_UsingNameList[i];
            // Names fill the last slots: for example, with 12 slots and 3 names, the offset is 9
            // and slots 9 to 11 show names 0 to 2. With fewer slots than names, the offset is
            // negative and the newest names fill every slot.
            int num2 = this.m_UsingNameList.Count - this.m_UsingNameStrList.Count;
            if (i >= num2)
            {
                Transform transform = obj2.transform;
                Vector3 localPosition = transform.localPosition;
                transform.localPosition = localPosition;
                UILabel component = obj2.GetComponent<UILabel>();
                obj2.SetActive(true);
                string str = this.m_UsingNameStrList[i - num2];
                StringBuilder builder = MyStrBuilder.Get();
                builder.Append("[34BA45]");
                builder.Append(str);
                builder.Append("[-]");
                builder.Append(this.m_YunGouStr);
                string str2 = builder.ToString();
                MyStrBuilder.Recycle(builder);
                component.text = str2;
            }
            else
            {
                // Unused slots are hidden and their position is reset to zero.
                obj2.SetActive(false);
                obj2.transform.localPosition = Vector3.zero;
            }
        }
        // The grid is repositioned only when fewer than 10 names are listed.
        if (this.m_UsingNameStrList.Count < 10)
        {
            this.m_nameGrid.Reposition();
        }
    }

    private Tab_YunGou GetBaoDiYunGouGift()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        // Only the date parts are compared. The table id is the number of days between the
        // server's start date and today, plus one, plus YunGouType when that is not negative. For
        // example, 3 days after the start with YunGouType 100 gives id 104.
        DateTime time2 = new DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day);
        DateTime time4 = new DateTime(serverCfg.YunGouStartTime.Year, serverCfg.YunGouStartTime.Month, serverCfg.YunGouStartTime.Day);
        TimeSpan ts1 = new TimeSpan(time4.Ticks);
        TimeSpan ts2 = new TimeSpan(time2.Ticks);
        TimeSpan span = ts2.Subtract(ts1).Duration();
        int id = span.Days + 1;
        if (serverCfg.YunGouType >= 0)
        {
            id = serverCfg.YunGouType + id;
        }
        return DataInstance<Tab_YunGou>.Instance.GetDataById(id);
    }

    private void OnSwitchPanel(int tabIndex)
    {
        // This is the handler for tab switches requested through the event; indices outside the
        // three tabs are ignored.
        switch (((YunGouUILogic.TabsIndex) tabIndex))
        {
            case YunGouUILogic.TabsIndex.RewardShowPanel:
                this.OnClickRewardShowPanel();
                return;

            case YunGouUILogic.TabsIndex.LastRewardShowPanel:
                this.OnClickLastRewardShowPanel();
                return;

            case YunGouUILogic.TabsIndex.MyEasterEggPanel:
                this.OnClickMyEasterEggPanel();
                return;
        }
    }

    private void OnClickRewardShowPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(0x55f3, 1f);
        this.m_curTabIndex = (int) YunGouUILogic.TabsIndex.RewardShowPanel;
        base.SetPanel(this.m_curTabIndex);
    }

    private void OnClickLastRewardShowPanel()
    {
        // Selecting this tab again asks it to refresh through an event instead of calling SetPanel
        // again; unlike the other tabs, it plays no click sound.
        if (this.m_curTabIndex == (int) YunGouUILogic.TabsIndex.LastRewardShowPanel)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateLastYunGouOnLastPanel, null);
        }
        else
        {
            this.m_curTabIndex = (int) YunGouUILogic.TabsIndex.LastRewardShowPanel;
            base.SetPanel(this.m_curTabIndex);
        }
    }

    private void OnClickMyEasterEggPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(0x55f3, 1f);
        this.m_curTabIndex = (int) YunGouUILogic.TabsIndex.MyEasterEggPanel;
        base.SetPanel(this.m_curTabIndex);
    }

    private void OnClickQiangGouBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(0x55f3, 1f);
        // With no super-buy left, only a tip is shown; otherwise a confirm box calls BuySuper when
        // the player presses OK.
        if (this.m_resLimitNum <= 0)
        {
            MessageTipManager.ShowTips(0x3341, new object[0]);
        }
        else
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(0x3342, new object[0]), null, new MessageBoxLogic.OnOKClick(this.BuySuper), null, NGUIText.Alignment.Center, -1, -1, StrDictionary.GetClientDictionaryString(0x1e5d71, new object[0]), StrDictionary.GetClientDictionaryString(0x1e5d72, new object[0]), null, false);
        }
    }

    private void BuySuper()
    {
        // Requires 200 times the single price, checked again after the confirm box, before sending
        // OptType 7.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < (this.m_OneBuyPrice * 200))
        {
            UIManager.ShowUI(UIInfo.TipRecharge, null, new object[0]);
        }
        else
        {
            CG_YunGou_Ask vNetMsg = new CG_YunGou_Ask {
                OptType = 7
            };
            NetworkSystem.Instance.SendMessage(vNetMsg);
        }
    }

    private void UpdateResQiangGouCount(int resCount)
    {
        // Server push that replaces the remaining super-buy count and recolors its label with the
        // same red and green rule as InitBuyPanel.
        this.m_resLimitNum = resCount;
        this.m_xianGouLimitNum.text = ((this.m_resLimitNum <= 0) ? "[F93F4C]" : "[34BA45]") + this.m_resLimitNum.ToString();
    }

    private bool CheckMyEasterEggRedPoint()
    {
        return false;
    }

    protected override int SubPanelBaseId
    {
        get
        {
            return 0x13ec;
        }
    }

    /// <summary>
    /// Values start at 1 and are shared by InitPage, SetPanel, OnSwitchPanel and the red point page
    /// id.
    /// </summary>
    private enum TabsIndex
    {
        RewardShowPanel = 1,
        LastRewardShowPanel = 2,
        MyEasterEggPanel = 3
    }
}
