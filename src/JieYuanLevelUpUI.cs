/*
 * Drives a panel that raises the level of JieYuan items, one component at a time. Awake wires
 * widgets from the inspector lists, builds one row per equipped item (items that can level next
 * come first) and selects a row. ShowAttrPanel then fills in the cost, the level and the
 * before/after attribute values from the Tab_JieYuanLevelUp row for that component and level. A
 * level-up sends CG_JieYuanLevelUp_Ask. The reply comes back as an event that refreshes the panel
 * and starts a per-frame experience bar animation. When the animation ends it snaps the bar to
 * stored data and, in auto mode, sends the next request, so auto leveling runs as a request,
 * reply, animate loop.
 */
using Shark;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System;

public class JieYuanLevelUpUI : ComponentBase
{
    private UIGrid m_Grid;
    private JieYuanItemCtrl m_ItemCtrl;
    private UIProgressBar m_ProgressBar;
    private UIScrollView m_ScrollView;
    private GameObject m_NoEquipLabel;
    private GameObject m_AttrPanel;
    private GameObject m_RedPoint;
    private GameObject m_ListUnit;
    private GameObject m_LevelArrow;
    private GameObject m_ActiveLevelUpBtn;
    private GameObject m_UnActiveLevelUpBtn;
    private GameObject m_AutoLevelUpStartBtn;
    private GameObject m_AutoLevelUpStopBtn;
    private GameObject m_BtnEffectPoint;
    private GameObject m_LevelUpSuccessEffectPoint;
    private GameObject m_LevelEffectPoint;
    private GameObject m_ItemIconEffectPoint;
    private GameObject m_ExpBarEffectPoint;

    /// <summary>
    /// Rebuilt by ShowAttrPanel for each shown item, in attribute row order, so ShowLevelUpEffect
    /// can attach one effect per row.
    /// </summary>
    List<GameObject> m_AttrEffectPoints = new List<GameObject>();//属性特效挂点
    /// <summary>
    /// Arrow and after-value widgets of the attribute rows, also rebuilt by ShowAttrPanel and read
    /// by index in its next-level comparison.
    /// </summary>
    List<GameObject> m_ArrowGo = new List<GameObject>();
    List<UILabel> m_AttrAfter = new List<UILabel>();

    private GameObject m_JieYuanExpPrefab;
    private Transform m_JieYuanExpEffectRoot;

    /// <summary>
    /// Row index of the currently highlighted row; -1 until the first selection, so OnItemClick
    /// knows there is no earlier row to restore.
    /// </summary>
    private int m_LastIndex = -1;
    /// <summary>
    /// Row index in m_UnitList of the item shown in the panel, kept so the level-up reply can
    /// redraw the same row.
    /// </summary>
    private int CurId = -1;
    /// <summary>
    /// Component of the shown item. The level-up reply is only handled when its component equals
    /// this value.
    /// </summary>
    private int CurComponent = -1;
    private UILabel m_InfoLabel;
    private UILabel m_CostLabel;
    private UILabel m_LevelBefore;
    private UILabel m_LevelAfter;
    private UILabel m_Exp;
    private UIButton m_LevelUpBtn;
    private UIButton m_AutoLevelUpBtn;
    private UISprite m_JieYuanCurExp;

    private UIScrollView m_attrScrollView;
    private UIGrid m_attrGrid;
    private GameObject m_attrGo;
    private bool bIsAuto;
    private SMDJieYuanItemUnit CurItem;

    /// <summary>
    /// Per-component levels indexed by component minus one, both seeded from StrengthenLevel in
    /// Init. NewLevelList takes the level from each server reply, and OldLevelList catches up when
    /// the effect plays, so a level effect plays once per reported increase.
    /// </summary>
    private List<int> OldLevelList = new List<int>();
    private List<int> NewLevelList = new List<int>();
    private List<JieYuanLevelUpUnit> m_UnitList = new List<JieYuanLevelUpUnit>();
    /// <summary>
    /// Maps a component to the first row created for it, so a component chosen elsewhere can be
    /// turned back into a row to click.
    /// </summary>
    private Dictionary<int, GameObject> m_ComponentDic = new Dictionary<int, GameObject>();

    /// <summary>
    /// Reads the player data pool on every access, so each use sees the data as it stands after the
    /// latest server update.
    /// </summary>
    private JieYuanData JieYuanData { get { return GameManager.gameManager.PlayerDataPool.JieYuanData; } }

    /// <summary>
    /// Widgets come from fixed positions in the component's attribute lists. Reordering entries in
    /// those lists silently rebinds fields, so indices here must match the prefab.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> goList = attrList.m_lstGameObj;
        List<UILabel> labelList = attrList.m_lstLabel;
        List<UISprite> spriteList = attrList.m_lstSprite;
        List<UIButton> _buttons = attrList.m_lstUIButton;

        // Buttons 0 to 3 are, in order, single level-up, start auto, stop auto and close.
        m_LevelUpBtn = _buttons[0];
        m_AutoLevelUpBtn = _buttons[1];
        _buttons[0].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        _buttons[1].onClick.Add(new EventDelegate(OnStartAutoLevelUpBtnClick));
        _buttons[2].onClick.Add(new EventDelegate(OnStopAutoLevelUpBtnClick));
        _buttons[3].onClick.Add(new EventDelegate(OnCloseBtnClick));


        m_InfoLabel = labelList[0];
        m_CostLabel = labelList[1];
        m_LevelBefore = labelList[2];
        m_LevelAfter = labelList[3];
        m_Exp = labelList[4];
        m_Grid = goList[0].GetComponent<UIGrid>();
        m_ItemCtrl = CheckAndAddComp<JieYuanItemCtrl>(goList[1], true);
        m_ProgressBar = goList[2].GetComponent<UIProgressBar>();
        m_ScrollView = goList[3].GetComponent<UIScrollView>();
        m_NoEquipLabel = goList[4];
        m_AttrPanel = goList[5];
        m_RedPoint = goList[6];
        m_ListUnit = goList[7];
        m_LevelArrow = goList[8];
        m_ActiveLevelUpBtn = goList[9];
        m_UnActiveLevelUpBtn = goList[10];
        m_AutoLevelUpStartBtn = goList[11];
        m_AutoLevelUpStopBtn = goList[12];
        m_BtnEffectPoint = goList[13];
        m_LevelUpSuccessEffectPoint = goList[14];
        m_LevelEffectPoint = goList[15];
        m_attrScrollView = goList[16].GetComponent<UIScrollView>();
        m_attrGrid = goList[17].GetComponent<UIGrid>();
        m_attrGo = goList[18];
        m_ItemIconEffectPoint = goList[25];
        m_ExpBarEffectPoint = goList[26];

        m_JieYuanExpPrefab = goList[27];
        m_JieYuanExpEffectRoot = goList[28].transform;
        m_JieYuanCurExp = spriteList[0];
    }

    /// <summary>
    /// InitInspector must run first because Init and InitContent use the fields it fills. Init must
    /// create the exp effect before Start, because InitEquipList hides it when the list is empty.
    /// OnEnable registers for level-up replies, and the frame timer drives Update.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        Init();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    void Start()
    {
        InitContent();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_JieYuanLevelUp_Ret>(EEventType.Event_JieYuanLevelUpSuccess, new Action<GC_JieYuanLevelUp_Ret>(OnLevelUpSuccess));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_JieYuanLevelUp_Ret>(EEventType.Event_JieYuanLevelUpSuccess, new Action<GC_JieYuanLevelUp_Ret>(OnLevelUpSuccess));
    }


    public override void Update()
    {
        UpdateExpBarEffect();
    }

    /// <summary>
    /// Unregisters the reply handler before dropping references, so a late reply cannot reach a
    /// torn-down panel.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        m_Grid = null;
        m_ItemCtrl = null;
        m_ProgressBar = null;
        m_ScrollView = null;
        m_NoEquipLabel = null;
        m_AttrPanel = null;
        m_RedPoint = null;
        m_ListUnit = null;
        m_LevelArrow = null;
        m_ActiveLevelUpBtn = null;
        m_UnActiveLevelUpBtn = null;
        m_AutoLevelUpStartBtn = null;
        m_AutoLevelUpStopBtn = null;
        m_BtnEffectPoint = null;
        m_LevelUpSuccessEffectPoint = null;
        m_LevelEffectPoint = null;
        m_ItemIconEffectPoint = null;
        m_ExpBarEffectPoint = null;
        m_JieYuanExpPrefab = null;
        m_JieYuanExpEffectRoot = null;
        m_InfoLabel = null;
        m_CostLabel = null;
        m_LevelBefore = null;
        m_LevelAfter = null;
        m_Exp = null;
        m_LevelUpBtn = null;
        m_AutoLevelUpBtn = null;
        m_JieYuanCurExp = null;
        OldLevelList = null;
        NewLevelList = null;
        m_UnitList = null;
        m_ComponentDic = null;
        m_JieYuanExpEffect = null;
    }

    /// <summary>
    /// Starts with the single and auto buttons visible and the next-level label and arrow hidden.
    /// ShowAttrPanel shows the next level only for items that can still level.
    /// </summary>
    private void Init()
    {
        m_LevelAfter.gameObject.SetActive(false);
        m_LevelArrow.SetActive(false);
        m_ActiveLevelUpBtn.SetActive(true);
        m_AutoLevelUpStartBtn.SetActive(true);
        m_UnActiveLevelUpBtn.SetActive(false);
        m_AutoLevelUpStopBtn.SetActive(false);
        OldLevelList.AddRange(JieYuanData.StrengthenLevel);
        NewLevelList.AddRange(JieYuanData.StrengthenLevel);
        m_InfoLabel.text = StrDictionary.GetClientDictionaryString(25503);
        // Created once and moved along the bar by UpdateExpBarEffect and UpdateJieYuanData.
        m_JieYuanExpEffect = GameObject.Instantiate(m_JieYuanExpPrefab, m_JieYuanExpEffectRoot) as GameObject;
    }

    private void InitContent()
    {
        InitEquipList();
        UpdateRedPoint();
    }

    /// <summary>
    /// Row objects are named by their index so OnItemClick can parse the name back into an
    /// m_UnitList index. After the rows are laid out, one row is clicked: the component stored in
    /// LevelUpSelectComponent if set, otherwise the component of the first row.
    /// </summary>
    private void InitEquipList()
    {
        List<SMDJieYuanItemUnit> list = GetSortedList();

        int first = 0;
        // With no items, every control is disabled and the bar reads 0/0, and nothing is selected,
        // so CurItem stays null and ConfirmLevelUp refuses to send.
        if (list.Count == 0)
        {
            m_NoEquipLabel.SetActive(true);
            m_AttrPanel.SetActive(false);
            m_LevelUpBtn.isEnabled = false;
            m_AutoLevelUpBtn.isEnabled = false;
            m_RedPoint.SetActive(false);
            m_Exp.text = "0/0";
            m_ItemCtrl.gameObject.SetActive(false);
            m_ProgressBar.Set(0, true);
            m_JieYuanExpEffect.SetActive(false);
        }
        else
        {
            m_ItemCtrl.gameObject.SetActive(true);
            m_NoEquipLabel.SetActive(false);
            m_LevelUpBtn.isEnabled = true;
            m_AutoLevelUpBtn.isEnabled = true;


            for (int i = 0; i < list.Count; ++i)
            {
                SMDJieYuanItemUnit itemUnit = list[i];
                GameObject go = NGUITools.AddChild(m_Grid.gameObject, m_ListUnit, false);
                go.name = i.ToString();
                JieYuanLevelUpUnit unit = CheckAndAddComp<JieYuanLevelUpUnit>(go);
                if (unit != null)
                {
                    Tab_JieYuanBase jieYuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemUnit.Id);
                    if (jieYuan == null)
                    {
                        continue;
                    }

                    // Only the first row per component is kept, so selecting by component lands on
                    // that row.
                    if (!m_ComponentDic.ContainsKey(jieYuan.Component))
                    {
                        m_ComponentDic.Add(jieYuan.Component, go);
                    }

                    unit.SetJieYuanLevelUpUnit(itemUnit);
                    m_UnitList.Add(unit);
                    UIEventListener.Get(go).onClick = OnItemClick;

                    // The first sorted item gives the default selection. Because GetSortedList
                    // puts items that can level first, this is a levelable item whenever any
                    // exists.
                    if (i == 0)
                    {
                        first = jieYuan.Component;
                    }
                }
            }

            m_Grid.Reposition();
            m_ScrollView.ResetPosition();

            //快捷操作后回来不再默认第一个
            if (JieYuanData.LevelUpSelectComponent != -1)//玩家选中的层级还在
            {
                OnItemClick(m_ComponentDic[JieYuanData.LevelUpSelectComponent]);
            }
            else
            {
                OnItemClick(m_ComponentDic[first]);
            }
        }
    }

    /// <summary>
    /// Copies the equip list and sorts it by component, then makes two passes: the first keeps
    /// items for which CanJieYuanLevelUpNext is true and the second keeps the rest. Component order
    /// holds within each group. For example, with components 1, 2, 3 where only 3 can level, the
    /// result is 3, 1, 2. Items without a base row, with a component outside StrengthenLevel, or
    /// without a level row are left out of both passes.
    /// </summary>
    private List<SMDJieYuanItemUnit> GetSortedList()
    {
        List<SMDJieYuanItemUnit> list = new List<SMDJieYuanItemUnit>();
        list.AddRange(JieYuanData.EquipList);
        list.Sort(JieYuanData.CompareByComponent);

        List<SMDJieYuanItemUnit> returnList = new List<SMDJieYuanItemUnit>();
        for (int i = 0; i < list.Count; i++)
        {
            SMDJieYuanItemUnit itemUnit = list[i];
            Tab_JieYuanBase jieYuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemUnit.Id);
            if (jieYuan == null)
            {
                continue;
            }

            int component = jieYuan.Component - 1;
            if (component >= 0 && component < JieYuanData.StrengthenLevel.Count)
            {
                int strengthenLevel = JieYuanData.StrengthenLevel[component];
                // Level rows are keyed by component times 1000 plus level. Component 3 at level 12
                // reads row 3012.
                Tab_JieYuanLevelUp jieYuanLevelUp = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(jieYuan.Component * 1000 + strengthenLevel);
                if (jieYuanLevelUp == null)
                {
                    continue;
                }

                bool canLevelUp = JieYuanData.CanJieYuanLevelUpNext(itemUnit.Id);
                if (canLevelUp)
                {
                    returnList.Add(itemUnit);
                }
            }
        }
        for (int i = 0; i < list.Count; i++)
        {
            SMDJieYuanItemUnit itemUnit = list[i];
            Tab_JieYuanBase jieYuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemUnit.Id);
            if (jieYuan == null)
            {
                continue;
            }

            int component = jieYuan.Component - 1;
            if (component >= 0 && component < JieYuanData.StrengthenLevel.Count)
            {
                int strengthenLevel = JieYuanData.StrengthenLevel[component];
                Tab_JieYuanLevelUp jieYuanLevelUp = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(jieYuan.Component * 1000 + strengthenLevel);
                if (jieYuanLevelUp == null)
                {
                    continue;
                }

                bool canLevelUp = JieYuanData.CanJieYuanLevelUpNext(itemUnit.Id);
                if (!canLevelUp)
                {
                    returnList.Add(itemUnit);
                }
            }
        }
        return returnList;
    }

    /// <summary>
    /// Fills the right-hand panel for row nId: the item icon, current level, cost against the
    /// JieYuan point balance, and one UI row per attribute with its current value. For an item that
    /// can level, it also shows the next level and the attribute values that change. Along the way
    /// it stores the animation targets m_NowExp, m_NeedExp and m_NowLevel, which UpdateExpBarEffect
    /// moves toward.
    /// </summary>
    private void ShowAttrPanel(int nId)
    {
        if (nId < 0 || nId >= m_UnitList.Count)
        {
            return;
        }
        // Set before the checks below, so a later redraw still targets this row even if an early
        // return skips the rest.
        CurId = nId;

        if (m_UnitList[nId].CurUnit == null)
        {
            return;
        }

        CurItem = m_UnitList[nId].CurUnit;
        Tab_JieYuanBase jieYuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_UnitList[nId].CurUnit.Id);
        if (jieYuan == null)
        {
            return;
        }

        CurComponent = jieYuan.Component;
        int component = jieYuan.Component - 1;
        if (component < 0 || component >= JieYuanData.StrengthenLevel.Count)
        {
            return;
        }

        int strengthenLevel = JieYuanData.StrengthenLevel[component];
        Tab_JieYuanLevelUp jieYuanLevelUp = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(jieYuan.Component * 1000 + strengthenLevel);
        if (jieYuanLevelUp == null)
        {
            return;
        }

        m_ItemCtrl.ChangeItem(CurItem, false, false);
        m_ItemCtrl.bIsGetPath = true;
        m_ItemCtrl.SetNoneBtnOnClick();
        m_UnitList[nId].RefreshLevelLabel(strengthenLevel, false);
        m_LevelBefore.text = strengthenLevel.ToString();

        int myMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_JieYuanPoint();
        int cost = jieYuanLevelUp.ExpByTime;

        bool isEnouthMoney;
        // Too little money ends auto mode at once, so the auto loop stops before sending a request
        // that cannot be paid. The cost label uses different colour markup for the held amount in
        // each case.
        if (myMoney < cost)
        {
            OnStopAutoLevelUpBtnClick();//钱不够立刻停下
            m_CostLabel.text = string.Format("[ff5d6bff]{0}[-][5fffb9ff]/{1}[-]", GameManager.gameManager.PlayerDataPool.JieYuanData.SetMoneyCount(), cost);//材料不够的显示
            isEnouthMoney = false;
        }
        else
        {
            m_CostLabel.text = string.Format("[5fffb9ff]{0}[-][5fffb9ff]/{1}[-]", GameManager.gameManager.PlayerDataPool.JieYuanData.SetMoneyCount(), cost);
            isEnouthMoney = true;
        }

        // Cleared here because these lists refer to the rows of the previously shown item.
        m_ArrowGo.Clear();
        m_AttrAfter.Clear();
        m_AttrEffectPoints.Clear();
        for (int i = 0; i < jieYuanLevelUp.AttrIdList.Count; ++i)
        {
            int attrId = jieYuanLevelUp.AttrIdList[i];
            int attrValue = jieYuanLevelUp.AttrValueList[i];

            if (attrId < 0 || attrValue < 0)
            {
                continue;
            }

            GameObject go = null;
            // Attribute rows are reused by child index and created only when the grid is short;
            // rows left over from an item with more attributes are hidden after this loop.
            if (i < m_attrGrid.transform.childCount)
            {
                go = m_attrGrid.transform.GetChild(i).gameObject;
                go.SetActive(true);
            }
            else
            {
                go = NGUITools.AddChild(m_attrGrid.gameObject, m_attrGo, false);
            }

            Transform child = go.transform.Find("LevelLabel");
            if (child != null)
            {
                child.GetComponent<UILabel>().text = FormatString(StrDictionary.GetClientDictionaryString(attrId)) + ":";
            }

            child = go.transform.Find("LevelCurrent");
            if (child != null)
            {
                child.GetComponent<UILabel>().text = attrValue.ToString();
            }

            //箭头
            child = go.transform.Find("ArrowSprite");
            if (child != null)
            {
                m_ArrowGo.Add(child.gameObject);
            }

            child = go.transform.Find("LevelAfter");
            if (child != null)
            {
                m_AttrAfter.Add(child.gameObject.GetComponent<UILabel>());
            }

            child = go.transform.Find("EffectPoint");
            if (child != null)
            {
                m_AttrEffectPoints.Add(child.gameObject);
            }

        }

        // Hides rows left over from an item that had more attributes.
        for (int i = jieYuanLevelUp.AttrIdList.Count; i < m_attrGrid.transform.childCount; ++i)
        {
            m_attrGrid.transform.GetChild(i).gameObject.SetActive(false);
        }

        bool isMaxLevel;
        // A false result from CanJieYuanLevelUpNext is handled as the top level. The panel then
        // hides every next-level value, shows only the cost, and leaves the exp targets unchanged.
        bool isMax = JieYuanData.CanJieYuanLevelUpNext(m_UnitList[nId].CurUnit.Id);
        if (!isMax)//满级了
        {
            isMaxLevel = false;
            OnStopAutoLevelUpBtnClick();


            for (int i = 0; i < m_ArrowGo.Count; i++)
            {
                m_ArrowGo[i].SetActive(false);
            }
            for (int i = 0; i < m_AttrAfter.Count; i++)
            {
                m_AttrAfter[i].gameObject.SetActive(false);
            }
            m_CostLabel.text = string.Format("[5fffb9ff]{0}[-]", cost);

            m_LevelAfter.gameObject.SetActive(false);
            m_LevelArrow.gameObject.SetActive(false);
            m_UnitList[nId].RefreshLevelLabel(strengthenLevel, true);
        }
        else
        {
            isMaxLevel = true;
            m_LevelAfter.gameObject.SetActive(true);
            m_LevelArrow.SetActive(true);
            m_LevelAfter.text = (strengthenLevel + 1).ToString();

            // The next level's row sits at the same key plus one. Each attribute is compared by
            // index, and only values that change show an arrow and an after value.
            Tab_JieYuanLevelUp afterLevelUpAttr = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(jieYuan.Component * 1000 + strengthenLevel + 1);

            for (int i = 0; i < m_AttrAfter.Count; i++)
            {
                int addValue = afterLevelUpAttr.AttrValueList[i];
                if (jieYuanLevelUp.AttrValueList[i] == addValue)
                {
                    m_ArrowGo[i].SetActive(false);
                    m_AttrAfter[i].gameObject.SetActive(false);
                }
                else
                {
                    m_ArrowGo[i].SetActive(true);
                    m_AttrAfter[i].gameObject.SetActive(true);
                    m_AttrAfter[i].text = addValue.ToString();
                }
            }

            // Targets for the bar animation. The m_Old fields keep their earlier values, so the
            // bar runs from the old state to this one.
            m_NowExp = JieYuanData.StrengthenExp[component];
            m_NeedExp = jieYuanLevelUp.ExpNeed;
            m_NowLevel = strengthenLevel;
        }

        // The red point and both buttons need enough money and a next level. In auto mode the
        // single button stays disabled. The OnStopAutoLevelUpBtnClick calls above re-enable it,
        // but this line overrides them.
        m_RedPoint.SetActive(isEnouthMoney && isMaxLevel);
        if (!bIsAuto)
        {
            m_LevelUpBtn.isEnabled = isEnouthMoney && isMaxLevel;
        }
        else
        {
            m_LevelUpBtn.isEnabled = false;
        }
        m_AutoLevelUpBtn.isEnabled = isEnouthMoney && isMaxLevel;

        /////升级箭头动画////
        TweenPosition _tween = m_LevelArrow.GetComponent<TweenPosition>();
        // Disabling, resetting the factor to 0 and re-enabling replays the tween from its start
        // each time the panel is redrawn.
        if (_tween != null)
        {
            _tween.enabled = false;
            _tween.tweenFactor = 0;
            _tween.enabled = true;
        }
        for (int i = 0; i < m_ArrowGo.Count; i++)
        {
            TweenPosition __tween = m_ArrowGo[i].GetComponent<TweenPosition>();
            if (__tween != null)
            {
                __tween.enabled = false;
                __tween.tweenFactor = 0;
                __tween.enabled = true;
            }
        }


    }

    private bool ShowExpProgress = false;
    private bool ShowSuccessEffect = false;
    private GameObject m_JieYuanExpEffect;

    /// <summary>
    /// m_Old fields are the values shown by the bar as it animates; m_Now and m_NeedExp fields are
    /// the targets. They start at -1 until UpdateJieYuanData or ShowAttrPanel sets them.
    /// </summary>
    private int m_OldExp = -1;
    private int m_NowExp = -1;
    private int m_OldNeedExp = -1;
    private int m_NeedExp = -1;
    private int m_OldLevel = -1;
    private int m_NowLevel = -1;
    /// <summary>
    /// Exp points added per second while animating. UpdateJieYuanData and each level wrap reset it
    /// to three times the level's exp need, so a full bar takes about a third of a second.
    /// </summary>
    private float m_Speed = 1000;

    /// <summary>
    /// Runs every frame but does nothing until OnLevelUpSuccess sets ShowExpProgress. Each frame
    /// adds at least 1 exp. At speed 300 with a frame time of 0.016 the step is 4.8, rounded to 5.
    /// If the target level is higher, filling the bar wraps it to 0, raises the shown level,
    /// switches to the new need and plays the level-up effects. Once no wrap is pending and the
    /// shown exp reaches the target, the animation ends.
    /// </summary>
    private void UpdateExpBarEffect()
    {
        if (!ShowExpProgress)
        {
            return;
        }

        // Played every frame while the bar is moving.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SOUND_TYPE.LINGHUN_GUANGGAO_JINDUTIAO);

        bool IsLevelUp = m_OldLevel < m_NowLevel;
        m_OldExp += Mathf.Max(1, System.Convert.ToInt32(m_Speed * UnityEngine.Time.deltaTime));
        if (IsLevelUp)
        {
            if (m_OldExp >= m_OldNeedExp)
            {
                m_OldExp = 0;
                m_OldLevel++;
                m_OldNeedExp = m_NeedExp;
                m_Speed = (float)m_NeedExp * 3;
                ShowLevelUpEffect();
                if (m_OldLevel >= m_NowLevel)
                {
                    IsLevelUp = false;
                }
            }
        }

        // Clamped because a step can overshoot the need, which would push the bar past full.
        float value = (float)m_OldExp / (float)m_OldNeedExp;
        value = Mathf.Clamp01(value);
        m_ProgressBar.Set(value, true);

        StringBuilder sb = MyStrBuilder.Get();
        sb.Append(m_OldExp);
        sb.Append("/");
        // The denominator is the target level's need, while the fill ratio uses m_OldNeedExp.
        sb.Append(m_NeedExp);
        string str = sb.ToString();

        MyStrBuilder.Recycle(sb);

        UIManager.SetLabel(m_Exp, str);

        // Places the glow at the bar's fill edge, between the sprite's minimum width and its full
        // width, and hides it when the bar is empty.
        m_JieYuanExpEffect.transform.localPosition = new Vector3(m_JieYuanCurExp.minWidth + (m_JieYuanCurExp.width - m_JieYuanCurExp.minWidth) * value, 0, 0);
        m_JieYuanExpEffect.SetActive(value > float.Epsilon);

        if (!IsLevelUp && m_OldExp >= m_NowExp)
        {
            // Snapping to stored data also clears ShowExpProgress, which ends the animation. In
            // auto mode the next request is sent only after this point, so each auto step waits
            // for its animation to finish.
            UpdateJieYuanData(CurId);
            if (bIsAuto)
            {
                ConfirmLevelUp();
            }
        }
    }

    /// <summary>
    /// Ends any running animation and sets the bar straight from the stored level and exp of row
    /// nId. At the top level it shows a full bar with a dictionary text. Otherwise it sets the old
    /// and target values equal, so the next animation starts from the current state.
    /// </summary>
    private void UpdateJieYuanData(int nId)
    {
        if (nId < 0 || nId >= m_UnitList.Count)
        {
            return;
        }

        if (m_UnitList[nId].CurUnit == null)
        {
            return;
        }

        Tab_JieYuanBase jieYuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_UnitList[nId].CurUnit.Id);
        if (jieYuan == null)
        {
            return;
        }

        int strengthenLevel = JieYuanData.GetJieYuanStrengthenLevel(jieYuan.Component);
        Tab_JieYuanLevelUp jieYuanLevelUp = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(jieYuan.Component * 1000 + strengthenLevel);
        if (jieYuanLevelUp == null)
        {
            return;
        }

        ShowExpProgress = false;
        bool isMax = JieYuanData.CanJieYuanLevelUpNext(m_UnitList[nId].CurUnit.Id);
        if (!isMax)//满级了
        {
            m_ProgressBar.Set(1, true);
            m_Exp.text = StrDictionary.GetClientDictionaryString(1663014);
            m_JieYuanExpEffect.transform.localPosition = new Vector3(m_JieYuanCurExp.width, 0, 0);
            m_JieYuanExpEffect.SetActive(true);
        }
        else
        {
            m_OldExp = JieYuanData.GetJieYuanStrengthenExp(jieYuan.Component);
            m_NowExp = JieYuanData.GetJieYuanStrengthenExp(jieYuan.Component);
            m_OldNeedExp = jieYuanLevelUp.ExpNeed;
            m_NeedExp = jieYuanLevelUp.ExpNeed;

            m_OldLevel = JieYuanData.GetJieYuanStrengthenLevel(jieYuan.Component);
            m_NowLevel = JieYuanData.GetJieYuanStrengthenLevel(jieYuan.Component);
            // A zero need would divide by zero, so the bar, label and glow keep their previous
            // state in that case.
            if (m_NeedExp != 0)
            {
                float value = (float)m_NowExp / (float)m_NeedExp;
                m_ProgressBar.value = value;
                m_Exp.text = m_NowExp + "/" + m_NeedExp;
                m_Speed = jieYuanLevelUp.ExpNeed * 3;

                m_JieYuanExpEffect.transform.localPosition = new Vector3(m_JieYuanCurExp.minWidth + (m_JieYuanCurExp.width - m_JieYuanCurExp.minWidth) * value, 0, 0);
                m_JieYuanExpEffect.SetActive(value > float.Epsilon);
            }
        }
    }

    private string m_EffectName1 = "WS_UI_jinengshengji_anniu";
    private string m_EffectName2 = "WS_UI_shuxingtisheng_01_tip";
    private string m_EffectName3 = "WS_UI_jieyuan_07_DJTS";
    private string m_ExpBarEffectName = "WS_UI_jindutiao_01";

    /// <summary>
    /// Called from UpdateExpBarEffect at each level wrap. The button effect plays only for manual
    /// level-ups, because auto mode sets ShowSuccessEffect. The level, attribute and icon effects
    /// play only while NewLevelList is ahead of OldLevelList for the current component;
    /// OldLevelList is then updated, so they play once per reported increase.
    /// </summary>
    private void ShowLevelUpEffect()
    {
        if (!ShowSuccessEffect)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/" + m_EffectName1, m_BtnEffectPoint, 0, m_EffectName1, UI_RORDER_GROUP.URG_3);
        }

        int oldLevel = OldLevelList[CurComponent - 1];
        int newLevel = NewLevelList[CurComponent - 1];
        if (newLevel > oldLevel)
        {
            OldLevelList[CurComponent - 1] = newLevel;

            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("WSUIeffect/");
            sb.Append(m_EffectName2);
            string effectPath = sb.ToString();

            MyStrBuilder.Recycle(sb);

            EffectManager.Instance.CreateEffect(effectPath, m_LevelEffectPoint, 0, m_EffectName2, UI_RORDER_GROUP.URG_2);

            Tab_JieYuanBase jieYuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(CurItem.Id);
            if (jieYuan != null)
            {
                for (int i = 0; i < jieYuan.BaseAttrIdList.Count; ++i)
                {
                    if (jieYuan.BaseAttrIdList[i] < 0 || jieYuan.BaseAttrValueList[i] < 0)
                    {
                        continue;
                    }

                    // Bounded by m_AttrEffectPoints, which ShowAttrPanel fills only with rows that
                    // have an EffectPoint child.
                    if (i < m_AttrEffectPoints.Count)
                    {
                        EffectManager.Instance.CreateEffect(effectPath, m_AttrEffectPoints[i], 0, m_EffectName2, UI_RORDER_GROUP.URG_2);
                    }
                }
            }

            sb = MyStrBuilder.Get();
            sb.Append("WSUIeffect/");
            sb.Append(m_EffectName3);
            effectPath = sb.ToString();

            MyStrBuilder.Recycle(sb);

            EffectManager.Instance.CreateEffect(effectPath, m_ItemIconEffectPoint, 0, m_EffectName3, UI_RORDER_GROUP.URG_2);
        }
    }

    /// <summary>
    /// Uses the same CheckLevelUpUnitRedPoint test as CanLevelUp, so a row shows a red point
    /// exactly when a request for it would be sent.
    /// </summary>
    private void UpdateRedPoint()
    {
        for (int i = 0; i < m_UnitList.Count; ++i)
        {
            JieYuanLevelUpUnit unit = m_UnitList[i];
            if (unit == null)
            {
                continue;
            }

            SMDJieYuanItemUnit itemUnit = unit.CurUnit;
            if (itemUnit == null)
            {
                continue;
            }

            bool canShow = JieYuanData.CheckLevelUpUnitRedPoint(itemUnit.Id);
            unit.SetRedPoint(canShow);
        }
    }

    /// <summary>
    /// Stores the server's new level so that ShowLevelUpEffect, which runs later from the
    /// animation, sees an increase.
    /// </summary>
    private void UpdateEffect(GC_JieYuanLevelUp_Ret vMsg)
    {
        NewLevelList[vMsg.Component - 1] = vMsg.EquipLevel;
    }

    /// <summary>
    /// Replies for other components are ignored. The order matters: ShowAttrPanel sets new targets
    /// while the old values stay in place, UpdateEffect records the level, and only then does the
    /// animation start.
    /// </summary>
    private void OnLevelUpSuccess(GC_JieYuanLevelUp_Ret vMsg)
    {
        if (vMsg.Component == CurComponent)
        {
            ShowAttrPanel(CurId);
            UpdateRedPoint();
            UpdateEffect(vMsg);
            ShowExpProgress = true;
        }
    }

    /// <summary>
    /// Clearing ShowSuccessEffect lets the button effect play when this request's animation wraps a
    /// level.
    /// </summary>
    public void OnLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SOUND_TYPE.LINGHUN_GUANGGAO_HECHENG);

        ShowSuccessEffect = false;
        ConfirmLevelUp();
    }

    /// <summary>
    /// Any click ends auto mode. The object name is the row index set in InitEquipList, not a
    /// component. The previous row is sent SetClickState before the new one. ShowAttrPanel runs
    /// before UpdateJieYuanData, so the bar is snapped using the newly selected row.
    /// </summary>
    public void OnItemClick(GameObject go)
    {
        OnStopAutoLevelUpBtnClick();

        int componentId = -1;
        if (Int32.TryParse(go.name, out componentId))
        {
            if (componentId < 0 || componentId >= m_UnitList.Count)
            {
                return;
            }

            if (m_LastIndex >= 0)
            {
                m_UnitList[m_LastIndex].SetClickState();
            }

            // The stored component selection applies once. The list scrolls to the row and the
            // value is cleared, so later clicks do not scroll.
            if (JieYuanData.LevelUpSelectComponent != -1)
            {
                UIManager.SetScrollViewOffset(m_ScrollView, componentId * 96, true);
                JieYuanData.LevelUpSelectComponent = -1;
            }
            m_UnitList[componentId].SetClickState();
            m_LastIndex = componentId;
            ShowAttrPanel(componentId);
            UpdateJieYuanData(componentId);
        }
    }

    /// <summary>
    /// Sends the first request. Each later one is sent from UpdateExpBarEffect after the reply's
    /// animation ends, until CanLevelUp fails, money runs out or the user stops or selects a row.
    /// </summary>
    public void OnStartAutoLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SOUND_TYPE.LINGHUN_GUANGGAO_HECHENG);

        bIsAuto = true;
        ShowSuccessEffect = true;
        m_LevelUpBtn.isEnabled = false;
        m_AutoLevelUpStartBtn.gameObject.SetActive(false);
        m_AutoLevelUpStopBtn.gameObject.SetActive(true);
        ConfirmLevelUp();
    }

    /// <summary>
    /// Re-enables the single button without checking money or level. ShowAttrPanel corrects the
    /// button state when it runs next.
    /// </summary>
    public void OnStopAutoLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SOUND_TYPE.LINGHUN_GUANGGAO_HECHENG);

        bIsAuto = false;
        m_LevelUpBtn.isEnabled = true;
        m_AutoLevelUpStartBtn.gameObject.SetActive(true);
        m_AutoLevelUpStopBtn.gameObject.SetActive(false);
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SOUND_TYPE.LOCAL_UI_CLOSE_BUTTON);
        UIManager.CloseUI(UIInfo.JieYuanLevelUpUI);
    }

    /// <summary>
    /// Sends only the component. The reply comes back through Event_JieYuanLevelUpSuccess to
    /// OnLevelUpSuccess.
    /// </summary>
    private void ConfirmLevelUp()
    {
        if (!CanLevelUp())
        {
            return;
        }

        Tab_JieYuanBase jieYuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(CurItem.Id);
        CG_JieYuanLevelUp_Ask vMsg = new CG_JieYuanLevelUp_Ask();
        vMsg.Component = jieYuan.Component;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// False when nothing is selected, such as when the equip list is empty.
    /// </summary>
    private bool CanLevelUp()
    {
        if (CurItem == null)
        {
            return false;
        }

        bool ret = JieYuanData.CheckLevelUpUnitRedPoint(CurItem.Id);
        return ret;
    }

    /// <summary>
    /// Builds the first character, then the whole name wrapped in colour markup, then the second
    /// character. For "AB" the result is "A[00000000]AB[-]B". The name must have at least two
    /// characters.
    /// </summary>
    private string FormatString(string vName)
    {
        string str = "";
        str = string.Format("{0}[00000000]{1}[-]{2}", vName[0], vName, vName[1]);
        return str;
    }
}
