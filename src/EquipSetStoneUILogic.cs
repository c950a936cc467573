/*
 * Drives an NGUI panel for inserting and leveling the stones in the holes (indexed 0 and 1) of
 * each equipped item. Enabling the panel fills a scrolling list of equipped items, excluding one
 * component type. The list is sorted so items without both holes at level 15 come first. It then
 * selects an item, draws its holes, picks a default hole, and refreshes the material cost, the
 * buttons, the single-stone attributes and the suit attributes. The current selection lives in
 * EquipSetStoneManager (CacheSelectEquip, CacheSelectHoleIndex), so the refresh methods must run
 * after those caches are set. Events raised elsewhere re-enter these refresh paths, and the
 * buttons hand the actual insert or level-up to the manager.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;
public class EquipSetStoneUILogic : ComponentBase
{
    UIScrollView m_EquipScrollView;  //装备列表滑动框
    UIGrid m_EquipGrid;  //装备滑动面板
    GameObject m_EquipItemObj;  //装备选择项
    GameObject m_HoleList;  //穿装备列表
    UIItemCtrl m_SelectEquipCtrl; //选择的装备
    UIItemCtrl m_StoneItemCtrl;  //石头选择项
    GameObject m_ActiveBtn;  //激活按钮
    GameObject m_LevelUpBtn; //升级按钮
    GameObject m_FullLevelBtn; //满级按钮
    UIItemCtrl m_SpecialStoneCtrl;  //特殊魂魄选择项
    GameObject m_SpecialLock;   //特殊魂魄不够按钮
    GameObject m_CommonLock;  //普通魂魄不够按钮

    GameObject m_NoEffectPanel;   //没有效果     

    GameObject m_CurSuitPanel;   //已激活的套装功能父物体

    GameObject m_LonelyStonePanel;   //单个石头
    GameObject m_LonelySuitPanel;    //单个套装

    UILabel m_LonelyStoneAttr;      //单个石头属性
    UILabel m_LonelyStoneCur;       //单个石头当前等级属性
    UILabel m_LonelyStoneNext;       //单个石头下级等级属性

    UILabel m_LonelyStoneAttr1;      //单个石头属性1
    UILabel m_LonelyStoneCur1;       //单个石头当前等级属性1
    UILabel m_LonelyStoneNext1;       //单个石头下级等级属性1

    UILabel m_LonolySuitTitle;   //单个套装属性标题，为了显示名称和颜色     
    UILabel m_LonolySuitStoneTitle;   //单个石头属性标题
    UILabel m_DiamondItemsTitle;  //当前魂魄属性标题

    GameObject m_LonelySuitEffectRoot;     //单个界面套装属性界面

    GameObject m_NextTitle;   //下级效果标记

    UILabel m_TitleName;  //当前显示效果属性名称  

    StoneEffectItem m_StoneEffectItem;    //绑定的脚本  
    UIScrollView m_CurScrollView;  //当前

    GameObject m_LevelUpEffect;   //升级的特效节点

    /// <summary>
    /// Bit numbers from Utils.GetBitNumOfItemShowTypeList for the equip and used item types, set in
    /// Awake before InitInspector. They are passed as the second argument of every ChangeItem call:
    /// the first for the large equipment slot, the second for the material slots.
    /// </summary>
    private int equipItemBitNum;
    private int usedItemBitNum;
    /// <summary>
    /// Empty node created once in InitInspector. UpdateOnEquipList passes it to
    /// NGUITools.HideChildren and NGUITools.GetChild each time the equipment rows are rebuilt.
    /// </summary>
    private GameObject itemRoot01;
    /// <summary>
    /// Group name for the level-up effects created by DoUpEffect. OnShowHoleListEvent and ResetVar
    /// remove the whole group by this name.
    /// </summary>
    private string EFFECT_UP_WS;
    /// <summary>
    /// Tweens on two arrow objects. SetSelectedStoneLonlyAttr disables both, moves the second to
    /// the first's local position, then enables both again.
    /// </summary>
    private TweenPosition m_Arrow1;
    private TweenPosition m_Arrow2;
    private GameObject m_BGEffectPoint;
    private GameObject m_BGEffect01;

    /// <summary>
    /// Effect anchors for hole 0 and hole 1. UpdateholeByInsertStone indexes this array with the
    /// selected hole index.
    /// </summary>
    private GameObject[] m_EffectRoots = new GameObject[2];

    /// <summary>
    /// The ids and counts here are filled by UpdateStoneInfo from the next-level table row and read
    /// by the activate and level-up handlers. The special counts start at -1, so the check
    /// nSpecialCurCount &lt; nSpecialNeedCount is false until the first refresh fills them.
    /// </summary>
    private int curId;  //当前石头ID
    private int nCurCount = 0; //当前石头数目
    private int nNeedCount = 0; //当前需要魂魄数目
    private int specialId = 0;  //特殊石头ID
    private int nSpecialCurCount = -1; //当前魂魄数目
    private int nSpecialNeedCount = -1; //需要魂魄数目

    /// <summary>
    /// Receives the first arrow's local position on every attribute refresh, before it is copied to
    /// the second arrow.
    /// </summary>
    private Vector3 m_LastArrowPos = Vector3.zero;

    /// <summary>
    /// Binds fields by fixed position in the prefab's attribute lists, so reordering entries in
    /// those lists changes which object each field receives. It also hooks buttons 1 to 3 to
    /// activate, level-up and look-all, and creates itemRoot01 only if it is still null. It
    /// attaches a HoleItem to every hole child and adds an instance of m_BGEffect01 under
    /// m_BGEffectPoint.
    /// </summary>
    private void InitInspector()
    {
        var tmpArray = GetAttrList().m_lstGameObj.ToArray();
        m_EquipScrollView = tmpArray[0].GetComponent<UIScrollView>();  //装备列表滑动框
        m_EquipGrid = tmpArray[1].GetComponent<UIGrid>();  //装备滑动面板
        m_EquipItemObj = tmpArray[2];  //装备选择项
        m_HoleList = tmpArray[3];  //穿装备列表
        m_SelectEquipCtrl = CheckAndAddComp<UIItemCtrl>(tmpArray[4]);
        m_StoneItemCtrl = CheckAndAddComp<UIItemCtrl>(tmpArray[5]);  //石头选择项
        m_ActiveBtn = tmpArray[9];  //激活按钮
        m_LevelUpBtn = tmpArray[10]; //升级按钮
        m_FullLevelBtn = tmpArray[11]; //满级按钮
        m_SpecialStoneCtrl = CheckAndAddComp<UIItemCtrl>(tmpArray[12]);   //特殊魂魄选择项
        m_SpecialLock = tmpArray[16];    //特殊石头不够按钮
        m_CommonLock = tmpArray[17];   //普通魂魄不够按钮

        m_NoEffectPanel = tmpArray[18];   //没有效果
        m_CurSuitPanel = tmpArray[19];  //已激活套装属性效果界面
        m_LonelyStonePanel = tmpArray[20];   //单个石头
        m_LonelySuitPanel = tmpArray[21];   //单个界面套装属性界面

        m_LonelySuitEffectRoot = tmpArray[26];
        m_NextTitle = tmpArray[27];    //下级效果标记

        m_StoneEffectItem = CheckAndAddComp<StoneEffectItem>(tmpArray[28].gameObject);    //绑定的脚本      
        m_CurScrollView = tmpArray[29].GetComponent<UIScrollView>();    //当前滚动界面

        m_EffectRoots[0] = tmpArray[30];
        m_EffectRoots[1] = tmpArray[31];

        m_LevelUpEffect = tmpArray[32];   //升级的特效节点

        m_Arrow1 = tmpArray[33].GetComponent<TweenPosition>();
        m_Arrow2 = tmpArray[34].GetComponent<TweenPosition>();
        m_BGEffectPoint = tmpArray[35];
        m_BGEffect01 = tmpArray[36];

        // Labels are bound by position too. Entry 0 is the suit title whose text gets a color
        // prefix; entries 3 to 8 are the two single-stone attribute rows (name, current value,
        // increase).
        var chengeNameArr = GetAttrList().m_lstLabel.ToArray();

        m_LonolySuitTitle = chengeNameArr[0];   //单个套装属性标题，为了显示名称和颜色
        m_LonolySuitStoneTitle = chengeNameArr[1];   //单个石头属性标题
        m_TitleName = chengeNameArr[2];  //当前显示效果属性名称  
        m_LonelyStoneAttr = chengeNameArr[3];      //单个石头属性
        m_LonelyStoneCur = chengeNameArr[4];       //单个石头当前等级属性
        m_LonelyStoneNext = chengeNameArr[5];       //单个石头下级等级属性
        m_LonelyStoneAttr1 = chengeNameArr[6];      //单个石头属性1
        m_LonelyStoneCur1 = chengeNameArr[7];       //单个石头当前等级属性1
        m_LonelyStoneNext1 = chengeNameArr[8];       //单个石头下级等级属性1

        m_DiamondItemsTitle = chengeNameArr[9];  //当前魂魄属性标题

    	    
        var btnList = GetAttrList().m_lstUIButton.ToArray();
        btnList[1].onClick.Add(new EventDelegate(ActiveBtnOnClcik));
        btnList[2].onClick.Add(new EventDelegate(LevelUpBtnOnClick));
        btnList[3].onClick.Add(new EventDelegate(LookAllBtnOnClick));

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        for (int i = 0; i < m_HoleList.transform.childCount; i++)
        {
            CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(i).gameObject);
        }

        NGUITools.AddChild(m_BGEffectPoint, m_BGEffect01);
    }



    /// <summary>
    /// Order matters here. The bit numbers and the effect group name are set before InitInspector,
    /// and InitInspector runs before the direct calls to OnEnable and Start. Those calls need the
    /// grid, hole list and item controls to be bound already, because OnEnable's UpdateByToggle
    /// rebuilds the list at once.
    /// </summary>
    public override void Awake()
    {
        equipItemBitNum = Utils.GetBitNumOfItemShowTypeList(ETCItemCommon.CPLUS_ITEM_COMMON_TYPE_EQUIP);
        usedItemBitNum = Utils.GetBitNumOfItemShowTypeList(ETCItemCommon.CPLUS_ITEM_COMMON_TYPE_USED);

        EFFECT_UP_WS = "EFFECT_UP_WS";

        InitInspector();

        this.OnEnable();
        this.Start();
    }
    /// <summary>
    /// A guid above 0 in CacheSelectEquipGuidBySwitchPanel is a request from another panel to open
    /// on that item. UsedBtnOpt_QiLing handles it and resets the cache to -1, unless the grid is
    /// empty and it returns early.
    /// </summary>
    void Start()
    {
        if (GameManager.gameManager.EquipSetStoneManager.CacheSelectEquipGuidBySwitchPanel > 0)
        {
            //装备强化跳转
            UsedBtnOpt_QiLing(GameManager.gameManager.EquipSetStoneManager.CacheSelectEquipGuidBySwitchPanel);
        }

    }
    /// <summary>
    /// Registers ten handlers, each mirrored by an UnRegisterEvent in OnDisable with the same event
    /// type and generic arguments. A new handler added here needs its pair there. The panel is then
    /// rebuilt from the current equipment through UpdateByToggle.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<EquipSetStoneItem>(EEventType.Event_SetEquipAllFales, SetEquipSetStoneAllFales);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetHoleSelectAllFasle, SetHoleSelectAllFasle);
        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_ShowHoleList, OnShowHoleListEvent);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateEquipByInsertStone, UpdateEquipByInsertStone);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateholeByInsertStone, UpdateholeByInsertStone);
        CEventManager.Instance.RegisterEvent<EquipSetStone, bool>(EEventType.Event_UpdateStoneEffect, UpdateStoneEffect);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_UsedBtnOpt_QiLing_Set1, UsedBtnOpt_QiLing);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateStoneInfo);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UseBtnOpt_QiLingItem_Set1, UseBtnOpt_QiLingItem);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_UpadeEquipSlotStoneList, UpadeEquipSlotStoneList);

        UpdateByToggle();
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<EquipSetStoneItem>(EEventType.Event_SetEquipAllFales, SetEquipSetStoneAllFales);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetHoleSelectAllFasle, SetHoleSelectAllFasle);
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_ShowHoleList, OnShowHoleListEvent);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateEquipByInsertStone, UpdateEquipByInsertStone);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateholeByInsertStone, UpdateholeByInsertStone);
        CEventManager.Instance.UnRegisterEvent<EquipSetStone, bool>(EEventType.Event_UpdateStoneEffect, UpdateStoneEffect);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_UsedBtnOpt_QiLing_Set1, UsedBtnOpt_QiLing);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateStoneInfo);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UseBtnOpt_QiLingItem_Set1, UseBtnOpt_QiLingItem);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_UpadeEquipSlotStoneList, UpadeEquipSlotStoneList);
    }

    /// <summary>
    /// Unregisters the handlers, clears the manager's cached data, then removes running level-up
    /// effects and drops the group name.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        GameManager.gameManager.EquipSetStoneManager.ClearData();
        ResetVar();
    }

    //从装备强化界面跳转过来
    private void UsedBtnOpt_QiLing(long lGuid)
    {
        //装备列表为空
        if (m_EquipGrid.transform.childCount == 0)
        {
            return;
        }

        GameObject tmpItem;
        EquipSetStoneItem equipSetStoneItem = null;
        //找到指定的装备
        int i = 0;
        for (; i < m_EquipGrid.transform.childCount; ++i)
        {
            //关闭选择项
            tmpItem = m_EquipGrid.transform.GetChild(i).gameObject;
            equipSetStoneItem = CheckAndAddComp<EquipSetStoneItem>(tmpItem);
            equipSetStoneItem.SetSelectFalse();

            if (equipSetStoneItem.EquipItem.ItemGuid == lGuid)
            {
                //找到该装备
                break;
            }
        }
        if (equipSetStoneItem == null)
        {
            return;
        }
        SetEquipSetStoneAllFales(equipSetStoneItem);
        equipSetStoneItem.SetSelectTrue();

        var equipComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(lGuid);
        var stoneList = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(equipComponent);

        GameManager.gameManager.EquipSetStoneManager.CacheSelectEquip = equipSetStoneItem.EquipItem;

        // A non-empty stone list is read at indices 0 and 1, so it must have at least two entries,
        // and the hole list must have at least two children.
        if (stoneList != null && stoneList.Count > 0)
        {
            //显示空位列表
            ShowHoleList(equipSetStoneItem.EquipItem);

            //默认选择可以穿魂魄的位置
            var slotGray0 = CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(0).gameObject);
            var slotGray1 = CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(1).gameObject);
            if (slotGray0.IsRedPoint)
            {
                // For an activated stone the suit views are first set to the no-effect state.
                // UpdateStoneEffect then runs UpdateLonelySuitEffect, which switches back to the
                // current-suit panel when GetSuitedTab returns any suit row.
                if (stoneList[0].Level > 0)
                {
                    //已激活
                    m_NoEffectPanel.SetActive(true);
                    m_CurSuitPanel.SetActive(false);
                    UpdateStoneEffect(stoneList[0], false);
                } 
                else
                {
                    //未激活
                    UpdateStoneEffect(stoneList[0], true);
                }
            }
            else
            {
                if (slotGray1.IsRedPoint)
                {
                    if (stoneList[1].Level > 0)
                    {
                        //已激活
                        m_NoEffectPanel.SetActive(true);
                        m_CurSuitPanel.SetActive(false);
                        UpdateStoneEffect(stoneList[1], false);
                    }
                    else
                    {
                        //未激活
                        UpdateStoneEffect(stoneList[1], true);
                    }
                }
                else
                {
                    if (stoneList[0].Id > 0)
                    {
                        //已激活
                        m_NoEffectPanel.SetActive(true);
                        m_CurSuitPanel.SetActive(false);
                        UpdateStoneEffect(stoneList[0], false);
                    }
                    else
                    {
                        //未激活
                        UpdateStoneEffect(stoneList[0], true);
                    }
                }
                
            }
        }
        // Clearing the request keeps a later Start from reselecting this item; only values above 0
        // trigger the jump.
        GameManager.gameManager.EquipSetStoneManager.CacheSelectEquipGuidBySwitchPanel = -1;
    }

    //从背包使用魂魄石头
    private void UseBtnOpt_QiLingItem(int nStoneId)
    {
        int nEquipComponent = GameManager.gameManager.EquipSetStoneManager.GetFirstComponentByStoneId(nStoneId);
        if (nEquipComponent == -1)
        {
            return;
        }
        //装备列表为空
        if (m_EquipGrid.transform.childCount == 0)
        {
            return;
        }

        GameObject tmpItem;
        EquipSetStoneItem equipSetStoneItem = null;
        //找到指定的装备
        int i = 0;
        for (; i < m_EquipGrid.transform.childCount; ++i)
        {
            //关闭选择项
            tmpItem = m_EquipGrid.transform.GetChild(i).gameObject;
            equipSetStoneItem = CheckAndAddComp<EquipSetStoneItem>(tmpItem);
            equipSetStoneItem.SetSelectFalse();

            if (equipSetStoneItem.EquipItem.GetEquipAttrTab.Component == nEquipComponent)
            {
                //找到该装备
                break;
            }
        }
        if (equipSetStoneItem == null)
        {
            return;
        }
        equipSetStoneItem.SetSelectTrue();

        // Here the stone list is fetched directly by component, and the same two-hole choice
        // follows; stoneList[1] is read only when hole 0 has no red point.
        var stoneList = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(nEquipComponent);

        GameManager.gameManager.EquipSetStoneManager.CacheSelectEquip = equipSetStoneItem.EquipItem;

        if (stoneList != null && stoneList.Count > 0)
        {
            //显示空位列表
            ShowHoleList(equipSetStoneItem.EquipItem);

            //默认选择可以穿魂魄的位置
            var slotGray0 = CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(0).gameObject);
            var slotGray1 = CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(1).gameObject);
            if (slotGray0.IsRedPoint)
            {
                if (stoneList[0].Id > 0)
                {
                    //已激活
                    m_NoEffectPanel.SetActive(true);
                    m_CurSuitPanel.SetActive(false);
                    UpdateStoneEffect(stoneList[0], false);
                }
                else
                {
                    //未激活
                    UpdateStoneEffect(stoneList[0], true);
                }
            }
            else
            {
                if (slotGray1.IsRedPoint)
                {
                    if (stoneList[1].Id > 0)
                    {
                        //已激活
                        m_NoEffectPanel.SetActive(true);
                        m_CurSuitPanel.SetActive(false);
                        UpdateStoneEffect(stoneList[1], false);
                    }
                    else
                    {
                        //未激活
                        UpdateStoneEffect(stoneList[1], true);
                    }
                }
                else
                {
                    if (stoneList[0].Id > 0)
                    {
                        //已激活
                        m_NoEffectPanel.SetActive(true);
                        m_CurSuitPanel.SetActive(false);
                        UpdateStoneEffect(stoneList[0], false);
                    }
                    else
                    {
                        //未激活
                        UpdateStoneEffect(stoneList[0], true);
                    }
                }

            }
        }
    }

    //默认选择第一件装备
    private void DoOneTroubleOperation()
    {
        //装备列表为空
        if (m_EquipGrid.transform.childCount == 0)
        {
            return;
        }

        GameObject tmpItem = m_EquipGrid.transform.GetChild(0).gameObject;
        EquipSetStoneItem item = CheckAndAddComp<EquipSetStoneItem>(tmpItem);
        item.SetSelectTrue();

        // The component comes from the equip pack by guid. ShowHoleList and UpdateStoneInfo look
        // it up again the same way, so all of them work on the same stone list.
        int equipComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(item.EquipItem.ItemGuid);
        var stoneList = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(equipComponent);

        GameManager.gameManager.EquipSetStoneManager.CacheSelectEquip = item.EquipItem;

        if (stoneList != null && stoneList.Count > 0)
        {
            //显示空位列表
            ShowHoleList(item.EquipItem);

            //默认选择可以穿魂魄的位置
            var slotGray0 = CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(0).gameObject);
            var slotGray1 = CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(1).gameObject);
            if (slotGray0.IsRedPoint)
            {
                if (stoneList[0].Id > 0)
                {
                    //已激活
                    m_NoEffectPanel.SetActive(true);
                    m_CurSuitPanel.SetActive(false);
                    UpdateStoneEffect(stoneList[0], false);
                }
                else
                {
                    //未激活
                    UpdateStoneEffect(stoneList[0], true);
                }
            }
            else
            {
                if (slotGray1.IsRedPoint)
                {
                    if (stoneList[1].Id > 0)
                    {
                        //已激活
                        m_NoEffectPanel.SetActive(true);
                        m_CurSuitPanel.SetActive(false);
                        UpdateStoneEffect(stoneList[1], false);
                    }
                    else
                    {
                        //未激活
                        UpdateStoneEffect(stoneList[1], true);
                    }
                }
                else
                {
                    if (stoneList[0].Id > 0)
                    {
                        //已激活
                        m_NoEffectPanel.SetActive(true);
                        m_CurSuitPanel.SetActive(false);
                        UpdateStoneEffect(stoneList[0], false);
                    }
                    else
                    {
                        //未激活
                        UpdateStoneEffect(stoneList[0], true);
                    }
                }
            }
            
        }
    }



    //更新装备
    private void UpdateEquipByInsertStone()
    {
        CItem item = GameManager.gameManager.EquipSetStoneManager.CacheSelectEquip;
        for (int i = 0;i < m_EquipGrid.transform.childCount;i++)
        {
            GameObject tmpItem1 = m_EquipGrid.transform.GetChild(i).gameObject;
            EquipSetStoneItem item1 = CheckAndAddComp<EquipSetStoneItem>(tmpItem1);
            if (item1.EquipItem.ItemGuid == item.ItemGuid)
            {
                item1.UpdateByInsertStone(item);
            }
            else
            {
                item1.UpdateRedPoint();
            }
        }
    }

    /// <summary>
    /// Clears every row's selection, then moves the scroll view so row item.index is visible.
    /// offset is index times cellHeight plus the current clip y. Worked example: cellHeight 100,
    /// index 6 and clip y -50 give offset 550, which is above 554-100 = 454. So clipOffset becomes
    /// (0, 554-100-600) = (0, -146) and the view moves to y = 600+100-564 = 136. A negative offset
    /// instead sets clipOffset y to -index*cellHeight and the view y to index*cellHeight-10.
    /// </summary>
    private void SetEquipSetStoneAllFales(EquipSetStoneItem item)
    {
        if (m_EquipGrid.transform.childCount == 0)
        {
            return;
        }

        for (int i = 0; i < m_EquipGrid.transform.childCount; ++i)
        {
            GameObject tmpItem = m_EquipGrid.transform.GetChild(i).gameObject;
            EquipSetStoneItem equipSetStoneItem = CheckAndAddComp<EquipSetStoneItem>(tmpItem);
            equipSetStoneItem.SetSelectFalse();
        }
        var offset = item.index * m_EquipGrid.cellHeight + m_EquipScrollView.GetComponent<UIPanel>().clipOffset.y;
        if (offset > 554 - m_EquipGrid.cellHeight)
        {   
            m_EquipScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, 554 - m_EquipGrid.cellHeight - item.index * m_EquipGrid.cellHeight);
            m_EquipScrollView.transform.localPosition = new Vector3(0, item.index * m_EquipGrid.cellHeight + m_EquipGrid.cellHeight - 564, 0);
        }
        else if (offset < 0)
        {
            m_EquipScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, -item.index * m_EquipGrid.cellHeight);
            m_EquipScrollView.transform.localPosition = new Vector3(0, item.index * m_EquipGrid.cellHeight - 10, 0);
        }
        
    }

    //更新装备背包
    private void UpdateByToggle()
    {
        //显示已穿戴的装备
        UpdateOnEquipList();

        //初始化面板
        InitPanel();
    }

    //初始化面板
    private void InitPanel()
    {
        // With no rows every control is cleared. Both holes get null data with the flag that
        // elsewhere carries !CheckCanSetStone set to true, and the material slots, lock markers
        // and the three buttons are hidden. Both effect views receive null:
        // UpdateLonelyStoneEffect returns at once on null, and UpdateLonelySuitEffect shows the
        // no-effect panel.
        if (m_EquipGrid.transform.childCount == 0)
        {
            //没有已穿戴的装备
            m_SelectEquipCtrl.ChangeItem(null, equipItemBitNum);
            CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(0).gameObject).InitHole(null, 0, true);
            CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(1).gameObject).InitHole(null, 1, true);
            m_StoneItemCtrl.ChangeItem(null, usedItemBitNum);
            m_CommonLock.SetActive(false);
            m_SpecialStoneCtrl.ChangeItem(null, usedItemBitNum);
            m_SpecialLock.SetActive(false);
            m_ActiveBtn.SetActive(false);
            m_LevelUpBtn.SetActive(false);
            m_FullLevelBtn.SetActive(false);
            m_DiamondItemsTitle.text = "";

            UpdateLonelyStoneEffect(null);
            UpdateLonelySuitEffect(null);
            return;
        }

        DoOneTroubleOperation();
    }

    //显示装备界面
    private void UpdateOnEquipList()
    {
        // Existing rows are hidden through NGUITools.HideChildren with itemRoot01. Then one row
        // per equipped item is obtained from NGUITools.GetChild, with m_EquipItemObj as the
        // template, and initialized with its list index. SetEquipSetStoneAllFales later uses that
        // index to scroll. Reposition lays out the grid and ResetPosition returns the scroll view
        // to its start.
        NGUITools.HideChildren(m_EquipGrid, itemRoot01);

        var onEquipList = GetOnEquipList();
        if (onEquipList != null && onEquipList.Count != 0)
        {
            GameObject tmpItem;
            //添加滑动项
            for (int i = 0; i < onEquipList.Count; i++)
            {
                tmpItem = NGUITools.GetChild(m_EquipGrid.gameObject, itemRoot01, m_EquipItemObj);
                EquipSetStoneItem equipSetStoneItem = CheckAndAddComp<EquipSetStoneItem>(tmpItem);
                equipSetStoneItem.InitEquipSetStone(onEquipList[i], i);
            }
        }

        m_EquipGrid.Reposition();
        //重置滚动条的位置
        m_EquipScrollView.ResetPosition();
    }

    /// <summary>
    /// Refreshes the rows in place only when the equipped count equals the row count; otherwise
    /// nothing changes. Each row is reinitialized from the freshly sorted list, so an item can move
    /// to another row. The selection therefore follows lGuid, not the row position.
    /// </summary>
    private void UpadeEquipSlotStoneList(long lGuid)
    {
        var onEquipList = GetOnEquipList();
        if (onEquipList.Count == m_EquipGrid.transform.childCount)
        {
            for(int i = 0;i < m_EquipGrid.transform.childCount;++i)
            {
                GameObject tmpItem = m_EquipGrid.transform.GetChild(i).gameObject;
                EquipSetStoneItem equipSetStoneItem = CheckAndAddComp<EquipSetStoneItem>(tmpItem);
                equipSetStoneItem.InitEquipSetStone(onEquipList[i], i);
                equipSetStoneItem.SetSelectFalse();
                if (equipSetStoneItem.EquipItem.ItemGuid == lGuid)
                {
                    equipSetStoneItem.SetSelectTrue();
                }
            }
        }
    }

    //获取已穿戴装备列表
    private List<CItem> GetOnEquipList()
    {
        var onEquipList = new List<CItem>();  //已穿戴装备列表
        var equipList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        if (equipList == null || equipList.Count == 0)
        {
            return onEquipList;
        }
        for (int i = 0; i < equipList.Count; i++)
        {
            CItem item = equipList[i];
            if (item.GetEquipAttrTab.Component == (int)Shark.ITEM_EQUIP_COMPONENT.ITEM_EQUIP_COMPONENT_SALV_SACK)
            {
                continue;
            }
            onEquipList.Add(item);
        }
        if (onEquipList != null && onEquipList.Count != 0)
        {
            //排序
            onEquipList.Sort((x, y) => Compare(x, y));
        }

        return onEquipList;
    }

    /// <summary>
    /// Items that do not have both holes at level 15 sort before items that do. Ties, where both
    /// are full or both are not, are ordered by sortForSet indexed by equipment component. Example:
    /// components 1 and 3 have ranks 2 and 1, so component 3 comes first, and equal ranks return 0.
    /// Preconditions: each component's stone list has at least two entries, and every component
    /// lies in 0..11, the table's range.
    /// </summary>
    public int Compare(CItem x, CItem y)
    {
        int[] sortForSet = {0, 2, 7, 1, 6, 4, 3, 5, 8, 9, 10, 11};
        int equipComponentX = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(x.ItemGuid);
        int equipComponentY = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(y.ItemGuid);
        var stoneListX = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(equipComponentX);
        var stoneListY = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(equipComponentY);

        int max = 15;
        if ((stoneListX[0].Level != max || stoneListX[1].Level != max) && stoneListY[0].Level == max && stoneListY[1].Level == max)
        {
            return -1;
        }
        else if ((stoneListY[0].Level != max || stoneListY[1].Level != max) && stoneListX[0].Level == max && stoneListX[1].Level == max)
        {
            return 1;
        }
        else
        {
            if (sortForSet[equipComponentX] < sortForSet[equipComponentY])
            {
                return -1;
            }
            else if (sortForSet[equipComponentX] > sortForSet[equipComponentY])
            {
                return 1;
            }
            return 0;
        }
    }



    //更新相应位置
    private void UpdateholeByInsertStone(int nType)
    {
        int nIndex = GameManager.gameManager.EquipSetStoneManager.CacheSelectHoleIndex;
        var stone = GameManager.gameManager.EquipSetStoneManager.GetEquipSetStone();
        if (stone != null)
        {
            var stoneList = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(stone.EquipComponent);
            var hole = CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(nIndex).gameObject);
            hole.InitHole(stone, nIndex, !GameManager.gameManager.EquipSetStoneManager.CheckCanSetStone(-1), stone.EquipComponent);

            if (nType == (int)EquipStoneRefreshType.Up)
            {
                if (nIndex == 0)
                {
                    //左边
                    DoUpEffect(m_EffectRoots[nIndex], "WS_UI_qiling_z_01", 2000);
                    //另一边也刷新
                    hole = CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(1).gameObject);
                    hole.InitHole(stoneList[1], 1, !GameManager.gameManager.EquipSetStoneManager.CheckCanSetStone(-1), stone.EquipComponent);
                }
                else if (nIndex == 1)
                {
                    DoUpEffect(m_EffectRoots[nIndex], "WS_UI_qiling_y_01", 2000);
                    //另一边也刷新
                    hole = CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(0).gameObject);
                    hole.InitHole(stoneList[0], 0, !GameManager.gameManager.EquipSetStoneManager.CheckCanSetStone(-1), stone.EquipComponent);
                }
            }
        }
    }

    //选中空位全部为False
    private void SetHoleSelectAllFasle()
    {
        for (int i = 0; i < m_HoleList.transform.childCount; ++i)
        {
            CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(i).gameObject).SetSelectFalse();
        }
    }

    //显示装备孔列表
    private void OnShowHoleListEvent(CItem vItem)
    {
        EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS);

        ShowHoleList(vItem);
    }

    //显示孔列表
    private void ShowHoleList(CItem vItem)
    {
        //大图标
        m_SelectEquipCtrl.ChangeItem(vItem, equipItemBitNum);
        m_SelectEquipCtrl.SetNoneBtnOnClick();

        var equipComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vItem.ItemGuid);

        var stoneList = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(equipComponent);

        for (int i = 0; i < stoneList.Count; i++)
        {
            GameObject tmpItem1 = m_HoleList.transform.GetChild(i).gameObject;
            var item = CheckAndAddComp<HoleItem>(tmpItem1);

            item.InitHole(stoneList[i], i, !EquipSetStoneManager.CheckCanSetStone(vItem, i), equipComponent);
        }
        if (stoneList.Count > 0)
        {
            //默认选择第一个菜单
            var slotGray0 = CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(0).gameObject);
            var slotGray1 = CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(1).gameObject);
            if (slotGray0.IsRedPoint)
            {
                slotGray0.ItemBtnOnClcik();
                GameManager.gameManager.EquipSetStoneManager.CacheSelectHoleIndex = 0;
            }
            else
            {
                if (slotGray1.IsRedPoint)
                {
                    GameManager.gameManager.EquipSetStoneManager.CacheSelectHoleIndex = 1;
                    slotGray1.ItemBtnOnClcik();
                }
                else
                {
                    GameManager.gameManager.EquipSetStoneManager.CacheSelectHoleIndex = 0;
                    slotGray0.ItemBtnOnClcik();
                }
            }
        }        
    }

    /// <summary>
    /// Refreshes, in this order, the material cost and buttons, the single-stone attributes, and
    /// the suit attributes. All three read the manager's cached item and hole, so those must be
    /// current before this call.
    /// </summary>
    private void UpdateStoneEffect(EquipSetStone vHoleData, bool isActive)
    {
        UpdateStoneInfo();
        UpdateLonelyStoneEffect(vHoleData);
        UpdateLonelySuitEffect(vHoleData);
    }


    /// <summary>
    /// Reads the manager's selected stone, item and hole, then scans Tab_EquipSetStone for rows
    /// with this component and hole index. The row at the stone's level goes to tmptab and the row
    /// at level+1 goes to upTab. The scan stops at the first next-level row, so tmptab is set only
    /// if its row comes before that one. CacheSelectEquip and GetEquipSetStone must be non-null,
    /// because both are dereferenced without a check.
    /// </summary>
    private void UpdateStoneInfo()
    {
        //魂魄属性
        var stone = GameManager.gameManager.EquipSetStoneManager.GetEquipSetStone();
        //装备类型
        var equipComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(GameManager.gameManager.EquipSetStoneManager.CacheSelectEquip.ItemGuid);

        //孔的位置
        int nIndex = GameManager.gameManager.EquipSetStoneManager.CacheSelectHoleIndex;

        Tab_EquipSetStone tmptab, upTab = null;
        tmptab = null;
        //查一下它的下一级
        var arr = Shark.DataInstance<Tab_EquipSetStone>.Instance.ListData;
        for (int i = 0; i < arr.Count; ++i)
        {
            if (arr[i].EquipType == equipComponent && arr[i].StoneType == nIndex && arr[i].Level == stone.Level)
            {
                tmptab = arr[i];
            }
            else if (arr[i].Level == stone.Level + 1 && arr[i].EquipType == equipComponent && arr[i].StoneType == nIndex)
            {
                upTab = arr[i];
                break;
            }
        }

        //当前区域是否开启
        bool canSetStone = GameManager.gameManager.EquipSetStoneManager.CheckCanSetStone(-1);

        // A next-level row supplies the cost. Entry 0 of its item and count lists is the common
        // material, and entry 1 is the special material, whose slot is filled only when its count
        // is above 0. The ids and counts are stored in fields for the button handlers.
        if (upTab != null)
        {
            m_CommonLock.SetActive(false);
            curId = upTab.LevelUpItemIdList[0];
            //普通魂魄
            nCurCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curId);
            nNeedCount = upTab.LevelUpItemCountList[0];

            CItem item = new CItem();
            item.ItemId = upTab == null ? tmptab.LevelUpItemIdList[0] : upTab.LevelUpItemIdList[0];
            item.ItemCount = nCurCount;
            item.ItemUseCount = nNeedCount;
            m_StoneItemCtrl.SetNeedCount(nNeedCount);
            m_StoneItemCtrl.ChangeItem(item, usedItemBitNum);
            m_StoneItemCtrl.SetBtnOnClickNoneBtn();
            m_CommonLock.SetActive(false);

            specialId = upTab.LevelUpItemIdList[1];

            nSpecialCurCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(specialId);
            nSpecialNeedCount = upTab.LevelUpItemCountList[1];


            // A special need count of 0 or less empties the special slot and shows its lock marker
            // instead.
            if (nSpecialNeedCount > 0)
            {
                m_SpecialLock.SetActive(false);
                CItem item1 = new CItem();
                item1.ItemId = upTab == null ? tmptab.LevelUpItemIdList[1] : upTab.LevelUpItemIdList[1];
                item1.ItemCount = nSpecialCurCount;
                item1.ItemUseCount = nSpecialNeedCount;
                m_SpecialStoneCtrl.SetNeedCount(nSpecialNeedCount);
                m_SpecialStoneCtrl.ChangeItem(item1, usedItemBitNum);
                m_SpecialStoneCtrl.SetBtnOnClickNoneBtn();
                m_SpecialLock.SetActive(false);
            }
            else
            {
                m_SpecialStoneCtrl.ChangeItem(null, usedItemBitNum);
                m_SpecialLock.SetActive(true);
            }
        }
        else
        {
            m_StoneItemCtrl.ChangeItem(null, usedItemBitNum);
            m_CommonLock.SetActive(true);

            m_SpecialStoneCtrl.ChangeItem(null, usedItemBitNum);
            m_SpecialLock.SetActive(true);
        }
        // Both action buttons are enabled only when CheckCanSetStone(-1) is true. Which button is
        // visible depends on the stone level: 0 shows activate, 1 to 14 shows level-up, and 15 or
        // more shows the full-level button. Example: level 7 shows only level-up.
        m_ActiveBtn.GetComponent<UIButton>().isEnabled = canSetStone;
        m_LevelUpBtn.GetComponent<UIButton>().isEnabled = canSetStone;
        if (stone.Level == 0)
        {
            m_ActiveBtn.SetActive(true);
            m_LevelUpBtn.SetActive(false);
            m_FullLevelBtn.SetActive(false);
        }
        else if (stone.Level < 15)
        {
            m_ActiveBtn.SetActive(false);
            m_LevelUpBtn.SetActive(true);
            m_FullLevelBtn.SetActive(false);
        }
        else
        {
            m_ActiveBtn.SetActive(false);
            m_LevelUpBtn.SetActive(false);
            m_FullLevelBtn.SetActive(true);
        }
    }


    /// <summary>
    /// Returns without changes on null input. Otherwise it looks up the attribute rows for the
    /// current and next level of the manager's selected stone and colors the labels with
    /// GetQualityColor(vHoleData.Level + 1). It then chooses one of three layouts: only the next
    /// row means not activated and shows what activation gives; only the current row means no
    /// further level and shows no increase; both rows means upgradable and shows the value and the
    /// increase. If both rows are missing, the labels keep their earlier text.
    /// </summary>
    private void UpdateLonelyStoneEffect(EquipSetStone vHoleData)
    {
        if (vHoleData == null)
        {
            return;
        }
        m_LonelyStoneNext.gameObject.SetActive(false);

        //当前区域是否开启
        bool canSetStone = GameManager.gameManager.EquipSetStoneManager.CheckCanSetStone(-1);
        //装备类型
        var equipComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(GameManager.gameManager.EquipSetStoneManager.CacheSelectEquip.ItemGuid);
        //孔的位置
        int nIndex = GameManager.gameManager.EquipSetStoneManager.CacheSelectHoleIndex;

        //魂魄属性
        var stone = GameManager.gameManager.EquipSetStoneManager.GetEquipSetStone();
        var tabData = GameManager.gameManager.EquipSetStoneManager.GetEquipSlotSetAttrData(equipComponent, nIndex, stone.Level);
        Tab_EquipSetStone tabNextData = GameManager.gameManager.EquipSetStoneManager.GetEquipSlotSetAttrData(equipComponent, nIndex, stone.Level + 1);
        string color = GameManager.gameManager.EquipSetStoneManager.GetQualityColor(vHoleData.Level + 1);

        // The next-level marker is shown only when the slot is open and the level is between 1 and
        // 14. Levels 0 and 15 and a closed slot hide it.
        if (!canSetStone || vHoleData.Level == 0)
        {
            //激活状态
            m_NextTitle.SetActive(false);
        }
        else if (vHoleData.Level == 15)
        {
            m_NextTitle.SetActive(false);
        }
        else
        {
            m_NextTitle.SetActive(true);
        }

        UIManager.SetLabelColor(m_LonelyStoneAttr, color);
        UIManager.SetLabelColor(m_LonelyStoneCur, color);
        UIManager.SetLabelColor(m_LonelyStoneAttr1, color);
        UIManager.SetLabelColor(m_LonelyStoneCur1, color);
        m_TitleName.text = StrDictionary.GetClientDictionaryString(1662433);

        if (tabData == null && tabNextData != null)
        {
            //未激活
            m_TitleName.text = StrDictionary.GetClientDictionaryString(1662431);
            m_DiamondItemsTitle.text = StrDictionary.GetClientDictionaryString(1662443);
            // A second attribute id is used only when the list holds more than one id and that id
            // is non-negative. Otherwise attr1 is -1 and AttrAdd is passed as the value, which
            // SetSelectedStoneLonlyAttr shows as a percentage.
            if (tabNextData.AttrIDList.Count > 1 && tabNextData.AttrIDList[1] >= 0)
            {
                SetSelectedStoneLonlyAttr(canSetStone, tabNextData.AttrIDList[0], tabNextData.AttrValueList[0], -1,
                    tabNextData.AttrIDList[1], tabNextData.AttrValueList[1], -1);
            }
            else
            {
                SetSelectedStoneLonlyAttr(canSetStone, tabNextData.AttrIDList[0], tabNextData.AttrValueList[0], -1,
                    -1, tabNextData.AttrAdd, -1);
            }
        }
        else if (tabData != null && tabNextData == null)
        {
            //已满级
            m_DiamondItemsTitle.text = StrDictionary.GetClientDictionaryString(1662444);
            if (tabData.AttrIDList.Count > 1 && tabData.AttrIDList[1] >= 0)
            {
                SetSelectedStoneLonlyAttr(canSetStone, tabData.AttrIDList[0], tabData.AttrValueList[0], -1,
                    tabData.AttrIDList[1], tabData.AttrValueList[1], -1);
            }
            else
            {
                SetSelectedStoneLonlyAttr(canSetStone, tabData.AttrIDList[0], tabData.AttrValueList[0], -1,
                    -1, tabData.AttrAdd, -1);
            }
        }
        else if (tabData != null && tabNextData != null)
        {
            //可升级
            m_TitleName.text = StrDictionary.GetClientDictionaryString(1662432);
            m_DiamondItemsTitle.text = StrDictionary.GetClientDictionaryString(1662444);
            // The two-attribute form needs a valid second id in both the current and the next row.
            // If either lacks one, the AttrAdd percentage form is used for both levels.
            if (tabData.AttrIDList.Count > 1 && tabData.AttrIDList[1] >= 0 && tabNextData.AttrIDList.Count > 1 && tabNextData.AttrIDList[1] >= 0)
            {
                SetSelectedStoneLonlyAttr(canSetStone, tabData.AttrIDList[0], tabData.AttrValueList[0], tabNextData.AttrValueList[0],
                    tabData.AttrIDList[1], tabData.AttrValueList[1], tabNextData.AttrValueList[1]);
            }
            else
            {
                SetSelectedStoneLonlyAttr(canSetStone, tabData.AttrIDList[0], tabData.AttrValueList[0], tabNextData.AttrValueList[0],
                    -1, tabData.AttrAdd, tabNextData.AttrAdd);
            }
        }
    }

    /// <summary>
    /// Fills the two attribute rows of the single-stone view. An increase label is shown only when
    /// its next value is 0 or more and unlocked is true, and it shows next minus current. Example:
    /// cur0 100 and next0 150 give "+" followed by the text for 50. The second row appears only
    /// when cur1 is above 0. With attr1 as a property id it uses that property's name and
    /// formatting; with attr1 -1 it uses a fixed name and a percentage.
    /// </summary>
    private void SetSelectedStoneLonlyAttr(bool unlocked, int attr0, int cur0, int next0 = -1, int attr1 = -1, int cur1 = -1, int next1 = -1)
    {
        string attrStr = StrDictionary.GetClientDictionaryString(attr0);
        // A name exactly two characters long gets a fixed markup fragment inserted between its
        // characters; any other name only gets the colon appended.
        if (attrStr.Length == 2)
        {
            attrStr = attrStr[0] + "[00000000]哈哈[-]" + attrStr[1] + "：";
        }
        else
        {
            attrStr = attrStr + "：";
        }
        m_LonelyStoneAttr.text = attrStr;
        m_LonelyStoneCur.text = UIManager.GetAttrValueTxt((int)cur0, (Shark.EPropertyType)attr0);
        if (next0 >= 0 && unlocked)
        {
            m_LonelyStoneNext.gameObject.SetActive(true);
            m_LonelyStoneNext.text = "+" + UIManager.GetAttrValueTxt((int)(next0 - cur0), (Shark.EPropertyType)attr0);
        }
        else
        {
            m_LonelyStoneNext.gameObject.SetActive(false);
        }

        if (cur1 > 0)
        {
            m_LonelyStoneAttr1.gameObject.SetActive(true);
            m_LonelyStoneCur1.gameObject.SetActive(true);
            if (attr1 >= 0)
            {
                attrStr = StrDictionary.GetClientDictionaryString(attr1);
                if (attrStr.Length == 2)
                {
                    attrStr = attrStr[0] + "[00000000]哈哈[-]" + attrStr[1] + "：";
                }
                else
                {
                    attrStr = attrStr + "：";
                }
                m_LonelyStoneAttr1.text = attrStr;
                m_LonelyStoneCur1.text = UIManager.GetAttrValueTxt((int)cur1, (Shark.EPropertyType)attr1);

                if (next1 >= 0 && unlocked)
                {
                    m_LonelyStoneNext1.gameObject.SetActive(true);
                    m_LonelyStoneNext1.text = "+" + UIManager.GetAttrValueTxt((int)(next1 - cur1), (Shark.EPropertyType)attr1);
                }
                else
                {
                    m_LonelyStoneNext1.gameObject.SetActive(false);
                }
            }
            else
            {
                m_LonelyStoneAttr1.text = StrDictionary.GetClientDictionaryString(2070001) + "：";
                // cur1 is in hundredths of a percent: it is divided by 100, formatted with two
                // decimals, and stripped of trailing zeros and then the dot. Example: 150 gives
                // "1.50", then "1.5", then "1.5%"; 200 gives "2.00", then "2", then "2%". With
                // next1 250 and cur1 150 the increase label reads "+1%".
                m_LonelyStoneCur1.text = ((float)cur1 / 100).ToString("f2").TrimEnd('0').TrimEnd('.') + "%";

                if (next1 >= 0 && unlocked)
                {
                    m_LonelyStoneNext1.gameObject.SetActive(true);
                    m_LonelyStoneNext1.text = "+" + ((float)(next1 - cur1) / 100).ToString("f2").TrimEnd('0').TrimEnd('.') + "%";
                }
                else
                {
                    m_LonelyStoneNext1.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            m_LonelyStoneAttr1.gameObject.SetActive(false);
            m_LonelyStoneCur1.gameObject.SetActive(false);
            m_LonelyStoneNext1.gameObject.SetActive(false);
        }
        // Both tweens are disabled while the second arrow is moved to the first's position, then
        // enabled again so they start from the same place.
        m_Arrow1.enabled = false;
        m_Arrow2.enabled = false;

        m_LastArrowPos = m_Arrow1.transform.localPosition;
        m_Arrow2.transform.localPosition = m_LastArrowPos;

        m_Arrow1.enabled = true;
        m_Arrow2.enabled = true;
    }

    /// <summary>
    /// GetSuitedTab returns three values for the stone's component and hole: the current suit row,
    /// its level lv, and the next suit row. When hold is null all three stay empty, which leads to
    /// the no-effect panel and hides the current-suit view.
    /// </summary>
    private void UpdateLonelySuitEffect(EquipSetStone hold)
    {
        Tab_EquipSetStoneGroupAttr suitTabData = null;
        int lv = 0;
        Tab_EquipSetStoneGroupAttr nextTabData = null;
        if (hold != null)
        {
            //目前已经激活等级
            var tmpData = GameManager.gameManager.EquipSetStoneManager.GetSuitedTab(hold.EquipComponent, hold.HoleIndex);
            suitTabData = tmpData.Item1;
            lv = tmpData.Item2;
            nextTabData = tmpData.Item3;
        }
        //当前区域是否开启
        bool canSetStone = GameManager.gameManager.EquipSetStoneManager.CheckCanSetStone(-1);
        if (suitTabData != null || nextTabData != null)
        {
            //已激活
            m_NoEffectPanel.SetActive(false);
            m_CurSuitPanel.SetActive(true);
            // hold is non-null in this branch, because both rows stay null when hold is null. The
            // next-suit preview is hidden, and CacheTipMessage cleared, when the next row is not
            // exactly one level above lv or when CheckCanActiveGroupAttr refuses the group.
            // Example: with lv 2, a next row at level 4 is not previewed.
            if ((nextTabData != null && nextTabData.Level != lv + 1) || !GameManager.gameManager.EquipSetStoneManager.CheckCanActiveGroupAttr(hold.EquipComponent, hold.HoleIndex))
            {
                //不显示下级套装属性
                m_LonolySuitStoneTitle.text = "";

                m_LonelySuitPanel.SetActive(false);
                GameManager.gameManager.EquipSetStoneManager.CacheTipMessage = string.Empty;
            }
            else if (nextTabData != null)
            {
                m_LonelySuitPanel.SetActive(true);
                m_LonolySuitStoneTitle.text = StrDictionary.GetClientDictionaryString(2070009);
                UpdateActiveSuitEffect(nextTabData, true, !canSetStone);
            }
            else
            {
                m_LonelySuitPanel.SetActive(false);
                m_LonolySuitStoneTitle.text = "";
            }
            // The current-suit list is drawn whenever any suit row exists, including when the next
            // preview is hidden. canSetStone is passed as its unlocked flag.
            UpdateCurSuitEffect(hold, canSetStone);
        }
        else
        {
            //未激活
            m_NoEffectPanel.SetActive(true);
            m_CurSuitPanel.SetActive(false);

            m_LonelySuitPanel.SetActive(false);
            UpdateCurSuitEffect(null, true);
        }
    }

    /// <summary>
    /// A locked slot gets no color prefix, so the labels use their default color. CacheTipMessage
    /// is set to the group name plus one of two dictionary strings chosen by next. The child labels
    /// under m_LonelySuitEffectRoot are filled in order with name, "+" and value for each
    /// attribute, so that root needs at least as many labels as the row has attributes. Any extra
    /// labels keep their earlier text. The child sprites are shown only for an unlocked next-level
    /// preview.
    /// </summary>
    private void UpdateActiveSuitEffect(Tab_EquipSetStoneGroupAttr tabData, bool next, bool locked)
    {
        m_LonelySuitPanel.SetActive(true);
        string color = locked ? "" : ColorManager.EquipSetStoneColor[tabData.Quality];
        GameManager.gameManager.EquipSetStoneManager.CacheTipMessage = EquipSetStoneManager.GetNameOfGroup(tabData.StoneType, tabData.EquipType) + StrDictionary.GetClientDictionaryString(next ? 1662437 : 1662435);
        m_LonolySuitTitle.text = color + StrDictionary.GetClientDictionaryString(1662430, tabData.Level);

        UILabel[] tmpList = m_LonelySuitEffectRoot.GetComponentsInChildren<UILabel>();
        UISprite[] spriteList = m_LonelySuitEffectRoot.GetComponentsInChildren<UISprite>();

        for (int i = 0; i < spriteList.Length; i++)
        {
            spriteList[i].gameObject.SetActive(next && !locked);
        }

        for (int i = 0; i < tabData.AttrIDList.Count; ++i)
        {
            tmpList[i].text = color + StrDictionary.GetClientDictionaryString(tabData.AttrIDList[i]) + "+" + UIManager.GetAttrValueTxt(tabData.AttrValueList[i], (Shark.EPropertyType)tabData.AttrIDList[i]);
        }
    }

    /// <summary>
    /// With a stone it shows the effect item, initializes it, and resets the scroll view to its
    /// start so the refreshed list begins at the top. Null hides the effect item.
    /// </summary>
    private void UpdateCurSuitEffect(EquipSetStone nStone, bool haveUnlocked)
    {
        if (m_StoneEffectItem != null)
        {
            if (nStone != null)
            {
                m_StoneEffectItem.gameObject.SetActive(true);
                m_StoneEffectItem.InitStoneEffect(nStone, haveUnlocked);
                m_CurScrollView.ResetPosition();
            }
            else
            {
                m_StoneEffectItem.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Builds the resource path "WSUIeffect/" + name and creates the effect under go in the
    /// EFFECT_UP_WS group, so RemoveByGroupName on that group clears it. time is passed through
    /// unchanged.
    /// </summary>
    private void DoUpEffect(GameObject go, string name, int time = 2000)
    {
        StringBuilder sb = new StringBuilder();
        sb.Remove(0, sb.Length);
        sb.Append("WSUIeffect/").Append(name);

        EffectManager.Instance.CreateEffect(sb.ToString(), go, 0, EFFECT_UP_WS, time);
    }

    /// <summary>
    /// Effects are removed while the group name is still set, and only then is it cleared. In this
    /// class it is called only from OnDestroy.
    /// </summary>
    private void ResetVar()
    {
        EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS);
        EFFECT_UP_WS = null;
    }

    //---------------------点击事件----------------------------

    //激活按钮点击
    private void ActiveBtnOnClcik()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Sound.EEffect_UI_Btn01, 1.0f);
        bool aFlag = false;
        for(int i = 0; i < m_HoleList.transform.childCount;++i)
        {
            var hole = CheckAndAddComp<HoleItem>(m_HoleList.transform.GetChild(i).gameObject);
            if (hole.IsSelect)
            {
                aFlag = hole.IsSelect;
                break;
            }
        }
        if (!aFlag)
        {
            MessageTipManager.ShowTips(4401);
            return;
        }

        //当前插槽是否开启
        if (!GameManager.gameManager.EquipSetStoneManager.CheckCanSetStone(-1))
        {
            MessageTipManager.ShowTips(2003181,GameManager.gameManager.EquipSetStoneManager.CacheSelectHoleIndex);
            return;
        }
        if (nCurCount < nNeedCount)
        {
            MessageTipManager.ShowTips(1662440, Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(curId).Name);//你的{0}不足
            return;
        }
        if (nSpecialCurCount < nSpecialNeedCount)
        {
            MessageTipManager.ShowTips(1662440, Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(specialId).Name);//你的{0}不足
            return;
        }
        GameManager.gameManager.EquipSetStoneManager.OnInsertHole();
    }

    //升级按钮点击
    private void LevelUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Sound.EEffect_UI_Btn01, 1.0f);

        if (nCurCount < nNeedCount)
        {
            MessageTipManager.ShowTips(1662440, Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(curId).Name);//你的{0}不足
            return;
        }
        if (nSpecialCurCount < nSpecialNeedCount)
        {
            MessageTipManager.ShowTips(1662440, Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(specialId).Name);//你的{0}不足
            return;
        }
        GameManager.gameManager.EquipSetStoneManager.LevelUp();
    }

    //套装所有魂魄按钮点击
    private void LookAllBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Sound.EEffect_UI_Btn04, 1.0f);
        //显示所有魂魄功能
        if (GetEquipStoneList())
        {
            UIManager.ShowUI(UIInfo.TipStoneEffect);
        }
        else
        {
            MessageTipManager.ShowTips(1662441);
        }
    }

    /// <summary>
    /// Returns true as soon as some stone list in the manager's dictionary matches an equipped item
    /// by the component of its first entry, and CheckCanSetStone allows one of that list's holes on
    /// that item. Null or empty lists, and entries that are null or not equipment, are skipped.
    /// After the first equipped item with a matching component, the search moves on to the next
    /// list.
    /// </summary>
    private bool GetEquipStoneList()
    {
        var stoneDict = GameManager.gameManager.EquipSetStoneManager.GetStoneDict();
        var equipList = GetOnEquipList();
        
        foreach (var item in stoneDict.Values)
        {
            if (item == null || item.Count < 1)
            {
                continue;
            }
            for(int i = 0;i < equipList.Count;i++)
            {
                if (equipList[i] == null || !equipList[i].IsEquipMent())
                {
                    continue;
                }
                else
                {
                    if (equipList[i].GetEquipAttrTab.Component == item[0].EquipComponent)
                    {
                        for(int j = 0;j < item.Count;j++)
                        {
                            if (EquipSetStoneManager.CheckCanSetStone(equipList[i], item[j].HoleIndex))
                            {
                                return true;
                            }
                        }
                        break;
                    }
                }
            }
        }
        return false;
    }
}
