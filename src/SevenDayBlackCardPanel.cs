/*
 * Builds the seven-day black-card sign-in panel: SevenDayBlackCardPanel wires seven SevenDayItem
 * rows and two whole-week reward slots. Each row shows a free reward and up to two paid rewards
 * for its day, taken from Tab_BlackCardSignInReward rows 1000 + day and 2000 + day. Claimable
 * slots send CG_BlackCard_Ask requests for that day, and the panel's OnEvent_ methods then mark
 * the matching row or week slot as received. Black-card ownership (VipCard) gates every paid claim
 * and the lock icon, and a VipCard update event re-runs Start to rebuild all rows. A purchase
 * popup checks the player's money before sending CG_BuyVipCard, and a TimerManager timer refreshes
 * a countdown label.
 */
using Games.Item;
using UnityEngine;
using Shark;
using System;

/// <summary>
/// One day's row with three reward slots, slot 0 free and slots 1 and 2 paid; m_DayIndex is the
/// 1-based day set by Init.
/// </summary>
public class SevenDayItem : ComponentBase
{
    GameObject[] m_Item = new GameObject[3];
    GameObject[] m_GetIcon = new GameObject[3];
    UIItemCtrl[] m_ItemCtrl = new UIItemCtrl[3];

    GameObject m_NotTime;
    int m_DayIndex;

    void InitInspector()
    {
        AttributeList attributeList = GetAttrList();
        // Attribute objects 0 to 2 are the slots, each needing GetIcon and SquareItemBig children;
        // object 3 is the not-yet-reached marker.
        for (int i=0; i<3; i++)
        {
            m_Item[i] = attributeList.m_lstGameObj[i];

            m_GetIcon[i] = m_Item[i].transform.Find("GetIcon").gameObject;
            m_ItemCtrl[i] = this.CheckAndAddComp<UIItemCtrl>(m_Item[i].transform.Find("SquareItemBig").gameObject);
        }

        m_NotTime = attributeList.m_lstGameObj[3];
    }
    public override void Awake()
    {
        InitInspector();
        this.OnEnable();
    }

    public void Init(int dayIndex)
    {
        m_DayIndex = dayIndex;

        SMDBlackCardData data = GameManager.gameManager.PlayerDataPool.BlackCardData;
        // A day is unreached while its number exceeds the login-day count, e.g. with 3 login days,
        // days 4 to 7 show the marker and cannot be claimed.
        m_NotTime.SetActive(dayIndex > data.LoginDays.Count);

        // item0, free items
        Tab_BlackCardSignInReward reward0 = DataInstance<Tab_BlackCardSignInReward>.Instance.GetDataById(1000 + dayIndex);
        CItem item0 = new CItem();
        item0.ItemId = reward0.ItemIDList[0];
        item0.ItemCount = reward0.ItemNumList[0];
        m_ItemCtrl[0].ChangeItem(item0, Utils.GetBitNumOfItemShowTypeList((int)EItemRelativeInfoFlag.IRIF_ChangeCount));
        m_ItemCtrl[0].SetItemQuality();
        
        bool gotten = false;
        // FreeBonus lists claimed free days by day number.
        for (int i = 0; i < data.FreeBonus.Count; i++) 
        {
            if (data.FreeBonus[i] == m_DayIndex)
            {
                gotten = true;
                break;
            }
        }
        m_GetIcon[0].SetActive(gotten);
        // A click handler is attached only for a reachable, unclaimed day; otherwise the slot
        // shows no button or get path.
        if (gotten || m_NotTime.activeSelf)
        {
            m_ItemCtrl[0].SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        else
        {
            m_ItemCtrl[0].SetButtonClick(OnClickFree);
        }
        
        // items for black cards
        Tab_BlackCardSignInReward reward1 = DataInstance<Tab_BlackCardSignInReward>.Instance.GetDataById(2000 + dayIndex);
        CItem item1 = new CItem();
        item1.ItemId = reward1.ItemIDList[0];
        item1.ItemCount = reward1.ItemNumList[0];
        // Items show as bound while the player lacks the black card.
        item1.BindFlag = !data.VipCard;
        m_ItemCtrl[1].ChangeItem(item1, Utils.GetBitNumOfItemShowTypeList((int)EItemRelativeInfoFlag.IRIF_ChangeCount));
        m_ItemCtrl[1].SetItemQuality();
        // gotten is reset and now reflects PayBonus; slot 2 reuses this value, so both paid slots
        // share one claimed state.
        gotten = false;
        for (int i = 0; i < data.PayBonus.Count; i++)
        {
            if (data.PayBonus[i] == m_DayIndex)
            {
                gotten = true;
                break;
            }
        }
        m_GetIcon[1].SetActive(gotten);
        // Paid slots also need VipCard, so non-holders can see them but not claim.
        if (gotten || m_NotTime.activeSelf || !data.VipCard)
        {
            m_ItemCtrl[1].SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        else
        {
            m_ItemCtrl[1].SetButtonClick(OnClickPaid);
        }

        // The third slot reads the second entry of the same 2000 + day row; an ID of zero or less
        // hides the slot.
        Tab_BlackCardSignInReward item2cfg = DataInstance<Tab_BlackCardSignInReward>.Instance.GetDataById(2000 + dayIndex);
        if (item2cfg.ItemIDList[1] > 0)
        {
            m_Item[2].SetActive(true);
            CItem item2 = new CItem();
            item2.ItemId = item2cfg.ItemIDList[1];
            item2.ItemCount = item2cfg.ItemNumList[1];
            item2.BindFlag = !data.VipCard;
            m_ItemCtrl[2].ChangeItem(item2, Utils.GetBitNumOfItemShowTypeList((int)EItemRelativeInfoFlag.IRIF_ChangeCount));
            m_ItemCtrl[2].SetItemQuality();
            m_GetIcon[2].SetActive(gotten);
            if (gotten || m_NotTime.activeSelf || !data.VipCard)
            {
                m_ItemCtrl[2].SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            else
            {
                m_ItemCtrl[2].SetButtonClick(OnClickPaid);
            }
        }
        else
        {
            m_Item[2].SetActive(false);
        }
    }

    /// <summary>
    /// Rechecks the unreached marker before sending; Param carries the 1-based day.
    /// </summary>
    void OnClickFree(GameObject go)
    {
        if (m_NotTime.activeSelf)
            return;

        CG_BlackCard_Ask req = new CG_BlackCard_Ask();
        req.Action = (int)BlackCardOperation.GetLoginRewards;
        req.Param = m_DayIndex;
        NetworkSystem.Instance.SendMessage(req);
    }

    /// <summary>
    /// Both paid slots use this handler, and OnPaidReceived later marks both together.
    /// </summary>
    void OnClickPaid(GameObject go)
    {
        if (m_NotTime.activeSelf)
            return;

        CG_BlackCard_Ask req = new CG_BlackCard_Ask();
        req.Action = (int)BlackCardOperation.GetLoginVipRwards;
        req.Param = m_DayIndex;
        NetworkSystem.Instance.SendMessage(req);
    }

    public void OnFreeReceived()
    {
        m_GetIcon[0].SetActive(true);
        m_ItemCtrl[0].SetBtnOnClickNoneBtnAndNoneGetPath();
    }

    /// <summary>
    /// Marks both paid slots claimed and hides their bound markers; slot 2 is updated even when
    /// hidden.
    /// </summary>
    public void OnPaidReceived()
    {
        m_GetIcon[1].SetActive(true);
        m_ItemCtrl[1].SetBtnOnClickNoneBtnAndNoneGetPath();
        m_ItemCtrl[1].m_Bind.SetActive(false);

        m_GetIcon[2].SetActive(true);
        m_ItemCtrl[2].SetBtnOnClickNoneBtnAndNoneGetPath();
        m_ItemCtrl[2].m_Bind.SetActive(false);
    }
}



public class SevenDayBlackCardPanel : ComponentBase
{
    public SevenDayBlackCardPanel()
    {

    }

    UIScrollView m_ScrollView;
    UIGrid m_Grid;

    SevenDayItem[] m_DayItems = new SevenDayItem[7];
    GameObject m_CommonUserItem;
    GameObject m_BlackCardUserItem;
    UIItemCtrl m_CommonUserItemCtrl;
    UIItemCtrl m_BlackCardItemCtrl;
    GameObject m_CommonGetIcon;
    GameObject m_BlackCardGetIcon;

    UIButton m_BtnNote;
    UILabel m_TimeLable;
    UILabel m_PayPrice;
    GameObject m_LockIcon;
    GameObject m_BtnGet;
    GameObject m_BuyVIPPanel;
    string m_Str1;

    /// <summary>
    /// Fixed slots: object 0 scroll view, 1 grid, 2 to 8 the day rows, 9 and 10 the week slots, 11
    /// lock icon, 12 get button, 13 buy popup, 14 a second trigger for OnClickGet; labels 1 and 2
    /// are countdown and price.
    /// </summary>
    void InitInspector()
    {
        AttributeList attributeList = GetAttrList();

        m_ScrollView = attributeList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = attributeList.m_lstGameObj[1].GetComponent<UIGrid>();
        for (int i=0; i<7; i++)
        {
            m_DayItems[i] = this.CheckAndAddComp<SevenDayItem>(attributeList.m_lstGameObj[2 + i]);
        }
        m_CommonUserItem = attributeList.m_lstGameObj[9];
        m_BlackCardUserItem = attributeList.m_lstGameObj[10];
        m_LockIcon = attributeList.m_lstGameObj[11];
        m_BtnGet = attributeList.m_lstGameObj[12];
        m_BuyVIPPanel = attributeList.m_lstGameObj[13];
        UIEventListener.Get(attributeList.m_lstGameObj[14]).onClick = this.OnClickGet;

        m_CommonUserItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_CommonUserItem.transform.Find("SquareItemBig").gameObject);
        m_BlackCardItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_BlackCardUserItem.transform.Find("SquareItemBig").gameObject);
        m_CommonGetIcon = m_CommonUserItem.transform.Find("GetIcon").gameObject;
        m_BlackCardGetIcon = m_BlackCardUserItem.transform.Find("GetIcon").gameObject;

        m_BtnNote = attributeList.m_lstUIButton[0];
        m_TimeLable = attributeList.m_lstLabel[1];
        m_PayPrice = attributeList.m_lstLabel[2];

        m_BtnNote.onClick.Add(new EventDelegate(OnClickNote));
        attributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickBuyVIP));
        attributeList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickCloseBuyVIP));

        UIEventListener.Get(m_BtnGet).onClick = this.OnClickGet;

        m_Str1 = StrDictionary.GetClientDictionaryString(2003107);
    }
    /// <summary>
    /// Wires, runs OnEnable and Start directly, then subscribes to VipCard updates; OnDestroy
    /// unsubscribes.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        this.OnEnable();

        Start();

        CEventManager.Instance.RegisterEvent(EEventType.Event_BlackCard_VipCardUpdate, UpdateVIPCardState);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        this.OnDisable();

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BlackCard_VipCardUpdate, UpdateVIPCardState);
    }

    /// <summary>
    /// Builds every row and both week slots from current BlackCardData; re-running it overwrites
    /// each slot's item and click handler.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < 7; ++i)
        {
            m_DayItems[i].Init(i + 1);
        }

        // Week rewards use the TotalItemID and TotalItemNum columns of rows 1007 (free) and 2007
        // (paid).
        Tab_BlackCardSignInReward tabReward = DataInstance<Tab_BlackCardSignInReward>.Instance.GetDataById(1007);
        Tab_BlackCardSignInReward tabBlackCardReward = DataInstance<Tab_BlackCardSignInReward>.Instance.GetDataById(2007);
        SMDBlackCardData data = GameManager.gameManager.PlayerDataPool.BlackCardData;
        CItem item0 = new CItem();
        item0.ItemId = tabReward.TotalItemID;
        item0.ItemCount = tabReward.TotalItemNum;
        m_CommonUserItemCtrl.ChangeItem(item0, Utils.GetBitNumOfItemShowTypeList((int)EItemRelativeInfoFlag.IRIF_ChangeCount));
        m_CommonUserItemCtrl.SetItemQuality();
        CItem item1 = new CItem();
        item1.ItemId = tabBlackCardReward.TotalItemID;
        item1.ItemCount = tabBlackCardReward.TotalItemNum;
        item1.BindFlag = !data.VipCard;
        m_BlackCardItemCtrl.ChangeItem(item1, Utils.GetBitNumOfItemShowTypeList((int)EItemRelativeInfoFlag.IRIF_ChangeCount));
        m_BlackCardItemCtrl.SetItemQuality();
        // Week slots open only with exactly seven login days; FreeSpecial and PaySpecial record
        // whether each week reward was taken.
        if (data.LoginDays.Count == 7)
        {
            if (data.FreeSpecial)
            {
                m_CommonUserItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            else
            {
                m_CommonUserItemCtrl.SetButtonClick((GameObject go) => {
                    CG_BlackCard_Ask msg = new CG_BlackCard_Ask();
                    msg.Action = (int)BlackCardOperation.GetTotalRewards;
                    // Param 0 asks for the free week reward, 1 for the paid one.
                    msg.Param = 0;
                    NetworkSystem.Instance.SendMessage(msg);
                });
            }
            // The paid week reward also needs VipCard.
            if (data.PaySpecial || !data.VipCard)
            {
                m_BlackCardItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            else
            {
                m_BlackCardItemCtrl.SetButtonClick((GameObject go) => {
                    CG_BlackCard_Ask msg = new CG_BlackCard_Ask();
                    msg.Action = (int)BlackCardOperation.GetTotalRewards;
                    msg.Param = 1;
                    NetworkSystem.Instance.SendMessage(msg);
                });
            }
            m_CommonGetIcon.SetActive(data.FreeSpecial);
            m_BlackCardGetIcon.SetActive(data.PaySpecial);
        }
        else
        {
            // Below seven login days both week slots are inert and unmarked.
            m_CommonUserItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_BlackCardItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_CommonGetIcon.SetActive(false);
            m_BlackCardGetIcon.SetActive(false);
        }
    }
    public override void OnEnable()
    {
        // Same timer guard as the status panel: a timer is created only when none exists, and
        // CountDown fills the label at once.
        if (timerID < 0)
        {
            timerID = TimerManager.Inst.CreateTimer(0.0f, 1.0f, -1, false, CountDown);
            CountDown(null);
        }

        m_BuyVIPPanel.SetActive(false);

        UpdateLockIcon();

        // The price is PayGold of shop row 1000019, the same row OnClickBuyVIP checks against.
        Tab_ShopItem tabItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000019); 
        m_PayPrice.text = tabItem.PayGold.ToString();
    }

    public override void OnDisable()
    {
        TimerManager.Inst.RemoveTimer(timerID);
        timerID = -1;
    }

    /// <summary>
    /// Rebuilding through Start re-evaluates bind flags and paid click handlers, then the lock icon
    /// follows the new card state.
    /// </summary>
    void UpdateVIPCardState()
    {
        Start();
        UpdateLockIcon();
    }

    /// <summary>
    /// Lock icon and get button show only without the black card.
    /// </summary>
    void UpdateLockIcon()
    {
        SMDBlackCardData data = GameManager.gameManager.PlayerDataPool.BlackCardData;
        m_LockIcon.SetActive(!data.VipCard);
        m_BtnGet.SetActive(!data.VipCard);
    }

    void OnClickClose()
    {
        SetRootObjActive(false);
    }

    void OnClickNote()
    {
        Tab_UIInfo tabItem = DataInstance<Tab_UIInfo>.Instance.GetDataById(1645);
        string title = StrDictionary.GetClientDictionaryString(tabItem.MoreInfoTitleIdList[2]);
        string content = StrDictionary.GetClientDictionaryString(tabItem.MoreInfoContentIdList[2]);
        HelpTipsUI.OpenWaitBox(content, title, NGUIText.Alignment.Left);
    }

    void OnClickGet(GameObject go)
    {
        // Card holders never see the buy popup.
        if (GameManager.gameManager.PlayerDataPool.BlackCardData.VipCard)
            return;
        
        UIAnimationUtil.AddPopUIAnimation((int)ePopAnimationPrefab.POP_UI_70, m_BuyVIPPanel, false, null);
    }

    void OnClickBuyVIP()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        Tab_ShopItem tabItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(1000019);

        // Compares the balance in the shop item's currency type with PayGold; when short, the
        // recharge tip opens and nothing is sent.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(tabItem.GoldType) < tabItem.PayGold)
        {
            UIManager.ShowUI(UIInfo.TipRecharge, null);
            return;
        }

        CG_BuyVipCard req = new CG_BuyVipCard();
        req.VipCardLvl = (int)EVIPCardType.BlackCard;
        // VipCard is not changed here; the panel refreshes when Event_BlackCard_VipCardUpdate
        // fires.
        NetworkSystem.Instance.SendMessage(req);
        m_BuyVIPPanel.SetActive(false);
    }

    void OnClickCloseBuyVIP()
    {
        m_BuyVIPPanel.SetActive(false);
    }

    public void OnEvent_BlackCard_GetFreeRewards(int id)
    {
        // id is the 1-based day, so id 1 maps to m_DayItems[0]; valid values are 1 to 7.
        m_DayItems[id - 1].OnFreeReceived();
    }

    public void OnEvent_BlackCard_GetPaidRewards(int id)
    {
        m_DayItems[id - 1].OnPaidReceived();
    }

    public void OnEvent_BlackCard_GetTotalFreeRewards()
    {
        m_CommonGetIcon.SetActive(true);
    }

    public void OnEvent_BlackCard_GetTotalPaidRewards()
    {
        m_BlackCardGetIcon.SetActive(true);
        // Also hides the paid week slot's bound marker.
        m_BlackCardItemCtrl.m_Bind.SetActive(false);
    }

    /// <summary>
    /// -1 means no timer; OnEnable creates one only then and OnDisable resets it.
    /// </summary>
    int timerID = -1;
    /// <summary>
    /// Counts to BlackCardBonusEndTime in the status panel's format; e.g. 0 days 5 h 6 min 7 s
    /// shows hours, minutes and seconds only, and after the end time the label is left as is.
    /// </summary>
    public void CountDown(object obj)
    {
        DateTime startTime = GameManager.gameManager.ServerCfg.BlackCardBonusEndTime;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        if (now < startTime)
        {
            TimeSpan span = (startTime - now);
            if (span.Days > 0)
            {
                m_TimeLable.text = m_Str1
                    + span.Days + Utils.Day
                    + span.Hours + Utils.Hour
                    + span.Minutes + Utils.Minute
                    + span.Seconds + Utils.Second;
            }
            else
            {
                m_TimeLable.text = m_Str1
                    + span.Hours + Utils.Hour
                    + span.Minutes + Utils.Minute
                    + span.Seconds + Utils.Second;
            }
        }
    }
}
