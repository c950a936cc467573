/*
 * Shows the player's old-god diamond bag as a scrolling grid of six-slot rows, filtered by two
 * dropdowns: one for step and one for god. Awake looks up the widgets, builds both dropdown lists,
 * then creates the wrap-content helper and does a first unfiltered fill. Each refresh copies the
 * bag from GuShenData and sorts it with GuShenData's comparer. It keeps the entries that pass both
 * filters held in m_SelectIndex and cuts them into rows in m_BagList, which the helper renders row
 * by row through OnRenderWrapContent. A bag-update event, or a click on any dropdown entry, runs
 * that refresh again.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class GuShenDiamondBagTip : ComponentBase 
{
    /// <summary>
    /// Row-recycling scroll container; each of its children is a row object whose own children are
    /// the item slots.
    /// </summary>
    private UICustomWrapContent m_BagWrapContent;
    /// <summary>
    /// Drives the wrap content: scroll reset, refresh with a row count, and per-row render
    /// callbacks into OnRenderWrapContent.
    /// </summary>
    private UIWrapContentHelper m_WrapContentHelper;
    
    private UILabel m_DesLabel;

    private GuShenData GuShenData => GameManager.gameManager.PlayerDataPool.GuShenData;

    //列表
    private UIButton m_GuShenOpenBtn;
    private UILabel m_GuShenLabel;
    private GameObject m_GuShenPanel;
    private UIScrollView m_GuShenScrollView;
    private UIGrid m_GuShenGrid;
    private GameObject m_GuShenUnit;

    //段位
    private UIButton m_StepOpenBtn;
    private UILabel m_StepLabel;
    private GameObject m_StepPanel;
    private UIScrollView m_StepScrollView;
    private UIGrid m_StepGrid;
    
    //货币
    private UICommonTitle m_title;

    //神器列表
    private List<List<SMDOldGodDiamondUnit>> m_BagList;
    private List<SMDOldGodDiamondUnit> m_SortBagList;
    private List<SMDOldGodDiamondUnit> m_SelectBagList;
    private List<SMDOldGodDiamondUnit> m_OtherBagList;
    /// <summary>
    /// Reused holder for the last, partial row; it is cleared and added to m_BagList only when the
    /// filtered count is not a multiple of BAG_COLUMNS.
    /// </summary>
    private List<SMDOldGodDiamondUnit> m_ResidueBagList;
    /// <summary>
    /// Slots per row; OnRenderWrapContent reads this many children from each row object, so every
    /// row object needs at least this many children.
    /// </summary>
    private int BAG_COLUMNS;
    /// <summary>
    /// Total slots shown: 600 / 6 gives the 100 rows passed to the wrap helper, and rows without
    /// data are padded with empty slots.
    /// </summary>
    private int BAG_CAPACITY;

    /// <summary>
    /// Filter state: element 0 is the selected step and element 1 the selected god id; -1 in either
    /// means that field is not filtered.
    /// </summary>
    private List<int> m_SelectIndex;

    public override void Awake()
    {
        // Lists and filter state must exist first, because the dropdown builders and the first
        // refresh below read them.
        InitVariables();
        InitInspector();
        
        // Dropdowns are built after InitInspector because they use the grids, scroll views and
        // template object it looked up.
        InitStepPanel();
        InitGuShenSelectPanel();
        
        OnEnable();
        // The helper is created only after all other setup, and the refresh right after it fills
        // the grid with the unfiltered bag.
        m_WrapContentHelper = UIWrapContentHelper.Create(m_BagWrapContent);
        m_WrapContentHelper.OnRenderEvent = OnRenderWrapContent;
        RefreshBagBySelectType();
    }

    private void InitVariables()
    {
        m_BagList = new List<List<SMDOldGodDiamondUnit>>();
        m_SortBagList = new List<SMDOldGodDiamondUnit>();
        m_SelectBagList = new List<SMDOldGodDiamondUnit>();
        m_OtherBagList = new List<SMDOldGodDiamondUnit>();
        m_ResidueBagList = new List<SMDOldGodDiamondUnit>();
        BAG_COLUMNS = 6;
        BAG_CAPACITY = 600;
        m_SelectIndex = new List<int>(){-1,-1};
    }
    
    private void InitInspector()
    {
        // Widgets are taken from the attribute list by fixed index, so reordering that list
        // silently binds the wrong objects.
        AttributeList attr = GetAttrList();
        List<GameObject> lstGo = attr.m_lstGameObj;
        
        m_BagWrapContent = lstGo[0].GetComponent<UICustomWrapContent>();

        //初始子节点
        for (int i = 0; i < m_BagWrapContent.transform.childCount; ++i)
        {
            Transform rowTransform = m_BagWrapContent.transform.GetChild(i);
            for (int j = 0; j < rowTransform.childCount; ++j)
            {
                CheckAndAddComp<GuShenDiamondItemCtrl>(rowTransform.GetChild(j).gameObject);
            }
        }

        m_GuShenOpenBtn = lstGo[1].GetComponent<UIButton>();
        m_GuShenOpenBtn.onClick.Add(new EventDelegate(OpenGuShenPanel));

        m_title = CheckAndAddComp<UICommonTitle>(lstGo[2]);
        m_title.Init(665, true, false, MONEYTYPE.MONEY_TICKET,MONEYTYPE.MONEY_SYSTEM_GUSHEN_ALLSTAR,MONEYTYPE.MONEY_GOLD);
        m_GuShenLabel = lstGo[3].GetComponent<UILabel>();
        m_GuShenPanel = lstGo[4];
        m_GuShenScrollView = lstGo[5].GetComponent<UIScrollView>();
        m_GuShenGrid = lstGo[6].GetComponent<UIGrid>();
        m_GuShenUnit = lstGo[7];
        
        m_StepOpenBtn = lstGo[8].GetComponent<UIButton>();
        m_StepOpenBtn.onClick.Add(new EventDelegate(OpenStepPanel));
        m_StepLabel = lstGo[10].GetComponent<UILabel>();
        m_StepPanel = lstGo[11];
        m_StepScrollView = lstGo[12].GetComponent<UIScrollView>();
        m_StepGrid = lstGo[13].GetComponent<UIGrid>();

        // Hooks step clicks on the grid children that exist at this point; InitStepPanel later
        // sets the same handler on the entries it builds.
        for (int i = 0; i < m_StepGrid.transform.childCount; i++)
        {
            UIEventListener.Get(m_StepGrid.GetChild(i).gameObject).onClick = OnStepBtnClick;
        }
        
        List<UILabel> lstLabel = attr.m_lstLabel;
        m_DesLabel = lstLabel[0];
        
        List<UIButton> lstUIButton = attr.m_lstUIButton;
        lstUIButton[1].onClick.Add(new EventDelegate(CloseGuShenPanel));
        lstUIButton[2].onClick.Add(new EventDelegate(OnGetDiamondBtnClick));
        lstUIButton[3].onClick.Add(new EventDelegate(CloseStepPanel));
        UIManager.SetLabel(m_DesLabel,StrDictionary.GetClientDictionaryString(26661));
    }

    public override void OnEnable()
    {
        // Paired with the unregister in OnDisable, so the bag only refreshes on updates while this
        // component is enabled.
        CEventManager.Instance.RegisterEvent(EEventType.Event_DiamondBagUpdate, UpdateBagInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DiamondBagUpdate, UpdateBagInfo);
    }

    private void UpdateBagInfo()
    {
        RefreshBagBySelectType();
    }

    private void RefreshBagBySelectType()
    {
        // Scroll goes back to the top before rebuilding, so a narrower filter does not leave the
        // view past the new content.
        m_WrapContentHelper.ResetScroll();
        
        // 清除列表数据
        m_BagList.Clear();

        // Rebuilds m_BagList from the current filters; it was emptied just above, so rows are
        // never appended twice.
        GetBagListBySelect();
        
        // The row count is 100 whatever the filter; rows past the end of m_BagList are drawn as
        // empty slots.
        m_WrapContentHelper.Refresh((int)BAG_CAPACITY/BAG_COLUMNS);
    }
    
    /// <summary>
    /// Called by the helper for each visible row object with its row index. Rows backed by data
    /// show their items, and a short last row is filled out with empty slots; rows beyond m_BagList
    /// get BAG_COLUMNS empty slots. With 14 filtered items, row 2 shows two items and four empty
    /// slots, and rows 3 to 99 are fully empty.
    /// </summary>
    private void OnRenderWrapContent(GameObject vObj, int nIndex)
    {
        if (vObj == null)
        {
            return;
        }
        // 显示行组件
        vObj.SetActive(true);

        // 索引在列表中刷新
        if (nIndex < m_BagList.Count)
        {
            List<SMDOldGodDiamondUnit> rowList = m_BagList[nIndex];
            if (rowList != null)
            {
                for (int i = 0; i < BAG_COLUMNS; i++)
                {
                    GameObject itemObj = vObj.transform.GetChild(i).gameObject;
                    itemObj.SetActive(true);
                    if (i < rowList.Count)
                    {
                        SMDOldGodDiamondUnit data = rowList[i];
                        if (data != null)
                        {
                            GuShenDiamondItemCtrl item = CheckAndAddComp<GuShenDiamondItemCtrl>(itemObj);
                            item.IsShowBagItemBg = false;
                            item.ChangeItem(data);
                            // The action button is turned on only when the player's function-open
                            // flags have the E_FUNCTION_OPLUS_HONORIMPROVE_CHANGEGEM bit set.
                            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,(int)EFunctionOpenFlag.E_FUNCTION_OPLUS_HONORIMPROVE_CHANGEGEM))
                            {
                                item.IsShowBtn(true);
                            }
                            item.CanShowCombatArrow(false);
                            item.SetDefaultButtonClick();
                        }
                    }
                    else
                    {
                        // Slots past the end of a short last row show as empty bag cells with
                        // their background on.
                        GuShenDiamondItemCtrl item = CheckAndAddComp<GuShenDiamondItemCtrl>(itemObj);
                        item.IsShowBagItemBg = true;
                        item.ChangeItem(null);
                        item.CanShowCombatArrow(false);
                        item.SetDefaultButtonClick();
                    }
                }
            }
            // Data rows stop here, so the padding loop below only runs for rows past the end of
            // m_BagList.
            return;
        }
        
        //补空
        for (int i = 0; i < BAG_COLUMNS; i++)
        {
            GameObject itemObj = vObj.transform.GetChild(i).gameObject;
            itemObj.SetActive(true);
            GuShenDiamondItemCtrl item = CheckAndAddComp<GuShenDiamondItemCtrl>(itemObj);
            item.IsShowBagItemBg = true;
            item.ChangeItem(null);
            item.CanShowCombatArrow(false);
            item.SetDefaultButtonClick();
        }
    }
    
    /// <summary>
    /// Fills m_SelectBagList and appends its rows to m_BagList; the caller must have cleared
    /// m_BagList first.
    /// </summary>
    private void GetBagListBySelect()
    {
        m_SelectBagList.Clear();
        
        //排序
        m_SortBagList.Clear();
        // Sorting works on this separate list, so the order of GuShenData.DiamondBagList itself is
        // left unchanged.
        m_SortBagList.AddRange(GuShenData.DiamondBagList);
        m_SortBagList.Sort((x, y) => GuShenData.CompareToDiamondBag(x, y));
        
        for (int i = 0; i < m_SortBagList.Count; i++)
        {
            SMDOldGodDiamondUnit model = m_SortBagList[i];
            Tab_OldGodDiamondBase diamondConfig = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(model.Id);
            // Items whose id has no diamond config row are left out of the display.
            if (diamondConfig == null)
            {
                continue;
            }
            
            // Step filter keeps items whose Step equals the choice; god filter keeps items of that
            // god plus items with GodId 0. With step 3 and god 5 chosen, only step-3 items whose
            // GodId is 5 or 0 are kept.
            if (m_SelectIndex[0] == -1)
            {
                //不筛选段位
                if (m_SelectIndex[1] == -1)
                {
                    //不筛选神将，直接纳入列表
                    m_SelectBagList.Add(m_SortBagList[i]);
                }
                else
                {
                    //筛选神将，通用神器和符合条件的神器纳入列表
                    if (diamondConfig.GodId == m_SelectIndex[1] || diamondConfig.GodId == 0)
                    {
                        m_SelectBagList.Add(m_SortBagList[i]);
                    }
                }
            }
            else
            {
                //筛选段位
                //符合段位条件的进入判定加入列表
                if (diamondConfig.Step == m_SelectIndex[0])
                {
                    if (m_SelectIndex[1] == -1)
                    {
                        //不筛选神将，直接纳入列表
                        m_SelectBagList.Add(m_SortBagList[i]);
                    }
                    else
                    {
                        //筛选神将，通用神器和符合条件的神器纳入列表
                        if (diamondConfig.GodId == m_SelectIndex[1] || diamondConfig.GodId == 0)
                        {
                            m_SelectBagList.Add(m_SortBagList[i]);
                        }
                    }
                }
            }
        }

        // With 14 filtered items: rows = 2 and residue = 2, so items 0-5 and 6-11 form full rows
        // and items 12-13 go into the residue row.
        int rows = m_SelectBagList.Count / BAG_COLUMNS;
        int residue = m_SelectBagList.Count % BAG_COLUMNS;
        for (int i = 0; i < rows; i++)
        {
            List<SMDOldGodDiamondUnit> temp = new List<SMDOldGodDiamondUnit>();
            for (int j = 0; j < BAG_COLUMNS; j++)
            {
                temp.Add(m_SelectBagList[i * BAG_COLUMNS + j]);
            }
            m_BagList.Add(temp);
        }

        if (residue > 0)
        {
            m_ResidueBagList.Clear();
            for (int i = 0; i < residue; i++)
            {
                m_ResidueBagList.Add(m_SelectBagList[rows * BAG_COLUMNS + i]);
            }
            m_BagList.Add(m_ResidueBagList);
        }
    }

    //段位列表
    private void InitStepPanel()
    {
        int index = 0;
        // Builds nine step entries named "9" down to "1" in that order, then a "-1" entry.
        // OnStepBtnClick parses each object name as the step filter, so the names must stay
        // integer strings.
        for (int i = 9; i > 0; i--)
        {
            GameObject stepObj = UITool.GetOrCreateGo(index, m_StepGrid.transform, m_GuShenUnit);
            stepObj.name = i.ToString();
            Transform TransText = stepObj.transform.GetChild(0);
            if (TransText != null)
            {
                UILabel label = TransText.gameObject.GetComponent<UILabel>();
                if (label != null)
                {
                    // Each label is the step number followed by a dictionary string.
                    UIManager.SetLabel(label,i+StrDictionary.GetClientDictionaryString(1662355));
                }
            }
            UIEventListener.Get(stepObj).onClick = OnStepBtnClick;
            index++;
        }
        // This last entry clears the step filter; its label is the same dictionary string the
        // dropdown button starts with.
        GameObject stepCloneObj = UITool.GetOrCreateGo(index, m_StepGrid.transform, m_GuShenUnit);
        stepCloneObj.name = "-1";
        Transform TransTextClone = stepCloneObj.transform.GetChild(0);
        if (TransTextClone != null)
        {
            UILabel label = TransTextClone.gameObject.GetComponent<UILabel>();
            if (label != null)
            {
                UIManager.SetLabel(label,StrDictionary.GetClientDictionaryString(1662112));
            }
        }
        UIEventListener.Get(stepCloneObj).onClick = OnStepBtnClick;
        index++;

        //隐藏剩余
        UITool.SetChildActiveFalse(index, m_StepGrid.transform);
        
        //更新Grid位置
        m_StepGrid.Reposition();
        m_StepScrollView.ResetPosition();
        // The button starts with the "-1" entry's text, matching the unfiltered state set in
        // InitVariables.
        m_StepOpenBtn.transform.Find("Label").GetComponent<UILabel>().text =
            StrDictionary.GetClientDictionaryString(1662112);
    }

    private void OnStepBtnClick(GameObject go)
    {
        // int.Parse throws a FormatException if an entry's name is not an integer string.
        m_SelectIndex[0] = int.Parse(go.name);
        // Copies the clicked entry's text onto the button; both need a child named "Label", or
        // Find returns null and this line throws.
        m_StepOpenBtn.transform.Find("Label").GetComponent<UILabel>().text =
            go.transform.Find("Label").GetComponent<UILabel>().text;
        CloseStepPanel();
        // The filter changes before the refresh, so the grid is rebuilt with the new step.
        RefreshBagBySelectType();
    }

    private void OpenStepPanel()
    {
        m_StepPanel.SetActive(true);
        // Arrow is turned 180 degrees while the list is open and set back to 0 on close.
        m_StepOpenBtn.transform.Find("Arrow").localRotation = Quaternion.Euler(0f,0f,180f);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }
    
    private void CloseStepPanel()
    {
        m_StepPanel.SetActive(false);
        m_StepOpenBtn.transform.Find("Arrow").localRotation = Quaternion.Euler(0f,0f,0f);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    //神将列表
    private void InitGuShenSelectPanel()
    {
        int index = 0;
        // One entry per god config row, named by the god's ID so OnGuShenBtnClick can parse it as
        // the god filter.
        List<Tab_OldGodUnitBase> list = DataInstance<Tab_OldGodUnitBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_OldGodUnitBase unit = list[i];
            GameObject guShenObj = UITool.GetOrCreateGo(index, m_GuShenGrid.transform, m_GuShenUnit);
            guShenObj.name = unit.ID.ToString();
            Transform TransText = guShenObj.transform.GetChild(0);
            if (TransText != null)
            {
                UILabel label = TransText.gameObject.GetComponent<UILabel>();
                if (label != null)
                {
                    UIManager.SetLabel(label,unit.Name);
                }
            }
            UIEventListener.Get(guShenObj).onClick = OnGuShenBtnClick;
            index++;
        }
        // This extra "-1" entry clears the god filter.
        GameObject guShenCloneObj = UITool.GetOrCreateGo(index, m_GuShenGrid.transform, m_GuShenUnit);
        guShenCloneObj.name = "-1";
        Transform TransCloneText = guShenCloneObj.transform.GetChild(0);
        if (TransCloneText != null)
        {
            UILabel label = TransCloneText.gameObject.GetComponent<UILabel>();
            if (label != null)
            {
                UIManager.SetLabel(label,StrDictionary.GetClientDictionaryString(1662112));
            }
        }
        UIEventListener.Get(guShenCloneObj).onClick = OnGuShenBtnClick;
        index++;
        //隐藏剩余
        UITool.SetChildActiveFalse(index, m_GuShenGrid.transform);
        
        //更新Grid位置
        m_GuShenGrid.Reposition();
        m_GuShenScrollView.ResetPosition();
        m_GuShenOpenBtn.transform.Find("Label").GetComponent<UILabel>().text =
            StrDictionary.GetClientDictionaryString(1662112);
    }

    private void OnGuShenBtnClick(GameObject go)
    {
        string name = go.name;
        // The parsed name becomes the god filter; a non-integer name makes int.Parse throw.
        m_SelectIndex[1] = int.Parse(name);
        m_GuShenOpenBtn.transform.Find("Label").GetComponent<UILabel>().text =
            go.transform.Find("Label").GetComponent<UILabel>().text;
        CloseGuShenPanel();
        // Refresh comes after the filter update so the grid reflects the new god.
        RefreshBagBySelectType();
    }
    
    private void OpenGuShenPanel()
    {
        m_GuShenPanel.SetActive(true);
        m_GuShenOpenBtn.transform.Find("Arrow").localRotation = Quaternion.Euler(0f,0f,180f);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }
    
    private void CloseGuShenPanel()
    {
        m_GuShenPanel.SetActive(false);
        m_GuShenOpenBtn.transform.Find("Arrow").localRotation = Quaternion.Euler(0f,0f,0f);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    /// <summary>
    /// Plays the close sound and closes this UI; OnGetDiamondBtnClick uses it before opening the
    /// other panel.
    /// </summary>
    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        UIManager.CloseUI(UIInfo.GuShenDiamondBagTip);
    }

    private void OnGetDiamondBtnClick()
    {
        OnCloseBtnClick();
        // In the callback given to ShowUI, fires the tab-select event with the resolve type, so
        // the new panel opens on that tab.
        UIManager.ShowUI(UIInfo.GuShenNewTip, (vSync, vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, (int)EnumGuShenNewType.EGSNT_RESOLVE);
        });
    }
}
