/*
 * Shows the attribute panel for one hero chosen by id: a level row, attribute rows comparing the
 * current level with the next, the cost items for the next step, the action button's caption and a
 * red point. Awake resolves the widgets and caches the player's ShenWangDianData. It also wraps
 * each child of the attribute root in a PropertyLineLogic row, binds the button and registers for
 * Event_UpdateShenWangAttrView. UpdateView(heroId) stores the hero, clears row effects and
 * refreshes every section. The event refreshes the view and then plays effects on the visible
 * rows. Level table rows are keyed as heroId * 1000 + level.
 */
#region using

using Shark;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#endregion

public class ShenWangAttrLogic : ComponentBase
{
    /// <summary>
    /// Color strings handed to PropertyLineLogic.SetTxtColor: the lock color greys rows at level 0,
    /// and the other three color unlocked rows.
    /// </summary>
    const string m_LockColor = "818181", m_BaseNameColor = "B8D7FF", m_BaseAttrColor = "FBFFFF", m_BaseAttrNextColor = "34BA45";
    UIGrid m_Grid_AttrList, m_Grid_ConsumeList;
    private int m_ShenWangHeroId;
    private ShenWangDianData m_ShenWangDianData;
    private List<PropertyLineLogic> m_PropertyList;
    private Tab_HuanTelvarelLevel m_CurrentLevelCfg;
    /// <summary>
    /// Bit number for the HuanTelvarelLevel item show type, passed to each cost item's ChangeItem.
    /// </summary>
    private int m_BitNum;
    /// ---Create Instance Member
    private GameObject m_Panel_AttrRoot = null;
    private GameObject m_Panel_OptRoot = null;
    private GameObject m_Panel_ConsumeRoot = null;
    private GameObject m_Obj_RedPoint = null;
    private GameObject m_Obj_Max = null;
    private UILabel m_Lb_BtnTxt = null;
    private UIButton m_Btn_Activate = null;

    #region Mono

    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();

        OnEnable();
        Start();
    }

    #endregion

    #region Init

    private void InitData()
    {
        m_Grid_AttrList = m_Panel_AttrRoot.GetComponent<UIGrid>();
        m_Grid_ConsumeList = m_Panel_ConsumeRoot.GetComponent<UIGrid>();
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowTypeTable.HuanTelvarelLevel);
        m_PropertyList = new List<PropertyLineLogic>();
        PropertyLineLogic propertyScript;
        GameObject obj;
        // Each child of the attribute root becomes one row in order. SetAttrInfo always uses row 0
        // for the level line and the following rows for attributes.
        for (int i = 0; i < m_Panel_AttrRoot.transform.childCount; i++)
        {
            obj = m_Panel_AttrRoot.transform.GetChild(i).gameObject;
            propertyScript= this.CheckAndAddComp<PropertyLineLogic>(obj, true, null);
            m_PropertyList.Add(propertyScript);
        }
    }
	
    private void Start()
    {
    }

    #endregion

    /// <summary>
    /// 创建的控件实例调用接口
    /// </summary>
    public void UpdateView( int heroId)
    {
        m_ShenWangHeroId = heroId;
        // Effects are cleared before the refresh so that a newly selected hero does not keep the
        // previous hero's effects.
        UpdatePropertyLineFx(false);
        UpdateView();
    }
    void UpdateView()
    {
        UpdateAttrInfo();
        UpdateConsumeInfo();
        UpdateBtnTxt();
        UpdateRedPoint();
    }
    void UpdateAttrInfo()
    {
        int level = m_ShenWangDianData.GetGroupHeroBaseLevel(m_ShenWangHeroId);
        // For example, hero 12 at level 3 reads row 12003. If that row is missing, nothing in the
        // attribute section changes. This includes level 0, where row 12000 must exist.
        Tab_HuanTelvarelLevel tableLine =
            DataInstance<Tab_HuanTelvarelLevel>.Instance.GetDataById(m_ShenWangHeroId * 1000 + level);
        if (tableLine == null) return;
        if (level == 0)
        {
            // At level 0 the level-1 values are shown alone, with no increments, in the lock
            // color.
            tableLine = DataInstance<Tab_HuanTelvarelLevel>.Instance.GetDataById(m_ShenWangHeroId * 1000 + 1);
            SetAttrInfo(level, tableLine);
            UpdatePropertyColor(false);
        }
        else
        {
            tableLine = DataInstance<Tab_HuanTelvarelLevel>.Instance.GetDataById(m_ShenWangHeroId * 1000 + level);
            // At the last level the next row can be null; SetAttrInfo then shows single values,
            // but the rows still get the unlocked colors.
            Tab_HuanTelvarelLevel table_next = DataInstance<Tab_HuanTelvarelLevel>.Instance.GetDataById(m_ShenWangHeroId * 1000 + level + 1);
            SetAttrInfo(level, tableLine, table_next);
            UpdatePropertyColor(true);
        }        
    }
    void SetAttrInfo(int level, Tab_HuanTelvarelLevel vLeftLevelData, Tab_HuanTelvarelLevel vRightLevelData = null)
    {
        int line_Num = 0;
        int attrId;
        PropertyLineLogic tableItem;

        // Row 0 shows a dictionary label with the level. When a next row exists it shows an
        // increment of "+1".
        string heroName = StrDictionary.GetClientDictionaryString(5433);
        tableItem = m_PropertyList[line_Num];
        if (vRightLevelData != null)
        {
            tableItem.SetPropertyValue(heroName, level, level + 1);
        }
        else
        {
            tableItem.SetPropertyValue(heroName, level);
        }
        ++line_Num;

        for (int i = 0; i < vLeftLevelData.AttrIdList.Count; i++)
        {
            attrId = vLeftLevelData.AttrIdList[i];
            // Negative ids mark empty slots. They are skipped without using up a row, so on-screen
            // rows can shift relative to table positions.
            if (attrId < 0)
            {
                continue;
            }
            // Stops once the prefab's rows run out and logs a warning, so extra attributes are
            // dropped.
            if (line_Num >= m_PropertyList.Count)
            {
                LogModule.WarningLog("Check HuanTelvarelLevel：Too many attribute entries。");
                break;
            }
            tableItem = m_PropertyList[line_Num];
            UIChecker.SetActive(tableItem.gameObject, true);
            if (vRightLevelData != null)
            {
                // The same index i reads both levels' AttrValueList, so the two rows' attribute
                // lists must line up by position.
                tableItem.SetPropertyValue(attrId, vLeftLevelData.AttrValueList[i], vRightLevelData.AttrValueList[i]);
            }
            else
            {
                tableItem.SetPropertyValue(attrId, vLeftLevelData.AttrValueList[i]);
            }            
            ++line_Num;
        }
        // Passes the number of rows filled so the rest of the attribute root's children can be
        // handled by HideNoUseItem.
        ShenWangDianManager.HideNoUseItem(m_Panel_AttrRoot.transform, line_Num);
    } 
    void UpdatePropertyColor(bool isActive)
    {
        PropertyLineLogic tableItem;
        for (int i = 0; i < m_PropertyList.Count; i++)
        {
            tableItem = m_PropertyList[i];
            // Only rows left active by SetAttrInfo are recolored.
            if (!tableItem.gameObject.activeSelf) continue;
            if (isActive)
            {
                tableItem.SetTxtColor(m_BaseNameColor, m_BaseAttrColor, m_BaseAttrNextColor);
            }
            else
            {
                // No next color is passed here, because at level 0 the increment label is hidden
                // anyway.
                tableItem.SetTxtColor(m_LockColor, m_LockColor);
            }
        }
    }

    void UpdateConsumeInfo()
    {
        int level = m_ShenWangDianData.GetGroupHeroBaseLevel(m_ShenWangHeroId);
        Tab_HuanTelvarelLevel tableLine = DataInstance<Tab_HuanTelvarelLevel>.Instance.GetDataById(m_ShenWangHeroId * 1000 + level);
        // A missing row or a negative BreakThrough is the max state: the max marker shows and the
        // cost and button area hides.
        if (tableLine == null||tableLine.BreakThrough < 0)
        {
            UIChecker.SetActive(m_Obj_Max, true);
            UIChecker.SetActive(m_Panel_OptRoot, false);
            return;
        }
        UIChecker.SetActive(m_Obj_Max, false);
        UIChecker.SetActive(m_Panel_OptRoot, true);

        int line_Num = 0;
        int itemId;
        UIItemCtrl ItemUIScript;
        for (int i = 0; i < tableLine.CostItemIdList.Count; i++)
        {
            itemId = tableLine.CostItemIdList[i];
            if (itemId < 0)
            {
                continue;
            }

            // Existing children of the consume root are reused in order; once they run out, a
            // pooled big square item is added as a new child.
            if (line_Num < m_Panel_ConsumeRoot.transform.childCount)
            {
                GameObject obj = m_Panel_ConsumeRoot.transform.GetChild(line_Num).gameObject;
                ItemUIScript = this.CheckAndAddComp<UIItemCtrl>(obj, true, null);
            }
            else
            {
                GameObject t_obj = CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Big);
                ItemUIScript = Singleton<GameObjPool>.Instance.AddChild<UIItemCtrl>("SquareItemBig", m_Panel_ConsumeRoot, prefab:t_obj);
            }
            UIChecker.SetActive(ItemUIScript.gameObject, true);
            Games.Item.CItem itemInfo = new Games.Item.CItem();
            itemInfo.ItemId = itemId;
            // Owned count comes from the backpack and the needed count from CostItemCountList at
            // the same index as the item id.
            itemInfo.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
            ItemUIScript.SetNeedCount(tableLine.CostItemCountList[i]);
            ItemUIScript.ChangeItem(itemInfo, m_BitNum);
            ItemUIScript.SetBtnOnClickNoneBtn();
            line_Num++;
        }
        ShenWangDianManager.HideNoUseItem(m_Panel_ConsumeRoot.transform, line_Num);
        // Repositioning waits until the end of the frame so the grid lays out the newly activated
        // and hidden children.
        AddAndProcessCoroutine(DelayCall(m_Grid_ConsumeList));
    }
    private IEnumerator DelayCall(UIGrid vGrid)
    {
        yield return new WaitForEndOfFrame();
        vGrid.Reposition();
    }
    void UpdateBtnTxt()
    {
        // The current caption is read so the label is set only when the text actually changes.
        string curTxt = m_Lb_BtnTxt.text;
        int level = m_ShenWangDianData.GetGroupHeroBaseLevel(m_ShenWangHeroId);
        Tab_HuanTelvarelLevel tableLine;
        if (level == 0)
        {
            string strTaget = StrDictionary.GetClientDictionaryString(2010184);
            if (!strTaget.Equals(curTxt))
            {
                UIManager.SetLabel(m_Lb_BtnTxt, strTaget);
            }
        }
        else
        {
            tableLine = DataInstance<Tab_HuanTelvarelLevel>.Instance.GetDataById(m_ShenWangHeroId * 1000 + level);
            if (tableLine == null) return;
            // BreakThrough 0 and 1 choose different captions; any other value leaves the caption
            // as it was.
            if (tableLine.BreakThrough == 0)
            {
                string strTaget = StrDictionary.GetClientDictionaryString(753338);
                if (!strTaget.Equals(curTxt))
                {
                    UIManager.SetLabel(m_Lb_BtnTxt, strTaget);
                }
            }
            else if (tableLine.BreakThrough == 1)
            {
                string strTaget = StrDictionary.GetClientDictionaryString(710022);
                if (!strTaget.Equals(curTxt))
                {
                    UIManager.SetLabel(m_Lb_BtnTxt, strTaget);
                }
            }
        }
    }
    void UpdateRedPoint()
    {
        // The red point shows exactly when the hint state is 0, the same state in which a click
        // sends a request.
        UIChecker.SetActive(m_Obj_RedPoint, m_ShenWangDianData.CheckShenWangHeroUpHint(m_ShenWangHeroId) == 0);
    }
    void UpdatePropertyLineFx(bool isShow = false)
    {
        PropertyLineLogic tableItem;
        for (int i = 0; i < m_PropertyList.Count; i++)
        {
            tableItem = m_PropertyList[i];
            if(!tableItem.gameObject.activeSelf) continue;
            tableItem.ShowEffect(isShow);
        }
    }
    void UpdateViewAfterOpt()
    {
        UpdateView();
        // Effects play after the refresh so they target the rows that are active for the new data.
        UpdatePropertyLineFx(true);
    }

    #region Function

    /// <summary>
    /// 当界面啊被摧毁时调用
    /// </summary>
    public override void OnDestroy()
    {
        PartMemberDispose();		
		
        OnDisable();
    }
    /// <summary>
    /// 当界面可见时被执行
    /// </summary>
    public override void OnEnable()
    {
        // Registered here, and Awake also calls OnEnable directly; OnDestroy calls OnDisable to
        // remove the handler.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenWangAttrView, UpdateViewAfterOpt);
    }

    /// <summary>
    /// 当界面被关闭时被执行
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenWangAttrView, UpdateViewAfterOpt);
    }

    #endregion

    private void Btn_Activate_OnClick()
    {
        int level = m_ShenWangDianData.GetGroupHeroBaseLevel(m_ShenWangHeroId);
        int state = m_ShenWangDianData.CheckShenWangHeroUpHint(m_ShenWangHeroId);
        // State 0 sends a request: activate at level 0, otherwise level up. State 1 shows a fixed
        // tip, state 2 shows a tip that depends on level and BreakThrough, and any other state
        // does nothing.
        if (state==0)
        {
            if (level == 0)
            {
                ShenWangDianData.SendMsg(DreamLandOpt.SHEN_WANG_ACTIVE, m_ShenWangHeroId);
            }
            else
            {
                ShenWangDianData.SendMsg(DreamLandOpt.SHEN_WANG_UP, m_ShenWangHeroId);
            }
            return;
        }
        switch (state)
        {
            case 1:
                MessageTipManager.ShowTips(1663014);
                break;
            case 2:
                // Stays empty if BreakThrough is neither 0 nor 1, and the empty tip is still
                // shown.
                string tips = string.Empty;
                if (level == 0)
                {
                    tips = StrDictionary.GetClientDictionaryString(30300006);
                }
                else
                {
                    Tab_HuanTelvarelLevel tableLine = DataInstance<Tab_HuanTelvarelLevel>.Instance.GetDataById(m_ShenWangHeroId * 1000 + level);
                    if (tableLine == null) return;
                    if (tableLine.BreakThrough == 0)
                    {
                        tips = StrDictionary.GetClientDictionaryString(30300007);
                    }
                    else if (tableLine.BreakThrough == 1)
                    {
                        tips = StrDictionary.GetClientDictionaryString(30300008);
                    }
                }
                MessageTipManager.ShowTips(tips);
                break;
        }        
    }

    /// <summary>
    /// 初始化的时候第一步执行，在这里得到所使用到的控件
    /// </summary>
    private void InitAttributes()
    {
        AttributeList component = transform.GetComponent<AttributeList>();
        // These indices must match the order of the entries in the prefab's AttributeList.
        m_Panel_AttrRoot = component.m_lstGameObj[0];
        m_Panel_OptRoot = component.m_lstGameObj[1];
        m_Panel_ConsumeRoot = component.m_lstGameObj[2];
        m_Obj_RedPoint = component.m_lstGameObj[3];
        m_Obj_Max = component.m_lstGameObj[4];
        m_Lb_BtnTxt = component.m_lstLabel[0];
        m_Btn_Activate = component.m_lstUIButton[0];
    }
    /// <summary>
    /// 用于初始化一些控件的相关事件
    /// </summary>
    private void BindEvents()
    {
        // The click handler is bound once, in Awake, and is not removed in OnDestroy.
        m_Btn_Activate.onClick.Add(new EventDelegate(Btn_Activate_OnClick));
    }
    private void PartMemberDispose()
    {
        m_Panel_AttrRoot = null;
        m_Panel_OptRoot = null;
        m_Panel_ConsumeRoot = null;
        m_Obj_RedPoint = null;
        m_Obj_Max = null;
        m_Lb_BtnTxt = null;
        m_Btn_Activate = null;
    }
}
