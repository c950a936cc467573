/*
 * Shows the kind-21 direct-buy gift with its reward slots, price, bought state and a countdown to
 * the activity end. Init runs from OnEnable, which Awake also calls. It matches the active server
 * activity to a Tab_IapGift2 row by kind, type and IapId within the time window, then fills the
 * panel from the rows keyed by the gift's first RmbIdList entry. Update refreshes the countdown,
 * the buy button calls Utils.Pay, and a recharge-flag event switches the panel to the bought
 * state. An option toggle flips GameManager.XianShiMiaoShaPanel, which XianShiMiaoShaData reads
 * before opening this panel automatically.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class XianShiMiaoShaLogic : ComponentBase
{
    /// <summary>
    /// Five fixed slots filled by reward position in Init, so a reward list longer than five has no
    /// slot for its extra entries.
    /// </summary>
    public GameObject[] m_Items = new GameObject[5];

    public UILabel m_Price;

    private UILabel m_LeftTime;

    public UIButton m_BtnClose;

    public UIButton m_BtnBuy;

    private GameObject m_HasBuyObj;

    private GameObject m_OptionCheckSp;

    /// <summary>
    /// Last seconds component shown; the label is rebuilt only when it changes.
    /// </summary>
    private int m_lastSecond = -1;

    private Shark.Tab_IapGift2 m_IapGift;

    private Shark.Tab_RMB m_RMB;

    private Shark.Tab_IapGiftReward2 m_IapGiftReward;

    private DateTime m_EndTime;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        for (int i = 0; i < 5; i++)
        {
            m_Items[i] = attrList.m_lstGameObj[i];
        }
        // Attribute list layout is fixed: objects 0 to 4 are slots, 6 is the bought marker and 7
        // is the option checkmark. Labels are time then price; buttons are close, buy, then
        // option.
        m_HasBuyObj = attrList.m_lstGameObj[6];
        m_OptionCheckSp = attrList.m_lstGameObj[7];
        m_LeftTime = attrList.m_lstLabel[0];
        m_Price = attrList.m_lstLabel[1];
        m_BtnClose = attrList.m_lstUIButton[0];
        m_BtnBuy = attrList.m_lstUIButton[1];
        m_BtnClose.onClick.Add(new EventDelegate(OnClickClose));
        m_BtnBuy.onClick.Add(new EventDelegate(OnClickBuy));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickOptionCheck));
        // Event registration and Init therefore run during Awake as well; the handler is
        // unregistered in OnDestroy.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);
        Init();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);
    }

    public override void Update()
    {
        UpdateTime();
    }

    /// <summary>
    /// Shows the largest nonzero unit and everything below it. For example, 1 day 2h 3m 4s gives
    /// "1"+Day+"2"+Hour+"3"+Minute+"4"+Second, and 45s gives only "45"+Second. Once the end time
    /// has passed, a negative seconds component falls through to the end-of-sale string.
    /// </summary>
    public void UpdateTime()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        TimeSpan timeSpan = m_EndTime - ServerTimeHelper.GetCurDateTime();
        if (m_lastSecond != timeSpan.Seconds)
        {
            if (timeSpan.Days > 0)
            {
                string label2 = timeSpan.Days + Utils.Day + timeSpan.Hours + Utils.Hour + timeSpan.Minutes + Utils.Minute + timeSpan.Seconds + Utils.Second;
                m_LeftTime.text = label2;
            }
            else if (timeSpan.Hours > 0)
            {
                string label3 = timeSpan.Hours + Utils.Hour + timeSpan.Minutes + Utils.Minute + timeSpan.Seconds + Utils.Second;
                m_LeftTime.text = label3;
            }
            else if (timeSpan.Minutes > 0)
            {
                string label4 = timeSpan.Minutes + Utils.Minute + timeSpan.Seconds + Utils.Second;
                m_LeftTime.text = label4;
            }
            else if (timeSpan.Seconds >= 0)
            {
                string label5 = timeSpan.Seconds + Utils.Second;
                m_LeftTime.text = label5;
            }
            else
            {
                m_LeftTime.text = StrDictionary.GetClientDictionaryString(139013);
            }
            m_lastSecond = timeSpan.Seconds;
        }
    }

    public void Init()
    {
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        for (int i = 0; i < serverCfg.DirectPurchaseActivities.Count; i++)
        {
            if (serverCfg.DirectPurchaseActivities[i].Kind != 21)
            {
                continue;
            }
            List<Shark.Tab_IapGift2> listData = Shark.DataInstance<Shark.Tab_IapGift2>.Instance.ListData;
            for (int j = 0; j < listData.Count; j++)
            {
                Shark.Tab_IapGift2 tab_IapGift = listData[j];
                DateTime startTime = new DateTime(serverCfg.DirectPurchaseActivities[i].StartTime);
                DateTime endTime = new DateTime(serverCfg.DirectPurchaseActivities[i].EndTime);
                if (curDateTime >= startTime && curDateTime < endTime && tab_IapGift != null && tab_IapGift.Type == 21 && tab_IapGift.IapId == serverCfg.DirectPurchaseActivities[i].ActivityId)
                {
                    m_IapGift = tab_IapGift;
                    m_EndTime = endTime;
                    break;
                }
            }
            if (m_IapGift != null)
            {
                break;
            }
        }
        // Without a matching gift, the panel is left unfilled and only an error is logged.
        if (m_IapGift == null)
        {
            LogModule.ErrorLog("m_IapGift Is Null");
            return;
        }
        // The first RmbIdList entry keys both the Tab_RMB row and the reward row.
        m_RMB = Shark.DataInstance<Shark.Tab_RMB>.Instance.GetDataById(m_IapGift.RmbIdList[0]);
        m_IapGiftReward = Shark.DataInstance<Shark.Tab_IapGiftReward2>.Instance.GetDataById(m_IapGift.RmbIdList[0]);
        for (int k = 0; k < m_IapGiftReward.ItemIdList.Count; k++)
        {
            // A slot whose item id is 0 or less is hidden. ItemCountList must line up with
            // ItemIdList by index.
            if (m_IapGiftReward.ItemIdList[k] > 0)
            {
                m_Items[k].SetActive(value: true);
                Games.Item.CItem cItem = new Games.Item.CItem
                {
                    ItemId = m_IapGiftReward.ItemIdList[k],
                    ItemCount = m_IapGiftReward.ItemCountList[k]
                };
                UIItemCtrl uIItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_Items[k]);
                uIItemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(17003));
                uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                uIItemCtrl.SetItemQuality();
            }
            else
            {
                m_Items[k].SetActive(value: false);
            }
        }
        bool flag = GameManager.gameManager.PlayerDataPool.XianShiMiaoShaData.IsBought(m_IapGiftReward, m_RMB);
        // The buy button and the bought marker are always shown opposite to each other.
        m_BtnBuy.gameObject.SetActive(!flag);
        m_HasBuyObj.gameObject.SetActive(flag);
        // The price is Price/100 with integer division.
        m_Price.text = StrDictionary.GetClientDictionaryString(40002003, m_RMB.Price / 100);
        UpdateShowOptionCheckSp();
    }

    private void UpdateShowOptionCheckSp()
    {
        m_OptionCheckSp.SetActive(GameManager.gameManager.XianShiMiaoShaPanel);
    }

    private void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.XianShiMiaoShaLogic);
    }

    private void OnClickBuy()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        TimeSpan timeSpan = m_EndTime - ServerTimeHelper.GetCurDateTime();
        // Blocks payment once the end time is reached and shows tip 139013. Unlike
        // XianShiMiaoSha2, the panel stays open after Pay is called.
        if (timeSpan.TotalSeconds <= 0.0)
        {
            MessageTipManager.ShowTips(139013);
            return;
        }
        PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
        LoginData loginInfo = GameManager.gameManager.LoginInfo;
        int unit = ((m_RMB.ShopId <= 0) ? (m_RMB.Price / 10) : 1);
        Utils.Pay(m_RMB.Name, m_RMB.ID, 1, m_RMB.Price / 100, m_RMB.Name, playerDataPool.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), m_RMB.PlatformProductId, m_RMB.ShopId, unit.ToString());
    }

    private void OnClickOptionCheck()
    {
        bool xianShiMiaoShaPanel = GameManager.gameManager.XianShiMiaoShaPanel;
        // Inverts the auto-open suppression flag and then refreshes the checkmark to match it.
        GameManager.gameManager.XianShiMiaoShaPanel = !xianShiMiaoShaPanel;
        UpdateShowOptionCheckSp();
    }

    public void OnEvent_BuyOver(int id)
    {
        // An id of -1 marks the gift as bought whatever the RMB id; any other id must equal
        // m_RMB.ID.
        if (id == -1 || id == m_RMB.ID)
        {
            m_BtnBuy.gameObject.SetActive(value: false);
            m_HasBuyObj.gameObject.SetActive(value: true);
        }
    }
}
