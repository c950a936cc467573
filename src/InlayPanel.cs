/*
 * Drives the diamond inlay screen: a left list of equipped items that can hold diamonds, a row of
 * slot widgets for the selected item, and a right list of backpack diamonds matching the slot set
 * type. Awake caches widgets from AttributeList by fixed index, builds the left list and calls
 * OnEnable, which registers the handlers for server replies. Clicks only send inlay, replace or
 * take-off requests through NetworkSystem, and the widgets change when the reply events arrive.
 * Inlay and level-up replies queue an InlaySuccessAnim coroutine in flyingCoroutine, and while one
 * is queued new slot clicks, take-offs and inlays are refused. One-key mode keeps a cursor over
 * rows and slots; DoOneKey sends one request per step and the finished animation calls it again.
 */
using Games.Item;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class InlayPanel : ComponentBase
{
    /// <summary>
    /// Coroutines started through StartCoroutineManager for inlay animations. A non-empty queue
    /// makes SelectSlotItem, TakeOffDiamond and Inlay return early; each InlaySuccessAnim dequeues
    /// one entry when it ends, and OnDisable stops and drains the rest.
    /// </summary>
    private Queue<Coroutine> flyingCoroutine = new Queue<Coroutine>();
    /// <summary>
    /// Set by Awake so that the OnEnable call Awake makes skips the reselection pass; that OnEnable
    /// call clears it, so every later enable runs the pass.
    /// </summary>
    private bool m_isAwake = false;

    private int CurrentDiamondType { get; set; }

    private UIScrollView m_leftScrollView = null;

    private UIGrid m_leftGrid = null;

    private GameObject m_prfbLeftSubTableItem = null;

    private GameObject m_prfbLeftTableItem = null;

    private GameObject m_leftTitle = null;

    private GameObject m_rightContentContainer = null;

    private UIItemCtrl m_rightEquip = null;

    /// <summary>
    /// Panel opened and initialised by Inlay when the clicked diamond row shows its upgrade arrow.
    /// </summary>
    public GameObject m_diamondLevelUpPanel = null;

    private GameObject m_selectDiamondListPanel = null;

    private GameObject m_slotContainer = null;

    private GameObject m_effectPoint = null;

    private UILabel m_tipsLabel = null;

    private UICommonTitle title;
    
    private GameObject itemRoot01;

    private GameObject itemRoot02;

    /// <summary>
    /// While set, the first SelectLeftTable call prefers the row saved in
    /// InlayData.SelectedEquipIndex and skips the hint refresh; that call clears it.
    /// </summary>
    private bool m_isFirstTime = true;
    /// <summary>
    /// Cleared just before a selection made by code, so LeftTableItemOnClick skips its click sound
    /// once and then sets it back to true.
    /// </summary>
    private bool isPlayLeftTagSound = true;

    private GameObject m_BtnOneKey = null;

    private UILabel m_BtnLabel = null;

    private UILabel m_PrivilegeStateLabel = null;

    private UIGrid rightDiamondList = null;

    private GameObject rightDiamondListItem = null;

    private GameObject noSlot = null;

    /// <summary>
    /// One-key cursor over m_leftList; -1 means one-key is not running, and OnClickOnKeyInlay,
    /// UpdateInlayInfo and InlaySuccessAnim branch on that.
    /// </summary>
    private int m_OneKeyLeftIndex = -1;

    /// <summary>
    /// Row where the one-key pass started; DoOneKey ends the pass when the cursor wraps back to
    /// this row.
    /// </summary>
    private int m_OneKeyLeftIndexEnd = -1;

    /// <summary>
    /// Slot of the current one-key row being checked; reset to 0 at the start of each row.
    /// </summary>
    private int m_OneKeySlotIndex = -1;

    /// <summary>
    /// False from the moment DoOneKey sends a request until the matching animation finishes; a new
    /// one-key start is refused while false.
    /// </summary>
    private bool m_SingleOpOver = true;

    private InlayData m_inlayData = null;

    /// <summary>
    /// Index of the selected left row, which is its position in m_leftList, not in m_equipList; -1
    /// before the first selection.
    /// </summary>
    private int m_leftSelectIndex = -1;

    /// <summary>
    /// Copied into InlayData.SelectedSlotIndex by the compound buttons.
    /// </summary>
    private int m_midSelectIndex = -1;

    /// <summary>
    /// Equipped items ordered by their equip attribute Component, read once in Awake; this order
    /// fixes the order of the left list.
    /// </summary>
    private List<Games.Item.CItem> m_equipList = null;

    /// <summary>
    /// Left rows in creation order; each row's Index equals its position here, which the one-key
    /// cursor and the reselection scans rely on.
    /// </summary>
    private List<Qian_item_1> m_leftList = null;

    /// <summary>
    /// Slot widgets in slot container child order; after SetRightPanelInfo, entry i is bound to
    /// slot i of the selected equipment.
    /// </summary>
    private List<SlotItemInfo> m_slotItemInfoList = null;

    private Qian_item_1 m_leftSelectItem = null;

    private Games.Item.CItemContainer m_backPack;

    private Vector3 m_mindScrollViewOrgPosit;

    private bool m_bIsMidScrollViewInited = false;

    private Shark.Tab_RoleBaseAttr m_RoleBaseAttr;

    private bool m_isGoToCompound;

    /// <summary>
    /// Holds exactly five entries, filled with diamond ids in display order by SetHorizTableItem;
    /// an equipment with more than five slots would make that write throw.
    /// </summary>
    private List<int> m_horizDiamonds;

    private int leftBitNum;

    private int rightBitNum;

    /// <summary>
    /// Left row that was selected when the running animation was queued; InlaySuccessAnim compares
    /// it with the current selection to decide whether to update the slot widgets.
    /// </summary>
    private Qian_item_1 m_flyingItem;

    /// <summary>
    /// Reused buffer of backpack diamonds whose set type matches slot widget 0, rebuilt by
    /// RefreshDiamondList.
    /// </summary>
    private List<Games.Item.CItem> vListDiamond;

    /// <summary>
    /// Runs once per instance. AttributeList entries are read by fixed index, so the prefab must
    /// keep that order; index 12 of m_lstGameObj is not read.
    /// </summary>
    public override void Awake()
    {
        m_isAwake = true;
        leftBitNum = Utils.GetBitNumOfItemShowTypeList(1002);
        rightBitNum = Utils.GetBitNumOfItemShowTypeList(1101);
        AttributeList attributeList = transform.GetComponent<AttributeList>();
        m_leftScrollView = attributeList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_leftGrid = attributeList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_prfbLeftSubTableItem = attributeList.m_lstGameObj[2];
        m_prfbLeftTableItem = attributeList.m_lstGameObj[3];
        m_leftTitle = attributeList.m_lstGameObj[4];
        m_rightContentContainer = attributeList.m_lstGameObj[5];
        m_rightEquip = this.CheckAndAddComp<UIItemCtrl>(attributeList.m_lstGameObj[6], true);
        m_diamondLevelUpPanel = attributeList.m_lstGameObj[7];
        m_selectDiamondListPanel = attributeList.m_lstGameObj[8];
        m_slotContainer = attributeList.m_lstGameObj[9];
        m_effectPoint = attributeList.m_lstGameObj[10];
        m_tipsLabel = attributeList.m_lstGameObj[11].GetComponent<UILabel>();
        rightDiamondList = attributeList.m_lstGameObj[13].GetComponent<UIGrid>();
        rightDiamondListItem = attributeList.m_lstGameObj[14];
        noSlot = attributeList.m_lstGameObj[15];

        // Separate empty nodes for the left list and the right diamond list, passed with each grid
        // to NGUITools.HideChildren and NGUITools.GetChild when the lists are rebuilt.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        if (itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);

        m_BtnOneKey = attributeList.m_lstGameObj[16];
        // The one-key button toggles one-key mode; its label and visibility are set by EndOneKey,
        // DoOneKey, UpdateBtnOneKeyState and UpdateTakeOffInfo.
        UIEventListener.Get(m_BtnOneKey).onClick = OnClickOnKeyInlay;
        m_BtnLabel = attributeList.m_lstLabel[0];
        m_PrivilegeStateLabel = attributeList.m_lstLabel[1];
        // Buy button for a fixed item id; SelectSlotItem shows get-path tips for the same id when
        // the right list is empty.
        attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(() => { ShopHelper.OpenShopBuyItemById(109000001); }));
        attributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(() =>
        {
            // The callback runs once the compound UI is shown: it sets the same item id as current
            // and fires the event that switches that panel to tab 2.
            UIManager.ShowUI(UIInfo.DiamondCompound, (bSync, param) =>
            {
                GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = 109000001;
                CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCompoundPanelActiveTab, 2);
            });
        }));
        attributeList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickPrivilege));
        // Each slot container child holds its slot widget as its first child; this makes sure each
        // one carries a SlotItemInfo before it is used.
        for (int i = 0; i < m_slotContainer.transform.childCount; i++) {
            this.CheckAndAddComp<SlotItemInfo>(m_slotContainer.transform.GetChild(i).GetChild(0).gameObject, true);
        }
        this.CheckAndAddComp<DiamondLevelUpPanel>(m_diamondLevelUpPanel, true);

        m_horizDiamonds = new List<int>();
        // Five zero entries, matching the fixed size SetHorizTableItem expects.
        for (int i = 0; i < 5; i++) m_horizDiamonds.Add(0);
        m_isGoToCompound = false;

        m_leftSelectIndex = -1;
        m_midSelectIndex = -1;

        m_RoleBaseAttr = Shark.DataInstance<Shark.Tab_RoleBaseAttr>.Instance.GetDataById(Singleton<ObjManager>.GetInstance().MainPlayer.BaseAttr.RoleBaseID);
        m_bIsMidScrollViewInited = false;
        m_leftList = new List<Qian_item_1>();
        m_slotItemInfoList = new List<SlotItemInfo>();
        // Widget order here follows container children, so SetRightPanelInfo can bind widget i to
        // slot i.
        for (int i = 0; i < m_slotContainer.transform.childCount; i++) {
            m_slotItemInfoList.Add(this.CheckAndAddComp<SlotItemInfo>(m_slotContainer.transform.GetChild(i).GetChild(0).gameObject, true));
        }
        m_backPack = GameManager.gameManager.PlayerDataPool.BackPack;

        m_inlayData = GameManager.gameManager.PlayerDataPool.InlayData;
        // Sorting by Component gives a stable left-list order between openings.
        m_equipList = (from item in GameManager.gameManager.PlayerDataPool.EquipPack.ItemList orderby item.GetEquipAttrTab.Component select item).ToList();

        BindDiamondItemEvents();

        m_tipsLabel.text = StrDictionary.GetClientDictionaryString(1645);

        StringBuilder effectSb = new StringBuilder();
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_baoshi_01", m_effectPoint, EffectManager.EffectPoolType.NGUIPool, "WS_UI_baoshi_01");
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_baoshi_donghua_01", m_slotContainer, EffectManager.EffectPoolType.NGUIPool, "WS_UI_baoshi_donghua_01");

        effectSb = null;
        // When no equipped item maps to a valid equip point, the left list is not built and every
        // slot widget is locked with its lock tip and hint hidden.
        bool isHasCanInlayEquip = IsHasCanInlayEquip();

        if (isHasCanInlayEquip)
        {
            FillLeftScrollView();
        }
        else
        {
            for (int i = 0; i < m_slotItemInfoList.Count; i++)
            {
                m_slotItemInfoList[i].TableItemType = SlotItemInfo.eTableItemType.LOCK;
                m_slotItemInfoList[i].m_lockTipsLabel.gameObject.SetActive(false);
                m_slotItemInfoList[i].ShowHint(false);
            }
        }

        // Called so the event handlers get registered from Awake; with m_isAwake set it skips
        // reselection and clears the flag.
        OnEnable();
    }

    /// <summary>
    /// Returns true at the first equipped item whose adjusted equip point is not eEquipPoint_Max,
    /// and false for an empty list or when all map to eEquipPoint_Max.
    /// </summary>
    bool IsHasCanInlayEquip()
    {
        for (int i = 0; i < m_equipList.Count; i++)
        {
            Games.Item.CItem equip = m_equipList[i];
            Shark.EEquipPoint equipPoint = (Shark.EEquipPoint)m_inlayData.AdjustEquipPoint(equip);
            if (equipPoint == Shark.EEquipPoint.eEquipPoint_Max) continue;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Rebuilds the left rows from m_equipList. Only items with a valid equip point get a row, and
    /// count numbers them in order, so with three items where the second is skipped the third gets
    /// Index 1. Ends with a first-time hint pass, which also picks the initial selection.
    /// </summary>
    private void FillLeftScrollView()
    {
        // Hides old rows and drops the current selection before rebuilding.
        NGUITools.HideChildren(m_leftGrid, itemRoot01);
        m_leftList.Clear();
        m_leftSelectItem = null;

        for (int i = 0, count = 0; i < m_equipList.Count; i++)
        {
            Games.Item.CItem equip = m_equipList[i];
            Shark.EEquipPoint equipPoint = (Shark.EEquipPoint)m_inlayData.AdjustEquipPoint(equip);
            if (equipPoint == Shark.EEquipPoint.eEquipPoint_Max) continue;
            GameObject child1 = NGUITools.GetChild(m_leftGrid.gameObject, itemRoot01, m_prfbLeftTableItem);
            var item1 = this.CheckAndAddComp<Qian_item_1>(child1, true);
            m_leftList.Add(item1);
            item1.m_itemCtrl.ChangeItem(equip, leftBitNum);
            item1.m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            item1.m_itemCtrl.SetEquiped(true);
            item1.m_nameLabel.text = equip.GetName();
            string nameColor = Utils.GetItemNameColor(equip.GetQuality());
            item1.m_nameLabel.color = Utils.GetColorByString(nameColor);
            item1.ShowHint(false);
            item1.Index = count++;
            item1.m_equipInfo = equip;
            UIEventListener.Get(child1).onClick = LeftTableItemOnClick;
            // isInit defaults to true here, so each row gets fresh slot sub-items under its own
            // grid.
            SetHorizTableItem(item1, -1);
        }
        m_leftGrid.RepositionNow = true;

        CheckShowLeftTableItemHint(true);
    }

    /// <summary>
    /// Linear scan returning the first row whose equipment adjusts to the given equip point, or
    /// null if none does.
    /// </summary>
    Qian_item_1 GetLeftTableItemByEquipPoint(int equipPoint)
    {
        for (int i = 0; i < m_leftList.Count; i++)
        {
            Qian_item_1 child = m_leftList[i];
            int point = m_inlayData.AdjustEquipPoint(child.m_equipInfo);
            if (point == equipPoint) return child;
        }

        return null;
    }

    /// <summary>
    /// Turns off hints on every left row.
    /// </summary>
    void ClearLeftScrollViewHints()
    {
        for (int i = 0; i < m_leftList.Count; i++)
        {
            Qian_item_1 child = m_leftList[i];
            child.ShowHint(false);
        }
    }

    /// <summary>
    /// Turns off hints on every slot widget.
    /// </summary>
    void ClearMidScrollViewHints()
    {
        for (int i = 0, imax = m_slotItemInfoList.Count; i < imax; i++)
        {
            SlotItemInfo child = m_slotItemInfoList[i];
            child.ShowHint(false);
        }
    }

    /// <summary>
    /// Only acts on the first-time pass. The first call with hintIndex 0 selects the row without
    /// the click sound; hintIndex is raised either way so the fallback in
    /// CheckShowLeftTableItemHint no longer selects row 0.
    /// </summary>
    void FirstTimeLeftClick(bool isFirstTime, Qian_item_1 item1, ref int hintIndex)
    {
        if (isFirstTime)
        {
            if (hintIndex == 0)
            {
                isPlayLeftTagSound = false;
                LeftTableItemOnClick(item1.gameObject);
            }

            hintIndex++;
        }
    }

    /// <summary>
    /// Matches both the equipment reference and the slot index. Slot widgets are bound only to the
    /// selected equipment by SetRightPanelInfo, so this returns null for any other equipment and
    /// slot hints apply only to the selected item.
    /// </summary>
    SlotItemInfo GetSlotItemInfo(Games.Item.CItem vEquip, int nSlotIndex)
    {
        for (int i = 0, icount = m_slotItemInfoList.Count; i < icount; ++i)
        {
            if (m_slotItemInfoList[i].m_equipInfo == vEquip && m_slotItemInfoList[i].SlotIndex == nSlotIndex)
            {
                return m_slotItemInfoList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Recomputes hints in two passes over m_equipList. The first lights a left row when any
    /// unlocked slot is empty with a matching diamond in the bag, or holds a diamond that
    /// IsHasMoreHighLvlToReplace reports can be replaced. The second pass applies the same test to
    /// the slot widgets of the selected item. On the first-time pass it also picks the initial
    /// selection.
    /// </summary>
    void CheckShowLeftTableItemHint(bool isFirstTime)
    {
        // With no equipped items the old hints are left as they are.
        if (!(m_equipList.Count > 0)) return;
        ClearLeftScrollViewHints();
        ClearMidScrollViewHints();

        // needHintItem1 collects the first row with a replaceable diamond, needHintItem2 the first
        // row with a fillable empty slot.
        Qian_item_1 needHintItem1 = null;
        Qian_item_1 needHintItem2 = null;
        int hintIndex = 0;
        for (int i = 0; i < m_equipList.Count; i++)
        {
            int nEquipPoint = m_inlayData.AdjustEquipPoint(m_equipList[i]);
            if (nEquipPoint == (int)Shark.EEquipPoint.eEquipPoint_Max) continue;

            Shark.Tab_DiamondSet customSet = global::Shark.DataInstance<Shark.Tab_DiamondSet>.Instance.GetDataById(nEquipPoint);

            for (int j = 0; j < m_inlayData.m_Data[nEquipPoint].SlotArray.Count; j++)
            {
                // Locked slots never contribute a hint.
                if (!InlayData.IsSlotUnLock(m_equipList[i], nEquipPoint, j))
                {
                    continue;
                }

                Qian_item_1 item1 = GetLeftTableItemByEquipPoint(nEquipPoint);

                int nDiamondId = m_inlayData.m_Data[nEquipPoint].SlotArray[j];
                if (nDiamondId == 0)
                {
                    // An empty slot hints only if the bag holds a diamond of this slot's own set
                    // type.
                    if (m_inlayData.IsBagHasThisTypeDiamond(customSet.SlotTypeList[j]))
                    {
                        if (item1 != null)
                        {
                            item1.ShowHint(true);

                            if (needHintItem2 == null)
                            {
                                needHintItem2 = item1;
                            }
                        }
                    }
                }
                else
                {
                    int indexOfReplace = -1;
                    if (m_inlayData.IsHasMoreHighLvlToReplace(nDiamondId, out indexOfReplace))
                    {
                        if (needHintItem1 == null)
                        {
                            needHintItem1 = item1;
                        }

                        item1.ShowHint(true);
                    }
                }
            }
        }

        // For the first-time selection a row with a fillable empty slot wins over a row with only
        // a replaceable diamond.
        if (needHintItem2 == null)
        {
            if (needHintItem1 != null)
            {
                FirstTimeLeftClick(isFirstTime, needHintItem1, ref hintIndex);
            }
        }
        else
        {
            FirstTimeLeftClick(isFirstTime, needHintItem2, ref hintIndex);
        }

        // If no hinted row was selected on the first-time pass, the first left row is selected
        // without sound.
        if (isFirstTime)
        {
            if (hintIndex == 0)
            {
                if (m_leftList.Count > 0)
                {
                    isPlayLeftTagSound = false;
                    Qian_item_1 item1 = m_leftList[0];
                    LeftTableItemOnClick(item1.gameObject);
                }
            }
        }

        // Second pass: same slot tests, but the hints go to slot widgets, and only those bound to
        // the selected item are found.
        for (int i = 0; i < m_equipList.Count; i++)
        {
            int nEquipPoint = m_inlayData.AdjustEquipPoint(m_equipList[i]);
            if (nEquipPoint == (int)Shark.EEquipPoint.eEquipPoint_Max) continue;

            Shark.Tab_DiamondSet customSet = global::Shark.DataInstance<Shark.Tab_DiamondSet>.Instance.GetDataById(nEquipPoint);
            if (customSet == null) continue;
            for (int j = 0; j < m_inlayData.m_Data[nEquipPoint].SlotArray.Count; j++)
            {
                if (!InlayData.IsSlotUnLock(m_equipList[i], nEquipPoint, j))
                {
                    continue;
                }

                int nDiamondId = m_inlayData.m_Data[nEquipPoint].SlotArray[j];
                if (nDiamondId == 0)
                {
                    if (m_inlayData.IsBagHasThisTypeDiamond(customSet.SlotTypeList[j]))
                    {
                        SlotItemInfo slotItemInfo = GetSlotItemInfo(m_equipList[i], j);
                        if (slotItemInfo != null) slotItemInfo.ShowHint(true);
                    }
                }
                else
                {
                    int indexOfReplace = -1;
                    if (m_inlayData.IsHasMoreHighLvlToReplace(nDiamondId, out indexOfReplace))
                    {
                        SlotItemInfo slotItemInfo = GetSlotItemInfo(m_equipList[i], j);
                        if (slotItemInfo != null)
                        {
                            slotItemInfo.ShowHint(true);
                        }
                    }
                    else
                    {
                        // A filled slot with no better replacement and no next-level diamond data
                        // keeps its hint off.
                        SlotItemInfo slotItemInfo = GetSlotItemInfo(m_equipList[i], j);
                        Shark.Tab_DiamondBase upData = m_inlayData.GetLevelUpDiamondDataByCurrId(nDiamondId);
                        if (upData == null)
                        {
                            if (slotItemInfo != null) slotItemInfo.ShowHint(false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Plays the tab sound unless a code-driven selection cleared the flag, then stops any running
    /// one-key pass and restores the button label before changing selection.
    /// </summary>
    void LeftTableItemOnClick(GameObject go)
    {
        if (isPlayLeftTagSound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        }
        else
        {
            isPlayLeftTagSound = true;
        }

        EndOneKey(true);

        SelectLeftTable(go);
    }

    /// <summary>
    /// Makes the given row the selected one and binds the right panel to it. On the first call a
    /// saved SelectedEquipIndex that is within the grid's child count overrides the clicked row.
    /// Re-selecting the current row skips rebinding but still scrolls and refreshes the diamond
    /// list.
    /// </summary>
    SlotCheckResult SelectLeftTable(GameObject go)
    {
        Qian_item_1 item1;
        if (m_isFirstTime)
        {
            if (m_inlayData.SelectedEquipIndex != -1 && m_inlayData.SelectedEquipIndex < m_leftGrid.transform.childCount)
            {
                item1 = this.CheckAndAddComp<Qian_item_1>(m_leftGrid.transform.GetChild(m_inlayData.SelectedEquipIndex).gameObject, true);
            }
            else
            {
                item1 = this.CheckAndAddComp<Qian_item_1>(go, true);
            }
        }
        else
        {
            item1 = this.CheckAndAddComp<Qian_item_1>(go, true);
        }

        // Only a change of selection rebinds the right equipment icon and the slot widgets; later
        // selections also refresh hints.
        if (!item1.Selected)
        {
            if (m_leftSelectItem != null) m_leftSelectItem.Selected = false;
            m_leftSelectItem = item1;
            item1.Selected = true;
            m_leftSelectIndex = item1.Index;
            m_rightEquip.ChangeItem(item1.m_equipInfo, rightBitNum);
            m_rightEquip.SetNoneBtnOnClick();
            m_rightEquip.SetShowGetWay(false);
            m_rightEquip.SetEquiped(true);
            SetRightPanelInfo(item1.m_equipInfo);
            if (m_isFirstTime)
            {
                m_isFirstTime = false;
            }
            else
            {
                CheckShowLeftTableItemHint(false);
            }
        }

        // Row position inside the clipped view. Example with cellHeight 100, Index 6 and
        // clipOffset.y 0: finalPos is 600, above 554 - 100 = 454, so clipOffset.y becomes 454 -
        // 600 = -146 and the scroll view's y becomes 600 - 564 + 100 = 136.
        float finalPos = item1.Index * m_leftGrid.cellHeight + m_leftScrollView.GetComponent<UIPanel>().clipOffset.y;

        if (finalPos > 554f - m_leftGrid.cellHeight)
        {
            m_leftScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, 554f - m_leftGrid.cellHeight - item1.Index * m_leftGrid.cellHeight);
            m_leftScrollView.transform.localPosition = new Vector3(0, item1.Index * m_leftGrid.cellHeight - 564f + m_leftGrid.cellHeight, 0);
        }
        else if (finalPos < 0)
        {
            m_leftScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, -item1.Index * m_leftGrid.cellHeight);
            m_leftScrollView.transform.localPosition = new Vector3(0, item1.Index * m_leftGrid.cellHeight - 10, 0);
        }

        SlotCheckResult diamondRes = SelectChangableSlot();
        // The slot widgets were just rebound, so the diamond list is rebuilt for the new set type.
        RefreshDiamondList();

        return SlotCheckResult.NoCanInlay;
    }

    /// <summary>
    /// Classifies one left row, or with no argument the slot widgets, as NoCanInlay, CanInlay or
    /// OnlyUpgrade. CanInlay means an unlocked empty slot can take a diamond already in the bag;
    /// OnlyUpgrade is then set when the bag also holds a diamond of the same set type above the
    /// lowest inlaid level found. The result drives the automatic row choice in InlaySuccessAnim
    /// and OnEnable.
    /// </summary>
    SlotCheckResult SelectChangableSlot(Qian_item_1 equip = null)
    {
        int minDiamondLvl = 999;
        eDiamondSetType setType = 0;
        SlotCheckResult res = SlotCheckResult.NoCanInlay;

        if (equip != null)
        {
            int equipPos = m_inlayData.AdjustEquipPoint(equip.m_itemCtrl.Item);
            List<int> slots = m_inlayData.m_Data[equipPos].SlotArray;
            Shark.Tab_DiamondSet customSet = Shark.DataInstance<Shark.Tab_DiamondSet>.Instance.GetDataById(equipPos);

            // The set type compared with bag diamonds at the end comes from slot 0 only.
            setType = (eDiamondSetType)customSet.SlotTypeList[0];
            for (int i = 0; i < slots.Count; i++)
            {
                // Also looked up for empty slots; it is only read in the filled-slot branch.
                Shark.Tab_DiamondBase data = Shark.DataInstance<Shark.Tab_DiamondBase>.Instance.GetDataById(slots[i]);

                if (!InlayData.IsSlotUnLock(equip.m_itemCtrl.Item, equipPos, i))
                {
                    continue;
                }

                if (slots[i] == 0)
                {
                    // An empty slot with no matching diamond ends the walk, so later slots are not
                    // examined and the result so far stands.
                    if (!m_inlayData.IsBagHasThisTypeDiamond(customSet.SlotTypeList[i]))
                    {
                        break;
                    }
                    else
                    {
                        res = SlotCheckResult.CanInlay;
                    }
                }
                else
                {
                    // Inlaid levels count only after a CanInlay slot has been seen. Example: slot
                    // 0 empty with a matching diamond in the bag, slot 1 holding a level 3
                    // diamond, gives CanInlay with minimum 3; a level 4 diamond of that type in
                    // the bag then turns it into OnlyUpgrade.
                    if (res != SlotCheckResult.NoCanInlay)
                    {
                        int lvl = data.DiamondLevel;
                        if (lvl < minDiamondLvl)
                        {
                            minDiamondLvl = lvl;
                        }
                    }
                }
            }
        }
        else
        {
            // Widget path: reads slot widgets in container order and stops at the first whose name
            // is not its own index.
            int maxDiamondLvl = 0;
            bool b = false;
            for (int i = 0; i < m_slotContainer.transform.childCount; i++)
            {
                GameObject go = m_slotContainer.transform.GetChild(i).GetChild(0).gameObject;
                if (go.name != i.ToString())
                {
                    break;
                }

                SlotItemInfo slot = this.CheckAndAddComp<SlotItemInfo>(go, true);
                if (!b)
                {
                    b = true;
                    setType = slot.DiamondSetType;
                    // If the bag has no diamond of the first widget's set type, the result is
                    // NoCanInlay right away.
                    if (!m_inlayData.IsBagHasThisTypeDiamond((int)slot.DiamondSetType))
                    {
                        return SlotCheckResult.NoCanInlay;
                    }
                }

                // The first CAN_INLAY widget sets CanInlay and ends the walk, so only inlaid
                // widgets before it feed the minimum level.
                if (slot.TableItemType == SlotItemInfo.eTableItemType.CAN_INLAY)
                {
                    res = SlotCheckResult.CanInlay;
                    break;
                }

                if (slot.TableItemType == SlotItemInfo.eTableItemType.DIAMOND_INLAYED)
                {
                    int diamondLvl = Shark.DataInstance<Shark.Tab_DiamondBase>.Instance.GetDataById(slot.m_itemCtrl.Item.ItemId).DiamondLevel;
                    maxDiamondLvl = Math.Max(maxDiamondLvl, diamondLvl);

                    if (diamondLvl < minDiamondLvl)
                    {
                        minDiamondLvl = diamondLvl;
                    }
                }
            }
        }

        // If no inlaid level was recorded the minimum stays 999, so OnlyUpgrade needs a bag
        // diamond above level 999 and the result otherwise stays CanInlay.
        if (res != SlotCheckResult.NoCanInlay)
        {
            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; i++)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].IsDiamond())
                {
                    Shark.Tab_DiamondBase data = Shark.DataInstance<Shark.Tab_DiamondBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i].ItemId);
                    if (data != null && data.SetType == (int)setType && data.DiamondLevel > minDiamondLvl)
                    {
                        res = SlotCheckResult.OnlyUpgrade;
                        break;
                    }
                }
            }
        }

        return res;
    }

    /// <summary>
    /// Rebuilds the right list from backpack diamonds whose SetType equals the set type of slot
    /// widget 0, so SetRightPanelInfo must have bound the widgets first. Each row is tied to widget
    /// 0's equipment and slot index. noSlot is shown when no diamond matches.
    /// </summary>
    void RefreshDiamondList()
    {
        // Reads backpack and inlay data afresh each call instead of using the values cached in
        // Awake.
        m_backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        m_inlayData = GameManager.gameManager.PlayerDataPool.InlayData;
        Dictionary<int, int> out1 = new Dictionary<int, int>();
        var inventoryItems = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;

        if (vListDiamond == null)
        {
            vListDiamond = new List<Games.Item.CItem>();
        }

        vListDiamond.Clear();
        for (int i = 0; i < inventoryItems.Count; i++)
        {
            if (inventoryItems[i].IsDiamond())
            {
                Shark.Tab_DiamondBase customData = Shark.DataInstance<Shark.Tab_DiamondBase>.Instance.GetDataById(inventoryItems[i].ItemId);
                // Items with no diamond table entry are skipped.
                if (customData == null || customData.SetType != (int)m_slotItemInfoList[0].DiamondSetType) continue;
                vListDiamond.Add(inventoryItems[i]);
            }
        }

        List<KeyValuePair<int, int>> list = out1.OrderByDescending((item) => item.Key).ToList();
        NGUITools.HideChildren(rightDiamondList, itemRoot02);
        int icount = list.Count;

        // Sorting puts the highest item id first, so row 0 is the diamond that SelectSlotItem and
        // DoOneKey use.
        vListDiamond.Sort((x, y) => SortByCuiLianCount(x, y));
        for (int i = 0; i < vListDiamond.Count; i++)
        {
            GameObject child2 = NGUITools.GetChild(rightDiamondList.gameObject, itemRoot02, rightDiamondListItem);
            DiamondTableItem item2 = this.CheckAndAddComp<DiamondTableItem>(child2, true);

            if (item2 != null)
            {
                item2.item_diamond = vListDiamond[i];
                UIEventListener.Get(child2).onClick = new UIEventListener.VoidDelegate(DiamondTableItemOnClick);
                item2.Init(vListDiamond[i].ItemId, vListDiamond[i].ItemCount, false, m_slotItemInfoList[0].m_equipInfo, m_slotItemInfoList[0].SlotIndex, vListDiamond[i].CuiLianLevel);
            }
        }

        rightDiamondList.Reposition();
        // Scroll view goes back to its start after the list changes size.
        rightDiamondList.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        noSlot.SetActive(vListDiamond.Count <= 0);
    }

    /// <summary>
    /// Orders diamond table entries with higher DiamondLevel first.
    /// </summary>
    private class SortedByDiamondLevel : IComparer<Shark.Tab_DiamondBase>
    {
        public int Compare(Shark.Tab_DiamondBase x, Shark.Tab_DiamondBase y)
        {
            return y.DiamondLevel - x.DiamondLevel;
        }
    }

    /// <summary>
    /// Higher ItemId comes first; equal ids fall back to higher CuiLianLevel. Example: ids 7 and 5
    /// give 7 first; two id 7 items with CuiLianLevel 1 and 3 give 3 first.
    /// </summary>
    int SortByCuiLianCount(CItem citem1, CItem citem2)
    {
        if (citem1.ItemId != citem2.ItemId)
        {
            return citem2.ItemId - citem1.ItemId;
        }
        else
        {
            return citem2.CuiLianLevel - citem1.CuiLianLevel;
        }
    }


    /// <summary>
    /// Routes clicks on every slot widget to SlotItemOnClick.
    /// </summary>
    private void BindDiamondItemEvents()
    {
        for (int i = 0, imax = m_slotContainer.transform.childCount; i < imax; i++)
        {
            UIEventListener.Get(m_slotContainer.transform.GetChild(i).GetChild(0).gameObject).onClick = SlotItemOnClick;
        }
    }

    void SlotItemOnClick(GameObject vGo)
    {
        SelectSlotItem(vGo);
    }

    /// <summary>
    /// Ignored while an animation is queued, and for locked slots. An inlaid slot is taken off; an
    /// empty slot gets the first right-list diamond if it is CAN_INLAY, or get-path tips when the
    /// list has no children.
    /// </summary>
    void SelectSlotItem(GameObject vGo)
    {
        if(flyingCoroutine.Count > 0)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        SlotItemInfo slotItemInfo = this.CheckAndAddComp<SlotItemInfo>(vGo, true);

        if (slotItemInfo.TableItemType == SlotItemInfo.eTableItemType.LOCK)
        {
            return;
        }

        if (slotItemInfo.TableItemType == SlotItemInfo.eTableItemType.DIAMOND_INLAYED)
        {
            TakeOffDiamond(slotItemInfo.m_equipInfo, slotItemInfo.SlotIndex, slotItemInfo.m_itemCtrl.Item.ItemId);
        }
        else
        {
            if (rightDiamondList.transform.childCount <= 0)
            {
                Games.Item.CItem itemData = new Games.Item.CItem();
                itemData.ItemId = 109000001;
                // The tips are placed at the slot, converted into the local space of the first
                // UIRoot.
                Singleton<TipsManager>.Instance.ShowOnlyGetPathTips(UIRoot.list[0].transform.InverseTransformPoint(slotItemInfo.transform.position), itemData);
            }
            else
            {
                if (slotItemInfo.TableItemType == SlotItemInfo.eTableItemType.CAN_INLAY)
                {
                    Inlay(rightDiamondList.GetChild(0).gameObject, slotItemInfo.SlotIndex);
                }
            }
        }
    }

    /// <summary>
    /// Refused while an animation is queued or when the backpack has no free space. Only sends the
    /// request; the widgets change in UpdateTakeOffInfo when the reply event arrives.
    /// </summary>
    void TakeOffDiamond(Games.Item.CItem equip, int slotIndex, int diamondId)
    {
        if(flyingCoroutine.Count > 0)
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() <= 0)
        {
            MessageTipManager.ShowTips(1617);
            return;
        }

        // The sent equip point is the equipment's Component plus the ring index from EquipPack,
        // the same formula Inlay uses.
        int ringIdx = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipRingIdx(equip);

        global::Shark.NetworkSystem.Instance.SendMessage(new Shark.CG_DiamondTakeOff_Ask(){
            equipPoint = equip.GetEquipAttrTab.Component + ringIdx,
            slotIndex = slotIndex,
            diamondId = diamondId
        });

    }

    /// <summary>
    /// Handles a right-list diamond: either opens the level-up panel or sends an inlay or replace
    /// request for the selected equipment. The inlay sound plays before the guard, so it plays even
    /// when the call is refused.
    /// </summary>
    void Inlay(GameObject vGo, int slotIndex = -1)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (vGo == null || flyingCoroutine.Count > 0) return;

        DiamondTableItem item = this.CheckAndAddComp<DiamondTableItem>(vGo, true);

        if (item == null) return;

        // A row showing its arrow opens the level-up panel for that row's equipment and slot
        // instead of inlaying.
        if (item.m_arrow.activeSelf)
        {
            UIAnimationUtil.AddPopUIAnimation(_PopAnimType.TOP_TO_BOTTOM, m_diamondLevelUpPanel.gameObject, false);

            DiamondLevelUpPanel panel1 = this.CheckAndAddComp<DiamondLevelUpPanel>(m_diamondLevelUpPanel, true);
            panel1.Init(item.m_equipInfo, item.m_equipInfo.GetEquipAttrTab.Component, item.SlotIndex, item.DiamondId);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

            int ringIdx = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipRingIdx(item.m_equipInfo);


            int equipPoint = item.m_equipInfo.GetEquipAttrTab.Component + ringIdx;

            // Equip points outside 0 to 15, and point 10, get their own tips and send nothing.
            if (equipPoint <= -1 || equipPoint >= 16)
            {
                MessageTipManager.ShowTips(1614);
            }
            else if (equipPoint == 10)
            {
                MessageTipManager.ShowTips(1613);
            }
            else if (!m_backPack.IsHaveItem(item.DiamondId))
            {
                MessageTipManager.ShowTips(1618);
            }
            else
            {
                // A given slot is used only when its widget is CAN_INLAY; with no slot given, the
                // first CAN_INLAY widget is taken. A given slot that is not CAN_INLAY goes on to
                // the replace path.
                bool b = slotIndex >= 0 && m_slotItemInfoList[slotIndex].TableItemType == SlotItemInfo.eTableItemType.CAN_INLAY;
                if (slotIndex < 0)
                {
                    for (int i = 0; i < m_slotItemInfoList.Count; i++)
                    {
                        if (m_slotItemInfoList[i].TableItemType == SlotItemInfo.eTableItemType.CAN_INLAY)
                        {
                            b = true;
                            slotIndex = m_slotItemInfoList[i].SlotIndex;
                            break;
                        }
                    }
                }
                if (b)
                {
                    global::Shark.NetworkSystem.Instance.SendMessage(new global::Shark.CG_DiamondInlay_Ask()
                    {
                        equipPoint = equipPoint,
                        slotIndex = slotIndex,
                        diamondId = item.DiamondId,
                        isReplace = false,
                        diamondGuid = item.item_diamond.ItemGuid
                    });
                }
                else
                {
                    // The replace path needs free backpack space, as TakeOffDiamond does.
                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() <= 0)
                    {
                        MessageTipManager.ShowTips(1617);
                        return;
                    }

                    // Replaces the first slot whose diamond level is below the chosen diamond's.
                    // Example: slots at levels 2 and 4 with a level 3 diamond chosen replace the
                    // level 2 slot.
                    for (int i = 0; i < m_slotItemInfoList.Count; i++)
                    {
                        if (m_slotItemInfoList[i].m_itemCtrl?.Item == null || item.m_itemCtrl?.Item == null)
                        {
                            continue;
                        }

                        Shark.Tab_DiamondBase slotDiamondData = Shark.DataInstance<Shark.Tab_DiamondBase>.Instance.GetDataById(m_slotItemInfoList[i].m_itemCtrl.Item.ItemId);
                        if (slotDiamondData == null) continue;

                        Shark.Tab_DiamondBase diamondData = Shark.DataInstance<Shark.Tab_DiamondBase>.Instance.GetDataById(item.m_itemCtrl.Item.ItemId);
                        if (diamondData == null) continue;
                        if (slotDiamondData.DiamondLevel < diamondData.DiamondLevel)
                        {
                            b = true;
                            global::Shark.NetworkSystem.Instance.SendMessage(new global::Shark.CG_DiamondInlay_Ask()
                            {
                                equipPoint = equipPoint,
                                slotIndex = m_slotItemInfoList[i].SlotIndex,
                                diamondId = item.DiamondId,
                                isReplace = true,
                                diamondGuid = item.item_diamond.ItemGuid
                            });
                            break;
                        }
                    }
                }

                // Shown when neither an empty slot nor a lower-level slot was found.
                if (b == false)
                {
                    MessageTipManager.ShowTips(2040129);
                }
            }
        }
    }

    /// <summary>
    /// No slot index is passed, so Inlay picks the first CAN_INLAY widget.
    /// </summary>
    void DiamondTableItemOnClick(GameObject vGo)
    {
        Inlay(vGo);
    }

    /// <summary>
    /// Binds slot widget i to slot i of the equipment: set type, slot index and state, with inlaid
    /// diamonds shown with their CuiLian value. m_slotItemInfoList must have at least as many
    /// widgets as the equipment has slots; any extra widgets keep their old binding.
    /// </summary>
    void SetRightPanelInfo(Games.Item.CItem vEquip)
    {
        int EquipPoint = m_inlayData.AdjustEquipPoint(vEquip);

        List<int> SlotArray = m_inlayData.m_Data[EquipPoint].SlotArray;
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < SlotArray.Count; i++)
        {
            SlotItemInfo slotitemInfo = m_slotItemInfoList[i];

            Shark.Tab_DiamondSet customSet = global::Shark.DataInstance<Shark.Tab_DiamondSet>.Instance.GetDataById(EquipPoint);
            slotitemInfo.DiamondSetType = (eDiamondSetType)customSet.SlotTypeList[i];
            slotitemInfo.m_equipInfo = vEquip;
            slotitemInfo.SlotIndex = i;

            if (InlayData.IsSlotUnLock(vEquip, EquipPoint, i))
            {
                if (SlotArray[i] != 0)
                {

                    slotitemInfo.TableItemType = SlotItemInfo.eTableItemType.DIAMOND_INLAYED;
                    slotitemInfo.SetDiamondInfo(SlotArray[i], m_inlayData.m_Data[EquipPoint].CuiLianArray[i]);
                }
                else
                {
                    slotitemInfo.TableItemType = SlotItemInfo.eTableItemType.CAN_INLAY;
                    sb.Remove(0, sb.Length);
                    sb.Append("#{").Append(1636 + customSet.SlotTypeList[i] - 1).Append("}");
                    // The empty tip uses dictionary entry 1636 + set type - 1, so set type 1 reads
                    // 1636 and set type 3 reads 1638, inserted into entry 1634.
                    slotitemInfo.m_emptyTipsLabel.text = StrDictionary.GetClientDictionaryString(1634, StrDictionary.GetClientDictionaryString(1636 + customSet.SlotTypeList[i] - 1));
                }
            }
            else
            {
                slotitemInfo.TableItemType = SlotItemInfo.eTableItemType.LOCK;

                // Lock tips: slot 3 always uses UnlockGodVIPLevel; other slots of ShenZhuang
                // equipment use ShenZhuangUnLockLevelList; otherwise slot 4 uses
                // UnlockGodVIP7Level and the rest use UnlockGodWordLevelList.
                if (i == 3)
                {
                    slotitemInfo.m_lockTipsLabel.text = StrDictionary.GetClientDictionaryString(1643, customSet.UnlockGodVIPLevel);
                }
                else if (vEquip.GetEquipAttrTab.IsShenZhuang)
                {
                    slotitemInfo.m_lockTipsLabel.text = StrDictionary.GetClientDictionaryString(1633, customSet.ShenZhuangUnLockLevelList[i]);
                }
                else
                {
                    if (i == 4)
                    {
                        slotitemInfo.m_lockTipsLabel.text = StrDictionary.GetClientDictionaryString(1643, customSet.UnlockGodVIP7Level);
                    }
                    else
                    {
                        slotitemInfo.m_lockTipsLabel.text = StrDictionary.GetClientDictionaryString(1633, customSet.UnlockGodWordLevelList[i]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// m_isGoToCompound stops OnDisable from clearing the saved selection, and the saved equip
    /// index is what SelectLeftTable reads while m_isFirstTime is set.
    /// </summary>
    public void QuickCompoundBtnOnClick()
    {
        m_isGoToCompound = true;
        m_inlayData.SelectedEquipIndex = m_leftSelectIndex;
        m_inlayData.SelectedSlotIndex = m_midSelectIndex;

        UIManager.ShowUI(UIInfo.DiamondCompound, OnShowQuickCompoundPanel);
    }

    public void NormalCompoundBtnOnClick()
    {
        m_isGoToCompound = true;
        m_inlayData.SelectedEquipIndex = m_leftSelectIndex;
        m_inlayData.SelectedSlotIndex = m_midSelectIndex;

        UIManager.ShowUI(UIInfo.DiamondCompound, OnShowNormalCompoundPanel);
    }

    /// <summary>
    /// Runs after the compound UI is shown and hands it this panel's normal-start callback.
    /// </summary>
    private void OnShowNormalCompoundPanel(bool bSucc, object[] param)
    {
        GameObject ui = UIManager.GetUIByUIInfo(UIInfo.DiamondCompound);
        if (ui != null)
        {
            DiamondCompoundPanel panel = this.CheckAndAddComp<DiamondCompoundPanel>(ui, true);
            panel.SetNormalOnStartDelegate(new DiamondCompoundPanel.OnStartDelegate(SetNormalCompoundParams));
        }
    }

    private void SetNormalCompoundParams()
    {
    }

    /// <summary>
    /// Runs after the compound UI is shown and hands it this panel's quick-start callback.
    /// </summary>
    private void OnShowQuickCompoundPanel(bool bSucc, object[] param)
    {
        GameObject ui = UIManager.GetUIByUIInfo(UIInfo.DiamondCompound);
        if (ui != null)
        {
            DiamondCompoundPanel panel = this.CheckAndAddComp<DiamondCompoundPanel>(ui, true);
            panel.SetQuickOnStartDelegate(new DiamondCompoundPanel.OnStartDelegate(SetQuickCompoundParams));
        }
    }

    private void SetQuickCompoundParams()
    {
    }

    public void ShopBtnOnClick()
    {
    }

    /// <summary>
    /// The dictionary text stores line breaks as a backslash followed by n, which are turned into
    /// real newlines here.
    /// </summary>
    public void HelpTipsBtnOnClick()
    {
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(1601).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(1600));
    }


    /// <summary>
    /// Counts the non-zero entries of m_horizDiamonds, that is the inlaid slots of the row last
    /// passed to SetHorizTableItem.
    /// </summary>
    int GetCurrentDiamondCount()
    {
        int ret = 0;
        for (int i = 0; i < m_horizDiamonds.Count; i++)
        {
            if (m_horizDiamonds[i] != 0) ret++;
        }
        return ret;
    }

    /// <summary>
    /// Display order for a row's slots: unlocked inlaid slots, then unlocked empty ones, then the
    /// rest. Example: slot 0 empty and unlocked, slot 1 inlaid, slot 2 locked gives 1, 0, 2. The
    /// last loop adds every index not yet listed, so each index appears exactly once.
    /// </summary>
    List<int> GetSortedIndexList(Games.Item.CItem vEquip, List<int> lstSlotArray)
    {
        List<int> lstSortedIndex = new List<int>();
        int equipPoint = m_inlayData.AdjustEquipPoint(vEquip);

        // 镶嵌宝石
        for (int i = 0; i < lstSlotArray.Count; i++)
        {
            if (lstSlotArray[i] != 0 && InlayData.IsSlotUnLock(vEquip, equipPoint, i))
            {
                lstSortedIndex.Add(i);
            }
        }

        // 可镶嵌
        for (int i = 0; i < lstSlotArray.Count; i++)
        {
            if (lstSlotArray[i] == 0 && InlayData.IsSlotUnLock(vEquip, equipPoint, i))
            {
                lstSortedIndex.Add(i);
            }
        }

        // 未解锁
        for (int i = 0; i < lstSlotArray.Count; i++)
        {
            if (lstSortedIndex.IndexOf(i) == -1)
            {
                lstSortedIndex.Add(i);
            }
        }

        return lstSortedIndex;
    }

    /// <summary>
    /// Draws a left row's slot sub-items in GetSortedIndexList order. With isInit true new children
    /// are added; with false child i is reused, so the row must already have been built once with
    /// at least as many children as slots.
    /// </summary>
    void SetHorizTableItem(Qian_item_1 item1, int slotIndex, bool isInit = true)
    {
        HorzSlotItem horzItem;

        int equipPoint = m_inlayData.AdjustEquipPoint(item1.m_equipInfo);
        List<int> lstSlotArray = m_inlayData.m_Data[equipPoint].SlotArray;

        List<int> lstSortedIndex = GetSortedIndexList(item1.m_equipInfo, lstSlotArray);
        for (int i = 0; i < lstSortedIndex.Count; i++)
        {
            int realIndex = lstSortedIndex[i];
            if (isInit)
            {
                GameObject go = NGUITools.AddChild(item1.m_grid.gameObject, m_prfbLeftSubTableItem);
                horzItem = this.CheckAndAddComp<HorzSlotItem>(go, true);
            }
            else
            {
                horzItem = this.CheckAndAddComp<HorzSlotItem>(item1.m_grid.transform.GetChild(i).gameObject, true);
            }
            // Written by display position, not by real slot index.
            m_horizDiamonds[i] = lstSlotArray[realIndex];
            if (InlayData.IsSlotUnLock(item1.m_equipInfo, equipPoint, realIndex))
            {
                if (lstSlotArray[realIndex] == 0)
                {
                    horzItem.TableItemType = HorzSlotItem.eTableItemType.CAN_INLAY;
                    horzItem.DiamondId = 0;

                }
                else
                {
                    horzItem.TableItemType = HorzSlotItem.eTableItemType.DIAMOND_INLAYED;

                    // A bare item carrying only the diamond id is enough for the icon control.
                    Shark.Tab_CommonItem customData = global::Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(lstSlotArray[realIndex]);
                    Games.Item.CItem itemInfo = new Games.Item.CItem();
                    itemInfo.ItemId = customData.Id;
                    horzItem.m_itemCtrl.ChangeItem(itemInfo);
                    horzItem.m_itemCtrl.SetShowGetWay(false);
                    horzItem.DiamondId = customData.Id;

                }
            }
            else
            {
                horzItem.TableItemType = HorzSlotItem.eTableItemType.LOCK;
            }
        }
    }

    /// <summary>
    /// Inlay reply handler. The button state is recomputed only outside one-key mode, since
    /// DoOneKey manages the button while it runs.
    /// </summary>
    void UpdateInlayInfo(global::Shark.GC_DiamondInlay_Ret vMsg)
    {
        GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.7f;

        CommonUpdateInlayInfo(vMsg.equipPoint, vMsg.slotIndex, vMsg.diamondId);
        
        if (m_OneKeyLeftIndex == -1) UpdateBtnOneKeyState();
    }

    /// <summary>
    /// Shared by inlay and level-up replies. Redraws every left row whose equipment adjusts to the
    /// equip point; when slot widget nSlotIndex is bound to that equipment, an animation is queued,
    /// starting from the first right-list row with the same diamond id or with no source row.
    /// </summary>
    void CommonUpdateInlayInfo(int nEquipPoint, int nSlotIndex, int diamondId)
    {
        
        for (int i = 0; i < m_leftList.Count; i++)
        {
            if (m_inlayData.AdjustEquipPoint(m_leftList[i].m_equipInfo) == nEquipPoint)
            {
                SetHorizTableItem(m_leftList[i], nSlotIndex, false);

                SlotItemInfo slotItemInfo = m_slotItemInfoList[nSlotIndex];
                if (slotItemInfo.m_equipInfo == m_leftList[i].m_equipInfo)
                {
                    bool haved = false;
                    for (int j = 0; j < rightDiamondList.transform.childCount; j++)
                    {
                        DiamondTableItem item = this.CheckAndAddComp<DiamondTableItem>(rightDiamondList.GetChild(j).gameObject, true);
                        if (item.DiamondId == diamondId)
                        {
                            // The selection at queue time is recorded so the coroutine can tell
                            // whether the user switched rows during the flight.
                            m_flyingItem = m_leftSelectItem;
                            flyingCoroutine.Enqueue(StartCoroutineManager.inst.ProcessFun(InlaySuccessAnim(nEquipPoint, nSlotIndex, item, slotItemInfo)));
                            haved = true;
                            break;
                        }
                    }
                    if (!haved)
                    {
                        m_flyingItem = m_leftSelectItem;
                        flyingCoroutine.Enqueue(StartCoroutineManager.inst.ProcessFun(InlaySuccessAnim(nEquipPoint, nSlotIndex, null, slotItemInfo)));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Flies a clone of the source diamond into the target slot, then updates the slot and picks
    /// the next row. The clone is parented under the target slot, and its count label is cleared.
    /// The list is refreshed right after cloning, so the source row may be reused while the clone
    /// is still flying.
    /// </summary>
    IEnumerator InlaySuccessAnim(int nEquipPoint, int nSlotIndex, DiamondTableItem from, SlotItemInfo to)
    {
        GameObject ufo = null;
        if (from != null)
        {
            ufo = GameObject.Instantiate(from.m_itemCtrl.gameObject, to.transform);
            Transform itemCountLabel = ufo.transform.Find("ItemCountTxt/label");
            if(itemCountLabel != null)
            {
                UILabel uiLabel = itemCountLabel.GetComponent<UILabel>();
                if(uiLabel != null)
                {
                    uiLabel.text = "";
                }
            }

            RefreshDiamondList();

            TweenPosition tw = ufo.AddComponent<TweenPosition>();
            tw.from = to.transform.InverseTransformPoint(from.m_itemCtrl.transform.position);
            tw.to = Vector3.zero;
            // Distance uses only x and y; the duration is distance / 1100, so 550 units takes 0.5
            // seconds.
            float delta = Mathf.Sqrt(tw.from.x*tw.from.x+tw.from.y*tw.from.y);
            tw.duration = delta / 1100;

            yield return new WaitForSeconds(tw.duration);
        }
        else
        {
            RefreshDiamondList();
        }
        // Widgets are updated only if the selection is unchanged; otherwise only the clone and the
        // queue state are cleaned up.
        if (m_flyingItem == m_leftSelectItem)
        {
            List<int> slotArray = m_inlayData.m_Data[nEquipPoint].SlotArray;
            to.TableItemType = SlotItemInfo.eTableItemType.DIAMOND_INLAYED;
            to.SetDiamondInfo(slotArray[nSlotIndex],m_inlayData.m_Data[nEquipPoint].CuiLianArray[nSlotIndex]);
            to.ResetEffect();
            GameManager.gameManager.SoundManager.PlaySoundEffect(22037, 1f);

            CheckShowLeftTableItemHint(false);
            int curIndex = m_leftSelectIndex;
            int index = 0;
            if (ufo != null)
            {
                ufo.transform.SetParent(null);
                GameObject.Destroy(ufo);
            }
            yield return new WaitForSeconds(00.5f);
            // Outside one-key mode the next row is chosen. If the current row is still CanInlay or
            // OnlyUpgrade, rows are checked from 0 and the first NoCanInlay row is selected; for
            // example results CanInlay, NoCanInlay select row 1. If none is NoCanInlay, the first
            // OnlyUpgrade row is chosen unless the current row is itself OnlyUpgrade, and the
            // current row is kept when nothing matches.
            if (m_OneKeyLeftIndex == -1)
            {
                List<SlotCheckResult> res = new List<SlotCheckResult>();
                SlotCheckResult curRes = SelectChangableSlot(m_leftList[curIndex]);
                if (curRes != SlotCheckResult.NoCanInlay)
                {
                    res.Add(SelectChangableSlot(m_leftList[index]));
                    while (res[index] != SlotCheckResult.NoCanInlay)
                    {
                        if (++index >= m_leftList.Count)
                        {
                            if (curRes != SlotCheckResult.OnlyUpgrade)
                            {
                                index = 0;
                                while (res[index] != SlotCheckResult.OnlyUpgrade)
                                {
                                    if (++index >= m_leftList.Count)
                                    {
                                        index = curIndex;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                index = curIndex;
                            }
                            break;
                        }
                        res.Add(SelectChangableSlot(m_leftList[index]));
                    }
                        
                }
                else
                {
                    index = curIndex;
                }
                SelectLeftTable(m_leftList[index].gameObject);
            }
            // Releasing the queue entry and the flags is required in both branches; without it
            // every later click stays blocked.
            flyingCoroutine.Dequeue();
            m_flyingItem = null;
            m_SingleOpOver = true;
            // In one-key mode the next step starts only after this animation, so requests go out
            // one at a time.
            if(m_OneKeyLeftIndex >= 0)
            {
                DoOneKey();
            }

        }
        else
        {
            if (ufo != null)
            {
                ufo.transform.SetParent(null);
                GameObject.Destroy(ufo);
            }
            flyingCoroutine.Dequeue();
            m_flyingItem = null;
            m_SingleOpOver = true;
        }
    }

    /// <summary>
    /// Take-off reply handler. Rows for the equip point are redrawn; if slot widget slotIndex
    /// belongs to that equipment, all widgets are rebound and the sound plays. It then redraws
    /// hints and the diamond list and shows the one-key button with its start label without
    /// checking the backpack.
    /// </summary>
    void UpdateTakeOffInfo(global::Shark.GC_DiamondTakeOff_Ret vMsg)
    {
        for (int i = 0; i < m_leftList.Count; i++)
        {
            Qian_item_1 leftItem = m_leftList[i];

            if (m_inlayData.AdjustEquipPoint(leftItem.m_equipInfo) == vMsg.equipPoint)
            {
                SetHorizTableItem(leftItem, vMsg.slotIndex, false);
                for (int j = 0; j < m_slotItemInfoList.Count; j++)
                {
                    SlotItemInfo slotItemInfo = m_slotItemInfoList[j];
                    if (j == vMsg.slotIndex && slotItemInfo.m_equipInfo == leftItem.m_equipInfo)
                    {
                        slotItemInfo.TableItemType = SlotItemInfo.eTableItemType.CAN_INLAY;
                        SetRightPanelInfo(slotItemInfo.m_equipInfo);
                        GameManager.gameManager.SoundManager.PlaySoundEffect(21019, 1f);
                        break;
                    }
                }
            }
        }

        CheckShowLeftTableItemHint(false);
        RefreshDiamondList();

        m_BtnOneKey.SetActive(true);
        m_BtnLabel.text = StrDictionary.GetClientDictionaryString(60000042);
    }

    /// <summary>
    /// A level-up reply goes through the inlay path with the new diamond id, so it gets the same
    /// animation and row choice.
    /// </summary>
    void UpdateDiamondLevelUp(global::Shark.GC_DiamondLevelUp_Ret vMsg)
    {
        CommonUpdateInlayInfo(vMsg.equipPoint, vMsg.slotIndex, vMsg.curDiamondId);
    }

    /// <summary>
    /// Registers the three reply handlers and the shader event, which OnDisable unregisters. On
    /// enables after the first it reselects a row with the same scan InlaySuccessAnim uses,
    /// starting from m_leftSelectIndex when that index is in range.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<global::Shark.GC_DiamondInlay_Ret>(EEventType.Event_UpdateDiamondInlayInfo, UpdateInlayInfo);
        CEventManager.Instance.RegisterEvent<global::Shark.GC_DiamondTakeOff_Ret>(EEventType.Event_UpdateDiamondTakeOffInfoForInlayPanel, UpdateTakeOffInfo);
        CEventManager.Instance.RegisterEvent<global::Shark.GC_DiamondLevelUp_Ret>(EEventType.Event_DiamondLevelUp, UpdateDiamondLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, HideEffectPanel);

        if (!m_isAwake)
        {
            if (m_leftSelectIndex >= 0 && m_leftSelectIndex < m_leftList.Count)
            {
                int index = 0;
                List<SlotCheckResult> res = new List<SlotCheckResult>();
                SlotCheckResult curRes = SelectChangableSlot(m_leftList[m_leftSelectIndex]);
                if (curRes != SlotCheckResult.NoCanInlay)
                {
                    res.Add(SelectChangableSlot(m_leftList[index]));
                    while (res[index] != SlotCheckResult.NoCanInlay)
                    {
                        if (++index >= m_leftList.Count)
                        {
                            if (curRes != SlotCheckResult.OnlyUpgrade)
                            {
                                index = 0;
                                while (res[index] != SlotCheckResult.OnlyUpgrade)
                                {
                                    if (++index >= m_leftList.Count)
                                    {
                                        index = m_leftSelectIndex;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                index = m_leftSelectIndex;
                            }
                            break;
                        }
                        res.Add(SelectChangableSlot(m_leftList[index]));
                    }
                        
                }
                else
                {
                    index = m_leftSelectIndex;
                }
                SelectLeftTable(m_leftList[index].gameObject);
            }
        }
        else
        {
            m_isAwake = false;
        }

        UpdateBtnOneKeyState();
        CheckPrivilege();
    }

    /// <summary>
    /// Coroutines run on StartCoroutineManager, not on this component, so they are stopped there
    /// explicitly. Saved selections are cleared unless the player went to the compound panel.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<global::Shark.GC_DiamondInlay_Ret>(EEventType.Event_UpdateDiamondInlayInfo, UpdateInlayInfo);
        CEventManager.Instance.UnRegisterEvent<global::Shark.GC_DiamondTakeOff_Ret>(EEventType.Event_UpdateDiamondTakeOffInfoForInlayPanel, UpdateTakeOffInfo);
        CEventManager.Instance.UnRegisterEvent<global::Shark.GC_DiamondLevelUp_Ret>(EEventType.Event_DiamondLevelUp, UpdateDiamondLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, HideEffectPanel);
        while (flyingCoroutine.Count > 0)
        {
            StartCoroutineManager.inst.StopCoroutine(flyingCoroutine.Dequeue());
        }
        flyingCoroutine.Clear();
        m_flyingItem = null;
        m_SingleOpOver = true;
        if (!m_isGoToCompound) m_inlayData.ClearSelections();

    }

    /// <summary>
    /// Unregisters the handlers and stops the animations even when the object is destroyed while
    /// still enabled.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    private void HideEffectPanel()
    {
    }



    /// <summary>
    /// Shows the one-key button when some row has an unlocked empty slot and the backpack has a
    /// diamond whose SetType equals slot widget 0's set type, which comes from the selected
    /// equipment's first slot, not from the empty slot itself.
    /// </summary>
    void UpdateBtnOneKeyState()
    {
        bool b = false;
        for (int i = 0; i < m_leftList.Count; i++)
        {
            int curPoint = m_inlayData.AdjustEquipPoint(m_leftList[i].m_equipInfo);
            List<int> lst = m_inlayData.m_Data[curPoint].SlotArray;
            for (int j = 0; j < lst.Count; j++)
            {
                if (InlayData.IsSlotUnLock(m_leftList[i].m_equipInfo, curPoint, j) && lst[j] == 0)
                {
                    List<CItem> backpackData = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
                    for (int k = 0; k < backpackData.Count; k++)
                    {
                        if (backpackData[k].IsDiamond())
                        {
                            Shark.Tab_DiamondBase customData = Shark.DataInstance<Shark.Tab_DiamondBase>.Instance.GetDataById(backpackData[k].ItemId);
                            if (customData == null || customData.SetType != (int)m_slotItemInfoList[0].DiamondSetType) continue;
                            b = true;
                            break;
                        }
                    }
                    if (b)
                    {
                        break;
                    }
                }
                if (b)
                {
                    break;
                }
            }
        }

        m_BtnOneKey.gameObject.SetActive(b);
    }


    /// <summary>
    /// Toggles one-key mode: a running pass is stopped, otherwise a pass starts at slot 0 of the
    /// selected row. A start is refused while a one-key request is still waiting for its animation;
    /// a row must already be selected.
    /// </summary>
    private void OnClickOnKeyInlay(GameObject go)
    {
        if (m_OneKeyLeftIndex > -1)
        {
            EndOneKey(true);
        }
        else
        {
            if(!m_SingleOpOver)
            {
                return;
            }

            m_OneKeyLeftIndex = m_leftSelectItem.Index;
            m_OneKeyLeftIndexEnd = m_OneKeyLeftIndex;
            m_OneKeySlotIndex = 0;

            DoOneKey();
        }
    }

    /// <summary>
    /// Moves the cursor slot by slot and row by row, wrapping from the last row to row 0. It sends
    /// at most one inlay request per call and returns, and InlaySuccessAnim calls it again. Example
    /// with two rows of three slots starting at row 1: it visits row 1 slots 0 to 2, then row 0
    /// slots 0 to 2, and ends when the cursor comes back to row 1.
    /// </summary>
    void DoOneKey()
    {
        while (m_OneKeyLeftIndex >= 0 && m_OneKeyLeftIndexEnd >= 0 && m_OneKeySlotIndex >= 0)
        {
            int curPoint = m_inlayData.AdjustEquipPoint(m_leftList[m_OneKeyLeftIndex].m_equipInfo);
            Shark.Tab_DiamondSet customSet = global::Shark.DataInstance<Shark.Tab_DiamondSet>.Instance.GetDataById(curPoint);
            List<int> lst = m_inlayData.m_Data[curPoint].SlotArray;

            bool b = false;
            List<CItem> backpackData = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
            for (int k = 0; k < backpackData.Count; k++)
            {
                if (backpackData[k].IsDiamond())
                {
                    Shark.Tab_DiamondBase customData = Shark.DataInstance<Shark.Tab_DiamondBase>.Instance.GetDataById(backpackData[k].ItemId);
                    // Unlike UpdateBtnOneKeyState, the diamond has to match the set type of the
                    // slot under the cursor.
                    if (customData == null || customData.SetType != customSet.SlotTypeList[m_OneKeySlotIndex]) continue;
                    b = true;
                    break;
                }
            }

            bool usedLoop = false;
            if (InlayData.IsSlotUnLock(m_leftList[m_OneKeyLeftIndex].m_equipInfo, curPoint, m_OneKeySlotIndex) && lst[m_OneKeySlotIndex] == 0&& b)
            {
                // Selecting the cursor's row rebinds the slots and rebuilds the right list, so row
                // 0 of that list then belongs to this equipment's set type.
                if(m_OneKeyLeftIndex != m_leftSelectItem.Index)
                {
                    SelectLeftTable(m_leftList[m_OneKeyLeftIndex].gameObject);
                }
                DiamondTableItem item = this.CheckAndAddComp<DiamondTableItem>(rightDiamondList.transform.GetChild(0).gameObject, true);
                m_SingleOpOver = false;
                global::Shark.NetworkSystem.Instance.SendMessage(new global::Shark.CG_DiamondInlay_Ask()
                {
                    equipPoint = curPoint,
                    slotIndex = m_OneKeySlotIndex,
                    diamondId = item.DiamondId,
                    isReplace = false,
                    diamondGuid = item.item_diamond.ItemGuid
                });
                m_BtnLabel.text = StrDictionary.GetClientDictionaryString(70100001);
                usedLoop = true;
            }
            // The cursor moves on even after a request is sent, so the next call resumes at the
            // following slot.
            if(m_OneKeySlotIndex < lst.Count - 1)
            {
                m_OneKeySlotIndex++;
            }
            else
            {
                m_OneKeySlotIndex = 0;
                m_OneKeyLeftIndex = m_OneKeyLeftIndex == m_leftList.Count - 1 ? 0 : m_OneKeyLeftIndex + 1;
                // The pass ends once the cursor wraps to the start row, even on the step that just
                // sent a request.
                if(m_OneKeyLeftIndex == m_OneKeyLeftIndexEnd)
                {
                    EndOneKey(false);
                    return;
                }
            }
            if (usedLoop)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Clears the cursor. isBreak true, from a user stop or a left-row click, restores the start
    /// label; false, from a finished pass, hides the button.
    /// </summary>
    void EndOneKey(bool isBreak)
    {
        m_OneKeySlotIndex = -1;
        m_OneKeyLeftIndex = -1;
        m_OneKeyLeftIndexEnd = -1;
        if (isBreak)
        {
            m_BtnLabel.text = StrDictionary.GetClientDictionaryString(70100000);
        }
        else
        {
            m_BtnOneKey.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Finds the first gift entry of type CARD and its first RMB entry; if either is missing, the
    /// label and button keep their state. The button shows when the server level lies within
    /// WorldLvList[0] to WorldLvList[1] inclusive, so with 50 and 80 level 80 shows it and 81 hides
    /// it.
    /// </summary>
    void CheckPrivilege()
    {
        Shark.Tab_IapGift2 vGiftData = null;
        List<Shark.Tab_IapGift2> giftTables = Shark.DataInstance<Shark.Tab_IapGift2>.Instance.ListData;
        for (int i = 0; i < giftTables.Count; ++i)
        {
            Shark.Tab_IapGift2 giftTable = giftTables[i];
            if (giftTable.Type == (int)GiftType.CARD)
            {
                vGiftData = giftTable;
                break;
            }
        }

        if (vGiftData == null) return;

        Shark.Tab_RMB vTableItem = Shark.DataInstance<Shark.Tab_RMB>.Instance.GetDataById(vGiftData.RmbIdList[0]);
        if (vTableItem == null) return;

        // Any positive mission count selects the active-state text.
        int cardCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)vTableItem.MDId);
        m_PrivilegeStateLabel.text = cardCount > 0 ? StrDictionary.GetClientDictionaryString(40000032) : StrDictionary.GetClientDictionaryString(40000031);

        // 检查显示特权按钮
        int currentWorldLv = GameManager.gameManager.PlayerDataPool.ServerLevel;
        bool show = currentWorldLv >= vGiftData.WorldLvList[0] && currentWorldLv <= vGiftData.WorldLvList[1];
        GetAttrList().m_lstUIButton[2].gameObject.SetActive(show);
    }

    /// <summary>
    /// Stores parameter 4 for the Vip UI before opening it.
    /// </summary>
    void OnClickPrivilege()
    {
        UIManager.AddCacheUIInfoToUI(UIInfo.Vip, 4);
        UIManager.ShowUI(UIInfo.Vip);
    }
}
