/*
 * Drives one purchasable entry in the recharge list. InitItem takes a Tab_RMB row, fills in the
 * name, icon, price or discount and the bonus currency display, then hands off to
 * UpdateNumAndState. UpdateNumAndState is the shared refresh path, reached from InitItem, from
 * Update for rows with a refresh type, and from two event subscriptions. It rebuilds the bonus
 * display, asks CanBuyItemByRefresh for the limit state, and shows either a count label or a
 * sold-out mark with a countdown. A click pays at once, or on tab 2 raises Event_BuyRMBGift so a
 * listener can show the gift first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;
public class RMBRechargeItem : ComponentBase
{
    #region MemberFields
    /// <summary>
    /// Row set by InitItem. Until it is set, Update, UpdateNumAndState, SetMoreObj and the buy
    /// handler all return early.
    /// </summary>
    Tab_RMB vRmbData = null;
    /// <summary>
    /// Seconds part of the off-sale countdown that was last written to the limit label. The label
    /// is rewritten only when this differs, and it starts at -1 so the first pass always writes.
    /// </summary>
    int m_lastSecond = -1;

    /// <summary>
    /// Outputs of CanBuyItemByRefresh, kept in fields so SetRefreshTime can pick its countdown by
    /// refresh type after a failed check.
    /// </summary>
    int nMaxNum = -1;
    int nCurNum = -1;
    int nRefreshType = -1;

    #region 物体

    private GameObject m_FirstObj;
    private GameObject m_MoreObj;
    private GameObject m_DiscountObj;
    private GameObject m_NowPriceObj;
    private GameObject m_LimitObj;
    private GameObject m_SoldOutObj;


    #endregion

    #region 控件
    private UILabel m_MoreCountLb;
    private UILabel m_ItemNameLb;
    private UILabel m_LimitCountLb;
    private UILabel m_DisOriPriceLb;
    private UILabel m_DisNowPriceLb;
    private UILabel m_NowPriceLb;
    private UISprite m_ItemSpr;
    private UISprite m_MoreSpr;
    private UIButton m_BuyBtn;
    #endregion

    #endregion

    #region  Func

    #region 固有方法

    /// <summary>
    /// Widget references are resolved first. OnEnable is then called directly so the event
    /// subscriptions exist from Awake on, and OnDestroy mirrors this by calling OnDisable.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    public override void OnEnable()
    {
        // Both events go to the same refresh, so a change in gift purchase data or in
        // first-recharge records redraws the bonus display and the limit state.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRMBGift, UpdateNumAndState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_FirstRechargeData, UpdateNumAndState);
    }
    public override void Update()
    {
        // Rows with no table entry yet, or with RefreshType -1 (no limit), are skipped here. Their
        // state is refreshed only through InitItem and the events.
        if (vRmbData != null)
        {
            if (vRmbData.RefreshType == -1)
            {
                return;
            }

            UpdateNumAndState();
        }
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRMBGift, UpdateNumAndState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_FirstRechargeData, UpdateNumAndState);
    }
    public override void OnDestroy()
    {
        OnDisable();
    }

    #endregion

    /// <summary>
    /// References are read by position from the attribute list, so the prefab's object, label and
    /// sprite order must match these indices. The click handler goes on the UIButton of this same
    /// transform.
    /// </summary>
    void InitInspector()
    {
        AttributeList list = GetAttrList();
        m_FirstObj = list.m_lstGameObj[0];
        m_MoreObj = list.m_lstGameObj[1];
        m_DiscountObj = list.m_lstGameObj[2];
        m_NowPriceObj = list.m_lstGameObj[3];
        m_LimitObj = list.m_lstGameObj[4];
        m_SoldOutObj = list.m_lstGameObj[5];

        m_MoreCountLb = list.m_lstLabel[0];
        m_ItemNameLb = list.m_lstLabel[1];
        m_LimitCountLb = list.m_lstLabel[2];
        m_DisOriPriceLb = list.m_lstLabel[3];
        m_DisNowPriceLb = list.m_lstLabel[4];
        m_NowPriceLb = list.m_lstLabel[5];

        m_ItemSpr = list.m_lstSprite[0];
        m_MoreSpr = list.m_lstSprite[1];

        m_BuyBtn = this.transform.GetComponent<UIButton>();
        this.transform.GetComponent<UIButton>().onClick.Add(new EventDelegate(BuyBtnOnClick));
    }

    /// <summary>
    /// Null input leaves the item unchanged. Otherwise the row is kept in vRmbData for every later
    /// refresh and for the buy click.
    /// </summary>
    public void InitItem(Tab_RMB vRmb)
    {
        if (vRmb == null) return;

        vRmbData = vRmb;

        m_ItemNameLb.text = vRmbData.Name;

        // Table prices are in hundredths: Price 600 gives 6.0 for the formatted price string.
        double Price = vRmb.Price / 100.0;

        // Bonus panel visibility starts from YuanBao. The block below may hide it again when no
        // bonus entry applies.
        m_MoreObj.SetActive(vRmb.YuanBao != 0);

        #region 物品图标
        m_ItemSpr.spriteName = vRmb.Icon;
        m_ItemSpr.MakePixelPerfect();
        #endregion
        
        #region 赠送元宝
        if (vRmb.YuanBao != 0)
        {
            m_MoreCountLb.text = vRmb.YuanBao.ToString();

            // A purchase record for this row decides which bonus entry comes next. The same logic
            // runs again in SetMoreObj on every refresh.
            SMDFirstRechargeData vData = GameManager.gameManager.PlayerDataPool.FirstRechargeData.
                Find(a => a.RMBID == vRmbData.ID);

            if (vData != null)
            {

                // Only positive entries count toward the number of bonuses. With BindYuanBaoList
                // {50, 30, 0}, RechargeCount 0 shows 50, 1 shows 30 and 2 hides the panel.
                // RechargeCount indexes both lists directly.
                List<int> list = vRmbData.BindYuanBaoList.FindAll(a => a > 0);
                if (vData.RechargeCount < list.Count)
                {
                    m_MoreObj.SetActive(true);
                    // A MoneyTypeList value of 1 selects the bound-currency icon; any other value
                    // selects the plain one.
                    MONEYTYPE vType = vRmbData.MoneyTypeList[vData.RechargeCount] == 1 ? MONEYTYPE.MONEY_BIND_YUANBAO
                  : MONEYTYPE.MONEY_YUANBAO;
                    UIManager.SetSprite(m_MoreSpr, Utils.GetMoneyIcon(vType));
                    m_MoreCountLb.text = vRmbData.BindYuanBaoList[vData.RechargeCount].ToString();
                }
                else
                {
                    m_MoreObj.SetActive(false);
                }
            }
            else
            {
                // With no purchase record yet, the first entry decides. Element 0 is read, so both
                // lists must be non-empty whenever YuanBao is non-zero.
                if (vRmb.BindYuanBaoList[0] > 0)
                {

                    m_MoreObj.SetActive(true);
                    MONEYTYPE vType = vRmbData.MoneyTypeList[0] == 1 ? MONEYTYPE.MONEY_BIND_YUANBAO
                        : MONEYTYPE.MONEY_YUANBAO;
                    UIManager.SetSprite(m_MoreSpr, Utils.GetMoneyIcon(vType));
                    m_MoreCountLb.text = vRmbData.BindYuanBaoList[0].ToString();

                }
                else
                {
                    m_MoreObj.SetActive(false);
                }
            }
        }
        #endregion
        
        #region 打折处理

        // OldMoney 0 means no discount, so only the current price is shown. Otherwise both prices
        // show, and the old one uses integer division, so 1299 displays as 12.
        if (vRmb.OldMoney == 0)
        {
            m_DiscountObj.SetActive(false);
            m_NowPriceObj.SetActive(true);
            m_NowPriceLb.text = StrDictionary.GetClientDictionaryString(2080017, Price);
        }
        else
        {
            m_DiscountObj.SetActive(true);
            m_NowPriceObj.SetActive(false);
            m_DisNowPriceLb.text = StrDictionary.GetClientDictionaryString(2080017, Price);
            m_DisOriPriceLb.text = (vRmb.OldMoney / 100).ToString();
        }
        #endregion
        // The limit area is shown only for rows that have a refresh type.
        m_LimitObj.SetActive(vRmb.RefreshType != -1);

        // Fills the limit label and sold-out state at once instead of waiting for the next Update
        // or event.
        UpdateNumAndState();
    }

    /// <summary>
    /// Repeats InitItem's bonus block against the stored row, so the bonus amount and icon follow
    /// RechargeCount as purchase records change.
    /// </summary>
    private void SetMoreObj() {
        if (vRmbData == null) return;

        m_MoreObj.SetActive(vRmbData.YuanBao != 0);

        #region 赠送元宝
        if (vRmbData.YuanBao != 0)
        {
            m_MoreCountLb.text = vRmbData.YuanBao.ToString();

            SMDFirstRechargeData vData = GameManager.gameManager.PlayerDataPool.FirstRechargeData.
                Find(a => a.RMBID == vRmbData.ID);

            if (vData != null)
            {

                List<int> list = vRmbData.BindYuanBaoList.FindAll(a => a > 0);
                if (vData.RechargeCount < list.Count)
                {
                    m_MoreObj.SetActive(true);
                    MONEYTYPE vType = vRmbData.MoneyTypeList[vData.RechargeCount] == 1 ? MONEYTYPE.MONEY_BIND_YUANBAO
                  : MONEYTYPE.MONEY_YUANBAO;
                    UIManager.SetSprite(m_MoreSpr, Utils.GetMoneyIcon(vType));
                    m_MoreCountLb.text = vRmbData.BindYuanBaoList[vData.RechargeCount].ToString();
                }
                else
                {
                    m_MoreObj.SetActive(false);
                }
            }
            else
            {

                if (vRmbData.BindYuanBaoList[0] > 0)
                {

                    m_MoreObj.SetActive(true);
                    MONEYTYPE vType = vRmbData.MoneyTypeList[0] == 1 ? MONEYTYPE.MONEY_BIND_YUANBAO
                        : MONEYTYPE.MONEY_YUANBAO;
                    UIManager.SetSprite(m_MoreSpr, Utils.GetMoneyIcon(vType));
                    m_MoreCountLb.text = vRmbData.BindYuanBaoList[0].ToString();

                }
                else
                {
                    m_MoreObj.SetActive(false);
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Shared refresh entry for InitItem, Update and both events. The out arguments write into
    /// nMaxNum, nCurNum and nRefreshType before either branch reads them.
    /// </summary>
    private void UpdateNumAndState()
    {
        if (vRmbData == null) return;
        SetMoreObj();
        // A failed check shows the sold-out mark, disables the button component and replaces the
        // label with a countdown.
        if (!CanBuyItemByRefresh(vRmbData, out nMaxNum, out nCurNum, out nRefreshType))
        {
            #region 限购次数不足
            m_SoldOutObj.SetActive(true);
            m_BuyBtn.enabled = false;
            SetRefreshTime();
            #endregion
        }
        else
        {
            m_SoldOutObj.SetActive(false);
            m_BuyBtn.enabled = true;

            string ColorValue = "";
            // The current count gets one color tag while it is below the maximum and another once
            // it reaches it.
            if (nCurNum < nMaxNum)
                ColorValue = "[34BA45]";
            else
                ColorValue = "[F93F4C]";
            // Types 1 to 4 each use their own dictionary string with the tinted count and the
            // maximum. Type 5, which CanBuyItemByRefresh treats like 4, falls to default, so the
            // label keeps its earlier text.
            switch (nRefreshType)
            {
                case 1:   //每日刷新
                    {
                        m_LimitCountLb.text = StrDictionary.GetClientDictionaryString(64000, ColorValue + nCurNum, nMaxNum);
                    }
                    break;
                case 2:  //每周刷新
                    {
                        m_LimitCountLb.text = StrDictionary.GetClientDictionaryString(64001, ColorValue + nCurNum, nMaxNum);
                    }
                    break;
                case 3:   //每月刷新
                    {
                        m_LimitCountLb.text = StrDictionary.GetClientDictionaryString(64002, ColorValue + nCurNum, nMaxNum);
                    }
                    break;
                case 4://7day
                    {
                        m_LimitCountLb.text = StrDictionary.GetClientDictionaryString(64003, ColorValue + nCurNum, nMaxNum);
                    }
                    break;
                case -1:/*永久刷新*/
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Runs only when the purchase check fails. It builds a countdown to the next daily, weekly or
    /// monthly reset; for any other type the span stays zero and SetTimeByLabel writes 00:00:00.
    /// </summary>
    private void SetRefreshTime()
    {
        // new DateTime(ticks) counts from the start of year 1, so CurServerTime is read as
        // milliseconds on that scale.
        DateTime NowTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);

        TimeSpan RefreshTime = NowTime - NowTime;

        switch (nRefreshType)
        {
            case 1:   //每日刷新
                {
                    RefreshTime = GetNextDayDate() - NowTime;
                }
                break;
            case 2:  //每周刷新
                {
                    RefreshTime = GetNextMondayDate() - NowTime;
                }
                break;
            case 3:   //每月刷新
                {
                    RefreshTime = GetNextMonthDate() - NowTime;
                }
                break;
            default:
                break;
        }

        SetTimeByLabel(m_LimitCountLb, RefreshTime);

        #region 判断下架时间 时间流逝
        // -1 means no off-sale time. When one is set and still ahead, its countdown overwrites the
        // reset countdown written just above.
        if (vRmbData.OffSaleTime == -1)
            return;

        // The value is read as decimal digit pairs. Everything above the low eight digits, plus
        // 2000, gives the year; the following pairs give month, day, hour and minute, and seconds
        // are 0.
        DateTime OffSaleTime = new DateTime((int)(vRmbData.OffSaleTime / 100000000) + 2000,
                (int)(vRmbData.OffSaleTime / 1000000 % 100),
                (int)(vRmbData.OffSaleTime / 10000 % 100),
                (int)(vRmbData.OffSaleTime / 100 % 100),
                (int)(vRmbData.OffSaleTime % 100),
                0);
        DateTime NowTime2 = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);

        if (OffSaleTime > NowTime2)
        {
            TimeSpan OffTimeSpan = OffSaleTime - NowTime2;
            // Rebuilding is gated on the seconds part of the span, even though the text shows no
            // seconds.
            if (m_lastSecond != OffTimeSpan.Seconds)
            {
                var sb = MyStrBuilder.Get();
                // Shows the two largest units that apply: days and hours, else hours and minutes,
                // else minutes alone.
                if (OffTimeSpan.Days != 0)
                {
                    sb.Append(OffTimeSpan.Days);
                    sb.Append(Utils.Day);
                    sb.Append(OffTimeSpan.Hours);
                    sb.Append(Utils.Hour);
                }
                else if (OffTimeSpan.Hours != 0)
                {
                    sb.Append(OffTimeSpan.Hours);
                    sb.Append(Utils.Hour);
                    sb.Append(OffTimeSpan.Minutes);
                    sb.Append(Utils.Minute);
                }
                else
                {
                    sb.Append(OffTimeSpan.Minutes);
                    sb.Append(Utils.Minute);
                }
                string Str = sb.ToString();
                MyStrBuilder.Recycle(sb);

                m_LimitCountLb.text = Str;
                m_lastSecond = OffTimeSpan.Seconds;
            }
        }
        #endregion
    }
    /// <summary>
    /// Returns midnight of the next Monday. DayOfWeek counts Sunday as 0, so it is remapped to 6 to
    /// make Monday the start of the week. On a Wednesday, number is 2, which steps back to Monday
    /// and then forward 7 days; on a Monday the result is the following Monday.
    /// </summary>
    private DateTime GetNextMondayDate()
    {
        DateTime NowTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        //取当前时 分 秒 去掉-时 分 秒
        NowTime = NowTime.AddMinutes(-NowTime.Minute);
        NowTime = NowTime.AddHours(-NowTime.Hour);
        NowTime = NowTime.AddSeconds(-NowTime.Second);

        int number = (int)NowTime.DayOfWeek - 1;
        if (number == -1) number = 6;
        TimeSpan tmpTimeSpan = new TimeSpan(number, 0, 0, 0);

        return NowTime.Subtract(tmpTimeSpan).AddDays(7);
    }
    /// <summary>
    /// Midnight on the first of the next month. AddDays(1 - Day) moves to the first of this month,
    /// then AddMonths(1) moves one month on.
    /// </summary>
    private DateTime GetNextMonthDate()
    {
        DateTime NowTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        //取当前时 分 秒 去掉-时 分 秒
        NowTime = NowTime.AddMinutes(-NowTime.Minute);
        NowTime = NowTime.AddHours(-NowTime.Hour);
        NowTime = NowTime.AddSeconds(-NowTime.Second);

        return NowTime.AddDays(1 - NowTime.Day).AddMonths(1);
    }
    /// <summary>
    /// Midnight at the start of the following day.
    /// </summary>
    private DateTime GetNextDayDate()
    {
        DateTime NowTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        //取当前时 分 秒 去掉-时 分 秒
        NowTime = NowTime.AddMinutes(-NowTime.Minute);
        NowTime = NowTime.AddHours(-NowTime.Hour);
        NowTime = NowTime.AddSeconds(-NowTime.Second);

        return NowTime.AddDays(1);
    }
    /// <summary>
    /// Reports whether the row can still be bought under its limit, passing out the limit, the
    /// current count and the refresh type. RefreshType -1 and unknown types pass with both counts
    /// at 0; types 1 to 5 fail when MDId is negative.
    /// </summary>
    private bool CanBuyItemByRefresh(Tab_RMB vCurRMB, out int MaxNum, out int NowNum, out int RefreshType)
    {
        bool CanBuy = true;

        int nowTime = -1;

        int mdId = -1;

        RefreshType = vCurRMB.RefreshType;

        MaxNum = 0;

        NowNum = 0;

        if (RefreshType == -1)
        {
            return CanBuy;
        }

        switch (RefreshType)
        {
            case 1:   //每日刷新
                {
                    if (vCurRMB.MDId < 0)
                    {
                        CanBuy = false;
                        return CanBuy;
                    }

                    MaxNum = vCurRMB.LimitValue;

                    // The mission data value holds the count in its last two decimal digits: 12345
                    // gives 45. The count applies only when the value divided by 100 equals
                    // CheckRefreshTime's result for the value divided by 1000. Otherwise NowNum
                    // stays 0 and the check passes.
                    var NowTime1 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);


                    nowTime = NowTime1;


                    mdId = TimeCheckHelp.CheckRefreshTime(nowTime / 1000, ERefreshType.DAILY);

                    if (nowTime / 100 == mdId)
                    {
                        NowNum = nowTime % 100;

                        // Reaching LimitValue blocks the purchase: with LimitValue 3, a count of 3
                        // fails while 2 passes.
                        if (nowTime % 100 >= vCurRMB.LimitValue)
                        {
                            CanBuy = false;
                            return CanBuy;
                        }
                    }
                }
                break;
            case 2:  //每周刷新
                {
                    if (vCurRMB.MDId < 0)
                    {
                        CanBuy = false;
                        return CanBuy;
                    }

                    MaxNum = vCurRMB.LimitValue;

                    var NowTime1 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);


                    nowTime = NowTime1;


                    // Same digit layout as the daily case, checked against the weekly reset.
                    mdId = TimeCheckHelp.CheckRefreshTime(nowTime / 1000, ERefreshType.WEEKLY);

                    if (nowTime / 100 == mdId)
                    {
                        NowNum = nowTime % 100;

                        if (nowTime % 100 >= vCurRMB.LimitValue)
                        {
                            CanBuy = false;
                            return CanBuy;
                        }
                    }
                }
                break;
            case 3:   //每月刷新
                {
                    if (vCurRMB.MDId < 0)
                    {
                        CanBuy = false;
                        return CanBuy;
                    }

                    MaxNum = vCurRMB.LimitValue;

                    var NowTime1 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);


                    nowTime = NowTime1;


                    // Same digit layout as the daily case, checked against the monthly reset.
                    mdId = TimeCheckHelp.CheckRefreshTime(nowTime / 1000, ERefreshType.MONTH);

                    if (nowTime / 100 == mdId)
                    {
                        NowNum = nowTime % 100;

                        if (nowTime % 100 >= vCurRMB.LimitValue)
                        {
                            CanBuy = false;
                            return CanBuy;
                        }
                    }
                }
                break;
            // Types 4 and 5 use the raw mission value as the count, with no period check, and
            // compare it to LimitValue directly.
            case 4://7day
            case 5:
                {
                    if (vCurRMB.MDId < 0)
                    {
                        CanBuy = false;
                        return CanBuy;
                    }

                    MaxNum = vCurRMB.LimitValue;

                    var NowTime1 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);


                    nowTime = NowTime1;

                    NowNum = nowTime;

                    if (NowTime1 >= vCurRMB.LimitValue)
                    {
                        CanBuy = false;
                        return CanBuy;
                    }
                }
                break;
            default:
                break;
        }

        return CanBuy;
    }
    /// <summary>
    /// A span of a day or more shows whole days through a dictionary string. Shorter spans show
    /// hh:mm:ss with two digits each, so 3 h 5 min 9 s becomes 03:05:09.
    /// </summary>
    private void SetTimeByLabel(UILabel vLabel, TimeSpan vTimeSpan)
    {
        if (vTimeSpan.Days >= 1)
        {
            //剩余*天刷新
            vLabel.text = StrDictionary.GetClientDictionaryString(64004, vTimeSpan.Days);
        }
        else
        {
            var sb = MyStrBuilder.Get();
            sb.Append(vTimeSpan.Hours.ToString("00"));
            sb.Append(":");
            sb.Append(vTimeSpan.Minutes.ToString("00"));
            sb.Append(":");
            sb.Append(vTimeSpan.Seconds.ToString("00"));
            string Str = sb.ToString();
            MyStrBuilder.Recycle(sb);

            vLabel.text = Str;
        }
    }
    #region 按钮回调

    /// <summary>
    /// On tab 2 nothing is paid here. Event_BuyRMBGift is raised so RMBRechargeLogic can show the
    /// gift's contents first, while other tabs start payment at once.
    /// </summary>
    private void BuyBtnOnClick()
    {
        if (vRmbData == null)
            return;

        if (GameManager.gameManager.PlayerDataPool.RMBRechargeTabID != 2)
        {
            var Data = GameManager.gameManager.PlayerDataPool;
            LoginData vLogin = GameManager.gameManager.LoginInfo;

            // Rows with a ShopId pass 1. Other rows pass Price / 10 with integer division, so
            // Price 600 passes 60.
            int TianYu = vRmbData.ShopId > 0 ? 1 : (vRmbData.Price / 10);

            Utils.Pay(vRmbData.Name, vRmbData.ID, 1, vRmbData.Price, vRmbData.Name, Data.Money.GetMoney_YuanBao(),
                Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), Data.MainPlayerBaseAttr.Level, Data.MainPlayerBaseAttr.RoleName, vLogin.AccData.m_nServerId.ToString(),
                vLogin.AccData.m_strServerName, Data.VipLvl.ToString(), vRmbData.PlatformProductId,
                vRmbData.ShopId, TianYu.ToString(), false);
        }
        else
        {
            CEventManager.Instance.FireEvent<Tab_RMB>(EEventType.Event_BuyRMBGift, vRmbData);
        }
    }

    #endregion
    #endregion

}
