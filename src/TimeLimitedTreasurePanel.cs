/*
 * Shows the treasure activity shop as a scrolling grid with one row per entry from the shared
 * TreasureActivityData, plus the same countdown to the configured end time. Awake sets up state,
 * binds six prefab objects, registers for two refresh events and fills the grid. Every event
 * rebuilds the rows through SetItemList and FillListInfo, which reuse grid children by position.
 * Each row shows the shop table's name, discount, reward icon, list and current price with a
 * currency icon, and a sold-over-limit count. A row's name holds its entry Id, which the buy
 * handler reads from the button's parent to find the entry and send the purchase request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TimeLimitedTreasurePanel : ComponentBase
{
    #region 变量定义
    private GameObject m_ItemPanel;
    private UIScrollView m_ItemSV;
    private UIGrid m_ItemGrid;
    private GameObject m_ItemUnit;

    private GameObject m_SquareItem;
    private UILabel m_TimeLabel;

    /// <summary>
    /// True until the first fill; it gates the one-time layout and scroll reset.
    /// </summary>
    private bool m_IsFirst;
    /// <summary>
    /// Buffer of shop entries, cleared and refilled on every refresh.
    /// </summary>
    private List<Shark.SMDShopStatus> m_ShowList;

    /// <summary>
    /// Icon display flags from show-type list 3701, passed to each UIItemCtrl.ChangeItem call.
    /// </summary>
    private int m_ItemShowType = 0;
    /// <summary>
    /// Seconds part of the remaining time last shown; -1 makes the first check always write the
    /// label.
    /// </summary>
    private int nTime1 = -1;
    /// <summary>
    /// Fetched from the player data pool on each access instead of being cached in this panel.
    /// </summary>
    private TreasureActivityData m_TreasureActivityData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.TreasureActivityData;
        }
    }
    #endregion
    #region  Base
    private void InitVariables()
    {
        CreateUpdateTimer(UpdateTimerType.OneThousand);
        m_IsFirst = true;
        m_ShowList = new List<Shark.SMDShopStatus>();
        m_ItemShowType = Utils.GetBitNumOfItemShowTypeList(3701);
        nTime1 = -1;
    }



    /// <summary>
    /// Objects are bound by fixed position in the prefab's attribute list: 0 panel, 1 scroll view,
    /// 2 grid, 3 row template, 4 item icon template, 5 countdown label.
    /// </summary>
    private void InitInspector()
    {
        AttributeList msg = GetAttrList();

        List<GameObject> xGameObjectLis = msg.m_lstGameObj;
        List<UILabel> xUILabelList = msg.m_lstLabel;
        List<UIButton> xBtnList = msg.m_lstUIButton;

        m_ItemPanel = xGameObjectLis[0];
        m_ItemSV = xGameObjectLis[1].GetComponent<UIScrollView>();
        m_ItemGrid = xGameObjectLis[2].GetComponent<UIGrid>();
        m_ItemUnit = xGameObjectLis[3];
        m_SquareItem = xGameObjectLis[4];
        m_TimeLabel = xGameObjectLis[5].GetComponent<UILabel>();
    }

    // Use this for initialization
    public override void Awake()
    {
        // InitVariables must run first so m_ShowList exists, and InitInspector must run before
        // Start so the grid is bound when the rows are filled.
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }

    /// <summary> Use this for first active init </summary>
    void Start()
    {
        OnShow();
    }

    /// <summary> called when ui object active </summary>
    public override void OnEnable()
    {
        //注册通知事件
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasureActivityUI, UpdatePanelInfo);
        // The shared activity event and this shop's own event both trigger the same full rebuild.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTimeLimitedTreasurePanel, UpdatePanelInfo);
    }

    // Update is called once per frame
    public override void Update()
    {
        // Runs every frame; the label is only rewritten when the seconds part of the remaining
        // time changes.
        UpdateCountDown();
    }

    /// <summary> called when ui object inactive </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasureActivityUI, UpdatePanelInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTimeLimitedTreasurePanel, UpdatePanelInfo);
    }

    /// <summary> Dispose function </summary>
    private void Dispose()
    { }

    /// <summary> ui object destroy function </summary>
    public override void OnDestroy()
    {
        Dispose();
        // Unregisters both events on destroy by calling OnDisable.
        OnDisable();
    }
    #endregion
    #region 自定义函数

    /// <summary> OnShow Func </summary>
    public void OnShow()
    {
        SetItemList();
    }
    /// <summary> OnHide Func </summary>
    public void OnHide()
    {
    }

    /// <summary>
    /// Copies the current shop list from the shared data and lays it out. Runs on show and on each
    /// refresh event.
    /// </summary>
    private void SetItemList()
    {
        m_ShowList.Clear();
        m_ShowList.AddRange(m_TreasureActivityData.GetShopList());

        FillListInfo(m_ShowList);
    }

    /// <summary>
    /// Grid child i shows entry i: children are reused in order, extras are cloned from m_ItemUnit,
    /// and leftovers are hidden. For example, 4 children and 6 entries clone two rows. 4 children
    /// and 2 entries hide children 2 and 3.
    /// </summary>
    private void FillListInfo(List<Shark.SMDShopStatus> vList)
    {
        int index = 0;
        Shark.SMDShopStatus vUnit = null;

        for (int i = 0; i < vList.Count; i++)
        {
            vUnit = vList[i];

            GameObject unit = null;
            if (index < m_ItemGrid.transform.childCount)
            {
                unit = m_ItemGrid.transform.GetChild(index).gameObject;
            }
            if (unit == null)
            {
                unit = GameObject.Instantiate(m_ItemUnit, m_ItemGrid.transform);
                // A newly cloned row flags the grid to lay out again.
                m_ItemGrid.repositionNow = true;
            }
            unit.SetActive(true);

            // The row name stores the entry Id, which OnBuyBtnClick parses from the button's
            // parent.
            unit.name = vUnit.Id.ToString();

            SetItemUnitInfo(unit.transform, vUnit);
            index++;
        }

        for (int i = index; i < m_ItemGrid.transform.childCount; i++)
        {
            Transform unit = m_ItemGrid.transform.GetChild(i);
            unit.gameObject.SetActive(false);

            // The name "-1" makes a click on a hidden row fail the handler's index < 0 check.
            unit.name = "-1";
        }

        // Layout and scroll are reset only once (later, only new rows make the grid lay out
        // again), so a refresh after buying keeps the scroll position.
        if (m_IsFirst)
        {
            m_IsFirst = false;
            m_ItemGrid.Reposition();
            m_ItemSV.ResetPosition();
        }
    }
    /// <summary>
    /// Fills one row from the shop entry and its Tab_TreasureHuntShopItem row. A missing entry or
    /// table row leaves the row unchanged, and any child the prefab lacks is skipped.
    /// </summary>
    private void SetItemUnitInfo(Transform trans, Shark.SMDShopStatus vUnit)
    {
        if (vUnit == null)
        {
            return;
        }
        Shark.Tab_TreasureHuntShopItem vTable = Shark.DataInstance<Shark.Tab_TreasureHuntShopItem>.Instance.GetDataById(vUnit.Id);
        if (vTable == null)
        {
            return;
        }

        UILabel label = null;
        UISprite sprite = null;
        Transform child = null;

        child = trans.Find("Name");
        if (child != null)
        {
            label = child.GetComponent<UILabel>();
            UIManager.SetLabel(label, vTable.GiftName);
        }

        child = trans.Find("Discount");
        if (child != null)
        {
            label = child.GetComponent<UILabel>();
            // Dictionary string 2010012 is formatted with the table's Discount value.
            UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2010012, vTable.Discount));
        }

        child = trans.Find("Grid");
        if (child != null)
        {
            GameObject go = null;
            // Reuses the existing icon under Grid, so refreshes never add a second one.
            if (child.childCount > 0)
            {
                go = child.GetChild(0).gameObject;
            }
            else
            {
                go = GameObject.Instantiate(m_SquareItem, child);
            }

            var vItemCtrl = this.CheckAndAddComp<UIItemCtrl>(go, true, null);
            Games.Item.CItem vItem = vItemCtrl.Item;
            if (vItem == null)
            {
                vItem = new Games.Item.CItem();
            }
            // The reused item is cleaned up before the reward id and count are set.
            vItem.CleanUp();

            vItem.ItemId = vTable.ItemId;
            vItem.ItemCount = vTable.ItemNum;

            vItemCtrl.ChangeItem(vItem, m_ItemShowType);
            vItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        child = trans.Find("Before");
        if (child != null)
        {
            // Before shows the list price: child 0 is its label and child 1 its currency sprite.
            // The prefab must give Before at least two children, as GetChild throws for an index
            // past the end.
            Transform tmpChild = child.GetChild(0);
            if (tmpChild != null)
            {
                label = tmpChild.GetComponent<UILabel>();
                UIManager.SetLabel(label, vTable.Price.ToString());
            }

            tmpChild = child.GetChild(1);
            if (tmpChild != null)
            {
                sprite = tmpChild.GetComponent<UISprite>();
                UIManager.SetSprite(sprite, Utils.GetMoneyIcon((Shark.MONEYTYPE)vTable.MoneyType));
            }
        }


        // Now shows CcurPrice, the same amount the buy handler checks against the balance, with
        // the same currency icon.
        child = trans.Find("Now");
        if (child != null)
        {
            Transform tmpChild = child.GetChild(0);
            if (tmpChild != null)
            {
                label = tmpChild.GetComponent<UILabel>();
                UIManager.SetLabel(label, vTable.CcurPrice.ToString());
            }

            tmpChild = child.GetChild(1);
            if (tmpChild != null)
            {
                sprite = tmpChild.GetComponent<UISprite>();
                UIManager.SetSprite(sprite, Utils.GetMoneyIcon((Shark.MONEYTYPE)vTable.MoneyType));
            }
        }
        child = trans.Find("BuyBtn");
        if (child != null)
        {
            // The buy button is shown on every filled row whatever the sold count. The handler is
            // assigned rather than added, so reused rows keep one listener.
            child.gameObject.SetActive(true);
            UIEventListener.Get(child.gameObject).onClick = OnBuyBtnClick;
        }
        child = trans.Find("Limited");
        if (child != null)
        {
            label = child.GetComponent<UILabel>();
            // Shows Sold over LimitItemNum; for example, 3 sold against a limit of 5 reads 3/5.
            UIManager.SetLabel(label, vUnit.Sold + "/" + vTable.LimitItemNum);
        }
    }

    /// <summary>
    /// Same countdown as the mission panel: days and hours, else hours and minutes, else minutes
    /// alone, rebuilt when the seconds part changes.
    /// </summary>
    private void UpdateCountDown()
    {
        var vEndTime = GameManager.gameManager.ServerCfg.TreasureHuntEndTime;
        var vCurTime = ServerTimeHelper.GetCurDateTime();
        if (vCurTime < vEndTime)
        {
            var vDif = (vEndTime - vCurTime);
            if (nTime1 != vDif.Seconds)
            {
                nTime1 = vDif.Seconds;
                if (vDif.Days != 0)
                {
                    m_TimeLabel.text = vDif.Days + Utils.Day + vDif.Hours + Utils.Hour;
                }
                else if (vDif.Hours != 0)
                {
                    m_TimeLabel.text = vDif.Hours + Utils.Hour + vDif.Minutes + Utils.Minute;
                }
                else
                {
                    m_TimeLabel.text = vDif.Minutes + Utils.Minute;
                }
            }
        }
        else
        {
            // After the end time the label shows dictionary string 1671001 on every call.
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    /// <summary>
    /// 事件更新界面
    /// </summary>
    private void UpdatePanelInfo()
    {
        SetItemList();
    }
    //购买
    private void OnBuyBtnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        int index = -1;
        // The parent of the button is the row, and its name is the entry Id. A non-numeric or
        // negative name ends the click.
        if (!int.TryParse(vGo.transform.parent.name, out index))
            return;


        if (index < 0)
            return;

        // The parsed Id is both the lookup key here and the Param of the request.
        var vItem = m_TreasureActivityData.GetShopUnit(index);
        if (vItem == null)
            return;

        var vTable = Shark.DataInstance<Shark.Tab_TreasureHuntShopItem>.Instance.GetDataById(vItem.Id);
        if (vTable == null)
            return;

        // Only money types 1 and 21 are checked on the client, and for type 21 the balance counts
        // type 21 plus type 1. For example, a type-21 price of 100 with 30 of type 21 and 80 of
        // type 1 totals 110, so the request is sent. With 60 of type 1 the total is 90 and the
        // recharge tip opens instead.
        if (vTable.MoneyType == 1 || vTable.MoneyType == 21)
        {
            long currency = -1;
            if (vTable.MoneyType == 1)
            {
                currency = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1);
            }
            else if (vTable.MoneyType == 21)
            {
                currency = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(21) + GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1);
            }

            //判断余额是否足够
            //当前价格
            if (currency < vTable.CcurPrice)
            {
                UIManager.ShowUI(UIInfo.TipRecharge);
                return;
            }
            else
            {
                Shark.CG_TreasureHunt_Ask vMsg = new Shark.CG_TreasureHunt_Ask();
                vMsg.Action = 2;
                vMsg.Param = index;
                // Action 2 with the entry Id. Rows redraw only when a refresh event comes back.
                Shark.NetworkSystem.Instance.SendMessage(vMsg);
            }
        }
        else
        {
            // Any other money type sends the request with no client-side balance check.
            Shark.CG_TreasureHunt_Ask vMsg = new Shark.CG_TreasureHunt_Ask();
            vMsg.Action = 2;
            vMsg.Param = index;
            Shark.NetworkSystem.Instance.SendMessage(vMsg);
        }


        return;
    }

    #endregion
}
