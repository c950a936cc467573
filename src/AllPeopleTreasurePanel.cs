/*
 * Shows the treasure activity's mission list as a scrolling grid, one row per entry from the
 * shared TreasureActivityData, with a countdown to the server-configured end time. Awake sets up
 * state, binds the prefab objects, registers for two refresh events and fills the grid. Every
 * event rebuilds the rows through SetItemList and FillListInfo, which reuse grid children by
 * position. Each row is named after its entry's Id, and the Get and Go click handlers read that
 * name back from the button's parent, so the buttons must stay direct children of the row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AllPeopleTreasurePanel : ComponentBase
{
    #region 变量定义
    private GameObject m_ItemPanel;
    private UIScrollView m_ItemSV;
    private UIGrid m_ItemGrid;
    private GameObject m_ItemUnit;

    private GameObject m_SquareItem;
    private UILabel m_TimeLabel;

    /// <summary>
    /// True until the first FillListInfo runs; it gates the one-time grid reposition and scroll
    /// reset.
    /// </summary>
    private bool m_IsFirst;
    /// <summary>
    /// Buffer for the current mission entries; it is cleared and refilled on each refresh instead
    /// of being replaced.
    /// </summary>
    private List<Shark.SMDBonusStatus> m_ShowList;

    /// <summary>
    /// Display flags for the reward icons, read once from show-type list 3701 and passed to every
    /// UIItemCtrl.ChangeItem call in this panel.
    /// </summary>
    private int m_ItemShowType = 0;
    /// <summary>
    /// Seconds part of the remaining time last written to the label; -1 makes the first countdown
    /// check always write.
    /// </summary>
    private int nTime1 = -1;
    /// <summary>
    /// Read through the player data pool on every access, so the panel sees the pool's current
    /// activity object and never holds its own copy.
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
        m_ShowList = new List<Shark.SMDBonusStatus>();
        m_ItemShowType = Utils.GetBitNumOfItemShowTypeList(3701);
        nTime1 = -1;
    }



    /// <summary>
    /// Objects are bound by their fixed position in the prefab's attribute list: 0 panel, 1 scroll
    /// view, 2 grid, 3 row template, 4 item icon template, 5 countdown label. A list with fewer
    /// than six entries throws here.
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
        // Order matters: InitVariables creates m_ShowList and InitInspector binds the grid before
        // Start fills the list. OnEnable is called directly so the refresh events are registered
        // during Awake.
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
        // The shared activity event and this panel's own event both lead to the same full rebuild.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAllPeopleTreasurePanel, UpdatePanelInfo);
    }

    // Update is called once per frame
    public override void Update()
    {
        // Runs every frame, but the label text is only rewritten when the seconds part of the
        // remaining time changes.
        UpdateCountDown();
    }

    /// <summary> called when ui object inactive </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasureActivityUI, UpdatePanelInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAllPeopleTreasurePanel, UpdatePanelInfo);
    }

    /// <summary> Dispose function </summary>
    private void Dispose()
    { }

    /// <summary> ui object destroy function </summary>
    public override void OnDestroy()
    {
        Dispose();
        // Unregisters both events on destroy by reusing OnDisable.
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
    /// Copies the current mission list from the shared data into m_ShowList and then lays it out.
    /// Used both on show and on every refresh event.
    /// </summary>
    private void SetItemList()
    {
        m_ShowList.Clear();
        m_ShowList.AddRange(m_TreasureActivityData.GetMissionList());

        FillListInfo(m_ShowList);
    }

    /// <summary>
    /// Makes grid child i show entry i. Existing children are reused in order, missing ones are
    /// cloned from m_ItemUnit, and leftover children are hidden. For example, with 5 children and 3
    /// entries, children 0 to 2 are filled and 3 and 4 are hidden. With 5 children and 7 entries,
    /// two rows are cloned.
    /// </summary>
    private void FillListInfo(List<Shark.SMDBonusStatus> vList)
    {
        int index = 0;
        Shark.SMDBonusStatus vUnit = null;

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
                // A cloned row changes the grid's contents, so the grid is flagged to lay out
                // again.
                m_ItemGrid.repositionNow = true;
            }
            unit.SetActive(true);

            // The row name carries the entry Id. The Get and Go handlers parse it back from the
            // button's parent and use it as the lookup key.
            unit.name = vUnit.Id.ToString();

            SetItemUnitInfo(unit.transform, vUnit);
            index++;
        }

        for (int i = index; i < m_ItemGrid.transform.childCount; i++)
        {
            Transform unit = m_ItemGrid.transform.GetChild(i);
            unit.gameObject.SetActive(false);

            // Hidden rows are named "-1", which the click handlers reject through their index < 0
            // check.
            unit.name = "-1";
        }

        // Reposition and scroll reset run only on the first fill (later, only new rows make the
        // grid lay out again), so later refreshes keep the player's scroll position.
        if (m_IsFirst)
        {
            m_IsFirst = false;
            m_ItemGrid.Reposition();
            m_ItemSV.ResetPosition();
        }
    }
    /// <summary>
    /// Fills one row from the entry and its Tab_TreasureHuntMissions row. If either is missing it
    /// returns with the row left as it was. Any child the row prefab lacks is skipped.
    /// </summary>
    private void SetItemUnitInfo(Transform trans, Shark.SMDBonusStatus vUnit)
    {
        if (vUnit == null)
        {
            return;
        }
        Shark.Tab_TreasureHuntMissions vTable = Shark.DataInstance<Shark.Tab_TreasureHuntMissions>.Instance.GetDataById(vUnit.Id);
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
            UIManager.SetLabel(label, vTable.Name);
        }

        child = trans.Find("Condition");
        if (child != null)
        {
            label = child.GetComponent<UILabel>();
            // Logic types 21 and 22 show the dictionary text on its own; every other type formats
            // it with the entry's Progress and Target.
            if (vTable.LogicType == 21 || vTable.LogicType == 22)
            {
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(vTable.StrId));
            }
            else
            {
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(vTable.StrId, vUnit.Progress, vUnit.Target));
            }
        }

        child = trans.Find("Grid");
        if (child != null)
        {
            GameObject go = null;
            // Reuses the first icon under Grid when one exists, so repeated refreshes do not stack
            // extra icons.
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
            // The reused item is cleaned up before the reward id and count are written to it.
            vItem.CleanUp();

            vItem.ItemId = vTable.RewardItem;
            vItem.ItemCount = vTable.RewardCount;

            vItemCtrl.ChangeItem(vItem, m_ItemShowType);
            vItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        child = trans.Find("Get");
        if (child != null)
        {
            // Status picks which control shows: 2 shows Get, 1 shows GetBtn and 0 shows GoBtn. Any
            // other value hides all three.
            child.gameObject.SetActive(vUnit.Status == 2);
        }

        child = trans.Find("GetBtn");
        if (child != null)
        {
            if (vUnit.Status == 1)
            {
                child.gameObject.SetActive(true);
                // The handler is assigned, not added, so a reused row keeps a single click
                // listener.
                UIEventListener.Get(child.gameObject).onClick = OnGetBtnClick;
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }

        child = trans.Find("GoBtn");
        if (child != null)
        {
            if (vUnit.Status == 0)
            {
                child.gameObject.SetActive(true);
                UIEventListener.Get(child.gameObject).onClick = OnGoBtnClick;
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows the time left until TreasureHuntEndTime in two units at most: days and hours when a
    /// day or more remains, hours and minutes when an hour or more remains, otherwise minutes only.
    /// For example, 1 day 3 h 20 min gives 1, Utils.Day, 3, Utils.Hour. 45 min 10 s gives 45 and
    /// Utils.Minute.
    /// </summary>
    private void UpdateCountDown()
    {
        var vEndTime = GameManager.gameManager.ServerCfg.TreasureHuntEndTime;
        var vCurTime = ServerTimeHelper.GetCurDateTime();
        if (vCurTime < vEndTime)
        {
            var vDif = (vEndTime - vCurTime);
            // Only the seconds part is compared, so the text is rebuilt at most once per change of
            // that value.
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
            // Once the end time has passed, the label is set to dictionary string 1671001 on every
            // call.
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
    //领取
    private void OnGetBtnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        // The button's parent is the row, whose name holds the entry Id set in FillListInfo. A
        // non-numeric or negative name ends the click with no request.
        int index = -1;
        if (!int.TryParse(vGo.transform.parent.name, out index))
            return;


        if (index < 0)
            return;

        // The Id parsed from the row name is the key for GetMissionUnit and is also sent as the
        // request Param.
        var vItem = m_TreasureActivityData.GetMissionUnit(index);
        if (vItem == null)
            return;

        var vTable = Shark.DataInstance<Shark.Tab_TreasureHuntMissions>.Instance.GetDataById(vItem.Id);
        if (vTable == null)
            return;

        // Sends action 1 with the entry Id. The panel changes nothing locally and redraws only
        // when a refresh event arrives.
        Shark.CG_TreasureHunt_Ask vSend = new Shark.CG_TreasureHunt_Ask();
        vSend.Action = 1;
        vSend.Param = index;
        Shark.NetworkSystem.Instance.SendMessage(vSend);



        return;
    }
    //前往
    private void OnGoBtnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        int index = -1;
        if (!int.TryParse(vGo.transform.parent.name, out index))
            return;


        if (index < 0)
            return;

        // Same lookup as OnGetBtnClick. A negative UIInfoId in the mission table means no window
        // is opened.
        var vItem = m_TreasureActivityData.GetMissionUnit(index);
        if (vItem == null)
            return;

        var vTable = Shark.DataInstance<Shark.Tab_TreasureHuntMissions>.Instance.GetDataById(vItem.Id);
        if (vTable == null || vTable.UIInfoId < 0)
            return;

        UIManager.ShowUI(vTable.UIInfoId);

        return;
    }

    #endregion
}
