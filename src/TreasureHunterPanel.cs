/*
 * Shows a list of hunt reward rows with a countdown and a count label, and sends a claim request
 * when a row's claim button is clicked. Awake binds the widgets, registers two refresh events and
 * does the first fill. Those events, and the first show, run SetItemList and SetCountInfo, so rows
 * are rebuilt from the shared TreasureActivityData in the player data pool. Rows are reused by
 * position in the grid and named after their entry Id. OnGetBtnClick reads that name back to find
 * which entry to claim. Update redraws the countdown label against the server end time.
 */
using Games.GlobeDefine;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class TreasureHunterPanel : ComponentBase
{
    #region 组件
    private GameObject m_ItemPanel;
    private UIScrollView m_ItemSV;
    private UIGrid m_ItemGrid;
    private GameObject m_ItemUnit;
    private GameObject m_SquareItem;
    private UILabel m_TimeLabel;
    private UILabel m_CountLabel;
    #endregion

    #region 属性

    /// <summary>
    /// Read through on each access, so every refresh sees the current pool data rather than a copy
    /// held by the panel.
    /// </summary>
    private TreasureActivityData m_TreasureActivityData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.TreasureActivityData;
        }
    }
    #endregion
    #region 变量

    /// <summary>
    /// True until the first FillListInfo has laid out the grid and reset the scroll view.
    /// </summary>
    private bool m_IsFirst;
    private List<SMDBonusStatus> m_ShowList;
    /// <summary>
    /// Bit value for item show type 3701, passed to every reward square's ChangeItem.
    /// </summary>
    private int m_ItemShowType;

    /// <summary>
    /// Last seen seconds component of the remaining time; the countdown label is rewritten only
    /// when this changes.
    /// </summary>
    private int nTime1;
    #endregion

    #region 基础
    private void InitVariables()
    {
        CreateUpdateTimer(UpdateTimerType.OneThousand);

        m_IsFirst = true;
        m_ShowList = new List<SMDBonusStatus>();
        m_ItemShowType = Utils.GetBitNumOfItemShowTypeList(3701);

        // TimeSpan.Seconds is 0 to 59 for a remaining span, so -1 makes the first UpdateCountDown
        // always write the label.
        nTime1 = -1;
    }

    // 将Inspector面板上的GameObject和UI组件。
    private void InitInspector()
    {
        var attrList = GetAttrList();
        List<GameObject> go = attrList.m_lstGameObj;
        List<UILabel> label = attrList.m_lstLabel;
        List<UIButton> btn = attrList.m_lstUIButton;

        m_ItemPanel = go[0];
        m_ItemSV = go[1].GetComponent<UIScrollView>();
        m_ItemGrid = go[2].GetComponent<UIGrid>();
        m_ItemUnit = go[3];
        m_SquareItem = go[4];

        m_TimeLabel = go[5].GetComponent<UILabel>();
        m_CountLabel = go[6].GetComponent<UILabel>();

    }

    // Awake(在实例被创建时调用)。
    public override void Awake()
    {
        // Awake does all setup in order: fields, widget binding, event registration, then the
        // first fill through Start and OnShow.
        InitVariables();
        InitInspector();

        OnEnable();
        Start();
    }

    private void Start()
    {
        OnShow();
    }

    // OnEnable(当对象变为可用或激活状态时调用)。
    public override void OnEnable()
    {
        // Both events go to the same refresh, so either one rebuilds the rows and the count label.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasureActivityUI, UpdatePanelInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasureHunterPanel, UpdatePanelInfo);
    }

    public override void Update()
    {
        UpdateCountDown();
    }

    // OnDisable(当对象变为不可用或非激活状态时调用)。
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasureActivityUI, UpdatePanelInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasureHunterPanel, UpdatePanelInfo);
    }

    private void Dispose()
    {

    }

    // OnDestroy(当MonoBehaviour将被销毁时调用)。
    public override void OnDestroy()
    {
        Dispose();
        // Unregisters the event handlers so a destroyed panel is no longer called back.
        OnDisable();
    }

    public void OnShow()
    {
        SetItemList();
        SetCountInfo();
    }

    public void OnHide()
    {

    }
    #endregion

    /// <summary>
    /// SetItemInfo.
    /// </summary>
    private void SetItemList()
    {
        // The list is cleared first so entries from an earlier refresh do not pile up.
        m_ShowList.Clear();
        m_ShowList.AddRange(m_TreasureActivityData.GetHuntList());
        FillListInfo(m_ShowList);
    }

    private void FillListInfo(List<SMDBonusStatus> vList)
    {
        int pos = 0;
        for (var index = 0; index < vList.Count; ++index)
        {
            SMDBonusStatus page = vList[index];
            GameObject item = null;

            // Children are reused by position; a new row is cloned from m_ItemUnit only when the
            // grid has too few children.
            if (pos < m_ItemGrid.transform.childCount)
            {
                item = m_ItemGrid.transform.GetChild(pos).gameObject;
            }
            if (item == null)
            {
                item = UnityEngine.Object.Instantiate(m_ItemUnit, m_ItemGrid.transform);
                // Asks the grid to lay out again because a new child was added.
                m_ItemGrid.repositionNow = true;
            }
            item.SetActive(true);

            item.name = page.Id.ToString();
            SetItemUnitInfo(item.transform, page);
            pos++;
        }

        // Surplus rows are hidden and named "-1", so a click on a stale row fails the index check
        // in OnGetBtnClick. For example, 5 entries in a 7-child grid hide children 5 and 6.
        for (var index1 = pos; index1 < m_ItemGrid.transform.childCount; index1++)
        {
            Transform child = m_ItemGrid.transform.GetChild(index1);
            child.gameObject.SetActive(false);
            child.name = "-1";
        }

        // The grid is laid out and the scroll view reset only on the first fill (later, new rows
        // only have the grid lay them out), so later refreshes keep the user's scroll position.
        if (m_IsFirst)
        {
            m_IsFirst = false;
            m_ItemGrid.Reposition();
            m_ItemSV.ResetPosition();
        }
    }

    private void SetItemUnitInfo(Transform trans, SMDBonusStatus vUnit)
    {
        if (vUnit == null)
        {
            return;
        }
        // Rows whose Id has no award table entry are left with their earlier contents.
        Tab_SYHXianYuShengHuiAward info = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.GetDataById(vUnit.Id);
        if (info == null)
        {
            return;
        }

        UILabel label = null;
        UISprite sprite = null;

        Transform child = trans.Find("Name");
        if (child != null)
        {
            label = child.GetComponent<UILabel>();
            UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(info.DicId));
        }
        child = trans.Find("Condition");
        if (child != null)
        {
            label = child.GetComponent<UILabel>();
            UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(30077001, vUnit.Target));
        }
        child = trans.Find("Grid");
        if (child != null)
        {
            // If the stage bonus row is missing, the method returns here, so the Get, No and
            // GetBtn states below are not updated for this row.
            Tab_SYHBonusByStage itemInfo = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(info.AwardIdex);
            if (itemInfo == null)
            {
                return;
            }
            int index = 0;
            GameObject item = null;
            for (int i = 0; i < itemInfo.ItemIDList.Count; i++)
            {
                // Ids of zero or below are skipped, and index counts only the squares shown.
                // ItemNumList is read with the same i, so the two lists are parallel. For example,
                // ids [101, 0, 205] give two squares, with counts from ItemNumList[0] and
                // ItemNumList[2].
                if (itemInfo.ItemIDList[i] <= 0)
                {
                    continue;
                }

                if (child.childCount > index)
                {
                    item = child.GetChild(index).gameObject;
                }
                else
                {
                    item = UnityEngine.Object.Instantiate(m_SquareItem, child);
                }
                item.SetActive(true);
                item.name = itemInfo.ItemIDList[i].ToString();
                UIItemCtrl squareCtrl = CheckAndAddComp<UIItemCtrl>(item);
                Games.Item.CItem citem = squareCtrl.Item;
                if (citem == null)
                    citem = new Games.Item.CItem();
                citem.CleanUp();
                citem.ItemId = itemInfo.ItemIDList[i];
                citem.ItemCount = itemInfo.ItemNumList[i];
                squareCtrl.ChangeItem(citem, m_ItemShowType);
                squareCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                index++;
            }
            // Squares beyond the rewards shown are hidden and named "-1" for reuse on a later
            // refresh.
            for (int j = index; j < child.childCount; j++)
            {
                Transform i = child.GetChild(j);
                i.gameObject.SetActive(false);
                i.name = "-1";
            }
        }

        child = trans.Find("Get");
        if (child != null)
        {
            // Status 2 shows only "Get", status 0 shows only "No", and status 1 shows only the
            // claim button.
            child.gameObject.SetActive((vUnit.Status == (char)2));
        }
        child = trans.Find("No");
        if (child != null)
        {
            child.gameObject.SetActive((vUnit.Status == (char)0));
        }

        child = trans.Find("GetBtn");
        if (child != null)
        {
            if (vUnit.Status == (char)1)
            {
                child.gameObject.SetActive(true);
                // Assignment rather than +=, so rebuilding a row replaces its click handler
                // instead of stacking handlers.
                UIEventListener.Get(child.gameObject).onClick = (UIEventListener.VoidDelegate)OnGetBtnClick;
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    private void UpdateCountDown()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.TreasureHuntEndTime;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        if (curTime < endTime)
        {
            TimeSpan leftTime = endTime - curTime;
            // Runs every update, but the label text changes only when the seconds component ticks
            // over.
            if (nTime1 != leftTime.Seconds)
            {
                nTime1 = leftTime.Seconds;
                // Shows days and hours while at least a day is left, then hours and minutes, then
                // minutes only. For example, 1 day 3 h 20 m shows 1 day 3 hours, and 0 h 45 m
                // shows 45 minutes.
                if (leftTime.Days != 0)
                {
                    m_TimeLabel.text = leftTime.Days + Utils.Day + leftTime.Hours + Utils.Hour;
                }
                else if (leftTime.Hours != 0)
                {
                    m_TimeLabel.text = leftTime.Hours + Utils.Hour + leftTime.Minutes + Utils.Minute;
                }
                else
                {
                    m_TimeLabel.text = leftTime.Minutes + Utils.Minute;
                }
            }
        }
        else
        {
            // Once the end time is reached, this fixed string is written on every update.
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1671001);
        }
    }

    /// <summary>
    /// OnSetCountInfo.
    /// </summary>
    private void SetCountInfo()
    {
        UIManager.SetLabel(m_CountLabel,StrDictionary.GetClientDictionaryString(160046, m_TreasureActivityData.GetTreasureTimes()));
    }

    private void UpdatePanelInfo()
    {
        SetItemList();
        SetCountInfo();
    }

    private void OnGetBtnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0F);
        int index = -1;
        // The button's parent is the row, whose name was set to the entry Id in FillListInfo, so
        // the parsed value is that Id.
        if (!int.TryParse(vGo.transform.parent.name, out index))
        {
            return;
        }
        // Hidden rows are named "-1", so this rejects clicks that reach a stale row.
        if (index < 0)
        {
            return;
        }
        SMDBonusStatus vStatus = m_TreasureActivityData.GetHuntUnit(index);
        if (vStatus == null)
        {
            return;
        }
        Tab_SYHXianYuShengHuiAward info = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.GetDataById(vStatus.Id);
        if (info == null)
        {
            return;
        }

        // The request carries action 3 with the row Id as its parameter.
        CG_TreasureHunt_Ask ask = new CG_TreasureHunt_Ask();
        ask.Action = 3;
        ask.Param = index;
        NetworkSystem.Instance.SendMessage(ask);
    }
}
