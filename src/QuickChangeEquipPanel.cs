/*
 * Drives a drop-down that switches the player to another row of the quick-change table, or to a
 * favourite row, depending on m_QuickChangeType. Callers must invoke UpdateQuickChangeEquipView
 * when the panel opens; it reads the current index from the suit data, rebuilds the grid of
 * sub-buttons from the matching table rows, sets the main label and collapses the list. Clicking a
 * sub-button closes the list and either opens the unlock purchase UI or sends a change request
 * carrying the row id. The visible state is then refreshed by the event handlers that OnEnable
 * registers and OnDisable or OnDestroy removes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;

public class QuickChangeEquipPanel : ComponentBase
{
    /// <summary>
    /// This is only the starting value; UpdateQuickChangeEquipView overwrites it on every open.
    /// </summary>
    public Shark.EQuickChangeType m_QuickChangeType = Shark.EQuickChangeType.E_QUICK_CHANGE_EQUIP;
    /// <summary>
    /// Keeps registration paired, so OnDestroy calling OnDisable after a normal disable does not
    /// unregister twice.
    /// </summary>
    bool isRegisterEvent = false;
    /// <summary>
    /// Not cached: each access goes back to the player data pool.
    /// </summary>
    SuitEquipData m_SuitEquipData { get { return GameManager.gameManager.PlayerDataPool.SuitEquipData; } }
    GameObject m_SubBtnPrefab;
    UIButton m_MainBtn;
    UILabel m_MainLabel;
    UISprite m_Arrow;
    GameObject m_SubPanel;
    UIGrid m_Grid;
    Transform m_GridTr;
    UIButton m_CloseBtn;

    int m_BitNum;
    /// <summary>
    /// Id of the row that is active now. The click handler compares it with table ids, and
    /// SetMainLabel looks up the row by it.
    /// </summary>
    int m_CurEquipIndex;
    /// <summary>
    /// Id from the last sub-button click, kept so that the unlock UI callback can report it.
    /// </summary>
    int m_CurSelectId;
    /// <summary>
    /// Last clicked button that was not already active. UpdateUnLockBtn refreshes its lock sprite.
    /// </summary>
    DropDownSubBtn m_SelectBtn;
    
    public override void Awake()
    {
        // InitAttr must run first, because Init hides m_SubPanel, which InitAttr assigns.
        InitAttr();
        Init();
        Start();
    }

    void Start()
    {
    }

    void Init()
    {
        UIChecker.SetActive(m_SubPanel, false);
    }

    void InitAttr()
    {
        // The panel depends on the order of the attribute list: objects 0–2 are the sub panel, the
        // button prefab and the grid; buttons 0 and 1 are main and close.
        AttributeList tAtt = GetAttrList();
        m_SubPanel = tAtt.m_lstGameObj[0];
        m_SubBtnPrefab = tAtt.m_lstGameObj[1];
        m_Grid = tAtt.m_lstGameObj[2].GetComponent<UIGrid>();
        m_GridTr = m_Grid.transform;

        m_Arrow = tAtt.m_lstSprite[0];

        m_MainLabel = tAtt.m_lstLabel[0];
        m_MainBtn = tAtt.m_lstUIButton[0];
        m_MainBtn.onClick.Add(new EventDelegate(MainBtnOnClick));

        m_CloseBtn = tAtt.m_lstUIButton[1];
        m_CloseBtn.onClick.Add(new EventDelegate(CloseSubPanel));
    }

    /// <summary>
    /// 打开时调用
    /// </summary>
    public void UpdateQuickChangeEquipView(Shark.EQuickChangeType type)
    {
        m_QuickChangeType = type;
        // The index has to be read before SetMainLabel, which looks up the row by m_CurEquipIndex.
        m_CurEquipIndex = GetCurrentEquipIndex();
        InitSubPanel();
        SetMainLabel();
        // Also resets the arrow flip, so every open starts with the list collapsed.
        CloseSubPanel();
    }

    int GetCurrentEquipIndex()
    {
        // The favourite type reads CurrentFavIndex; every other type reads CurrentEquipIndex.
        if (m_QuickChangeType == Shark.EQuickChangeType.E_QUICK_CHANGE_FAVOURITE_EQUIP)
        {
            return m_SuitEquipData.CurrentFavIndex;
        }
        return m_SuitEquipData.CurrentEquipIndex;
    }

    /// <summary>
    /// 初始化下拉选择面板
    /// </summary>
    void InitSubPanel()
    {
        List<Tab_QuickChangeEquip> dataList = new List<Tab_QuickChangeEquip>();
        List<Tab_QuickChangeEquip> list = DataInstance<Tab_QuickChangeEquip>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_QuickChangeEquip data = list[i];
            // Keeps only the rows for the current type. For example, table rows typed 1, 2 and 1,
            // filtered for type 1, give a two-item list.
            if (data.Type != (int) m_QuickChangeType)
                continue;
            dataList.Add(data);
        }


        GameObject go;
        for (int i = 0; i < dataList.Count; i++)
        {
            // Existing grid children are reused and only extra ones are instantiated; surplus
            // children from a longer earlier list are hidden.
            if (i < m_GridTr.childCount)
            {
                go = m_GridTr.GetChild(i).gameObject;
                UIChecker.SetActive(go, true);
            }
            else
            {
                go = GameObject.Instantiate(m_SubBtnPrefab, m_GridTr);
            }

            Tab_QuickChangeEquip itemData = dataList[i];
            DropDownSubBtn dropDownBtn = this.CheckAndAddComp<DropDownSubBtn>(go);
            // Init and the click handler are applied again on every rebuild, so a reused child
            // shows its new row.
            dropDownBtn.Init(itemData);
            dropDownBtn.SetBtnOnClick(SubBtnOnClick, go);
        }
        for (int i = dataList.Count; i < m_GridTr.childCount; i++)
            UIChecker.SetActive(m_GridTr.GetChild(i).gameObject, false);
        // Lays out the grid again after children were shown, created or hidden.
        m_Grid.Reposition();
    }

    void SetMainLabel()
    {
        //修改名称
        if (m_QuickChangeType == Shark.EQuickChangeType.E_QUICK_CHANGE_EQUIP)
        {
            // The plain equip type shows a fixed dictionary string. Other types show the current
            // row's name, and the label is left unchanged when no row has that id.
            m_MainLabel.text = StrDictionary.GetClientDictionaryString(7261);
        }
        else
        {
            Tab_QuickChangeEquip data = DataInstance<Tab_QuickChangeEquip>.Instance.GetDataById(m_CurEquipIndex);
            if (data != null)
            {
                m_MainLabel.text = data.Name;
            }
        }
    }

    void SetArrow(bool isShow)
    {
        // A horizontal flip marks the list as open and a vertical flip marks it as closed.
        m_Arrow.flip = isShow ? UIBasicSprite.Flip.Horizontally : UIBasicSprite.Flip.Vertically;
    }


    /// <summary>
    /// 主按钮点击事件
    /// </summary>
    void MainBtnOnClick()
    {
        // For the plain equip type the main button does nothing, so only the other types can open
        // the list.
        if (m_QuickChangeType == Shark.EQuickChangeType.E_QUICK_CHANGE_EQUIP)
            return;

        bool isOpen = true;
        if (m_QuickChangeType == Shark.EQuickChangeType.E_QUICK_CHANGE_EQUIP)
        {
            isOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen
                , (int)Shark.Function_Type.Function_Type_EquipTeam3);
        }
        else
        {
            // Other types need the EquipTeam2 bit in the player's FunctionOpen flags; without it a
            // tip appears and the list stays closed.
            isOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen
                , (int)Shark.Function_Type.Function_Type_EquipTeam2);
        }

        if (!isOpen)
        {
            MessageTipManager.ShowTips(2003005);
            return;
        }
        
        // A click while the list is already open changes nothing.
        if (m_SubPanel.activeSelf)
            return;
        SetArrow(true);
        UIChecker.SetActive(m_SubPanel, true);
    }

    void SubBtnOnClick(GameObject go)
    {
        DropDownSubBtn btnItem = this.CheckAndAddComp<DropDownSubBtn>(go);
        if (btnItem == null)
        {
            return;
        }
        // The list is closed before the click is handled, so it hides whether a request is sent or
        // the unlock UI opens.
        CloseSubPanel();
        OnSuitEquipBtnClick(btnItem);
    }

    void CloseSubPanel()
    {
        UIChecker.SetActive(m_SubPanel, false);
        SetArrow(false);
    }

    void OnSuitEquipBtnClick(DropDownSubBtn btnItem)
    {
        int dataId = btnItem.GetDataId();
        // Recorded even when the click hits the active row and the method returns right after.
        m_CurSelectId = dataId;

        // Clicking the active row sends nothing and leaves m_SelectBtn unchanged.
        if (dataId == m_CurEquipIndex)
        {
            return;
        }

        m_SelectBtn = btnItem;
        // Locked rows open the unlock UI instead of sending a request.
        if (btnItem.bLock)
        {
            SetUnLockEquipSuitPanel();
        }
        else if (m_QuickChangeType == Shark.EQuickChangeType.E_QUICK_CHANGE_EQUIP)
        {
            CG_QuickChangeEquip_Ask cq = new CG_QuickChangeEquip_Ask();
            cq.Index = dataId;
            NetworkSystem.Instance.SendMessage(cq);
        }
        else
        {
            // All non-equip types send the favourite request.
            CG_QuickChangeFavEquip_Ask cg = new CG_QuickChangeFavEquip_Ask();
            cg.Index = dataId;
            NetworkSystem.Instance.SendMessage(cg);
        }
    }

    /// <summary>
    /// 显示解锁面板
    /// </summary>
    private void SetUnLockEquipSuitPanel()
    {
        UIManager.ShowUI(UIInfo.BuyWithShopListEntryRightPanel, (bool bSuccess, object[] objs) =>
        {
            // The lambda reads m_CurSelectId at the moment the callback runs, not the moment
            // ShowUI was called.
            CEventManager.Instance.FireEvent(EEventType.Event_ShowEquipQuickChangeItemUnlockTip, m_CurSelectId);
        });
    }

    /// <summary>
    /// 更新面板
    /// </summary>
    void UpdateDropDownPanel()
    {
        // Only the index and the label are refreshed; the grid is not rebuilt.
        m_CurEquipIndex = GetCurrentEquipIndex();
        SetMainLabel();
    }

    /// <summary>
    /// Handles both the unlock event and the favourite-change event. It refreshes the label but
    /// does not reload m_CurEquipIndex.
    /// </summary>
    void UpdateUnLockBtn()
    {
        SetMainLabel();
        if (m_SelectBtn != null)
            m_SelectBtn.SetLockSpState();
    }


    /// <summary>
    /// 刷新更新道具面板，自动点向第一个道具
    /// </summary>
    void UpdateItemUnlockPanel()
    {
        // Picks the first visible grid child whose "Lock" child is still active and handles it as
        // if it were clicked.
        for (int i = 0; i < m_GridTr.childCount; i++)
        {
            Transform tr = m_GridTr.GetChild(i);
            Transform tfLock = tr.Find("Lock");
            // Only active children that still have an active child named "Lock" qualify. The first
            // match is clicked through SubBtnOnClick, which may then send a request or open the
            // unlock UI.
            if (tfLock != null && tr.gameObject.activeSelf && tfLock.gameObject.activeSelf)
            {
                SubBtnOnClick(tfLock.parent.gameObject);
                return;
            }
        }
    }

    public override void OnEnable()
    {
        if (isRegisterEvent) return;
        isRegisterEvent = true;

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQuickChangeEquip, UpdateDropDownPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateUnlockQuickChangeEquip, UpdateUnLockBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQuickChangeFavEquip, UpdateUnLockBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateEquipQuickChangeItemUnlock, UpdateItemUnlockPanel);
    }

    public override void OnDisable()
    {
        if (!isRegisterEvent) return;
        isRegisterEvent = false;

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQuickChangeEquip, UpdateDropDownPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateUnlockQuickChangeEquip, UpdateUnLockBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQuickChangeFavEquip, UpdateUnLockBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateEquipQuickChangeItemUnlock, UpdateItemUnlockPanel);
    }

    public override void OnDestroy()
    {
        // Reuses the unregister path; the flag makes this call harmless after OnDisable has
        // already run.
        OnDisable();
    }
}
