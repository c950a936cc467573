/*
 * Shows the point-shop items for one of two shop types along with the player's point balance.
 * Awake wires the inspector objects, creates a pool node and registers the three handlers;
 * OnDestroy removes them. Tab clicks set m_shopType and send a data request. The list is rebuilt
 * from the player data pool whenever Event_WorldCupShopRefresh fires, keeping only entries whose
 * Type matches. The balance label is rewritten at start, on each refresh and after each purchase
 * event.
 */
using Shark;
using UnityEngine;


//一文钱欧洲杯玩法, 积分商店
public class WorldCupCreditShopUI : ComponentBase
{
    public UIGrid m_Grid;
    public GameObject m_ItemPref;
    public GameObject m_Label1;
    public GameObject m_Label2;
    public GameObject m_Tab1;
    public GameObject m_Tab2;
    public UILabel m_MyPointLabel;

    private GameObject itemRoot01;

    /// <summary>
    /// Filter used by RefreshShopContent; it stays 0 until a tab click sets it to 1 or 2.
    /// </summary>
    private int m_shopType;

    public override void Awake()
    {
        // InitInspector runs first because Start, invoked below along with OnEnable, writes to
        // m_MyPointLabel.
        InitInspector();
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        OnEnable();
        Start();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    void Start()
    {
        m_MyPointLabel.text = SetMoneyCount(MONEYTYPE.MONEYTYPE_POINT_WORLDCUPSCORE);
    }

    /// <summary>
    /// AttributeList slots are positional: 0 grid, 1 item prefab, 2 and 3 labels, 4 and 5 tabs, 6
    /// point label; reordering them in the prefab breaks this mapping.
    /// </summary>
    void InitInspector()
    {
        AttributeList attr = GetAttrList();
        var gos = attr.m_lstGameObj;
        m_Grid = gos[0].GetComponent<UIGrid>();
        m_ItemPref = gos[1];
        m_Label1 = gos[2];
        m_Label2 = gos[3];
        m_Tab1 = gos[4];
        m_Tab2 = gos[5];
        m_MyPointLabel = gos[6].GetComponent<UILabel>();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_WorldCupShopRefresh, RefreshShopContent);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_WorldCupTabClick, OnMainTabClick);
        CEventManager.Instance.RegisterEvent<int,int>(EEventType.Event_WorldCupItemBuySuccess, OnChargeSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WorldCupShopRefresh, RefreshShopContent);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_WorldCupTabClick, OnMainTabClick);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_WorldCupItemBuySuccess, OnChargeSuccess);
    }

    void OnChargeSuccess(int nId, int nCount)
    {
        m_MyPointLabel.text = SetMoneyCount(MONEYTYPE.MONEYTYPE_POINT_WORLDCUPSCORE);
    }

    void RefreshShopContent()
    {
        if (m_Grid.transform.childCount > 0)
        {
            // Existing rows are hidden under itemRoot01 before GetChild takes rows again with the
            // same root.
            NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        }

        var shopDataList = GameManager.gameManager.PlayerDataPool.WorldCupShopData;
        if (shopDataList == null)
            return;

        for (int i = 0; i < shopDataList.Count; ++i)
        {
            var data = shopDataList[i];

            if (data.Type == m_shopType)
            {
                var go = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemPref);
                var shopItem = this.CheckAndAddComp<WorldCupShopItem>(go);
                shopItem.SetWorldCupItem(data);
            }
        }

        // GetComponentInParent requires a UIScrollView above the grid; it is reset after the grid
        // is repositioned.
        m_Grid.Reposition();
        m_Grid.GetComponentInParent<UIScrollView>().ResetPosition();
        m_MyPointLabel.text = SetMoneyCount(MONEYTYPE.MONEYTYPE_POINT_WORLDCUPSCORE);
    }

    public void OnTab1Click()
    {
        SetTabState(1);
        m_shopType = 1;

        CG_RequestWorldCupData req = new CG_RequestWorldCupData();
        req.Type = 2;
        NetworkSystem.Instance.SendMessage(req);
    }

    public void OnTab2Click()
    {
        SetTabState(2);
        m_shopType = 2;

        // Both tabs send the same request type, so which items appear depends only on m_shopType
        // when the refresh arrives.
        CG_RequestWorldCupData req = new CG_RequestWorldCupData();
        req.Type = 2;
        NetworkSystem.Instance.SendMessage(req);
    }

    public void OnMainTabClick(int tabIndex)
    {
        // Only the buy tab reacts, and it always resets to the first shop tab.
        if (tabIndex == (int)WorldCupUILogic.eTabType.Title_Buy)
        {
            OnTab1Click();
        }
    }

    /// <summary>
    /// Values other than 1 and 2 change nothing.
    /// </summary>
    void SetTabState(int tabType)
    {
        switch (tabType)
        {
            case 1:
                {
                    m_Tab1.transform.Find("ActivityBtn").gameObject.SetActive(true);
                    m_Tab1.transform.Find("InactivityBtn").gameObject.SetActive(false);
                    m_Tab2.transform.Find("ActivityBtn").gameObject.SetActive(false);
                    m_Tab2.transform.Find("InactivityBtn").gameObject.SetActive(true);

                    m_Label1.SetActive(true);
                    m_Label2.SetActive(false);

                }
                break;
            case 2:
                {
                    m_Tab1.transform.Find("ActivityBtn").gameObject.SetActive(false);
                    m_Tab1.transform.Find("InactivityBtn").gameObject.SetActive(true);
                    m_Tab2.transform.Find("ActivityBtn").gameObject.SetActive(true);
                    m_Tab2.transform.Find("InactivityBtn").gameObject.SetActive(false);

                    m_Label1.SetActive(false);
                    m_Label2.SetActive(true);
                }
                break;
        }
    }

    public void OnRewardBtnClick()
    {
        UIManager.ShowUI(UIInfo.WorldCupShopRankRewardUI);
    }

    public void OnHelpBtnClick()
    {
        // The dictionary text stores line breaks as a literal backslash-n, turned into real
        // newlines here.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(13507).Replace("\\n", "\n"),
            StrDictionary.GetClientDictionaryString(13506), NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Shortens the balance by the largest unit whose integer quotient is positive and appends that
    /// unit's suffix string. For example, 250000000 / 100000000 gives "2" plus string 1663032. A
    /// balance of 5000, zero or any negative amount falls through to the plain number.
    /// </summary>
    string SetMoneyCount(Shark.MONEYTYPE eMoney)
    {
        string tempStr = "";
        long tempMoneyCount = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)eMoney);
        if ((tempMoneyCount / 10000000000000000L) > 0)
        {
            tempMoneyCount = tempMoneyCount / 10000000000000000L;
            tempStr = tempMoneyCount.ToString() + StrDictionary.GetClientDictionaryString(1663030);
        }
        else if ((tempMoneyCount / 1000000000000L) > 0)
        {
            tempMoneyCount = tempMoneyCount / 1000000000000L;
            tempStr = tempMoneyCount.ToString() + StrDictionary.GetClientDictionaryString(1663031);
        }
        else if ((tempMoneyCount / 100000000L) > 0)
        {
            tempMoneyCount = tempMoneyCount / 100000000L;
            tempStr = tempMoneyCount.ToString() + StrDictionary.GetClientDictionaryString(1663032);
        }
        else if ((tempMoneyCount / 1000000L) > 0)
        {
            tempMoneyCount = tempMoneyCount / 10000L;
            tempStr = tempMoneyCount.ToString() + StrDictionary.GetClientDictionaryString(1663033);
        }
        else
        {
            tempStr = tempMoneyCount.ToString();
        }
        return tempStr;
    }

}
