/*
 * Drives a panel that lists the player's equipped items that have an inlay point, shows each
 * item's diamond slots in a row beneath it, and shows the GongZhen level, stats and upgrade cost
 * of the selected item. Awake binds UI references by fixed indices, builds the left list through
 * FillLeftScrollView, and then calls OnEnable itself. Selecting an entry goes through
 * LeftTableItemOnClick, which sets m_leftSelectIndex and then redraws the centre slots, the right
 * stat panel and the button red point in that order. The GongZhen button only sends a request.
 * Server results arrive as events registered in OnEnable and removed in OnDisable, and these
 * redraw the affected rows and panels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Common;
using Shark;
using UnityEngine;
using Games.Item;
public class DiaGongZhen : ComponentBase
{
    private UIScrollView m_leftScrollView;
    private UIGrid m_leftGrid;
    private UILabel m_LevelLabel;
    private GameObject m_prfbLeftSubTableItem;
    private GameObject m_prfbLeftTableItem;
    private GameObject m_leftTitle;       
    private GameObject m_rightContentContainer;
    private UIItemCtrl m_rightEquip;
    private GameObject m_AttrInfoBtn;

    private GameObject m_slotContainer;
    private Transform m_slotContainerTr;
    private GameObject m_MaxIcon;
    private GameObject m_effectPoint;
    private UILabel m_tipsLabel;
    private UICommonTitle title;
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private GameObject m_GongZhenRedPoint;
    private GameObject m_EffectRoot;
    private GameObject m_GongZhenBtn;
    /// <summary>
    /// Three stat rows, each filled from the Label1, Label2, Label3 and Arrow children of
    /// m_lstGameObj[15..17]. Row 0 shows the level, and rows 1 and 2 show attributes. Label1 holds
    /// the name, Label2 the current value and Label3 the increase at the next level.
    /// </summary>
    private UILabel[] m_Labwl1Arry = new UILabel[3];
    private UILabel[] m_Labwl2Arry = new UILabel[3];
    private UILabel[] m_Labwl3Arry = new UILabel[3];
    private GameObject[] m_ObgArry = new GameObject[3];
    /// <summary>
    /// Extra-bonus rows built from m_lstGameObj[18..20] with the same child layout. Their values
    /// are the stat values multiplied by one plus the bonus coefficient.
    /// </summary>
    private UILabel[] m_Labwl4Arry = new UILabel[3];
    private UILabel[] m_Labwl5Arry = new UILabel[3];
    private UILabel[] m_Labwl6Arry = new UILabel[3];
    private GameObject[] m_AddObgArry = new GameObject[3];
    private UIItemCtrl m_NeedItemCtrl;
    /// <summary>
    /// Set by InitRightAttr when the backpack holds at least CostItemNum of the cost item.
    /// GongZhenBtnOnClick and SetGongZhenRedPoint read it.
    /// </summary>
    private bool m_IsEnough = false;

    private GameObject rightDiamondListItem;

    private InlayData m_inlayData;
    /// <summary>
    /// Position of the selected entry in m_leftList, which equals that entry's Index. It is -1
    /// until something is selected.
    /// </summary>
    private int m_leftSelectIndex;
    private int m_midSelectIndex;
    private List<CItem> m_equipList;
    private List<Qian_item_1> m_leftList;
    private List<SlotItemInfo> m_slotItemInfoList;
    private Qian_item_1 m_leftSelectItem;
    private CItemContainer m_backPack;
    private Vector3 m_mindScrollViewOrgPosit;
    private bool m_bIsMidScrollViewInited;
    private Queue<Coroutine> flyingCoroutine = new Queue<Coroutine>(); // 用於維護使用中的飛動協程（Upgrade動畫專用），以便強制退出

    /// <summary>
    /// Makes the first SelectLeftTable call prefer m_inlayData.SelectedEquipIndex over the clicked
    /// object. It is cleared once that selection succeeds.
    /// </summary>
    private bool m_isFirstTime = true;
    /// <summary>
    /// When false, the next LeftTableItemOnClick skips the click sound once and sets this back to
    /// true.
    /// </summary>
    private bool isPlayLeftTagSound = true;
    /// <summary>
    /// Stays true only across the OnEnable call made at the end of Awake, so that call skips the
    /// automatic pick of an entry.
    /// </summary>
    private bool m_isAwake = false;

    private Tab_RoleBaseAttr m_RoleBaseAttr;
    private bool m_isGoToCompound;

    /// <summary>
    /// Five entries that SetHorizTableItem overwrites by sorted slot position with the raw slot
    /// value, so it covers at most five slots per equipment.
    /// </summary>
    private List<int> m_horizDiamonds; // from left to right
    /// <summary>
    /// Bit values from Utils.GetBitNumOfItemShowTypeList, passed to ChangeItem for the left list
    /// icons and for the right equipment icon.
    /// </summary>
    private int leftBitNum;
    private int rightBitNum;
    private int CurrentDiamondType { get; set; }
    
    public override void Awake()
    {
        m_isAwake = true;
        leftBitNum = Utils.GetBitNumOfItemShowTypeList(1002);
        rightBitNum = Utils.GetBitNumOfItemShowTypeList(1101);
        // Every reference below comes from a fixed position in AttributeList (m_lstGameObj 0 to 22
        // and m_lstLabel 0). Reordering those lists on the prefab shifts every binding.
        AttributeList dataBinder = transform.GetComponent<AttributeList>();

        m_leftScrollView    = dataBinder.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_leftGrid          = dataBinder.m_lstGameObj[1].GetComponent<UIGrid>();
        m_prfbLeftSubTableItem = dataBinder.m_lstGameObj[2];
        m_prfbLeftTableItem    = dataBinder.m_lstGameObj[3];
        m_leftTitle            = dataBinder.m_lstGameObj[4];

        m_rightContentContainer = dataBinder.m_lstGameObj[5];
        m_rightEquip            =  CheckAndAddComp<UIItemCtrl>(dataBinder.m_lstGameObj[6]);

        m_AttrInfoBtn = dataBinder.m_lstGameObj[7];
        m_MaxIcon = dataBinder.m_lstGameObj[8];
        
        m_slotContainer   = dataBinder.m_lstGameObj[9];
        m_slotContainerTr = m_slotContainer.transform;
        m_effectPoint     = dataBinder.m_lstGameObj[10];
        m_tipsLabel       = dataBinder.m_lstGameObj[11].GetComponent<UILabel>();

        m_GongZhenRedPoint = dataBinder.m_lstGameObj[12];
        m_EffectRoot = dataBinder.m_lstGameObj[13];
        this.rightDiamondListItem = dataBinder.m_lstGameObj[14];
        // itemRoot01 is handed, together with the left grid, to NGUITools.HideChildren and
        // NGUITools.GetChild in FillLeftScrollView.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject); 
        if (itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);

        //攻真属性UI组件初始化
        for (int i = 0; i < m_Labwl1Arry.Length; i++)
        {
            m_Labwl1Arry[i] = dataBinder.m_lstGameObj[15+i].transform.Find("Label1").GetComponent<UILabel>();
            m_Labwl2Arry[i] = dataBinder.m_lstGameObj[15+i].transform.Find("Label2").GetComponent<UILabel>();
            m_Labwl3Arry[i] = dataBinder.m_lstGameObj[15+i].transform.Find("Label3").GetComponent<UILabel>();
            m_ObgArry[i] = dataBinder.m_lstGameObj[15+i].transform.Find("Arrow").gameObject;
        }

        //额外加成UI组件初始化
        for (int i = 0; i < m_Labwl4Arry.Length; i++)
        {
            m_Labwl4Arry[i] = dataBinder.m_lstGameObj[18+i].transform.Find("Label1").GetComponent<UILabel>();
            m_Labwl5Arry[i] = dataBinder.m_lstGameObj[18+i].transform.Find("Label2").GetComponent<UILabel>();
            m_Labwl6Arry[i] = dataBinder.m_lstGameObj[18+i].transform.Find("Label3").GetComponent<UILabel>();
            m_AddObgArry[i] = dataBinder.m_lstGameObj[18+i].transform.Find("Arrow").gameObject;

        }


        m_LevelLabel        =  dataBinder.m_lstLabel[0];
        m_NeedItemCtrl      =  CheckAndAddComp<UIItemCtrl>(dataBinder.m_lstGameObj[21]);
        this.m_GongZhenBtn  =  dataBinder.m_lstGameObj[22];
        m_GongZhenBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(GongZhenBtnOnClick));
        m_AttrInfoBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(AttrInfoBtnOnClick));

        // Each slot container child keeps its SlotItemInfo on its first child, and this is where
        // SelectChangableSlot and FillCenter look for it.
        for (int i = 0; i < m_slotContainerTr.childCount; i ++)
        {
            CheckAndAddComp<SlotItemInfo>(m_slotContainerTr.GetChild(i).GetChild(0).gameObject);
        }
            // 初始化右侧钻石滚动条（横向）
        m_horizDiamonds = new List<int>();
        // Pre-filled with five zeros so SetHorizTableItem can assign by index instead of adding.
        for (int i = 0; i < 5; i++) m_horizDiamonds.Add(0);

        m_isGoToCompound = false;
        // -1 marks that no left entry or middle slot has been chosen yet.
        m_leftSelectIndex           = -1;
        m_midSelectIndex            = -1;
        m_RoleBaseAttr              = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(ObjManager.GetInstance().MainPlayer.BaseAttr.RoleBaseID);
        m_bIsMidScrollViewInited    = false;
        m_leftList                  = new List<Qian_item_1>();
        m_slotItemInfoList          = new List<SlotItemInfo>();

        // One SlotItemInfo per slot container child, in child order. FillCenter addresses this
        // list by position in the sorted GongZhen array.
        for (int i = 0; i < m_slotContainerTr.childCount; i++)
        {
            m_slotItemInfoList.Add(CheckAndAddComp<SlotItemInfo>(m_slotContainerTr.GetChild(i).GetChild(0).gameObject));
        }

        m_backPack      = GameManager.gameManager.PlayerDataPool.BackPack;
        m_inlayData     = GameManager.gameManager.PlayerDataPool.InlayData;

        // 將裝備排序邏輯移動至Fill Left Scroll View
        m_equipList     = GameManager.gameManager.PlayerDataPool.EquipPack.ItemList.OrderBy(item => item.GetEquipAttrTab.Component).ToList();


        // If no equipment maps to a valid inlay point, the left list stays empty and only the slot
        // lock tips and hints are hidden. OnEnable then returns early because m_leftList is empty.
        bool bCanInlay = IsHasCanInlayEquip();

        if (bCanInlay)
        {
            FillLeftScrollView();
        }
        else
        {
            for (int i = 0; i < m_slotItemInfoList.Count; i++)
            {
                m_slotItemInfoList[i].m_lockTipsLabel.gameObject.SetActive(false);
                m_slotItemInfoList[i].ShowHint(false);
            }
        }

        UpdateRedPoint();
        // Called directly while m_isAwake is still true, so handlers are registered without the
        // automatic selection block.
        OnEnable();
    }

    /// <summary>
    /// Returns true at the first equipment whose adjusted equip point is not Invalid, and false for
    /// an empty equipment list.
    /// </summary>
    private bool IsHasCanInlayEquip()
    {
        for (int i = 0, imax = m_equipList.Count; i < imax; i++)
        {
            CItem item = m_equipList[i];
            EEquipPoint equipPoint = (EEquipPoint)m_inlayData.AdjustEquipPoint(item);
            if (equipPoint != EEquipPoint.Invalid) return true;
        }
        return false;
    }

    // 初始化中间表格
    private void FillCenter()
    {
        // Uses m_leftSelectIndex as the position in m_leftList, and the equipment point as the
        // key into m_Data.
        int equipPoint = m_inlayData.AdjustEquipPoint(m_leftList[m_leftSelectIndex].m_equipInfo);
        // When the sorted array is empty or the point has no slots, every slot view is blanked and
        // locked. Otherwise entry i drives slot view i, null entries lock their view, and views
        // past the array's length keep their previous state.
        var sortArray = m_inlayData.GetDiamondGongZhenSortArray(m_leftList[m_leftSelectIndex].m_equipInfo, equipPoint);
        if (sortArray.Count <= 0 || m_inlayData.m_Data[equipPoint].SlotArray.Count <= 0)
        {
            for (int i = 0, imax = m_slotItemInfoList.Count; i < imax; i++)
            {
                if (m_slotItemInfoList[i] != null)
                {
                    m_slotItemInfoList[i].SetFalse(true);
                    m_slotItemInfoList[i].SetGongZhenLock(true);
                }
            }
            return;
        }    
        else
        {
            for (int i = 0, imax = sortArray.Count; i < imax; i++)
            {
                if (sortArray[i] != null)
                {
                    m_slotItemInfoList[i].SetFalse(false);
                    m_slotItemInfoList[i].SetGongZhenLock(false);
                    m_slotItemInfoList[i].InitGongZhen(sortArray[i].idDamond,sortArray[i].level);

                }
                else
                {
                    m_slotItemInfoList[i].SetFalse(true);
                    m_slotItemInfoList[i].SetGongZhenLock(true);
                }

            }

        }
        
    }

    // 初始化左边列表
    private void FillLeftScrollView()
    {
        // Hides the previous children and resets the list and selection so a rebuild starts clean.
        NGUITools.HideChildren(m_leftGrid, itemRoot01, 0);
        m_leftList.Clear();        
        m_leftSelectItem = null;

        // 若裝備無可鑲嵌部位，將於此移除
        for (int i = 0, j = 0; i < m_equipList.Count; i++)
        {
            CItem equipInfo = m_equipList[i];

            EEquipPoint equipPoint = (EEquipPoint)m_inlayData.AdjustEquipPoint(equipInfo);
            if (equipPoint == EEquipPoint.Invalid) continue;

            GameObject newTableItem = NGUITools.GetChild(m_leftGrid.gameObject, itemRoot01, m_prfbLeftTableItem);
            Qian_item_1 item1       = CheckAndAddComp<Qian_item_1>(newTableItem);
            m_leftList.Add(item1);

            item1.m_itemCtrl.ChangeItem(equipInfo, leftBitNum);
            item1.m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            item1.m_itemCtrl.SetEquiped(true);
            item1.m_nameLabel.text              = equipInfo.GetName(); 
            string nameColor                    = Utils.GetItemNameColor(equipInfo.GetQuality());
            item1.m_nameLabel.color             = Utils.GetColorByString(nameColor);
            item1.ShowHint(false);
            item1.Index                         = j++;
            item1.m_equipInfo                   = equipInfo; //为了节省Item Controlller的开销，直接赋值
            
            // Every entry shares one click handler, which works out the entry from the clicked
            // GameObject.
            UIEventListener.Get(newTableItem).onClick = LeftTableItemOnClick;

            // Builds the entry's slot row with isInit true, which adds one new child per slot.
            SetHorizTableItem(item1, -1);
        }

        // Forces the grid to lay out the new entries.
        m_leftGrid.RepositionNow = true;
    }


    private void LeftTableItemOnClick(GameObject go)
    {
        if (isPlayLeftTagSound)
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        else
            isPlayLeftTagSound = true;
        // The selection must run first because FillCenter, InitRightAttr and SetGongZhenRedPoint
        // all read m_leftSelectIndex. The red point comes last because it reads the m_IsEnough
        // value InitRightAttr sets.
        SelectLeftTable(go);
        FillCenter();
        InitRightAttr();
        SetGongZhenRedPoint();
    }

    private SlotCheckResult SelectLeftTable(GameObject go)
    {
        Qian_item_1 item1;

        if (m_isFirstTime)
        {
            // On the first selection only, a stored SelectedEquipIndex that is a valid grid child
            // index overrides the clicked object.
            if (m_inlayData.SelectedEquipIndex != -1 && m_inlayData.SelectedEquipIndex < m_leftGrid.transform.childCount)
            {
                item1 = CheckAndAddComp<Qian_item_1>(m_leftGrid.transform.GetChild(m_inlayData.SelectedEquipIndex).gameObject);
            }
            else
            {
                item1 = CheckAndAddComp<Qian_item_1>(go);
            }
        }
        else
        {
            item1 = CheckAndAddComp<Qian_item_1>(go);
        }
        // Clicking the already selected entry skips this block, so the right icon is not redrawn;
        // the scroll adjustment below still runs.
        if (item1.Selected == false)
        {
            if (m_leftSelectItem != null) m_leftSelectItem.Selected = false;
            m_leftSelectItem = item1;

            item1.Selected      = true;
            m_leftSelectIndex   = item1.Index;

            m_rightEquip.ChangeItem(item1.m_equipInfo, rightBitNum);
            m_rightEquip.SetNoneBtnOnClick();
            m_rightEquip.SetShowGetWay(false);
            m_rightEquip.SetEquiped(true);            

            if (m_isFirstTime == true) m_isFirstTime = false;
        }

        // newPosi is the entry's offset inside the clipped area. Example: with cellHeight 100,
        // Index 6 and clipOffset.y 0, newPosi is 600, which exceeds 554 - 100. The clip offset y
        // then becomes 454 - 600 = -146 and the local y becomes 600 + 100 - 564 = 136.
        float newPosi = item1.Index * m_leftGrid.cellHeight + m_leftScrollView.GetComponent<UIPanel>().clipOffset.y; 
        if(newPosi > 554 - m_leftGrid.cellHeight)
        {
            m_leftScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, 554 - m_leftGrid.cellHeight - item1.Index * m_leftGrid.cellHeight);
            m_leftScrollView.transform.localPosition = new Vector3(0, item1.Index * m_leftGrid.cellHeight + m_leftGrid.cellHeight - 564, 0);
        }

        else if (newPosi < 0)
        {
            // A negative offset means the entry sits above the clip area, so the view is moved to
            // bring it to the top edge.
            m_leftScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, -item1.Index * m_leftGrid.cellHeight);
            m_leftScrollView.transform.localPosition = new Vector3(0, item1.Index * m_leftGrid.cellHeight - 10, 0);
        }
        SlotCheckResult scr = SelectChangableSlot();
        return SlotCheckResult.NoCanInlay;
    }

    /// <summary>
    /// Classifies one equipment's slots as CanInlay, OnlyUpgrade or NoCanInlay. With an equipment
    /// it reads m_Data for that item's point. Without one it reads the slot views currently shown
    /// in m_slotContainerTr.
    /// </summary>
    private SlotCheckResult SelectChangableSlot(Qian_item_1 equip = null)
    {
        // Starts high so the first inlaid diamond lowers it. If nothing is inlaid, the upgrade
        // check below would need a bag diamond above level 999.
        int diamondLevel = 999;//选中装备已镶嵌钻石中最低等级
        eDiamondSetType setType = eDiamondSetType.Suit;
        SlotCheckResult result = SlotCheckResult.NoCanInlay;
        if (equip != null)
        {
            int equipPoint                  = m_inlayData.AdjustEquipPoint(equip.m_itemCtrl.Item) ;
            List<int> slotArray           = m_inlayData.m_Data[equipPoint].SlotArray;
            Tab_DiamondSet _TableEquipSlot = DataInstance<Tab_DiamondSet>.Instance.GetDataById(equipPoint);

            // The first slot's set type is the one used later for the upgrade check.
            setType = (eDiamondSetType)_TableEquipSlot.SlotTypeList[0];

            for (int i = 0; i < slotArray.Count; i++)
            {


                Tab_DiamondBase diamondbase = DataInstance<Tab_DiamondBase>.Instance.GetDataById(slotArray[i]);
                if (InlayData.IsSlotUnLock(equip.m_itemCtrl.Item, equipPoint, i))
                {
                    // An unlocked empty slot gives CanInlay only if the bag holds a diamond of
                    // that slot's type. Otherwise the break ends the scan at that slot.
                    if (slotArray[i] == 0)
                    {
                        //儲存時，若有對應大類（卡片格 & 等級），則切換狀態至[CanInlay]
                        if(!m_inlayData.IsBagHasThisTypeDiamond(_TableEquipSlot.SlotTypeList[i]))
                            break;
                        result = SlotCheckResult.CanInlay;
                    }
                    else if(result != SlotCheckResult.CanInlay)
                    {
                        int level = diamondbase.DiamondLevel;
                        if (level < diamondLevel)
                        {
                            diamondLevel = level;
                        }
                        
                    }
                }
            }

        }
        else
        {
            int lowestDlevel_test = 0;
            bool flag = false;
            for (int i = 0; i < m_slotContainerTr.childCount; i++)
            {
                GameObject go = m_slotContainerTr.GetChild(i).GetChild(0).gameObject;
                // The scan stops at the first slot view whose name is not its own index as a
                // string.
                if (go.name != i.ToString())
                    break;
                SlotItemInfo slotInfo = CheckAndAddComp<SlotItemInfo>(go);

                if(flag == false)
                {
                    flag = true;
                    setType = slotInfo.DiamondSetType;
                    
                    //只確認一次，若無指定種類之簍空鑲嵌，則直接取消搜尋
                    if (!m_inlayData.IsBagHasThisTypeDiamond((int)slotInfo.DiamondSetType))
                    {
                        return SlotCheckResult.NoCanInlay;
                    }

                }

                if (slotInfo.TableItemType == SlotItemInfo.eTableItemType.CAN_INLAY)
                {
                    result = SlotCheckResult.CanInlay;
                    break;

                }
                else if (slotInfo.TableItemType == SlotItemInfo.eTableItemType.DIAMOND_INLAYED)
                {
                    int currentDiamondLevel = DataInstance<Tab_DiamondBase>.Instance.GetDataById(slotInfo.m_itemCtrl.Item.ItemId).DiamondLevel;
                    lowestDlevel_test = Math.Max(lowestDlevel_test, currentDiamondLevel);

                    if (currentDiamondLevel < diamondLevel)
                    {
                        diamondLevel = currentDiamondLevel;
                    }
                    
                }
            }
        }

        //確認升級檢查，只有在不可鑲嵌時，才搜尋程度
        if (result != SlotCheckResult.CanInlay)
        {
            // Any bag diamond of the same set type whose level is above the lowest inlaid level
            // gives OnlyUpgrade. Example: inlaid levels 3 and 5 set diamondLevel to 3, so a
            // level-4 bag diamond of that type qualifies.
            for (int j = 0; j < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; j++)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.ItemList[j].IsDiamond())
                {
                    Tab_DiamondBase _DiamondTable = DataInstance<Tab_DiamondBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.BackPack.ItemList[j].ItemId);
                    if (_DiamondTable != null && _DiamondTable.SetType == (int)setType)
                    {
                        if (_DiamondTable.DiamondLevel > diamondLevel)
                        {
                            result = SlotCheckResult.OnlyUpgrade;
                            break;
                        }
                    }
                }
                
            }
        }
        return result;
    }

    private void InitRightAttr()
    {
        // Stores the selected item's point in m_inlayData.gongzhenIndex and reads that point's
        // current level from GongZhenLevelList.
        int equipPoint = m_inlayData.AdjustEquipPoint(m_leftList[m_leftSelectIndex].m_equipInfo);
        m_inlayData.gongzhenIndex = equipPoint;
        int _GongZhenLevel = m_inlayData.GongZhenLevelList[equipPoint];//当前等级
        List<Tab_DiamondGongZhen> _GongzhenTableDataList = DataInstance<Tab_DiamondGongZhen>.Instance.ListData;

        var x = m_inlayData.GetGongZhenXiShu(equipPoint);
        // Scales the stored coefficient down by 10000. Example: 2500 gives 0.25, shown as a
        // multiplier of "1.25" with the F2 format.
        float _XiShu = x/10000f;//额外加成系数

        //当前界面等级
        UIManager.SetLabel(m_LevelLabel, "Lv." + _GongZhenLevel.ToString());
        //判断是否满千工真等级
        Tab_DiamondGongZhen data = null;
        // Picks the table row whose Components text contains the point number and whose Lv equals
        // the current level. When several rows match, the last one wins.
        for (int i = 0; i < _GongzhenTableDataList.Count; i++)
        {
            if (_GongzhenTableDataList[i].Components.Contains(equipPoint.ToString()) && _GongzhenTableDataList[i].Lv == _GongZhenLevel)
            {
                data = _GongzhenTableDataList[i];
            }
        }

        // Without a matching row the panel keeps whatever it showed before.
        if (data == null) return;
        var data2 = DataInstance<Tab_DiamondGongZhen>.Instance.GetDataById(data.Id + 1);
        // The next level is the row with Id + 1. No such row means max level, so the next-level
        // columns, button and cost are hidden and the max icon is shown.
        if (data2 == null)
        {
            //显示满级图标
            for (int i = 0; i < m_Labwl3Arry.Length; i++)
            {
                m_Labwl3Arry[i].gameObject.SetActive(false);
                m_Labwl6Arry[i].gameObject.SetActive(false);
            }
            m_MaxIcon.SetActive(true);
            m_GongZhenBtn.gameObject.SetActive(false);
            m_NeedItemCtrl.gameObject.SetActive(false);

            //攻真属性
            UIManager.SetLabel(m_Labwl1Arry[0], StrDictionary.GetClientDictionaryString(30110007) + ":");//工真等级
            UIManager.SetLabel(m_Labwl2Arry[0], _GongZhenLevel.ToString());
            //额外加成
            UIManager.SetLabel(m_Labwl4Arry[0], StrDictionary.GetClientDictionaryString(30110011) + ":");//额外加成
            UIManager.SetLabel(m_Labwl5Arry[0], (_XiShu + 1).ToString("F2"));

            // Runs Count - 1 times, mapping attribute i to label row i + 1 because row 0 holds the
            // level. An id or value of -1 hides that label. Example: value 200 with coefficient
            // 0.25 gives a bonus of (int)(200 * 1.25) = 250.
            for (int i = 0; i < data.AttrIdList.Count-1; i++)
            {
                m_Labwl1Arry[i + 1].gameObject.SetActive(data.AttrIdList[i] != -1);
                m_Labwl2Arry[i + 1].gameObject.SetActive(data.AttrValueList[i] != -1);
                UIManager.SetLabel(m_Labwl1Arry[i + 1], StrDictionary.GetClientDictionaryString(data.AttrIdList[i]) + ":");
                UIManager.SetLabel(m_Labwl2Arry[i + 1], data.AttrValueList[i].ToString());
                //额外加成
                m_Labwl4Arry[i + 1].gameObject.SetActive(data.AttrIdList[i] != -1);
                m_Labwl5Arry[i + 1].gameObject.SetActive(data.AttrValueList[i] != -1);
                UIManager.SetLabel(m_Labwl4Arry[i + 1], StrDictionary.GetClientDictionaryString(30110012) + StrDictionary.GetClientDictionaryString(data.AttrIdList[i]) + ":");
                UIManager.SetLabel(m_Labwl5Arry[i + 1], ((int)(data.AttrValueList[i] * (_XiShu + 1))).ToString());
            }
            return;
        }
        m_MaxIcon.SetActive(false);
        m_GongZhenBtn.gameObject.SetActive(true);
        m_NeedItemCtrl.gameObject.SetActive(true);

        UIManager.SetLabel(m_Labwl1Arry[0], StrDictionary.GetClientDictionaryString(30110007) + ":");//工真等级
        UIManager.SetLabel(m_Labwl2Arry[0], _GongZhenLevel.ToString());
        UIManager.SetLabel(m_Labwl3Arry[0], (_GongZhenLevel + 1).ToString());
        //额外加成
        UIManager.SetLabel(m_Labwl4Arry[0], StrDictionary.GetClientDictionaryString(30110011) + ":");//额外加成
        UIManager.SetLabel(m_Labwl5Arry[0], (_XiShu + 1).ToString("F2"));
        // The coefficient has no next-level value, so its increase column is blanked.
        UIManager.SetLabel(m_Labwl6Arry[0], "");

        for (int i = 0; i < data.AttrIdList.Count - 1; i++)
        {
            m_Labwl1Arry[i + 1].gameObject.SetActive(data.AttrIdList[i] != -1);
            m_Labwl2Arry[i + 1].gameObject.SetActive(data.AttrValueList[i] != -1);
            m_Labwl3Arry[i + 1].gameObject.SetActive(data2.AttrValueList[i] != -1 && data.AttrValueList[i] != -1);
            // Difference between the next and current row. Example: 200 to 260 gives +60, and with
            // coefficient 0.25 the bonus column shows +(int)(60 * 1.25) = +75.
            int addValue = data2.AttrValueList[i] - data.AttrValueList[i];
            UIManager.SetLabel(m_Labwl1Arry[i + 1], StrDictionary.GetClientDictionaryString(data.AttrIdList[i]) + ":");
            UIManager.SetLabel(m_Labwl2Arry[i + 1], data.AttrValueList[i].ToString());
            UIManager.SetLabel(m_Labwl3Arry[i + 1], "+" + addValue);
            //额外加成
            m_Labwl4Arry[i + 1].gameObject.SetActive(data.AttrIdList[i] != -1);
            m_Labwl5Arry[i + 1].gameObject.SetActive(data.AttrValueList[i] != -1);
            m_Labwl6Arry[i + 1].gameObject.SetActive(data2.AttrValueList[i] != -1 && data.AttrValueList[i] != -1);
            UIManager.SetLabel(m_Labwl4Arry[i + 1], StrDictionary.GetClientDictionaryString(30110012) + StrDictionary.GetClientDictionaryString(data.AttrIdList[i]) + ":");
            UIManager.SetLabel(m_Labwl5Arry[i + 1], ((int)(data.AttrValueList[i] * (_XiShu+1))).ToString());
            UIManager.SetLabel(m_Labwl6Arry[i + 1], "+" + (int)((addValue) * (_XiShu + 1)));

        }
        //所需道具
        int itemId = data.CostItemId;
        // A temporary item carrying the cost item id and the backpack count of that item, used
        // only to draw the cost icon against the required count.
        Games.Item.CItem item = new CItem();
        item.ItemId = itemId;
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
        m_NeedItemCtrl.SetNeedCount(data.CostItemNum, true, false);
        m_NeedItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(15203));
        m_NeedItemCtrl.SetBtnOnClickNoneBtn();
        m_IsEnough = item.ItemCount >= data.CostItemNum; 
    }

    /// <summary>
    /// 攻真按钮事件
    /// </summary>
    private void GongZhenBtnOnClick()
    {
        // The item check runs before the inlay check, so a player short on both sees only the item
        // tip. The panel updates only when Event_DiamondGongZhenSuccess arrives.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        //满足道具所需
        if (!m_IsEnough)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(60000021));
            return;
        }
        //是否穿戴身上
        int equipPoint = m_inlayData.AdjustEquipPoint(m_leftList[m_leftSelectIndex].m_equipInfo);
        if (!m_inlayData.CanGongZhenByInlay(equipPoint))
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(60000022));
            return;
        }
        
        CG_EquipGongZhen_Ask vMsg = new CG_EquipGongZhen_Ask();
        vMsg.EquipPoint = equipPoint;
        NetWorkHelper.Instance.SendMessage(vMsg);

    }
    /// <summary>
    /// 收到服务器攻真成功返回后
    /// </summary>
    private void GongZhenSuccess()
    {
        // InitRightAttr runs before UpdateRedPoint so the red point sees the new m_IsEnough and
        // level.
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_DiamondGongZhen_01_gongzhen", m_EffectRoot.gameObject, 0, "WS_UI_DiamondGongZhen_01_gongzhen", 1500);
        InitRightAttr();
        UpdateRedPoint();
        
    }
    //属性详细

    private void AttrInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        UIManager.ShowUI((int)eUIID.DiaGongZhenAttrDetailUI);
    }

    public void HelpTipsBtnOnClick()
    {
        // The dictionary text contains literal backslash-n sequences, which are turned into real
        // line breaks before display.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(1601).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(1600), NGUIText.Alignment.Left);
    }

    // 取得格子的排序
    private List<int> GetSortedIndexList(CItem vEquip, List<int> lstSlotArray)
    {
        // Orders slot indices as unlocked filled slots, then unlocked empty slots, then all
        // remaining ones, and lists each index exactly once. Example: slots [0, 7, 0, 9] with slot
        // 3 locked give [1, 0, 2, 3].
        List<int> indexList = new List<int>();
        int equipPoint = m_inlayData.AdjustEquipPoint(vEquip);
        for (int i = 0; i < lstSlotArray.Count; i++)
        {
            if (lstSlotArray[i] != 0 && InlayData.IsSlotUnLock(vEquip, equipPoint, i))
            {
                indexList.Add(i);
            }
        }

        for (int i = 0; i < lstSlotArray.Count; i++)
        {
            if (lstSlotArray[i] == 0 && InlayData.IsSlotUnLock(vEquip, equipPoint, i))
            {
                indexList.Add(i);
            }
        }

        for (int i = 0; i < lstSlotArray.Count; i++)
        {
            if (indexList.IndexOf(i) == -1)
            {
                indexList.Add(i);
            }
        }

        return indexList;
    }

    /// <summary>
    /// Writes one horizontal cell per sorted slot. With isInit true it adds new children; otherwise
    /// it reuses grid child i, which assumes the row was built earlier with the same slot count.
    /// </summary>
    private void SetHorizTableItem(Qian_item_1 item1, int slotIndex, bool isInit = true)
    {
        HorzSlotItem item2;
        int equipPoint                  = m_inlayData.AdjustEquipPoint(item1.m_equipInfo);
        List<int> slotArray           = m_inlayData.m_Data[equipPoint].SlotArray;
        Tab_CommonItem diamondData;
        GameObject newTableItem;
        CItem item;

        List<int> sortedIndexList       = GetSortedIndexList(item1.m_equipInfo, slotArray);
        for (int i = 0; i < sortedIndexList.Count; i++)
        {
            int realSlotIndex = sortedIndexList[i];
            if (isInit)
            {
                newTableItem = NGUITools.AddChild(item1.m_grid.gameObject, m_prfbLeftSubTableItem, false);
                item2 = CheckAndAddComp<HorzSlotItem>(newTableItem);

            }
            else
            {
                item2 = CheckAndAddComp<HorzSlotItem>(item1.m_grid.transform.GetChild(i).gameObject);
            }

            m_horizDiamonds[i] = slotArray[realSlotIndex];//钻石图标, 不可镶嵌钻石=-1, 未镶嵌钻石=0

            // Locked slots only update m_horizDiamonds, so their cell's type and icon are left
            // unchanged.
            if (InlayData.IsSlotUnLock(item1.m_equipInfo, equipPoint, realSlotIndex))
            {
                if (slotArray[realSlotIndex] == 0)
                {
                    item2.TableItemType = HorzSlotItem.eTableItemType.CAN_INLAY;
                    item2.DiamondId = 0;
                }
                else
                {
                    item2.TableItemType = HorzSlotItem.eTableItemType.DIAMOND_INLAYED;
                    // The slot value is used as a Tab_CommonItem id to build the icon item for the
                    // inlaid diamond.
                    diamondData = DataInstance<Tab_CommonItem>.Instance.GetDataById(slotArray[realSlotIndex]);

                    item = new CItem() { ItemId = diamondData.Id };
                    item2.m_itemCtrl.ChangeItem(item);
                    item2.m_itemCtrl.SetShowGetWay(false);
                    item2.DiamondId = diamondData.Id;
                }
            }
        }
    }
    


    // 鑲嵌成功後
    private void UpdateInlayInfo(GC_DiamondInlay_Ret vMsg)
    {
        // Sets the combat power delay before the rows are redrawn.
        GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.7f;
        CommonUpdateInlayInfo(vMsg.equipPoint, vMsg.slotIndex, vMsg.diamondId);
    }

    /// <summary>
    /// Redraws the row of every left entry whose adjusted point equals nEquipPoint. The row is read
    /// from m_inlayData.m_Data, so that data must already hold the change when the event fires.
    /// </summary>
    private void CommonUpdateInlayInfo(int nEquipPoint, int nSlotIndex, int diamondId)
    {
        for (int i = 0; i < m_leftList.Count; i++)
        {
            if (m_inlayData.AdjustEquipPoint(m_leftList[i].m_equipInfo) == nEquipPoint)//检查两个装备点是否是同一个装备点
            {
                SetHorizTableItem(m_leftList[i], nSlotIndex, false);
            }
        }
    }

    private void UpdateDiamondLevelUp(GC_DiamondLevelUp_Ret vMsg)
    {
        // A level-up goes through the same redraw as an inlay.
        CommonUpdateInlayInfo(vMsg.equipPoint, vMsg.slotIndex, vMsg.curDiamondId);
    }



    public override void OnEnable()
    {

        // These five registrations match the five removals in OnDisable.
        CEventManager.Instance.RegisterEvent(EEventType.Event_DiamondGongZhenSuccess, GongZhenSuccess);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DiamondGongZhenRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent<GC_DiamondInlay_Ret>(EEventType.Event_UpdateDiamondInlayInfo, UpdateInlayInfo);
        CEventManager.Instance.RegisterEvent<GC_DiamondLevelUp_Ret>(EEventType.Event_DiamondLevelUp, UpdateDiamondLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, HideEffectPanel);

        // With no listed equipment, the handlers stay registered but nothing is selected.
        if (m_leftList.Count == 0)
        {
            m_isAwake = false;
            return;
        }

        if (!m_isAwake)
        {
            int index = 0;
            List<SlotCheckResult> results = new List<SlotCheckResult>();
            
            // Keeps the current entry if it is CanInlay. Otherwise it takes the first CanInlay
            // entry from the top. If there is none, it takes the first OnlyUpgrade entry, unless
            // the current one is already OnlyUpgrade. Example: results NoCanInlay, OnlyUpgrade,
            // NoCanInlay with a NoCanInlay current entry pick index 1.
            var r = SelectChangableSlot(m_leftList[m_leftSelectIndex]);
            if (r != SlotCheckResult.CanInlay)
            {
                // results grows by one entry per index visited, so results[index] is always filled
                // before it is read.
                results.Add(SelectChangableSlot(m_leftList[index]));
                while (results[index] != SlotCheckResult.CanInlay)
                {
                    if (++index >= m_leftList.Count)
                    {

                        //若找不到任何可镶嵌的装备 且选中装备不可升级
                        if (r != SlotCheckResult.OnlyUpgrade)
                        {

                            index = 0;

                            //检查左列表是否有可升级装备
                            while (results[index] != SlotCheckResult.OnlyUpgrade)
                            {
                                //若到达最后一格, 且依然无符合条件 则保持选择当前装备
                                if(++index >= m_leftList.Count)
                                {
                                    //当前项
                                    index = m_leftSelectIndex;
                                    break;
                                }
                            }

                        }
                        else//若选中装备可升级
                        {
                            //当前项
                            index = m_leftSelectIndex;
                        }

                        break;
                    }

                    results.Add(SelectChangableSlot(m_leftList[index]));
                }

            }
            else
            {
                //当前项
                index = m_leftSelectIndex;
            }

            SelectLeftTable(m_leftList[index].gameObject);
            InitRightAttr();
            // Redraws every slot row in place after the automatic pick.
            UpdateTakeOffInfo();
        }
        else
        {
            m_isAwake = false;
        }

        //默认选择第一件装备
        m_leftSelectIndex = 0;
        // Goes through the full click path so the centre slots, the right panel and the red point
        // are all redrawn for entry 0.
        LeftTableItemOnClick(m_leftList[0].gameObject);


    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DiamondGongZhenSuccess, GongZhenSuccess);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DiamondGongZhenRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent<GC_DiamondInlay_Ret>(EEventType.Event_UpdateDiamondInlayInfo, UpdateInlayInfo);
        CEventManager.Instance.UnRegisterEvent<GC_DiamondLevelUp_Ret>(EEventType.Event_DiamondLevelUp, UpdateDiamondLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, HideEffectPanel);

        // Each queued coroutine is stopped through StartCoroutineManager.
        while (flyingCoroutine.Count > 0)
            StartCoroutineManager.inst.StopCoroutine(flyingCoroutine.Dequeue());
        flyingCoroutine.Clear();
        // Stored selections in the inlay data are cleared on disable unless m_isGoToCompound is
        // set.
        if (!m_isGoToCompound) m_inlayData.ClearSelections();
        
    }


    //根据当前选中的装备,更新装备下方的钻石状态
    private void UpdateTakeOffInfo()
    {
        // Rebuilds every left entry's slot row in place from the current inlay data.
        for (int i = 0; i < m_leftList.Count; i++)
        {
            Qian_item_1 currentItem = m_leftList[i];
            SetHorizTableItem(currentItem, -1, false);
        }
    }

    public override void OnDestroy()
    {
        // Routes through OnDisable so the event handlers are removed when the component is
        // destroyed.
        OnDisable();
    }

    private void HideEffectPanel()
    {
    }

    /// <summary>
    /// Refreshes the hint on every left entry and then the button red point for the selected entry.
    /// </summary>
    private void UpdateRedPoint()
    {
        for (int i = 0; i < m_leftList.Count; i++)
        {
            // The hint shows only when the upgrade is possible and the inlay check also passes for
            // that equipment's point.
            int equipPoint = m_inlayData.AdjustEquipPoint(m_leftList[i].m_equipInfo);
            if (m_inlayData.CanGongZhen(equipPoint))
            {
                if (m_inlayData.CanGongZhenByInlay(equipPoint))
                {
                    m_leftList[i].ShowHint(true);
                    continue;
                }
            }

            m_leftList[i].ShowHint(false);

        }
        SetGongZhenRedPoint();
    }
    private void SetGongZhenRedPoint()
    {
        // Reads m_IsEnough from the last InitRightAttr and needs m_leftSelectIndex to be a valid
        // position in m_leftList.
        m_GongZhenRedPoint.SetActive(m_IsEnough && m_inlayData.CanGongZhenByInlay(m_inlayData.AdjustEquipPoint(m_leftList[m_leftSelectIndex].m_equipInfo)));
    }


}
