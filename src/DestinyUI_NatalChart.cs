/*
 * Runs the natal chart screen of the destiny feature: an overview grid of chart items and a detail
 * view that switches among three sub-panels, MingPan, MingHun and MingYuan. Awake waits for
 * TheDestinyManager to load the chart part, then binds the prefab references, builds one grid item
 * per NatalChart table row, and picks an entry chart from the cached UI id or from the first chart
 * that can be unlocked. CurSelectId is the shared state: every Show method reads table rows keyed
 * from it, and the sub-panel methods write CurSelectId*1000 plus a panel code back into the UI
 * cache. Button handlers check backpack counts locally and send network requests. The events
 * registered in OnEnable then redraw the panels, and UpDateRedPoint recomputes red points with the
 * same rules as IsMeetCondition.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Shark;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Awake, OnEnable, OnDisable and Update are ComponentBase overrides. Most other members are UI
/// handlers and redraw helpers that read and write the selection fields declared below.
/// </summary>
public class DestinyUI_NatalChart : ComponentBase
{
    /// <summary>
    /// Show-type bit value for EnumItemShowType.DestinyNeedTips, read once in InitPanel. Both item
    /// controls (ItemCtrl and ChuiLianItemCtrl) receive it in ChangeItem.
    /// </summary>
    private int BitNum;
    /// <summary>
    /// Temper values are stored as integers on a scale where this constant is a full unit, so
    /// dividing by it gives a ratio. For example, a stored 7500 becomes 0.75, which FormatResult
    /// places in its 0.7 to 0.85 colour band.
    /// </summary>
    private const float MaxValue = 10000;
    /// <summary>
    /// Temper values for CurSelectId from before the latest temper response. ShowChuiLianSubPanel
    /// compares them index by index with curDataList to choose each row's change tag, then stores
    /// curDataList as the new previous data.
    /// </summary>
    private List<int> preDataList;
    /// <summary>
    /// Current temper values, one int per attribute slot of Tab_DestinyTemperBase. UpdateComabt
    /// also assigns this field while it loops over every temper row, so after a combat refresh it
    /// holds the last row's data until ShowChuiLianSubPanel loads it again.
    /// </summary>
    private List<int> curDataList;
    /// <summary>
    /// Per-attribute flags from the manager. A 0 entry is tagged by comparing previous and current
    /// values; any other entry is tagged 4, which hides that row's state icon.
    /// </summary>
    private List<int> isSuccessfulList;
    private List<int> idList;
    /// <summary>
    /// One temper-count threshold per CuiLian slot, filled by RefreshLimitTemperCount from culture
    /// rows CurSelectId*1000+1 to +5. RefreshCuiLianItem uses consecutive entries as the bounds of
    /// each slot's progress bar.
    /// </summary>
    private List<int> LimitTemperCountList;
    /// <summary>
    /// Change tag per temper attribute row: 1 gold arrow with effect, 2 grey arrow turned 270
    /// degrees, 3 green arrow with effect, 4 icon hidden. Every entry is reset to 0 at the start of
    /// ShowChuiLianSubPanel.
    /// </summary>
    private int[] changeDataTagArr = new int[(int) EnumTemperChangeState.Max];

    /// <summary>
    /// Id of the chart shown in the detail view, or -1 before any selection. Table keys are built
    /// from it as CurSelectId*1000 + level or slot index, so it must name a Tab_DestinyBase row
    /// before any Show method runs.
    /// </summary>
    private int CurSelectId = -1;

    /// <summary>
    /// CurSelectId as it was at the end of the previous ShowChuiLianSubPanel. A temper state icon
    /// is shown only when the same chart is redrawn, so switching charts does not show arrows from
    /// a comparison made for a different chart.
    /// </summary>
    private int LastSekectId = -1;
    // 问题溯源用
    private int LastSekectId2 = -1;

    /// <summary>
    /// Attribute values of the MingHun level row currently shown. ShowMingHunPanel recreates this
    /// array with five slots, and BreakOutBtnClick reads it, so a level-up click depends on
    /// ShowMingHunPanel having drawn the same chart first.
    /// </summary>
    private int[] curAttrValue;
    /// <summary>
    /// Attribute values of the next MingHun level row, filled only when such a row exists.
    /// Otherwise every slot stays 0 after the array is recreated.
    /// </summary>
    private int[] nextAttrValue;
    /// <summary>
    /// Parents of the five MingHun passive skill icons, taken from the first enumMingHunSkill.Max
    /// children of the skill root. BreakOutBtnClick uses slots 1 to 4 for the milestone effects at
    /// levels 25, 50, 75 and 100.
    /// </summary>
    private GameObject[] skillParentArr = new GameObject[5];
    /// <summary>
    /// Five DestinyCuiLian widgets, one per child of m_CuiLianRoot. InitPanel creates them and the
    /// MingYuan panel redraws them; the loops use CuiLianAttr.Length, so the root must have no more
    /// than five children.
    /// </summary>
    private DestinyCuiLian[] CuiLianAttr = new DestinyCuiLian[5];

    /// <summary>
    /// Which sub-panel is showing. ShowMingPanPanel, ShowMingHunPanel and ShowMingYuanPanel set it.
    /// The centre tab, Pre/Next and the close paths read it to decide what to animate and redraw.
    /// </summary>
    private OpenPanelType openPanelType = OpenPanelType.MingPanPanel;

    /// <summary>
    /// Inspector templates whose curve and duration are copied into each CuiLian item's own
    /// TweenScale. This one drives the show animation, and the next one drives the hide animation.
    /// </summary>
    private TweenScale animationCurve = null;
    private TweenScale animationCurveRevert = null;
    /// <summary>
    /// TweenScale on the MingHun close button. SetTweenScaleValue reconfigures it each time the
    /// panel opens.
    /// </summary>
    private TweenScale tweenScale1_minghun;
    private TweenScale tweenScale1_mingyuan;

    /// <summary>
    /// First and last ids of the type-1 DestinyBase list. GoPreBtnClick and GoNextBtnClick keep
    /// CurSelectId within these bounds.
    /// </summary>
    private int ChartFirstId = -1;
    private int ChartLastId = -1;
    /// <summary>
    /// Fade-in on the MingPan panel, replayed from the start whenever MingPan is shown again after
    /// another sub-panel.
    /// </summary>
    private TweenAlpha tweenAlpha_mingpan;
    private UIPanel m_MingPanUIPanel;
    private int PeiYuanDefaultSelectId = -1;
    private int CurTemperTotalCount = -1;
    /// <summary>
    /// Set by UpDateRedPoint to true when the selected chart's temper list is empty, or when any
    /// configured attribute is below MaxPercent. The MingYuan red points are shown only while it is
    /// true.
    /// </summary>
    private bool NotMaxTemper = false;
    /// <summary>
    /// CombatShow on the combat prefab instance created in InitPanel. UpdateComabt pushes the total
    /// combat value into it.
    /// </summary>
    private CombatShow CombatList = null;

    /// <summary>
    /// Guards against a second close click while DelayShowMingPanPanel waits. The coroutine clears
    /// both flags when it restores MingPan.
    /// </summary>
    private bool IsCloseingMingHun = false;
    private bool IsCloseingMingYuan = false;
    /// <summary>
    /// Set by cache entry code 3. On the next first-time CuiLian redraw, ShowCuiLianItemIndex
    /// records the first slot that is not yet unlocked, and that slot's tip is opened once.
    /// </summary>
    private bool IsShowCuilianItemTips = false;
    private int ShowCuiLianItemIndex = -1;

    /// <summary>
    /// While true, the touch branch of CheckToClose does not re-run UpDateRedPoint. GoNextAndPreUE
    /// sets it back to false after each redraw.
    /// </summary>
    private bool IsShowingNextAndPreUE = false;
    /// <summary>
    /// Grid items keyed by Tab_DestinyBase id, built once in InitItemGrid. Dictionary.Add throws on
    /// a duplicate id, and lookups by key throw when the id has no item.
    /// </summary>
    private Dictionary<int, DestinyUI_NatalChartItem> natalChartItemDic = new Dictionary<int, DestinyUI_NatalChartItem>();

    private UIItemCtrl ItemCtrl;
    private UIItemCtrl ChuiLianItemCtrl;
    private GameObject m_LockSeal;
    private GameObject m_CombatParent;
    private GameObject m_CombatPrefab;
    private GameObject m_CuiLianRoot;
    private GameObject m_CuiLianPrefab;
    private UIButton m_GoPreBtn;
    private UILabel m_LeftFragmentName;
    private UISprite m_MingHunSkillProgress;
    private GameObject m_SuiPianPanel;
    private GameObject m_MingHunPanel;
    private GameObject m_MingYuanPanel;
    private GameObject m_Skill;
    private GameObject m_AttrList;
    private Transform m_AttrListTr;
    private GameObject m_SquareItem;
    private GameObject m_MingHunSkillRoot;
    private GameObject m_MingHunSkillItem;
    private GameObject m_ChuiLianAttrList;
    private Transform m_ChuiLianAttrListTr;
    private GameObject m_ChuiLianSquareItem;
    private GameObject m_SquareItemBg;
    private GameObject m_MaxLevelBg;
    private GameObject m_ChuiLianItemBg;
    private GameObject m_ChuiLianMaxIcon;
    private GameObject m_ButtonEffectPrefab;
    private GameObject m_ButtonEffectRoot1;
    private GameObject m_ButtonEffectRoot2;
    private GameObject m_ButtonEffectRoot3;
    private GameObject m_LeftEffectRoot01;
    private GameObject m_AlreadyGetBg;
    private UISprite m_MHProgress01;
    private UISprite m_MHProgress02;
    private UISprite m_MHProgress03;
    private UISprite m_MHProgress04;
    private UILabel m_RightFragmentName;
    private UILabel m_FragmentDesc;
    private UILabel m_GetPath01;
    private UILabel m_GetPath02;
    private UILabel m_SkillName;
    private UILabel m_SkillDesc;
    private UILabel m_PathName;
    private UILabel m_MingHunNeedLabel;
    private UILabel m_BreakOutLabel;
    private UIButton m_GoNextBtn;
    private UIButton m_ChuiLianBtn;
    private TweenRotation tweenRotation;
    private UISprite m_TabCenter;
    private UIButton m_AutoChuiLianBtn;
    private GameObject itemPrefab;
    private GameObject overviewPanel;
    private TweenPosition overviewPanelTP;
    private GameObject detailPanel;
    private GameObject m_RedPoint7_Pan;
    private GameObject m_RedPoint3;
    private GameObject m_RedPoint4;
    private GameObject m_RedPoint5;
    private GameObject m_RedPoint6;
    private GameObject m_RedPoint7;
    private GameObject m_RedPoint12;
    private GameObject m_RedPoint13;
    private UIButton m_MingHunCloseShowBtn;
    private UIButton m_MingYuanCloseShowBtn;
    private UIButton m_OpenMingHunDeActiveBtn;
    private UIButton m_OpenMingYuanDeActiveBtn;
    private UIButton m_GoGoChallengeBtn;
    private UIButton m_BreakOutBtn;
    private UISprite m_OpenMingHunActiveBtn;
    private UISprite m_OpenMingYuanActiveBtn;
    private UIGrid itemGrid;

    /// <summary>
    /// Sub-panels of the detail view. SwitchPanel and SetSelectButtonState use the codes 1, 2 and 3
    /// for the same three panels in this order.
    /// </summary>
    enum OpenPanelType
    {
        MingPanPanel,
        MingHunPanel,
        MingYuanPanel
    }

    /// <summary>
    /// The body of the callback runs only once LoadPart_NatalChart01 invokes it. Until then
    /// overviewPanelTP is null, so Update and PlayEnterAni do nothing. InitInspector has to run
    /// first because every later step reads the fields it sets, and InitItemGrid has to come before
    /// the entry choice because that choice looks up natalChartItemDic.
    /// </summary>
    public override void Awake()
    {
        GameManager.gameManager.TheDestinyManager.LoadPart_NatalChart01(() =>
        {
            InitInspector();
            InitItemGrid();
            InitPanel();
            CheckUnlock();
            PlayEnterAni();

            CEventManager.Instance.FireEvent(EEventType.Event_ShowArtifactUIEffect, false);

            // The cache id packs chart and sub-panel as chartId*1000 + code. For example, 12002
            // means chart 12 with code 2, which opens MingYuan. ShowUIOfCommonItem decodes it.
            int cacheId = UIManager.GetCacheUIInfo();
            int natalChartId = IsMeetCondition();
            //判定入口，如果缓存信息有正确施加货魂服丹的id，从该id处入口； 如果可施加货魂服丹不为0的节气，从最早的节气入口
            bool curMovState = GameManager.gameManager.TheDestinyManager.GetMovOpenState();
            // No entry chart is opened while an unlock sequence is running. CheckUnlock has just
            // started that sequence's coroutine.
            if (!GameManager.gameManager.TheDestinyManager.Unlocking)
            {
                if (cacheId > 0 && natalChartItemDic.ContainsKey(cacheId / 1000))
                {
                    ShowUIOfCommonItem(cacheId);
                }
                else
                {
                    // natalChartId is -1 when no chart qualifies. The level check restricts the
                    // automatic open to a chart that is still at level 0 but already meets its
                    // unlock rule.
                    if (curMovState && natalChartId > 0 && natalChartItemDic[natalChartId].level <= 0)
                    {
                        //如果可解锁节气等级为0,直接进入该节气
                        natalChartItemDic[natalChartId].OnClick();
                    }
                }
            }

            // The detail state is turned off in the manager after entry. Opening an item is
            // expected to switch it on again.
            GameManager.gameManager.TheDestinyManager.ChangeDestinyNatalChartDetail(false);
        });

        // Creates a per-frame update timer for Update.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Each handler registered here has a matching UnRegisterEvent with the same generic arguments
    /// in OnDisable. The PlayEnterAni call replays the overview slide when the screen is
    /// re-enabled; on the very first enable the assets are not loaded yet, so the call returns
    /// without doing anything.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_DestinyClickObj, ClickSceneObj);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyNatalUnLock, ShowMingPanPanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyNatalUpdateLevel, ShowMingHunPanel);
        CEventManager.Instance.RegisterEvent<bool, bool>(EEventType.Event_DestinyTemperLevelUp, ShowChuiLianSubPanel);
        CEventManager.Instance.RegisterEvent<bool, bool, bool>(EEventType.Event_DestinyCultureLevelUp, RefreshCuiLianItem);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyUpdateRedPoint, UpDateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyUpdateCombat, UpdateComabt);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyStoryEnd, PlayEnterAni);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_DestinyCuiLianTipsBtnClick, PeiYuanBtnClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyCloseCommonItemTips, CloseCommonItemTips);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyTemperRedPoint, UpdatePageRedPoint);
        PlayEnterAni();
    }

    /// <summary>
    /// Unregisters exactly what OnEnable registered, so no event reaches this component while it is
    /// disabled.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_DestinyClickObj, ClickSceneObj);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyNatalUnLock, ShowMingPanPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyNatalUpdateLevel, ShowMingHunPanel);
        CEventManager.Instance.UnRegisterEvent<bool, bool, bool>(EEventType.Event_DestinyCultureLevelUp, RefreshCuiLianItem);
        CEventManager.Instance.UnRegisterEvent<bool, bool>(EEventType.Event_DestinyTemperLevelUp, ShowChuiLianSubPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyUpdateRedPoint, UpDateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyUpdateCombat, UpdateComabt);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyStoryEnd, PlayEnterAni);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_DestinyCuiLianTipsBtnClick, PeiYuanBtnClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyCloseCommonItemTips, CloseCommonItemTips);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyTemperRedPoint, UpdatePageRedPoint);

        // 防止NatalChartItem.OnDisable的重置状态被意外重置
        if (DestinyUI_NatalChartItem.selectItem != null) DestinyUI_NatalChartItem.selectItem.Unselect();
    }


    public override void Update()
    {
        // No empty-space check until the chart assets have loaded and the panel fields are set.
        if (overviewPanelTP != null)
        {
            CheckToClose();
        }
    }

    /// <summary>
    /// Binds the fixed slots of the prefab's attribute list to fields and wires the button
    /// delegates. The indexes follow the prefab's list order, so reordering the prefab lists means
    /// changing these indexes too. The method must run only once, because each call adds the click
    /// delegates again.
    /// </summary>
    void InitInspector()
    {
        var list = GetAttrList();
        // 命盘、命魂、命元 板块
        m_SuiPianPanel = list.m_lstGameObj[0];
        m_MingHunPanel = list.m_lstGameObj[1];
        m_MingYuanPanel = list.m_lstGameObj[2];

        // 左侧suipian上锁图标、技能所在的根节点、已获取时UI显示的板块、锤炼根节点、锤炼item，动物预制体
        m_LockSeal = list.m_lstGameObj[4];
        m_Skill = list.m_lstGameObj[5];
        m_AlreadyGetBg = list.m_lstGameObj[6];
        m_CuiLianRoot = list.m_lstGameObj[7];
        m_CuiLianPrefab = list.m_lstGameObj[8];

        //右侧SuiPian人物未解锁时addchild人物Combat
        m_CombatParent = list.m_lstGameObj[10];
        m_CombatPrefab = list.m_lstGameObj[11];

        // 玩法加成根节点,Item数量方块，技能加成根节点
        m_AttrList = list.m_lstGameObj[12];
        // The Transform is cached because ShowMingHunPanel and BreakOutBtnClick walk its children
        // on every redraw.
        m_AttrListTr = m_AttrList.transform;
        m_SquareItem = list.m_lstGameObj[13];
        m_MingHunSkillRoot = list.m_lstGameObj[14];

        m_MingHunSkillItem = list.m_lstGameObj[15];

        animationCurve = list.m_lstGameObj[16].GetComponent<TweenScale>();
        animationCurveRevert = list.m_lstGameObj[17].GetComponent<TweenScale>();

        m_ChuiLianAttrList = list.m_lstGameObj[18];
        m_ChuiLianAttrListTr = m_ChuiLianAttrList.transform;
        m_ChuiLianSquareItem = list.m_lstGameObj[19];
        
        //命魂进阶上部分
        m_SquareItemBg = list.m_lstGameObj[24];
        m_MaxLevelBg = list.m_lstGameObj[25];

        itemGrid = list.m_lstGameObj[26].GetComponent<UIGrid>();
        itemPrefab = list.m_lstGameObj[27];
        overviewPanelTP = list.m_lstGameObj[29].GetComponent<TweenPosition>();
        // TweenOver runs when the overview slide ends and shows the guide figure if the guide is
        // waiting for it.
        overviewPanelTP.SetOnFinished(TweenOver);
        overviewPanel = list.m_lstGameObj[30];
        detailPanel = list.m_lstGameObj[31];

        //技能Redpoint
        m_RedPoint3 = list.m_lstGameObj[36];
        m_RedPoint4 = list.m_lstGameObj[37];
        m_RedPoint5 = list.m_lstGameObj[38];
        m_RedPoint6 = list.m_lstGameObj[39];
        m_RedPoint7_Pan = list.m_lstGameObj[35];
        m_RedPoint7 = list.m_lstGameObj[40];
        m_RedPoint12 = list.m_lstGameObj[45];

        m_ChuiLianItemBg = list.m_lstGameObj[47];
        m_ChuiLianMaxIcon = list.m_lstGameObj[48];
        
        //手动进阶上按钮特效
        m_ButtonEffectPrefab = list.m_lstGameObj[50];
        m_ButtonEffectRoot1 = list.m_lstGameObj[51];
        m_ButtonEffectRoot2 = list.m_lstGameObj[52];

        m_LeftEffectRoot01 = list.m_lstGameObj[54];

        // The centre tab sprite also carries the TweenRotation that ChangeTabCenterAni
        // reconfigures on every panel change.
        m_TabCenter = list.m_lstSprite[0];
        tweenRotation = list.m_lstSprite[0].GetComponent<TweenRotation>();
        m_OpenMingHunActiveBtn = list.m_lstSprite[1];
        m_OpenMingYuanActiveBtn = list.m_lstSprite[2];
        m_MHProgress01 = list.m_lstSprite[5];
        m_MHProgress02 = list.m_lstSprite[6];
        m_MHProgress03 = list.m_lstSprite[7];
        m_MHProgress04 = list.m_lstSprite[8];

        m_LeftFragmentName = list.m_lstLabel[0];
        m_RightFragmentName = list.m_lstLabel[1];
        m_FragmentDesc = list.m_lstLabel[2];
        m_GetPath01 = list.m_lstLabel[3];
        m_GetPath02 = list.m_lstLabel[4];
        m_MingHunNeedLabel = list.m_lstLabel[5];
        m_BreakOutLabel = list.m_lstLabel[6];
        m_SkillName = list.m_lstLabel[8];
        m_SkillDesc = list.m_lstLabel[9];
        m_PathName = list.m_lstLabel[10];

        // Buttons 0, 10, 11 and 15 only get click handlers here and are never kept in fields.
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(TabCenterBtnClick));
        m_OpenMingHunDeActiveBtn = list.m_lstUIButton[1];
        m_OpenMingYuanDeActiveBtn = list.m_lstUIButton[2];
        m_GoPreBtn = list.m_lstUIButton[3];
        m_GoNextBtn = list.m_lstUIButton[4];
        m_GoGoChallengeBtn = list.m_lstUIButton[5];
        m_MingHunCloseShowBtn = list.m_lstUIButton[6];
        m_MingYuanCloseShowBtn = list.m_lstUIButton[7];

        m_BreakOutBtn = list.m_lstUIButton[9];
        list.m_lstUIButton[10].onClick.Add(new EventDelegate(CloseMingHunShowBtnClick));
        list.m_lstUIButton[11].onClick.Add(new EventDelegate(CloseMingYuanShowBtnClick));
        m_ChuiLianBtn = list.m_lstUIButton[12];
        m_AutoChuiLianBtn = list.m_lstUIButton[16];
        list.m_lstUIButton[15].onClick.Add(new EventDelegate(CloseDetailPanel));

        // The MingHun and MingYuan close buttons are wired twice, here and through indexes 10 and
        // 11. Either button closes its sub-panel.
        m_MingHunCloseShowBtn.onClick.Add(new EventDelegate(CloseMingHunShowBtnClick));
        m_MingYuanCloseShowBtn.onClick.Add(new EventDelegate(CloseMingYuanShowBtnClick));
        m_OpenMingHunDeActiveBtn.onClick.Add(new EventDelegate(OpenMingHunPanelDeActiveBtnClick));
        m_OpenMingYuanDeActiveBtn.onClick.Add(new EventDelegate(OpenMingYuanPanelDeActiveBtnClick));
        m_GoPreBtn.onClick.Add(new EventDelegate(GoPreBtnClick));
        m_GoNextBtn.onClick.Add(new EventDelegate(GoNextBtnClick));
        m_GoGoChallengeBtn.onClick.Add(new EventDelegate(GoChallengeBtnClick));
        m_BreakOutBtn.onClick.Add(new EventDelegate(BreakOutBtnClick));
        m_ChuiLianBtn.onClick.Add(new EventDelegate(ChuiLianBtnClick));
        m_AutoChuiLianBtn.onClick.Add(new EventDelegate(AudoChuiLianBtnClick));

        // 测试用
        GameManager.gameManager.TheDestinyManager.m_Curve = list.m_lstAnimCurve[0];
    }

    /// <summary>
    /// When the manager reports an unlock in progress for type 1, the unlock coroutine is started
    /// for UnlockId. UnlockId is then reset to -1 so a later call does not start it again.
    /// </summary>
    private void CheckUnlock()
    {
        DestinyManager destinyManager = GameManager.gameManager.TheDestinyManager;
        if (destinyManager.IsUnlockingByType(1))
        {
            AddAndProcessCoroutine(destinyManager.UnlockNatalChart(destinyManager.UnlockId, 1));
            destinyManager.UnlockId = -1;
        }
    }

    /// <summary>
    /// The overview panel slides in again only when the manager's mov-open state is set and no
    /// unlock is running. ResetToBeginning makes the replay start from the first frame rather than
    /// from where the last run stopped.
    /// </summary>
    private void PlayEnterAni()
    {
        if (overviewPanelTP != null)
        {
            bool curMovState = GameManager.gameManager.TheDestinyManager.GetMovOpenState();
            bool unlockState = GameManager.gameManager.TheDestinyManager.Unlocking;
            if (curMovState && !unlockState)
            {
                overviewPanelTP.ResetToBeginning();
                overviewPanelTP.PlayForward();
            }
        }
    }

    /// <summary>
    /// Called when overviewPanelTP finishes. It shows the guide figure only when
    /// GuideManager.DelayShow is set.
    /// </summary>
    private void TweenOver()
    {
        if (GameManager.gameManager.GuideManager.DelayShow)
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetGuideBeautyVisible, true);
        }
    }


    /// <summary>
    /// Creates one grid child per Tab_DestinyBase row whose Class is NatalChart and skips null
    /// rows. Each child is named after its id and receives UpdateDetailPanel as its selection
    /// callback. Reposition runs once after all children exist so that the grid lays them out
    /// together.
    /// </summary>
    void InitItemGrid()
    {
        var list = Shark.DataInstance<Tab_DestinyBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_DestinyBase temp = list[i];
            if (temp != null)
            {
                if (temp.Class == (int) EnumDestinyBaseClass.NatalChart)
                {
                    GameObject itemGo = NGUITools.AddChild(itemGrid.gameObject, itemPrefab, false);
                    itemGo.name = temp.Id.ToString();
                    DestinyUI_NatalChartItem item = new DestinyUI_NatalChartItem(itemGo);
                    item.Init(temp, UpdateDetailPanel);
                    natalChartItemDic.Add(temp.Id, item);
                }
            }
        }

        itemGrid.Reposition();
    }

    /// <summary>
    /// Opens the detail view straight from a cached id chartId*1000 + code. For example, 7003
    /// selects chart 7 and then takes code 3. Setting the static select flag before OnClick also
    /// makes ClickSceneObj ignore scene clicks while the detail view is open. Codes other than 0 to
    /// 3 stop after the item click.
    /// </summary>
    private void ShowUIOfCommonItem(int id)
    {
        overviewPanel.SetActive(false);
        detailPanel.SetActive(true);
        detailPanel.GetComponent<TweenAlpha>().ResetToBeginning();
        detailPanel.GetComponent<TweenAlpha>().Play();
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideTab, false);

        CurSelectId = id / 1000;
        DestinyUI_NatalChartItem.select = true;
        natalChartItemDic[CurSelectId].OnClick();

        // Code 0 goes through the normal selection path, code 1 opens MingHun, code 2 opens
        // MingYuan, and code 3 opens MingYuan with a flag that pops up the first unlockable
        // CuiLian slot's tip.
        switch (id % 1000)
        {
            case 0: 
                UpdateDetailPanel();
                break;
            case 1:
                OpenMingHunPanelDeActiveBtnClick();
                UpDateRedPoint();
                // The CuiLian root belongs to the MingYuan panel and stays hidden under MingHun.
                m_CuiLianRoot.SetActive(false);
                break;
            case 2:
                OpenMingYuanPanelDeActiveBtnClick();
                UpDateRedPoint();
                break;
            case 3:
                IsShowCuilianItemTips = true;
                OpenMingYuanPanelDeActiveBtnClick();
                UpDateRedPoint();
                break;
        }
    }

    /// <summary>
    /// Selection callback passed to every grid item. It reads the id from
    /// DestinyUI_NatalChartItem.selectItem, so it must run after an item is selected. Passing true
    /// lets UpDateRedPoint choose which sub-panel to open first.
    /// </summary>
    public void UpdateDetailPanel()
    {
        overviewPanel.SetActive(false);
        detailPanel.SetActive(true);
        // The alpha tween is rewound before Play so that every open fades in from the start.
        detailPanel.GetComponent<TweenAlpha>().ResetToBeginning();
        detailPanel.GetComponent<TweenAlpha>().Play();
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideTab, false);
        CurSelectId = DestinyUI_NatalChartItem.selectItem.itemId;
        UpDateRedPoint(true);
    }

    /// <summary>
    /// Undoes UpdateDetailPanel. The detail panel's alpha is set to 0 so that the next open fades
    /// in from hidden. An obtained chart (level above 0) sends the camera to the id from
    /// GetBackDetailParamId in FixedToFree state; a chart still at level 0 keeps the camera in Free
    /// state on that chart. Afterwards every grid item is refreshed, because a level-up or temper
    /// done in the detail view can change their state.
    /// </summary>
    private void CloseDetailPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        LastSekectId2 = -1;
        overviewPanel.SetActive(true);
        detailPanel.SetActive(false);
        detailPanel.GetComponent<UIPanel>().alpha = 0;
        tweenRotation.ResetToBeginning();
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideTab, true);
        DestinyUI_NatalChartItem.select = false;
        if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(DestinyUI_NatalChartItem.selectItem.itemId) > 0)
        {
            GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.FixedToFree);
            int id = GameManager.gameManager.TheDestinyManager.GetBackDetailParamId(1);
            GameManager.gameManager.TheDestinyManager.ChangeTarget(id, (byte) CameraTargetType.Soul);
        }
        else
        {
            GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.Free);
            GameManager.gameManager.TheDestinyManager.ChangeTarget(DestinyUI_NatalChartItem.selectItem.itemId, (byte) CameraTargetType.Soul);
        }

        GameManager.gameManager.TheDestinyManager.SelectTarget(false);
        GameManager.gameManager.TheDestinyManager.UnselectNatalChart(1);
        GameManager.gameManager.TheDestinyManager.ChangeDestinyNatalChartDetail(false);
        ResetCuiLianItemScale();

        foreach (int key in natalChartItemDic.Keys)
        {
            natalChartItemDic[key].UpdateItem();
        }

        //手动进阶后返回是刷新rediont
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyInitRedPointFunc);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
    }

    /// <summary>
    /// Handles a click on a scene object from the 3D view. The click is ignored during an unlock
    /// and while the detail view is open. An id that is a chart key selects that chart directly;
    /// any other id is divided by 10 to find its chart, so 125 maps to chart 12.
    /// </summary>
    private void ClickSceneObj(int id)
    {
        if (GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            return;
        }

        if (DestinyUI_NatalChartItem.select)
        {
            return;
        }
        // 点击的是节气
        if (natalChartItemDic.ContainsKey(id))
        {
            natalChartItemDic[id].OnClick();
        }
        // 点击的是命理盘
        else
        {
            id = id / 10;
            if (natalChartItemDic.ContainsKey(id))
            {
                // Moving to the clicked chart is allowed when nothing is selected or the current
                // selection is obtained, provided the target is obtained too. In every other case
                // the selection is cleared and the camera returns to the default Universe view.
                DestinyUI_NatalChartItem item = DestinyUI_NatalChartItem.selectItem;
                if (item == null)
                {
                    if (natalChartItemDic[id].level > 0)
                    {
                        natalChartItemDic[id].OnClick();
                        return;
                    }          
                }

                if (item != null && item.level > 0)
                {
                    if (natalChartItemDic[id].level > 0)
                    {
                        natalChartItemDic[id].OnClick();
                        return;
                    }
                }
                if (item != null) item.Unselect();        
                GameManager.gameManager.TheDestinyManager.ChangeTarget(10000, (byte)CameraTargetType.Universe);
                GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.Default);
                GameManager.gameManager.TheDestinyManager.SelectTarget(false);
            }
        }
    }

    // 是否有正确施加货魂服丹的节气（紫色）
    public static int IsMeetCondition()
    {
        int id = IsMeetCondition(out int _);
        return id;
    }

    /// <summary>
    /// Returns the id of the first NatalChart row, in list order, that passes the per-chart check,
    /// together with that check's type. It returns -1 and sets mType to -1 when the destiny
    /// function bit is off or no chart passes.
    /// </summary>
    public static int IsMeetCondition(out int mType)
    {
        byte[] bits = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        bool isHaveYeTuan = BitOperator.GetBitFlag(bits, (int) FunctionType.FunctionDestiny);
        if (isHaveYeTuan)
        {
            List<Tab_DestinyBase> list =
                GameManager.gameManager.TheDestinyManager.GetDestinyBaseList(
                    (int) EnumDestinyBaseClass.NatalChart);
            // The function-open result is reused as the loop flag, so it is cleared before the
            // per-chart checks.
            isHaveYeTuan = false;
            for (int i = 0; i < list.Count; i++)
            {
                isHaveYeTuan = IsMeetCondition(list[i].Id, out mType);
                if (isHaveYeTuan)
                    return list[i].Id;
            }
        }
        mType = -1;
        return -1;
    }

    // 检测命盘的第一阶段是否是可解锁的（紫色）
    public static bool IsMeetCondition(int id)
    {
        bool isOpen = IsMeetCondition(id, out int _);
        return isOpen;
    }

    /// <summary>
    /// A chart passes when any action on it is possible. A chart with no row at id-1 counts as
    /// first and needs its mission, the player level and either the combat red flag or enough
    /// combat. A chart at level 0 needs the previous chart obtained plus the same three checks. An
    /// obtained chart passes when it can level up, temper or unlock a culture slot, checked in that
    /// order, so mType reports the first of these that applies.
    /// </summary>
    public static bool IsMeetCondition(int id, out int mType)
    {
        // The first-chart check falls through to the level checks below when it fails, so a first
        // chart at level 0 goes through the ordinary unlock rule as well.
        Tab_DestinyBase before = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(id - 1);
        if (before == null)
        {
            Tab_DestinyBase destinyBase = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(id);
            if (destinyBase != null)
            {
                if (GameManager.gameManager.MissionManager.IsHaveMission(destinyBase.MissionID))
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= destinyBase.LevelLimit)
                    {
                        if (GameManager.gameManager.TheDestinyManager.IsCombatRedShow(destinyBase.Id) ||
                            GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >=
                            destinyBase.AttributeLessId)
                        {
                            mType = (int) EnumDestinyBaseClass.NatalChart;
                            return true;
                        }
                    }
                }
            }
        }
        
        int natalChatLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(id);
        if (natalChatLevel == 0)
        {
            Tab_DestinyBase destinyBase = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(id);
            if (destinyBase != null)
            {
                if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(id - 1) > 0)
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= destinyBase.LevelLimit)
                    {
                        if (GameManager.gameManager.MissionManager.IsHaveMission(destinyBase.MissionID))
                        {
                            if (GameManager.gameManager.TheDestinyManager.IsCombatRedShow(destinyBase.Id) ||
                                GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >=
                                destinyBase.AttributeLessId)
                            {
                                mType = (int) EnumDestinyBaseClass.NatalChart;
                                return true;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Next level row key: id*1000 + level + 1. For chart 12 at level 24 the key is 12025,
            // and only the first cost item and count of that row are checked.
            Tab_DestinyBaseLevelUp minghun =
                Shark.DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(id * 1000 + natalChatLevel + 1);
            if (minghun != null)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(minghun.CostItemIdList[0]) >= minghun.CostItemCountList[0])
                {
                    mType = (int)EnumDestinyHuFu.FuHunNum;
                    return true;
                }
            }
            Tab_DestinyTemperBase tempBase = Shark.DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(id);
            if (tempBase != null)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempBase.CostItemId) >= tempBase.CostItemNum)
                {
                    List<int> curData = GameManager.gameManager.TheDestinyManager.GetTemperData(id);
                    if (curData != null)
                    {
                        // An empty temper list counts as temperable, so owning enough cost items
                        // is enough.
                        if (curData.Count == 0)
                        {
                            mType = (int)EnumDestinyHuFu.FuHunWeight;
                            return true;
                        }
                        for (int i = 0; i < curData.Count; i++)
                        {
                            if (curData[i] < tempBase.MaxPercent)
                            {
                                // An attribute id of -1 marks a slot that is not configured, so
                                // such a slot never counts as below the maximum.
                                if (tempBase.AttrIdList[i] != -1)
                                {
                                    mType = (int)EnumDestinyHuFu.FuHunWeight;
                                    return true;
                                }                                
                            }
                        }
                    }
                }
            }

            // The culture levels hold one entry per slot. When the list is empty no slot is
            // unlocked yet, so every slot row from 1 to MingYuanPanelEnum.Max is tested instead.
            List<int> level = GameManager.gameManager.TheDestinyManager.GetCultureLevel(id);
            int total = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(id);
            if (level != null)
            {
                if (level.Count > 0)
                {
                    for (int i = 0; i < level.Count; i++)
                    {
                        if (level[i] == 0)
                        {
                            Tab_DestinyCultureLevelUp con =
                                Shark.DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(id * 1000 + i + 1);
                            if (con != null)
                            {
                                // A slot can be unlocked when the total temper count has reached
                                // its threshold, or at any count while tempering is not at its
                                // maximum. The cost item must also be in the backpack.
                                if (total >= con.LimitTemperCount ||
                                    !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(id))
                                {
                                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(con.CostItemId) >=
                                        con.CostItemCount)
                                    {
                                        mType = (int)EnumDestinyHuFu.FuHunTime;
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < (int) MingYuanPanelEnum.Max; i++)
                    {
                        Tab_DestinyCultureLevelUp con =
                            Shark.DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(id * 1000 + i + 1);
                        if (con != null)
                        {
                            if (total >= con.LimitTemperCount ||
                                !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(id))
                            {
                                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(con.CostItemId) >=
                                    con.CostItemCount)
                                {
                                    mType = (int)EnumDestinyHuFu.FuHunTime;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }

        mType = -1;
        return false;
    }

    /// <summary>
    /// Recomputes every detail-view red point and button effect for CurSelectId using the rules of
    /// IsMeetCondition. All markers are hidden first and then switched on case by case. The three
    /// ue flags record which sub-panel has something to do. When isFirst is true, the first flagged
    /// panel is opened in the order MingPan, MingHun, MingYuan, and MingPan is the fallback.
    /// </summary>
    private void UpDateRedPoint(bool isFirst = false)
    {
        if (m_RedPoint3 != null && m_RedPoint3.gameObject.activeSelf) m_RedPoint3.SetActive(false);
        if (m_RedPoint4 != null && m_RedPoint4.gameObject.activeSelf) m_RedPoint4.SetActive(false);
        if (m_RedPoint5 != null && m_RedPoint5.gameObject.activeSelf) m_RedPoint5.SetActive(false);
        if (m_RedPoint6 != null && m_RedPoint6.gameObject.activeSelf) m_RedPoint6.SetActive(false);
        if (m_RedPoint7 != null && m_RedPoint7.gameObject.activeSelf) m_RedPoint7.SetActive(false);
        if (m_RedPoint12 != null && m_RedPoint12.gameObject.activeSelf) m_RedPoint12.SetActive(false);
        if (m_ButtonEffectRoot1 != null && m_ButtonEffectRoot1.activeSelf) m_ButtonEffectRoot1.SetActive(false);
        if (m_ButtonEffectRoot2 != null && m_ButtonEffectRoot2.activeSelf) m_ButtonEffectRoot2.SetActive(false);
        if (m_RedPoint7_Pan != null && m_RedPoint7_Pan.activeSelf) m_RedPoint7_Pan.SetActive(false);

        bool uemingpan = false;
        bool uemhproggress = false;
        bool uemytab = false;

        // A missing row at CurSelectId-1 means the selected chart is the first one, which is
        // handled without checking a previous chart's level.
        Tab_DestinyBase temp = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId - 1);
        if (temp == null)
        {
            Tab_DestinyBase destinyBase = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            if (destinyBase != null)
            {
                if (GameManager.gameManager.MissionManager.IsHaveMission(destinyBase.MissionID))
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= destinyBase.LevelLimit)
                    {
                        uemingpan = true;
                        var show = GameManager.gameManager.TheDestinyManager.IsCombatRedShow(CurSelectId) ||
                                   GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= destinyBase.AttributeLessId;
                        // The MingPan red point follows the combat condition. activeSelf is
                        // compared first so that SetActive is only called when the state actually
                        // changes.
                        if (m_RedPoint7_Pan != null && m_RedPoint7_Pan.activeSelf != show) m_RedPoint7_Pan.SetActive(show);
                    }
                }
            }
        }

        // At level 0 only the unlock rule applies. Once the chart is obtained, the level-up,
        // temper and culture checks below can each light their own markers.
        int natalChatLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        if (natalChatLevel == 0)
        {
            Tab_DestinyBase first = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            if (first != null)
            {
                if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId - 1) > 0)
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= first.LevelLimit)
                    {
                        if (GameManager.gameManager.MissionManager.IsHaveMission(first.MissionID))
                        {
                            uemingpan = true;
                            var show = GameManager.gameManager.TheDestinyManager.IsCombatRedShow(CurSelectId) ||
                                       GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= first.AttributeLessId;
                            if (m_RedPoint7_Pan != null && m_RedPoint7_Pan.activeSelf != show) m_RedPoint7_Pan.SetActive(show);
                        }
                    }
                }
            }
        }
        else
        {
            Tab_DestinyBaseLevelUp minghun =
                Shark.DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + natalChatLevel + 1);
            if (minghun != null)
            {
                // Enough of the next level's first cost item lights the MingHun markers and the
                // level-up button effect.
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(minghun.CostItemIdList[0]) >=
                    minghun.CostItemCountList[0])
                {
                    if (m_RedPoint3 != null) m_RedPoint3.SetActive(true);
                    if (m_RedPoint4 != null) m_RedPoint4.SetActive(true);
                    if (m_RedPoint7 != null) m_RedPoint7.SetActive(true);
                    if (m_ButtonEffectRoot1 != null) m_ButtonEffectRoot1.SetActive(true);
                    uemhproggress = true;
                }
            }

            Tab_DestinyTemperBase tempBase = Shark.DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);
            List<int> curData = GameManager.gameManager.TheDestinyManager.GetTemperData(CurSelectId);
            if (curData != null)
            {
                // NotMaxTemper starts true only for an empty list, and becomes true when any
                // configured attribute is below MaxPercent.
                NotMaxTemper = curData.Count == 0;
                for (int i = 0; i < curData.Count; i++)
                {
                    if (tempBase != null)
                    {
                        if (curData[i] < tempBase.MaxPercent)
                        {
                            if (tempBase.AttrIdList[i] != -1)
                            {
                                NotMaxTemper = true;
                            }
                        }
                    }
                }
            }

            if (NotMaxTemper)
            {
                if (tempBase != null &&
                    GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempBase.CostItemId) >=
                    tempBase.CostItemNum)
                {
                    if (m_RedPoint5 != null) m_RedPoint5.SetActive(true);
                    if (m_RedPoint6 != null) m_RedPoint6.SetActive(true);
                    if (m_RedPoint12 != null) m_RedPoint12.SetActive(true);
                    if (m_ButtonEffectRoot2 != null) m_ButtonEffectRoot2.SetActive(true);
                    uemytab = true;
                }
            }

            List<int> level = GameManager.gameManager.TheDestinyManager.GetCultureLevel(CurSelectId);
            int total = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(CurSelectId);
            // The same culture-slot rule as IsMeetCondition: slots at level 0 from the list, or
            // every slot row when no list entries exist yet.
            if (level != null && level.Count > 0)
            {
                for (int i = 0; i < level.Count; i++)
                {
                    if (level[i] == 0)
                    {
                        Tab_DestinyCultureLevelUp con =
                            Shark.DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 +
                                                                                               i + 1);
                        if (con != null)
                        {
                            if (total >= con.LimitTemperCount ||
                                !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(CurSelectId))
                            {
                                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(
                                        con.CostItemId) >=
                                    con.CostItemCount)
                                {
                                    if (m_RedPoint5 != null) m_RedPoint5.SetActive(true);
                                    if (m_RedPoint6 != null) m_RedPoint6.SetActive(true);
                                    uemytab = true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < (int) MingYuanPanelEnum.Max; i++)
                {
                    Tab_DestinyCultureLevelUp con =
                        Shark.DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 +
                                                                                           i + 1);
                    if (con != null)
                    {
                        if (total >= con.LimitTemperCount ||
                            !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(CurSelectId))
                        {
                            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(
                                    con.CostItemId) >=
                                con.CostItemCount)
                            {
                                if (m_RedPoint5 != null) m_RedPoint5.SetActive(true);
                                if (m_RedPoint6 != null) m_RedPoint6.SetActive(true);
                                uemytab = true;
                            }
                        }
                    }
                }
            }
        }

        // Only the isFirst callers (selection, Pre/Next and an empty-space press) change the open
        // sub-panel. Plain refreshes only move markers.
        if (isFirst)
        {
            if (uemingpan)
            {
                OpenMingPanPanelDeActiveBtnClick();
            }
            else if (uemhproggress)
            {
                MingHunUeOfRedPoint();
            }
            else if (uemytab)
            {
                MingYuanUeOfRedPoint();
            }
            else
            {
                // MingPan is the fallback whenever the level read above is not negative.
                if (natalChatLevel >= 0)
                {
                    OpenMingPanPanelDeActiveBtnClick();
                }
            }
        }
    }

    /// <summary>
    /// Handler for the temper red point event. It refreshes every grid item, since one temper can
    /// change red points on items other than the selected one.
    /// </summary>
    private void UpdatePageRedPoint()
    {
        foreach (var item in natalChartItemDic.Keys)
        {
            natalChartItemDic[item].UpdateItem();
        }
    }

    /// <summary>
    /// One-time setup after InitInspector. It creates the combat display, reads the Pre/Next id
    /// bounds, caches the tweens, creates the skill and CuiLian slots, and stores every chart's
    /// current temper data as its previous data. That snapshot means the first ShowChuiLianSubPanel
    /// for any chart compares against the values from when the screen opened.
    /// </summary>
    void InitPanel()
    {
        GameObject go = NGUITools.AddChild(m_CombatParent, m_CombatPrefab, false);
        CombatList = CheckAndAddComp<CombatShow>(go);
        LimitTemperCountList = new List<int>();
        List<Tab_DestinyBase> list = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList(1);
        // Indexing the first and last entries requires at least one type-1 row; an empty list
        // throws here.
        ChartFirstId = list[0].Id;
        ChartLastId = list[list.Count - 1].Id;
        tweenScale1_minghun = m_MingHunCloseShowBtn.GetComponent<TweenScale>();
        tweenScale1_mingyuan = m_MingYuanCloseShowBtn.GetComponent<TweenScale>();
        tweenAlpha_mingpan = m_SuiPianPanel.GetComponent<TweenAlpha>();
        m_MingPanUIPanel = m_SuiPianPanel.GetComponent<UIPanel>();
        ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_SquareItem);
        ChuiLianItemCtrl = CheckAndAddComp<UIItemCtrl>(m_ChuiLianSquareItem);
        // Read once. Every item redraw reuses the same value.
        BitNum = Utils.GetBitNumOfItemShowTypeList((int) EnumItemShowType.DestinyNeedTips);
        Transform m_Parent = m_MingHunSkillRoot.transform;
        for (int m = 0; m < (int) enumMingHunSkill.Max; m++)
        {
            skillParentArr[m] = m_Parent.GetChild(m).gameObject;
        }

        Transform m_CuiLianParent = m_CuiLianRoot.transform;
        // One DestinyCuiLian per child of the CuiLian root, stored by child index. The star count
        // and the name string follow that index.
        for (int m = 0; m < m_CuiLianParent.childCount; m++)
        {
            string icon = "";
            string item = "";
            GameObject cuiLianAttr = UnityEngine.Object.Instantiate(m_CuiLianPrefab, m_CuiLianParent.GetChild(m));
            CuiLianAttr[m] = CheckAndAddComp<DestinyCuiLian>(cuiLianAttr);
            CuiLianAttr[m].SetStar(m);
            // Every slot shares one background sprite. Only the icon changes with the slot index.
            icon = "NC_CuiLianBg_houtian";
            switch (m)
            {
                case 0:
                    CuiLianAttr[m].SetName(StrDictionary.GetClientDictionaryString("#{FTHZ_TM_001}"));
                    item = "NC_CuiLianIcon_houtian";
                    break;
                case 1:
                    CuiLianAttr[m].SetName(StrDictionary.GetClientDictionaryString("#{FTHZ_TM_002}"));
                    item = "NC_CuiLianIcon_xiantian";
                    break;
                case 2:
                    CuiLianAttr[m].SetName(StrDictionary.GetClientDictionaryString("#{FTHZ_TM_003}"));
                    item = "NC_CuiLianIcon_taiji";
                    break;
                case 3:
                    CuiLianAttr[m].SetName(StrDictionary.GetClientDictionaryString("#{FTHZ_TM_004}"));
                    item = "NC_CuiLianIcon_wuji";
                    break;
                case 4:
                    CuiLianAttr[m].SetName(StrDictionary.GetClientDictionaryString("#{FTHZ_TM_005}"));
                    item = "NC_CuiLianIcon_hundun";
                    break;
            }

            CuiLianAttr[m].SetSprite(icon, item);
        }

        List<Tab_DestinyBase> destinyBaseList =
            GameManager.gameManager.TheDestinyManager.GetDestinyBaseList((int) EnumDestinyBaseClass.NatalChart);
        // Seeds the previous temper data for every chart, not only the selected one.
        for (int i = 0; i < destinyBaseList.Count; i++)
        {
            GameManager.gameManager.TheDestinyManager.SetPreviousTemperData(destinyBaseList[i].Id,
                GameManager.gameManager.TheDestinyManager.GetTemperData(destinyBaseList[i].Id));
        }
        
        // The MingPan skill icon is shown for display only, so its button is disabled.
        m_Skill.gameObject.GetComponent<UIButton>().isEnabled = false;

        //手动进阶特效
        UnityEngine.Object.Instantiate(m_ButtonEffectPrefab, m_ButtonEffectRoot1.transform);
        UnityEngine.Object.Instantiate(m_ButtonEffectPrefab, m_ButtonEffectRoot2.transform);
    }

    /// <summary>
    /// Activates exactly one sub-panel: 1 MingPan, 2 MingHun, 3 MingYuan. The CuiLian root and
    /// skill root are set to match. Cases 2 and 3 also play the open animation, start the close
    /// button's breathing tween and redraw the panel.
    /// </summary>
    private void SwitchPanel(int index)
    {
        switch (index)
        {
            case 1:
                m_SuiPianPanel.SetActive(true);
                m_MingHunPanel.SetActive(false);
                m_MingYuanPanel.SetActive(false);
                m_CuiLianRoot.SetActive(false);
                m_MingHunSkillRoot.SetActive(false);
                ResetCuiLianItemScale();
                break;
            case 2:
                m_SuiPianPanel.SetActive(false);
                m_MingYuanPanel.SetActive(false);
                m_MingHunPanel.SetActive(true);
                m_MingHunSkillRoot.SetActive(true);
                UIAnimationUtil.Animation_ShowDestiny(m_MingHunPanel, 700, 0.4f);
                SetTweenScaleValue(tweenScale1_minghun);
                ShowMingHunPanel(false);
                break;
            case 3:
                m_SuiPianPanel.SetActive(false);
                m_MingHunPanel.SetActive(false);
                m_MingYuanPanel.SetActive(true);
                m_MingHunSkillRoot.SetActive(false);
                ResetCuiLianItemScale();
                UIAnimationUtil.Animation_ShowDestiny(m_MingYuanPanel, 700, 0.4f);
                SetTweenScaleValue(tweenScale1_mingyuan);
                ShowMingYuanPanel();
                ShowCuiLianItem();
                break;
        }
    }

    /// <summary>
    /// Detects a press on empty space and then re-runs UpDateRedPoint(true), which reopens the
    /// preferred sub-panel. A press counts as empty when no hit object has a BoxCollider and
    /// neither tip UI is open. On desktop, hits on layer 21 are ignored. On touch devices, any
    /// moved, stationary or ended touch cancels the check, and the detail transition flag must also
    /// be off.
    /// </summary>
    void CheckToClose()
    {

        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool isFirst = true;
                RaycastHit[] Hits;
                UnityEngine.Vector3 mousePosition = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(mousePosition);
                Hits = UnityEngine.Physics.RaycastAll(ray);
                for (int i = 0; i < Hits.Length; i++)
                {
                    RaycastHit hit = Hits[i];
                    if (hit.collider.gameObject.GetComponent<BoxCollider>() != null)
                    {
                        // Layer 21 objects do not count as UI under the cursor, so a press on them
                        // can still count as empty.
                        if (hit.collider.gameObject.layer != 21) // SeekTar
                        {
                            isFirst = false;
                            break;
                        }
                    }
                }
                if (UIManager.GetUIByUIInfo(UINameConst.DestinyNatalChartComUeTip) != null)
                {
                    isFirst = false;
                }
                if (UIManager.GetUIByUIInfo(UINameConst.CommonItemTips) != null)
                {
                    isFirst = false;
                }
                if (isFirst)
                {
                    UpDateRedPoint(true);
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool isFirst = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    // Only a touch in its Began or Canceled phase gets past this test. The check
                    // therefore fires once at the start of a touch rather than every frame while
                    // the finger stays down.
                    if (touch.phase == UnityEngine.TouchPhase.Moved || touch.phase == UnityEngine.TouchPhase.Ended ||
                        touch.phase == UnityEngine.TouchPhase.Stationary)
                    {
                        isFirst = false;
                        break;
                    }

                    RaycastHit[] Hits = UnityEngine.Physics.RaycastAll(
                        UICamera.mainCamera.ScreenPointToRay(touch.position));
                    
                    for (int m = 0; m < Hits.Length; m++)
                    {
                        RaycastHit hit = Hits[m];
                        if (hit.collider.gameObject.GetComponent<BoxCollider>() != null)
                        {
                            isFirst = false;
                            break;
                        }
                    }

                    if (!isFirst)
                    {
                        break;
                    }
                }
                if (UIManager.GetUIByUIInfo(UINameConst.DestinyNatalChartComUeTip) != null)
                {
                    isFirst = false;
                }
                if (UIManager.GetUIByUIInfo(UINameConst.CommonItemTips) != null)
                {
                    isFirst = false;
                }
                if (isFirst && !IsShowingNextAndPreUE)
                {
                    UpDateRedPoint(true);
                }
            }
        }
    }

    /// <summary>
    /// Two-frame switch to MingHun, used when a red point chooses the panel. MingPan is drawn and
    /// faded in first, starting from alpha 0. After one frame (yield return null) MingPan is hidden
    /// and MingHun is drawn and animated, and the CuiLian items are reset to zero scale.
    /// </summary>
    IEnumerator ShowMingHunUE()
    {
        m_SuiPianPanel.SetActive(false);
        m_MingYuanPanel.SetActive(false);
        m_MingHunPanel.SetActive(false);
        m_MingPanUIPanel.alpha = 0;
        m_CuiLianRoot.gameObject.SetActive(false);
        ShowMingPanPanel();
        m_SuiPianPanel.gameObject.SetActive(true);
        tweenAlpha_mingpan.ResetToBeginning();
        tweenAlpha_mingpan.PlayForward();
        ResetCuiLianItemScale();
        yield return null;
        m_SuiPianPanel.SetActive(false);
        ShowMingHunPanel(false);
        m_MingHunSkillRoot.SetActive(true);
        m_MingHunPanel.SetActive(true);
        UIAnimationUtil.Animation_ShowDestiny(m_MingHunPanel, 700, 0.4f);
        SetTweenScaleValue(tweenScale1_minghun);
    }

    /// <summary>
    /// Same two-frame sequence as ShowMingHunUE, ending on MingYuan. The CuiLian items then play
    /// their staggered show animation.
    /// </summary>
    IEnumerator ShowMingYuanUE()
    {
        m_SuiPianPanel.SetActive(false);
        m_MingYuanPanel.SetActive(false);
        m_MingHunPanel.SetActive(false);
        m_MingPanUIPanel.alpha = 0;
        m_CuiLianRoot.gameObject.SetActive(false);
        ShowMingPanPanel();
        m_SuiPianPanel.gameObject.SetActive(true);
        tweenAlpha_mingpan.ResetToBeginning();
        tweenAlpha_mingpan.PlayForward();
        ResetCuiLianItemScale();
        yield return null;
        m_SuiPianPanel.SetActive(false);
        ShowMingYuanPanel();
        ShowCuiLianItem();
        m_MingYuanPanel.SetActive(true);
        UIAnimationUtil.Animation_ShowDestiny(m_MingYuanPanel, 700, 0.4f);
        SetTweenScaleValue(tweenScale1_mingyuan);
    }
    /// <summary>
    /// Each sub-panel tab has a clickable object and an active sprite. Code 2 or 3 swaps in the
    /// active sprite for that tab; code 1 leaves both tabs clickable.
    /// </summary>
    void SetSelectButtonState(int index)
    {
        switch (index)
        {
            case 1:
                m_OpenMingHunDeActiveBtn.gameObject.SetActive(true);
                m_OpenMingHunActiveBtn.gameObject.SetActive(false);
                m_OpenMingYuanDeActiveBtn.gameObject.SetActive(true);
                m_OpenMingYuanActiveBtn.gameObject.SetActive(false);
                break;
            case 2:
                m_OpenMingHunDeActiveBtn.gameObject.SetActive(false);
                m_OpenMingHunActiveBtn.gameObject.SetActive(true);
                m_OpenMingYuanDeActiveBtn.gameObject.SetActive(true);
                m_OpenMingYuanActiveBtn.gameObject.SetActive(false);
                break;
            case 3:
                m_OpenMingHunDeActiveBtn.gameObject.SetActive(true);
                m_OpenMingHunActiveBtn.gameObject.SetActive(false);
                m_OpenMingYuanDeActiveBtn.gameObject.SetActive(false);
                m_OpenMingYuanActiveBtn.gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Pre is hidden when no table row exists at CurSelectId-1, and Next when none exists at
    /// CurSelectId+1. Neighbours are therefore found by adjacent ids, not by list position.
    /// </summary>
    void SetPreAndNextBtnState()
    {
        if (!m_GoPreBtn.gameObject.activeSelf) m_GoPreBtn.gameObject.SetActive(true);
        Tab_DestinyBase one = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId - 1);
        if (one == null)
        {
            m_GoPreBtn.gameObject.SetActive(false);
        }

        if (!m_GoNextBtn.gameObject.activeSelf) m_GoNextBtn.gameObject.SetActive(true);
        Tab_DestinyBase three = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId + 1);
        if (three == null)
        {
            m_GoNextBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Plays one press pulse on a close button and then starts the breathing loop. The curve goes 0
    /// to 1 to 0, so the scale goes 1 to 0.8 and back over 0.3 seconds after a 0.5 second delay.
    /// onFinished is cleared first because the same tween is reused on every open.
    /// </summary>
    void SetTweenScaleValue(TweenScale scale)
    {
        scale.onFinished.Clear();
        scale.from = Vector3.one;
        scale.to = new Vector3(0.8f, 0.8f, 0.8f);
        scale.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(0.5f, 1, 0, 0),
            new Keyframe(1, 0, 0, 0));
        scale.duration = 0.3f;
        scale.delay = 0.5f;
        scale.ResetToBeginning();
        scale.Play();
        AddAndProcessCoroutine(ShowBreathCloseBtn(scale));
    }

    /// <summary>
    /// The first pulse ends 0.8 seconds after start (0.5 delay plus 0.3 duration), so waiting 1
    /// second lets it finish. The tween is then rebuilt as a Loop from 1 to 0.9 and back, lasting 2
    /// seconds.
    /// </summary>
    IEnumerator ShowBreathCloseBtn(TweenScale scale)
    {
        yield return new WaitForSeconds(1);
        scale.from = Vector3.one;
        scale.to = new Vector3(0.9f, 0.9f, 0.9f);
        scale.animationCurve = new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(0.5f, 1, 0, 0),
            new Keyframe(1, 0, 0, 0));
        scale.style = UITweener.Style.Loop;
        scale.duration = 2f;
        scale.delay = 0.5f;
        scale.ResetToBeginning();
        scale.Play();
    }

    /// <summary>
    /// Brings MingPan back after a sub-panel close. The CuiLian items play their hide animation if
    /// MingYuan was open, and the 0.2 second wait lets the close animation run first.
    /// CloseMingHunShowBtnClick passes true, which makes the MingHun tab clickable again; the
    /// MingYuan close passes false and restores the MingYuan tab.
    /// </summary>
    IEnumerator DelayShowMingPanPanel(bool isMingYuan)
    {
        if (openPanelType == OpenPanelType.MingYuanPanel) ShowCuiLianItemReverse();
        yield return new WaitForSeconds(.2f);
        IsCloseingMingYuan = false;
        IsCloseingMingHun = false;
        ShowMingPanPanel();
        m_SuiPianPanel.gameObject.SetActive(true);
        tweenAlpha_mingpan.ResetToBeginning();
        tweenAlpha_mingpan.PlayForward();
        if (isMingYuan)
        {            
            m_OpenMingHunDeActiveBtn.gameObject.SetActive(true);
            m_OpenMingHunActiveBtn.gameObject.SetActive(false);
        }
        else
        {
            m_OpenMingYuanDeActiveBtn.gameObject.SetActive(true);
            m_OpenMingYuanActiveBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The centre tab closes whichever sub-panel is open. On MingPan it does nothing.
    /// </summary>
    private void TabCenterBtnClick()
    {
        switch (openPanelType)
        {
            case OpenPanelType.MingHunPanel:
                CloseMingHunShowBtnClick();
                break;
            case OpenPanelType.MingYuanPanel:
                CloseMingYuanShowBtnClick();
                break;
        }
    }

    /// <summary>
    /// Ignored while a MingHun close is already in progress. MingPan's alpha is set to 0 now so
    /// that its fade-in in DelayShowMingPanPanel starts hidden.
    /// </summary>
    void CloseMingHunShowBtnClick()
    {
        if (IsCloseingMingHun) return;
        ChangeTabCenterAni(3);
        IsCloseingMingHun = true;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIAnimationUtil.Animation_CloseDestiny(m_MingHunPanel, 700, 0.4f, 0.3f);
        m_MingPanUIPanel.alpha = 0;
        AddAndProcessCoroutine(DelayShowMingPanPanel(true));
    }

    void CloseMingYuanShowBtnClick()
    {
        if (IsCloseingMingYuan) return;
        IsCloseingMingYuan = true;
        ChangeTabCenterAni(2);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIAnimationUtil.Animation_CloseDestiny(m_MingYuanPanel, 700, 0.4f, 0.3f);
        m_MingPanUIPanel.alpha = 0;
        AddAndProcessCoroutine(DelayShowMingPanPanel(false));
    }

    /// <summary>
    /// Silent switch to MingPan with no sound or rotation. UpDateRedPoint uses it as the default
    /// and MingPan-first choice.
    /// </summary>
    private void OpenMingPanPanelDeActiveBtnClick()
    {
        SwitchPanel(1);
        SetSelectButtonState(1);
        ShowMingPanPanel();
    }

    /// <summary>
    /// ChangeTabCenterAni(4) reads whether the MingYuan tab is currently active, so it must run
    /// before SetSelectButtonState(2) changes the tabs. The hide animation likewise checks
    /// openPanelType before SwitchPanel sets it to MingHun.
    /// </summary>
    void OpenMingHunPanelDeActiveBtnClick()
    {
        ChangeTabCenterAni(4);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (openPanelType == OpenPanelType.MingYuanPanel) ShowCuiLianItemReverse();
        SwitchPanel(2);
        SetSelectButtonState(2);
        ShowMingHunPanel(false);
        tweenRotation.PlayForward();
        UpDateRedPoint();
    }

    /// <summary>
    /// Red point variant of opening MingHun. It goes through the two-frame coroutine instead of
    /// SwitchPanel and does not rotate the centre tab.
    /// </summary>
    void MingHunUeOfRedPoint()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        AddAndProcessCoroutine(ShowMingHunUE());
        SetSelectButtonState(2);
    }

    /// <summary>
    /// Opening MingYuan requires the tempering function bit. When the bit is off, the function
    /// table's locked tip is shown and the current panel stays. ChangeTabCenterAni(1) reads the
    /// MingHun tab state, so it runs before SetSelectButtonState(3).
    /// </summary>
    void OpenMingYuanPanelDeActiveBtnClick()
    {
        byte[] bits = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        bool isOpen = BitOperator.GetBitFlag(bits, (int) FunctionType.FunctionTempering);
        if (!isOpen)
        {
            var fuc = Shark.DataInstance<Tab_FunctionBase>.Instance.GetDataById((int) FunctionType.FunctionTempering);
            string str = StrDictionary.GetClientDictionaryString(fuc.LockedTipsID);
            MessageTipManager.ShowTips(str);
        }
        else
        {
            ChangeTabCenterAni(1);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            SwitchPanel(3);
            SetSelectButtonState(3);
            UpDateRedPoint();
        }
    }

    /// <summary>
    /// Red point variant of opening MingYuan, through the two-frame coroutine.
    /// </summary>
    void MingYuanUeOfRedPoint()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        AddAndProcessCoroutine(ShowMingYuanUE());
        SetSelectButtonState(3);
    }

    /// <summary>
    /// Steps back one chart, but not below ChartFirstId. The current sub-panel is redrawn for the
    /// new id first, and then the grid item is clicked so that the scene selection follows.
    /// </summary>
    void GoPreBtnClick()
    {
        if (gameObject == null) return;
        ChangeTabCenterAni(0);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (CurSelectId > ChartFirstId) CurSelectId--;
        GoNextAndPreUE();
        if (natalChartItemDic.ContainsKey(CurSelectId)) natalChartItemDic[CurSelectId].OnClick();
    }

    /// <summary>
    /// Steps forward one chart, but not past ChartLastId. The rotation is told the direction is
    /// Next, which affects its parity counters.
    /// </summary>
    void GoNextBtnClick()
    {
        if (gameObject == null) return;
        ChangeTabCenterAni(0, true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (CurSelectId < ChartLastId) CurSelectId++;
        GoNextAndPreUE();
        if (natalChartItemDic.ContainsKey(CurSelectId)) natalChartItemDic[CurSelectId].OnClick();
    }

    /// <summary>
    /// Redraws whichever sub-panel is open for the new CurSelectId and replays the matching tweens.
    /// The final UpDateRedPoint(true) can switch to another sub-panel when the new chart's red
    /// points rank a different panel first.
    /// </summary>
    void GoNextAndPreUE()
    {
        switch (openPanelType)
        {
            case OpenPanelType.MingPanPanel:
                ShowMingPanPanel();
                break;
            case OpenPanelType.MingHunPanel:
                ResetCuiLianItemScale();
                ShowMingHunPanel(false);
                m_MingPanUIPanel.alpha = 0;
                m_CuiLianRoot.gameObject.SetActive(false);
                if (openPanelType == OpenPanelType.MingHunPanel)
                {
                    m_SuiPianPanel.gameObject.SetActive(true);
                    tweenAlpha_mingpan.ResetToBeginning();
                    tweenAlpha_mingpan.PlayForward();
                }

                m_SuiPianPanel.SetActive(false);
                SetTweenScaleValue(tweenScale1_minghun);
                break;
            case OpenPanelType.MingYuanPanel:
                openPanelType = OpenPanelType.MingYuanPanel;
                ShowCuiLianItemReverse();
                ShowMingYuanPanel();
                m_MingPanUIPanel.alpha = 0;
                if (openPanelType == OpenPanelType.MingYuanPanel)
                {
                    m_SuiPianPanel.gameObject.SetActive(true);
                    tweenAlpha_mingpan.ResetToBeginning();
                    tweenAlpha_mingpan.PlayForward();
                }

                m_SuiPianPanel.SetActive(false);
                m_CuiLianRoot.gameObject.SetActive(true);
                ShowCuiLianItem();
                SetTweenScaleValue(tweenScale1_mingyuan);
                break;
        }

        UpDateRedPoint(true);
        IsShowingNextAndPreUE = false;
    }

    /// <summary>
    /// Parity counters for the centre tab rotation. UeCount alternates the MingPan half-turns and
    /// UeCount2 alternates the sub-panel half-turns. PreNext holds the last Pre/Next direction, and
    /// LastCount2 holds UeCount2 from the end of the previous call.
    /// </summary>
    int UeCount = 0;
    int UeCount2 = 0;
    int LastCount2 = 0;
    bool PreNext = true;

    /// <summary>
    /// Sets the centre tab rotation for a panel change: 0 Pre/Next, 1 open MingYuan, 2 close
    /// MingYuan, 3 close MingHun, 4 open MingHun. A change of direction bumps both counters, which
    /// flips the parity and with it the half-circle used next. Starting with PreNext true, a first
    /// Pre bumps UeCount to 1, so MingPan turns 135 to 315 and UeCount becomes 2; the next Pre then
    /// turns -45 to 135.
    /// </summary>
    void ChangeTabCenterAni(int changeType, bool IsNext = false)
    {
        if (PreNext != IsNext)
        {
            UeCount2++;
            UeCount++;
        }

        PreNext = IsNext;
        switch (changeType)
        {
            case 0:
                switch (openPanelType)
                {
                    case OpenPanelType.MingPanPanel:
                        if (UeCount % 2 == 0)
                        {
                            tweenRotation.from = new Vector3(0, 0, -45);
                            tweenRotation.to = new Vector3(0, 0, 135);
                        }
                        else
                        {
                            tweenRotation.from = new Vector3(0, 0, 135);
                            tweenRotation.to = new Vector3(0, 0, 315);
                        }

                        UeCount++;
                        break;
                    case OpenPanelType.MingHunPanel:
                    case OpenPanelType.MingYuanPanel:
                        if (UeCount2 % 2 == 0)
                        {
                            tweenRotation.from = new Vector3(0, 0, 0);
                            tweenRotation.to = new Vector3(0, 0, 180);
                        }
                        else
                        {
                            tweenRotation.from = new Vector3(0, 0, 180);
                            tweenRotation.to = new Vector3(0, 0, 360);
                        }

                        UeCount2++;
                        break;
                }

                // Next plays the same 180 degree range in reverse, so the tab turns the other way.
                if (IsNext)
                {
                    tweenRotation.PlayReverse();
                }
                else
                {
                    tweenRotation.PlayForward();
                }

                tweenRotation.ResetToBeginning();
                break;
            case 1:
                // When the MingHun tab is active the turn starts from the MingHun angle range
                // selected by UeCount2 parity. Otherwise it starts from the MingPan resting angle
                // of 135 degrees.
                if (m_OpenMingHunActiveBtn.gameObject.activeSelf)
                {
                    if (UeCount2 % 2 == 1)
                    {
                        tweenRotation.from = new Vector3(0, 0, 0);
                        tweenRotation.to = new Vector3(0, 0, -90);
                    }
                    else
                    {
                        tweenRotation.from = new Vector3(0, 0, 180);
                        tweenRotation.to = new Vector3(0, 0, 90);
                    }
                }
                else
                {
                    tweenRotation.from = new Vector3(0, 0, 135);
                    tweenRotation.to = new Vector3(0, 0, 270);
                }

                tweenRotation.PlayForward();
                tweenRotation.ResetToBeginning();
                break;
            case 2:
                if (UeCount2 % 2 == 1)
                {
                    tweenRotation.from = new Vector3(0, 0, 270);
                    tweenRotation.to = new Vector3(0, 0, 135);
                }
                else
                {
                    tweenRotation.from = new Vector3(0, 0, 360);
                    tweenRotation.to = new Vector3(0, 0, 135);
                }

                // After MingYuan closes, UeCount2 is set to 1 so that the later sub-panel turns
                // restart from a known parity.
                UeCount2 = 1;
                tweenRotation.PlayForward();
                tweenRotation.ResetToBeginning();
                break;
            case 3:
                tweenRotation.from = new Vector3(0, 0, 135);
                tweenRotation.to = new Vector3(0, 0, 0);

                tweenRotation.PlayReverse();
                tweenRotation.ResetToBeginning();
                break;
            case 4:
                if (m_OpenMingYuanActiveBtn.gameObject.activeSelf)
                {
                    // LastCount2 differs from UeCount2 only when the direction check at the top of
                    // this call has just bumped UeCount2.
                    if (LastCount2 == UeCount2)
                    {
                        tweenRotation.from = new Vector3(0, 0, -90);
                        tweenRotation.to = new Vector3(0, 0, 0);
                    }
                    else
                    {
                        if (UeCount2 % 2 == 1)
                        {
                            tweenRotation.from = new Vector3(0, 0, 90);
                            tweenRotation.to = new Vector3(0, 0, 180);
                        }
                        else
                        {
                            tweenRotation.from = new Vector3(0, 0, 0);
                            tweenRotation.to = new Vector3(0, 0, 90);
                        }
                    }
                }
                else
                {
                    tweenRotation.from = new Vector3(0, 0, 135);
                    tweenRotation.to = new Vector3(0, 0, 0);
                }

                tweenRotation.PlayForward();
                tweenRotation.ResetToBeginning();
                break;
        }

        LastCount2 = UeCount2;
    }

    /// <summary>
    /// Asks the server to enter the challenge scene for CurSelectId. The only client-side condition
    /// is that ShowMingPanPanel showed this button.
    /// </summary>
    private void GoChallengeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_RequestArtifactCopyScene vMsg = new CG_RequestArtifactCopyScene();
        vMsg.ArtifactId = CurSelectId;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// Level-up request for the MingHun panel. At level 0 a tip naming the chart's copy scene is
    /// shown, at the last level (no next row) nothing happens, and without enough cost items a tip
    /// is shown. Otherwise the effects are played before the server answers, and the level event
    /// registered in OnEnable redraws the panel.
    /// </summary>
    void BreakOutBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int curlevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        if (curlevel == 0)
        {
            Tab_DestinyBase tab = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            Tab_CopySceneLimit name = Shark.DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(tab.CopySceneID);
            MessageTipManager.ShowTips(160020, name.Name);
            return;
        }

        Tab_DestinyBaseLevelUp minghun =
            Shark.DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + curlevel + 1);
        if (minghun == null)
        {
            return;
        }

        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(minghun.CostItemIdList[0]);
        if (count < minghun.CostItemCountList[0])
        {
            MessageTipManager.ShowTips(160021);
            return;
        }

        for (int i = 0; i < m_AttrListTr.childCount; i++)
        {
            GameObject child = m_AttrListTr.GetChild(i).gameObject;
            if (child.activeSelf)
            {
                // Child 3 plays its effect only when its value actually rises. Child i shows
                // attribute index i-1, so this compares index 2 of the current and next values.
                if (i == 3)
                {
                    if (nextAttrValue[i - 1] > curAttrValue[i - 1])
                    {
                        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", child, 0,
                            "BSkillEffect", 2000, null, false);
                    }
                }
                else
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", child, 0,
                        "BSkillEffect", 2000, null, false);
                }
            }
        }

        // The level being reached picks the effect. 25, 50, 75 and 100 light skill slots 1 to 4
        // (for example, going from level 49 to 50 lights skillParentArr[2]), and any other level
        // plays the plain level-up effect.
        switch (curlevel + 1)
        {
            case 25:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_07", m_LeftEffectRoot01, 0,
                    "LevelUpEffect", 1500, null, false);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_014", skillParentArr[1], 0,
                    "SkillEffect", 1500, null, false);
                break;
            case 50:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_07", m_LeftEffectRoot01, 0,
                    "LevelUpEffect", 1500, null, false);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_014", skillParentArr[2], 0,
                    "SkillEffect", 1500, null, false);
                break;
            case 75:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_07", m_LeftEffectRoot01, 0,
                    "LevelUpEffect", 1500, null, false);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_014", skillParentArr[3], 0,
                    "SkillEffect", 1500, null, false);
                break;
            case 100:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_07", m_LeftEffectRoot01, 0,
                    "LevelUpEffect", 1500, null, false);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_014", skillParentArr[4], 0,
                    "SkillEffect", 1500, null, false);
                break;
            default:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_06", m_LeftEffectRoot01, 0,
                    "LevelUpEffect", 1500, null, false);
                break;
        }

        CG_LevelUpDestiny vMsg = new CG_LevelUpDestiny();
        vMsg.tabId = CurSelectId;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// Single temper request. It needs an obtained chart and enough temper cost items. The result
    /// comes back through the temper level-up event, which calls ShowChuiLianSubPanel.
    /// </summary>
    void ChuiLianBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int curlevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        if (curlevel == 0)
        {
            Tab_DestinyBase tab = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            Tab_CopySceneLimit name = Shark.DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(tab.CopySceneID);
            MessageTipManager.ShowTips(160032, name.Name);
            return;
        }

        Tab_DestinyTemperBase tempBase = Shark.DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);

        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempBase.CostItemId);
        if (count < tempBase.CostItemNum)
        {
            MessageTipManager.ShowTips(160031);
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(23035);
        CG_DestinyTemper vMsg = new CG_DestinyTemper();
        vMsg.TemperId = CurSelectId;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// Same checks as ChuiLianBtnClick, but the request sets Auto to 1.
    /// </summary>
    void AudoChuiLianBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int curlevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        if (curlevel == 0)
        {
            Tab_DestinyBase tab = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            Tab_CopySceneLimit name = Shark.DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(tab.CopySceneID);
            MessageTipManager.ShowTips(160032, name.Name);
            return;
        }

        Tab_DestinyTemperBase tempBase = Shark.DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);

        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempBase.CostItemId);
        if (count < tempBase.CostItemNum)
        {
            MessageTipManager.ShowTips(160031);
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(23035);
        CG_DestinyTemper vMsg = new CG_DestinyTemper();
        vMsg.TemperId = CurSelectId;
        vMsg.Auto = 1;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// Handler for the CuiLian tip button, called with a slot index from 0 to 4. The slot row is
    /// CurSelectId*1000 + index + 1. The temper-count threshold is enforced only once tempering is
    /// at its maximum, which matches the slot rule in IsMeetCondition. The request is sent only
    /// after the unlock effect has played for 0.5 seconds.
    /// </summary>
    void PeiYuanBtnClick(int index)
    {
        int curlevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        if (curlevel == 0)
        {
            Tab_DestinyBase tab = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            Tab_CopySceneLimit name = Shark.DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(tab.CopySceneID);
            MessageTipManager.ShowTips(160033, name.Name);
            return;
        }

        Tab_DestinyCultureLevelUp pinzhi =
            Shark.DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + index + 1);
        if (GameManager.gameManager.TheDestinyManager.GetTemperIsMax(CurSelectId))
        {
            if (pinzhi != null)
            {
                int count = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(CurSelectId);
                if (count < pinzhi.LimitTemperCount)
                {
                    MessageTipManager.ShowTips(160034);
                    return;
                }
            }
        }

        int iCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(pinzhi.CostItemId);
        if (iCount < pinzhi.CostItemCount)
        {
            MessageTipManager.ShowTips(160035);
            return;
        }

        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_05", CuiLianAttr[index].gameObject, 0,
            "UnLockEffect", 1500, null, false);
        AddAndProcessCoroutine(DelayUnLockCuiLianItem(index));
    }

    /// <summary>
    /// CurSelectId is read when the wait ends, not when the click happened.
    /// </summary>
    IEnumerator DelayUnLockCuiLianItem(int index)
    {
        yield return new WaitForSeconds(0.5f);
        CG_DestinyCulture vMsg = new CG_DestinyCulture();
        vMsg.CultureId = CurSelectId;
        vMsg.CultureIndex = index;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    /// <summary>
    /// Closing the common item tip is driven by an event, so other UIs can request it without a
    /// reference to this screen.
    /// </summary>
    private void CloseCommonItemTips()
    {
        UIManager.CloseUI(UINameConst.CommonItemTips);
    }

    /// <summary>
    /// Draws MingPan for CurSelectId: combat value, Pre/Next buttons, names, description and the
    /// first passive skill, which is greyed while the chart is at level 0. For an unobtained chart
    /// it also shows how to obtain it. The challenge button appears only when the mission and level
    /// checks pass, and the second path label shows either a combat, level or mission requirement.
    /// </summary>
    void ShowMingPanPanel()
    {
        UpdateComabt();
        SetPreAndNextBtnState();
        openPanelType = OpenPanelType.MingPanPanel;
        Tab_DestinyBase destinyBase = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
        if (destinyBase == null)
        {
            return;
        }

        m_GoGoChallengeBtn.gameObject.SetActive(false);
        List<Tab_DestinyBase> keysBegin =
            GameManager.gameManager.TheDestinyManager.GetDestinyBaseList((int) EnumDestinyBaseClass.NatalChart);

        if (keysBegin != null && keysBegin.Count > 0)
        {
            // An additional hide at the ends of the list, applied on top of
            // SetPreAndNextBtnState's adjacent-id test.
            if (destinyBase.Id == keysBegin[0].Id)
            {
                m_GoPreBtn.gameObject.SetActive(false);
            }
            else if (destinyBase.Id == keysBegin[keysBegin.Count - 1].Id)
            {
                m_GoNextBtn.gameObject.SetActive(false);
            }
        }

        UIManager.SetLabel(m_LeftFragmentName, destinyBase.Name);
        UIManager.SetLabel(m_RightFragmentName, destinyBase.SubTitle);
        UIManager.SetLabel(m_FragmentDesc,
            StrDictionary.GetClientDictionaryString(destinyBase.DescId));
        int level = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        DestinySkill skill = CheckAndAddComp<DestinySkill>(m_Skill, true);

        Tab_DestinySkill conf = Shark.DataInstance<Tab_DestinySkill>.Instance.GetDataById(destinyBase.PassiveSkillList[0]);
        Tab_PassiveSkillBase passiveSkill =
            Shark.DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(conf.PassiveSkillId);
        if (passiveSkill != null)
        {
            skill.InitSkill(passiveSkill.Icon, level == 0, 0, CurSelectId, DestinySkillType.MingHunSkill, false);
            UIManager.SetLabel(m_SkillName, passiveSkill.Name);
            UIManager.SetLabel(m_SkillDesc,
                StrDictionary.GetClientDictionaryString(passiveSkill.SkillDescId));
        }

        if (level == 0)
        {
            m_CombatParent.gameObject.SetActive(false);
            m_LockSeal.gameObject.SetActive(true);
            m_GetPath01.gameObject.SetActive(true);
            m_GetPath02.gameObject.SetActive(true);
            m_PathName.gameObject.SetActive(true);
            m_AlreadyGetBg.SetActive(false);
            UIManager.SetLabel(m_GetPath01, destinyBase.Getpath);
            Tab_DestinyBase before = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId - 1);
            // The chart with no row before it has no previous-chart requirement. Its obtain hint
            // depends only on its own mission and level.
            if (before == null)
            {
                if (GameManager.gameManager.MissionManager.IsHaveMission(destinyBase.MissionID))
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= destinyBase.LevelLimit)
                    {
                        m_GoGoChallengeBtn.gameObject.SetActive(true);
                        long less = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId)
                            .AttributeLessId;
                        // The combat requirement is shown with one of two strings, chosen by
                        // whether the player's combat value already reaches AttributeLessId.
                        if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= less)
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_020}", GetCombatString(less)));
                        }
                        else
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_021}", GetCombatString(less)));
                        }
                        // Showing the requirement clears this chart's combat red flag, so
                        // IsMeetCondition and UpDateRedPoint stop treating that flag as satisfied.
                        GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
                    }
                    else
                    {
                        // Level limits of 350 and above are shown with a different string and an
                        // offset value. For example, a limit of 380 is displayed as 30.
                        if (destinyBase.LevelLimit < 350)
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{GSEVER_JS_327}", destinyBase.LevelLimit));
                        }
                        else
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{GSEVER_JS_328}", destinyBase.LevelLimit - 350));
                        }
                    }   
                }
                else
                {
                    // 任务类型 [0] 等级限制任务/17  [1] 剧情类任务/2
                    Tab_MissionBase mTab = DataInstance<Tab_MissionBase>.Instance.GetDataById(destinyBase.MissionID);
                    // With no mission row at all, the hint falls back to the level and combat
                    // display.
                    if (mTab != null)
                    {
                        if (mTab.MissionType == 0)
                        {
                            Tab_MissionLimit lTab = DataInstance<Tab_MissionLimit>.Instance.GetDataById(mTab.LimitID);
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_022}", lTab.LowLevel));
                        }
                        else if (mTab.MissionType == 1)
                        {
                            Tab_MissionDictionary dTab =
                                DataInstance<Tab_MissionDictionary>.Instance.GetDataById(destinyBase.MissionID);
                            if (dTab != null)
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_023}", dTab.MissionName));
                            }
                        }
                    }
                    else
                    {
                        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= destinyBase.LevelLimit)
                        {
                            m_GoGoChallengeBtn.gameObject.SetActive(true);
                            long less = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId)
                                .AttributeLessId;
                            if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= less)
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_020}", GetCombatString(less)));
                            }
                            else
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_021}", GetCombatString(less)));
                            }
                            GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
                        }
                        else
                        {
                            if (destinyBase.LevelLimit < 350)
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{GSEVER_JS_327}", destinyBase.LevelLimit));
                            }
                            else
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{GSEVER_JS_328}", destinyBase.LevelLimit - 350));
                            }
                        }   
                    }
                }
            }
            else
            {
                // The previous-chart hint is written first. The branches below can overwrite the
                // same label with a more specific hint.
                int level2 = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId - 1);
                if (level2 == 0)
                {
                    UIManager.SetLabel(m_GetPath02,
                        StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_024}",
                            before.Name));
                }

                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= destinyBase.LevelLimit)
                {
                    if (GameManager.gameManager.MissionManager.IsHaveMission(destinyBase.MissionID))
                    {
                        m_GoGoChallengeBtn.gameObject.SetActive(true);
                        long less = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId)
                            .AttributeLessId;
                        if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= less)
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_020}", GetCombatString(less)));
                        }
                        else
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_021}", GetCombatString(less)));
                        }
                        GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
                    }
                    else
                    {
                        // 任务类型 [0] 等级限制任务/17  [1] 剧情类任务/2
                        Tab_MissionBase mTab = DataInstance<Tab_MissionBase>.Instance.GetDataById(destinyBase.MissionID);
                        if (mTab != null)
                        {
                            if (mTab.MissionType == 0)
                            {
                                Tab_MissionLimit lTab = DataInstance<Tab_MissionLimit>.Instance.GetDataById(mTab.LimitID);
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_022}", lTab.LowLevel));
                            }
                            else if (mTab.MissionType == 1)
                            {
                                Tab_MissionDictionary dTab =
                                    DataInstance<Tab_MissionDictionary>.Instance.GetDataById(destinyBase.MissionID);
                                if (dTab != null)
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_023}", dTab.MissionName));
                                }
                            }
                        }
                        else
                        {
                            m_GoGoChallengeBtn.gameObject.SetActive(true);
                            long less = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId)
                                .AttributeLessId;
                            if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= less)
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_020}", GetCombatString(less)));
                            }
                            else
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_021}", GetCombatString(less)));
                            }
                            GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
                        }
                    }
                }
                else
                {
                    // While the player level is too low, the hint is based on the mission one id
                    // below this chart's MissionID.
                    if (GameManager.gameManager.MissionManager.IsHaveMission(destinyBase.MissionID - 1))
                    {
                        if (destinyBase.LevelLimit < 350)
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{GSEVER_JS_327}", destinyBase.LevelLimit));
                        }
                        else
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{GSEVER_JS_328}", destinyBase.LevelLimit - 350));
                        }
                    }
                    else
                    {
                        // 任务类型 [0] 等级限制任务/17  [1] 剧情类任务/2
                        Tab_MissionBase mTab = DataInstance<Tab_MissionBase>.Instance.GetDataById(destinyBase.MissionID - 1);
                        if (mTab != null)
                        {
                            if (mTab.MissionType == 0)
                            {
                                Tab_MissionLimit lTab = DataInstance<Tab_MissionLimit>.Instance.GetDataById(mTab.LimitID);
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_022}", lTab.LowLevel));
                            }
                            else if (mTab.MissionType == 1)
                            {
                                Tab_MissionDictionary dTab =
                                    DataInstance<Tab_MissionDictionary>.Instance.GetDataById(destinyBase.MissionID - 1);
                                if (dTab != null)
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_023}", dTab.MissionName));
                                }
                            }
                        }
                        else
                        {
                            if (destinyBase.LevelLimit < 350)
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{GSEVER_JS_327}", destinyBase.LevelLimit));
                            }
                            else
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString("#{GSEVER_JS_328}", destinyBase.LevelLimit - 350));
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Obtained chart: the lock and obtain path labels are hidden, and the obtained
            // background and combat display are shown.
            m_LockSeal.gameObject.SetActive(false);
            m_CombatParent.gameObject.SetActive(true);
            m_GetPath01.gameObject.SetActive(false);
            m_GetPath02.gameObject.SetActive(false);
            m_PathName.gameObject.SetActive(false);
            m_AlreadyGetBg.SetActive(true);
        }
    }

    /// <summary>
    /// Formats a combat threshold. Values from 100000000 up are cut to three decimals: 123456789 /
    /// 100000 gives 1234, then / 1000f gives 1.234. Values from 100000 up are cut to two decimals:
    /// 123456 / 100 gives 1234, then / 100f gives 12.34. Each result is passed into its own string.
    /// Smaller values are printed as they are. Integer division truncates rather than rounds.
    /// </summary>
    private string GetCombatString(long combatNum)
    {
        string combatStr = null;
        if (combatNum >= 100000000)
        {
            combatStr = string.Format("{0:N3}", combatNum / 100000 / 1000f);
            combatStr = StrDictionary.GetClientDictionaryString("#{2003284}", combatStr);
        }
        else if (combatNum >= 100000)
        {
            combatStr = string.Format("{0:N2}", (int)(combatNum / 100) / 100f);
            combatStr = StrDictionary.GetClientDictionaryString("#{2003285}", combatStr);
        }
        else
        {
            combatStr = string.Format("{0}", combatNum);
        }
        return combatStr;
    }

    /// <summary>
    /// Draws MingHun for CurSelectId and caches code 1 for the next entry. A chart at level 0 is
    /// drawn with the level 1 row and no next column, while OldLevel keeps the real level for the
    /// unlock and progress checks. isLevelUp only adds the item effect. The level-up event from
    /// OnEnable calls this with its own flag.
    /// </summary>
    void ShowMingHunPanel(bool isLevelUp = false)
    {
        if (isLevelUp)
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", m_SquareItem, 0, "ItemEffect", 1000,
                null, false);
        }

        UpdateComabt();
        SetPreAndNextBtnState();
        UIManager.AddCacheUIInfoToUI(UINameConst.DestinyNatalChart, CurSelectId * 1000 + 1);
        openPanelType = OpenPanelType.MingHunPanel;
        Tab_DestinyBase destinyBase = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
        if (destinyBase == null)
        {
            return;
        }
        
        UIManager.SetLabel(m_LeftFragmentName, destinyBase.Name);
        int level = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        int OldLevel = level;
        if (level == 0)
        {
            m_LockSeal.gameObject.SetActive(true);
            m_CombatParent.gameObject.SetActive(false);
            for (int i = 1; i < m_AttrListTr.childCount; i++)
            {
                Transform child = m_AttrListTr.GetChild(i);
                GameObject item = child.gameObject;
                if (item.activeSelf)
                {
                    // Moving NextRoot to x 2000 pushes it off screen without deactivating it, so
                    // the next redraw only has to move it back.
                    child.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000, 0, 0);
                }
            }

            level = 1;
        }
        else
        {
            m_LockSeal.gameObject.SetActive(false);
            m_CombatParent.gameObject.SetActive(true);
        }

        // Both arrays are recreated with five slots, so a level row with more than five values
        // would throw here.
        curAttrValue = new int[5];
        nextAttrValue = new int[5];
        Tab_DestinyBaseLevelUp minghun =
            Shark.DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + level);
        // AttrValueList index i is stored into slot i. Row i of the list, however, is labelled and
        // valued from index i-1, because child 0 of the list is the level row. Rows whose
        // attribute id is -1 are deactivated; the others are activated again, as an earlier node
        // may have deactivated them.
        if (minghun != null)
        {
            // AttrValueList index i is stored into slot i. Row i of the list, however, is labelled
            // and valued from index i-1, because child 0 of the list is the level row. Rows whose
            // attribute id is -1 are deactivated; the others are activated again, as an earlier
            // node may have deactivated them.
            for (int i = 0; i < minghun.AttrValueList.Count; i++)
            {
                curAttrValue[i] = minghun.AttrValueList[i];
                if (i > 0)
                {
                    if (minghun.AttrIdList[i - 1] == -1)
                    {
                        m_AttrListTr.GetChild(i).gameObject.SetActive(false);
                    }
                    else
                    {
                        m_AttrListTr.GetChild(i).gameObject.SetActive(true);
                        string value = StrDictionary.GetClientDictionaryString(minghun.AttrIdList[i - 1]);
                        UILabel label = m_AttrListTr.GetChild(i).gameObject.transform.GetChild(0).GetComponent<UILabel>();
                        UIManager.SetLabel(label, value);
                        UITool.AdjustLabelXSpace(label, "：");
                    }
                }
            }
        }

        bool isMax = false;
        Tab_DestinyBaseLevelUp minhun =
            Shark.DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + level + 1);
        if (minhun != null)
        {
            // isMax ends true only when a next level row exists and the chart is above level 0. It
            // is the switch that shows the next-value column; at level 0 there is nothing to
            // compare.
            if (OldLevel > 0)
            {
                isMax = true;
            }
            else
            {
                isMax = false;
            }

            for (int i = 0; i < minhun.AttrValueList.Count; i++)
            {
                nextAttrValue[i] = minhun.AttrValueList[i];
            }

            m_SquareItem.gameObject.SetActive(true);
            m_BreakOutBtn.gameObject.SetActive(true);
            m_SquareItemBg.gameObject.SetActive(true);
            m_MingHunNeedLabel.gameObject.SetActive(true);
            m_MaxLevelBg.gameObject.SetActive(false);
            // The controller's existing CItem is reused when it has one, and CleanUp clears it
            // before the new id and count are set.
            Games.Item.CItem item = ItemCtrl.Item;
            if (item == null)
            {
                item = new Games.Item.CItem();
            }

            item.CleanUp();
            item.ItemId = minhun.CostItemIdList[0];
            item.ItemCount =
                GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(minhun.CostItemIdList[0]);
            ItemCtrl.SetNeedCount(minhun.CostItemCountList[0]);
            ItemCtrl.ChangeItem(item, BitNum);
            ItemCtrl.SetBtnOnClickNoneBtn();
        }
        else
        {
            isMax = false;
            m_SquareItem.gameObject.SetActive(false);
            m_BreakOutBtn.gameObject.SetActive(false);
            m_SquareItemBg.gameObject.SetActive(false);
            m_MingHunNeedLabel.gameObject.SetActive(false);
            m_MaxLevelBg.gameObject.SetActive(true);
        }

        // Every 25th step, where level + 1 is a multiple of 25, uses the other button string and
        // shows the need label. For example, level 24 going to 25 takes this branch.
        if ((level + 1) % 25 == 0)
        {
            UIManager.SetLabel(m_BreakOutLabel, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_029}"));
            m_MingHunNeedLabel.gameObject.SetActive(true);
        }
        else
        {
            UIManager.SetLabel(m_BreakOutLabel, StrDictionary.GetClientDictionaryString("#{FTHZ_GFJQ_030}"));
            if (m_MingHunNeedLabel.gameObject.activeSelf) m_MingHunNeedLabel.gameObject.SetActive(false);
        }

        // Child 0 is the level row: current level on the left and level + 1 in the next column.
        Transform attr = m_AttrListTr.GetChild(0);
        UIManager.SetLabel(attr.transform.Find("CurValue").GetComponent<UILabel>(), level.ToString());
        UIManager.SetLabel(attr.transform.Find("NextRoot/NextValue").GetComponent<UILabel>(),
            (level + 1).ToString());
        if (isMax)
        {
            attr.transform.Find("NextRoot").gameObject.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            attr.transform.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000, 0, 0);
        }

        for (int i = 1; i < m_AttrListTr.childCount; i++)
        {
            Transform child = m_AttrListTr.GetChild(i);
            GameObject item = child.gameObject;
            if (item.activeSelf)
            {
                if (isMax)
                {
                    // With a next level, the next column shows the gain rather than the new total.
                    // A current 120 and a next 150 are shown as 120 and +30, each formatted for
                    // its attribute type.
                    UIManager.SetLabel(child.Find("CurValue").GetComponent<UILabel>(),
                        UIManager.GetAttrValueTxt(curAttrValue[i - 1], (EPropertyType) minhun.AttrIdList[i - 1]));
                    UIManager.SetLabel(child.Find("NextRoot/NextValue").GetComponent<UILabel>(),
                        "+" + UIManager.GetAttrValueTxt(nextAttrValue[i - 1] - curAttrValue[i - 1],
                            (EPropertyType) minhun.AttrIdList[i - 1]));
                }
                else
                {
                    UIManager.SetLabel(child.Find("CurValue").GetComponent<UILabel>(),
                        UIManager.GetAttrValueTxt(curAttrValue[i - 1], (EPropertyType) minghun.AttrIdList[i - 1]));
                }

                // The next column of a row is shown only when that attribute rises at the next
                // level. Unchanged attributes keep it off screen.
                if (isMax && nextAttrValue[i - 1] > curAttrValue[i - 1])
                {
                    child.Find("NextRoot").gameObject.transform.localPosition = new Vector3(0, 0, 0);
                }
                else
                {
                    child.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000, 0, 0);
                }
            }
        }

        // Five passive skill slots. Each slot's icon object is created on first use and reused
        // afterwards, and it is drawn locked while OldLevel is below the skill's UnLockLevel.
        for (int i = 0; i < 5; i++)
        {
            Tab_DestinySkill con =
                Shark.DataInstance<Tab_DestinySkill>.Instance.GetDataById(destinyBase.PassiveSkillList[i]);
            if (con != null)
            {
                GameObject child;
                Transform parentTransform = skillParentArr[i].transform;
                if (parentTransform.childCount > 0)
                {
                    child = parentTransform.GetChild(0).gameObject;
                }
                else
                {
                    child = UnityEngine.Object.Instantiate(m_MingHunSkillItem, parentTransform);
                }

                Tab_PassiveSkillBase passiveSkill =
                    Shark.DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(con.PassiveSkillId);
                DestinySkill skill = CheckAndAddComp<DestinySkill>(child);
                skill.InitSkill(passiveSkill.Icon, OldLevel < con.UnLockLevel, i, CurSelectId,
                    DestinySkillType.MingHunSkill, true, con.UnLockLevel);
            }
        }

        // Four bars of 25 levels each. temp is the bar being filled and amount is its fill. Level
        // 60 gives temp 2 and amount 10/25 = 0.4, so bars 1 and 2 are full and bar 3 is at 0.4.
        // Level 100 fills all four. A temp of 5 or more matches no case and leaves the bars as
        // they were.
        int temp = OldLevel / 25;
        float amount = (OldLevel - temp * 25) / 25.0f;
        switch (temp)
        {
            case 0:
                m_MHProgress01.fillAmount = amount;
                m_MHProgress02.fillAmount = 0;
                m_MHProgress03.fillAmount = 0;
                m_MHProgress04.fillAmount = 0;
                break;
            case 1:
                m_MHProgress01.fillAmount = 1;
                m_MHProgress02.fillAmount = amount;
                m_MHProgress03.fillAmount = 0;
                m_MHProgress04.fillAmount = 0;
                break;
            case 2:
                m_MHProgress01.fillAmount = 1;
                m_MHProgress02.fillAmount = 1;
                m_MHProgress03.fillAmount = amount;
                m_MHProgress04.fillAmount = 0;
                break;
            case 3:
                m_MHProgress01.fillAmount = 1;
                m_MHProgress02.fillAmount = 1;
                m_MHProgress03.fillAmount = 1;
                m_MHProgress04.fillAmount = amount;
                break;
            case 4:
                m_MHProgress01.fillAmount = 1;
                m_MHProgress02.fillAmount = 1;
                m_MHProgress03.fillAmount = 1;
                m_MHProgress04.fillAmount = 1;
                break;
        }
    }

    /// <summary>
    /// Requires culture rows CurSelectId*1000+1 to +5 to exist. A missing row throws on the
    /// LimitTemperCount read.
    /// </summary>
    private void RefreshLimitTemperCount()
    {
        LimitTemperCountList.Clear();
        for (int i = 1; i <= 5; i++)
        {
            LimitTemperCountList.Add(
                Shark.DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + i)
                    .LimitTemperCount);
        }
    }

    /// <summary>
    /// Draws MingYuan: combat value, Pre/Next buttons, slot thresholds, lock seal and name. It then
    /// draws the temper rows with isFirst true, so no state icons or change effects appear on open.
    /// </summary>
    void ShowMingYuanPanel()
    {
        UpdateComabt();
        SetPreAndNextBtnState();
        RefreshLimitTemperCount();
        openPanelType = OpenPanelType.MingYuanPanel;
        if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0)
        {
            m_CombatParent.gameObject.SetActive(false);
        }
        else
        {
            m_CombatParent.gameObject.SetActive(true);
        }

        Tab_DestinyBase destinyBase = Shark.DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
        if (destinyBase == null)
        {
            return;
        }

        m_LockSeal.gameObject.SetActive(GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0);

        UIManager.SetLabel(m_LeftFragmentName, destinyBase.Name);
        ShowChuiLianSubPanel(true);
        m_CuiLianRoot.gameObject.SetActive(true);
    }

    /// <summary>
    /// Redraws the temper rows. It runs on panel open with isFirst true and from the temper
    /// level-up event after a temper with isFirst false. Each row's change tag comes from comparing
    /// the previous values with the current ones. The current values are then stored as the
    /// previous data, so the next temper is compared against this result.
    /// </summary>
    void ShowChuiLianSubPanel(bool isFirst = true, bool CuiLianFirst = true)
    {
        UIManager.AddCacheUIInfoToUI(UINameConst.DestinyNatalChart, CurSelectId * 1000 + 2);
        Tab_DestinyTemperBase tempBase = Shark.DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);
        if (tempBase == null)
        {
            return;
        }

        for (int i = 0; i < (int) EnumTemperChangeState.Max; i++)
        {
            changeDataTagArr[i] = 0;
        }

        for (int i = 0; i < m_ChuiLianAttrListTr.childCount; i++)
        {
            m_ChuiLianAttrListTr.GetChild(i).gameObject.transform.Find("StateIcon").gameObject
                .SetActive(false);
        }

        preDataList = GameManager.gameManager.TheDestinyManager.GetPreviousTemperData(CurSelectId);
        curDataList = GameManager.gameManager.TheDestinyManager.GetTemperData(CurSelectId);
        isSuccessfulList = GameManager.gameManager.TheDestinyManager.GetTemperIsSuccessfulList(CurSelectId);
        if (curDataList != null && curDataList.Count > 0)
        {
            if (isSuccessfulList != null && isSuccessfulList.Count > 0)
            {
                for (int i = 0; i < isSuccessfulList.Count; i++)
                {
                    if (isSuccessfulList[i] == 0)
                    {
                        // Tag rules when a previous value exists: at least 10000 and rising gives
                        // 1; between 10000 and 12000 without rising gives 2; 12000 or more gives
                        // 4; anything else gives 3. For example, previous 10500 and current 11000
                        // gives 1, and previous 3000 gives 3.
                        if (preDataList.Count > 0)
                        {
                            if (preDataList[i] >= 10000 && curDataList[i] > preDataList[i])
                            {
                                changeDataTagArr[i] = 1;
                            }
                            else if (preDataList[i] >= 10000 && preDataList[i] < 12000)
                            {
                                changeDataTagArr[i] = 2;
                            }
                            else if (preDataList[i] >= 12000)
                            {
                                changeDataTagArr[i] = 4;
                            }
                            else
                            {
                                changeDataTagArr[i] = 3;
                            }
                        }
                        else
                        {
                            // Without previous data, any positive current value counts as a gain
                            // (tag 3), and a zero hides the icon (tag 4).
                            if (curDataList[i] > 0)
                            {
                                changeDataTagArr[i] = 3;
                            }
                            else
                            {
                                changeDataTagArr[i] = 4;
                            }
                        }
                    }
                    else
                    {
                        changeDataTagArr[i] = 4;
                    }
                }
            }

            bool isUAllEffect = false;
            for (int i = 0; i < m_ChuiLianAttrListTr.childCount; i++)
            {
                Transform child = m_ChuiLianAttrListTr.GetChild(i);
                GameObject item = child.gameObject;
                if (item.activeSelf)
                {
                    if(tempBase.AttrIdList[i] == -1)
                        continue;
                    // The stored value is turned into a ratio for the colour, the value and the
                    // percentage. A stored 5000 gives 0.5, so an attribute value of 200 is shown
                    // as 100 with (50.00%), in FormatResult's 0.5 to 0.7 band.
                    float temp = curDataList[i];
                    float curData = temp / MaxValue;
                    string s = UITool.FormatAttrStr(
                        StrDictionary.GetClientDictionaryString(tempBase.AttrIdList[i]), "：");
                    UIManager.SetLabel(child.Find("NameLabel").GetComponent<UILabel>(),
                        FormatResult(curData, s));
                    string curData1 = UIManager.GetAttrValueTxt((long) (curData * tempBase.AttrValueList[i]),
                        (EPropertyType) tempBase.AttrIdList[i]);
                    UIManager.SetLabel(child.Find("CurValue").GetComponent<UILabel>(),
                        FormatResult(curData, curData1));
                    string sm = "(" + string.Format("{0:N2}", curData * 100) + "%)";
                    UIManager.SetLabel(child.Find("NextValue").GetComponent<UILabel>(),
                        FormatResult(curData, sm));
                    if (!isFirst)
                    {
                        UISprite dataTag = child.Find("StateIcon").GetComponent<UISprite>();
                        // The state icon is shown only for rows still below MaxPercent and only
                        // when the same chart was drawn last time. The tag below can hide it
                        // again.
                        if (temp < tempBase.MaxPercent && CurSelectId == LastSekectId)
                        {
                            if (!dataTag.gameObject.activeSelf) dataTag.gameObject.SetActive(true);
                        }
                        else
                        {
                            if (dataTag.gameObject.activeSelf) dataTag.gameObject.SetActive(false);
                        }

                        switch (changeDataTagArr[i])
                        {
                            case 1:
                                UIManager.SetSprite(dataTag, "NC_AttrUp_gold");
                                isUAllEffect = true;
                                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", item, 0,
                                    "AttrItemEffect", 1000, null, false);
                                break;
                            case 2:
                                UIManager.SetSprite(dataTag, "NC_AttrUp_gray");
                                break;
                            case 3:
                                UIManager.SetSprite(dataTag, "NC_AttrUp_green");
                                isUAllEffect = true;
                                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", item,
                                    0, "AttrItemEffect", 1000,
                                    null,
                                    false);
                                break;
                            case 4:
                                dataTag.gameObject.SetActive(false);
                                break;
                        }

                        if (changeDataTagArr[i] == 2)
                        {
                            dataTag.gameObject.transform.localRotation =
                                Quaternion.Euler(new Vector3(0, 0, 270));
                        }
                        else
                        {
                            dataTag.gameObject.transform.localRotation =
                                Quaternion.Euler(new Vector3(0, 0, 0));
                        }
                    }
                }
            }

            // When any row gained, one overall effect is played as well.
            if (isUAllEffect)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_13_chuilian", m_LeftEffectRoot01,
                    0, "LevelUpEffect", 2000, null, false);
            }
        }
        else
        {
            // With no temper data, every active row shows zeros and all temper controls are
            // visible.
            for (int i = 0; i < m_ChuiLianAttrListTr.childCount; i++)
            {
                Transform child = m_ChuiLianAttrListTr.GetChild(i);
                GameObject item = child.gameObject;
                if (item.activeSelf)
                {
                    string s = UITool.FormatAttrStr(
                        StrDictionary.GetClientDictionaryString(tempBase.AttrIdList[i]), "：");
                    UIManager.SetLabel(child.Find("NameLabel").GetComponent<UILabel>(),
                        FormatResult(0f, s));
                    string curData1 = UIManager.GetAttrValueTxt(0,
                        (EPropertyType) tempBase.AttrIdList[i]);
                    UIManager.SetLabel(child.Find("CurValue").GetComponent<UILabel>(),
                        FormatResult(0f, curData1));
                    UIManager.SetLabel(child.Find("NextValue").GetComponent<UILabel>(),
                        FormatResult(0f, "(0.00%)")); 
                    child.Find("StateIcon").gameObject.SetActive(false);
                }
            }

            m_ChuiLianMaxIcon.gameObject.SetActive(false);
            ChuiLianItemCtrl.gameObject.SetActive(true);
            m_ChuiLianBtn.gameObject.SetActive(true);
            m_AutoChuiLianBtn.gameObject.SetActive(true);
            m_ChuiLianItemBg.gameObject.SetActive(true);
        }

        // isMax ends true when tempering can continue: an empty list, a null list, or any
        // configured attribute below MaxPercent. When it is false, the state icons are hidden, the
        // max icon replaces the temper controls, and the slots are drawn as unlockable.
        bool isMax = false;
        if (curDataList != null)
        {
            if (curDataList.Count == 0)
            {
                isMax = true;
            }
            else
            {
                for (int i = 0; i < curDataList.Count; i++)
                {
                    if (curDataList[i] < tempBase.MaxPercent)
                    {
                        if (tempBase.AttrIdList[i] != -1)
                        {
                            isMax = true;
                        }
                    }
                }
            }

            if (!isMax)
            {
                for (int i = 0; i < m_ChuiLianAttrListTr.childCount; i++)
                {
                    Transform child = m_ChuiLianAttrListTr.GetChild(i);
                    GameObject item = child.gameObject;
                    if (item.activeSelf)
                    {
                        child.Find("StateIcon").gameObject.SetActive(false);
                    }
                }
            }

            ChuiLianItemCtrl.gameObject.SetActive(isMax);
            m_ChuiLianBtn.gameObject.SetActive(isMax);
            m_AutoChuiLianBtn.gameObject.SetActive(isMax);
            m_ChuiLianItemBg.gameObject.SetActive(isMax);
            m_ChuiLianMaxIcon.gameObject.SetActive(!isMax);
        }
        else
        {
            isMax = true;
        }

        Games.Item.CItem item1 = ChuiLianItemCtrl.Item;
        if (item1 == null)
        {
            item1 = new Games.Item.CItem();
        }

        item1.CleanUp();
        item1.ItemId = tempBase.CostItemId;
        item1.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempBase.CostItemId);
        ChuiLianItemCtrl.SetNeedCount(tempBase.CostItemNum);
        ChuiLianItemCtrl.ChangeItem(item1, BitNum);
        ChuiLianItemCtrl.SetBtnOnClickNoneBtn();

        // The selection and snapshot are updated only after the rows are drawn, because the
        // drawing above needs the older values for its comparisons.
        LastSekectId = CurSelectId;
        GameManager.gameManager.TheDestinyManager.SetPreviousTemperData(CurSelectId, curDataList);
        RefreshCuiLianItem(isMax, CuiLianFirst);
    }

    /// <summary>
    /// Draws the five CuiLian slots. It is also the handler for the culture level-up event. A slot
    /// is unlockable or unlocked once the total temper count reaches its threshold, or at any count
    /// when max is false. Otherwise it shows progress between its threshold and the previous one.
    /// The effects play only on redraws after the first.
    /// </summary>
    void RefreshCuiLianItem(bool max, bool isFirst = false, bool LevelUp = false)
    {
        if (!isFirst && !LevelUp)
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", m_ChuiLianSquareItem, 0, "ItemEffect",
                1000, null, false);
        }

        List<int> levelList = GameManager.gameManager.TheDestinyManager.GetCultureLevel(CurSelectId);
        int total = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(CurSelectId);
        for (int i = 0; i < CuiLianAttr.Length; i++)
        {
            CuiLianAttr[i].SetSelectId(CurSelectId, i);
            if (total >= LimitTemperCountList[i] || !max)
                // 超过了一个锤炼进度,或者所有锤炼都锤炼到0的情况
            {
                Tab_DestinyCultureLevelUp data =
                    Shark.DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + i + 1);
                // A culture level of 1 means the slot is already unlocked, and it shows the slot's
                // passive skill icon.
                if (levelList.Count > 0 && levelList[i] == 1)
                {                    
                    Tab_PassiveSkillBase skill = Shark.DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(data.PassiveSkillId);
                    CuiLianAttr[i].SetAlreadyUnLock(skill.Icon);
                }
                else
                {
                    CuiLianAttr[i].SetUnLockState();
                    if (!CuiLianAttr[i].AllowUnLock && !isFirst)
                    {
                        CuiLianAttr[i].AllowUnLock = true;
                        // The unlock effect plays only when the total equals one of the
                        // thresholds, which means the slot has just become unlockable. The flag
                        // stops it from repeating on later redraws.
                        if (LimitTemperCountList.Contains(total))
                        {
                            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_07", CuiLianAttr[i].gameObject, 0,
                                "UnLockEffect",
                                1500, null, false);
                        }
                    }

                    // The first slot that can still be unlocked is remembered so that its tip
                    // opens for cache entry code 3.
                    if (isFirst && IsShowCuilianItemTips && ShowCuiLianItemIndex == -1)
                    {
                        ShowCuiLianItemIndex = i;
                    }

                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.CostItemId) >=
                        data.CostItemCount) 
                    {
                        CuiLianAttr[i].ShowRedPoint();
                    }
                }
            }
            else
            {
                // Slot 0 measures from zero: a total of 5 against a threshold of 10 gives 0.5.
                if (i == 0)
                {
                    CuiLianAttr[i].SetProgress((float) total / LimitTemperCountList[0]);
                    if (!isFirst && total != 0)
                    {
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_06", CuiLianAttr[0].gameObject, 0,
                            "UnLockEffect",
                            1500, null, false);
                    }
                }
                else
                {
                    // Later slots measure between their own threshold and the previous slot's.
                    // With thresholds 10 and 30, a total of 20 gives (20 - 10) / 20 = 0.5. A slot
                    // further ahead gets a negative ratio, such as (20 - 30) / 30 for a threshold
                    // of 60, and the temp > 0 test then skips its effect.
                    float temp = (float) (total - LimitTemperCountList[i - 1]) /
                                 (LimitTemperCountList[i] - LimitTemperCountList[i - 1]);
                    CuiLianAttr[i].SetProgress(temp);
                    if (!isFirst && total - LimitTemperCountList[i - 1] != 0 && temp > 0 && !LevelUp)
                    {
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_06", CuiLianAttr[i].gameObject, 0,
                            "UnLockEffect",
                            1500, null, false);
                    }
                }
            }
        }

        // The tip opens after the loop, and only once, because the flag is cleared here.
        if (isFirst && IsShowCuilianItemTips && ShowCuiLianItemIndex != -1)
        {
            CuiLianAttr[ShowCuiLianItemIndex].OnSkillBtnClick();
            IsShowCuilianItemTips = false;
        }
    }

    /// <summary>
    /// Shows the slots one after another, 0.1 seconds apart, starting with slot 0.
    /// </summary>
    void ShowCuiLianItem()
    {
        ScaleOfCuiLianItem(CuiLianAttr[0].gameObject, 0);
        ScaleOfCuiLianItem(CuiLianAttr[1].gameObject, 0.1f);
        ScaleOfCuiLianItem(CuiLianAttr[2].gameObject, 0.2f);
        ScaleOfCuiLianItem(CuiLianAttr[3].gameObject, 0.3f);
        ScaleOfCuiLianItem(CuiLianAttr[4].gameObject, 0.4f);
    }

    /// <summary>
    /// Gives the object its own TweenScale if it has none and copies the curve and duration from
    /// the inspector template. The tween runs once from zero scale to full scale after the given
    /// delay.
    /// </summary>
    private void ScaleOfCuiLianItem(GameObject go, float delayTime)
    {
        TweenScale scale = go.GetComponent<TweenScale>();
        if (scale == null)
        {
            scale = go.AddComponent<TweenScale>();
        }

        scale.from = Vector3.zero;
        scale.to = Vector3.one;
        scale.animationCurve = animationCurve.animationCurve;
        scale.style = UITweener.Style.Once;
        scale.duration = animationCurve.duration;
        scale.delay = delayTime;
        scale.ResetToBeginning();
        scale.Play();
    }

    /// <summary>
    /// Hides the slots in the opposite order, from slot 4 down to slot 0, with the revert
    /// template's curve.
    /// </summary>
    void ShowCuiLianItemReverse()
    {
        ScaleOfCuiLianItemReverse(CuiLianAttr[4].gameObject, 0);
        ScaleOfCuiLianItemReverse(CuiLianAttr[3].gameObject, 0.1f);
        ScaleOfCuiLianItemReverse(CuiLianAttr[2].gameObject, 0.2f);
        ScaleOfCuiLianItemReverse(CuiLianAttr[1].gameObject, 0.3f);
        ScaleOfCuiLianItemReverse(CuiLianAttr[0].gameObject, 0.4f);
    }

    private void ScaleOfCuiLianItemReverse(GameObject go, float delayTime)
    {
        TweenScale scale = go.GetComponent<TweenScale>();
        if (scale == null)
        {
            scale = go.AddComponent<TweenScale>();
        }

        scale.from = Vector3.zero;
        scale.to = Vector3.one;
        scale.animationCurve = animationCurveRevert.animationCurve;
        scale.style = UITweener.Style.Once;
        scale.duration = animationCurveRevert.duration;
        scale.delay = delayTime;
        scale.ResetToBeginning();
        scale.Play();
    }

    /// <summary>
    /// Zero scale keeps every slot invisible until a show tween runs.
    /// </summary>
    void ResetCuiLianItemScale()
    {
        for (int i = 0; i < CuiLianAttr.Length; i++)
        {
            CuiLianAttr[i].gameObject.transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Recomputes the combat shown on the panel. It adds every temper row of every chart (value
    /// times the power ratio times the temper ratio) and then the current MingHun level row of the
    /// selected chart only. For example, a value of 200 with ratio 1.5 at a stored 5000 adds 200 *
    /// 1.5 * 0.5 = 150. Each MingHun term is truncated to a whole number before it is added.
    /// </summary>
    void UpdateComabt()
    {
        float combatValue = 0;
        List<Tab_DestinyTemperBase> list = DataInstance<Tab_DestinyTemperBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_DestinyTemperBase tempBase =
                DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(list[i].Id);
            curDataList = GameManager.gameManager.TheDestinyManager.GetTemperData(list[i].Id);
            if (curDataList != null)
            {
                for (int j = 0; j < curDataList.Count; j++)
                {
                    // Unconfigured temper slots are skipped, so only real attributes count.
                    if ( tempBase.AttrIdList[j] == -1)
                        continue;
                    Tab_AttrPowerBase attrBase =
                        DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tempBase.AttrIdList[j]);
                    if (attrBase != null)
                    {
                        combatValue += (tempBase.AttrValueList[j] * attrBase.Ratio * (curDataList[j] / MaxValue));
                    }
                }
            }
        }

        // The level row is CurSelectId*1000 + level. At level 0 the key is CurSelectId*1000, and
        // whatever row that key finds, if any, is counted.
        int natalChatLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        Tab_DestinyBaseLevelUp minghun =
            Shark.DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + natalChatLevel);
        if (minghun != null)
        {
            for (int j = 0; j < minghun.AttrValueList.Count; j++)
            {
                Tab_AttrPowerBase attrBase =
                    DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(minghun.AttrIdList[j]);
                if (attrBase != null)
                {
                    combatValue += (long)(minghun.AttrValueList[j] * attrBase.Ratio);
                }
            }
        }

        if (CombatList != null)
        {
            CombatList.SetCombat((long) combatValue);
        }
    }

    /// <summary>
    /// Wraps text in an NGUI colour tag chosen by ratio band. The band edges are 0, 0.25, 0.5, 0.7,
    /// 0.85 and 1, and anything at 1 or above shares the last colour. For example, 0.72 falls in
    /// the 0.7 to 0.85 band. The pooled builder is returned with Recycle after ToString, so it must
    /// not be used after that point.
    /// </summary>
    private string FormatResult(float value, string str)
    {
        StringBuilder sbuilder = MyStrBuilder.Get();
        if (value == 0)
        {
            sbuilder.Append("[FBFFFF]");
            sbuilder.Append(str);
            sbuilder.Append("[-]");
        }

        if (value > 0 && value < 0.25f)
        {
            sbuilder.Append("[34BA45]");
            sbuilder.Append(str);
        }
        else if (value >= 0.25f && value < 0.5f)
        {
            sbuilder.Append("[4263DC]");
            sbuilder.Append(str);
            sbuilder.Append("[-]");
        }
        else if (value >= 0.5f && value < 0.7f)
        {
            sbuilder.Append("[AB3CDA]");
            sbuilder.Append(str);
            sbuilder.Append("[-]");
        }
        else if (value >= 0.7f && value < 0.85f)
        {
            sbuilder.Append("[EF7725]");
            sbuilder.Append(str);
            sbuilder.Append("[-]");
        }
        else if (value >= 0.85f && value < 1f)
        {
            sbuilder.Append("[F93F4C]");
            sbuilder.Append(str);
            sbuilder.Append("[-]");
        }
        else if (value >= 1)
        {
            sbuilder.Append("[D9BB00]");
            sbuilder.Append(str);
            sbuilder.Append("[-]");
        }

        str = sbuilder.ToString();
        MyStrBuilder.Recycle(sbuilder);
        return str;
    }
}
