/*
 * Shows a panel for past armour seasons: a left-hand list of seasons, the six slot items and the
 * core item equipped for the chosen season, the summed attributes of that equipment, and a
 * checkbox that asks the server to activate or cancel the season. InitSeasonList builds the list
 * and calls SetLeftTag, which stores m_selectedSeasonId and refreshes the slots, the attribute
 * rows and the checkbox. Every later refresh reads that shared id. Clicking a slot of a past
 * season opens a bag popup listing that season's items for the slot's component, ordered by
 * SortBagItem. Equip, activation and selection events re-run the same refresh steps. InitBind must
 * run before any of this, which Awake ensures.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;

/// <summary>
/// 战甲历史赛季界面
/// </summary>
public class ZhanJiaHistroyPanel : ComponentBase
{

    /// <summary>
    /// Read through the global game manager on every access, so each refresh sees the pool's
    /// current data rather than a cached copy.
    /// </summary>
    private ZhanJiaData ZhanJiaData => GameManager.gameManager.PlayerDataPool.ZhanJiaData;
    private UIGrid m_SeasonGrid;
    private GameObject m_SeasonItemObj;
    /// <summary>
    /// Six slot controls; index i shows component i + 2, while component 1 (the core) has its own
    /// control in m_Core.
    /// </summary>
    private ZhanJiaItemCtrl[] EquipedList = null;
    private ZhanJiaItemCtrl m_Core;
    /// <summary>
    /// Holder node passed with the grid to NGUITools.HideChildren and GetChild each time the season
    /// list is rebuilt.
    /// </summary>
    private GameObject itemRoot01;

    #region 装备背包
    /// <summary>
    /// Written only by SetLeftTag, and only when a season item with the requested id exists; stays
    /// -1 until then.
    /// </summary>
    private int m_selectedSeasonId = -1;
    /// <summary>
    /// Component whose bag popup is open. OnNullBtnClick sets it and closing resets it to -1, so
    /// equip events know which list to rebuild.
    /// </summary>
    private int m_selectedComponent = -1;
    /// <summary>
    /// Stops ShowBagPanel from replaying the pop-up animation and rebuilding while the popup is
    /// already open.
    /// </summary>
    private bool m_isShowingEquipBag = false;
    private GameObject BagPanel;
    private WrapScrollViewContent BagItemList;
    private GameObject BagItemUnit;
    /// <summary>
    /// Rebuilt from scratch by ResetBagItemPanel each time the popup content is refreshed.
    /// </summary>
    private List<SMDShenWangEquip> BagList = null;
    #endregion

    #region 已装备属性
    private GameObject m_attrRoot;
    private GameObject m_noAttr;
    /// <summary>
    /// Seven attribute rows bound in InitBind. UpdateAttrRoot fills them in order, so at most seven
    /// summed attributes can be shown.
    /// </summary>
    private List<Transform> attrList = null;
    #endregion

    #region 选项
    private GameObject m_checkBox;
    private GameObject m_checkBoxSprite;
    private GameObject m_activeRoot;
    /// <summary>
    /// Mirrors the selected season's activation flag each time UpdateCheckBox runs; OnClickCheckBox
    /// reads the sprite's visibility instead.
    /// </summary>
    private bool m_isActive = false;
    #endregion

    /// <summary>
    /// The collections are allocated before InitBind because InitBind writes into EquipedList and
    /// attrList. OnEnable is then called directly so the event handlers are registered from Awake.
    /// </summary>
    public override void Awake()
    {
        // Created only once, so every rebuild of the season list works against the same holder
        // node.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        EquipedList = new ZhanJiaItemCtrl[6];
        BagList = new List<SMDShenWangEquip>();
        attrList = new List<Transform>();
        InitBind();

        OnEnable();
    }

    /// <summary>
    /// Registers three handlers. OnDisable removes the same delegates, so the two must stay paired
    /// when events are added or changed.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ZhanJiaHistroyLeftSelect, SetLeftTag);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ZhanJiaActive, UpdateActiveInfo);
        CEventManager.Instance.RegisterEvent<bool, long>(EEventType.Event_EquipZhanJiaItem, OnEquipedOrUnEquiped);

    }



    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ZhanJiaHistroyLeftSelect, SetLeftTag);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ZhanJiaActive, UpdateActiveInfo);
        CEventManager.Instance.UnRegisterEvent<bool, long>(EEventType.Event_EquipZhanJiaItem, OnEquipedOrUnEquiped);
    }

    /// <summary>
    /// Unregisters here as well, so the event manager does not keep handlers that point into a
    /// destroyed panel.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// 绑定UI，并添加相关控件
    /// </summary>
    private void InitBind()
    {
        // Everything below depends on the prefab's AttributeList order: objects 0–23 and button 0.
        // Reordering the prefab list breaks the bindings without any error.
        AttributeList pAttrList = GetAttrList();
        m_SeasonGrid = pAttrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_SeasonItemObj = pAttrList.m_lstGameObj[1];
        m_Core = CheckAndAddComp<ZhanJiaItemCtrl>(pAttrList.m_lstGameObj[2]);
        // Objects 3–8 become slots for components 2–7, in order.
        EquipedList[0] = CheckAndAddComp<ZhanJiaItemCtrl>(pAttrList.m_lstGameObj[3]);
        EquipedList[1] = CheckAndAddComp<ZhanJiaItemCtrl>(pAttrList.m_lstGameObj[4]);
        EquipedList[2] = CheckAndAddComp<ZhanJiaItemCtrl>(pAttrList.m_lstGameObj[5]);
        EquipedList[3] = CheckAndAddComp<ZhanJiaItemCtrl>(pAttrList.m_lstGameObj[6]);
        EquipedList[4] = CheckAndAddComp<ZhanJiaItemCtrl>(pAttrList.m_lstGameObj[7]);
        EquipedList[5] = CheckAndAddComp<ZhanJiaItemCtrl>(pAttrList.m_lstGameObj[8]);





        BagPanel = pAttrList.m_lstGameObj[9];
        BagItemList = CheckAndAddComp<WrapScrollViewContent>(pAttrList.m_lstGameObj[10]);
        BagItemUnit = pAttrList.m_lstGameObj[11];

        // Cleared first so that a second InitBind call would not add the rows twice.
        attrList.Clear();
        attrList.Add(pAttrList.m_lstGameObj[12].transform);
        attrList.Add(pAttrList.m_lstGameObj[13].transform);
        attrList.Add(pAttrList.m_lstGameObj[14].transform);
        attrList.Add(pAttrList.m_lstGameObj[15].transform);
        attrList.Add(pAttrList.m_lstGameObj[16].transform);
        attrList.Add(pAttrList.m_lstGameObj[17].transform);
        // Object 23 is appended as the seventh row, after 12–17, so the rows keep their display
        // order even though its index is not contiguous.
        attrList.Add(pAttrList.m_lstGameObj[23].transform);

        m_attrRoot = pAttrList.m_lstGameObj[18];
        m_noAttr = pAttrList.m_lstGameObj[19];
        m_checkBox = pAttrList.m_lstGameObj[20];
        m_checkBoxSprite = pAttrList.m_lstGameObj[21];
        m_activeRoot = pAttrList.m_lstGameObj[22];


        // Button 0 closes the bag popup. The checkbox handler is assigned with "=", so it replaces
        // any earlier onClick on that object.
        pAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBagPanelBtnClick));
        UIEventListener.Get(m_checkBox).onClick = OnClickCheckBox;
    }

    /// <summary>
    /// 初始化历史赛季列表
    /// </summary>
    /// <param name="curIndex">要选中的赛季</param>
    public void InitSeasonList(int curIndex)
    {
        // Hides the old season items before the list is rebuilt.
        NGUITools.HideChildren(m_SeasonGrid, itemRoot01);
        int currSeasonId = this.ZhanJiaData.CurrSeasonId;
        bool isFindKeep = false;
        List<Tab_ShenWangZhanJiaBase> allSeasonList = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.ListData;
        for (int i = 0; i < allSeasonList.Count; i++)
        {
            // Relies on ListData being sorted by ascending Id. Seasons after the current one are
            // never listed, while the current season is. Example: current season 5 and table ids
            // 1–8 give items 1–5.
            if (allSeasonList[i].Id > currSeasonId)
            {
                break;
            }
            GameObject pRoot = NGUITools.GetChild(m_SeasonGrid.gameObject, itemRoot01, m_SeasonItemObj);
            ZhanJiaSeasonItem itemHistroy = CheckAndAddComp<ZhanJiaSeasonItem>(pRoot);
            itemHistroy.Init(allSeasonList[i].Id);
            // The requested season is kept only if it was actually listed. Example: curIndex 7
            // with current season 5 falls back to selecting 5.
            if (curIndex == allSeasonList[i].Id)
                isFindKeep = true;
        }
        // Reposition runs after every item is added, so the grid lays out the final set.
        m_SeasonGrid.Reposition();
        if (isFindKeep)
            SetLeftTag(curIndex);
        else
            SetLeftTag(currSeasonId);
    }

    /// <summary>
    /// 初始化已装备战甲物品栏
    /// </summary>
    private void InitEquipedZhanJiaItemList()
    {
        for (int i = 0; i < EquipedList.Length; i++)
        {
            // Slot i maps to component i + 2. The lookup result is discarded for the current
            // season just below.
            SMDShenWangEquip nItem = ZhanJiaData.GetEquipedZhanJiaByComponent(m_selectedSeasonId, i + 2);
            // For the current season the slots are forced empty, the red point is hidden and no
            // click callback is passed. Only past seasons get OnNullBtnClick, which opens the bag.
            if (m_selectedSeasonId == this.ZhanJiaData.CurrSeasonId)
            {
                nItem = null;
                EquipedList[i].IsShowRedPoint(false);
                EquipedList[i].SetItem(nItem);

            }
            else
            {
                EquipedList[i].SetItem(nItem, i + 2, OnNullBtnClick, m_selectedSeasonId);

            }

            EquipedList[i].IsShowBtn(true);
            EquipedList[i].IsEquiped(true);
            // Passing the slot's component lets ResetUnit remove that slot's quality effect before
            // it decides whether to draw a new one.
            ResetUnit(EquipedList[i], nItem, i + 2);
        }

        // The core is component 1 and follows the same current-versus-past rule as the six slots.
        SMDShenWangEquip nCore = ZhanJiaData.GetEquipedZhanJiaByComponent(m_selectedSeasonId, 1);
        if (m_selectedSeasonId == this.ZhanJiaData.CurrSeasonId)
        {
            nCore = null;
            m_Core.IsShowRedPoint(false);
            m_Core.SetItem(nCore);
        }
        else
        {
            m_Core.SetItem(nCore, 1, OnNullBtnClick, m_selectedSeasonId);

        }

        m_Core.IsShowBtn(true);
        m_Core.IsEquiped(true);
        ResetUnit(m_Core, nCore, 1);
    }

    /// <summary>
    /// 重置装备显示
    /// </summary>
    private void ResetUnit(ZhanJiaItemCtrl ctrl, SMDShenWangEquip nItem, int component)
    {
        // The slot's effect group is removed on every refresh, so repeated refreshes never stack
        // effects. Creation keys the group by the item's table Component, which matches this
        // removal only when the item's Component equals the slot's component.
        EffectManager.Instance.RemoveByGroupName(string.Concat("Quality3_", component));
        if (nItem == null)
        {
            Transform trans = ctrl.transform;
            Transform qualityIcon = trans.Find("QualityIcon");
            // An empty sprite name clears the quality frame of an empty slot.
            qualityIcon.GetComponent<UISprite>().spriteName = "";
        }
        else
        {
            Tab_ShenWangZhanJiaEquip nTEquip = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nItem.TabId);
            // If the table row is missing, the effect has already been removed but the frame
            // sprite keeps whatever it showed before.
            if (nTEquip != null)
            {
                Transform trans = ctrl.transform;
                Transform qualityIcon = trans.Find("QualityIcon");
                // The frame sprite name is built from the quality, e.g. Quality 4 gives
                // "quality_4".
                qualityIcon.GetComponent<UISprite>().spriteName = string.Concat("quality_", nTEquip.Quality);

                qualityIcon = trans.Find("EffectRoot");
                // Layer 1 selects the item-level effect. Qualities outside 2–5 give an empty name,
                // which is still passed to CreateEffect.
                string effectName = GetQualityString(nTEquip.Quality, 1);
                EffectManager.Instance.CreateEffect(effectName, qualityIcon.gameObject, 0, string.Concat("Quality3_", nTEquip.Component), -1, null, false);
            }
        }
    }

    /// <summary>
    /// 获取品质特效名称
    /// </summary>
    /// <returns>The quality string.</returns>
    /// <param name="quality">Quality.</param>
    /// <param name="layer">品质层级 1物品 2提示</param>
    private string GetQualityString(int quality, int layer)
    {
        // Returns an empty string for any layer other than 1 or 2 and for any quality outside 2–5.
        string res = "";
        if (layer == 1)
        {
            switch (quality)
            {
                case 2:
                    res = "WSUIeffect/WS_UI_SWzhanjia_02_lan";
                    break;
                case 3:
                    res = "WSUIeffect/WS_UI_SWzhanjia_02_zi";
                    break;
                case 4:
                    res = "WSUIeffect/WS_UI_SWzhanjia_02_cheng";
                    break;
                case 5:
                    res = "WSUIeffect/WS_UI_SWzhanjia_02_hong";
                    break;
            }
        }
        else if (layer == 2)
        {
            switch (quality)
            {
                case 2:
                    res = "WSUIeffect/WS_UI_SWzhanjia_02_lan_tip";
                    break;
                case 3:
                    res = "WSUIeffect/WS_UI_SWzhanjia_02_zi_tip";
                    break;
                case 4:
                    res = "WSUIeffect/WS_UI_SWzhanjia_02_cheng_tip";
                    break;
                case 5:
                    res = "WSUIeffect/WS_UI_SWzhanjia_02_hong_tip";
                    break;
            }
        }
        return res;
    }

    /// <summary>
    /// 更新已装备属性
    /// </summary>
    private void UpdateAttrRoot()
    {
        // Parallel lists: index k of attrIdList and attrValueList describe the same attribute. Ids
        // keep the order in which they first appear, and that order is the display order of the
        // rows.
        List<int> attrIdList = new List<int>();
        List<long> attrValueList = new List<long>();
        // The current season shows only the placeholder; summed attributes are built for past
        // seasons only.
        if (m_selectedSeasonId == this.ZhanJiaData.CurrSeasonId)
        {
            m_attrRoot.SetActive(false);
            m_noAttr.SetActive(true);
        }
        else
        {
            // The list is fetched with type 2, while the bag popup fetches with type 1.
            List<SMDShenWangEquip> nEquipedList = this.ZhanJiaData.GetSMDShenWangEquip(m_selectedSeasonId, 2);
            if (nEquipedList == null || nEquipedList.Count == 0)
            {
                m_attrRoot.SetActive(false);
                m_noAttr.SetActive(true);
            }
            else
            {
                m_noAttr.SetActive(false);
                //根据赛季加成属性比例
                Tab_ShenWangZhanJiaBase seasonTab = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(m_selectedSeasonId);
                // Without the season row there is no ratio, so nothing more is updated; the
                // placeholder has already been hidden.
                if (seasonTab == null)
                    return;
                // AttrRatio is in ten-thousandths. Example: 8000 gives 0.8, so a base value of 150
                // becomes 120 and a value of 7 becomes 5, because the int cast truncates 5.6. Only
                // the base and enhancement parts are scaled; the legend and practice values below
                // are added as stored.
                float rate = ((float)seasonTab.AttrRatio) / 10000;
                //基础属性
                for (int i = 0; i < nEquipedList.Count; i++)
                {
                    SMDShenWangEquip nTItem = nEquipedList[i];
                    if (nTItem == null)
                        continue;
                    //基础属性
                    Tab_ShenWangZhanJiaEquip itemTab = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(nTItem.TabId);
                    if (itemTab != null)
                    {
                        for (int j = 0; j < itemTab.AttrIdList.Count; j++)
                        {
                            // A negative id ends the row's attribute list; any entries after it
                            // are ignored.
                            if (itemTab.AttrIdList[j] < 0)
                                break;
                            // Ids 319 and 320 are skipped in the base and enhancement sums but are
                            // still counted from the legend and practice rows.
                            if (itemTab.AttrIdList[j] == 319 || itemTab.AttrIdList[j] == 320)
                            {
                                continue;
                            }
                            int calcValue = (int)(itemTab.AttrValueList[j] * rate);
                            // A repeated id is added into the existing total at its index; a new
                            // id is appended with its value.
                            if (attrIdList.Contains(itemTab.AttrIdList[j]))
                            {
                                for (int id = 0; id < attrIdList.Count; id++)
                                {
                                    if (attrIdList[id] == itemTab.AttrIdList[j])
                                    {
                                        attrValueList[id] += calcValue;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                attrIdList.Add(itemTab.AttrIdList[j]);
                                attrValueList.Add(calcValue);
                            }
                        }
                    }
                    //传说属性
                    Tab_ShenWangZhanJiaLegendAttr zhanJiaLendAttrTab = DataInstance<Tab_ShenWangZhanJiaLegendAttr>.Instance.GetDataById(m_selectedSeasonId * 100000 + nTItem.TabId); ;
                    if (zhanJiaLendAttrTab != null)
                    {
                        for (int j = 0; j < zhanJiaLendAttrTab.AttrIdList.Count; j++)
                        {
                            if (zhanJiaLendAttrTab.AttrIdList[j] < 0)
                                break;
                            if (attrIdList.Contains(zhanJiaLendAttrTab.AttrIdList[j]))
                            {
                                for (int id = 0; id < attrIdList.Count; id++)
                                {
                                    if (attrIdList[id] == zhanJiaLendAttrTab.AttrIdList[j])
                                    {
                                        attrValueList[id] += zhanJiaLendAttrTab.AttrValueList[j];
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                attrIdList.Add(zhanJiaLendAttrTab.AttrIdList[j]);
                                attrValueList.Add(zhanJiaLendAttrTab.AttrValueList[j]);
                            }
                        }
                    }
                    //强化
                    int lvupid = nTItem.Component * 1000 + ZhanJiaData.GetLevelByComponent(m_selectedSeasonId, 1, nTItem.Component);
                    Tab_ShenWangZhanJiaMakeLevelUp makeLvTab = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(lvupid);
                    if (makeLvTab != null)
                    {
                        for (int j = 0; j < makeLvTab.AttrIdList.Count; j++)
                        {
                            if (makeLvTab.AttrIdList[j] < 0)
                                break;
                            if (makeLvTab.AttrIdList[j] == 319 || makeLvTab.AttrIdList[j] == 320)
                            {
                                continue;
                            }
                            int calcValue = (int)(makeLvTab.AttrValueList[j] * rate);
                            if (attrIdList.Contains(makeLvTab.AttrIdList[j]))
                            {
                                for (int id = 0; id < attrIdList.Count; id++)
                                {
                                    if (attrIdList[id] == makeLvTab.AttrIdList[j])
                                    {
                                        attrValueList[id] += calcValue;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                attrIdList.Add(makeLvTab.AttrIdList[j]);
                                attrValueList.Add(calcValue);
                            }
                        }
                    }
                    //特训
                    int practicelvid = m_selectedSeasonId * 100000 + nTItem.Component * 1000 + ZhanJiaData.GetLevelByComponent(m_selectedSeasonId, 2, nTItem.Component);
                    Tab_ShenWangZhanJiaPracticeLevelUp practiceLvTab = DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(practicelvid);
                    if (practiceLvTab != null)
                    {
                        // 属性
                        for (int j = 0; j < practiceLvTab.AttrIdList.Count; j++)
                        {
                            if (practiceLvTab.AttrIdList[j] < 0)
                                break;
                            if (attrIdList.Contains(practiceLvTab.AttrIdList[j]))
                            {
                                for (int id = 0; id < attrIdList.Count; id++)
                                {
                                    if (attrIdList[id] == practiceLvTab.AttrIdList[j])
                                    {
                                        attrValueList[id] += practiceLvTab.AttrValueList[j];
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                attrIdList.Add(practiceLvTab.AttrIdList[j]);
                                attrValueList.Add(practiceLvTab.AttrValueList[j]);
                            }
                        }
                        // 传说
                        for (int j = 0; j < practiceLvTab.LegendAttrIdList.Count; j++)
                        {
                            if (practiceLvTab.LegendAttrIdList[j] < 0)
                                break;
                            if (attrIdList.Contains(practiceLvTab.LegendAttrIdList[j]))
                            {
                                for (int id = 0; id < attrIdList.Count; id++)
                                {
                                    if (attrIdList[id] == practiceLvTab.LegendAttrIdList[j])
                                    {
                                        attrValueList[id] += practiceLvTab.LegendAttrValueList[j];
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                attrIdList.Add(practiceLvTab.LegendAttrIdList[j]);
                                attrValueList.Add(practiceLvTab.LegendAttrValueList[j]);
                            }
                        }
                    }

                }

                // Row i shows total i. Totals beyond the seventh are not displayed, and rows
                // without a total are hidden.
                for (int i = 0; i < attrList.Count; i++)
                {
                    if (i < attrIdList.Count)
                    {
                        attrList[i].Find("Attr").GetComponent<UILabel>().text = UIManager.GetAttrNameById(attrIdList[i]);
                        UITool.AdjustLabelXSpace(attrList[i].Find("Attr").GetComponent<UILabel>(), "：");


                        // The id is cast to EPropertyType so the value text is formatted for that
                        // attribute.
                        attrList[i].Find("Cur").GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(attrValueList[i], (EPropertyType)attrIdList[i]);
                        attrList[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        attrList[i].gameObject.SetActive(false);
                    }
                }
                m_attrRoot.SetActive(true);
            }
        }
    }
    /// <summary>
    /// 更新激活按钮
    /// </summary>
    private void UpdateCheckBox()
    {
        // The checkbox is hidden for the current season, since only past seasons can be activated.
        if (m_selectedSeasonId == this.ZhanJiaData.CurrSeasonId)
        {
            m_activeRoot.SetActive(false);
        }
        else
        {
            // A season with no type-2 data counts as not active, so the check mark is hidden.
            SMDSeasonData smdSeasonData = this.ZhanJiaData.GetSMDSeasonDataBySeasonId(m_selectedSeasonId, 2);
            if (smdSeasonData != null)
                m_isActive = smdSeasonData.IsActivation;
            else
                m_isActive = false;
            m_checkBoxSprite.SetActive(m_isActive);
            m_activeRoot.SetActive(true);
        }
    }

    /// <summary>
    /// 更新左侧历史赛季item UI信息
    /// </summary>
    /// <param name="seasonId">赛季</param>
    private void UpdateActiveInfo(int seasonId)
    {
        // Refreshes only the item whose season matches. The checkbox refresh inside the loop keeps
        // it in step with the new activation state.
        for (int i = 0; i < m_SeasonGrid.GetChildList().Count; i++)
        {
            ZhanJiaSeasonItem seasonItem = CheckAndAddComp<ZhanJiaSeasonItem>(m_SeasonGrid.GetChildList()[i].gameObject);
            if (seasonItem.m_seasonId == seasonId)
            {
                seasonItem.UpdateInfo();
            }
            UpdateCheckBox();
        }
    }

    /// <summary>
    /// 设置左侧历史赛季item 选中状态 
    /// </summary>
    public void SetLeftTag(int nIndex)
    {
        // Every listed item is set selected or deselected. If no item matches nIndex, all end up
        // deselected and m_selectedSeasonId keeps its previous value, which the refreshes below
        // then use.
        for (int i = 0; i < m_SeasonGrid.GetChildList().Count; i++)
        {
            ZhanJiaSeasonItem seasonItem = CheckAndAddComp<ZhanJiaSeasonItem>(m_SeasonGrid.GetChildList()[i].gameObject);
            if (seasonItem.m_seasonId == nIndex)
            {
                seasonItem.SetSelectTrue();
                m_selectedSeasonId = nIndex;
            }
            else
            {
                seasonItem.SetSelectFalse();
            }
        }
        // Must run after m_selectedSeasonId is set, because all three refreshes read it.
        InitEquipedZhanJiaItemList();
        UpdateAttrRoot();
        UpdateCheckBox();
    }

    /// <summary>
    /// 空装备格点击回调
    /// </summary>
    private void OnNullBtnClick(int component)
    {
        // Stored before opening, so OnEquipedOrUnEquiped can rebuild the popup for the same
        // component.
        m_selectedComponent = component;
        ShowBagPanel(component);
    }

    /// <summary>
    /// 装备或卸下装备回调
    /// </summary>
    private void OnEquipedOrUnEquiped(bool isUnEquip, long guid = -1)
    {
        //如果弹出选择界面则刷新弹出界面
        if (BagPanel.activeSelf)
        {
            // Closing resets the component to -1 before the close animation deactivates BagPanel,
            // so an equip event during that animation skips the popup rebuild.
            if (m_selectedComponent != -1)
            {
                ResetBagItemPanel(m_selectedComponent);
            }

        }
        // The slots, attribute totals, season item and checkbox are refreshed after every equip or
        // unequip, whether or not the popup is open.
        InitEquipedZhanJiaItemList();
        UpdateAttrRoot();
        UpdateBtnRedPoint();
        UpdateCheckBox();
    }

    /// <summary>
    /// 更新赛季按钮红点
    /// </summary>
    private void UpdateBtnRedPoint()
    {
        // The red point lives on the season item, so this refreshes the selected season's list
        // entry through UpdateActiveInfo.
        UpdateActiveInfo(m_selectedSeasonId);
    }




    /// <summary>
    /// 显示装备背包
    /// </summary>
    private void ShowBagPanel(int component)
    {
        // The guard stays set until OnCloseBagPanelBtnClick clears it.
        if (m_isShowingEquipBag)
            return;
        m_isShowingEquipBag = true;
        UIAnimationUtil.AddPopUIAnimation(1, BagPanel, false);
        InitBagPanel(component);
    }


    /// <summary>
    /// 初始化背包里的装备
    /// </summary>
    private void InitBagPanel(int component)
    {
        InitBagItemList();
        ResetBagItemPanel(component);
    }

    /// <summary>
    /// 初始化背包容器
    /// </summary>
    private void InitBagItemList()
    {
        // Makes sure the container has at least 60 children, creating only the missing ones.
        // Example: with 45 existing children, 15 are created. The popup can show only as many
        // items as there are children.
        for (int i = 0; i < 60; i++)
        {
            if (i < BagItemList.transform.childCount) 
            {
                continue;
            }
            Instantiate(BagItemUnit, BagItemList.transform);
        }
    }

    /// <summary>
    /// 重置背包里战甲显示
    /// </summary>
    private void ResetBagItemPanel(int component)
    {
        BagList.Clear();
        for (int i = 0; i < this.ZhanJiaData.ZhanJiaBagList.Count; i++)
        {
            // Only bag entries of the selected season are used; for each one, that season's full
            // type-1 list is scanned.
            if (this.ZhanJiaData.ZhanJiaBagList[i].SeasonId != m_selectedSeasonId)
                continue;
            List<SMDShenWangEquip> zhanJiaBag = this.ZhanJiaData.GetSMDShenWangEquip(this.ZhanJiaData.ZhanJiaBagList[i].SeasonId, 1);
            for (int j = 0; j < zhanJiaBag.Count; j++)
            {
                Tab_ShenWangZhanJiaEquip nZhanJiaTab = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(zhanJiaBag[j].TabId);
                if (nZhanJiaTab == null)
                    continue;
                // Keeps only items whose table component equals the clicked slot's component;
                // items without a table row are skipped.
                if (nZhanJiaTab.Component != component)
                    continue;
                BagList.Add(zhanJiaBag[j]);
            }
        }
        BagList.Sort(SortBagItem);
        for (int i = 0; i < BagItemList.transform.childCount; i++)
        {
            SMDShenWangEquip nItem = null;
            // Children beyond the filtered count get a null item, which clears any item left over
            // from an earlier, longer list.
            if (i < BagList.Count)
            {
                nItem = BagList[i];
            }
            ZhanJiaItemCtrl itemCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(BagItemList.transform.GetChild(i).gameObject);
            if (itemCtrl != null)
            {
                itemCtrl.SetItemWithSeason(nItem, m_selectedSeasonId);
                itemCtrl.IsShowBtn(true);
                itemCtrl.IsEquiped(false);
                itemCtrl.SetEquipDoubleClick();
            }
        }
        // The scroll view is reset after the children are rebound.
        BagItemList.ResetPosition();
    }

    /// <summary>
    /// 按照品质排序
    /// </summary>
    /// <param name="vItem1">V item1.</param>
    /// <param name="vItem2">V item2.</param>
    public int SortBagItem(SMDShenWangEquip vItem1, SMDShenWangEquip vItem2)
    {
        // An item without a table row or without season data sorts after the other item.
        Tab_ShenWangZhanJiaEquip nTItem1 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem1.TabId);
        if (nTItem1 == null)
        {
            return 1;
        }
        Tab_ShenWangZhanJiaEquip nTItem2 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem2.TabId);
        if (nTItem2 == null)
        {
            return -1;
        }

        SMDSeasonData smdSeasonData1 = this.ZhanJiaData.GetSMDSeasonDataByGuid(1, vItem1.Guid);
        if (smdSeasonData1 == null)
            return 1;
        SMDSeasonData smdSeasonData2 = this.ZhanJiaData.GetSMDSeasonDataByGuid(1, vItem2.Guid);
        if (smdSeasonData2 == null)
            return -1;
        // Items from a newer season come first.
        if (smdSeasonData1.SeasonId != smdSeasonData2.SeasonId)
        {
            if (smdSeasonData1.SeasonId > smdSeasonData2.SeasonId)
            {
                return -1;
            }
            else
                return 1;
        }
        //过度装备排序,过度装备始终向下一位
        if (nTItem1.Component != nTItem2.Component)
        {
            // When components differ, component 100 sorts first and component -1 sorts last. Other
            // pairs fall through to the quality step.
            if (nTItem1.Component == 100)
            {
                return -1;
            }
            else if (nTItem1.Component == -1)
            {
                return 1;
            }
            else if (nTItem2.Component == 100)
            {
                return 1;
            }
            else if (nTItem2.Component == -1)
            {
                return -1;
            }
        }

        // Higher quality comes first, then the lower component number, then the higher stage.
        // Example: two quality-4 items of the same season with components 3 and 2 put component 2
        // first. Returns 0 only when all of these match.
        if (nTItem1.Quality != nTItem2.Quality)
        {
            if (nTItem1.Quality > nTItem2.Quality)
            {
                return -1;
            }
            else
                return 1;
        }
        if (nTItem1.Component != nTItem2.Component)
        {
            if (nTItem1.Component < nTItem2.Component)
            {
                return -1;
            }
            else
                return 1;
        }
        if (nTItem1.Stage != nTItem2.Stage)
        {
            if (nTItem1.Stage > nTItem2.Stage)
            {
                return -1;
            }
            else
                return 1;
        }
        return 0;
    }

    /// <summary>
    /// 关闭战甲装备界面按钮点击回调
    /// </summary>
    public void OnCloseBagPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);// 关闭、返回、退出音效
        // The flags are cleared at once, while BagPanel stays active until the close animation
        // calls OnCloseBagPanel.
        UIAnimationUtil.CommonCloseUI(BagPanel, OnCloseBagPanel);
        m_isShowingEquipBag = false;
        m_selectedComponent = -1;
    }

    /// <summary>
    /// 关闭战甲装备界面
    /// </summary>
    private void OnCloseBagPanel()
    {
        BagPanel.SetActive(false);
    }

    /// <summary>
    /// 激活赛季属性选框
    /// </summary>
    private void OnClickCheckBox(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//点击选框
        // Only seasons older than the current one can be changed; the current season and any later
        // id are rejected with a log line.
        if (this.ZhanJiaData.CurrSeasonId <= m_selectedSeasonId)
        {
            LogModule.DebugLog("所選賽季不是舊賽季");
            return;
        }
        SMDSeasonData smdSeasonData = this.ZhanJiaData.GetSMDSeasonDataBySeasonId(m_selectedSeasonId, 2);
        // The visible check mark is taken as the current state. Activation requires season data
        // with at least one equipped item and fewer than two seasons already activated; cancelling
        // skips both checks.
        if (!m_checkBoxSprite.activeSelf)
        {
            if (smdSeasonData == null || smdSeasonData.EquipList.Count <= 0)
            {
                MessageTipManager.ShowTips(1150051);
                return;
            }
            if (this.ZhanJiaData.GetIsActivationCount() >= 2)
            {
                MessageTipManager.ShowTips(1150050);
                return;
            }
        }

        // The request only asks the server. The check mark itself changes only when UpdateCheckBox
        // runs again, for example from the Event_ZhanJiaActive handler.
        CG_ActivationBeforeZhanJia pActivationBeforeZhanJia = new CG_ActivationBeforeZhanJia();
        pActivationBeforeZhanJia.Type = m_checkBoxSprite.activeSelf ? ZhanJiaOperationType.Cancel : ZhanJiaOperationType.Activition;
        pActivationBeforeZhanJia.SeasonId = m_selectedSeasonId;
        NetworkSystem.Instance.SendMessage<CG_ActivationBeforeZhanJia>(pActivationBeforeZhanJia);
    }
}
