/*
 * Builds the right-hand column of tabs for the UI described by UICommonTitle.uiInfo and keeps one
 * tab selected. InitTabs walks each configured tab slot, drops slots whose function is not open in
 * the player's FunctionOpen bits or that special rules or functionOpenCallBack reject,
 * instantiates a tab for each kept slot under tabParent, and selects the first kept slot unless
 * the cached UI value says otherwise. Selection goes through SwitchTab, which tab items call back
 * into, and through Event_SelectDiamondTab; red dots follow Event_SetDiamondTabRedPoint. Selecting
 * a tab also updates the title text and info button via UICommonTitle.SetTitleAndInfo.
 */
using System;
using Shark;
using System.Collections.Generic;
using UnityEngine;

public class UICommonRightDiamondTabs : ComponentBase
{
    //----------------------------Property-----------------------------------//
    [HideInInspector]
    public List<UICommonRightDiamondTabItem> m_diamonTabs = new List<UICommonRightDiamondTabItem>();

    [Header("Object")]
    //------------------------------Object-------------------------------//
    public GameObject tabObjInstance;
    public UIGrid tabParent;
    public UICommonTitle commonTitle;

    //-----------------------------引用obj-------------------------------//
    private GameObject itemRoot001;
    //-----------------------------回调-------------------------------//
    public delegate bool FunctionOpen(int id);
    /// <summary>
    /// Optional filter for slots whose function id is -1: given the slot index, false drops that
    /// slot. When null, every such slot is kept.
    /// </summary>
    public FunctionOpen functionOpenCallBack = null;
    //-----------------------------Data---------------------------------//
    private UICommonRightDiamondTabItem m_CurSelectTab;

    #region override
    public override void Awake()
    {
        // itemRoot001 is an empty child node created once and passed to NGUITools.HideChildren
        // whenever tabs are rebuilt.
        if (itemRoot001 == null)
            itemRoot001 = UIManager.CreateEmptyNode(gameObject);

        // Attribute 0 is the tab template and 1 the grid that holds the tabs.
        AttributeList list = GetAttrList();
        tabObjInstance = list.m_lstGameObj[0];
        tabParent = list.m_lstGameObj[1].GetComponent<UIGrid>();

        //相关事件
        OnEnable();
    }

    public override void OnEnable()
    {
        // Both handlers stay registered until OnDisable; Awake also calls OnEnable directly so
        // they are live from creation.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SelectDiamondTab, SwitchTabForChangeJob);
        CEventManager.Instance.RegisterEvent<int,bool>(EEventType.Event_SetDiamondTabRedPoint, SetRedPointState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SelectDiamondTab, SwitchTabForChangeJob);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_SetDiamondTabRedPoint, SetRedPointState);
    }

    public override void OnDestroy(){}
    #endregion

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="commonTitle"></param>
    /// <param name="isSetNameByIndex"></param>
    public void InitTabs(UICommonTitle commonTitle, bool isSetNameByIndex = false)
    {

        ProfilerUtil.BeginSample("UICommonRightDiamondTabs.InitTabs");

        this.commonTitle = commonTitle;

        // On re-initialisation, m_diamonTabs is emptied and the existing tab objects are hidden
        // before new ones are instantiated, so the list only ever holds tabs from the latest call,
        // in slot order.
        if (m_diamonTabs.Count > 0)
        {
            m_diamonTabs.Clear();
            NGUITools.HideChildren(tabParent, itemRoot001);
        }
        
        // Index of the first slot that survives filtering; stays 0 if none does.
        int nDefaultIndex = 0;
        bool isDefaultSet = false; //默认的页签是否设置完成

        for (int index = 0; index < commonTitle.uiInfo.DiamondTabCount; index++)
        {
            // Function id -1 marks a slot with no function-open requirement; such slots are
            // decided by functionOpenCallBack instead.
            int functionId = commonTitle.uiInfo.DimondTabFunctionIdList[index];
            if (functionId != -1)
            {
                // For UIBaoZiLai, the double-enchantment slot is skipped once plain enchantment is
                // open.
                if (commonTitle.uiInfo.Id == (int) UiId.UIBaoZiLai && functionId == (int) FunctionOpenID.COMMON_DOUBLEENCHANTMENT)
                {
                    bool _openFlag =
                        BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
                            (int) FunctionOpenID.COMMON_ENCHANTMENT);
                    if (_openFlag)
                    {
                        continue;
                    }
                }

                if (commonTitle.uiInfo.Id == (int) UiId.UIGMHaoLi)
                {
                    if (GameManager.gameManager.PlayerDataPool.GMHaoLiData != null)
                    {
                        SMDQianKunDuoBaoData DuoBaoData = GameManager.gameManager.PlayerDataPool.GMHaoLiData.DuoBaoData;
                        if (DuoBaoData != null)
                        {
                            bool check = false;
                            // For UIGMHaoLi with quality data present, slot 0 is always shown,
                            // slot 1 needs Quality of at least 2, slot 2 at least 3, and any later
                            // slot keeps check false and is skipped. Without GMHaoLiData or
                            // DuoBaoData no slot is filtered here.
                            switch (index)
                            {
                                case 0:
                                    check = true;
                                    break;
                                case 1:
                                    check = DuoBaoData.Quality >= 2;
                                    break;
                                case 2:
                                    check = DuoBaoData.Quality >= 3;
                                    break;
                            }
                            if (!check)
                            {
                                continue;
                            }
                        }
                    }
                    
                    
                }

                byte[] data = GameManager.gameManager.PlayerDataPool.FunctionOpen;
                var dataRow = Shark.DataInstance<Shark.Tab_FunctionBase>.Instance.GetDataById(functionId);
                // A missing FunctionBase row is logged and the slot skipped instead of throwing.
                if (dataRow == null)
                {
                    LogModule.ErrorLog($"表 FunctionBase ID 為 {functionId}的數據不存在");
                    continue;
                }

                // Tests the bit for the table row's ID in the player's FunctionOpen bytes; a
                // closed function hides the slot.
                bool isOpen = BitOperator.GetBitFlag(data, dataRow.ID);
                if (!isOpen)
                {
                    continue;
                }

                if (!isDefaultSet)
                {
                    nDefaultIndex = index;
                    isDefaultSet = true;
                }
            }
            else
            {
                if (functionOpenCallBack != null)
                {
                    if (!functionOpenCallBack(index))
                    {
                        continue;
                    }
                    
                    if (!isDefaultSet)
                    {
                        nDefaultIndex = index;
                        isDefaultSet = true;
                    }
                }
                else if (!isDefaultSet)
                {
                    // With no callback, every -1 slot is kept, and the first one can become the
                    // default.
                    nDefaultIndex = index;
                    isDefaultSet = true;
                }
            }

            // Each kept slot gets a fresh instance of the template, named by slot index when
            // isSetNameByIndex is set, and is given SwitchTab as its click callback.
            GameObject newGo = GameObject.Instantiate(tabObjInstance);
            if (isSetNameByIndex)
            {
                newGo.name = index.ToString();
            }
            UICommonRightDiamondTabItem item =
                this.CheckAndAddComp<UICommonRightDiamondTabItem>(newGo);
            item.Init(commonTitle.uiInfo, index, newGo,  this.SwitchTab);
            UIChecker.SetParent(newGo, tabParent.gameObject);
            m_diamonTabs.Add(item);

        }
        tabParent.Reposition();
        // The default tab is selected only when the cached UI value modulo 10 is zero or negative;
        // e.g. 20 gives 0 and selects it, 23 gives 3 and skips it.
        int cacheParam = UIManager.GetCacheUIInfo()%10;
        if (cacheParam <= 0)
        {
            //设置默认按钮
            SwitchTab(nDefaultIndex);
        }

        ProfilerUtil.EndSample();
    }

    /// <summary>
    /// Handles Event_SelectDiamondTab, but only while this title belongs to UIJieSuo; other UIs
    /// ignore the event.
    /// </summary>
    public void SwitchTabForChangeJob(int id)
    {
        if (commonTitle.uiInfo.Id != (int)UiId.UIJieSuo)
            return;

        if (m_CurSelectTab != null && m_CurSelectTab.tabId == id)
            return;
        UICommonRightDiamondTabItem newSelectItem = null;

        if (commonTitle != null)
            commonTitle.SetTitleAndInfo(id);
        
        // Marks the tabs whose tabId equals id as selected and clears the rest; the title has
        // already been updated with the same id.
        for (int index = 0; index < m_diamonTabs.Count; index++)
        {
            if (m_diamonTabs[index] != null)
            {
                m_diamonTabs[index].SetSelect(m_diamonTabs[index].tabId == id);
                if (m_diamonTabs[index].tabId == id)
                {
                    newSelectItem = m_diamonTabs[index];
                }
            }
        }
    }

    /// <summary>
    /// Called by each tab item and by InitTabs for the default; id is handed to SetTitleAndInfo,
    /// which uses it to index the UIInfo per-tab lists.
    /// </summary>
    public void SwitchTab(int id)
    {
        if (m_CurSelectTab != null && m_CurSelectTab.tabId == id)
            return;
        UICommonRightDiamondTabItem newSelectItem = null;

        if (commonTitle != null)
            commonTitle.SetTitleAndInfo(id);

        // Same selection pass as SwitchTabForChangeJob: only matching tabs end up selected.
        for (int index = 0; index < m_diamonTabs.Count; index++)
        {
            if (m_diamonTabs[index] != null)
            {
                m_diamonTabs[index].SetSelect(m_diamonTabs[index].tabId == id);
                if (m_diamonTabs[index].tabId == id)
                {
                    newSelectItem = m_diamonTabs[index];
                }
            }
        }
    }

    /// <summary>
    /// Stops at the first tab with this id, and only calls SetActive when the red dot's state
    /// differs.
    /// </summary>
    public void SetRedPointState(int id, bool isShow)
    {
        if (m_diamonTabs != null)
        {
            for (int index = 0; index < m_diamonTabs.Count; index++)
            {
                if (m_diamonTabs[index] != null)
                {
                    if (m_diamonTabs[index].tabId == id)
                    {
                        if (m_diamonTabs[index].redPoint.activeSelf != isShow)
                        {
                            m_diamonTabs[index].redPoint.SetActive(isShow);
                        }
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same lookup as SetRedPointState, but toggles the new icon through UIChecker.SetActive
    /// without the state comparison.
    /// </summary>
    public void SetNewIconState(int id, bool isShow)
    {
        if (m_diamonTabs != null)
        {
            for (int index = 0; index < m_diamonTabs.Count; index++)
            {
                if (m_diamonTabs[index] != null)
                {
                    if (m_diamonTabs[index].tabId == id)
                    {
                        UIChecker.SetActive(m_diamonTabs[index].newIcon, isShow);
                        break;
                    }
                }
            }
        }
    }
    
    
}
