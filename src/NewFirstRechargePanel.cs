/*
 * Shows one tab page of the first-recharge activity, using the Tab_OperationActivityGift row whose
 * id is NewFirstTabID + m_CurID, where m_CurID is the day chosen with three top buttons. For that
 * row it shows a model or card preview, a combat value, a MenPai-specific item plus the listed
 * gifts, and a buy, claim or claimed state. Awake loads the row, binds the inspector, builds the
 * items and refreshes the buttons. OnEnable and OnDisable subscribe and unsubscribe the red-point
 * and model-visibility events. The button states combine three things: the login gem value in
 * mission data compared with the row's Param, a per-day bit in the mission value named by the
 * row's MDId, and the calendar days since FirstRechargeTime.
 */
using Shark;
using UnityEngine;
using System;
using System.Collections.Generic;
using Games.Item;

public class NewFirstRechargePanel : ComponentBase
{
    // 面板元素
    private UIGrid m_ItemGrid;
    private GameObject m_Item;
    private UISprite m_Sprite1;
    private UISprite m_Sprite2;
    private UILabel m_TipsLabel;
    private UIButton m_PayBtn;
    private UIButton m_GetBtn;
    private GameObject m_HasGotObj;
    private CombatShow m_Combat;
    private GameObject m_GetRedPoint;
    private UIButton m_Btn1;
    private UIButton m_Btn2;
    private UIButton m_Btn3;

    private GameObject m_CardShowObj;
    private UISprite m_CardShowSp;

    private UIModel m_Model;

    private UILabel m_PriceLabel;

    // 逻辑元素
    private int m_BitNum = 0;
    /// <summary>
    /// GetTab assigns this only when a row is found, so a failed lookup keeps the previous row.
    /// InitItemList, UpdateBtnState and SetBuyPrice return early while it is null.
    /// </summary>
    private Tab_OperationActivityGift vTab = null;
    private List<int> ItemList = new List<int>();

    /// <summary>
    /// Zero-based day offset added to NewFirstTabID. BtnOnClick sets it to the clicked button's
    /// name minus one.
    /// </summary>
    private int m_CurID = 0;

    /// <summary>
    /// m_BtnList, m_BtnObjList and m_BtnRedPoint are matched by position, with index i meaning day
    /// i.
    /// </summary>
    private List<UIButton> m_BtnList = new List<UIButton>();
    private List<GameObject> m_BtnObjList = new List<GameObject>();
    private GameObject[] m_BtnRedPoint = new GameObject[3];

    private GameObject itemRoot01;  // UIItem节点。

    public override void Awake()
    {
        // Order matters: InitItemList needs both vTab from GetTab and the views bound by
        // InitInspec.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        GetTab();
        InitInspec();
        InitItemList();
        OnEnable();
    }

    public override void OnEnable()
    {
        UpdateBtnState();
        // Registered on every enable and removed in OnDisable. OnDestroy also calls OnDisable.
        CEventManager.Instance.RegisterEvent(EEventType.Event_NewFirstRedPoint, UpdateBtnState);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_NewFirstRechargeUIModelUpdate, UpdateUIModel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewFirstRedPoint, UpdateBtnState);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_NewFirstRechargeUIModelUpdate, UpdateUIModel);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Fixed attribute layout: objects 0 to 8 are the fixed views, 9 to 11 the day buttons, 12 to
    /// 14 their label containers, 15 to 17 their red points and 18 the card holder. Sprite 0 is the
    /// card icon. "Combat", "RedPoint" and "Price" are found by child name.
    /// </summary>
    private void InitInspec()
    {
        var attrList = GetAttrList();
        var objList = attrList.m_lstGameObj;

        m_ItemGrid = objList[0].GetComponent<UIGrid>();
        m_Item = objList[1];
        m_Sprite1 = objList[2].GetComponent<UISprite>();
        m_Sprite2 = objList[3].GetComponent<UISprite>();

        m_TipsLabel = objList[4].GetComponent<UILabel>();

        m_PayBtn = objList[5].GetComponent<UIButton>();
        m_GetBtn = objList[6].GetComponent<UIButton>();

        m_HasGotObj = objList[7];
        m_Model = CheckAndAddComp<UIModel>(objList[8]);

        m_Btn1 = objList[9].GetAndAddComponent<UIButton>();
        m_Btn2 = objList[10].GetAndAddComponent<UIButton>();
        m_Btn3 = objList[11].GetAndAddComponent<UIButton>();

        m_BtnList.Add(m_Btn1);
        m_BtnList.Add(m_Btn2);
        m_BtnList.Add(m_Btn3);

        m_BtnObjList.Clear();
        for (int i = 0; i < 3; ++i)
        {
            m_BtnObjList.Add(objList[12 + i]);
        }

        for (int i = 0; i < m_BtnRedPoint.Length; ++i)
        {
            m_BtnRedPoint[i] = objList[15 + i];
        }

        m_Combat = CheckAndAddComp<CombatShow>(transform.Find("Combat").gameObject);

        m_GetRedPoint = m_GetBtn.transform.Find("RedPoint").gameObject;

        m_PriceLabel = m_PayBtn.transform.Find("Price").GetComponent<UILabel>();

        m_CardShowObj = objList[18];
        m_CardShowSp = attrList.m_lstSprite[0];

        m_PayBtn.onClick.Add(new EventDelegate(BuyBtnOnclick));
        m_GetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));

        // Assigning onClick replaces any earlier delegate. All three buttons share BtnOnClick,
        // which tells them apart by GameObject name.
        UIEventListener.Get(m_Btn1.gameObject).onClick = BtnOnClick;
        UIEventListener.Get(m_Btn2.gameObject).onClick = BtnOnClick;
        UIEventListener.Get(m_Btn3.gameObject).onClick = BtnOnClick;
    }

    #region 初始化
    public void GetTab()
    {
        // For example, a NewFirstTabID of 1700 with m_CurID 2 looks up row 1702.
        var tabId = GameManager.gameManager.PlayerDataPool.NewFirstTabID + m_CurID;
        var tab = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(tabId);
        if (tab != null)
        {
            vTab = tab;
        }
    }

    private void InitItemList()
    {
        if (vTab == null) return;

        var path = "";
        // The id's hundreds part picks the background sprite; for example, 1702 / 100 = 17 gives
        // "NewFirstWorld2". Any other value leaves the sprite name empty.
        switch (vTab.ID / 100)
        {
            case 16: path = "NewFirstWorld1"; break;
            case 17: path = "NewFirstWorld2"; break;
            case 18: path = "NewFirstWorld3"; break;
        }

        // Both previews are hidden first, so a ShowType other than -1, 1 or 2 shows neither.
        m_Model.gameObject.SetActive(false);
        m_CardShowObj.SetActive(false);
        if (vTab.ShowType == -1)
        {
            // 人物模型
            m_Model.gameObject.SetActive(true);
            var modelData = DataInstance<Tab_CharModel>.Instance.GetDataById(vTab.showModel);
            if (modelData != null)
            {
                m_Model.ShowUIModel(modelData.ResPath, modelData.Id);
            }
        }
        else if (vTab.ShowType == 1)
        {
            // 卡片
            m_CardShowObj.gameObject.SetActive(true);
            var data = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(vTab.showModel);
            if (data != null)
            {
                UIManager.SetCardIcon(m_CardShowSp, data.CardIconName);
            }
        }
        else if (vTab.ShowType == 2)
        {
            // 按门派区分的模型
            m_Model.gameObject.SetActive(true);
            // The model id is showModel + MenPai / 10; for example, showModel 500 and MenPai 30
            // give 503.
            int menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
            var modelData = DataInstance<Tab_CharModel>.Instance.GetDataById(vTab.showModel + menpai);
            if (modelData != null)
            {
                m_Model.ShowUIModel(modelData.ResPath, modelData.Id);
            }
        }

        // A Power of -1 leaves the combat display showing its previous value.
        if (vTab.Power != -1)
        {
            m_Combat.SetCombat(vTab.Power);
        }

        m_Sprite2.spriteName = path;

        // Items from a previously shown day are hidden before the grid is refilled, so switching
        // days leaves none of them visible.
        NGUITools.HideChildren(m_ItemGrid, itemRoot01);

        var ci = new CItem();
        // The index is MenPai / 10 - 1, so MenPai 20 picks entry 1. MenPai / 10 must be at least 1
        // and within the list's length.
        var item = vTab.GiftJobIDList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1];
        GameObject go = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_Item);
        UIItemCtrl uiItemCtrl = CheckAndAddComp<UIItemCtrl>(go);
        ci.ItemId = item;
        ci.ItemCount = vTab.GiftJobNum;
        uiItemCtrl.ChangeItem(ci, m_BitNum);
        uiItemCtrl.ChangeItem(ci, m_BitNum);
        uiItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        go.transform.localPosition = new Vector3(0, 0, -1500);

        for (int i = 0; i < vTab.GiftIDList.Count; i++)
        {
            // A -1 in either the id or the count marks an empty slot, which gets no item.
            if (vTab.GiftIDList[i] == -1 || vTab.GiftNumList[i] == -1)
                continue;
            GameObject go2 = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_Item);
            UIItemCtrl uiItemCtrl2 = CheckAndAddComp<UIItemCtrl>(go2);
            CItem ci2 = new CItem();
            ci2.ItemId = vTab.GiftIDList[i];
            ci2.ItemCount = vTab.GiftNumList[i];
            uiItemCtrl2.ChangeItem(ci2, m_BitNum);
            uiItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
            go2.transform.localPosition = new Vector3(0, 0, -1500);
        }
        // The grid is laid out only after every child has been added.
        m_ItemGrid.Reposition();
        UpdateBtnState();
    }

    #endregion

    #region 领奖

    private void UpdateBtnState()
    {
        if (vTab == null) return;

        // Day bit of the MDId mission value; for example, row 1701 uses bit 2 (mask 4). A clear
        // bit with the condition met is what lights the red point.
        int rewardIndex = vTab.ID % 100 + 1;
        bool ifSatisfyCondition = false;

        // All four states are hidden first so that only the branch below turns one back on.
        m_PayBtn.gameObject.SetActive(false);
        m_GetBtn.gameObject.SetActive(false);
        m_HasGotObj.gameObject.SetActive(false);
        m_GetRedPoint.gameObject.SetActive(false);

        var gemValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDID_SC_LOG_IN_GEM_VALUE);

        // Purchase condition: the accumulated login gem value must reach the row's Param.
        ifSatisfyCondition = gemValue >= vTab.Param;
        var bRedPoint = ifSatisfyCondition && (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTab.MDId) & (1 << rewardIndex)) == 0;
        // The claim button stays visible but disabled until the selected day is reached.
        m_GetBtn.isEnabled = CanGetTodayReward();
        // Priority: buy if locked, claim if claimable today, a disabled claim button before the
        // selected day is reached, otherwise claimed.
        if (!ifSatisfyCondition)
        {
            // 未满足条件，显示立刻购买按钮
            m_PayBtn.gameObject.SetActive(true);
        }
        else if (bRedPoint && CanGetTodayReward())
        {
            // 满足条件，显示领奖按钮
            m_GetBtn.gameObject.SetActive(true);
            m_GetRedPoint.gameObject.SetActive(true);
        }
        else if (!CanGetTodayReward())
        {
            // Reached once the condition is met and either the selected day is not yet reached or
            // the day bit is already set. A future day shows the disabled claim button, while a
            // reached day with its bit set falls through to the claimed marker.
            m_GetBtn.gameObject.SetActive(true);
        }
        else
        {
            // 已经领取，显示标志
            m_HasGotObj.gameObject.SetActive(true);
        }

        // The top buttons and their red points are refreshed on every state update, including the
        // one fired by Event_NewFirstRedPoint.
        UpdateThreeBtnState();

        SetThreeBtnRedPoint();
    }

    private void SetBuyPrice()
    {
        if (vTab == null) return;
        Tab_RMB rmbTab = null;
        // Price is stored in hundredths and scaled by RebateRate; for example, Price 600 with rate
        // 1 shows "6.00". Without an RMB row, a fixed dictionary string is shown instead.
        if (IsBuyRMB(vTab, out rmbTab))
        {
            // 修改价格
            m_PriceLabel.text = StrDictionary.GetClientDictionaryString(60000517, (rmbTab.Price / 100.0 * GameManager.Instance.RebateRate).ToString("f2"));
        }
        else
        {
            m_PriceLabel.text = StrDictionary.GetClientDictionaryString(2011401);
        }
    }

    /// <summary>
    /// Returns false when the RMB row is missing, or when a limited refresh type has a negative
    /// MDId. Types -1 and unknown types return true. For day, week and month types, value % 100 is
    /// the count, and it blocks only when value / 100 equals CheckRefreshTime of value / 1000 and
    /// the count has reached LimitValue. Types 4 and 5 compare the raw value with LimitValue.
    /// </summary>
    private bool CanBuyItemByRefresh(int vCurRMBID)
    {
        var vDate = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (vDate == null) return false;

        bool isRight = true;
        int value = -1;
        int result = -1;
        int curValue = 0;
        int disPlayCountTimes = 0;
        switch (vDate.RefreshType)
        {
            case -1:
                // 不显示购买数量（只改变文字显示 不可判断能否购买）
                break;
            case 1:
                // 每天
                if (vDate.MDId < 0)
                {
                    isRight = false;
                    break;
                }
                curValue = vDate.LimitValue;
                value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vDate.MDId);

                result = TimeCheckHelp.CheckRefreshTime(value / 1000, ERefreshType.ERT_Day);
                if (value / 100 == result)
                {
                    disPlayCountTimes = value % 100;
                    if (value % 100 >= vDate.LimitValue)
                        isRight = false;
                }
                break;
            case 2:
                //每周
                if (vDate.MDId < 0)
                {
                    isRight = false;
                    break;
                }

                curValue = vDate.LimitValue;
                value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vDate.MDId);

                result = TimeCheckHelp.CheckRefreshTime(value / 1000, ERefreshType.ERT_Week);
                if (value / 100 == result)
                {
                    disPlayCountTimes = value % 100;
                    if (value % 100 >= vDate.LimitValue)
                        isRight = false;
                }
                break;
            case 3:
                //每月
                if (vDate.MDId < 0)
                {
                    isRight = false;
                    break;
                }

                curValue = vDate.LimitValue;
                value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vDate.MDId);

                result = TimeCheckHelp.CheckRefreshTime(value / 1000, ERefreshType.ERT_Month);
                if (value / 100 == result)
                {
                    disPlayCountTimes = value % 100;
                    if (value % 100 >= vDate.LimitValue)
                        isRight = false;
                }

                break;
            case 4:
            case 5:
                // 活期
                if (vDate.MDId < 0)
                {
                    isRight = false;
                    break;
                }

                curValue = vDate.LimitValue;
                value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vDate.MDId);
                disPlayCountTimes = value;
                if (value >= vDate.LimitValue)
                    isRight = false;
                break;
        }
        return isRight;
    }

    private bool IsBuyRMB(Tab_OperationActivityGift vOperTab, out Tab_RMB vdate)
    {
        vdate = null;
        if (vOperTab == null) return false;
        // True only for BuyType 1 with a real RMBID whose row exists; in every other case vdate
        // stays null.
        if (vOperTab.BuyType == 1 && vOperTab.RMBID != -1)
        {
            var vRMBDate = DataInstance<Tab_RMB>.Instance.GetDataById(vOperTab.RMBID);
            if (vRMBDate != null)
            {
                vdate = vRMBDate;
                return true;
            }
        }
        return false;
    }

    // 当前服务器时间是否已到首充时间及当前所选天数
    private bool CanGetTodayReward()
    {
        // FirstRechargeTime is read as DateTime ticks. Days are counted by calendar date, so if
        // the recharge was on day D, row 1702 becomes claimable from day D+2 onward.
        System.DateTime curTime = ServerTimeHelper.GetCurDateTime();
        System.DateTime firstRechargeTime = new System.DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime);
        return curTime >= firstRechargeTime && (curTime.Date - firstRechargeTime.Date).Days >= vTab.ID % 100;
    }

    // 获得领奖的index
    private int GetRewardIndex()
    {
        // The last two digits of the MDId mission value.
        var value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTab.MDId);
        return value % 100;
    }

    private bool IsCanGetReward()
    {
        // The value divided by 100 is a stored time stamp. The result is true when
        // CheckRefreshTime reports a later daily period than that stamp.
        var value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTab.MDId);
        int saveTime = value / 100;

        int result = TimeCheckHelp.CheckRefreshTime(saveTime, ERefreshType.ERT_Day);

        return result > saveTime;
    }
    #endregion

    #region 顶部按钮
    /// <summary>
    /// Each button's name is parsed as a one-based day, and the button matching m_CurID + 1 gets
    /// the selected sprite. A non-numeric name stops the whole update, leaving later buttons
    /// unchanged.
    /// </summary>
    private void UpdateThreeBtnState()
    {
        int index = -1;
        //按钮状态
        for (int i = 0; i < m_BtnList.Count; i++)
        {
            if (!int.TryParse(m_BtnList[i].name, out index))
            {
                return;
            }

            if (m_CurID == index - 1)
            {
                m_BtnList[i].GetComponent<GrayUISprite>().spriteName = "FirstRechargeMidBtn2";
            }
            else
            {
                m_BtnList[i].GetComponent<GrayUISprite>().spriteName = "FirstRechargeMidBtn";
            }
        }

        for (int i = 0; i < m_BtnObjList.Count; i++)
        {
            // Container i takes its day from button i's name, showing "label" when that day is
            // selected and "label (1)" otherwise. A missing child is skipped through ?.
            if (!int.TryParse(m_BtnList[i].name, out index))
            {
                return;
            }

            m_BtnObjList[i].transform.Find("label")?.gameObject.SetActive(m_CurID == index - 1);
            m_BtnObjList[i].transform.Find("label (1)")?.gameObject.SetActive(m_CurID != index - 1);
        }
    }

    private void SetThreeBtnRedPoint()
    {
        // Calendar days since the first recharge; 0 on the recharge day itself.
        int dayCount = (ServerTimeHelper.GetCurDateTime().Date - new System.DateTime(GameManager.gameManager.PlayerDataPool.FirstRechargeTime).Date).Days;
        Tab_OperationActivityGift tab1 = null;
        bool ifSatisfyCondition = false;
        int index = -1;
        bool ifBuyDayRMB = false;

        int curFinishRefresh = 0;

        for (int i = 0; i < m_BtnRedPoint.Length; i++)
        {
            ifBuyDayRMB = false;
            m_BtnRedPoint[i].gameObject.SetActive(false);
            // Rows are NewFirstTabID + i. A missing row leaves that button's dot hidden.
            tab1 = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById((GameManager.gameManager.PlayerDataPool.NewFirstTabID + i));
            if (tab1 == null)
            {
                continue;
            }
            index = tab1.ID % 100 + 1;

            curFinishRefresh = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDID_SC_LOG_IN_GEM_VALUE);
            ifSatisfyCondition = curFinishRefresh >= tab1.Param;

            var curFirstRechargeRefresh = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(tab1.MDId));

            ifBuyDayRMB = ifSatisfyCondition && (curFirstRechargeRefresh & (1 << index)) == 0;
            // The dot needs the gem condition met, the row's day bit clear, and i no greater than
            // dayCount. For example, with dayCount 1, buttons 0 and 1 can light but button 2
            // cannot.
            m_BtnRedPoint[i].gameObject.SetActive(ifBuyDayRMB && !(dayCount < i));
        }
    }

    #endregion

    private void UpdateUIModel(bool bShow)
    {
        // Raised through Event_NewFirstRechargeUIModelUpdate, for example so that other UI can
        // hide the model.
        if (m_Model != null)
        {
            m_Model.gameObject.SetActive(bShow);
        }
    }

    #region 点击

    private void BuyBtnOnclick()
    {
        // Cached tab indices for the three panels are stored before the recharge panel is opened.
        UIManager.AddCacheUIInfoToUI(UIInfo.NewFirstRechargeMainPanel, 0);
        UIManager.AddCacheUIInfoToUI(UIInfo.RechargePanel, 1);
        UIManager.AddCacheUIInfoToUI(UIInfo.Recharge11111, 0);
        // 面板没有打开时才打开，避免重复添加 0
        if (UIManager.GetUIByUIInfo(UIInfo.Recharge11111) == null)
        {
            UIManager.ShowUI(UIInfo.Recharge11111, delegate { UIManager.AddCacheUIInfo(0); });
        }
    }

    private void GetBtnOnClick()
    {
        if (vTab != null)
        {
            int dotId = -1;
            // The dot id is chosen by the tab's base id, and it is reported before the vTab.ID ==
            // -1 check below.
            switch (GameManager.gameManager.PlayerDataPool.NewFirstTabID)
            {
                case 1600:
                    dotId = 10007;
                    break;
                case 1700:
                    dotId = 10011;
                    break;
                case 1800:
                    dotId = 10015;
                    break;
            }

            if (dotId > 0)
            {
                DotUtil.Inst.Dot(dotId);
            }
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // 领取按钮
        if (vTab == null || vTab.ID == -1) return;
        // The claim request carries the row's Type and ID.
        var vSend = new CG_RewardType();
        vSend.Type = vTab.Type;
        vSend.nParam1 = vTab.ID;

        NetworkSystem.Instance.SendMessage(vSend);
    }

    private void BtnOnClick(GameObject go)
    {
        int index = -1;
        if (!int.TryParse(go.name, out index))
        {
            return;
        }

        // For example, a button named "3" selects m_CurID 2. If GetTab then finds no row, the
        // previous row is redrawn.
        m_CurID = index - 1;
        GetTab();
        // InitItemList also calls UpdateBtnState, so the buttons and red points follow the new
        // day.
        InitItemList();
        if (vTab != null)
        {
            int dotId = -1;
            // The dot id depends on the exact row id; rows not listed report nothing.
            switch (vTab.ID)
            {
                case 1600:
                    dotId = 10004;
                    break;
                case 1601:
                    dotId = 10005;
                    break;
                case 1602:
                    dotId = 10006;
                    break;
                case 1700:
                    dotId = 10008;
                    break;
                case 1701:
                    dotId = 10009;
                    break;
                case 1702:
                    dotId = 10010;
                    break;
                case 1800:
                    dotId = 10012;
                    break;
                case 1801:
                    dotId = 10013;
                    break;
                case 1802:
                    dotId = 10014;
                    break;
            }

            if (dotId > 0)
            {
                DotUtil.Inst.Dot(dotId);
            }
        }
    }

    #endregion
}
