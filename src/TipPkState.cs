/*
 * Shows the player's PkValue, the stack count of impact 9998, and two item slots for items
 * 103000078 and 103000079 with their backpack totals, plus a daily limit for the first item. Awake
 * runs InitPkState, which binds the attributes, loads both item table rows and fills every value.
 * Awake then sets the two info labels and registers Event_UpdatePkState. Its handler,
 * UpdatePkState, refills the same values and fires Event_FindEventUnit when both PkValue and the
 * stack count are 0. Each item button uses one of that item when the backpack holds any; otherwise
 * it opens ExShopBuyPanel, whose callback selects a shop tab and moves this panel aside.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.Item;
using Games;

public class TipPkState : ComponentBase
{
    public override void Awake()
    {
        InitPkState();
        // The dictionary strings mark line breaks with #r, which are turned into newlines before
        // display.
        m_ShaYiInfo.text = StrDictionary.GetClientDictionaryString(3338).Replace("#r", "\n");
        m_TianQianInfo.text =  StrDictionary.GetClientDictionaryString(3337).Replace("#r", "\n");
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePkState, UpdatePkState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePkState, UpdatePkState);
    }
    public override void OnDestroy()
    {
        OnDisable();
    }
    public void InitPkState()
    {
        InitAttr();
        // m_QingXinDan must be loaded before SetDayLimit runs below, because that method reads its
        // LimitMDId.
        m_QingXinDan = DataInstance<Tab_CommonItem>.Instance.GetDataById(103000078);
        m_ManTianWan = DataInstance<Tab_CommonItem>.Instance.GetDataById(103000079);
        m_ShaYiValue.text = "" + GameManager.gameManager.PlayerDataPool.PkValue;
        CItem item1 = new CItem();
        item1.ItemId = 103000078;
        // GetItemCount adds up every backpack stack of the item and returns 0 when there is none,
        // so the slot shows the total rather than one stack.
        item1.ItemCount = GetItemCount(103000078);
        m_QXItemIcon.ShowAddSprite(true, false);
        m_QXItemIcon.ChangeItem(item1,m_BitNum1);
        m_QXItemIcon.SetButtonClick(new EventDelegate(QXGoShop));
        SetDayLimit();

        CItem item2 = new CItem();
        item2.ItemId = 103000079;
        item2.ItemCount = GetItemCount(103000079);
        m_TQItemIcon.ShowAddSprite(true, false);
        m_TQItemIcon.ChangeItem(item2,m_BitNum2);
        m_TQItemIcon.SetButtonClick(new EventDelegate(TQGoShop));
        // If several impacts with id 9998 are present, the label ends up with the last one's
        // OverLayCount; without any, it shows 0.
        if (IsHaveTianQianBuff())
        {
            List<Games.ImpactModle.ClientImpactInfo> ClientImpactInfoList = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
            if (ClientImpactInfoList.Count > 0)
            {
                for (int i = 0; i < ClientImpactInfoList.Count; i++)
                {
                    Games.ImpactModle.ClientImpactInfo info = ClientImpactInfoList[i];
                    if (info.ImpactId == 9998)
                    {
                        m_TianQianValue.text = "" + info.OverLayCount;
                    }
                }
            }
        }
        else
        {
            m_TianQianValue.text = "0";
        }
    }

  

    private void InitAttr()
    {
        // The two bit numbers select the item show type passed to ChangeItem for the first and
        // second slot respectively.
        m_BitNum1 = Utils.GetBitNumOfItemShowTypeList((int)DefaultItemShowTypeDefine.DEFAULT_ITEM_SHOW_COMMON);
        m_BitNum2 = Utils.GetBitNumOfItemShowTypeList((int)DefaultItemShowTypeDefine.DEFAULT_ITEM_SHOW_TIPPKSTATE);
        AttributeList attr = GetAttrList();
        List<GameObject> lstObj = attr.m_lstGameObj;
        m_title = this.CheckAndAddComp<UICommonTitle>(lstObj[0]);
        m_title.Init((int)EUIInfo.TipPkState, true, false, MONEYTYPE.MT_GOLD_BIND, MONEYTYPE.MT_GOLD, MONEYTYPE.MT_SILVER_BIND, MONEYTYPE.MT_PAYMENT_SILVER);
        m_QXItemIcon = this.CheckAndAddComp<UIItemCtrl>(lstObj[1]);
        m_TQItemIcon = this.CheckAndAddComp<UIItemCtrl>(lstObj[2]);

        List<UILabel> lstLabel = attr.m_lstLabel;
        m_ShaYiValue = lstLabel[0];//杀意
        m_ShaYiInfo = lstLabel[1];
        m_Limit = lstLabel[2];
        m_TianQianValue = lstLabel[3];//天谴；
        m_TianQianInfo = lstLabel[4];
        List<UIButton> obj = attr.m_lstUIButton;
        // Only buttons 1 and 4 are wired here; each uses or buys the item of its slot.
        obj[1].onClick.Add(new EventDelegate(QXBtnOnClick));
        obj[4].onClick.Add(new EventDelegate(TQBtnOnClick));
    }

    void SetDayLimit()
    {
        // The mission value packs a time above its last two digits and the uses taken that day in
        // them: 4503 gives time 45 and 3 uses, shown as 10 - 3 = 7 left.
        int value = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)m_QingXinDan.LimitMDId) / 100;
        int LastTime = TimeCheckHelp.CheckRefreshTime(value, ERefreshType.ERT_DAY);
        // A matching refresh time means the stored uses belong to the current day; otherwise the
        // day has rolled over and the full 10 is shown.
        if (LastTime == value)
        {
            int daylimitvalue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)m_QingXinDan.LimitMDId) % 100;
            m_Limit.text = "" + (10 - daylimitvalue);
        }
        else
        {
            m_Limit.text = "" + 10;
        }
    }

    bool IsHaveTianQianBuff()
    {
        List<Games.ImpactModle.ClientImpactInfo> ClientImpactInfoList = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
        if (ClientImpactInfoList.Count > 0)
        {
            for (int i = 0; i < ClientImpactInfoList.Count; i++)
            {
                Games.ImpactModle.ClientImpactInfo info = ClientImpactInfoList[i];
                if (info.ImpactId == 9998)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Relies on InitPkState having bound the labels, item slots and m_QingXinDan; it repeats the
    /// same fills but also keeps the stack count for the closing check below.
    /// </summary>
    public void UpdatePkState()
    {
        m_ShaYiValue.text = "" + GameManager.gameManager.PlayerDataPool.PkValue;
        CItem item1 = new CItem();
        item1.ItemId = 103000078;
        item1.ItemCount = GetItemCount(103000078);
        m_QXItemIcon.ShowAddSprite(true, false);
        m_QXItemIcon.ChangeItem(item1,m_BitNum1);
        m_QXItemIcon.SetButtonClick(new EventDelegate(QXGoShop));

        SetDayLimit();

        // Stays 0 when impact 9998 is absent, so in that case PkValue alone decides whether the
        // event below fires.
        int tempTianQianvalue = 0;
        if (IsHaveTianQianBuff())
        {
            List<Games.ImpactModle.ClientImpactInfo> ClientImpactInfoList = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
            if (ClientImpactInfoList.Count > 0)
            {
                for (int i = 0; i < ClientImpactInfoList.Count; i++)
                {
                    Games.ImpactModle.ClientImpactInfo info = ClientImpactInfoList[i];
                    if (info.ImpactId == 9998)
                    {
                        m_TianQianValue.text = "" + info.OverLayCount;
                        tempTianQianvalue = info.OverLayCount;
                    }
                }
            }
        }
        else
        {
            m_TianQianValue.text = "0";
        }
        if (GameManager.gameManager.PlayerDataPool.PkValue == 0 && tempTianQianvalue == 0)
        {
            //如果杀意和天谴值都等于'0'，关闭提示面板
            CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, (int)EventType.ET_DikeInfo);
        }

        CItem item2 = new CItem();
        item2.ItemId = 103000079;
        item2.ItemCount = GetItemCount(103000079);
        m_TQItemIcon.ShowAddSprite(true, false);
        m_TQItemIcon.ChangeItem(item2,m_BitNum2);
        m_TQItemIcon.SetButtonClick(new EventDelegate(TQGoShop));
    }

    int GetItemCount(int nItemId)
    {
        int itemCount = 0;
        List<CItem> Ls = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for (int i = 0; i < Ls.Count; i++)
        {
            CItem item = Ls[i];
            if (item.ItemId == nItemId)
            {
                itemCount += item.ItemCount;
            }
        }
        return itemCount;
    }

    public void QXBtnOnClick()
    {
        if (GetItemCount(103000078) > 0)
        {
            // One unit of the item returned by GetItemByItemId is used; the count check above
            // means the backpack holds at least one.
            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(103000078);
            ObjManager.Instance.MainPlayer.UseItem(item, 1);
        }
        else
            QXGoShop();
    }

    public void QXGoShop()
    {
        UIManager.ShowUI((int)EUIInfo.ExShopBuyPanel, OpenOnCall_QX);
    }

    /// <summary>
    /// Runs once ExShopBuyPanel is shown: it fires Event_ExShopBuyTab with this slot's tab argument
    /// and moves the TipPkState panel to local position (5000, 5000, 0) instead of closing it.
    /// </summary>
    private void OpenOnCall_QX(bool bSync, object[] vParams)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ExShopBuyTab, 1030000780);
        GameObject gameObject = UIManager.GetUIByUIInfo((int)EUIInfo.TipPkState);
        gameObject.transform.localPosition = new Vector3(5000f, 5000f, 0);
    }

    public void TQBtnOnClick()
    {
        if (GetItemCount(103000079) > 0)
        {
            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(103000079);
            ObjManager.Instance.MainPlayer.UseItem(item, 1);
        }
        else
            TQGoShop();
    }

    public void TQGoShop()
    {
        UIManager.ShowUI((int)EUIInfo.ExShopBuyPanel, OpenOnCall_TQ);
    }

    /// <summary>
    /// Same steps as OpenOnCall_QX, but with the tab argument for the second item.
    /// </summary>
    private void OpenOnCall_TQ(bool bSync, object[] vParams)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ExShopBuyTab, 1030000790);
        GameObject gameObject = UIManager.GetUIByUIInfo((int)EUIInfo.TipPkState);
        gameObject.transform.localPosition = new Vector3(5000f, 5000f, 0);
    }

    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI((int)EUIInfo.TipPkState);
    }

    private UILabel m_ShaYiValue;
    private UILabel m_ShaYiInfo;
    private UISprite m_QXQuailtyIcon;
    private UIItemCtrl m_QXItemIcon;
    private UILabel m_Limit;
    private UILabel m_TianQianValue;
    private UILabel m_TianQianInfo;
    private UISprite m_TQQuailtyIcon;
    private UIItemCtrl m_TQItemIcon;
    /// <summary>
    /// Table rows loaded in InitPkState; m_QingXinDan supplies the mission data id that SetDayLimit
    /// reads.
    /// </summary>
    Tab_CommonItem m_QingXinDan;
    Tab_CommonItem m_ManTianWan;

    UICommonTitle m_title;
    int m_BitNum1;
    int m_BitNum2;
}
