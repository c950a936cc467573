/*
 * Drives the bond (JiBan) list panel: a type dropdown picks a quality filter, and a recycling
 * scroll view shows matching bond rows, with rows that can level up listed first. Choosing a type
 * stores it in selectType and rebuilds the ID list in m_ShowList. The first few pooled rows are
 * filled directly; ItemWrapScrollViewContent then calls OnGotoBack to rebind recycled rows while
 * scrolling. Summed attribute totals come from SaveAttrData and feed both the combat-power label
 * and the attribute tips. The static JumpIn fields let another screen preselect a type and pin one
 * bond to the top; OnDisable resets them to -1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;

public class JiBanPanel : ComponentBase
{
    private GameObject m_jiBanTableItemPref;
    private UIGrid m_grid;
    private Transform m_gridTr;
    private UIScrollView m_scrollView;
    private UILabel m_combatPowerLabel;

    private CardGameData m_cardGameData;

    private UIScrollView m_TypeScrollView;
    private UIGrid m_TypeGrid;
    private Transform m_TypeGridTr;
    private GameObject m_Arrow;
    private GameObject m_SubTypePrefab;
    private GameObject m_BgIcon01;

    private UILabel m_AttLabel;
    /// <summary>
    /// Quality filter parsed from the clicked type button's name; 0 means every bond, and any other
    /// value is matched against InitQuality.
    /// </summary>
    private int selectType = -1;
    public static int JumpInSelectType = -1;
    public static int JumpInSelectId = -1;

    //总属性详情
    List<int> m_AllAtt = new List<int>();
    List<long> m_AllAttNum = new List<long>();

    ItemWrapScrollViewContent WrapSVContent;
    GameObject WrapSVContentObj;

    /// <summary>
    /// Reassigned by InitLoopItemList to the filtered entry count; it sizes m_ShowList and bounds
    /// the index check in OnGotoBack.
    /// </summary>
    private int MaxCount = 200;
    private int TotalCount;   // 总需要显示的item的
    int[] m_ShowList;

    /// <summary>
    /// Number of pooled row objects handed to the wrap content and filled by CreateItemObj; the
    /// item sizes are the row spacing passed to it.
    /// </summary>
    private const int InitCount = 4;
    const int ItemSizeX = 1152;
    const int ItemSizeY = 245;

    public override void Awake()
    {
        // Card data must be cached before SetAttributes and OnEnable, because the level checks and
        // combat power read it.
        m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        SetAttributes();
        OnEnable();
    }

    public override void OnEnable()
    {
        // Registering here and unregistering in OnDisable keeps the panel subscribed only while it
        // is enabled.
        UpdateCombatLabel();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJiBanPanel, UpdateInfo);

        InitPanel();
    }

    public override void OnDisable()
    {
        JumpInSelectType = -1;
        JumpInSelectId = -1;
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJiBanPanel, UpdateInfo);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void SetAttributes()
    {
        AttributeList comList = GetAttrList();
        // The attribute list slots are positional; the prefab, grids, scroll views, labels and
        // buttons must be assigned in exactly this order on the object.
        m_jiBanTableItemPref = comList.m_lstGameObj[0];
        m_grid = comList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_gridTr = m_grid.transform;
        m_scrollView = comList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_TypeScrollView = comList.m_lstGameObj[3].GetComponent<UIScrollView>();
        m_TypeGrid = comList.m_lstGameObj[4].GetComponent<UIGrid>();
        m_TypeGridTr = m_TypeGrid.transform;
        m_Arrow = comList.m_lstGameObj[5];
        m_BgIcon01 = comList.m_lstGameObj[6];


        WrapSVContentObj = comList.m_lstGameObj[1];

        m_combatPowerLabel = comList.m_lstLabel[0];
        m_AttLabel = comList.m_lstLabel[1];

        comList.m_lstUIButton[0].onClick.Add(new EventDelegate(this.OpenAllAttOnClick));
        comList.m_lstUIButton[1].onClick.Add(new EventDelegate(this.TypeBtnClick));
        comList.m_lstUIButton[2].onClick.Add(new EventDelegate(this.TypeBtnClick));
        comList.m_lstUIButton[3].onClick.Add(new EventDelegate(this.TypeBtnClick));
        // Each child of the type grid is a filter button whose GameObject name must parse as an
        // int, since SelectTypeBtnClick reads the filter from the name.
        for (int i = 0; i < m_TypeGridTr.childCount;i++)
        {
            UIEventListener.Get(m_TypeGridTr.GetChild(i).gameObject).onClick = this.SelectTypeBtnClick;
        }
    }

    /// <summary>
    /// Picks the first filter when the panel opens: the type button named after JumpInSelectType if
    /// one is set, otherwise the last child of the type grid.
    /// </summary>
    private void InitPanel()
    {
        // If no child's name matches the jump type, nothing is selected and the list keeps its
        // previous contents.
        if(JumpInSelectType>0)
        {
            for (int i = 0; i < m_TypeGridTr.childCount; i++)
            {
                if(m_TypeGridTr.GetChild(i).name == JumpInSelectType.ToString())
                {
                    SelectTypeBtnClick(m_TypeGridTr.GetChild(i).gameObject);
                    break;
                }
            }
        }
        else
        {
            Transform sub = m_TypeGridTr.GetChild(m_TypeGridTr.childCount - 1);
            if (sub != null)
                SelectTypeBtnClick(sub.gameObject);
        }
     }

     /// <summary>
     /// Rebuilds the list for the current selectType: it sizes m_ShowList, resets the wrap content
     /// with OnGotoBack as its rebind callback, and fills the pooled rows.
     /// </summary>
     void InitLoopItemList()
     {
         WrapSVContent = CheckAndAddComp<ItemWrapScrollViewContent>(WrapSVContentObj, true);
         TotalCount = DataInstance<Tab_JiBanBase>.Instance.ListData.Count > InitCount ? DataInstance<Tab_JiBanBase>.Instance.ListData.Count : InitCount;  // 总需要显示的item的个数
		 // InitShowListCount must count exactly the entries InitShowList writes, or the array
		 // writes would run past m_ShowList.
		 MaxCount = InitShowListCount();
		 m_ShowList = new int[MaxCount];
         WrapSVContent.Init(ItemSizeX, MaxCount, InitCount, OnGotoBack, OnGotoBack, ItemSizeY, false);
         CreateItemObj(InitCount);
     }

     /// <summary>
     /// Counts bonds passing the filter; the two loops together cover every matching entry, so for
     /// selectType 0 the result equals ListData.Count.
     /// </summary>
     int InitShowListCount()
     {
         int ret = 0;
         List<Tab_JiBanBase> listdata = DataInstance<Tab_JiBanBase>.Instance.ListData;
         if(selectType == 0)
         {
             for (int i = 0; i < listdata.Count;i++)
             {
                 if (IsJiBanCanLevelUp(listdata[i].ID))
                 {
                     ret++;
                 }
             }
             for (int i = 0; i < listdata.Count; i++)
             {
                 if (!IsJiBanCanLevelUp(listdata[i].ID))
                 {
                     ret++;
                 }
             }
         }
         else
         {
             for (int i = 0; i < listdata.Count; i++)
             {
                 if (listdata[i].InitQuality == selectType&&IsJiBanCanLevelUp(listdata[i].ID))
                 {
                     ret++;
                 }
             }
             for (int i = 0; i < listdata.Count; i++)
             {
                 if (listdata[i].InitQuality == selectType&&!IsJiBanCanLevelUp(listdata[i].ID))
                 {
                     ret++;
                 }
             }
         }
         
         return ret;
     }
     /// <summary>
     /// Fills m_ShowList in display order and returns how many entries it wrote: the jump bond
     /// first when typed, then levelable bonds, then the rest, each group in table order. Example
     /// with selectType 0 and IDs 6501, 6502, 6503 where only 6502 can level: the list is 6502,
     /// 6501, 6503.
     /// </summary>
     int InitShowList()
     {
         int count = 0;
         List<Tab_JiBanBase> listdata = DataInstance<Tab_JiBanBase>.Instance.ListData;
         if (selectType == 0)
         {
             for (int i = 0; i < listdata.Count; i++)
             {
                 if (IsJiBanCanLevelUp(listdata[i].ID))
                 {
                     m_ShowList[count] = listdata[i].ID;
                     count++;
                 }
             }
             for (int i = 0; i < listdata.Count; i++)
             {
                 if (!IsJiBanCanLevelUp(listdata[i].ID))
                 {
                     m_ShowList[count] = listdata[i].ID;
                     count++;
                 }
             }
         }
         else
		 {
             // A jump ID whose quality does not match adds nothing here, and the loops below skip
             // it anyway, so the count still agrees with InitShowListCount.
             if (JumpInSelectId != -1)
             {
                 for (int i = 0; i < listdata.Count; i++)
                 {
                     if (listdata[i].InitQuality == selectType && listdata[i].ID == JumpInSelectId)
                     {
                         m_ShowList[count] = listdata[i].ID;
                         count++;
                     }
                 }
             }
             for (int i = 0; i < listdata.Count; i++)
			 {
				 if (listdata[i].InitQuality == selectType && IsJiBanCanLevelUp(listdata[i].ID) && listdata[i].ID != JumpInSelectId)
				 {
					 m_ShowList[count] = listdata[i].ID;
					 count++;
				 }
			 }
			 for (int i = 0; i < listdata.Count; i++)
			 {
				 if (listdata[i].InitQuality == selectType && !IsJiBanCanLevelUp(listdata[i].ID) && listdata[i].ID != JumpInSelectId)
				 {
					 m_ShowList[count] = listdata[i].ID;
					 count++;
				 }
			 }
		 }
         return count;
     }

     /// <summary>
     /// Binds the first nCount pooled rows to m_ShowList, creating rows from the prefab only when
     /// the grid has fewer children. It hides slots beyond the list length, then repositions the
     /// grid and scrolls back to the top.
     /// </summary>
     void CreateItemObj(int nCount)
     {
        int len = InitShowList();
		for (int i = 0; i < nCount; ++i)
        {
            if (i < len)
            {
                GameObject go;
                if (i < m_gridTr.childCount)
                    go = m_gridTr.GetChild(i).gameObject;
                else
                    go = NGUITools.AddChild(m_grid.gameObject, m_jiBanTableItemPref);

                var item = CheckAndAddComp<JiBanTableItem>(go);
                item.Init(m_ShowList[i]);

                // Rows are renamed to their bond ID so the grid order and later lookups follow the
                // shown bond.
                go.name = m_ShowList[i].ToString();
                go.SetActive(true);
            }
            else
            {
                if (i < m_gridTr.childCount)
                {
                    GameObject go =m_gridTr.GetChild(i).gameObject;
                    if (go) go.SetActive(false);
                }
                else
                {
                    GameObject go = null;
                    if (m_gridTr.childCount >= InitCount)
                        go = m_gridTr.GetChild(i % InitCount).gameObject;
                    if (go) go.SetActive(false);
                }
            }
        }
        WrapSVContent.CalChildForCard(WrapSVContent.transform);
        m_grid.Reposition();
        m_scrollView.ResetPosition();
     }


    /// <summary>
    /// Callback from the wrap content when a pooled row moves to real index nRealIndex; indices
    /// outside 0..MaxCount-1 are ignored and the row keeps its old contents.
    /// </summary>
    private void OnGotoBack(int nRealIndex, GameObject go)
    {
        if (nRealIndex >= 0 && nRealIndex < MaxCount)
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            go.name = m_ShowList[nRealIndex].ToString();
            ResetJiBanItem(go.transform, m_ShowList[nRealIndex]);
        }
    }
    private void ResetJiBanItem(Transform trans, int id)
    {
        var com = CheckAndAddComp<JiBanTableItem>(trans.gameObject);
        com.Init(id);
     }


    /// <summary>
    /// Handler for Event_UpdateJiBanPanel: refreshes the tab red point and recomputes combat power
    /// from current bond levels.
    /// </summary>
    public void UpdateInfo()
    {
        SetTabRedPoint(IsCanLevelUp());
        UpdateCombatLabel();
    }

    //刷新属性按钮中的战斗力
    private void UpdateCombatLabel()
    {
        SaveAttrData();
        int combatPower = 0;
        // Each attribute's value times its ratio is truncated to int before summing; for example
        // 150 with ratio 0.5 adds 75. Types with no Tab_AttrPowerBase row add nothing.
        for (int i = 0; i < m_AllAtt.Count;i++)
        {
            Tab_AttrPowerBase tab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(m_AllAtt[i]);
            if (tab != null)
                combatPower = combatPower + (int)(m_AllAttNum[i] * tab.Ratio);
        }
        m_combatPowerLabel.text = combatPower.ToString();
    }

    /// <summary>
    /// Rebuilds the total attribute lists from scratch on every call, so earlier totals are
    /// discarded rather than added to again.
    /// </summary>
    private void SaveAttrData()
    {
        m_AllAtt = new List<int>();
        m_AllAttNum = new List<long>();
        int curLevel = 0;
        int keyId = 0;
        Tab_JiBanAttrLevelUp tabAttr;
        List<Tab_JiBanBase> listData = DataInstance<Tab_JiBanBase>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            curLevel = m_cardGameData.GetJiBanLevel(listData[i].ID);
            if (curLevel > 0)
            {
                // The attribute row key is bond ID times 100 plus level minus 1; bond 6501 at
                // level 2 reads row 650101.
                keyId = listData[i].ID * 100 + curLevel - 1;
                tabAttr = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId);
                //未配置，有可能搞错时导致客户端出错
                if (tabAttr == null)
                {
                    LogModule.ErrorLog("JiBanAttrLevelUp表漏配，id: " + keyId);
                    continue;
                }
                for (int j = 0; j < tabAttr.AttrTypeList.Count;j++)
                {
                    // An attribute type already present gets its value added to the existing slot,
                    // which keeps one entry per type in the parallel lists.
                    if (m_AllAtt.Contains(tabAttr.AttrTypeList[j]))
                    {
                        for (int k = 0;k < m_AllAtt.Count;k++)
                        {
                            if(m_AllAtt[k] == tabAttr.AttrTypeList[j])
                            {
                                m_AllAttNum[k] = m_AllAttNum[k] + tabAttr.AttrValueList[j];
                                break;
                            }
                        }
                    }
                    else
                    {
                        m_AllAtt.Add(tabAttr.AttrTypeList[j]);
                        m_AllAttNum.Add(tabAttr.AttrValueList[j]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// True if any bond can be activated or levelled now; it decides the card panel's red point. It
    /// mirrors IsJiBanCanLevelUp, except that a non-positive card ID ends the check with true, and
    /// a bond with an empty card list is skipped.
    /// </summary>
    bool IsCanLevelUp()
    {
        List<Tab_JiBanBase> listData = DataInstance<Tab_JiBanBase>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            int curLevel = m_cardGameData.GetJiBanLevel(listData[i].ID);
            //6501+0，6501是羁绊ID，0是等级
            int keyId = listData[i].ID * 100 + curLevel;
            // A level-0 bond looks at row ID*100 as both its current row and the base for the next
            // row; level n uses row ID*100+n-1.
            if (curLevel > 0)
                keyId--;
            Tab_JiBanAttrLevelUp tabAttrCur = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId);
            if (tabAttrCur == null)
                continue;
            //6501+1，6501是羁绊ID，1是等级
            keyId = keyId + 1;
            Tab_JiBanAttrLevelUp tabAttrNext = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId);
            if (tabAttrNext == null)
                continue;
            // The next row must belong to the same bond; otherwise key+1 has reached another
            // bond's rows and the bond is treated as maxed.
            if (tabAttrNext.JiBanID != tabAttrCur.JiBanID)
            {
                continue;
            }

            int quality = tabAttrNext.Quality;
            // Activation from level 0 asks only that every card passes with quality 0, meaning
            // each card level is at least 1.
            if (curLevel == 0)
            {
                quality = 0;
            }
            for (int j = 0; j < listData[i].CardIDList.Count; j++)
            {
                if (listData[i].CardIDList[j] > 0)
                {
                    //策划要求，只要有一张卡牌的品质不符合条件就判定不能升级
                    if (m_cardGameData.GetCardLevel(listData[i].CardIDList[j]) - 1 < quality)
                    {
                        break;
                    }
                }
                else
                {
                    return true;
                }

                if(j == listData[i].CardIDList.Count - 1)
                {
                    return true;
                }
            }
        }

        return false;
    }

    private void SetTabRedPoint(bool isShow)
    {
        CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_ShowRedPointForCardPanel, 1, isShow);
    }

    /// <summary>
    /// Per-bond version of the level-up test used to sort the list: it needs the current and next
    /// rows of the same bond, and every positive card ID must satisfy card level minus 1 at least
    /// the required quality. Non-positive card IDs are skipped, and an unknown bond gives false.
    /// </summary>
    public bool IsJiBanCanLevelUp(int jiBanId)
    {
        Tab_JiBanBase tabJiBan = DataInstance<Tab_JiBanBase>.Instance.GetDataById(jiBanId);
        if (tabJiBan == null)
            return false;

        int level = m_cardGameData.GetJiBanLevel(tabJiBan.ID);
        int keyId = tabJiBan.ID * 100 + level;
        if (level > 0)
            keyId--;
        Tab_JiBanAttrLevelUp tabAttrCur = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId);
        if (tabAttrCur == null)
            return false;

        //6501+1，6501是羁绊ID，1是等级
        keyId = keyId + 1;
        Tab_JiBanAttrLevelUp tabAttrNext = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId);
        if (tabAttrNext == null)
            return false;
        if (tabAttrNext.JiBanID != tabAttrCur.JiBanID)
        {
            return false;
        }

        int quality = tabAttrNext.Quality;
        if (level == 0)
        {
            quality = 0;
        }
        for (int j = 0; j < tabJiBan.CardIDList.Count; j++)
        {
            if (tabJiBan.CardIDList[j] > 0)
            {
                //策划要求，只要有一张卡牌的品质不符合条件就判定不能升级
                if (m_cardGameData.GetCardLevel(tabJiBan.CardIDList[j]) - 1 < quality)
                {
                    return false;
                }
            }
        }
        return true;
    }

    public void OpenAllAttOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        InitAllAtt();
    }

    /// <summary>
    /// Recomputes totals before showing them, so the tip always reflects current levels; with no
    /// activated bond it shows a message instead of an empty tip.
    /// </summary>
    public void InitAllAtt()
    {
        SaveAttrData();
        if (m_AllAtt.Count < 1)
        {
            MessageTipManager.ShowTips(2011529);
            return;
        }

        string str = StrDictionary.GetClientDictionaryString(2011509);
        Singleton<TipsManager>.Instance.ShowAttrTips(new Vector3(-385, -130, 0), m_AllAtt, m_AllAttNum, str);
    }

    private void TypeBtnClick()
    {
        ChangeBtnState(!m_TypeScrollView.gameObject.activeSelf);
    }

    /// <summary>
    /// int.TryParse writes 0 into selectType even when it fails, but the label and list refresh run
    /// only when the name parses.
    /// </summary>
    public void SelectTypeBtnClick(GameObject go)
    {
        if (int.TryParse(go.name, out selectType))
        {
            UIManager.SetLabel(m_AttLabel, go.GetComponentInChildren<UILabel>().text);
            ChangeBtnState(false);
            InitLoopItemList();
        }
    }

    void ChangeBtnState(bool isShow)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        m_BgIcon01.gameObject.SetActive(isShow);
        m_TypeScrollView.gameObject.SetActive(isShow);
        // The arrow turns 180 degrees while the dropdown is open and returns to zero when it
        // closes.
        m_Arrow.transform.localRotation = isShow ? Quaternion.Euler(0, 0, 180) : Quaternion.Euler(Vector3.zero);
    }
}
