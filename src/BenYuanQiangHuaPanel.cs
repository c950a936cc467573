/*
 * Drives the tab for strengthening one selected item by feeding it other items from the player's
 * bag. InitShow sets the main item, draws its level, experience and attributes, then filters and
 * sorts the bag and cuts it into rows of BAG_COLUMNS for the wrap content. Bag clicks, select-all
 * and the type and part dropdowns change a selection kept twice: as a list, and as a Guid-to-flag
 * dictionary that recycled cells read. ShowExp turns that selection into a preview of reachable
 * level, attributes and double cost. The strengthen button runs up to two confirm dialogs before
 * sending the request, and the level-up success event redraws the main area and plays effects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DG.Tweening;
using Games.Item;
using Shark;
using UnityEngine;
using Object = UnityEngine.Object;

/*********************************
 * 肉鸽副本 - 本源 - 本源强化页签
 * *******************************/
public class BenYuanQiangHuaPanel : ComponentBase
{
    /// <summary>
    /// Records which dropdown last changed the filter; type and part clicks set it, and the mask
    /// clicks set None. The bag filter reads m_SelectIndex, not this value.
    /// </summary>
    private enum ESelectType
    {
        Invalid,
        Type,
        Part,
        None
    }

    #region Inspector Variables

    /// <summary>
    /// Every field in this region is filled by InitInspector from the AttributeList on the same
    /// object, by fixed list index, so the prefab's list order must match the indexes used there.
    /// </summary>
    [Header("Left Part")]
    private UISprite m_QualityBg;                          // 大图背景
    private UILabel m_TargetName;                          // 名称
    private UILabel m_TargetScore;                         // 评分
    private UILabel m_CurrLv;                              // 等级
    private UILabel m_NextLv;                              // 下一级等级
    
    //This Lv
    private UILabel m_TipLabel;                             //本级加成Tip
    private UILabel m_Exp;                                  //经验条文字
    private UILabel m_CountLabel;                           //强化次数
    private UILabel m_DoubleCostCountLabel;                  //双倍强化花费数量
    private UILabel m_DoubleTipLabel;                      //双倍强化星屑
    private UILabel m_CountTipLabel;                       //副本之石
    /// <summary>
    /// Slot i shows entry i of the current level-up row's AttrIdList; these take label indexes 10
    /// to 12.
    /// </summary>
    private UILabel[] m_CurrAttrs = new UILabel[3];        // 本级属性

    private BenYuanItemCtrl m_TargetItem;                    // 大图
    private UIScrollView m_ScrollView;                      // 背包滚动
    private UICustomWrapContent m_WrapContent;              // 背包列表
    private UISlider m_ExpSlider;                           // 经验条
    private UISlider m_ExpSliderAdded;                      // 经验条额外
    /// <summary>
    /// Slot i shows the previewed value for the same attribute as m_CurrAttrs[i]; these take label
    /// indexes 13 to 15.
    /// </summary>
    private UILabel[] m_NextAttrs = new UILabel[3];        // 下级属性

    private GameObject m_LvArrow;                           // 升级箭头
    /// <summary>
    /// Shown next to a next-level value while a preview is active; object indexes 17 to 19.
    /// </summary>
    private GameObject[] m_ArrowSprites = new GameObject[3];// 属性预览箭头
    private GameObject m_TypePanel;                         // 类型下拉菜单
    private GameObject m_PartPanel;                         // 部位下拉菜单
    private GameObject m_SelectAllCheck;                    // 一键添加Check
    private GameObject m_TypeButton;                        // 类型按钮
    private GameObject m_PartButton;                        // 部位按钮
    private GameObject m_DoubleCostCheck;                   // 双倍耗钻Check
    private GameObject m_NormalCost;                        // 普通消耗
    private GameObject m_DoubleCost;                        // 双倍消耗

    private GameObject m_LevelUpBtn;                        // 强化按钮
    private GameObject m_StepUpBtn;                         // 前往突破按钮

    private GameObject m_EffectParent;
    /// <summary>
    /// Attribute effect anchors, paired by index with m_CurrAttrs; object indexes 20 to 22.
    /// </summary>
    private GameObject[] m_EffectPoints = new GameObject[3];
    #endregion

    #region Private Variables

    /// <summary>
    /// Items per wrap row: GetBagListBySelect cuts the filtered list into rows of this size and
    /// OnRenderWrapContent fills this many children per row. InitVariables sets it to 4.
    /// </summary>
    private int BAG_COLUMNS;                                                        // 每行的背包数量
    /// <summary>
    /// Divided by BAG_COLUMNS to give the fixed row count handed to the wrap helper; InitVariables
    /// sets 500, which with 4 columns gives 125 rows, and rows past the real data render as empty
    /// cells.
    /// </summary>
    private int BAG_CAPACITY;                                                       // 当前从后端获得的背包格子数
    private UIWrapContentHelper m_WrapContentHelper;                                // UIWarpContentHelper
    /// <summary>
    /// Index 0 holds the type value and index 1 the part value, each parsed from the label of the
    /// clicked dropdown button; -1 in either slot means that filter is off.
    /// </summary>
    private List<int> m_SelectIndex = new List<int>{-1,-1};                         // 当前选择器([0]:类型;[1]:部位;-1:全部)
    /// <summary>
    /// Filtered bag split into rows; each inner list holds at most BAG_COLUMNS units and only the
    /// last may be shorter.
    /// </summary>
    private List<List<SMDBenYuanItemUnit>> m_BagList = new List<List<SMDBenYuanItemUnit>>(); // 用于实际显示的List
    private List<SMDBenYuanItemUnit> m_SelectAllBag = new List<SMDBenYuanItemUnit>();          // 一键添加只显示现在所选部位的List
    private List<SMDBenYuanItemUnit> m_SelectItemList = new List<SMDBenYuanItemUnit>();        // 已选材料List
    /// <summary>
    /// An entry that is deselected stays in the dictionary with false rather than being removed;
    /// OnRenderWrapContent reads it to restore each cell's frame when rows are recycled.
    /// </summary>
    private Dictionary<long, bool> m_SelectFrameDic = new Dictionary<long, bool>();             // Key:Guid Value:IsSelected
    private SMDBenYuanItemUnit m_Unit;                                              // 当前选中的主材料
    /// <summary>
    /// Set by ShowExp when the preview reaches MaxLevel; while true, CheckMaxClick refuses any
    /// further unselected item.
    /// </summary>
    private bool m_isNextMax;                                                       // 下一级是本阶满级
    private bool m_isDouble;                                                        // 是否双倍消耗
    private bool m_IsSelectAll;                                                     // 是否一键补满
    private bool m_CanLevelUpBtnClick;                                              // 强化按钮是否可以点击
    /// <summary>
    /// Experience left over after the preview reaches a row whose Exp is negative; nonzero makes
    /// CheckExpExpand ask for confirmation before sending.
    /// </summary>
    private int m_ExpExpand;                                                        // 升级后剩余经验
    /// <summary>
    /// Decoded in ShowContent from mission data; every selection limit in this class is 30 minus
    /// this value.
    /// </summary>
    private int m_LevelUpCount;                                                     // 当前副本已经强化次数
    /// <summary>
    /// Sum of GetDoubleCost over the current selection; ConfirmLevelUp compares it with the
    /// StarDust balance when double mode is on.
    /// </summary>
    private long m_DoubleCostCount;                                                 // 双倍消耗数量
    private ESelectType m_SelectType;                                               // 当前选择器类型
    private GameObject m_LastTypeBtn;
    private GameObject m_LastPartBtn;                                               //记录上一个选中的按钮
    /// <summary>
    /// Captured in InitInspector so ShowContent can restore the label after moving it to x -163 for
    /// the max-level text.
    /// </summary>
    private float m_CurrLvOriginX;                                                  // 等级文字原始X坐标
    #endregion

    #region Get Data Pool
    /// <summary>
    /// Read through the game manager on every access, so it always reflects the current player data
    /// pool.
    /// </summary>
    private BenYuanData BenYuanData { get { return GameManager.gameManager.PlayerDataPool.BenYuanData; } }
    #endregion

    #region Init

    /// <summary>
    /// Fetches all widgets by fixed index from the AttributeList lists and wires every button
    /// handler; it must run before anything touches a widget field, which is why Awake calls it
    /// first.
    /// </summary>
    private void InitInspector()
    {
        AttributeList tAttrList = transform.GetComponent<AttributeList>();
        List<GameObject> tObjList = tAttrList.m_lstGameObj;
        List<UILabel> tLabelList = tAttrList.m_lstLabel;
        List<UISprite> tSpriteList = tAttrList.m_lstSprite;
        List<UIButton> tButtonList = tAttrList.m_lstUIButton;

        m_QualityBg = tSpriteList[0];

        m_TargetName = tLabelList[0];
        m_TargetScore = tLabelList[1];
        m_CurrLv = tLabelList[2];
        // Taken here, before ShowContent can move the label, so the stored x is the prefab
        // position.
        m_CurrLvOriginX = m_CurrLv.transform.localPosition.x;
        m_NextLv = tLabelList[3];
        
        m_TipLabel = tLabelList[4];
        m_Exp  = tLabelList[5];
        m_CountLabel = tLabelList[6];
        m_DoubleCostCountLabel = tLabelList[7];
        m_DoubleTipLabel = tLabelList[8];
        m_CountTipLabel = tLabelList[9];
        
        for (int i = 0; i < m_CurrAttrs.Length; i++)
        {
            m_CurrAttrs[i] = tLabelList[10 + i];
        }

        for (int i = 0; i < m_NextAttrs.Length; i++)
        {
            // Next-level labels follow directly after the three current ones, at indexes 13 to 15.
            m_NextAttrs[i] = tLabelList[10 + m_CurrAttrs.Length + i];
        }

        m_TargetItem = this.CheckAndAddComp<BenYuanItemCtrl>(tObjList[0]);
        m_ScrollView = tObjList[1].GetComponent<UIScrollView>();
        m_WrapContent = tObjList[2].GetComponent<UICustomWrapContent>();
        m_ExpSlider = tObjList[3].GetComponent<UISlider>();
        m_ExpSliderAdded = tObjList[4].GetComponent<UISlider>();
        m_LvArrow = tObjList[5];
        m_TypePanel = tObjList[6];
        m_PartPanel = tObjList[7];
        m_SelectAllCheck = tObjList[8];
        m_TypeButton = tObjList[9];
        m_PartButton = tObjList[10];
        m_DoubleCostCheck = tObjList[11];
        m_NormalCost = tObjList[12];
        m_DoubleCost = tObjList[13];
        
        m_LevelUpBtn = tObjList[14];
        m_StepUpBtn = tObjList[15];

        m_EffectParent = tObjList[16];
        for (int i = 0; i < m_ArrowSprites.Length; i++)
        {
            m_ArrowSprites[i] = tObjList[17 + i];
        }
        
        for(int i = 0; i<m_EffectPoints.Length; i++) {
            // Effect points follow the three arrows, at object indexes 20 to 22.
            m_EffectPoints[i] = tObjList[17 + m_ArrowSprites.Length + i];
        }

        tButtonList[0].onClick.Add(new EventDelegate(OnQiangHuaBtnClick));
        tButtonList[1].onClick.Add(new EventDelegate(OnDoubleExpBtnClick));
        tButtonList[2].onClick.Add(new EventDelegate(OnGoToStepUpBtnClick));
        tButtonList[3].onClick.Add(new EventDelegate(OnAllBtnClick));

        UIEventListener.Get(m_TypeButton).onClick = OnSelectBtnClick;
        UIEventListener.Get(m_PartButton).onClick = OnSelectBtnClick;
        
        //类型下拉菜单
        for (int i = 0; i < 4; i++)
        {
            // Buttons 6 to 9 form the type dropdown; OnTypeBtnClick parses each button's label
            // text as the type value.
            UIEventListener.Get(tButtonList[i+6].gameObject).onClick = OnTypeBtnClick;
        }

        //部位下拉菜单
        for (int i = 0; i < 8; i++)
        {
            // Buttons 10 to 17 form the part dropdown; OnPartBtnClick parses each label as the
            // part value compared with Component.
            UIEventListener.Get(tButtonList[i+10].gameObject).onClick = OnPartBtnClick;
        }
        
        tButtonList[18].onClick.Add(new EventDelegate(OnTypeMaskClick));
        tButtonList[19].onClick.Add(new EventDelegate(OnPartMaskClick));

        tButtonList[20].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    /// <summary>
    /// Puts the collections and selector back to their starting state and sets the bag sizes; the
    /// widget arrays are replaced with new, empty arrays, so InitInspector has to fill them again
    /// afterwards.
    /// </summary>
    private void InitVariables()
    {
        m_CurrAttrs = new UILabel[3];
        m_NextAttrs = new UILabel[3];
        m_ArrowSprites = new GameObject[3];
        m_EffectPoints = new GameObject[3];

        BAG_COLUMNS = 4;
        BAG_CAPACITY = 500;

        m_SelectIndex = new List<int>{-1, -1};
        m_BagList = new List<List<SMDBenYuanItemUnit>>();                       
        m_SelectAllBag = new List<SMDBenYuanItemUnit>();            
        m_SelectItemList = new List<SMDBenYuanItemUnit>();          
        m_SelectFrameDic = new Dictionary<long, bool>();            
        m_SelectType = ESelectType.Invalid;
    }

    /// <summary>
    /// The wrap helper needs m_WrapContent from InitInspector, and OnRenderEvent is hooked before
    /// any Refresh so the first rows are drawn through OnRenderWrapContent.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        m_WrapContentHelper = UIWrapContentHelper.Create(m_WrapContent);
        m_WrapContentHelper.OnRenderEvent = OnRenderWrapContent;

        Init();
        OnEnable();
    }

    /// <summary>
    /// InitShow, item clicks, bag updates and level-up success all reach this panel only through
    /// these events.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<SMDBenYuanItemUnit>(EEventType.Event_BenYuanQiangHuaInit, InitShow);
        CEventManager.Instance.RegisterEvent<SMDBenYuanItemUnit, BenYuanItemCtrl, bool>(EEventType.Event_BenYuanItemClick, OnItemClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBenYuanBagList, OnRefreshBagList);
        CEventManager.Instance.RegisterEvent<SMDBenYuanItemUnit>(EEventType.Event_BenYuanItemLevelUpSuccess, OnLevelUpSuccess);
    }

    /// <summary>
    /// Removes the same four handler references registered in OnEnable; the types and delegates
    /// must match for the removal to take effect.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<SMDBenYuanItemUnit>(EEventType.Event_BenYuanQiangHuaInit, InitShow);
        CEventManager.Instance.UnRegisterEvent<SMDBenYuanItemUnit, BenYuanItemCtrl, bool>(EEventType.Event_BenYuanItemClick, OnItemClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBenYuanBagList, OnRefreshBagList);
        CEventManager.Instance.UnRegisterEvent<SMDBenYuanItemUnit>(EEventType.Event_BenYuanItemLevelUpSuccess, OnLevelUpSuccess);
    }

    /// <summary>
    /// Routes through OnDisable so no event keeps calling into a destroyed panel.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    // INIT SHOW: 初始化强化面板
    private void Init()
    {
        // Starting look: no level preview, strengthen button in its inactive state, normal cost
        // shown, both dropdowns and both check marks hidden.
        m_LvArrow.SetActive(false);
        m_NextLv.gameObject.SetActive(false);
        m_LevelUpBtn.SetActive(true);
        m_StepUpBtn.SetActive(false);
        m_NormalCost.SetActive(true);
        m_DoubleCost.SetActive(false);
        m_SelectAllCheck.SetActive(false);
        m_DoubleCostCheck.SetActive(false);
        m_TypePanel.SetActive(false);
        m_PartPanel.SetActive(false);
        m_LevelUpBtn.transform.Find("Active").gameObject.SetActive(false);
        m_LevelUpBtn.transform.Find("Inactive").gameObject.SetActive(true);
        
        for (int i = 0; i < m_ArrowSprites.Length; i++)
        {
            m_ArrowSprites[i].SetActive(false);
            m_CurrAttrs[i].gameObject.SetActive(false);
            m_NextAttrs[i].gameObject.SetActive(false);
        }
        // m_DoubleCostCount is still its default 0 at this point, so the cost label starts at 0.
        m_DoubleCostCountLabel.text = m_DoubleCostCount.ToString();

        m_DoubleTipLabel.text = StrDictionary.GetClientDictionaryString(25105); //消耗星屑
        m_CountTipLabel.text = StrDictionary.GetClientDictionaryString(25115);  //消耗副本之石
        m_ExpSliderAdded.value = 0.0f;
    }

    private void RefreshInit()
    {
        // Clears the preview, the double cost and the leftover experience, then re-evaluates the
        // strengthen button from the selection list, which this method does not clear.
        m_LvArrow.SetActive(false);
        m_NextLv.gameObject.SetActive(false);
        m_DoubleCostCount = 0;
        m_DoubleCostCountLabel.text = m_DoubleCostCount.ToString();
        m_ExpExpand = 0;
        for (int i = 0; i < m_ArrowSprites.Length; i++)
        {
            m_ArrowSprites[i].SetActive(false);
            m_CurrAttrs[i].gameObject.SetActive(false);
            m_NextAttrs[i].gameObject.SetActive(false);
        }
        ResetLevelUpBtn();
    }

    #endregion

    #region Show Variables & Content

    // INIT SHOW: 初始化强化面板
    public void InitShow(SMDBenYuanItemUnit vUnit)
    {
        // m_Unit is assigned before the bag refresh because GetBagListBySelect drops the unit
        // whose Guid matches m_Unit, and ShowContent may return before assigning it.
        m_Unit = vUnit;
        ShowContent(vUnit);
        RefreshBagBySelectType();
    }

    // 根据当前选择器 刷新背包面板
    private void RefreshBagBySelectType()
    {
        // Scroll is reset before the rows are rebuilt, so the list redraws from the top.
        m_WrapContentHelper.ResetScroll();
        m_BagList.Clear();
        GetBagListBySelect();
        // The row count is fixed at capacity over columns, not the real row count;
        // OnRenderWrapContent blanks rows beyond m_BagList.
        m_WrapContentHelper.Refresh(BAG_CAPACITY / BAG_COLUMNS);
    }

    // 根据选中的本源 刷新主显示面板数据
    public void ShowContent(SMDBenYuanItemUnit vUnit)
    {
        if (vUnit == null)
            return;

        // If the item row or its level-up row is missing, the method returns and the previous
        // display stays as it was.
        Tab_BenYuanItemBase tItemBase = DataInstance<Shark.Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);

        if (tItemBase == null)
            return;

        // The level-up row is located by Component, Quality, Step and the unit's current Level.
        int tCurrLevelUpId = BenYuanData.GetLevelUpId(tItemBase.Component, tItemBase.Quality, tItemBase.Step, vUnit.Level);
            
        Tab_BenYuanItemLevelUp tCurrLevelUp =  DataInstance<Shark.Tab_BenYuanItemLevelUp>.Instance.GetDataById(tCurrLevelUpId);
        
        if (tCurrLevelUp == null)
            return;

        m_Unit = vUnit;

        m_TargetItem.gameObject.name = m_Unit.Id.ToString();    // 换立绘
        m_TargetItem.ChangeItem(m_Unit);

        m_TargetName.text = tItemBase.Name;                   // 换名称
        m_TargetScore.text = BenYuanData.GetCombatPower(m_Unit).ToString();  // 换评分
        
        //本级
        m_TipLabel.text = StrDictionary.GetClientDictionaryString(25101);  //本级加成

        //强化次数
        int doubleDropTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)1042);
        // The mission value packs two numbers: divided by 1000 it is a refresh stamp, the
        // remainder is the count. For 123456007 the stamp is 123456 and the count 7; if
        // CheckRefreshTime returns a different stamp, the count is treated as 0.
        int refreshTime = doubleDropTime / 1000;
        int checkRefreshTime = TimeCheckHelp.CheckRefreshTime(refreshTime, ERefreshType.eDay);
        m_LevelUpCount = doubleDropTime % 1000;
        if (refreshTime != checkRefreshTime)
        {
            m_LevelUpCount = 0;
        }
        StringBuilder tBuilder = MyStrBuilder.Get();
        // Shown as used over the cap, for example 7/30.
        tBuilder.Append(m_LevelUpCount).Append("/").Append(30);
        string countStr = tBuilder.ToString();
        MyStrBuilder.Recycle(tBuilder);
        m_CountLabel.text = countStr;

        //经验值条目
        m_ExpSliderAdded.value = 0.0f;
        // At MaxLevel the experience bar is shown full, both cost views and the strengthen button
        // are hidden, and the step-up button takes its place.
        if (m_Unit.Level == tItemBase.MaxLevel)
        {
            tBuilder = MyStrBuilder.Get();
            tBuilder.Append("Lv.").Append(m_Unit.Level).Append("  ").Append(StrDictionary.GetClientDictionaryString(1663013));
            string lv = tBuilder.ToString();
            MyStrBuilder.Recycle(tBuilder);
            m_CurrLv.text = lv;
            // The longer max-level text needs the label shifted to a fixed x; the other branch
            // puts it back at the stored original.
            m_CurrLv.transform.localPosition = new Vector3(-163.0f, m_CurrLv.transform.localPosition.y, m_CurrLv.transform.localPosition.z);
            m_Exp.text = StrDictionary.GetClientDictionaryString(1663014);
            m_NormalCost.SetActive(false);
            m_DoubleCost.SetActive(false);
            m_LevelUpBtn.SetActive(false);
            m_StepUpBtn.SetActive(true);
            m_ExpSlider.value = 1.0f;
        }
        else
        {
            tBuilder = MyStrBuilder.Get();
            tBuilder.Append("Lv.").Append(m_Unit.Level);
            string lv = tBuilder.ToString();
            MyStrBuilder.Recycle(tBuilder);
            
            m_CurrLv.text = lv;

            m_CurrLv.transform.localPosition = new Vector3(m_CurrLvOriginX, m_CurrLv.transform.localPosition.y, m_CurrLv.transform.localPosition.z);
            // Cost views follow the current double mode so they stay consistent after a redraw.
            m_NormalCost.SetActive(!m_isDouble);
            m_DoubleCost.SetActive(m_isDouble);
            m_LevelUpBtn.SetActive(true);
            m_StepUpBtn.SetActive(false);

            // Bar and text update only when the row needs positive experience; the ratio is capped
            // at 1, so 150/100 fills the bar instead of giving 1.5.
            if (tCurrLevelUp.Exp > 0)
            {
                tBuilder = MyStrBuilder.Get();
                tBuilder.Append(m_Unit.Exp).Append("/").Append(tCurrLevelUp.Exp);
                string exp = tBuilder.ToString();
                MyStrBuilder.Recycle(tBuilder);
            
                m_Exp.text = exp;
                float expSliderVal = (float)m_Unit.Exp / tCurrLevelUp.Exp;
                expSliderVal = Mathf.Min(expSliderVal, 1);
                m_ExpSlider.value = expSliderVal;
            }
        }

        //属性列表
        for (int i = 0; i<tCurrLevelUp.AttrIdList.Count; i++)
        {
            int attrId = tCurrLevelUp.AttrIdList[i];
            // A negative attribute id leaves its slot untouched and hidden by the earlier reset;
            // the id itself is the dictionary key for the attribute name.
            if (attrId < 0) continue;

            int tAttrText = tCurrLevelUp.AttrIdList[i];
            
            m_CurrAttrs[i].gameObject.SetActive(true);
            
            tBuilder = MyStrBuilder.Get();
            tBuilder.Append(StrDictionary.GetClientDictionaryString(tAttrText))
                .Append(" +").Append(tCurrLevelUp.AttrValueList[i]);
            string attrStr = tBuilder.ToString();
            MyStrBuilder.Recycle(tBuilder);
            
            m_CurrAttrs[i].text = attrStr;
            
        }
    }

    // 获得背包列表
    private void GetBagList()
    {
        //将BagList复制成BagUnitList
        List<SMDBenYuanItemUnit> tBagUnitList = new List<SMDBenYuanItemUnit>();
        // Copied first so sorting does not reorder the data pool's own list; unlike
        // GetBagListBySelect, nothing is excluded or filtered.
        tBagUnitList.AddRange(BenYuanData.BagList);
        
        //排序
        tBagUnitList.Sort(BenYuanData.CompareTo1);
        
        // With 10 items and 4 columns this gives 2 full rows and a remainder of 2, which becomes a
        // third, shorter row.
        int tRow = tBagUnitList.Count / BAG_COLUMNS;
        int tCol = tBagUnitList.Count % BAG_COLUMNS;
        
        for (int i = 0; i < tRow; i++)
        {
            List<SMDBenYuanItemUnit> tIemList = new List<SMDBenYuanItemUnit>();
            for (int j = 0; j < BAG_COLUMNS; j++)
            {
                tIemList.Add(tBagUnitList[i * BAG_COLUMNS + j]);
            }
            m_BagList.Add(tIemList);
        }

        if (tCol > 0)
        {
            List<SMDBenYuanItemUnit> tItemList = new List<SMDBenYuanItemUnit>();
            for (int i = 0; i < tCol; i++)
            {
                tItemList.Add(tBagUnitList[tRow * BAG_COLUMNS + i]);
            }
            m_BagList.Add(tItemList);
        }
    }

    // 根据当前选择器获得背包列表
    private void GetBagListBySelect()
    {
        // 背包中除去主材料的所有本源
        List<SMDBenYuanItemUnit> tBagUnitList = new List<SMDBenYuanItemUnit>();
        // Works on a copy so removing the main item and sorting leave BenYuanData.BagList
        // unchanged.
        tBagUnitList.AddRange(BenYuanData.BagList);

        // 把主材料移除列表外
        SMDBenYuanItemUnit tMainItem = null;

        for (int i = 0; i < tBagUnitList.Count; i++)
        {
            SMDBenYuanItemUnit tUnit = tBagUnitList[i];
                
            // The main item must not be offered as its own material; breaking right after Remove
            // keeps the loop from stepping over the shortened list.
            if (tUnit.Guid == m_Unit.Guid)
            {                    
                tMainItem = tUnit;
                tBagUnitList.Remove(tMainItem);
                break;
            }
        }

        // Sorting happens before filtering, so the filtered list and m_SelectAllBag keep the
        // sorted order.
        tBagUnitList.Sort(BenYuanData.CompareTo1);

        List<SMDBenYuanItemUnit> BagUnitList = new List<SMDBenYuanItemUnit>();
        for (int i = 0; i < tBagUnitList.Count; i++) 
        {
            SMDBenYuanItemUnit tBenYuanItem = tBagUnitList[i];
            Tab_BenYuanItemBase tItemBase = DataInstance<Shark.Tab_BenYuanItemBase>.Instance.GetDataById(tBenYuanItem.Id);

            if (tItemBase == null)
                continue;

            //一个部位和一个品质都不选
            if (m_SelectIndex[0] == -1 && m_SelectIndex[1] == -1)
            {
                BagUnitList.Add(tBagUnitList[i]);
            }
            // 一个部位都不选择
            else if(m_SelectIndex[1] == -1)
            {
                // 选择铜质
                if (m_SelectIndex[0] == 1)
                {
                    // Type 1 keeps Quality 2 with a nonzero Component, type 2 keeps Quality above
                    // 2 with a nonzero Component, and type 3 keeps only Component 0; any other
                    // type value keeps nothing.
                    if(tItemBase.Quality == 2 && tItemBase.Component != 0)
                        BagUnitList.Add(tBagUnitList[i]);

                }
                // 选择银质
                else if (m_SelectIndex[0] == 2)
                {
                    if (tItemBase.Quality > 2 && tItemBase.Component != 0)
                        BagUnitList.Add(tBagUnitList[i]);
                }
                else if (m_SelectIndex[0] == 3)
                {
                    if (tItemBase.Component == 0)
                        BagUnitList.Add(tBagUnitList[i]);
                }
            }
            // 一个品质都不选
            else if(m_SelectIndex[0] == -1)
            {
                // With only a part chosen, a positive part keeps items whose Component equals it.
                if (m_SelectIndex[1] > 0)
                {
                    if (tItemBase.Component == m_SelectIndex[1])
                        BagUnitList.Add(tBagUnitList[i]);
                }
            }
            else
            {
                // 选择铜质
                if (m_SelectIndex[0] == 1)
                {
                    // With both filters set, only types 1 and 2 are handled, each combined with
                    // the part match, so type 3 plus a part keeps nothing.
                    if (m_SelectIndex[1] > 0 && tItemBase.Component == m_SelectIndex[1] && tItemBase.Quality == 2)
                        BagUnitList.Add(tBagUnitList[i]);
                }
                // 选择银质
                else if (m_SelectIndex[0] == 2)
                {
                    if (m_SelectIndex[1] > 0 && tItemBase.Component == m_SelectIndex[1] && tItemBase.Quality > 2)
                        BagUnitList.Add(tBagUnitList[i]);
                }
            }
        }

        // The flat filtered list is kept for SelectAll, which picks from it in displayed order.
        m_SelectAllBag.Clear();
        m_SelectAllBag.AddRange(BagUnitList);

        //根据过滤条件生成BagList
        int tRow = BagUnitList.Count / BAG_COLUMNS;
        // Rows are cut exactly as in GetBagList: full rows of BAG_COLUMNS, then one shorter row
        // for any remainder.
        int tCol = BagUnitList.Count % BAG_COLUMNS;

        //创建背包列表
        for (int i = 0; i < tRow; i++)
        {
            List<SMDBenYuanItemUnit> tIemList = new List<SMDBenYuanItemUnit>();
            for (int j = 0; j < BAG_COLUMNS; j++)
            {
                tIemList.Add(BagUnitList[i * BAG_COLUMNS + j]);
            }
            m_BagList.Add(tIemList);
        }

        if (tCol > 0)
        {
            List<SMDBenYuanItemUnit> tItemList = new List<SMDBenYuanItemUnit>();
            for (int i = 0; i < tCol; i++)
            {
                tItemList.Add(BagUnitList[tRow * BAG_COLUMNS + i]);
            }
            m_BagList.Add(tItemList);
        }
    }

    /// <summary>
    /// Dropdown arrows are turned 180 degrees when a panel opens; this closes both panels and turns
    /// both arrows back to 0.
    /// </summary>
    private void CloseAllSelectPanel()
    {
        m_TypePanel.SetActive(false);
        m_TypeButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0, 0, 0);
        m_PartPanel.SetActive(false);
        m_PartButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0, 0, 0);
    }

    /// <summary>
    /// Clears the Guid flags only; the selection list has its own clear, and callers use both
    /// together.
    /// </summary>
    private void ClearSelectFrame()
    {
        if (m_SelectFrameDic != null && m_SelectFrameDic.Count > 0)
        {
            m_SelectFrameDic.Clear();
        }
    }

    private void ClearSelectList()
    {
        if (m_SelectItemList != null && m_SelectItemList.Count > 0)
        {
            m_SelectItemList.Clear();
        }
    }

    /// <summary>
    /// Reports whether the current selection would already carry the main item to MaxLevel;
    /// SelectAll and DoubleCheckMax call it after each added item to stop filling. Missing data or
    /// a negative experience sum returns true, which also stops the fill.
    /// </summary>
    private bool CheckLevelMax()
    {
        if (m_SelectItemList == null)
        {
            return true;
        }

        Tab_BenYuanItemBase tItemBase = DataInstance<Shark.Tab_BenYuanItemBase>.Instance.GetDataById(m_Unit.Id);

        if (tItemBase == null)
        {
            return true; 
        }

        int tCurrLevelUpId = BenYuanData.GetLevelUpId(tItemBase.Component, tItemBase.Quality, tItemBase.Step, m_Unit.Level);
            
        Tab_BenYuanItemLevelUp tCurrLevelUp =  DataInstance<Shark.Tab_BenYuanItemLevelUp>.Instance.GetDataById(tCurrLevelUpId);

        if (tCurrLevelUp == null)
        {
            return true;
        }

        // 如果升级后经验值大于当前经验值上限，返回右侧显示
        int tExp = 0;

        for (int i = 0; i <m_SelectItemList.Count; i++)
        {
            SMDBenYuanItemUnit tUnit = m_SelectItemList[i];
            tExp += GetItemExp(tUnit);
        }

        if (tExp < 0)
        {
            return true;
        }

        // Example: unit Exp 40 plus material 150 gives 190 against a requirement of 100, so 90
        // carries into the next level.
        int expCurrentTotal = m_Unit.Exp + tExp;
        if (expCurrentTotal >= tCurrLevelUp.Exp)
        {
            int tMaxLv = 0;
            int tExpExpand = expCurrentTotal - tCurrLevelUp.Exp;
            // Walks the levels above the current one, paying each row's Exp out of the remainder;
            // missing rows are skipped.
            for (int i = 1; i <= tItemBase.MaxLevel - m_Unit.Level; i++)
            {
                int tLevelUpId = BenYuanData.GetLevelUpId(tItemBase.Component, tItemBase.Quality, tItemBase.Step, m_Unit.Level+i);
            
                Tab_BenYuanItemLevelUp tlevelUp =  DataInstance<Shark.Tab_BenYuanItemLevelUp>.Instance.GetDataById(tLevelUpId);

                if (tlevelUp == null)
                {
                    continue;
                }
                
                // A row with negative Exp is treated as reaching MaxLevel: continuing the example,
                // if level 4 needs 80, 10 remains, and level 5 has negative Exp, the result is
                // MaxLevel.
                if (tlevelUp.Exp < 0)
                {
                    tMaxLv = tItemBase.MaxLevel;
                    break;
                }
                else
                {
                    if (tExpExpand >= tlevelUp.Exp)
                    {
                        tExpExpand -= tlevelUp.Exp;
                    }
                    else
                    {
                        // The first level the remainder cannot pay for is the highest reached.
                        tMaxLv = m_Unit.Level+i;
                        break;
                    }
                }
                
            }

            // If the loop finishes without a break, tMaxLv stays 0 and this is false for any
            // positive MaxLevel.
            return (tMaxLv >= tItemBase.MaxLevel);
        }
        // Below the current requirement no level is gained, so the fill may continue.
        return false;
    }

    // SELECT EXP: 选中本源刷新经验条
    private void ShowExp()
    {
        // Redraws the preview from the selection: summed material experience and double cost, the
        // added bar, the reachable level and next attributes, plus m_isNextMax and m_ExpExpand for
        // later checks.
        if (m_SelectItemList == null)
        {
            return;
        }

        if (m_SelectItemList.Count == 0)
        {
            // With nothing selected the preview is cleared and the main area redrawn from m_Unit.
            RefreshInit();
            ShowContent(m_Unit);
        }
        else
        {
            Tab_BenYuanItemBase tItemBase = DataInstance<Shark.Tab_BenYuanItemBase>.Instance.GetDataById(m_Unit.Id);

            if (tItemBase == null)
            {
                return;
            }

            int tCurrLevelUpId = BenYuanData.GetLevelUpId(tItemBase.Component, tItemBase.Quality, tItemBase.Step, m_Unit.Level);
                
            Tab_BenYuanItemLevelUp tCurrLevelUp =  DataInstance<Shark.Tab_BenYuanItemLevelUp>.Instance.GetDataById(tCurrLevelUpId);

            if (tCurrLevelUp == null)
            {
                return;
            }

            // 获得当前经验值
            int tExp = 0;
            int tCost = 0;

            for (int i = 0; i < m_SelectItemList.Count; i++)
            {
                SMDBenYuanItemUnit tUnit = m_SelectItemList[i];
                tExp += GetItemExp(tUnit);
                // Double cost is summed whether or not double mode is on; ConfirmLevelUp checks it
                // only in double mode.
                tCost += GetDoubleCost(tUnit);
            }

            // Stored before the negative-sum check, so the cost is kept even if the preview stops
            // there.
            m_DoubleCostCount = tCost;

            if (tExp < 0)
            {
                return;
            }

            int expCurrentTotal = m_Unit.Exp + tExp;

            // Only the added bar moves; the base bar keeps the unit's own experience, so the
            // difference shows the gain.
            if (tCurrLevelUp.Exp > 0)
            {
                StringBuilder tBuilder = MyStrBuilder.Get();
                tBuilder.Append(expCurrentTotal).Append("/").Append(tCurrLevelUp.Exp);
                string exp = tBuilder.ToString();
                MyStrBuilder.Recycle(tBuilder);
                m_Exp.text = exp;
                float expSliderVal = (float)expCurrentTotal / tCurrLevelUp.Exp;
                expSliderVal = Mathf.Min(expSliderVal, 1);
                m_ExpSliderAdded.value = expSliderVal;
            }

            m_DoubleCostCountLabel.text = tCost.ToString();
            // Cleared first so a leftover value from an earlier selection cannot survive into this
            // one.
            m_ExpExpand = 0;

            if (expCurrentTotal >= tCurrLevelUp.Exp)
            {
                int tMaxLv = 0;
                int tExpExpand = expCurrentTotal - tCurrLevelUp.Exp;
                // Same walk as CheckLevelMax, but it also records the leftover experience when a
                // negative-Exp row ends the climb.
                for (int i = 1; i <= tItemBase.MaxLevel - m_Unit.Level; i++)
                {
                    int tLevelUpId = BenYuanData.GetLevelUpId(tItemBase.Component, tItemBase.Quality, tItemBase.Step, m_Unit.Level+i);
            
                    Tab_BenYuanItemLevelUp tlevelUp =  DataInstance<Shark.Tab_BenYuanItemLevelUp>.Instance.GetDataById(tLevelUpId);

                    if (tlevelUp == null)
                    {
                        continue;
                    }
                    
                    if (tlevelUp.Exp < 0)
                    {
                        tMaxLv = tItemBase.MaxLevel;
                        // Only this path leaves m_ExpExpand above 0, which is what triggers the
                        // confirm dialog in CheckExpExpand.
                        m_ExpExpand = tExpExpand;
                        break;
                    }
                    else
                    {
                        
                        m_ExpExpand = 0;
                        if (tExpExpand >= tlevelUp.Exp)
                        {
                            tExpExpand -= tlevelUp.Exp;
                        }
                        else
                        {
                            tMaxLv = m_Unit.Level+i;
                            break;
                        }
                    }
                }

                // While this is true, CheckMaxClick refuses new items until one selected item is
                // removed.
                m_isNextMax = tMaxLv >= tItemBase.MaxLevel;

                m_LvArrow.SetActive(true);
                m_NextLv.gameObject.SetActive(true);

                if (m_isNextMax)
                {
                    StringBuilder tBuilder = MyStrBuilder.Get();
                    tBuilder.Append("Lv.").Append(tMaxLv).Append("  ").Append(StrDictionary.GetClientDictionaryString(1663013));
                    string lv = tBuilder.ToString();
                    MyStrBuilder.Recycle(tBuilder);
                    m_NextLv.text = lv;
                }
                else
                {
                    StringBuilder tBuilder = MyStrBuilder.Get();
                    tBuilder.Append("Lv.").Append(tMaxLv);
                    string lv = tBuilder.ToString();
                    MyStrBuilder.Recycle(tBuilder);
                    m_NextLv.text = lv;
                }
                
                // The preview row is read at the reached level, not at current level plus one.
                int nextLevelUpId = BenYuanData.GetLevelUpId(tItemBase.Component, tItemBase.Quality, tItemBase.Step, tMaxLv);
            
                Tab_BenYuanItemLevelUp nextLevelUp =  DataInstance<Shark.Tab_BenYuanItemLevelUp>.Instance.GetDataById(nextLevelUpId);
                
                if (nextLevelUp == null)
                {
                    return;
                }
            
                // 刷新属性预览
                for (int i = 0; i<nextLevelUp.AttrIdList.Count; i++)
                {
                    int attrId = nextLevelUp.AttrIdList[i];
                    if (attrId < 0) continue;

                    m_ArrowSprites[i].SetActive(true);
                    m_NextAttrs[i].gameObject.SetActive(true);
                    // Next labels show only the value; the attribute name stays on the matching
                    // current label.
                    m_NextAttrs[i].text = nextLevelUp.AttrValueList[i].ToString();
                }
            }
            else
            {
                m_LvArrow.SetActive(false);
                m_NextLv.gameObject.SetActive(false);
                // Below the first requirement no level changes, so the preview arrow, the next
                // level label and the next attributes are hidden.
                for (int i = 0; i<tItemBase.AttrIdList.Count; i++)
                {
                    m_ArrowSprites[i].SetActive(false);
                    m_NextAttrs[i].gameObject.SetActive(false);
                }
            }
        }
    }

    private void SelectAll(bool bSelect)
    {
        // Sets or clears select-all against the filtered list m_SelectAllBag; the previous
        // selection is dropped either way.
        m_IsSelectAll = bSelect;
        m_SelectAllCheck.SetActive(bSelect);
        ClearSelectFrame();
        ClearSelectList();

        // Example: with 25 strengthens used, at most 5 items are added.
        int selectMax = 30 - m_LevelUpCount;

        if (m_SelectAllBag == null || m_SelectAllBag.Count == 0)
        {
            return;
        }

        if (bSelect)
        {
            for (int i = 0; i<m_SelectAllBag.Count; i++)
            {
                if (i < selectMax)
                {
                    SMDBenYuanItemUnit unit = m_SelectAllBag[i];

                    if (unit != null)
                    {
                        m_SelectItemList.Add(unit);
                        m_SelectFrameDic.Add(unit.Guid, true);

                        // Stops as soon as the selection would reach MaxLevel, so select-all never
                        // adds more than is needed to hit the cap.
                        if (CheckLevelMax())
                        {
                            break;
                        }
                    }
                }
            }
        }
        else
        {
            // Unchecking empties the selection, so the max-level lock is released.
            m_isNextMax = false;
        }

        // Button state, preview and bag frames are refreshed in that order from the rebuilt
        // selection; an empty filtered list returns earlier and skips all three.
        ResetLevelUpBtn();
        ShowExp();
        RefreshBagBySelectType();
    }

    // 获得本源双倍消耗
    private int GetDoubleCost(SMDBenYuanItemUnit vUnit)
    {
        // Returns the row's DoubleCost when positive, otherwise 0, including when the row is
        // missing.
        Tab_BenYuanItemBase tItemBase = DataInstance<Shark.Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);

        if (tItemBase == null)
        {
            return 0;
        }

        if (tItemBase.DoubleCost > 0)
            return tItemBase.DoubleCost;
        
        return 0;
    }
    
    // 获得本源经验
    private int GetItemExp(SMDBenYuanItemUnit vUnit)
    {
        // Total experience an item gives as material: its own Exp plus a base value; items above
        // Quality 2 also add every level-up requirement already paid through their steps. Doubled
        // in double mode for items with a positive DoubleCost.
        int tTotalExp = 0;
        Tab_BenYuanItemBase tItemBase = DataInstance<Shark.Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);

        if (tItemBase == null)
        {
            return 0;
        }

        tTotalExp += vUnit.Exp;

        if (tItemBase.Quality > 2)
        {
            // Keeps the thousands and the last digit of the Id and zeroes the tens and hundreds:
            // Id 12345 gives 12005.
            int tID = vUnit.Id / 1000 * 1000 + vUnit.Id % 10;
            
            for (int i = 0; i < tItemBase.Step; i++)
            {
                // Step i+1 is found by putting the step in the tens digit: 12015 for step 1, 12025
                // for step 2.
                int tBenYuanId = tID + (i + 1) * 10;
                Tab_BenYuanItemBase tBenYuanItemBase = DataInstance<Shark.Tab_BenYuanItemBase>.Instance.GetDataById(tBenYuanId);
               
                if (tBenYuanItemBase == null)
                {
                    continue;
                }

                // Only the first step's base Exp is added; later steps contribute only their level
                // rows.
                if (i == 0)
                {
                    tTotalExp += tBenYuanItemBase.Exp;
                }
                
                for (int j = 0; j <= tBenYuanItemBase.MaxLevel; j++)
                {
                    // Earlier steps count every level 0 to MaxLevel; the item's own step stops
                    // before its current level, so levels not yet reached are excluded.
                    if (i+1 >= tItemBase.Step && j >= vUnit.Level)
                    {
                        break;
                    }
                    
                    // Component 3, Quality 4, step 2, level 5 gives 3000000 + 400000 + 2000 + 5 =
                    // 3402005.
                    int tLevelUpId = tItemBase.Component * 1000000 + tItemBase.Quality * 100000 + (i + 1) * 1000 + j;
                    
                    Tab_BenYuanItemLevelUp tLevelUp = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(tLevelUpId);

                    if (tLevelUp == null)
                    {
                        continue;
                    }

                    if (tLevelUp.Exp > 0)
                    {
                        tTotalExp += tLevelUp.Exp;
                    }
                }
            }
        }
        else
        {
            tTotalExp += tItemBase.Exp;
        }

        // 若是双倍消耗则经验值x2
        if (m_isDouble)
        {
            // Doubling only applies to items with a positive DoubleCost, the same items
            // GetDoubleCost charges for.
            if (tItemBase.DoubleCost > 0)
            {
                tTotalExp = tTotalExp * 2;
            }
        }
        return tTotalExp;
    }

    // 检查点击的本源并判定是否可以点击
    private bool CheckMaxClick(SMDBenYuanItemUnit vClickItem)
    {
        // While the preview is at max, only already-selected items may be clicked; such a click
        // clears the lock so it can be deselected.
        if (m_isNextMax)
        {
            if (!m_SelectItemList.Contains(vClickItem))
            {
                return true;
            }

            m_isNextMax = false;
        }

        return false;
    }

    // 刷新强化按钮
    private void ResetLevelUpBtn()
    {
        // Toggles the button's Active and Inactive children and the click flag from whether
        // anything is selected.
        if (m_SelectItemList.Count == 0)
        {
            m_LevelUpBtn.transform.Find("Active").gameObject.SetActive(false);
            m_LevelUpBtn.transform.Find("Inactive").gameObject.SetActive(true);
            m_CanLevelUpBtnClick = false;
        }
        else
        {
            m_LevelUpBtn.transform.Find("Active").gameObject.SetActive(true);
            m_LevelUpBtn.transform.Find("Inactive").gameObject.SetActive(false);
            m_CanLevelUpBtnClick = true;
        }
    }

    #endregion

    #region Event

    // 当选择背包中物品时判定是否可以选择
    public void OnItemClick(SMDBenYuanItemUnit vUnit, BenYuanItemCtrl vCtrl, bool isSelect)
    {
        // 若副本中本级次数已满
        if (m_LevelUpCount >= 30)
        {
            // Once 30 strengthens are used nothing can be selected, and the clicked cell is set
            // back to unselected.
            MessageTipManager.ShowTips(25108);
            vCtrl.SetSelect(false);
            return;
        }

        // 判断是否到了次数最大上限
        if (!(m_SelectItemList.Count < 30 - m_LevelUpCount) && (!m_SelectItemList.Contains(vUnit)))
        {
            // The cap is 30 minus the used count, so with 28 used only 2 items fit; items already
            // selected can still be deselected.
            MessageTipManager.ShowTips(25110);
            vCtrl.SetSelect(false);
            return;
        }

        if (CheckMaxClick(vUnit))
        {
            // Refused while the preview is already at max and this item is not part of the
            // selection.
            MessageTipManager.ShowTips(25109);
            vCtrl.SetSelect(false);
            return;
        }

        // Adding guards against duplicates; the Guid flag is set in both branches so the rendered
        // frame matches.
        if (isSelect)
        {
            if (!m_SelectItemList.Contains(vUnit))
            {
                m_SelectItemList.Add(vUnit);
            }

            if (m_SelectFrameDic.ContainsKey(vUnit.Guid))
            {
                m_SelectFrameDic[vUnit.Guid] = true;
            }
            else
            {
                m_SelectFrameDic.Add(vUnit.Guid, true);
            }
        }
        else
        {
            m_SelectItemList.Remove(vUnit);
            if (m_SelectFrameDic.ContainsKey(vUnit.Guid))
            {
                m_SelectFrameDic[vUnit.Guid] = false;
            }
            else
            {
                // Deselect writes false instead of removing the key, matching how
                // OnRenderWrapContent reads the dictionary.
                m_SelectFrameDic.Add(vUnit.Guid, false);
            }
        }

        ResetLevelUpBtn();
        ShowExp();

    }

    private void OnRefreshBagList()
    {
        // The bag contents changed, so the old selection is dropped before the rows are rebuilt.
        ClearSelectFrame();
        ClearSelectList();
        RefreshBagBySelectType();
    }

    // 当收到服务器发来的强化成功消息时，更新UI
    private void OnLevelUpSuccess(SMDBenYuanItemUnit vLeveledUpItem)
    {
        // 刷新 主显示区、背包、预览属性、消耗等 数据
        RefreshInit();
        
        // 主显示区
        ShowContent(vLeveledUpItem);

        //播放下方窗口特效
        EffectManager.Instance.CreateEffect("UIEffect/BG_ui_benyuan_01_fenjie",
            m_EffectParent,0,"UIEffect/BG_ui_benyuan_01_fenjie",2000);
        
        //播放属性增益特效
        for(int i = 0; i< m_CurrAttrs.Length; i++) {
            // Attribute effects play only at slots ShowContent just activated for the new level,
            // each at the effect point with the same index.
            if (m_CurrAttrs[i].gameObject.activeSelf) {
                EffectManager.Instance.CreateEffect("UIEffect/BG_ui_benyuan_shuxingtisheng_01",
                    m_EffectPoints[i],0,"UIEffect/BG_ui_benyuan_shuxingtisheng_01",2000);
            }
        }
    }

    private void OnRenderWrapContent(GameObject vObj, int nIndex)
    {
        // Fills one wrap row from m_BagList[nIndex]; a row past the data, or a cell past a short
        // row, gets an empty item.
        if (vObj == null)
        {
            return;
        }

        Transform t = vObj.transform;

        if(nIndex < m_BagList.Count)
        {
            vObj.SetActive(true);
            List<SMDBenYuanItemUnit> tUnits = m_BagList[nIndex];

            if (tUnits != null)
            {
                for (int i = 0; i < BAG_COLUMNS; i++)
                {
                    GameObject go = t.GetChild(i).gameObject;
                    go.SetActive(true);
                    if (i < tUnits.Count)
                    {
                        SMDBenYuanItemUnit tUnit = tUnits[i];
                        if(tUnit != null)
                        {
                            // Cells are renamed to the item Id, as ShowContent does for the large
                            // display.
                            go.name = tUnit.Id.ToString();
                            var tBenYuanItemCtrl = this.CheckAndAddComp<BenYuanItemCtrl>(go);
                            tBenYuanItemCtrl.ChangeItem(tUnit);
                            tBenYuanItemCtrl.IsShowBtn(true);

                            // Cells with no entry are shown unselected.
                            bool tSelected;
                            m_SelectFrameDic.TryGetValue(tUnit.Guid, out tSelected);
                            tBenYuanItemCtrl.SetSelect(tSelected);
                        }
                    }
                    else
                    {
                        // Unused cells in the last partial row are kept active but given no item.
                        var tBenYuanItemCombCtrl = this.CheckAndAddComp<BenYuanItemCtrl>(go);
                        tBenYuanItemCombCtrl.ChangeItem(null);
                    }
                }
            }
        }
        else
        {
            vObj.SetActive(true);
            for (int i = 0; i < BAG_COLUMNS; i++)
            {
                GameObject go = t.GetChild(i).gameObject;
                go.SetActive(true);
                var tBenYuanItemCtrl = this.CheckAndAddComp<BenYuanItemCtrl>(go);
                    tBenYuanItemCtrl.ChangeItem(null);
            }
        }
    }

    private bool CheckIncludeStepUpItem()
    {
        // Any selected item with a nonzero Component and Quality above 2 opens a confirm dialog,
        // and OK continues through CheckExpandAfterInclude; true tells the caller to wait for that
        // answer.
        for (int i = 0; i < m_SelectItemList.Count; i++)
        {
            SMDBenYuanItemUnit tUnit = m_SelectItemList[i];
            Tab_BenYuanItemBase tItemBase = DataInstance<Shark.Tab_BenYuanItemBase>.Instance.GetDataById(tUnit.Id);

            if (tItemBase == null)
            {
                // A selected item with no table row stops the scan and returns false, so no dialog
                // opens.
                return false;
            }

            if (tItemBase.Component != 0 && tItemBase.Quality > 2)
            {
                MessageBoxLogic.CloseBox();
                string countStr = StrDictionary.GetClientDictionaryString(25103);
                
                MessageBoxLogic.OpenOKCancelBox(countStr,
                    StrDictionary.GetClientDictionaryString(1663015),
                    CheckExpandAfterInclude,
                    null,
                    StrDictionary.GetClientDictionaryString(1663016),
                    StrDictionary.GetClientDictionaryString(1663017));

                return true;
            }
        }

        return false;
    }

    private bool CheckExpExpand()
    {
        // Asks for confirmation when the preview left unused experience; OK goes straight to
        // ConfirmLevelUp.
        if (m_ExpExpand > 0)
        {
            MessageBoxLogic.CloseBox();

            // The leftover amount is passed into the dictionary string as its argument.
            string consumeStr = StrDictionary.GetClientDictionaryString(25102, m_ExpExpand.ToString());
            MessageBoxLogic.OpenOKCancelBox(consumeStr,
                StrDictionary.GetClientDictionaryString(1663015),
                ConfirmLevelUp,
                null,
                StrDictionary.GetClientDictionaryString(1663016),
                StrDictionary.GetClientDictionaryString(1663017));
            return true;
        }

        return false;
    }

    private void CheckExpandAfterInclude(object pram)
    {
        // After the first dialog, the leftover check still runs; the request is sent directly only
        // when there is no leftover.
        if (!CheckExpExpand())
        {
            ConfirmLevelUp();
        }
    }

    private void ConfirmLevelUp(object pram = null)
    {
        // In double mode the request is refused with a tip if the StarDust balance is below the
        // summed double cost.
        if (m_isDouble)
        {
            long totalMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int) eCurrencyType.StarDust);
            if (totalMoney < m_DoubleCostCount)
            {
                MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(3103));
                return;
            }
        }
        
        // 确认无误 发消息请求强化
        List<long> tpList = new List<long>();
        for (int i = 0; i < m_SelectItemList.Count; i++)
        {
            tpList.Add(m_SelectItemList[i].Guid);
        }

        // The request carries the main item Guid, the material Guids in selection order and the
        // double flag.
        CG_BenYuanItemLevelUp msg = new CG_BenYuanItemLevelUp();
        msg.Guid = m_Unit.Guid;
        msg.List.AddRange(tpList);
        msg.IsDouble = m_isDouble;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void DoubleCheckMax()
    {
        // Rebuilds a manual selection in its original order after double mode changes item
        // experience, dropping items beyond the cap or past the point where CheckLevelMax reports
        // max.
        if (m_SelectItemList.Count > 0)
        {
            // Same cap as SelectAll, 30 minus strengthens already used.
            int selectMax = 30 - m_LevelUpCount;
            List<SMDBenYuanItemUnit> tSelectItemList = new List<SMDBenYuanItemUnit>();
            tSelectItemList.AddRange(m_SelectItemList);
            ClearSelectFrame();
            ClearSelectList();
            
            for (int i = 0; i<tSelectItemList.Count; i++)
            {
                
                if (i < selectMax)
                {
                    SMDBenYuanItemUnit unit = tSelectItemList[i];

                    if (unit != null)
                    {
                        m_SelectItemList.Add(unit);
                        m_SelectFrameDic.Add(unit.Guid, true);

                        if (CheckLevelMax())
                        {
                            break;
                        }
                    }
                }
            }

            ResetLevelUpBtn();
            ShowExp();
            RefreshBagBySelectType();
        }
    }

    // QIANG HUA BTN CLICK: 强化按钮点击
    public void OnQiangHuaBtnClick()
    {
        // The flag is false while nothing is selected; ResetLevelUpBtn keeps it in step with the
        // selection.
        if (!m_CanLevelUpBtnClick)
        {
            return;
        }

        // The checks run in order and each dialog resumes the chain itself, so returning here
        // avoids sending twice.
        if (CheckIncludeStepUpItem())
        {
            return;
        }

        if (CheckExpExpand())
        {
            return;
        }
        
        ConfirmLevelUp();
    }

    // DOUBLE EXP BTN CLICK: 双倍消耗按钮点击
    public void OnDoubleExpBtnClick()
    {
        // The step-up button is showing only at MaxLevel, where double mode does not apply.
        if (m_StepUpBtn.activeSelf)
            return;

        if (!m_DoubleCostCheck.activeSelf)
        {
            m_isDouble = true;
            m_DoubleCostCheck.SetActive(true);
            m_NormalCost.SetActive(false);
            m_DoubleCost.SetActive(true);
        }
        else
        {
            m_isDouble = false;
            m_DoubleCostCheck.SetActive(false);
            m_NormalCost.SetActive(true);
            m_DoubleCost.SetActive(false);
        }

        // Item experience changes with double mode, so the selection is rebuilt: select-all
        // refills from the filtered list, otherwise the manual picks are rechecked.
        if (m_IsSelectAll)
        {
            SelectAll(m_IsSelectAll);
        }
        else
        {
            DoubleCheckMax();
        }
    }

    // GO TO STEP UP BTN CLICK: 跳转到本源突破页面
    public void OnGoToStepUpBtnClick()
    {
        // The event is fired in the show callback so the step-up panel receives m_Unit only once
        // it is open.
        UIManager.CloseUI(UIInfo.BenYuanLevelUpUI);
        UIManager.ShowUI(UIInfo.BenYuanStepUpUI, (vSync, vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_BenYuanStepUpInit,m_Unit);
        });
    }

    // ALL BTN CLICK: 一键添加按钮点击
    public void OnAllBtnClick()
    {
        // Select-all is ignored at MaxLevel and refused with a tip once 30 strengthens are used.
        if (m_StepUpBtn.activeSelf)
            return;

        if (m_LevelUpCount >= 30)
        { 
            MessageTipManager.ShowTips(25108);
            return;
        }
        
        SelectAll(!m_IsSelectAll);
    }

    // SELECT BTN CLICK: 强化选择面板点击事件
    public void OnSelectBtnClick(GameObject go)
    {
        // Dropdowns stay closed at MaxLevel; opening one turns its arrow 180 degrees.
        if (m_StepUpBtn.activeSelf)
            return;

        if (go == m_TypeButton)
        {
            m_TypePanel.SetActive(true);
            m_TypeButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0, 0, 180);
        }
        else if (go == m_PartButton)
        {
            m_PartPanel.SetActive(true);
            m_PartButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0, 0, 180);
        }
    }

    // TYPE BTN CLICK: 强化选择类型面板点击事件(按钮文字为类型值，-1为全部)
    public void OnTypeBtnClick(GameObject go)
    {
        // Clicking the already-active button again only closes the panels.
        if (m_LastTypeBtn != go)
        {
            int type = -1;
            
            // The label text is the type value; if it does not parse, the filter is left as it
            // was.
            if (int.TryParse(go.GetComponent<UILabel>().text, out type))
            {
                m_SelectType = ESelectType.Type;
                m_SelectIndex[0] = type;
                ClearSelectFrame();
                ClearSelectList();
                m_isNextMax = false;
                RefreshBagBySelectType();
                ShowExp();
                // The selection was cleared and the bag rebuilt first, so select-all, if on,
                // refills from the newly filtered list.
                SelectAll(m_IsSelectAll);
                m_TypeButton.transform.Find("Label").GetComponent<UILabel>().text = BenYuanData.GetTypeName(type);
            }
            
            m_LastTypeBtn = go;
        }
        
        CloseAllSelectPanel();
    }

    // PART BTN CLICK: 强化选择部位面板点击事件(按钮文字为部位值，-1为全部)
    public void OnPartBtnClick(GameObject go)
    {
        if (m_LastPartBtn != go)
        {
            int part = -1;
            
            // The label text is the part value compared with Component; a failed parse leaves the
            // filter unchanged.
            if (int.TryParse(go.GetComponent<UILabel>().text, out part))
            {
                m_SelectType = ESelectType.Part;
                m_SelectIndex[1] = part;
                ClearSelectFrame();
                ClearSelectList();
                m_isNextMax = false;
                RefreshBagBySelectType();
                ShowExp();
                SelectAll(m_IsSelectAll);
                m_PartButton.transform.Find("Label").GetComponent<UILabel>().text = BenYuanData.GetComponentName1(part);
            }
            
            m_LastPartBtn = go;
        }
        
        CloseAllSelectPanel();
    }

    // TYPE MASK CLICK: 选择类型面板遮罩点击事件
    public void OnTypeMaskClick()
    {
        // Closes the type dropdown without changing the filter.
        m_SelectType = ESelectType.None;
        m_TypePanel.SetActive(false);
        m_TypeButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0, 0, 0);
    }

    // PART MASK CLICK: 选择部位面板遮罩点击事件
    public void OnPartMaskClick()
    {
        // Closes the part dropdown without changing the filter.
        m_SelectType = ESelectType.None;
        m_PartPanel.SetActive(false);
        m_PartButton.transform.Find("Arrow").localRotation = Quaternion.Euler(0, 0, 0);
    }

    // CLOSE BTN CLICK: 关闭按钮点击事件
    public void OnCloseBtnClick()
    {
        // Closes the strengthen UI, the same UI closed before opening the step-up screen.
        UIManager.CloseUI(UIInfo.BenYuanLevelUpUI);
    }

    #endregion
}
