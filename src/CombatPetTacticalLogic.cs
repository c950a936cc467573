/*
 * Drives a two-sided panel for a formation of war pets, reading all state from the player's
 * WarPetData and table rows keyed by formation level. InitBing binds every UI reference from the
 * attribute list first, and then UpdateLeftPanel and UpdateRightAttrPanel fill the panels.
 * UpdateLeftPanel shows the five slots and their states; UpdateRightAttrPanel shows the level,
 * experience bar, star row, tier label and next-level attributes. Button handlers only check item
 * counts and send network packets; the panels change when the two registered events call the
 * update methods again with their bool as isUpdate, which plays effects by comparing against
 * LastLevel and EffectLastLevel. Auto level-up is the IsAutoAddExp flag, which Update reads on
 * each call.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;

public partial class CombatPetTacticalLogic : ComponentBase
{
    /// <summary>
    /// Set when slot 1 is seen locked during a refresh that is not an update, so that a later
    /// refresh finding slot 1 open but empty shows a one-time tip and clears it again.
    /// </summary>
    private bool isUnLockItem = false;
    /// <summary>
    /// Slot index picked in AddBtnClick or OfftnClick; GoInBattleItemClick sends it as
    /// packet.Index.
    /// </summary>
    private int CurSelectIndex = 0;
    //战阵BUFF特效列表
    private Transform[] AttrEffectParentArr = new Transform[4];
    /// <summary>
    /// One clone of m_EffectPrefab under each of the first four children of m_EffectRoot; they are
    /// restarted by being switched off and on when the level rises.
    /// </summary>
    private GameObject[] AttrEffectArr = new GameObject[4];

    //升级消耗物品的格子位
    private int m_ItemBitNum = 0;
    //当前等阶列表
    private UILabel[] m_AttrValueList = new UILabel[4];
    //下级等阶列表
    private UILabel[] m_NextAttrValueList = new UILabel[4];
    //下阶列表显示标志
    private GameObject[] m_NextAttrObjList = new GameObject[4];
    //上次战阵等级
    private int EffectLastLevel = 0;
    //上次战阵等级
    private int LastLevel = 0;
    //是否进行了自动升级
    private bool IsAutoAddExp = false;

    //左侧开阵列表
    private List<TacticalItem> m_TacticalItems = new List<TacticalItem>();
    //显示解锁界面
    public static bool ShowLockItemPanel = false;
    /// <summary>
    /// 左侧战阵UI界面
    /// </summary>
    private GameObject m_LeftTweenRoot;
    //右侧战阵UI界面
    private GameObject m_RightTweenRoot;
    //战阵解锁界面可调整
    private GameObject m_UnLockPanel;
    //解锁界面物品父物体
    private GameObject m_ItemObj;
    //选中界面苍蝇界面
    private GameObject m_WarPetListPanel;
    //选中界面的预制体
    private UIGrid m_SelectGrid;
    //选中界面的UIGrid
    private Transform m_SelectGridTr;
    //预制体克隆部件
    private GameObject m_WarPetItem;
    /// <summary>
    /// Reset after the selection grid is rebuilt, so the list opens at its start.
    /// </summary>
    private UIScrollView m_SelectSc;
    //底部属性加成界面
    private GameObject m_NormalAttrPanel;
    //战阵总体属性
    private UILabel m_NormalAttrLabel;
    //战阵属性加成中心界面
    private GameObject m_TacticalCenterPanel;
    //中心战阵激活情况
    private UILabel m_CenterActiveLabel;
    //折线图点界面
    private GameObject m_StarRoot;
    //属性加成界面
    private GameObject m_AttrRoot;
    //一列方块
    private GameObject m_SquareItem;
    //战历经验进度条
    private UIProgressBar m_ExProgressBar;
    //战阵经验显示（15/15）
    private UILabel m_ExpProgressValue;
    //升级按钮
    private UIButton m_LevelUpBtn;
    //再次升级按钮
    private UIButton m_LevelUpBtn2;
    //自动升级按钮
    private UIButton m_AutoLevelUpBtn;
    //阶级显示
    private UILabel m_JieLabel;
    //阶级最大上限标志
    private GameObject m_MaxIcon;
    //不同等级特效的父物体
    private GameObject m_EffectRoot;
    //不同特效的预制体
    private GameObject m_EffectPrefab;
    //停止升级按钮
    private UIButton m_StopAutoLevelUpBtn;
    //升级红点
    private GameObject m_LevelUpRedPoint;
    //自动升级红点
    private GameObject m_AutoLevelUpRedPoint;
    //中心战阵激活特效
    private GameObject m_CenterEffect;
    //进度条特效
    private GameObject m_JinDuTiaoEffect;
    //阶级晋升红点
    private GameObject m_JinJieRedPoint;
    private GameObject m_ItemBg;
    private GameObject m_MiddleEffectRoot;
    //阶级按钮
    private UIButton m_JinJieBtn;
    //进度条特效特定
    private GameObject m_JinDuTiaoEffect2;
    // 阶级小标题
    private UILabel m_TitleLabel;
    // 条石按钮特效
    private GameObject m_TunShiBtnEffect;
    // 道具使用爆炸帧动画
    private GameObject m_ItemEffectRoot;
    // 战阵属性 切页
    private GrayUISprite m_CenterIcon;

    /// <summary>
    /// Reads the pool's current WarPetData on every access instead of holding a copy, so each
    /// refresh sees the latest server data.
    /// </summary>
    private WarPetData WarPetData
    {
        get { return GameManager.gameManager.PlayerDataPool.WarPetData; }
    }


    /// <summary>
    /// InitBing must run before OnEnable, because OnEnable uses the bound labels and slots.
    /// OnEnable is called directly here so the panels are filled right after binding.
    /// </summary>
    public override void Awake()
    {
        InitBing();
        OnEnable();
        // ShowLockItemPanel is a static request flag; the unlock popup opens only if slot 1 is
        // still locked (see ShowUnLockTacticalPanel).
        if (ShowLockItemPanel)
        {
            ShowUnLockTacticalPanel();
        }

        // Creates a frame-type update timer after the binding and the first refresh are done.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Both panels are refreshed with isUpdate false before the handlers are registered, so
    /// reopening shows current data without level-up effects.
    /// </summary>
    public override void OnEnable()
    {
        UpdateLeftPanel();
        UpdateRightAttrPanel();
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateTacticalLeftPanel, UpdateLeftPanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateTacticalRightPanel, UpdateRightAttrPanel);
        // Adds CombatPetUI to the UI cache with the value 5.
        UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetUI, 5);
    }

    /// <summary>
    /// Unregisters the same two handlers that OnEnable added, so a hidden panel gets no refresh
    /// events.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateTacticalLeftPanel, UpdateLeftPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateTacticalRightPanel, UpdateRightAttrPanel);
        // Hides the four attribute effects so they do not replay when the panel is shown again.
        for (int n = 0; n < AttrEffectArr.Length; n++)
        {
            AttrEffectArr[n].gameObject.SetActive(false);
        }

        if (m_ItemEffectRoot != null && m_ItemEffectRoot.activeSelf)
            m_ItemEffectRoot.SetActive(false);
        // Clears the static request so the unlock popup does not open on the next Awake unless
        // something sets the flag again.
        ShowLockItemPanel = false;
        // Auto level-up is stopped here, because Update would otherwise keep sending requests for
        // this panel.
        if (IsAutoAddExp)
        {
            StopAutoAddExpBtnClick();
        }

        m_JinDuTiaoEffect2.SetActive(false);
    }

    /// <summary>
    /// While auto mode is on, each call runs LevelUpBtnClick. That sends a level-up request while
    /// item 109200004 is in the backpack, and clears IsAutoAddExp once the count reaches zero,
    /// which ends the loop.
    /// </summary>
    public override void Update()
    {
        if(IsAutoAddExp)
        {
            LevelUpBtnClick();
        } 
    }

    //初始化脚本绑定组件
    private void InitBing()
    {
        // Indices into the bound lists are fixed by position. Entries 2 to 6 are the five slots,
        // added in order, so m_TacticalItems[i] matches entry i of the tactical state list.
        var bindData = GetAttrList();
        m_LeftTweenRoot = bindData.m_lstGameObj[0];
        m_RightTweenRoot = bindData.m_lstGameObj[1];
        m_TacticalItems.Add(CheckAndAddComp<TacticalItem>(bindData.m_lstGameObj[2]));
        m_TacticalItems.Add(CheckAndAddComp<TacticalItem>(bindData.m_lstGameObj[3]));
        m_TacticalItems.Add(CheckAndAddComp<TacticalItem>(bindData.m_lstGameObj[4]));
        m_TacticalItems.Add(CheckAndAddComp<TacticalItem>(bindData.m_lstGameObj[5]));
        m_TacticalItems.Add(CheckAndAddComp<TacticalItem>(bindData.m_lstGameObj[6]));
        m_UnLockPanel = bindData.m_lstGameObj[7];
        m_ItemObj = bindData.m_lstGameObj[8];
        m_WarPetListPanel = bindData.m_lstGameObj[9];
        m_SelectGrid = bindData.m_lstGameObj[10].GetComponent<UIGrid>();
        m_SelectGridTr = m_SelectGrid.transform;
        m_WarPetItem = bindData.m_lstGameObj[11];
        m_NormalAttrPanel = bindData.m_lstGameObj[12];
        m_TacticalCenterPanel = bindData.m_lstGameObj[13];
        m_StarRoot = bindData.m_lstGameObj[14];
        m_AttrRoot = bindData.m_lstGameObj[15];
        m_SquareItem = bindData.m_lstGameObj[16];
        m_ExProgressBar = bindData.m_lstGameObj[17].GetComponent<UIProgressBar>();
        m_CenterIcon= bindData.m_lstGameObj[18].GetComponent<GrayUISprite>();
        m_MaxIcon = bindData.m_lstGameObj[19];
        m_EffectRoot = bindData.m_lstGameObj[20];
        m_EffectPrefab = bindData.m_lstGameObj[21];
        m_LevelUpRedPoint = bindData.m_lstGameObj[22];
        m_AutoLevelUpRedPoint = bindData.m_lstGameObj[23];
        m_CenterEffect = bindData.m_lstGameObj[24];
        m_JinDuTiaoEffect = bindData.m_lstGameObj[25];
        m_JinJieRedPoint = bindData.m_lstGameObj[26];
        m_ItemBg= bindData.m_lstGameObj[27];
        m_MiddleEffectRoot = bindData.m_lstGameObj[28];
        m_SelectSc = bindData.m_lstGameObj[29].GetComponent<UIScrollView>();
        m_TunShiBtnEffect = bindData.m_lstGameObj[30];
        m_ItemEffectRoot = bindData.m_lstGameObj[31];
        m_JinDuTiaoEffect2 = bindData.m_lstGameObj[32];

        // m_EffectRoot must have at least four children, one parent for each effect clone.
        Transform tr = m_EffectRoot.transform;
        for (int n = 0; n < AttrEffectParentArr.Length; n++)
        {
            AttrEffectParentArr[n] = tr.GetChild(n);
            AttrEffectArr[n] = GameObject.Instantiate(m_EffectPrefab, AttrEffectParentArr[n]);
            AttrEffectArr[n].SetActive(false);
        }
        
        // There is one row per child of m_AttrRoot, and the arrays hold four, so more than four
        // children would overflow them. Child 0 of a row holds the current value and child 1 holds
        // the next-level value.
        Transform trs = m_AttrRoot.transform;
        for(int i = 0;i<trs.childCount;i++)
        {
            Transform child = trs.GetChild(i);
            m_AttrValueList[i] = child.GetChild(0).GetComponent<UILabel>();
            m_NextAttrValueList[i]= child.GetChild(1).GetComponent<UILabel>();
            m_NextAttrObjList[i] = child.GetChild(1).gameObject;
        }

        // Label indices are positional, in the same way as the GameObject indices.
        m_NormalAttrLabel = bindData.m_lstLabel[0];
        m_CenterActiveLabel = bindData.m_lstLabel[1];
        m_ExpProgressValue = bindData.m_lstLabel[2];
        m_JieLabel = bindData.m_lstLabel[3];
        m_TitleLabel = bindData.m_lstLabel[4];
        //布阵关闭解锁弹窗
        bindData.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUnLockPanel));
        //布阵解锁
        bindData.m_lstUIButton[1].onClick.Add(new EventDelegate(ActiveTacticalBtnClick));
        //阵灵属性加成按钮
        bindData.m_lstUIButton[2].onClick.Add(new EventDelegate(ZhenLingBtnClick));
        //选中面板关闭
        bindData.m_lstUIButton[3].onClick.Add(new EventDelegate(CloseSelectWarPetPanel));
        //战阵属性关闭
        bindData.m_lstUIButton[4].onClick.Add(new EventDelegate(CloseAttrPanel));
        //战阵属性加成
        bindData.m_lstUIButton[5].onClick.Add(new EventDelegate(TacticalCenterClick));
        //战阵属性加成关闭
        bindData.m_lstUIButton[6].onClick.Add(new EventDelegate(CloseCenterAttrPanel));
        //经验升级按钮
        m_LevelUpBtn = bindData.m_lstUIButton[7];
        // Click handlers are added once, at binding time; the manual and auto level-up buttons
        // share the item check inside LevelUpBtnClick.
        m_LevelUpBtn.onClick.Add(new EventDelegate(LevelUpBtnClick));
        //自动升级按钮
        m_AutoLevelUpBtn = bindData.m_lstUIButton[8];
        m_AutoLevelUpBtn.onClick.Add(new EventDelegate(AutoAddExpBtnClick));
        //停止自动升级按钮
        m_StopAutoLevelUpBtn = bindData.m_lstUIButton[9];
        m_StopAutoLevelUpBtn.onClick.Add(new EventDelegate(StopAutoAddExpBtnClick));
        //经验升级按钮
        m_LevelUpBtn2 = bindData.m_lstUIButton[10];
        //阶级按钮
        m_JinJieBtn = bindData.m_lstUIButton[11];
        m_JinJieBtn.onClick.Add(new EventDelegate(JinJieBtnClick));

        //开阵动画
        UIAnimationUtil.Animation_6(m_LeftTweenRoot, -200, 0.3f);
        UIAnimationUtil.Animation_6(m_RightTweenRoot, 280, 0.3f);
        // The bit number for show type 2001 is passed to every ChangeItem call in this class that
        // displays an item.
        m_ItemBitNum = Utils.GetBitNumOfItemShowTypeList(2001);
        // Seeds LastLevel so that the first refresh with isUpdate true compares against the level
        // the panel opened with.
        LastLevel = WarPetData.GetTacticalLevel();
    }

    //初始化战阵解锁数据
    private void InitTacticalItemsNeedValue()
    {
        // Each slot shows a required value: table row 16000+i+1 Param divided by 100, plus the
        // tier n, plus 1 when all five slots hold a pet of quality 5 or higher. For example, level
        // 17 gives n = 16/8 = 2, so Param 300 becomes 3.0 + 2 = 5.0, or 6.0 with the bonus. Level
        // 0 gives n = 0, because integer division truncates -1/8 toward zero.
        int CurLevel = WarPetData.GetTacticalLevel();
        //阶数
        int n = (CurLevel - 1) / 8;
        //激活状态
        int activeCount = 0;

        //激活成功有一个加成
        if (GetGetWarPetTacticalActiveCount() == 5)
        {
            activeCount = 1;
        }

        for (int i = 0; i < m_TacticalItems.Count; i++)
        {
            //GET战阵
            Tab_ClientConfig tab_UnLock = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16000 + i + 1);
            float ini = tab_UnLock.Param / 100f;
            //基础时0  +n
            ini = ini + n;
            //单个加 +(激活)
            ini = ini + activeCount;
            m_TacticalItems[i].SetUnLockLabel(StrDictionary.GetClientDictionaryString(30008161, ini));
        }
    }

    //左侧战阵信号面板切换
    private void UpdateLeftPanel(bool isUpdate = false)
    {
        //初始化战阵界面的需求等级
        InitTacticalItemsNeedValue();

        // Each entry is one slot: -1 means locked, 0 means open with no pet, and a positive value
        // is the guid of the pet placed there.
        List<long> TestLst = WarPetData.GetWarPetTacticalStateData();
        
        
        //如果战阵解锁数量为0，只有8个解锁界面
        if (TestLst.Count == 0)
        {
            // An empty list is treated as no data yet: every slot gets SetLockState(false) and a
            // lock click that opens the unlock popup.
            for (int i = 0; i < m_TacticalItems.Count; i++)
            {
                m_TacticalItems[i].SetLockState(false);
                m_TacticalItems[i].m_LockItem.onClick.Add(new EventDelegate(LockItemClick));
            }
        }
        else
        {
            // The loop is bounded by the list count but indexes m_TacticalItems, so the list must
            // not have more than five entries.
            for (int i = 0; i < TestLst.Count; i++)
            {
                m_TacticalItems[i].SetRedPoint(false);
                //阵法不开启
                if (TestLst[i] == -1)
                {
                    m_TacticalItems[i].SetLockState(false);
                    // Among locked slots, only slot 1 gets the locked display and a lock click
                    // handler; other locked slots only get SetLockState(false).
                    if(i == 1)
                    {
                        if(!isUpdate)
                        {
                            isUnLockItem = true;
                        }

                        m_TacticalItems[i].SetLockState(true);
                        m_TacticalItems[i].m_LockItem.onClick.Add(new EventDelegate(LockItemClick));
                    }
                }
                //阵法开启未分配
                else if (TestLst[i] == 0)
                {
                    // This tip fires only after slot 1 was first seen locked, so it marks the
                    // change from locked to open.
                    if (i == 1 && isUnLockItem)
                    {
                        MessageTipManager.ShowTips(30008222);
                        isUnLockItem = false;
                    }

                    m_TacticalItems[i].SetUnLockState();
                    // The slot index is stored as the button's name, so AddBtnClick can recover it
                    // with int.TryParse. Assigning onClick replaces any earlier handler.
                    m_TacticalItems[i].m_AddBtn.name = i.ToString();
                    UIEventListener.Get(m_TacticalItems[i].m_AddBtn.gameObject).onClick = AddBtnClick;
                }
                //阵法有阵灵
                else if (TestLst[i] > 0)
                {
                    //更新战阵单元格
                    m_TacticalItems[i].SetUnitState(isUpdate);
                    UIEventListener.Get(m_TacticalItems[i].m_OffBtn.gameObject).onClick = OfftnClick;
                    // The pet row is found through its guid, which gives a table id that is then
                    // looked up in Tab_WarPetBase.
                    Tab_WarPetBase tab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(TestLst[i]));
                    m_TacticalItems[i].SetUnit(tab, TestLst[i], i);
                }
            }
        }

        //中心战阵解锁特效
        if (GetCenterLockCount() > 0)
        {
            // GetCenterLockCount is 1 when any slot holds a pet, which lights the centre icon and
            // effect; otherwise the icon is greyed.
            m_CenterEffect.SetActive(true);
            m_CenterIcon.ClearGray();
        }
        else
        {
            m_CenterIcon.SetGray();
            m_CenterEffect.SetActive(false);
        }
    }


    private void LockItemClick()
    {
        ShowUnLockPanel();
    }

    //显示战阵解锁界面
    private void ShowUnLockPanel()
    {
        // The item view shows the backpack count of item 109200006 against a need count of 2, the
        // same threshold that ActiveTacticalBtnClick checks.
        UIAnimationUtil.AddPopUIAnimation(2, m_UnLockPanel.gameObject);
        UIItemCtrl item = CheckAndAddComp<UIItemCtrl>(m_ItemObj);
        CItem citem = new CItem();
        citem.ItemId = 109200006;
        citem.ItemCount = (int)GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(109200006);
        item.SetNeedCount(2, true);
        item.ChangeItem(citem, m_ItemBitNum);
        item.SetBtnOnClickNoneBtn();
        item.m_ItemName.gameObject.SetActive(false);
    }

    //关闭战阵弹出界面
    private void CloseUnLockPanel()
    {
        m_UnLockPanel.SetActive(false);
        return;
    }

    //战阵触发按钮
    private void ActiveTacticalBtnClick()
    {
        // The activate packet carries no fields. No local state changes here; slots update only
        // when UpdateLeftPanel runs again.
        if(GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(109200006) < 2)
        {
            MessageTipManager.ShowTips(30008166);
        }
        else
        {
            CG_WarPetArrayActive packet = new CG_WarPetArrayActive();
            NetworkSystem.Instance.SendMessage(packet);
            m_UnLockPanel.SetActive(false);
        }
    }

    //添加阵灵
    private void AddBtnClick(GameObject go)
    {
        // A name that is not a number aborts the click before any UI changes.
        int index = -1;
        if (!int.TryParse(go.name, out index))
            return;

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // All pooled rows are hidden first; rows left over beyond the candidate count stay hidden.
        for(int i = 0;i < m_SelectGridTr.childCount;i++)
        {
            m_SelectGridTr.GetChild(i).gameObject.SetActive(false);
        }

        //获取阵灵
        List<long> lst = WarPetData.GetNotTacticalList();
        // Pooled lists: lst is returned right after its guids are copied, and spLst is returned
        // after the rows are filled, so neither may be used after its Recycle call.
        List<SMDWarPetData> spLst = MyListPool<SMDWarPetData>.Get();
        for (int i = 0; i < lst.Count; i++)
        {
            spLst.Add(WarPetData.GetWarPetUnitByGuid(lst[i]));
        }
        WarPetData.RecycleTacticallLst(lst);

        // Sorted with CompareUnlockUnit, so the strongest candidates appear first.
        if (spLst.Count > 0)
            spLst.Sort((x, y) => CompareUnlockUnit(x, y));
        //新的排序Grid list
        int CountLst = 0;
        for (int i = 0; i < spLst.Count; i++)
        {
            GameObject Obj = null;
            
            // Existing grid children are reused in order, and new rows are cloned from
            // m_WarPetItem only when the candidates outnumber them.
            if (CountLst < m_SelectGridTr.childCount)
            {
                Obj = m_SelectGridTr.GetChild(CountLst).gameObject;
                Obj.SetActive(true);
            }
            else
            {
                Obj = GameObject.Instantiate(m_WarPetItem, m_SelectGridTr);
            }

            if (Obj != null)
            {
                Obj.SetActive(true);
                ResetSelectItem(Obj, spLst[i].Guid);
            }

            CountLst++;
        }
        MyListPool<SMDWarPetData>.Recycle(spLst);

        // With no candidates a tip is shown instead, and the list panel stays closed.
        if(CountLst == 0)
        {
            MessageTipManager.ShowTips(30008217);
        }
        else
        {
            m_WarPetListPanel.gameObject.SetActive(true);
            // Reparenting to the clicked slot's parent places the list beside that slot; slot 0
            // gets a position 200 units lower than the other slots.
            m_WarPetListPanel.transform.parent = go.transform.parent;
            if (index == 0)
            {
                m_WarPetListPanel.transform.localPosition = new Vector3(150, -200, 0);
            }
            else
            {
                m_WarPetListPanel.transform.localPosition = new Vector3(150, 0, 0);
            }
            // The grid is repositioned after the rows are activated, because hidden rows are not
            // laid out.
            m_SelectGrid.Reposition();
            m_SelectSc.ResetPosition();
            CurSelectIndex = index;
        }
    }

    //新战力比较规则
    public int CompareUnlockUnit(SMDWarPetData x, SMDWarPetData y)
    {
        // Sorts in descending order: higher pet level first, then higher quality, then higher
        // table ID. For example, levels 5 and 3 give 3 - 5 = -2, so the level-5 pet comes first. A
        // tie on all three returns 0.
        Tab_WarPetBase WarPetTableX = DataInstance<Tab_WarPetBase>.Instance.GetDataById(x.TabId);
        Tab_WarPetBase WarPetTableY = DataInstance<Tab_WarPetBase>.Instance.GetDataById(y.TabId);

        int AddX = WarPetData.GetWarPetLevelByGuid(x.Guid);
        int AddY = WarPetData.GetWarPetLevelByGuid(y.Guid);

        if (AddX != AddY)
            return AddY - AddX;
        else if (WarPetTableX.Quality != WarPetTableY.Quality)
            return WarPetTableY.Quality - WarPetTableX.Quality;
        else
            return (WarPetTableY.ID - WarPetTableX.ID);
    }

    //重置阵灵列表item
    private void ResetSelectItem(GameObject item, long id)
    {
        // Row parts are found by child name, and any part that is missing is skipped.
        SMDWarPetData checkdata = WarPetData.GetWarPetUnitByGuid(id);
        //策划要求  阵法前端不判读也不显示激活状态
        Tab_WarPetBase warpet_tab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(checkdata.TabId);

        Transform root = item.transform;
        Transform tmp = root.Find("NameLabel");
        if (tmp != null)
        {
            UIManager.SetLabel(tmp.GetComponent<UILabel>(), warpet_tab.Name);
            UIManager.SetLabelColorByQuality(tmp.GetComponent<UILabel>(), warpet_tab.Quality);
        }

        tmp = root.Find("Name");
        if (tmp != null)
        {
            UIManager.SetSprite(tmp.GetComponent<UISprite>(), warpet_tab.ItemIcon);
        }

        tmp = root.Find("Boader");
        if (tmp != null)
        {
            tmp.gameObject.SetActive(true);
            string s = Utils.GetItemQualityContent(warpet_tab.Quality);
            UIManager.SetSprite(tmp.GetComponent<UISprite>(), s);
        }

        tmp = root.Find("Level");
        if (tmp != null)
        {
            // The child named "Level" shows the combat value from GetCombatValue, not the pet's
            // level.
            UIManager.SetLabel(tmp.GetComponent<UILabel>(), GetCombatValue(id).ToString());
        }

        // The guid is stored in the row's name, so GoInBattleItemClick can parse it back.
        item.name = id.ToString();
        UIEventListener.Get(item).onClick = GoInBattleItemClick;
    }

    //上阵
    private void GoInBattleItemClick(GameObject item)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The guid is parsed from the row name that ResetSelectItem wrote.
        long guid = -1;
        if (!long.TryParse(item.name, out guid))
            return;

        // Sends a request with Type 1 for slot CurSelectIndex, then closes the list without
        // waiting for the reply.
        CG_WarPetArrayGoDown_Ask packet = new CG_WarPetArrayGoDown_Ask();
        packet.Index = CurSelectIndex;
        packet.WarPetGuid = guid;
        packet.Type = 1;
        NetworkSystem.Instance.SendMessage(packet);

        CloseSelectWarPetPanel();
    }

    //获取阵灵战力
    private long GetCombatValue(long CurId)
    {
        // Returns 0 when the base row or the level row is missing.
        Tab_WarPetBase WarPetBaseConfig = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(CurId));
        if (WarPetBaseConfig == null)
            return 0;

        int level = WarPetData.GetWarPetLevelByGuid(CurId);
        // A level of 0 or below is read as 1. The level row id is tabId*1000 + level, so tab 12 at
        // level 5 gives row 12005.
        if (level <= 0) level = 1;

        //阵灵等级
        Tab_WarPetLevelUp WarPetLevelConfig = DataInstance<Tab_WarPetLevelUp>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(CurId) * 1000 + level);
        if (WarPetLevelConfig == null)
            return 0;

        //阵灵战力
        float combatValue = 0.0f;
        for (int i = 0; i < WarPetLevelConfig.AttrValList.Count; i++)
        {
            // Attribute values of -1 are skipped. Every other value adds value × Ratio from
            // Tab_AttrPowerBase, and a missing power row adds nothing.
            if (WarPetLevelConfig.AttrValList[i] != -1)
            {
                Tab_AttrPowerBase _TabData = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(WarPetLevelConfig.AttrIdList[i]);
                if (_TabData != null)
                    combatValue += WarPetLevelConfig.AttrValList[i] * _TabData.Ratio;
            }
        }

        //属性计算-升星
        Tab_WarPetRandomStar star = DataInstance<Tab_WarPetRandomStar>.Instance.GetDataById(1);
        // The star bonus comes from row 1: the multiplier whose StarList entry equals the star
        // count, in ten-thousandths. For example, 1500 gives 0.15, so a base of 2000 becomes 2300.
        // If no entry matches, the bonus is 0.
        int CurStarCount = WarPetData.GetWarPetStarCountByGuid(CurId);
        float attrValue = 0;
        if (CurStarCount > 0)
        {
            //从1开始
            for (int i = 0; i < star.StarList.Count; i++)
            {
                if (star.StarList[i] == CurStarCount)
                {
                    attrValue = star.AttributeMultiplierList[i] / 10000.0f;
                }
            }
            //加上星级增加的属性
            float addValue = combatValue * attrValue;
            combatValue += addValue;
        }

        //装备属性
        SMDWarPetData UnitData = WarPetData.GetWarPetUnitByGuid(CurId);
        // Equipment combat is added after the star bonus, so the star multiplier does not scale
        // it.
        if(UnitData != null)
        {
            for (int i = 0; i < UnitData.EquipedList.Count; i++)
            {
                combatValue += WarPetData.GetEquipCombat(UnitData.EquipedList[i]);
            }
        }

        // The cast truncates the fractional part toward zero.
        return (long)combatValue;
    }

    //当前阵灵激活状态
    private int GetGetWarPetTacticalActiveCount()
    {
        // Counts the slots holding a pet of quality 5 or higher; the result ranges from 0 to the
        // slot count.
        int activeCount = 0;
        //战阵解锁数
        List<long> openAry = WarPetData.GetWarPetTacticalStateData();

        for (int i = 0; i < openAry.Count; i++)
        {
            if (openAry[i] > 0)
            {
                Tab_WarPetBase WarPetBaseConfig = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(openAry[i]));
                if (WarPetBaseConfig.Quality >= 5)
                {
                    activeCount++;
                }
            }
        }

        return activeCount;
    }

    //战阵激活后左侧气泡提示
    private void ZhenLingBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_NormalAttrPanel.SetActive(true);
        //战阵激活数量
        int activeCount = GetGetWarPetTacticalActiveCount();

        GameObject AttrOne = m_NormalAttrPanel.transform.Find("pivot/Attr").gameObject;
        Transform tr = AttrOne.transform;

        // Child i of pivot/Attr shows the first passive skill of effect row i+1. Rows below the
        // active count get the bright NGUI color tag and the rest get grey; for example, a count
        // of 3 brightens rows 0 to 2.
        for (int i = 0; i < tr.childCount; i++)
        {
            Tab_WarPetArrayEffect lv = DataInstance<Tab_WarPetArrayEffect>.Instance.GetDataById(i + 1);
            Tab_PassiveSkillBase tab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(lv.PassiveSkillList[0]);

            string s = StrDictionary.GetClientDictionaryString(30008176, i + 1) + StrDictionary.GetClientDictionaryString(tab.SkillDescId);

            string str = "";
            if (activeCount > i)
            {
                str = ("[DCE3EC]" + s);
            }
            else
            {
                str = ("[818181]" + s);
            }

            UIManager.SetLabel(tr.GetChild(i).GetComponent<UILabel>(), str);
        }

        // Shows the active count out of a fixed 5.
        UIManager.SetLabel(m_NormalAttrLabel, StrDictionary.GetClientDictionaryString(30008174, activeCount, 5));
    }

    //关闭阵灵激活界面
    private void CloseAttrPanel()
    {
        m_NormalAttrPanel.SetActive(false);
    }
    //关闭阵灵选择界面
    private void CloseSelectWarPetPanel()
    {
        m_WarPetListPanel.SetActive(false);
    }

    //战阵下阵按钮
    private void OfftnClick(GameObject go)
    {
        // Only records the slot index; no packet is sent here.
        int index = -1;
        if (!int.TryParse(go.name, out index))
            return;

        CurSelectIndex = index;
    }

    //获取当前解锁数量
    private int GetCenterLockCount()
    {
        // Returns 1 as soon as any slot holds a pet and 0 otherwise, so callers can only test it
        // against 0.
        int count = 0;
        List<long> list = WarPetData.GetWarPetTacticalStateData();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] > 0)
            {
                return 1;
            }
        }

        return count;
    }

    private void CloseCenterAttrPanel()
    {
        m_TacticalCenterPanel.SetActive(false);
    }

    //战阵属性加成：打开中心加成界面
    private void TacticalCenterClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_TacticalCenterPanel.SetActive(true);
    }

    //当前是否有阵灵
    private void ShowUnLockTacticalPanel()
    {
        //战阵解锁数
        List<long> openAry = WarPetData.GetWarPetTacticalStateData();
        // Reads index 1 directly, so the state list must have at least two entries here.
        if (openAry[1] == -1)
        {
            ShowUnLockPanel();
        }
    }

    //更新右侧属性加成界面
    private void UpdateRightAttrPanel(bool isUpdate = false)
    {
        //直线成长属性选择
        int CurTechniqueLevel = WarPetData.GetTacticalLevel();

        // Both red points use the same query, so they are always shown or hidden together.
        m_LevelUpRedPoint.SetActive(WarPetData.CanShowTacticalLevelUpRedPoint());
        m_AutoLevelUpRedPoint.SetActive(WarPetData.CanShowTacticalLevelUpRedPoint());
        m_TunShiBtnEffect.SetActive(m_JinJieRedPoint.activeSelf);

        //等阶等级
        if (isUpdate)
        {
            // Effects play only when the level rose since the last refresh. If the row for the
            // level just left has PetExp 0, the "zfshengjie" effect plays; otherwise the
            // "zfshengji" effect plays.
            if (CurTechniqueLevel > EffectLastLevel)
            {
                Tab_WarPetArrayTechniqueLevelUp config = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(CurTechniqueLevel - 1);
                if (config != null)
                {
                    if (config.PetExp == 0)
                    {
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_ZC_zfshengjie_01", m_CenterIcon.gameObject, 0, "WS_UI_ZC_zfshengjie_01", (int)EUIMODELDEPTH.ZHENFASHENGJIE, null, false);
                    }
                    else
                    {
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_ZC_zfshengji_01", m_CenterIcon.gameObject, 0, "WS_UI_ZC_zfshengji_01", (int)EUIMODELDEPTH.ZHENFASHENGJIE, null, false);
                    }
                }
            }

            EffectLastLevel = CurTechniqueLevel;
        }
        else
        {
            // A refresh that is not an update only resynchronizes EffectLastLevel, so opening the
            // panel never plays the level effect.
            EffectLastLevel = WarPetData.GetTacticalLevel();
        }

        //战阵属性
        Tab_WarPetArrayTechniqueLevelUp lv = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(CurTechniqueLevel);
        if (lv != null)
        {
            // AttrValList must hold at least four values, one per label.
            m_AttrValueList[0].text = lv.AttrValList[0].ToString();
            m_AttrValueList[1].text = lv.AttrValList[1].ToString();
            m_AttrValueList[2].text = lv.AttrValList[2].ToString();
            m_AttrValueList[3].text = lv.AttrValList[3].ToString();
            //战阵的当前经验
            float CurrentExp = WarPetData.CurTacticalExp;
            //刷新经验条
            m_ExProgressBar.Set(CurrentExp / lv.PetExp, true);
            if (CurrentExp / lv.PetExp == 0)
            {
                m_JinDuTiaoEffect.SetActive(false);
            }
            else
            {
                m_JinDuTiaoEffect.SetActive(true);
            }

            //显示经验条数值
            System.Text.StringBuilder sb = MyStrBuilder.Get();
            // A row with PetExp 0 shows the previous level's PetExp as both numbers, for example
            // 60/60, with a full bar.
            if (lv.PetExp == 0)
            {
                Tab_WarPetArrayTechniqueLevelUp config = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(CurTechniqueLevel - 1);
                m_ExProgressBar.Set(1, true);

                sb.Append(config.PetExp);
                sb.Append("/");
                sb.Append(config.PetExp);
            }
            else
            {
                sb.Append(CurrentExp);
                sb.Append("/");
                sb.Append(lv.PetExp);
            }
            string _str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(m_ExpProgressValue, _str);
        }

        //晋阶红点判断
        m_JinJieRedPoint.SetActive(false);
        m_TunShiBtnEffect.SetActive(m_JinJieRedPoint.activeSelf);
        CItem item = new CItem();
        UIItemCtrl iteminfo = CheckAndAddComp<UIItemCtrl>(m_SquareItem);

        // A missing row, or UnLockItem -1, means normal experience mode. Item 109200004 is shown,
        // with a red count and the add sprite when none is owned. The buttons are left alone while
        // auto mode runs, because auto mode has already set them.
        if (lv == null || lv.UnLockItem == -1)
        {
            m_JinJieBtn.gameObject.SetActive(false);

            //非晋阶按钮刷新
            if (!IsAutoAddExp)
            {
                m_AutoLevelUpBtn.gameObject.SetActive(true);
                m_LevelUpBtn.gameObject.SetActive(true);
            }

            item.ItemId = 109200004;
            int combat = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(109200004);
            item.ItemCount = combat;
            string s = string.Empty;
            if (combat == 0)
            {
                iteminfo.m_AddSprite.SetActive(true);
                s = "[F93F4C]";
            }
            else
            {
                iteminfo.m_AddSprite.SetActive(false);
                s = "[FBFFFF]";
            }
            s += combat;
            iteminfo.ChangeItem(item, m_ItemBitNum);
            iteminfo.SetBtnOnClickNoneBtn();
            iteminfo.SetCountLabel(s);
            iteminfo.m_AddSprite.SetActive(combat == 0);

            UIManager.SetLabel(m_TitleLabel, StrDictionary.GetClientDictionaryString(30008164));
        }
        else
        {
            // Tier mode stops auto level-up and hides all four experience buttons, leaving only
            // the tier button and the required item with its need count.
            IsAutoAddExp = false;
            //阶级按钮
            m_JinJieBtn.gameObject.SetActive(true);
            m_AutoLevelUpBtn.gameObject.SetActive(false);
            m_LevelUpBtn.gameObject.SetActive(false);
            m_LevelUpBtn2.gameObject.SetActive(false);
            m_StopAutoLevelUpBtn.gameObject.SetActive(false);
            item.ItemId = lv.UnLockItem;
            item.ItemCount = (int)GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(lv.UnLockItem);
            iteminfo.SetNeedCount(lv.UnLockItemNum, true);
            iteminfo.ChangeItem(item, m_ItemBitNum);
            iteminfo.SetBtnOnClickNoneBtn();
            m_JinJieRedPoint.SetActive(WarPetData.CanShowTacticalJinJieRedPoint());
            m_TunShiBtnEffect.SetActive(m_JinJieRedPoint.activeSelf);
            UIManager.SetLabel(m_TitleLabel, StrDictionary.GetClientDictionaryString(30008233));
        }

        Tab_WarPetArrayTechniqueLevelUp nextConfig = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(CurTechniqueLevel + 1);
        // Next-level values are shown while a row for level+1 exists; only the first marker is
        // checked before all four are revealed.
        if (nextConfig != null)
        {
            m_NextAttrValueList[0].text = nextConfig.AttrValList[0].ToString();
            m_NextAttrValueList[1].text = nextConfig.AttrValList[1].ToString();
            m_NextAttrValueList[2].text = nextConfig.AttrValList[2].ToString();
            m_NextAttrValueList[3].text = nextConfig.AttrValList[3].ToString();

            if (!m_NextAttrObjList[0].activeSelf)
            {
                for (int i = 0; i < m_NextAttrObjList.Length; i++)
                {
                    m_NextAttrObjList[i].gameObject.SetActive(true);
                }
            }
        }
        else
        {
            //已满级
            for (int i = 0; i < m_NextAttrObjList.Length; i++)
            {
                m_NextAttrObjList[i].gameObject.SetActive(false);
            }
            m_ItemBg.SetActive(false);
            m_MaxIcon.SetActive(true);

            m_LevelUpBtn.gameObject.SetActive(false);
            m_LevelUpBtn2.gameObject.SetActive(false);
            m_AutoLevelUpBtn.gameObject.SetActive(false);
            m_StopAutoLevelUpBtn.gameObject.SetActive(false);
            m_SquareItem.gameObject.SetActive(false);
            m_JinJieBtn.gameObject.SetActive(false);
            m_ExProgressBar.transform.parent.gameObject.SetActive(false);
        }

        //战阵星星数
        SetTacticalStar();
        //显示特效
        if (isUpdate)
        {
            // Switching off and then on restarts the item burst effect even if it is still active.
            m_ItemEffectRoot.SetActive(false);
            m_ItemEffectRoot.SetActive(true);

            // LastLevel is set in LevelUpBtnClick just before the request is sent, so this
            // compares against the level before that request.
            if (CurTechniqueLevel > LastLevel)
            {
                m_JinDuTiaoEffect2.SetActive(false);
                m_JinDuTiaoEffect2.SetActive(true);
                for (int i = 0; i < AttrEffectArr.Length; i++)
                {
                    AttrEffectArr[i].gameObject.SetActive(false);
                    AttrEffectArr[i].gameObject.SetActive(true);
                }
            }
        }
    }

    private void LevelUpBtnClick()
    {
        // With none of the item left, this shows a tip, ends auto mode and restores the manual
        // buttons, which also ends the Update loop.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(109200004) == 0)
        {
            MessageTipManager.ShowTips(30008177);
            //道具不足 就关闭自动升级
            IsAutoAddExp = false;
            m_LevelUpBtn.gameObject.SetActive(true);
            m_AutoLevelUpBtn.gameObject.SetActive(true);
            m_LevelUpBtn2.gameObject.SetActive(false);
            m_StopAutoLevelUpBtn.gameObject.SetActive(false);
            return;
        }
        // LastLevel is recorded before sending, so UpdateRightAttrPanel can tell whether the reply
        // raised the level.
        LastLevel = WarPetData.GetTacticalLevel();
        CG_WarPetArrayLevelUp_Ask packet = new CG_WarPetArrayLevelUp_Ask();
        packet.IsShengJie = false;
        NetworkSystem.Instance.SendMessage(packet);
    }

    private void SetTacticalStar()
    {
        // The lit stars are level % 8, with 0 mapped to 8, so each block of eight levels fills 1
        // to 8 stars. Level 17 lights star 0 and flashes star 1. Level 16 lights all eight and
        // flashes none, because i never reaches 8. Level 0 lights none and flashes star 0.
        int n = 0;
        int CurTechniqueLevel = WarPetData.GetTacticalLevel();
        if(CurTechniqueLevel != 0)
        {
            n = (int)(CurTechniqueLevel % 8);
            //CurTechniqueLevel表格从1开始，0表示第一阶的0星级
            if(n == 0)
            {
                n = 8;
            }
        }

        Transform m_starTrans = m_StarRoot.transform;
        for(int i = 0;i<8;i++)
        {
            //底图
            Transform child = m_starTrans.GetChild(i);
            //亮的
            child.GetChild(0).gameObject.SetActive(i < n);
            //闪的
            child.GetChild(1).gameObject.SetActive(i == n);
        }

        if (n == -1)
            m_starTrans.GetChild(0).GetChild(1).gameObject.SetActive(true);

        // The tier is (level-1)/8: level 16 gives 1 and level 17 gives 2. Level 0 gives 0, because
        // integer division truncates toward zero.
        SetJieState((int)((CurTechniqueLevel - 1) / 8));
    }

    //设置阶级数
    private void SetJieState(int n)
    {
        // Maps tiers 0 to 20 to dictionary string ids. Tiers 0 to 10 use one consecutive block and
        // tiers 11 to 20 use another. Any other tier leaves ID at -1.
        int ID = -1;
        switch (n)
        {
            case 0:
                ID = 30008181;
                break;
            case 1:
                ID = 30008182;
                break;
            case 2:
                ID = 30008183;
                break;
            case 3:
                ID = 30008184;
                break;
            case 4:
                ID = 30008185;
                break;
            case 5:
                ID = 30008186;
                break;
            case 6:
                ID = 30008187;
                break;
            case 7:
                ID = 30008188;
                break;
            case 8:
                ID = 30008189;
                break;
            case 9:
                ID = 30008190;
                break;
            case 10:
                ID = 30008191;
                break;
            case 11:
                ID = 30008223;
                break;
            case 12:
                ID = 30008224;
                break;
            case 13:
                ID = 30008225;
                break;
            case 14:
                ID = 30008226;
                break;
            case 15:
                ID = 30008227;
                break;
            case 16:
                ID = 30008228;
                break;
            case 17:
                ID = 30008229;
                break;
            case 18:
                ID = 30008230;
                break;
            case 19:
                ID = 30008231;
                break;
            case 20:
                ID = 30008232;
                break;
        }
        UIManager.SetLabel(m_JieLabel, StrDictionary.GetClientDictionaryString(ID));
    }

    private void AutoAddExpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Refuses to start with none of the item. Otherwise it only sets the flag and swaps the
        // buttons, and the requests are sent from Update.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(109200004) == 0)
        {
            MessageTipManager.ShowTips(30008177);
        }
        else
        {
            IsAutoAddExp = true;
            //升级按钮刷新
            m_AutoLevelUpBtn.gameObject.SetActive(false);
            m_StopAutoLevelUpBtn.gameObject.SetActive(true);
            m_LevelUpBtn.gameObject.SetActive(false);
            m_LevelUpBtn2.gameObject.SetActive(true);
        }
    }

    private void StopAutoAddExpBtnClick()
    {
        // OnDisable also calls this, so closing the panel plays the click sound as well.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        IsAutoAddExp = false;
        //升级按钮刷新
        m_AutoLevelUpBtn.gameObject.SetActive(true);
        m_StopAutoLevelUpBtn.gameObject.SetActive(false);
        m_LevelUpBtn.gameObject.SetActive(true);
        m_LevelUpBtn2.gameObject.SetActive(false);
    }

    private void JinJieBtnClick()
    {
        // The tier button is shown only when the current level row has UnLockItem other than -1.
        // This requires UnLockItemNum of that item before sending the request with IsShengJie
        // true.
        Tab_WarPetArrayTechniqueLevelUp lv = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(WarPetData.GetTacticalLevel());
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(lv.UnLockItem) < lv.UnLockItemNum)
        {
            MessageTipManager.ShowTips(30008177);
        }
        else
        {
            CG_WarPetArrayLevelUp_Ask packet = new CG_WarPetArrayLevelUp_Ask();
            packet.IsShengJie = true;
            NetworkSystem.Instance.SendMessage(packet);
        }
    }
}
