/*
 * A screen for levelling up the equipment pieces of one selected artifact, chosen from a row of
 * tabs. Awake binds the widgets and picks a default tab. A tab click rebuilds the sorted equipment
 * list and selects an item, and selecting an item fills the attribute panel and the experience
 * bar. The level-up buttons send a request to the server, and OnLevelUpSuccess handles the reply:
 * it refreshes the panel with new targets, records the new level and sets ShowExpProgress. Update
 * then animates the bar from the old values up to the new ones, and when that animation ends, auto
 * mode sends the next request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using System.Linq;

public class GuShenLevelUpTip : ComponentBase
{
    #region 成员

    private GameObject m_GuShenTabList;                 // 神器标签切换
    private UIGrid m_Grid;                              // 装备列表
    private UIScrollView m_ScrollView;                  // 装备列表ScrollView
    private GameObject m_InfoPrefab;                    // 装备列表单元物体
    private GameObject m_NoEquipLabel;                  // 没有装备
    private GuShenItemCtrl m_ItemCtrl;                  // 装备显示
    private GameObject m_ItemEffect;                    // 装备显示特效
    private GameObject m_LevelEffect;                   // 升级特效
    private GameObject m_AttrPanel;                     // 属性面板
    private UISprite m_CostIcon;                        // 升级消耗图标
    private UILabel m_CostLabel;                        // 升级消耗
    private UILabel m_LevelCurrent;                     // 当前等级
    private UILabel m_LevelNext;                        // 下一等级
    private GameObject m_LevelArrow;                    // 等级箭头
    /// <summary>
    /// These five arrays run in parallel, one slot per attribute row; InitInspector fills slot k of
    /// each from the child named Attr k.
    /// </summary>
    private GameObject[] m_AttrList;                    // 属性列表
    private GameObject[] m_AttrArrowList;               // 属性箭头列表
    private GameObject[] m_AttrEffectList;              // 属性特效列表
    private UILabel[] m_AttrCurrentList;                // 当前属性
    private UILabel[] m_AttrNextList;                   // 下一属性
    private UILabel[] m_AttrNameList;                   // 属性名称
    private UIProgressBar m_ExpProgressBar;             // 经验进度
    private UISprite m_CurExpSprite;                    // 经验Icon
    private GameObject m_ExpEffect;                     // 经验预设
    /// <summary>
    /// Instantiated once in OnInitGuShenList under m_ProgressBarEffect; the copy is kept in
    /// m_ExpEffectObj and shown whenever the bar is above zero.
    /// </summary>
    private UnityEngine.GameObject m_ExpEffectPrefab;   // 经验预设
    private UnityEngine.Transform m_ProgressBarEffect;  // 经验进度特效
    private UIGrid m_ItemStarLevel;                     // 神器装备星级
    private UILabel m_ExpValue;                         // 经验值
    private GameObject m_RedPoint;                      // 红点
    private GameObject m_StrengthenBtn;                 // 升级按钮
    private GameObject m_UnStrengthenBtn;               // 升级不可点击按钮
    private GameObject m_AutoLevelUpStartBtn;           // 自动升级按钮
    private GameObject m_AutoLevelUpStopBtn;            // 停止自动升级按钮
    private GameObject m_BtnEffectPoint;                // 按钮特效锚点
    private UILabel m_InfoLabel;                        // 神器信息
    private UIButton m_LevelUpBtn;                      // 升级按钮
    private UIButton m_AutoLevelUpBtn;                  // 自动升级按钮

    /// <summary>
    /// Compared with tab names, sent in every level-up request and checked against each reply's
    /// GodId; OnGuShenTabClick ignores a click on the id already stored here.
    /// </summary>
    private int m_CurGuShenId;                          // 当前选择的神器
    /// <summary>
    /// Read from the global player data pool on every access; nothing is cached in this component.
    /// </summary>
    private GuShenData GuShenData
    { get { return GameManager.gameManager.PlayerDataPool.GuShenData; } }
    /// <summary>
    /// While true, the manual button stays disabled and the end of each bar animation sends another
    /// request.
    /// </summary>
    private bool bIsAuto;                               // 是否自动升级

    /// <summary>
    /// Index of the highlighted row in m_UnitList, or -1 for none; SetClickState is called on this
    /// row before another row is highlighted.
    /// </summary>
    private int m_LastIndex;                            // 上次选择的Index
    /// <summary>
    /// Row whose data the attribute panel shows; ShowAttrPanel sets it only after its bounds check
    /// passes, and OnLevelUpSuccess reuses it to redraw.
    /// </summary>
    private int CurIndex;                               // 当前选择的Index
    /// <summary>
    /// Component id of the selected item; it is sent in requests and, minus one, indexes
    /// OldLevelList and NewLevelList.
    /// </summary>
    private int CurComponent;                           // 当前选择的部件
    private SMDOldGodItemUnit CurItem;                      // 当前选择的部件数据

    /// <summary>
    /// Both lists get the same strengthen levels in GetSortedList; UpdateEffect writes reply levels
    /// into NewLevelList and ShowLevelUpEffect copies them back, so level effects play once per
    /// increase.
    /// </summary>
    List<int> OldLevelList;                             // 装备等级
    List<int> NewLevelList;
    /// <summary>
    /// Row components in the order they were added; rows are named by their list position, and
    /// OnItemClick parses that name back as an index here.
    /// </summary>
    private List<GuShenLevelUpInfo> m_UnitList;         // 信息列表
    /// <summary>
    /// Maps component id to its row object, keeping the first row seen for each id; used only to
    /// choose the default selection.
    /// </summary>
    private Dictionary<int, GameObject> m_ComponentDic; // 对应的部位
    /// <summary>
    /// The current artifact's equipment sorted by component; OnLevelUpSuccess scans it to find the
    /// row a reply belongs to.
    /// </summary>
    private List<SMDOldGodItemUnit> m_EquipList;        // 装备排序

    #region 特效

    private string m_EffectName1;                       // 提升按钮特效
    private string m_EffectName2;                       // 数值提升以及等级提升特效
    private string m_EffectName3;                       // 装备升级特效
    private string m_ExpBarEffectName;                  // 升级特效
    #endregion                                          // 特效

    /// <summary>
    /// 经验突飞猛进表现
    /// </summary>
    private int m_OldExp;                               // 旧的经验
    /// <summary>
    /// The m_Old fields hold what the bar currently shows and the m_Now fields hold the targets;
    /// UpdateExpBarEffect moves the former toward the latter.
    /// </summary>
    private int m_NowExp;                               // 新的经验
    private int m_OldNeedExp;                           // 旧的需要经验
    private int m_NeedExp;                              // 新的需要经验
    private int m_OldLevel;                             // 旧的等级
    private int m_NowLevel;                             // 新的等级
    /// <summary>
    /// Experience units per second; reset to three times the level's requirement, so a full bar
    /// fills in about a third of a second.
    /// </summary>
    private float m_Speed;                              // 进度条升级速度
    /// <summary>
    /// Set by OnLevelUpSuccess, cleared by UpdateExpData and by a tab change; Update does nothing
    /// while it is false.
    /// </summary>
    private bool ShowExpProgress = false ;              // 显示经验升级
    private GameObject m_ExpEffectObj;                  // 经验特效
    /// <summary>
    /// GetSortedList returns m_SortItemUnitList itself, with the max-level items appended, so any
    /// list it returned earlier is cleared and refilled by the next call.
    /// </summary>
    System.Collections.Generic.List<SMDOldGodItemUnit> m_MaxLevelList;  // 满级列表
    System.Collections.Generic.List<SMDOldGodItemUnit> m_SortItemUnitList; // 排序列表

    #endregion


    private UICommonTitle m_title;   // 公用标题

    #region 基础

    private void InitVariables()
    {
        // Five slots each; InitInspector relies on these arrays existing before it runs.
        m_AttrEffectList = new GameObject[5];
        m_AttrArrowList = new GameObject[5];
        m_AttrList = new GameObject[5];
        m_AttrCurrentList = new UILabel[5];
        m_AttrNextList = new UILabel[5];
        m_AttrNameList = new UILabel[5];
        
        // -1 means no row selected and no experience values loaded yet.
        m_LastIndex = -1;
        CurIndex = -1;
        CurComponent = -1;
        OldLevelList = new List<int>();
        NewLevelList = new List<int>();
        m_UnitList = new List<GuShenLevelUpInfo>();
        m_ComponentDic = new Dictionary<int, GameObject>();
        m_EquipList = new List<SMDOldGodItemUnit>();
        m_SortItemUnitList = new List<SMDOldGodItemUnit>();
        m_MaxLevelList = new List<SMDOldGodItemUnit>();

        // Effect names are loaded from the "WSUIeffect/" folder in ShowLevelUpEffect and are also
        // passed on as the effect's own name.
        m_EffectName1 = "WS_UI_jinengshengji_anniu";
        m_EffectName2 = "WS_UI_shuxingtisheng_01_small_tip";
        m_EffectName3 = "BG_UI_JieYuan_Up_01";
        m_ExpBarEffectName = "WS_UI_jindutiao_01";
   
        m_OldExp = -1;
        m_NowExp = -1;
        m_OldNeedExp = -1;
        m_NeedExp = -1;
        m_OldLevel = -1;
        m_NowLevel = -1;
        // Only the first animation after Awake uses this speed; UpdateExpData and the rollover in
        // UpdateExpBarEffect replace it.
        m_Speed = 1000f;
    }

    private void InitInspector()
    {
        // Widgets are bound by fixed positions in the attribute list's object, label, sprite and
        // button lists, so the prefab's list order must match these indices.
        AttributeList _list = GetAttrList();
        var gos = _list.m_lstGameObj;
        m_Grid = gos[0].GetComponent<UIGrid>();
        m_ItemCtrl = CheckAndAddComp<GuShenItemCtrl>(gos[1]);
        m_ItemCtrl.SetDefaultButtonClick();
        m_ItemStarLevel = gos[2].GetComponent<UIGrid>();
        m_ExpProgressBar = gos[3].GetComponent<UIProgressBar>();
        m_NoEquipLabel = gos[4];
        m_AttrPanel = gos[5];
        var sp = gos[6].transform;
        m_LevelCurrent = sp.Find("Level/CurrentValue").GetComponent<UILabel>();
        m_LevelNext = sp.Find("Level/NextValue").GetComponent<UILabel>();
        m_LevelArrow = sp.Find("Level/ArrowSp").gameObject;
        m_LevelEffect = sp.Find("Level/Effect").gameObject;
        // Attribute rows are found by name under gos[6]; slots without a matching child stay null.
        for (int i = 0; i < m_AttrList.Length; i++)
        {
            var att = sp.Find("Attr" + i.ToString());
            if (att != null)
            {
                m_AttrList[i] = att.gameObject;
                m_AttrArrowList[i] = att.Find("ArrowSp").gameObject;
                m_AttrEffectList[i] = att.Find("Effect").gameObject;
                m_AttrNameList[i] = att.Find("NameLabel").GetComponent<UILabel>();
                m_AttrCurrentList[i] = att.Find("CurrentValue").GetComponent<UILabel>();
                m_AttrNextList[i] = att.Find("NextValue").GetComponent<UILabel>();
            }
        }
        m_ScrollView = gos[7].GetComponent<UIScrollView>();
        m_InfoPrefab = gos[8];
        m_StrengthenBtn = gos[9];
        m_UnStrengthenBtn = gos[10];
        m_AutoLevelUpStartBtn = gos[11];
        m_AutoLevelUpStopBtn = gos[12];
        m_BtnEffectPoint = gos[13];
        m_RedPoint = gos[14];
        m_ItemEffect = gos[15];
        m_ExpEffect = gos[16];
        m_ExpEffectPrefab = gos[17];
        m_ProgressBarEffect = gos[18].transform;
        m_GuShenTabList = gos[19];

        m_title = CheckAndAddComp<UICommonTitle>(gos[20]);
        // Sets up the shared title bar for this system with three currency displays.
        m_title.Init(UIManager.System.GuShenUpgrade, true, false, MONEYTYPE.MONEYTYPE_HAVEYUANBAO, MONEYTYPE.MONEYTYPE_LITTLEZHENWEI, MONEYTYPE.MONEYTYPE_TICKET);

        var lbs = _list.m_lstLabel;
        m_InfoLabel = lbs[0];
        m_CostLabel = lbs[1];
        m_ExpValue = lbs[2];
        var spts = _list.m_lstSprite;
        m_CurExpSprite = spts[0];
        m_CostIcon = spts[1];
        var buttons = _list.m_lstUIButton;
        m_LevelUpBtn = buttons[0];
        m_AutoLevelUpBtn = buttons[1];
        // Button 0 sends a single request, 1 starts auto mode and 2 stops it; button 2 is not kept
        // in a field.
        buttons[0].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        buttons[1].onClick.Add(new EventDelegate(OnStartAutoLevelUpBtnClick));
        buttons[2].onClick.Add(new EventDelegate(OnStopAutoLevelUpBtnClick));
    }

    public override void Awake()
    {
        // Order matters: the arrays come first, then the bindings that fill them, then the tab
        // setup that uses the bound widgets and triggers the first selection.
        InitVariables();
        InitInspector();
        OnInitGuShenList();

        // Requests a per-frame update from the base class, which drives the experience bar
        // animation in Update.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    public override void OnEnable()
    {
        // Registered on every enable so replies are received again after the screen is shown.
        CEventManager.Instance.RegisterEvent<GC_OldGodItemLevelUp_Ret>(EEventType.Event_GuShenLevelUpSuccess, OnLevelUpSuccess);
    }
    public override void Update()
    {
        // The experience bar animation is the only per-frame work.
        UpdateExpBarEffect();
    }
    public override void OnDisable()
    {
        // Registered in OnEnable and removed in OnDisable, so replies are only handled while the
        // screen is shown.
        CEventManager.Instance.UnRegisterEvent<GC_OldGodItemLevelUp_Ret>(EEventType.Event_GuShenLevelUpSuccess, OnLevelUpSuccess);
    }
    #endregion

    #region 初始化
    private void OnInitGuShenList()
    {
        // A single effect instance is made here and is only toggled afterwards.
        m_ExpEffectObj = GameObject.Instantiate(m_ExpEffectPrefab, m_ProgressBarEffect) as GameObject;
        m_InfoLabel.text = StrDictionary.GetClientDictionaryString(26618);
        // 神器标签
        for (int i = 0; i < m_GuShenTabList.transform.childCount; i++)
        {
            Transform _iter = m_GuShenTabList.transform.GetChild(i);
            if (_iter != null)
            {
                // Only the inactive button of each tab takes clicks; the active button shows the
                // tab that is already selected.
                UIEventListener.Get(_iter.Find("InactiveBtn").gameObject).onClick = OnGuShenTabClick;
            }
        }
        UpdateGuShenTabRedPoint();
        // 神器选择
        int _defaultGuShenId = 0;
        // A preset id, for example from another screen, wins once and is then reset to -1 so later
        // openings use the default rule.
        if (GuShenData.LevelUpSelectGuShenId > -1)
        {
            _defaultGuShenId = GuShenData.LevelUpSelectGuShenId;
            GuShenData.LevelUpSelectGuShenId = -1;
        }
        else
        {
            // 默认选择第一个神器, 有红点的优先
            for(int i = 0; i < m_GuShenTabList.transform.childCount; i++)
            {
                Transform _iter = m_GuShenTabList.transform.GetChild(i);
                int _id = 0;
                // Tab names are parsed as artifact ids. The first tab sets the fallback, and the
                // first tab with a red point overrides it: with tabs 1, 2 and 3 and a red point
                // only on 2, tab 2 is picked; with no red points, tab 1.
                if (int.TryParse(_iter.name, out _id))
                {
                    if (i == 0)
                    {
                        _defaultGuShenId = _id;
                    }
                    if (GuShenData.CheckLevelUpRedPoint(_id))
                    {
                        _defaultGuShenId = _id;
                        break;
                    }
                }
            }
        }
        Transform _defaultTransform = m_GuShenTabList.transform.Find(_defaultGuShenId.ToString());
        if (_defaultTransform != null)
        {
            // Goes through the same path as a user click, so the content is built by
            // OnGuShenTabClick.
            OnGuShenTabClick(_defaultTransform.Find("InactiveBtn").gameObject);
        }
    }

    /// <summary>
    /// 切换神器或者选择副界面
    /// </summary>
    private void InitContent()
    {
        // 重置界面
        m_LevelNext.gameObject.SetActive(false);
        // Next-level widgets stay hidden until ShowAttrPanel finds a next level.
        m_LevelArrow.SetActive(false);
        HideAttrListGo();
        m_StrengthenBtn.SetActive(true);
        m_AutoLevelUpStartBtn.SetActive(true);
        m_UnStrengthenBtn.SetActive(false);
        m_AutoLevelUpStopBtn.SetActive(false);
        // With the default of 0 stars, every star child is hidden until an item is selected.
        ShowStarLevel();
        // 初始化装备列表
        InitEquipList();
        // Runs after InitEquipList because it walks the rows that call just built.
        UpdateUnitRedPoint();
    }

    /// <summary>
    /// 隐藏属性列表
    /// </summary>
    private void HideAttrListGo()
    {
        // Clears every attribute row, so a later InitAttrBefore shows only the rows the new item
        // fills.
        for (int i = 0; i < m_AttrList.Length; i++)
        {
            m_AttrList[i].SetActive(false);
        }
        for (int i = 0; i < m_AttrArrowList.Length; i++)
        {
            m_AttrArrowList[i].SetActive(false);
        }
    }

    /// <summary>
    /// 初始化装备列表
    /// </summary>
    private void InitEquipList()
    {
        List<SMDOldGodItemUnit> _equipList = GetSortedList();
        // Stays 0 unless the first row has a config.
        int _firstComponentIndex = 0;
        m_ComponentDic.Clear();
        m_UnitList.Clear();
        // No equipment: the panel and buttons are switched off, the bar reads 0/0 and all grid
        // children from index 0 on are hidden.
        if (_equipList.Count == 0)
        {
            m_NoEquipLabel.SetActive(true);
            m_AttrPanel.SetActive(false);
            m_LevelUpBtn.isEnabled = false;
            m_AutoLevelUpBtn.isEnabled = false;
            m_RedPoint.SetActive(false);
            m_ExpValue.text = "0/0";
            m_ItemCtrl.gameObject.SetActive(false);
            m_ExpProgressBar.Set(0, true);
            m_ExpEffectObj.SetActive(false);
            UITool.SetChildActiveFalse(0, m_Grid.transform);
        }
        else
        {
            m_ItemCtrl.gameObject.SetActive(true);
            m_NoEquipLabel.SetActive(false);
            m_AttrPanel.SetActive(true); 
            m_LevelUpBtn.isEnabled = true;
            m_AutoLevelUpBtn.isEnabled = true;
            for (int i = 0; i < _equipList.Count; i++)
            {
                SMDOldGodItemUnit _itemUnit = _equipList[i];
                // Rows are named by position so OnItemClick can parse the index back from the
                // clicked object.
                GameObject _uiGo = UITool.GetOrCreateGo(i,m_Grid.transform,m_InfoPrefab);
                _uiGo.name = i.ToString();
                _uiGo.SetActive(true);
                UIEventListener.Get(_uiGo).onClick = OnItemClick;
                GuShenLevelUpInfo _levelUpInfo = CheckAndAddComp<GuShenLevelUpInfo>(_uiGo);
                if (_levelUpInfo != null)
                {
                    Tab_OldGodItemBase _config = Shark.DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(_itemUnit.Id);
                    if (_config == null)
                    {
                        // A row without a config stays visible but is added neither to m_UnitList
                        // nor to m_ComponentDic.
                        continue;
                    }
                    if (!m_ComponentDic.ContainsKey(_config.Component))
                    {
                        m_ComponentDic.Add(_config.Component, _uiGo);
                    }
                    _levelUpInfo.InitData(_itemUnit);
                    m_UnitList.Add(_levelUpInfo);
                    if (i == 0)
                    {
                        _firstComponentIndex = _config.Component;
                    }
                }
            }
            // Hides the rows left over from a longer earlier list.
            UITool.SetChildActiveFalse(_equipList.Count, m_Grid.transform);  // 隐藏剩下的不显示
            m_Grid.Reposition();
            m_ScrollView.ResetPosition();
            // 设置默认选择
            // 从强化返回
            if (GuShenData.LevelUpSelectComponent != -1)
            {
                OnItemClick(m_ComponentDic[GuShenData.LevelUpSelectComponent]);
            }
            else
            {
                OnItemClick(m_ComponentDic[_firstComponentIndex]);
            }
        }
    }

    /// <summary>
    /// 获取排序列表
    /// </summary>
    /// <returns></returns>
    private List<SMDOldGodItemUnit> GetSortedList()
    {
        // All three lists are shared fields and are cleared so nothing from the previous artifact
        // remains.
        m_EquipList.Clear();
        m_SortItemUnitList.Clear();
        m_MaxLevelList.Clear();

        m_EquipList.AddRange(GuShenData.GetEquipListById(m_CurGuShenId));
        m_EquipList.Sort(GuShenData.CompareToByComponent);
        OldLevelList.Clear();
        NewLevelList.Clear();
        // Old and new levels start equal, so no level effect plays until a reply raises
        // NewLevelList.
        OldLevelList.AddRange(GuShenData.GetStrengthenLevelListById(m_CurGuShenId));
        NewLevelList.AddRange(GuShenData.GetStrengthenLevelListById(m_CurGuShenId));

        for (int i = 0; i < m_EquipList.Count; i++)
        {
            SMDOldGodItemUnit _itemUnit = m_EquipList[i];
            Tab_OldGodItemBase _config = Shark.DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(_itemUnit.Id);
            if (_config == null)
            {
                continue;
            }
            // Items whose component does not pass IsEGuShenComponent are left out of the list.
            if (!GuShenData.IsEGuShenComponent(_config.Component))
            {
                continue;
            }
            // 进阶未开启
            int _levelUpId = GuShenData.GetLevelUpIdByBaseConfig(_config);//获取升级id
            Tab_OldGodItemLevelUp _curLevelUpConfig = Shark.DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId);
            if (_curLevelUpConfig == null)
            {
                continue;
            }
            // 当前进阶满级
            Tab_OldGodItemLevelUp _nextLevelUpConfig = Shark.DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId + 1);
            // An item with a next level config can still level up; one without it is at max level
            // and goes to the tail. Example: A at max, then B and C give the order B, C, A.
            if (_nextLevelUpConfig != null)
            {
                m_SortItemUnitList.Add(_itemUnit);
            }
            else
            {
                m_MaxLevelList.Add(_itemUnit);
            }
        }
        // Max-level items keep their component order behind the ones that can still level.
        m_SortItemUnitList.AddRange(m_MaxLevelList);
        return m_SortItemUnitList;
    }
    #endregion

    #region 刷新界面数据
    private void ShowAttrPanel(int index)
    {
        // An index outside m_UnitList leaves the panel and CurIndex unchanged.
        if (index < 0 || index >= m_UnitList.Count)
        {
            return;
        }
        CurIndex = index;
        if (m_UnitList[CurIndex].CurUnit == null)
        {
            return;
        }
        CurItem = m_UnitList[CurIndex].CurUnit;
        if (CurItem == null)
        {
            return;
        }
        Tab_OldGodItemBase _baseConfig = Shark.DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(CurItem.Id);
        if (_baseConfig == null)
        {
            return;
        }
        
        CurComponent = _baseConfig.Component;
        // The level comes from player data, not from the row, so after a reply the panel shows the
        // level the data pool now holds.
        int _curLevel = GuShenData.GetStrengthenLevelByComponent(m_CurGuShenId, CurComponent);
        int _levelUpId = GuShenData.GetLevelUpIdByBaseConfig(_baseConfig);
        Tab_OldGodItemLevelUp _curLevelUpConfig = Shark.DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId);

        if (_curLevelUpConfig == null)
        {
            return;
        }


        m_ItemCtrl.ChangeItem(CurItem);
        m_ItemCtrl.SetNewTitle(false);
        m_ItemCtrl.IsShowStarRoot(false, 0);
        m_ItemCtrl.ShowQualityEffect(false);
        ShowStarLevel(CurItem.StarCount);
        // false draws the label in its not-max state; the max branch below redraws it with true.
        m_UnitList[index].RefreshLevelLabel(_curLevel, false);
        m_LevelCurrent.text = _curLevel.ToString();
        HideAttrListGo();
        UIManager.SetSprite(m_CostIcon, Utils.GetMoneyIcon((MONEYTYPE)_curLevelUpConfig.MoneyType));

        long _currentMoneyNum = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(_curLevelUpConfig.MoneyType);
        int _currentCost = _curLevelUpConfig.PerTimeMoneyCost;
        bool _showRedPoint;
        // Not enough money stops auto mode and uses a different NGUI color tag for the amount
        // held; the red point flag records whether the cost can be paid.
        if (_currentMoneyNum < _currentCost)
        {
            OnStopAutoLevelUpBtnClick();
            m_CostLabel.text = string.Format("[F93F4C]{0}[-][4263DC]/{1}[-]", _currentMoneyNum, _currentCost);
            _showRedPoint = false;
        }
        else
        {
            m_CostLabel.text = string.Format("[4263DC]{0}[-][4263DC]/{1}[-]", _currentMoneyNum, _currentCost);
            _showRedPoint = true;
        }

        // Current values are filled first so InitAttrAfter's compacted slots line up with the same
        // rows.
        InitAttrBefore(_curLevelUpConfig);
        // 下一级获取
        Tab_OldGodItemLevelUp _nextLevelUpConfig = Shark.DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId + 1);
        bool _isLevelUp;
        // At max level the next column is hidden, auto mode stops and the cost label shows only
        // the per-time cost.
        if (_nextLevelUpConfig == null)
        {
            _isLevelUp = false;
            OnStopAutoLevelUpBtnClick();
            for (int i = 0; i < m_AttrArrowList.Length; i++)
            {
                m_AttrArrowList[i].SetActive(false);
            }
            for (int i = 0; i < m_AttrNextList.Length; i++)
            {
                m_AttrNextList[i].gameObject.SetActive(false);
            }
            m_CostLabel.text = string.Format("[4263DC]{0}[-]", _currentCost);
            m_LevelNext.gameObject.SetActive(false);
            m_LevelArrow.gameObject.SetActive(false);
            m_UnitList[index].RefreshLevelLabel(_curLevel, true);
        }
        else
        {
            _isLevelUp = true;
            m_LevelNext.gameObject.SetActive(true);
            m_LevelNext.text = (_curLevel + 1).ToString();
            m_LevelArrow.GetComponent<TweenPosition>().ResetToBeginning();
            m_LevelArrow.SetActive(true);
            InitAttrAfter(_nextLevelUpConfig);
            // Only the targets are set here; m_OldExp, m_OldNeedExp and m_OldLevel keep their
            // earlier values, so a running animation counts from the old state to these.
            m_NowExp = GuShenData.GetStrengthenExpByComponent(m_CurGuShenId, CurComponent);//获取当前经验
            // The level's MoneyCost serves as the experience needed to fill the bar.
            m_NeedExp = _curLevelUpConfig.MoneyCost;//需要经验
            m_NowLevel = _curLevel;
        }
        // The red point and the auto button need both an affordable cost and a next level.
        m_RedPoint.SetActive(_showRedPoint && _isLevelUp);
        // In auto mode the manual button stays disabled even when a level-up is possible.
        if (!bIsAuto)
        {
            m_LevelUpBtn.isEnabled = _showRedPoint && _isLevelUp;
        }
        else
        {
            m_LevelUpBtn.isEnabled = false;
        }
        m_AutoLevelUpBtn.isEnabled = _showRedPoint && _isLevelUp;
    }

    /// <summary>
    /// 显示星级
    /// </summary>
    /// <param name="_star"></param>
    private void ShowStarLevel(int _star = 0)
    {
        // Child i is shown when i is less than the star count; 3 stars shows children 0, 1 and 2.
        for (int i = 0; i < m_ItemStarLevel.transform.childCount; i++)
        {
            GameObject _go = m_ItemStarLevel.transform.GetChild(i).gameObject;
            _go.SetActive(i < _star);
        }
        m_ItemStarLevel.Reposition();
    }

    /// <summary>
    /// 开始属性显示
    /// </summary>
    /// <param name="levelupData"></param>
    private void InitAttrBefore(Tab_OldGodItemLevelUp levelupData)
    {
        // Entries with an id or value of -1 are skipped and the rest are packed from slot 0; ids
        // 5, -1, 7 fill slots 0 and 1. The value list is read at the same index as the id list.
        int _count = 0;
        for (int i = 0; i <levelupData.BaseAttrIdList.Count; i++)
        {
            int _attrId = levelupData.BaseAttrIdList[i];
            int _tempVal = levelupData.BaseAttrValueList[i];
            if (_attrId > -1 && _tempVal > -1)
            {
                m_AttrList[_count].SetActive(true);
                m_AttrNameList[_count].gameObject.SetActive(true);
                m_AttrNameList[_count].text = GuShenData.FormatStringAttrName(StrDictionary.GetClientDictionaryString(_attrId)) + ":";

                UIManager.SetLabel(m_AttrCurrentList[_count], UIManager.GetAttrValueTxt(_tempVal, (EPropertyType)_attrId));
                _count++;
            }
        }
    }

    /// <summary>
    /// 下一级属性显示
    /// </summary>
    /// <param name="levelUpNext"></param>
    private void InitAttrAfter(Tab_OldGodItemLevelUp levelUpNext)
    {
        // Uses the same packing as InitAttrBefore, so slot k pairs the current and next values
        // when both configs mark the same entries invalid.
        int _count = 0;
        for (int i = 0; i < levelUpNext.BaseAttrIdList.Count; i++)
        {
            int _attrId = levelUpNext.BaseAttrIdList[i];
            int _tempVal = levelUpNext.BaseAttrValueList[i];
            if (_attrId > -1 && _tempVal > -1)
            {
                m_AttrArrowList[_count].GetComponent<TweenPosition>().ResetToBeginning();
                m_AttrArrowList[_count].SetActive(true);
                m_AttrNextList[_count].gameObject.SetActive(true);
                UIManager.SetLabel(m_AttrNextList[_count], UIManager.GetAttrValueTxt(_tempVal, (EPropertyType)_attrId));
                _count++;
            }
        }
    }
    #endregion

    #region 经验突飞猛进表现

    /// <summary>
    /// 十分突飞猛进经验条表现
    /// </summary>
    private void UpdateExpBarEffect()
    {
        // ShowExpProgress gates the whole animation; when false nothing is drawn or played.
        if (!ShowExpProgress)
        {
            return;
        }
        // The sound is requested on every frame of the animation.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22023, 1.0f);
        bool _bLvUp = m_OldLevel < m_NowLevel;
        // Adds at least 1 per frame. At speed 3000 and a 0.016 second frame the step is 48.
        m_OldExp += Mathf.Max(1, System.Convert.ToInt32(m_Speed * Time.deltaTime));
        if (_bLvUp)
        {
            // Rollover: when the shown value reaches the old requirement, it restarts at 0 on the
            // next level, takes the new requirement and speed, and plays the level effects.
            if (m_OldExp >= m_OldNeedExp)
            {
                m_OldExp = 0;
                m_OldLevel++;
                m_OldNeedExp = m_NeedExp;
                m_Speed = m_NeedExp * 3f;
                ShowLevelUpEffect();
                // After this step the end check below can run on the same frame.
                if (m_OldLevel >= m_NowLevel)// 防止无限循环产生
                {
                    _bLvUp = false;
                }
            }
        }
        // Clamped because the step can overshoot the requirement.
        float _progressValue = (float)m_OldExp / (float)m_OldNeedExp;

        _progressValue = Mathf.Clamp01(_progressValue);
        m_ExpProgressBar.Set(_progressValue, true);
        // The denominator is always the new requirement, even before the rollover.
        UIManager.SetLabel(m_ExpValue, m_OldExp + "/" + m_NeedExp);
        m_ExpEffectObj.SetActive(_progressValue > float.Epsilon);
        // The animation ends when no level is pending and the shown value reaches the target.
        // Example: level 3 at 80/100 becomes level 4 at 20/150, so the bar fills to 100, rolls to
        // 0 and counts to 20; if the new value were 0 it would end on the rollover frame.
        if (!_bLvUp && m_OldExp >= m_NowExp)
        {//结束
            UpdateExpData(CurIndex);
            if (bIsAuto)
            {
                // In auto mode the next request goes out as soon as one animation ends.
                ConfirmLevelUp();
            }
        }
    }
    #endregion

    #region 刷新经验
    private void UpdateExpData(int index)
    {
        // Any failed check returns before ShowExpProgress is cleared, leaving a running animation
        // as it was.
        if (index < 0 || index >= m_UnitList.Count)
        {
            return;
        }
        if (m_UnitList[index].CurUnit == null)
        {
            return;
        }
        Tab_OldGodItemBase _baseConfig = Shark.DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(m_UnitList[index].CurUnit.Id);
        if (_baseConfig == null)
        {
            return;
        }
        int _levelUpId = GuShenData.GetLevelUpIdByBaseConfig(_baseConfig);
        Tab_OldGodItemLevelUp _config = Shark.DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId);
        if (_config == null)
        {
            return;
        }
        // Stops the animation, since the values below replace its state.
        ShowExpProgress = false;
        //判断是否满级
        Tab_OldGodItemLevelUp _nextLevelUpConfig = Shark.DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId + 1);
        // At max level the bar is full and the label shows a dictionary string instead of numbers.
        if (_nextLevelUpConfig == null)
        {
            m_ExpProgressBar.Set(1, true);
            m_ExpValue.text = StrDictionary.GetClientDictionaryString(1663014);
            m_ExpEffectObj.SetActive(true);
        }
        else
        {
            // Old and new values are set equal, so nothing is pending until ShowAttrPanel sets
            // fresh targets.
            m_OldExp = GuShenData.GetStrengthenExpByComponent(m_CurGuShenId, _baseConfig.Component);//获取当前经验
            m_NowExp = GuShenData.GetStrengthenExpByComponent(m_CurGuShenId, _baseConfig.Component);//获取当前经验
            m_OldNeedExp = _config.MoneyCost;
            m_NeedExp = _config.MoneyCost;//需要经验
            m_OldLevel = GuShenData.GetStrengthenLevelByComponent(m_CurGuShenId, _baseConfig.Component);
            m_NowLevel = GuShenData.GetStrengthenLevelByComponent(m_CurGuShenId, _baseConfig.Component);
            // A zero requirement leaves the bar, label and speed as they were.
            if (m_NeedExp != 0)
            {
                float _progressValue = (float)m_NowExp / m_NeedExp;
                m_ExpProgressBar.value = _progressValue;
                m_ExpValue.text = m_NowExp + "/" + m_NeedExp;
                m_Speed = _config.MoneyCost * 3f;
                m_ExpEffectObj.SetActive(_progressValue > float.Epsilon);
            }
        }
    }
    #endregion

    #region 特效
    /// <summary>
    /// 升级成功特效及表现
    /// </summary>
    private void ShowLevelUpEffect()
    {
        // 升级按钮表现
        if (!bIsAuto)
        {
            // The button effect plays only for manual level-ups.
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_EffectName1, m_BtnEffectPoint, 0, m_EffectName1, 2000);
        }
        // 装备等级表现
        if (CurComponent <= 0)
        {
            return;
        }
        int _oldLevel = OldLevelList[CurComponent-1];
        int _newLevel = NewLevelList[CurComponent-1];
        // Plays only when a reply raised the level past the last one shown, then records it so the
        // same rise does not play again.
        if (_newLevel>_oldLevel)
        {
            OldLevelList[CurComponent-1] = _newLevel;
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_ExpBarEffectName, m_ExpEffect, 0, m_ExpBarEffectName, 1000);
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_EffectName2,m_LevelEffect, 0, m_EffectName2, 1000);
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_EffectName3, m_ItemEffect, 0, m_EffectName3, 1000);
            if (CurItem == null)
            {
                return;
            }
            Tab_OldGodItemBase _config = Shark.DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(CurItem.Id);
            if (_config != null)
            {
                for (int i = 0; i < m_AttrList.Length; i++)
                {
                    // Effects go only on attribute rows that InitAttrBefore made visible.
                    if (m_AttrList[i].activeSelf)
                    {
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + m_EffectName2, m_AttrEffectList[i], 0, m_EffectName2, 1000);
                    }
                }
            }
        }
    }
    #endregion
    
    #region 数据刷新
    /// <summary>
    /// 刷新Unit的红点
    /// </summary>
    private void UpdateUnitRedPoint()
    {
        for (int i = 0; i < m_UnitList.Count; i++)
        {
            GuShenLevelUpInfo _unit = m_UnitList[i];
            if (_unit == null)
            {
                continue;
            }
            SMDOldGodItemUnit _equip = _unit.CurUnit;
            if (_equip == null)
            {
                continue;
            }
            Tab_OldGodItemBase _baseConfig = Shark.DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(_equip.Id);
            if (_baseConfig == null)
            {
                continue;
            }
            int _levelUpId = GuShenData.GetLevelUpIdByBaseConfig(_baseConfig);
            Tab_OldGodItemLevelUp _curLevelUpConfig = Shark.DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId);
            if (_curLevelUpConfig == null)
            {
                continue;
            }
            Tab_OldGodItemLevelUp _nextLevelUpConfig = Shark.DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(_levelUpId + 1);
            // Despite its name, _bisMax is true when a next level exists.
            bool _bisMax = _nextLevelUpConfig != null;
            long _currentMoneyNum = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(_curLevelUpConfig.MoneyType);
            int _currentCost = _curLevelUpConfig.PerTimeMoneyCost;
            bool _IsMoneyEnough = _currentMoneyNum >= _currentCost;
            // The red point shows when the item can level up and the cost can be paid.
            _unit.SetRedPoint(_bisMax && _IsMoneyEnough);
        }
    }

    /// <summary>
    /// 设置状态
    /// </summary>
    /// <param name="EquipLevel"></param>
    private void UpdateEffect(int EquipLevel)
    {
        // Records the level from the reply; ShowLevelUpEffect compares it with OldLevelList on the
        // next rollover.
        NewLevelList[CurComponent - 1] = EquipLevel;
    }

    #endregion

    #region 神器列表刷新
    /// <summary>
    /// 刷新神器列表选中状态
    /// </summary>
    private void UpdateGuShenTabState()
    {
        for(int i = 0; i < m_GuShenTabList.transform.childCount; i++)
        {
            Transform _iter = m_GuShenTabList.transform.GetChild(i);
            if (_iter != null)
            {
                // int.Parse needs every tab name to be numeric here, unlike OnInitGuShenList,
                // which uses TryParse.
                _iter.Find("ActivityBtn").gameObject.SetActive(int.Parse(_iter.name) == m_CurGuShenId);
                _iter.Find("InactiveBtn").gameObject.SetActive(int.Parse(_iter.name) != m_CurGuShenId);
            }
        }
    }

    /// <summary>
    /// 刷新神器列表红点
    /// </summary>
    private void UpdateGuShenTabRedPoint()
    {
        for (int i = 0; i < m_GuShenTabList.transform.childCount; i++)
        {
            Transform _iter = m_GuShenTabList.transform.GetChild(i);
            if (_iter != null)
            {
                // Each tab's red point comes from GuShenData for the id in its name.
                _iter.Find("RedPoint").gameObject.SetActive(GuShenData.CheckLevelUpRedPoint(int.Parse(_iter.name)));
            }
        }
    }

    #endregion

    #region 网络

    /// <summary>
    /// 升级成功
    /// </summary>
    /// <param name="vMsg"></param>
    private void OnLevelUpSuccess(GC_OldGodItemLevelUp_Ret vMsg)
    {
        if (vMsg == null)
        {
            return;
        }
        // Tab red points are refreshed for every reply, including replies for other artifacts.
        UpdateGuShenTabRedPoint();
        if (vMsg.GodId != m_CurGuShenId)
        {
            return;
        }
        // Finds the row whose component matches the reply, but redraws only when that is the
        // selected component.
        for (int i = 0; i <m_EquipList.Count; i++)
        {
            SMDOldGodItemUnit _itemUnit = m_EquipList[i];
            if(_itemUnit == null)
            {
                continue;
            }
            Tab_OldGodItemBase _config = Shark.DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(_itemUnit.Id);
            if (_config != null && vMsg.Component == _config.Component)
            {
                if (_config.Component == CurComponent)
                {
                    // Order matters: ShowAttrPanel sets the animation targets and UpdateEffect
                    // records the level before ShowExpProgress lets Update start counting.
                    ShowAttrPanel(CurIndex);
                    UpdateUnitRedPoint();
                    UpdateEffect(vMsg.Level);
                    ShowExpProgress = true;
                }
                break;
            }
        }
    }
    #endregion

    #region 操作

    /// <summary>
    /// 切换神器
    /// </summary>
    /// <param name="go"></param>
    private void OnGuShenTabClick(GameObject go)
    {
        int _guShenId = 0;
        // The artifact id is the name of the tab object that holds the button.
        if (int.TryParse(go.transform.parent.name, out _guShenId))
        {
            if (_guShenId == m_CurGuShenId)
            {
                return;
            }
            m_CurGuShenId = _guShenId;
            // 0 disables level effects until an item is selected and stops a pending animation
            // from reading stale lists.
            CurComponent = 0;
            ShowExpProgress = false;
            // The highlight is cleared before the rows are rebuilt, since their indices may
            // change.
            if (m_LastIndex >= 0)
            {
                m_UnitList[m_LastIndex].SetClickState();
                m_LastIndex = -1;
            }
            InitContent();
            UpdateGuShenTabState();
        }
    }
    /// <summary>
    /// 进阶按钮
    /// </summary>
    public void OnLevelUpBtnClick()
    {
        // Sends one request; the panel changes only when the reply arrives.
        ConfirmLevelUp();
    }
    /// <summary>
    /// 物品点击事件
    /// </summary>
    /// <param name="go"></param>
    public void OnItemClick(GameObject go)
    {
        // Any selection, including the automatic default one, stops auto mode.
        OnStopAutoLevelUpBtnClick();
        int _index = -1;
        if (int.TryParse(go.name, out _index))
        {
            if (_index < 0 || _index >= m_UnitList.Count)
            {
                return;
            }
            if (m_LastIndex >= 0)
            {
                m_UnitList[m_LastIndex].SetClickState();
            }
            // 从强化返回
            if (GuShenData.LevelUpSelectComponent != -1)
            {
                // Scrolls by the row index times 90 to bring the preset row into view.
                UIManager.SetScrollViewOffset(m_ScrollView, _index * 90);
                GuShenData.LevelUpSelectComponent = -1;
            }
            m_UnitList[_index].SetClickState();
            m_LastIndex = _index;
            ShowAttrPanel(_index);
            // After ShowAttrPanel sets the targets, UpdateExpData syncs the shown values to them
            // and stops any animation, so a new selection never animates.
            UpdateExpData(_index);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        }   
    }
    /// <summary>
    /// 自动进阶
    /// </summary>
    public void OnStartAutoLevelUpBtnClick()
    {
        bIsAuto = true;
        // The manual button is disabled so only the auto loop sends requests.
        m_LevelUpBtn.isEnabled = false;
        m_AutoLevelUpStartBtn.gameObject.SetActive(false);
        m_AutoLevelUpStopBtn.gameObject.SetActive(true);
        ConfirmLevelUp();
    }

    /// <summary>
    /// 停止自动进阶
    /// </summary>
    public void OnStopAutoLevelUpBtnClick()
    {
        bIsAuto = false;
        // The manual button is re-enabled here without checks; ShowAttrPanel calls this first and
        // then sets the button from money and level state.
        m_LevelUpBtn.isEnabled = true;
        m_AutoLevelUpStartBtn.gameObject.SetActive(true);
        m_AutoLevelUpStopBtn.gameObject.SetActive(false);
    }
    /// <summary>
    /// 进阶神器
    /// </summary>
    private void ConfirmLevelUp()
    {
        // Nothing is sent until an item is selected; no money or level check is made here, and the
        // result comes back through OnLevelUpSuccess.
        if (CurItem == null)
        {
            return;
        }
        CG_OldGodItemLevelUp_Ask vMsg = new CG_OldGodItemLevelUp_Ask();
        vMsg.GodId = m_CurGuShenId;
        vMsg.Component = CurComponent;
        NetworkSystem.Instance.SendMessage(vMsg);
    }
    #endregion
}
