/*
 * Shows a gift purchase panel chosen by the server config's NewIapGiftId: a title and slogan
 * sprite, one grid item per positive RMB id in the gift row, a countdown to the gift's end time,
 * and a buy-all button. SetUI fills the panel from the tables and runs again whenever
 * Event_UpdateIapGiftUI fires. The buy-all state and the buy-all click both read the same
 * Tab_ClientConfig row 16600 for their RMB id. Both then pass it through CanBuyItemByRefresh,
 * which checks level, VIP and refresh-window purchase counts. Update keeps the countdown label
 * current.
 */
using System;
using Shark;
using UnityEngine;

public class SDirPurchaseLogic : ComponentBase
{
    private UIButton m_CloseBtn;

    private UISprite m_TitleSpr;

    private UISprite m_LeftTitleSpr;

    private UIButton m_TipsBtn;

    private UILabel m_TimeLab;

    private UIGrid m_Grid;

    private GameObject m_IapGiftItemObj;

    private UIButton m_BuyAllBtn;

    private Tab_IapGift m_Tab_IapGift;

    private Tab_IapGiftUI m_Tab_IapGiftUI;

    private int IapGiftId = 0;

    private int m_AwardCount = 0;

    private int m_lastSecond = 0;

    #region

    /// <summary>
    /// InitVariables must run before SetUI, because SetUI writes to the sprites, grid and buy-all
    /// button it resolves. OnEnable is called directly here to register the refresh event.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        SetUI();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// UpdateEndTime runs every frame but only rewrites the label when the seconds part of the
    /// remaining time changes.
    /// </summary>
    public override void Update()
    {
        UpdateEndTime();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateIapGiftUI, SetUI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateIapGiftUI, SetUI);
    }

    /// <summary>
    /// Calls OnDisable so the Event_UpdateIapGiftUI handler is removed when the panel is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Slots 0 to 7 of m_lstGameObj are read by fixed index. The buy-all button is wired for clicks
    /// but starts inactive.
    /// </summary>
    private void InitVariables()
    {
        AttributeList component = GetAttrList();
        m_CloseBtn = component.m_lstGameObj[0].GetComponent<UIButton>();
        m_TitleSpr = component.m_lstGameObj[1].GetComponent<UISprite>();
        m_LeftTitleSpr = component.m_lstGameObj[2].GetComponent<UISprite>();
        m_TipsBtn = component.m_lstGameObj[3].GetComponent<UIButton>();
        m_TimeLab = component.m_lstGameObj[4].GetComponent<UILabel>();
        m_Grid = component.m_lstGameObj[5].GetComponent<UIGrid>();
        m_IapGiftItemObj = component.m_lstGameObj[6];
        m_BuyAllBtn = component.m_lstGameObj[7].GetComponent<UIButton>();
        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_TipsBtn.onClick.Add(new EventDelegate(TipsBtnOnClick));
        m_BuyAllBtn.onClick.Add(new EventDelegate(BuyAllBtnOnClick));
        m_BuyAllBtn.gameObject.SetActive(false);
    }

    /// <summary>
    /// The help body comes from the Help string id of the current Tab_IapGiftUI row, so this relies
    /// on SetUI having run first.
    /// </summary>
    private void TipsBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        string clientDictionaryString = StrDictionary.GetClientDictionaryString(3201002);
        string clientDictionaryString2 = StrDictionary.GetClientDictionaryString(m_Tab_IapGiftUI.Help);
        HelpTipsUI.OpenWaitBox(clientDictionaryString2, clientDictionaryString);
    }

    private void CloseBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.NewIapGiftPanel);
    }

    private void InitInspector()
    {
    }
    #endregion

    /// <summary>
    /// Lookups chain one after another: the server id gives the Tab_IapGift row, and that row's
    /// IapId gives the Tab_IapGiftUI row. SetBuyAllState runs before the grid is rebuilt.
    /// </summary>
    public void SetUI()
    {
        IapGiftId = GameManager.gameManager.ServerCfg.NewIapGiftId;
        m_Tab_IapGift = DataInstance<Tab_IapGift>.Instance.GetDataById(IapGiftId);
        m_Tab_IapGiftUI = DataInstance<Tab_IapGiftUI>.Instance.GetDataById(m_Tab_IapGift.IapId);
        UIManager.SetSprite(m_TitleSpr, m_Tab_IapGiftUI.PicTitle);
        UIManager.SetSprite(m_LeftTitleSpr, m_Tab_IapGiftUI.PicSlogan);
        SetBuyAllState();
        m_AwardCount = 0;
        GameObject goItem = null;
        IapGiftUIItemLogic iapGiftUIItemLogic = null;
        if (m_Tab_IapGift != null)
        {
            // Non-positive ids are skipped without using up an index, so items stay contiguous.
            // For RmbIdList {101, 0, 102}, items 0 and 1 are filled and m_AwardCount ends at 2.
            for (int i = 0; i < m_Tab_IapGift.RmbIdList.Count; i++)
            {
                if (m_Tab_IapGift.RmbIdList[i] <= 0)
                {
                    continue;
                }

                goItem = UITool.GetOrCreateGo(m_AwardCount, m_Grid.transform, m_IapGiftItemObj);
                iapGiftUIItemLogic = CheckAndAddComp<IapGiftUIItemLogic>(goItem);
                iapGiftUIItemLogic.SetUI(m_Tab_IapGift, m_Tab_IapGiftUI, m_AwardCount);
                m_AwardCount++;
            }
        }

        // Passes the count of filled items, so children beyond those in use can be turned off when
        // a previous list was longer. The grid is then repositioned.
        UITool.SetChildActiveFalse(m_AwardCount, m_Grid.transform);
        m_Grid.Reposition();
    }

    /// <summary>
    /// The config row gives the RMB id, with -1 when the row is missing. The button state depends
    /// only on MaxNum - NowNum, not on CanBuyItemByRefresh's return value. A row failing the level
    /// or VIP gate, or with RefreshType -1, leaves MaxNum at 0 and gets the disabled state.
    /// </summary>
    private void SetBuyAllState()
    {
        int num = -1;
        Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16600);
        if (dataById != null)
        {
            num = dataById.Param;
        }

        int NowNum = 0;
        int MaxNum = 0;
        Tab_RMB dataById2 = DataInstance<Tab_RMB>.Instance.GetDataById(num);
        if (dataById2 != null)
        {
            CanBuyItemByRefresh(dataById2, out MaxNum, out NowNum);
        }

        // For example, LimitValue 2 with one purchase recorded in the current window gives 2 - 1 >
        // 0, so the button stays enabled with string 60000012.
        if (MaxNum - NowNum > 0)
        {
            m_BuyAllBtn.enabled = true;
            m_BuyAllBtn.transform.Find("Price").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(60000012);
        }
        else
        {
            m_BuyAllBtn.enabled = false;
            m_BuyAllBtn.transform.Find("Price").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(60000011);
        }
    }

    /// <summary>
    /// timeSpan is the server end time minus the current server time. m_lastSecond stores only its
    /// Seconds part to gate redraws.
    /// </summary>
    private void UpdateEndTime()
    {
        TimeSpan timeSpan = GameManager.gameManager.ServerCfg.NewIapGiftEndTime - ServerTimeHelper.GetCurDateTime();
        if (m_lastSecond != timeSpan.Seconds)
        {
            string empty = string.Empty;
            // Output starts at the largest non-zero unit and keeps every smaller one. For 1 day 2
            // h 3 m 4 s it is "1"+Day+"2"+Hour+"3"+Minute+"4"+Second. For 0 days 0 h 5 m 7 s it is
            // "5"+Minute+"7"+Second.
            empty = ((timeSpan.Days != 0) ? (timeSpan.Days.ToString() + Utils.Day + timeSpan.Hours.ToString() + Utils.Hour + timeSpan.Minutes.ToString() + Utils.Minute + timeSpan.Seconds.ToString() + Utils.Second) : ((timeSpan.Hours != 0) ? (timeSpan.Hours.ToString() + Utils.Hour + timeSpan.Minutes.ToString() + Utils.Minute + timeSpan.Seconds.ToString() + Utils.Second) : ((timeSpan.Minutes != 0) ? (timeSpan.Minutes.ToString() + Utils.Minute + timeSpan.Seconds.ToString() + Utils.Second) : (timeSpan.Seconds.ToString() + Utils.Second))));
            m_TimeLab.text = StrDictionary.GetClientDictionaryString(3201004, empty);
            m_lastSecond = timeSpan.Seconds;
        }
    }

    /// <summary>
    /// Resolves the RMB row the same way as SetBuyAllState, logs an error when the row is missing,
    /// and shows tip 3201005 when the purchase checks fail.
    /// </summary>
    private void BuyAllBtnOnClick()
    {
        int num = -1;
        Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16600);
        if (dataById != null)
        {
            num = dataById.Param;
        }

        PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
        LoginData loginInfo = GameManager.gameManager.LoginInfo;
        Tab_RMB dataById2 = DataInstance<Tab_RMB>.Instance.GetDataById(num);
        if (dataById2 == null)
        {
            Debug.LogErrorFormat("the Tab_RMB is null,  the rmbid is{0} and the ClientConfig'ID is {1}", num,
                16600);
        }
        else
        {
            int MaxNum;
            int NowNum;
            if (!CanBuyItemByRefresh(dataById2, out MaxNum, out NowNum))
            {
                MessageTipManager.ShowTips(3201005);
            }
            else
            {
                // This value is passed to Pay as a string: 1 when the row has a ShopId, otherwise
                // Price / 10 (Price 60 gives "6"). Quantity is fixed at 1.
                int num2 = dataById2.ShopId > 0 ? 1 : (dataById2.Price / 10);
                Utils.Pay(dataById2.Name, dataById2.ID, 1, dataById2.Price, dataById2.Name, playerDataPool.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), dataById2.PlatformProductId, dataById2.ShopId, num2.ToString(), false);
            }
        }
    }

    /// <summary>
    /// Out values are zeroed first, so every early return reports 0 and 0. The level check reads
    /// GameManager.Instance while the other reads use GameManager.gameManager.
    /// </summary>
    private bool CanBuyItemByRefresh(Tab_RMB vCurRMB, out int MaxNum, out int NowNum)
    {
        MaxNum = 0;
        NowNum = 0;
        if (vCurRMB.BuyLevelLimit > GameManager.Instance.PlayerDataPool.AttrData.Level)
        {
            return false;
        }

        if (vCurRMB.BuyVipLimit > GameManager.gameManager.PlayerDataPool.VipLvl)
        {
            return false;
        }

        bool result = true;
        int missionDataById = -1;
        int num = -1;
        // RefreshType -1, and any value outside 1 to 4, leaves result true and MaxNum 0. Types 1,
        // 2 and 3 differ only in the ERefreshType passed to CheckRefreshTime. A negative MDId
        // makes types 1 to 4 return false.
        switch (vCurRMB.RefreshType)
        {
            case -1:
                break;
            case 1:
                if (vCurRMB.MDId < 0)
                {
                    result = false;
                    break;
                }

                MaxNum = vCurRMB.LimitValue;
                missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                num = TimeCheckHelp.CheckRefreshTime(missionDataById / 1000, ERefreshType.ERT_Daily);
                // The low two digits count as this window's purchases only when the stored value
                // divided by 100 equals the value CheckRefreshTime returns. Otherwise NowNum stays
                // 0 and the purchase is allowed. With LimitValue 2 and low digits 02, result
                // becomes false.
                if (missionDataById / 100 == num)
                {
                    NowNum = missionDataById % 100;
                    if (missionDataById % 100 >= vCurRMB.LimitValue)
                    {
                        result = false;
                    }
                }

                break;
            case 2:
                if (vCurRMB.MDId < 0)
                {
                    result = false;
                    break;
                }

                MaxNum = vCurRMB.LimitValue;
                missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                num = TimeCheckHelp.CheckRefreshTime(missionDataById / 1000, ERefreshType.ERT_Week);
                if (missionDataById / 100 == num)
                {
                    NowNum = missionDataById % 100;
                    if (missionDataById % 100 >= vCurRMB.LimitValue)
                    {
                        result = false;
                    }
                }

                break;
            case 3:
                if (vCurRMB.MDId < 0)
                {
                    result = false;
                    break;
                }

                MaxNum = vCurRMB.LimitValue;
                missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                num = TimeCheckHelp.CheckRefreshTime(missionDataById / 1000, ERefreshType.ERT_Mouth);
                if (missionDataById / 100 == num)
                {
                    NowNum = missionDataById % 100;
                    if (missionDataById % 100 >= vCurRMB.LimitValue)
                    {
                        result = false;
                    }
                }

                break;
            // Type 4 uses the stored mission value directly as the purchase count, with no time
            // window. With LimitValue 3 and a stored 3, NowNum is 3 and result is false.
            case 4:
                if (vCurRMB.MDId < 0)
                {
                    result = false;
                    break;
                }

                MaxNum = vCurRMB.LimitValue;
                missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                NowNum = missionDataById;
                if (missionDataById >= vCurRMB.LimitValue)
                {
                    result = false;
                }

                break;
        }

        return result;
    }
}
