/*
 * Drives a two-tab training panel for the equipped pieces of the current season: a left grid of up
 * to seven components, plus a make tab and a practice tab that each show the selected piece's
 * level, progress bar, cost and attribute preview. SetLeftTag picks a piece and seeds the
 * animation state from stored ZhanJiaData. The tab's center refresh then reads the next level's
 * table row, whose id is built from the component and level, and for practice also the season.
 * Click handlers check the cost locally and send CG_ZhanJiaMakeOrPractice. An
 * Event_ZhanJiaTrainUpdate flows through UpdateInfo back into the same refreshes, and Update then
 * animates the bar toward the new level and exp. Auto modes run a timer that repeats the
 * single-request checks until the top level or a shortfall cancels it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// Relies on ComponentBase for GetAttrList, CheckAndAddComp, timers and coroutines, and the object
/// and button lists it returns must match the indices read in InitBind.
/// </summary>
public class ZhanJiaTrainPanel : ComponentBase
{
    /// <summary>
    /// Values start at 1 and are cast to int when asking ZhanJiaData for red points and when
    /// refreshing grid items, so MakeTab is passed as 1 and PracticeTab as 2.
    /// </summary>
    private enum TabType
    {
        MakeTab = 1,
        PracticeTab
    }

    private UIScrollView m_EquipScrollView;
    private UIGrid m_EquipGrid;
    private GameObject m_EquipItemObj;
    private GameObject m_NoEquip;
    private ZhanJiaItemCtrl m_MakeEquipItemCtrl;
    private GameObject m_makeAttrRoot;
    private GameObject m_noMakeAttr;
    private UIProgressBar m_makeExpBar;
    private UILabel m_expLabel;
    private GameObject ShowEquip;
    private GameObject PracticeEffectPoint;
    private UILabel m_curLevel;
    private UILabel m_nextLevel;
    private GameObject m_levelRoot;
    private GameObject m_equipAttrRoot;
    private GameObject m_equipExpRoot;
    private GameObject m_makeDownRoot;
    private GameObject m_maxLevel;
    private UILabel m_makeExpCost;
    private GameObject StrengthenBtnActive;
    private GameObject StrengthenBtnUnActive;
    private GameObject StrengthenCanel;
    private GameObject StrengthenAuto;
    private GameObject PracticeBtnActive;
    private GameObject PracticeBtnUnActive;
    private GameObject PracticeCanel;
    private GameObject PracticeAuto;
    private GameObject m_MakePanelRoot;
    private GameObject m_PracticePanelRoot;
    private ZhanJiaItemCtrl m_PracticeEquipItemCtrl;
    private GameObject m_PracticeLevellRoot;
    private UILabel m_curPracticeLevel;
    private UILabel m_nextPracticeLevel;
    private GameObject m_consumeRoot;
    private GameObject m_coinConsumeRoot;
    private GameObject m_itemConsumeRoot;
    private UIProgressBar m_practiceExpBar;
    private UILabel m_practiceLabel;
    private UILabel m_practiceExpCost;
    /// <summary>
    /// Item control that shows the held item count against the needed count for practice rows that
    /// are not paid with integral.
    /// </summary>
    private UIItemCtrl m_TuPoItemCtrl;
    private GameObject m_practiceMaxLevelFlag;

    private GameObject m_MakeTabBtn;
    private GameObject m_PracticeTabBtn;
    /// <summary>
    /// Button red points for the selected piece; the three red points for the two practice buttons
    /// and the strengthen button are set in UpdateMakeBtnState and UpdatePracticeBtnState.
    /// </summary>
    private GameObject m_QHBtnRedPoint;
    private GameObject m_PracticeBtnRedPoint;
    private GameObject m_TupoBtnRedPoint;
    private UILabel m_descLabel;
    /// <summary>
    /// Six make attribute rows and seven practice rows, filled by InitBind. Each row is looked up
    /// by child names such as AttrName, OldAttr, NewAttr, with AttrName2 for make and EffectRoot
    /// for practice.
    /// </summary>
    List<Transform> attrList = null;
    List<Transform> practiceAttrList = null;
    /// <summary>
    /// Parent node passed to NGUITools.HideChildren and GetChild in Init when the grid items are
    /// hidden and fetched again.
    /// </summary>
    private GameObject itemRoot01 = null;
    /// <summary>
    /// Ids of the auto strengthen and auto practice timers, removed by the cancel methods and again
    /// in OnDisable.
    /// </summary>
    private int timerId = 0;
    private int timerId2 = 0;

    /// <summary>
    /// Current tab. Almost every refresh branches on it, so it must be set before SetLeftTag,
    /// UpdateLeftTag or SetPanel run.
    /// </summary>
    private TabType m_tabType = TabType.MakeTab;
    /// <summary>
    /// Piece whose data the center shows. It is assigned only in SetLeftTag and read through its
    /// Component by the refresh and click handlers.
    /// </summary>
    private SMDShenWangEquip m_SelectItem = null;

    private GameObject m_MakeRedPoint; //打造红点
    private GameObject m_PracticeRedPoint; //修炼红点
    /// <summary>
    /// Nine effect objects and nine gray sprites, one per level within a block of ten practice
    /// levels; index i is lit once the level within the block exceeds i.
    /// </summary>
    private List<GameObject> m_PracticeEffectList = null;
    private List<GrayUISprite> m_PracticeSpList = null;

    /// <summary>
    /// Gates the per-frame bar animation. It is turned on only when an update targets the selected
    /// component, and turned off when the animation lands or when a refresh sets the bar directly.
    /// </summary>
    private bool IsShowExpEffect;
    /// <summary>
    /// The Update* fields hold the level and exp the bar is currently drawn at during an animation,
    /// and the Cur* fields hold the target from the latest update.
    /// </summary>
    private long UpdateOldExp;
    private int UpdateOldLevel;
    private long UpdatePracticeOldExp;
    private int UpdatePracticeOldLevel;
    /// <summary>
    /// Exp added per second of frame time, for make and for practice.
    /// </summary>
    private float Speed;
    private float PracticeSpeed;
    private int CurMakeLevel;
    private int CurMakeExp;
    private int CurPracticeLevel;
    private int CurPracticeExp;

    /// <summary>
    /// Read through GameManager on every access, so each call sees the pool as it is at that
    /// moment.
    /// </summary>
    ZhanJiaData ZhanJiaData
    {
        get { return GameManager.gameManager.PlayerDataPool.ZhanJiaData; }
    }

    /// <summary>
    /// Creates the lists before InitBind fills them, registers events by calling OnEnable, and
    /// creates a frame update timer through ComponentBase before setting the animation speeds.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        attrList = new List<Transform>();
        practiceAttrList = new List<Transform>();
        m_PracticeEffectList = new List<GameObject>();
        m_PracticeSpList = new List<GrayUISprite>();
        InitBind();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);

        // With a 0.02 s frame, make adds (long)2.0 = 2 exp per frame and practice adds 6.
        Speed = 100;
        PracticeSpeed = 300;
        IsShowExpEffect = false;
    }

    /// <summary>
    /// The same delegates must be passed to UnRegisterEvent in OnDisable for the subscriptions to
    /// be removed.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ZhanJiaLeftSelect, SetLeftTag);
        CEventManager.Instance.RegisterEvent<bool, int, SMDLevelData, int>(
            EEventType.Event_ZhanJiaTrainUpdate, UpdateInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ZhanJiaLeftSelect, SetLeftTag);
        CEventManager.Instance.UnRegisterEvent<bool, int, SMDLevelData, int>(
            EEventType.Event_ZhanJiaTrainUpdate, UpdateInfo);
        // Removing both timers stops any auto strengthen or practice run, so no request is sent
        // after the panel is disabled.
        CheckAndRemoveTimer(timerId);
        CheckAndRemoveTimer(timerId2);
    }

    public override void OnDestroy()
    {
        // Routes destruction through OnDisable so event and timer cleanup also runs here.
        OnDisable();
    }

    public override void Update()
    {
        UpdateExpEffect();
    }

    /// <summary>
    /// Animates the bar of the current tab while IsShowExpEffect is set. Each frame it reads the
    /// row one level above the displayed level and adds exp. When the displayed exp fills that row,
    /// it wraps to zero and raises the displayed level if the target is higher; otherwise it clamps
    /// and stops. Example: displayed level 3 at 80 of 100, target level 4 at 20. Frames climb to
    /// 100, wrap to 0 at level 4, then the level 5 row is read and exp climbs to 20 and stops.
    /// </summary>
    void UpdateExpEffect()
    {
        if (!IsShowExpEffect)
        {
            return;
        }

        // The sound is started on every animated frame, not once per animation.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22023);

        if (m_tabType == TabType.MakeTab)
        {
            // 进度条总经验
            Tab_ShenWangZhanJiaMakeLevelUp makeData = null;
            // Make row ids are Component*1000 + level, so component 3 at displayed level 4 reads
            // row 3005.
            int dataid = m_SelectItem.Component * 1000 + UpdateOldLevel + 1;
            makeData =
                Shark.DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(dataid);
            // Without a row above the displayed level there is nothing to fill, so the animation
            // simply ends.
            if (makeData == null)
            {
                IsShowExpEffect = false;
                return;
            }

            long totalExp = makeData.Exp;
            // True while the displayed level is still below the target, meaning the bar must fill
            // and wrap instead of stopping at CurMakeExp.
            bool isLevelUp = UpdateOldLevel < CurMakeLevel;
            // The cast truncates, so every frame adds at least one exp to keep the bar moving.
            UpdateOldExp += Math.Max(1L, (long) (Speed * Time.deltaTime));
            // The target exp has been reached on the target level, so both displayed values snap
            // to the target and the animation ends after this frame's draw.
            if (UpdateOldExp >= CurMakeExp && !isLevelUp)
            {
                UpdateOldLevel = CurMakeLevel;
                UpdateOldExp = CurMakeExp;
                IsShowExpEffect = false;
            }

            // Clamp01 keeps the bar within 0..1 even when exp passes totalExp just before the wrap
            // below.
            float nExp = (float) UpdateOldExp / totalExp;
            nExp = Mathf.Clamp01(nExp);
            m_makeExpBar.Set(nExp);
            // On a full row, wrap to zero if more levels remain, otherwise hold at full and stop.
            // The displayed level is incremented in both cases.
            if (UpdateOldExp >= totalExp)
            {
                if (isLevelUp)
                {
                    UpdateOldExp = 0;
                }
                else
                {
                    UpdateOldExp = totalExp;
                    IsShowExpEffect = false;
                }

                UpdateOldLevel++;
            }
        }
        else if (m_tabType == TabType.PracticeTab)
        {
            // 进度条总经验
            Tab_ShenWangZhanJiaPracticeLevelUp practiceData = null;
            // Practice row ids add the season on top: Season*100000 + Component*1000 + level.
            // Season 2, component 3 and displayed level 4 give 203005.
            int dataid = m_SelectItem.Component * 1000 + UpdatePracticeOldLevel + 1;
            dataid = ZhanJiaData.CurrSeasonId * 100000 + dataid;
            practiceData =
                Shark.DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(dataid);
            if (practiceData == null)
            {
                IsShowExpEffect = false;
                return;
            }

            // Rows with CostType 2 are not animated. The displayed level jumps to the target, the
            // bar is set once from the row after this one, and the effect ends.
            if (practiceData.CostType == 2)
            {
                // 直接更新等级，更新经验部分
                UpdatePracticeOldLevel = CurPracticeLevel;

                Tab_ShenWangZhanJiaPracticeLevelUp nextPracticeData =
                    Shark.DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance
                        .GetDataById(dataid + 1);
                if (nextPracticeData != null)
                {
                    float exppre = (float) UpdatePracticeOldExp / nextPracticeData.Exp;
                    exppre = Mathf.Clamp01(exppre);
                    m_practiceExpBar.Set(exppre);
                }

                IsShowExpEffect = false;
            }
            else
            {
                // Same fill, wrap and stop steps as the make branch, moving at PracticeSpeed.
                long totalExp = practiceData.Exp;
                bool isLevelUp = UpdatePracticeOldLevel < CurPracticeLevel;
                UpdatePracticeOldExp += Math.Max(1L, (long) (PracticeSpeed * Time.deltaTime));
                if (UpdatePracticeOldExp >= CurPracticeExp && !isLevelUp)
                {
                    UpdatePracticeOldLevel = CurPracticeLevel;
                    UpdatePracticeOldExp = CurPracticeExp;
                    IsShowExpEffect = false;
                }

                float nExp = (float) UpdatePracticeOldExp / totalExp;
                nExp = Mathf.Clamp01(nExp);
                m_practiceExpBar.Set(nExp);
                if (UpdatePracticeOldExp >= totalExp)
                {
                    if (isLevelUp && practiceData.CostType == 2)
                    {
                        UpdatePracticeOldExp = 0;
                        IsShowExpEffect = false;
                    }
                    else if (isLevelUp && practiceData.CostType != 2)
                    {
                        UpdatePracticeOldExp = 0;
                    }
                    else
                    {
                        UpdatePracticeOldExp = totalExp;
                        IsShowExpEffect = false;
                    }

                    UpdatePracticeOldLevel++;
                }
            }
        }
    }

    /// <summary>
    /// Binds widgets by position, so the prefab lists must keep this order: 0..14 grid and make
    /// widgets, 15..20 make attribute rows, 21..32 make cost and buttons plus the practice header,
    /// 33..39 practice attribute rows, 40..61 consume roots, tabs, red points and effect anchors,
    /// 62..70 practice effects and 71..79 gray sprites.
    /// </summary>
    void InitBind()
    {
        // This local shadows the attrList field, which is why the field is reached through
        // this.attrList below.
        AttributeList attrList = GetAttrList();
        m_EquipScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_EquipGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_EquipItemObj = attrList.m_lstGameObj[2];
        m_NoEquip = attrList.m_lstGameObj[3];
        m_MakeEquipItemCtrl =
            this.CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[4], true, null);
        m_makeAttrRoot = attrList.m_lstGameObj[5];
        m_noMakeAttr = attrList.m_lstGameObj[6];
        m_makeExpBar = attrList.m_lstGameObj[7].GetComponent<UIProgressBar>();
        m_expLabel = attrList.m_lstGameObj[8].GetComponent<UILabel>();
        m_curLevel = attrList.m_lstGameObj[9].GetComponent<UILabel>();
        m_nextLevel = attrList.m_lstGameObj[10].GetComponent<UILabel>();
        m_levelRoot = attrList.m_lstGameObj[11];
        m_equipAttrRoot = attrList.m_lstGameObj[12];
        m_equipExpRoot = attrList.m_lstGameObj[13];
        m_maxLevel = attrList.m_lstGameObj[14];
        // Clearing first keeps a repeated InitBind from appending a second set of rows.
        this.attrList.Clear();
        this.attrList.Add(attrList.m_lstGameObj[15].transform);
        this.attrList.Add(attrList.m_lstGameObj[16].transform);
        this.attrList.Add(attrList.m_lstGameObj[17].transform);
        this.attrList.Add(attrList.m_lstGameObj[18].transform);
        this.attrList.Add(attrList.m_lstGameObj[19].transform);
        this.attrList.Add(attrList.m_lstGameObj[20].transform);
        m_makeDownRoot = attrList.m_lstGameObj[21];
        m_makeExpCost = attrList.m_lstGameObj[22].GetComponent<UILabel>();
        StrengthenBtnActive = attrList.m_lstGameObj[23];
        StrengthenBtnUnActive = attrList.m_lstGameObj[24];
        StrengthenAuto = attrList.m_lstGameObj[25];
        StrengthenCanel = attrList.m_lstGameObj[26];
        m_MakePanelRoot = attrList.m_lstGameObj[27];
        m_PracticePanelRoot = attrList.m_lstGameObj[28];
        m_PracticeEquipItemCtrl = this.CheckAndAddComp<ZhanJiaItemCtrl>(attrList.m_lstGameObj[29], true, null);
        m_PracticeLevellRoot = attrList.m_lstGameObj[30];
        m_curPracticeLevel = attrList.m_lstGameObj[31].GetComponent<UILabel>();
        m_nextPracticeLevel = attrList.m_lstGameObj[32].GetComponent<UILabel>();
        practiceAttrList.Clear();
        practiceAttrList.Add(attrList.m_lstGameObj[33].transform);
        practiceAttrList.Add(attrList.m_lstGameObj[34].transform);
        practiceAttrList.Add(attrList.m_lstGameObj[35].transform);
        practiceAttrList.Add(attrList.m_lstGameObj[36].transform);
        practiceAttrList.Add(attrList.m_lstGameObj[37].transform);
        practiceAttrList.Add(attrList.m_lstGameObj[38].transform);
        practiceAttrList.Add(attrList.m_lstGameObj[39].transform);
        m_consumeRoot = attrList.m_lstGameObj[40];
        m_coinConsumeRoot = attrList.m_lstGameObj[41];
        m_itemConsumeRoot = attrList.m_lstGameObj[42];
        m_practiceExpBar = attrList.m_lstGameObj[43].GetComponent<UIProgressBar>();
        m_practiceLabel = attrList.m_lstGameObj[44].GetComponent<UILabel>();
        m_practiceExpCost = attrList.m_lstGameObj[45].GetComponent<UILabel>();
        m_TuPoItemCtrl = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[46], true, null);
        m_practiceMaxLevelFlag = attrList.m_lstGameObj[47];
        m_MakeTabBtn = attrList.m_lstGameObj[48];
        m_PracticeTabBtn = attrList.m_lstGameObj[49];
        m_QHBtnRedPoint = attrList.m_lstGameObj[50];
        m_PracticeBtnRedPoint = attrList.m_lstGameObj[51];
        m_TupoBtnRedPoint = attrList.m_lstGameObj[52];
        m_descLabel = attrList.m_lstGameObj[53].GetComponent<UILabel>();
        m_MakeRedPoint = attrList.m_lstGameObj[54];
        m_PracticeRedPoint = attrList.m_lstGameObj[55];
        PracticeBtnActive = attrList.m_lstGameObj[56];
        PracticeBtnUnActive = attrList.m_lstGameObj[57];
        PracticeAuto = attrList.m_lstGameObj[58];
        PracticeCanel = attrList.m_lstGameObj[59];
        ShowEquip = attrList.m_lstGameObj[60];
        PracticeEffectPoint = attrList.m_lstGameObj[61];
        m_PracticeEffectList.Clear();
        for (int idx = 62; idx <= 70; idx++)
        {
            m_PracticeEffectList.Add(attrList.m_lstGameObj[idx]);
        }

        m_PracticeSpList.Clear();
        for (int idx = 71; idx <= 79; idx++)
        {
            m_PracticeSpList.Add(attrList.m_lstGameObj[idx].GetComponent<GrayUISprite>());
        }

        // Button order: 0 starts auto strengthen, 1 strengthens once, 2 cancels auto strengthen
        // with sound, 3 and 4 switch tabs, 5 and 6 both practice once, 7 starts auto practice and
        // 8 cancels it with sound.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickStrengthenAllQH));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickStrengthenQH));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(() => { OnClickCanleStrengthen(true); }));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnMakeTabClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnPracticeTabClick));
        attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickPractice));
        attrList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnClickPractice));
        attrList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnClickAutoPractice));
        attrList.m_lstUIButton[8].onClick.Add(new EventDelegate(() =>
        {
            OnClickCanlePractice(true);
        }));
    }

    /// <summary>
    /// Rebuilds the left grid for the current season and chooses a selection. It resets to the make
    /// tab, then creates one item for each component 1..7 that has an equipped piece, naming the
    /// object after the component. A matching index is selected directly and scrolled to; otherwise
    /// AutoSelect chooses. With an empty equipment list only the empty-state object is shown and no
    /// selection is made.
    /// </summary>
    public void Init(int index = -1)
    {
        m_tabType = TabType.MakeTab;
        NGUITools.HideChildren(m_EquipGrid, itemRoot01, 0);
        int curSeasonId = ZhanJiaData.CurrSeasonId;
        List<SMDShenWangEquip> iteminfoList =
            ZhanJiaData.GetSMDShenWangEquip(curSeasonId, (int) BackPackType.ZHANJIA);
        bool isChangeId = false;
        // The list only decides whether the empty state shows; the grid items themselves come from
        // GetEquipedZhanJiaByComponent per component.
        if (iteminfoList != null && iteminfoList.Count != 0)
        {
            m_NoEquip.SetActive(false);
            for (int id = 1; id <= 7; id++)
            {
                SMDShenWangEquip itemInfo = ZhanJiaData.GetEquipedZhanJiaByComponent(
                    curSeasonId, id);
                if (itemInfo != null)
                {
                    GameObject go = NGUITools.GetChild(m_EquipGrid.gameObject, itemRoot01,
                        m_EquipItemObj);
                    ZhanJiaTrainItem itemCtrl =
                        this.CheckAndAddComp<ZhanJiaTrainItem>(go, true, null);
                    itemCtrl.InitEquip(itemInfo, (int) m_tabType);
                    go.name = id.ToString();
                    // index is compared with the piece's Component, so callers pass a component
                    // number.
                    if (itemInfo.Component == index)
                        isChangeId = true;
                }
            }

            m_EquipGrid.Reposition();
            if (isChangeId)
            {
                SetLeftTag(index);
                SetPanel(m_tabType);
                // The scroll target is fixed. y stays -10 unless the grid holds more than four
                // items and index is above 4: six items with index 6 give y 231, while four items
                // with index 4 stay at -10.
                Vector3 scrollPos = new Vector3(-416, -10, 0);
                int count = m_EquipGrid.transform.childCount;
                if (count > 4)
                {
                    if (index > 4)
                        scrollPos.y = 231;
                }

                // The grid is reset to a fixed local offset before SpringPanel moves the scroll
                // view toward scrollPos with strength 10.
                m_EquipGrid.transform.localPosition = new Vector3(0, 174, 0);
                SpringPanel.Begin(m_EquipScrollView.gameObject, scrollPos, 10);
            }
            else
            {
                AutoSelect();
            }
        }
        else
        {
            m_NoEquip.SetActive(true);
        }

        // Tab red points are refreshed on every Init, whether or not anything is equipped.
        UpdateTabRedPoint();
    }

    /// <summary>
    /// Opens the first component in 1..7 that shows a make red point, on the make tab. Failing
    /// that, it opens the first with a practice red point, on the practice tab. Failing both, it
    /// opens the first component found, on the make tab, and resets the scroll view. Lookups here
    /// use GetZhanJiaByComponent with the ZHANJIA backpack type rather than the equipped lookup
    /// used by Init.
    /// </summary>
    void AutoSelect()
    {
        int curSeasonId = ZhanJiaData.CurrSeasonId;
        bool isNeedShow = false;
        int firstInedx = -1;
        // firstInedx is recorded only during the make pass and stays -1 if no component returns a
        // piece, in which case SetLeftTag receives -1.
        bool isfiist = false;
        // 打造红点
        for (int id = 1; id <= 7; id++)
        {
            SMDShenWangEquip itemInfo =
                ZhanJiaData.GetZhanJiaByComponent(curSeasonId, (int) BackPackType.ZHANJIA,
                    id);
            if (itemInfo != null)
            {
                if (!isfiist)
                {
                    firstInedx = id;
                    isfiist = true;
                }

                if (ZhanJiaData.IsShowTrainItemRedPoint((int) TabType.MakeTab, itemInfo))
                {
                    // m_tabType is set before SetLeftTag because SetLeftTag refreshes red points,
                    // labels and the center for the current tab.
                    m_tabType = TabType.MakeTab;
                    SetLeftTag(id);
                    SetPanel(TabType.MakeTab);
                    isNeedShow = true;

                    Vector3 scrollPos = new Vector3(-416, -10, 0);
                    int count = m_EquipGrid.transform.childCount;
                    if (count > 4)
                    {
                        if (id > 4)
                            scrollPos.y = 231;
                    }

                    m_EquipGrid.transform.localPosition = new Vector3(0, 174, 0);
                    SpringPanel.Begin(m_EquipScrollView.gameObject, scrollPos, 10);

                    break;
                }
            }
        }

        if (!isNeedShow)
        {
            // 修炼红点
            for (int id = 1; id <= 7; id++)
            {
                SMDShenWangEquip itemInfo =
                    ZhanJiaData.GetZhanJiaByComponent(curSeasonId, (int) BackPackType.ZHANJIA,
                        id);
                if (itemInfo != null)
                {
                    if (ZhanJiaData.IsShowTrainItemRedPoint((int) TabType.PracticeTab, itemInfo))
                    {
                        m_tabType = TabType.PracticeTab;
                        SetLeftTag(id);
                        SetPanel(TabType.PracticeTab);
                        isNeedShow = true;
                        Vector3 scrollPos = new Vector3(-416, -10, 0);
                        int count = m_EquipGrid.transform.childCount;
                        if (count > 4)
                        {
                            if (id > 4)
                                scrollPos.y = 231;
                        }

                        m_EquipGrid.transform.localPosition = new Vector3(0, 174, 0);
                        SpringPanel.Begin(m_EquipScrollView.gameObject, scrollPos, 10);
                        break;
                    }
                }
            }
        }

        if (!isNeedShow)
        {
            m_tabType = TabType.MakeTab;
            SetLeftTag(firstInedx);
            SetPanel(m_tabType);
            m_EquipScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Refreshes every grid item's level label, then redraws the current tab's center. levelData
    /// and component are forwarded only when type matches the tab shown, so an update of the other
    /// kind redraws without starting an animation. Tab clicks call this with the defaults, which
    /// always redraws directly.
    /// </summary>
    public void UpdateLeftTag(int type = -1, SMDLevelData levelData = null, int component = -1)
    {
        for (int i = 0; i < m_EquipGrid.GetChildList().Count; i++)
        {
            ZhanJiaTrainItem item = this.CheckAndAddComp<ZhanJiaTrainItem>(
                m_EquipGrid.GetChildList()[i].gameObject, true, null);
            item.UpdateLevelLabel((int) m_tabType);
        }

        if (m_tabType == TabType.MakeTab)
        {
            if (type == (int) LevelDataType.ExpLevelType.MakeType)
                UpdateMakeCenterEquipItem(levelData, component);
            else
                UpdateMakeCenterEquipItem(null, -1);
        }
        else
        {
            if (type == (int) LevelDataType.ExpLevelType.PracticeType)
                UpdatePracticeCenterEquipItem(levelData, component);
            else
                UpdatePracticeCenterEquipItem(null, -1);
        }
    }

    /// <summary>
    /// Selects the grid item whose m_Index equals nIndex, refreshes every item's red point and
    /// label for the current tab, and seeds the displayed level and exp of both tabs from stored
    /// data. Auto runs read m_SelectItem on every fire, so RemoveAllTimer stops them first. If no
    /// item matches, m_SelectItem keeps its earlier value and that piece's Component is read below.
    /// </summary>
    public void SetLeftTag(int nIndex)
    {
        IsShowExpEffect = false;
        RemoveAllTimer();
        for (int i = 0; i < m_EquipGrid.GetChildList().Count; i++)
        {
            ZhanJiaTrainItem item = this.CheckAndAddComp<ZhanJiaTrainItem>(
                m_EquipGrid.GetChildList()[i].gameObject, true, null);
            item.UpdateRedPoint((int) m_tabType);
            if (item.m_Index == nIndex)
            {
                item.SetSelectTrue();
                m_SelectItem = item.Item;
            }
            else
            {
                item.SetSelectFalse();
            }

            item.UpdateLevelLabel((int) m_tabType);
        }

        SMDLevelData makeData = ZhanJiaData.GetLevelData((int) LevelDataType.ExpLevelType.MakeType,
            m_SelectItem.Component);
        // A component with no stored make data starts its animation state at level 0 with 0 exp.
        if (makeData != null)
        {
            UpdateOldExp = makeData.MakeExp;
            UpdateOldLevel = makeData.MakeLevel;
        }
        else
        {
            UpdateOldExp = 0;
            UpdateOldLevel = 0;
        }

        SMDLevelData practiceData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.PracticeType,
            m_SelectItem.Component);
        if (practiceData != null)
        {
            // Practice entries store their values in the same MakeExp and MakeLevel fields as make
            // entries.
            UpdatePracticeOldExp = practiceData.MakeExp;
            UpdatePracticeOldLevel = practiceData.MakeLevel;
        }
        else
        {
            UpdatePracticeOldExp = 0;
            UpdatePracticeOldLevel = 0;
        }

        if (m_tabType == TabType.MakeTab)
        {
            UpdateMakeCenterEquipItem();
        }
        else
        {
            UpdatePracticeCenterEquipItem();
        }
    }

    /// <summary>
    /// Redraws the make side for m_SelectItem in this order: icon and quality effect, bar,
    /// attributes, cost label, button red point. A non-null levelData for the selected component
    /// makes the bar animate instead of jumping.
    /// </summary>
    void UpdateMakeCenterEquipItem(SMDLevelData levelData = null, int component = -1)
    {
        // 更新最右边的信息
        m_MakeEquipItemCtrl.SetItem(m_SelectItem);
        ResetUnit(m_MakeEquipItemCtrl, m_SelectItem);
        UpdateMakeProgressBar(levelData, component);
        UpdateMakeAttr();
        UpdateExpCost();
        UpdateMakeBtnState();
    }

    /// <summary>
    /// Sets the frame sprite to quality_ followed by the quality number, removes the effects of the
    /// Quality group, and then creates the new border effect in that same group under EffectRoot.
    /// QualityIcon and EffectRoot must exist under ctrl.
    /// </summary>
    void ResetUnit(ZhanJiaItemCtrl ctrl, SMDShenWangEquip nItem)
    {
        if (nItem == null)
            return;

        Tab_ShenWangZhanJiaEquip itemTable =
            Shark.DataInstance<Tab_ShenWangZhanJiaEquip>.Instance
                .GetDataById(nItem.TabId);
        if (itemTable != null)
        {
            Transform t = ctrl.transform;
            Transform trans = t.Find("QualityIcon");
            trans.GetComponent<UISprite>().spriteName = "quality_" + itemTable.Quality;
            EffectManager.Instance.RemoveByGroupName("Quality");
            trans = t.Find("EffectRoot");
            //添加边框特效
            string effectname = GetQualityString(itemTable.Quality, 2);
            EffectManager.Instance.CreateEffect(effectname, trans.gameObject, 0, "Quality", -1);
        }
    }

    /// <summary>
    /// Maps a quality to a border effect path: layer 1 gives the base path and layer 2 the _tip
    /// variant. Only layer 2 is requested in this class.
    /// </summary>
    string GetQualityString(int quality, int layer)
    {
        string retStr = "";
        if (layer == 1)
        {
            switch ((EQuality) quality)
            {
                case EQuality.Blue: //blue
                    retStr = "WSUIeffect/WS_UI_SWzhanjia_02_lan";
                    break;
                case EQuality.Purple: //zi
                    retStr = "WSUIeffect/WS_UI_SWzhanjia_02_zi";
                    break;
                case EQuality.Yellow: //cheng
                    retStr = "WSUIeffect/WS_UI_SWzhanjia_02_cheng";
                    break;
                case EQuality.Red: //red
                    retStr = "WSUIeffect/WS_UI_SWzhanjia_02_hong";
                    break;
                default:
                    break;
            }
        }
        else if (layer == 2)
        {
            switch ((EQuality) quality)
            {
                case EQuality.Blue: //blue
                    retStr = "WSUIeffect/WS_UI_SWzhanjia_02_lan_tip";
                    break;
                case EQuality.Purple: //zi
                    retStr = "WSUIeffect/WS_UI_SWzhanjia_02_zi_tip";
                    break;
                case EQuality.Yellow: //cheng
                    retStr = "WSUIeffect/WS_UI_SWzhanjia_02_cheng_tip";
                    break;
                case EQuality.Red: //red
                    retStr = "WSUIeffect/WS_UI_SWzhanjia_02_hong_tip";
                    break;
                default:
                    break;
            }
        }

        return retStr;
    }

    /// <summary>
    /// Shows the strengthen red point when CurrIntegral covers CostMakeExp of the next make row. At
    /// the top level there is no next row, so the method returns and the red point keeps its
    /// previous state.
    /// </summary>
    void UpdateMakeBtnState()
    {
        int curLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData((int) LevelDataType.ExpLevelType.MakeType,
            m_SelectItem.Component);
        if (levelData != null)
            curLevel = levelData.MakeLevel;
        Tab_ShenWangZhanJiaMakeLevelUp nextMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(
                m_SelectItem.Component * 1000 + curLevel + 1);
        if (nextMakeData == null)
            return;

        bool isShow = nextMakeData.CostMakeExp <= ZhanJiaData.CurrIntegral;
        m_QHBtnRedPoint.SetActive(isShow);
    }

    /// <summary>
    /// Writes the held amount and the cost as held/cost, passing the held amount through
    /// FormatMoneyCount and coloring it red when short; 120 held against 300 gives a red 120
    /// followed by /300. At the top level the label is left unchanged.
    /// </summary>
    void UpdateExpCost()
    {
        int curLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.MakeType,
            m_SelectItem.Component);
        if (levelData != null)
            curLevel = levelData.MakeLevel;
        Tab_ShenWangZhanJiaMakeLevelUp nextMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(
                m_SelectItem.Component * 1000 + curLevel + 1);
        if (nextMakeData == null)
            return;

        string costStr = null;
        string myExpStr = FormatMoneyCount(ZhanJiaData.CurrIntegral);
        if (ZhanJiaData.CurrIntegral < nextMakeData.CostMakeExp)
        {
            costStr = ChatTool.SetTextColor("[F93F4C]", myExpStr);
        }
        else
        {
            costStr = myExpStr;
        }

        // MyStrBuilder hands out a pooled builder, which is recycled right after ToString and must
        // not be touched afterwards.
        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(costStr);
        builder.Append("/");
        builder.Append(nextMakeData.CostMakeExp);
        string labelText = builder.ToString();
        MyStrBuilder.Recycle(builder);
        m_makeExpCost.text = labelText;
    }

    /// <summary>
    /// Divides stored exp by the next row's Exp, so 30 of 120 gives 0.25. Without a target it stops
    /// any animation and sets the bar at once. With a target it records CurMakeExp and CurMakeLevel
    /// and, when the update is for the selected component, turns the animation on for
    /// UpdateExpEffect to move the bar. The label shows stored exp over the next row's Exp, and
    /// nothing is redrawn at the top level.
    /// </summary>
    void UpdateMakeProgressBar(SMDLevelData targetLevelData, int component)
    {
        float exp = 0;
        int curLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.MakeType,
            m_SelectItem.Component);
        if (levelData != null)
        {
            exp = levelData.MakeExp;
            curLevel = levelData.MakeLevel;
        }

        Tab_ShenWangZhanJiaMakeLevelUp nextMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(
                m_SelectItem.Component * 1000 + curLevel + 1);
        if (nextMakeData == null)
            return;

        float nExp = exp / nextMakeData.Exp;
        if (targetLevelData == null)
        {
            IsShowExpEffect = false;
            UpdateExp(nExp);
        }
        else
        {
            CurMakeExp = targetLevelData.MakeExp;
            CurMakeLevel = targetLevelData.MakeLevel;
            if (m_SelectItem.Component == component)
                IsShowExpEffect = true;

            // In the animated path UpdateExp is skipped, so the bar's Effect child is toggled here
            // instead.
            if (nExp == 0)
            {
                m_makeExpBar.transform.Find("Effect").gameObject.SetActive(false);
            }
            else
            {
                m_makeExpBar.transform.Find("Effect").gameObject.SetActive(true);
            }
        }

        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(exp);
        builder.Append("/");
        builder.Append(nextMakeData.Exp);
        string levelText = builder.ToString();
        MyStrBuilder.Recycle(builder);
        m_expLabel.text = levelText;
    }

    /// <summary>
    /// Caps the fraction at 1 and hides the bar's Effect child when the fraction is exactly zero.
    /// </summary>
    private void UpdateExp(float nExp)
    {
        if (nExp > 1)
            nExp = 1;
        m_makeExpBar.value = nExp;

        if (nExp == 0)
        {
            m_makeExpBar.transform.Find("Effect").gameObject.SetActive(false);
        }
        else
        {
            m_makeExpBar.transform.Find("Effect").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// On a level-up, reads the new stored practice level. Every tenth level plays the large effect
    /// at PracticeEffectPoint. Other levels play an effect on slot (level - 1) % 10 and clear its
    /// gray, so level 23 uses slot 2, the third of the nine. Each visible attribute row then gets a
    /// rise effect. The sound plays with or without a level-up.
    /// </summary>
    private void SetUpPracticeGradeEffect(bool isLevelUp)
    {
        if (isLevelUp)
        {
            int level = 0;
            SMDLevelData levelData = ZhanJiaData.GetLevelData(
                (int) LevelDataType.ExpLevelType.PracticeType,
                m_SelectItem.Component);
            if (levelData != null)
            {
                level = levelData.MakeLevel;
            }

            if (level % 10 == 0)
            {
                if (PracticeEffectPoint != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_SWzhanjia_06_JLTP",
                        PracticeEffectPoint, 0, "BG_UI_QHTop", 1000);
                }
            }
            else
            {
                // Levels ending in 1..9 give indexes 0..8, which fit the nine entries bound in
                // InitBind.
                int index = (level - 1) % 10;
                if (m_PracticeEffectList[index] != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_SWzhanjia_06_JLCG",
                        m_PracticeEffectList[index], 0, "BG_UI_QHTop", 1000);
                }
                if (m_PracticeSpList[index] != null)
                {
                    m_PracticeSpList[index].ClearGray();
                }
            }

            for (int i = 0; i < practiceAttrList.Count; i++)
            {
                if (practiceAttrList[i].Find("AttrName").gameObject.activeSelf)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01_tip",
                        practiceAttrList[i].Find("EffectRoot").gameObject, 0,
                        "BG_UI_QHTop", 1000);
                }
            }
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22036);
    }

    /// <summary>
    /// Plays one effect under ShowEquip/SuccessEffect on a level-up, together with the bar effect,
    /// and a different one otherwise.
    /// </summary>
    private void SetUpGradeEffect(bool isLevelUp)
    {
        GameObject successEffect = ShowEquip.transform.Find("SuccessEffect").gameObject;
        if (successEffect != null)
        {
            if (isLevelUp)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_SWzhanjia_05_QHCG",
                    successEffect, 0, "BG_UI_QHTop", 1000);
                SetExpLevelUpEffect();
            }
            else
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_SWzhanjia_05_QHYC",
                    successEffect, 0, "BG_UI_QHTop", 1000);
            }

            GameManager.gameManager.SoundManager.PlaySoundEffect(22036);
        }
    }

    private void SetExpLevelUpEffect()
    {
        GameObject successEffect = m_makeExpBar.transform.Find("SuccessEffect").gameObject;
        if (successEffect != null)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_02",
                successEffect, 0, "BG_UI_QHTop", 1000);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22035);
        }
    }

    /// <summary>
    /// Builds the make preview as two parallel lists: current, which is base plus the current level
    /// row, and next, which is base plus the next level row. It then writes them into the six rows.
    /// Base and level values are scaled by the season's AttrRatio/10000, except ExtremeAtk and
    /// ExtremeDef, which stay raw. A repeated id adds to its entry, a new id is appended, and an id
    /// below zero ends a list.
    /// </summary>
    void UpdateMakeAttr()
    {
        List<int> oldAttrList = new List<int>();
        List<Int64> oldAttrValueList = new List<Int64>();
        List<int> newAttrList = new List<int>();
        List<int> newAttrValueList = new List<int>();
        Tab_ShenWangZhanJiaBase tab =
            Shark.DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(
                ZhanJiaData.CurrSeasonId);
        if (tab == null)
            return;
        // AttrRatio is in ten-thousandths, so 12000 gives 1.2 and a base value of 500 becomes
        // (int)600.0 = 600.
        float attrRatio = tab.AttrRatio / 10000f;
        SMDShenWangEquip item = m_SelectItem;
        if (item == null)
            return;
        bool isMax = false;
        int oldLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.MakeType,
            m_SelectItem.Component);
        if (levelData != null)
            oldLevel = levelData.MakeLevel;
        // curDataId is Component*1000 + level. Level 0 has no row, so a missing row only aborts
        // when the level is above zero.
        int curDataId = item.Component * 1000 + oldLevel;
        Tab_ShenWangZhanJiaMakeLevelUp oldMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(curDataId);

        if (oldMakeData == null && oldLevel != 0)
            return;
        int nextDataId = item.Component * 1000 + oldLevel + 1;
        Tab_ShenWangZhanJiaMakeLevelUp nextMakedData =
            Shark.DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(nextDataId);
        if (nextMakedData == null)
            isMax = true;
        else if (nextDataId / 1000 != curDataId / 1000)
        {
            isMax = true;
        }

        m_maxLevel.SetActive(isMax);
        if (isMax)
        {
            m_levelRoot.SetActive(false);
            m_equipAttrRoot.SetActive(false);
            m_equipExpRoot.SetActive(false);
            m_makeDownRoot.SetActive(false);
        }
        else
        {
            m_levelRoot.SetActive(true);
            m_equipAttrRoot.SetActive(true);
            m_equipExpRoot.SetActive(true);
            m_makeDownRoot.SetActive(true);

            m_curLevel.text = "+" + oldLevel;
            m_nextLevel.text = "+" + (oldLevel + 1);

            // 基础属性
            Tab_ShenWangZhanJiaEquip baseData =
                Shark.DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(
                    item.TabId);

            if (baseData != null)
            {
                // The first pass adds the scaled base attributes other than ExtremeAtk and
                // ExtremeDef. The second pass appends those two unscaled, so they always come
                // after the others in the rows.
                for (int i = 0; i < baseData.AttrIdList.Count; i++)
                {
                    if (baseData.AttrIdList[i] < 0)
                    {
                        break;
                    }

                    int num = (int) (baseData.AttrValueList[i] * attrRatio);
                    if (baseData.AttrIdList[i] == (int) EPropertyType.ExtremeAtk ||
                        baseData.AttrIdList[i] == (int) EPropertyType.ExtremeDef)
                    {
                    }
                    else
                    {
                        oldAttrList.Add(baseData.AttrIdList[i]);
                        oldAttrValueList.Add((Int64) num);
                        newAttrList.Add(baseData.AttrIdList[i]);
                        newAttrValueList.Add(num);
                    }
                }

                for (int i = 0; i < baseData.AttrIdList.Count; i++)
                {
                    if (baseData.AttrIdList[i] < 0)
                    {
                        break;
                    }

                    int num = baseData.AttrValueList[i];
                    if (baseData.AttrIdList[i] == (int) EPropertyType.ExtremeAtk ||
                        baseData.AttrIdList[i] == (int) EPropertyType.ExtremeDef)
                    {
                        oldAttrList.Add(baseData.AttrIdList[i]);
                        oldAttrValueList.Add((Int64) num);
                        newAttrList.Add(baseData.AttrIdList[i]);
                        newAttrValueList.Add(num);
                    }
                }
            }

            // 前一等级属性
            if (oldLevel != 0)
            {
                for (int i = 0; i < oldMakeData.AttrIdList.Count; i++)
                {
                    if (oldMakeData.AttrIdList[i] < 0)
                    {
                        break;
                    }

                    int num = (int) (oldMakeData.AttrValueList[i] * attrRatio);
                    if (oldMakeData.AttrIdList[i] == (int) EPropertyType.ExtremeAtk ||
                        oldMakeData.AttrIdList[i] == (int) EPropertyType.ExtremeDef)
                    {
                        num = oldMakeData.AttrValueList[i];
                    }

                    // Contains followed by a linear search merges values by attribute id, keeping
                    // the order in which ids first appear.
                    if (oldAttrList.Contains(oldMakeData.AttrIdList[i]))
                    {
                        for (int j = 0; j < oldAttrList.Count; j++)
                        {
                            if (oldAttrList[j] == oldMakeData.AttrIdList[i])
                            {
                                oldAttrValueList[j] += num;
                                break;
                            }
                        }
                    }
                    else
                    {
                        oldAttrList.Add(oldMakeData.AttrIdList[i]);
                        oldAttrValueList.Add(num);
                    }
                }
            }

            // 下一等级属性
            for (int i = 0; i < nextMakedData.AttrIdList.Count; i++)
            {
                if (nextMakedData.AttrIdList[i] < 0)
                {
                    break;
                }

                int num = (int) (nextMakedData.AttrValueList[i] * attrRatio);
                if (nextMakedData.AttrIdList[i] == (int) EPropertyType.ExtremeAtk ||
                    nextMakedData.AttrIdList[i] == (int) EPropertyType.ExtremeDef)
                {
                    num = nextMakedData.AttrValueList[i];
                }

                if (newAttrList.Contains(nextMakedData.AttrIdList[i]))
                {
                    for (int j = 0; j < newAttrList.Count; j++)
                    {
                        if (newAttrList[j] == nextMakedData.AttrIdList[i])
                        {
                            newAttrValueList[j] += num;
                            break;
                        }
                    }
                }
                else
                {
                    newAttrList.Add(nextMakedData.AttrIdList[i]);
                    newAttrValueList.Add(num);
                }
            }

            // 更新数据
            for (int i = 0; i < attrList.Count; i++)
            {
                if (i < oldAttrList.Count)
                {
                    attrList[i].Find("AttrName").GetComponent<UILabel>().text =
                        UIManager.GetAttrNameById(oldAttrList[i]);
                    UITool.AdjustLabelXSpace(attrList[i].Find("AttrName").GetComponent<UILabel>(),
                        "：");
                    attrList[i].Find("OldAttr").GetComponent<UILabel>().text =
                        UIManager.GetAttrValueTxt(oldAttrValueList[i],
                            (EPropertyType) oldAttrList[i], 0);
                    attrList[i].Find("AttrName").gameObject.SetActive(true);
                    attrList[i].Find("OldAttr").gameObject.SetActive(true);
                }
                else
                {
                    attrList[i].Find("AttrName").gameObject.SetActive(false);
                    attrList[i].Find("OldAttr").gameObject.SetActive(false);
                }

                if (i < newAttrList.Count)
                {
                    attrList[i].Find("AttrName2").GetComponent<UILabel>().text =
                        UIManager.GetAttrNameById(newAttrList[i]);
                    UITool.AdjustLabelXSpace(attrList[i].Find("AttrName2")
                            .GetComponent<UILabel>(),
                        "：");
                    attrList[i].Find("NewAttr").GetComponent<UILabel>().text =
                        UIManager.GetAttrValueTxt(newAttrValueList[i],
                            (EPropertyType) newAttrList[i], 0);
                    attrList[i].Find("AttrName2").gameObject.SetActive(true);
                    attrList[i].Find("NewAttr").gameObject.SetActive(true);
                }
                else
                {
                    attrList[i].Find("AttrName2").gameObject.SetActive(false);
                    attrList[i].Find("NewAttr").gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Handler for Event_ZhanJiaTrainUpdate. It redraws the list and center, animating when type
    /// matches the tab and component the selection. It then refreshes the tab red points and plays
    /// the effect of the tab currently shown, which is chosen by m_tabType rather than by type.
    /// </summary>
    void UpdateInfo(bool isLevelUp, int type, SMDLevelData levelData, int component)
    {
        UpdateLeftTag(type, levelData, component);
        UpdateTabRedPoint();
        if (m_tabType == TabType.MakeTab)
            SetUpGradeEffect(isLevelUp);
        else if (m_tabType == TabType.PracticeTab)
            SetUpPracticeGradeEffect(isLevelUp);
    }

    /// <summary>
    /// Asks ZhanJiaData, per tab value, whether any piece shows a red point on that tab.
    /// </summary>
    void UpdateTabRedPoint()
    {
        bool isMake = ZhanJiaData.IsShowTrainRedPointByType((int) TabType.MakeTab);
        bool isPractice = ZhanJiaData.IsShowTrainRedPointByType((int) TabType.PracticeTab);
        m_MakeRedPoint.SetActive(isMake);
        m_PracticeRedPoint.SetActive(isPractice);
    }

    /// <summary>
    /// Single strengthen. It rechecks the next make row against the held CurrIntegral, shows a tip
    /// when short, and otherwise sends one request for the selected component. At the top level it
    /// returns after the click sound without a tip.
    /// </summary>
    void OnClickStrengthenQH()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int curMakeLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.MakeType,
            m_SelectItem.Component);
        if (levelData != null)
            curMakeLevel = levelData.MakeLevel;
        Tab_ShenWangZhanJiaMakeLevelUp nextMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(
                m_SelectItem.Component * 1000 + curMakeLevel + 1);
        if (nextMakeData == null)
            return;

        if (nextMakeData.CostMakeExp > ZhanJiaData.CurrIntegral)
        {
            MessageTipManager.ShowTips(1150037);
        }
        else
        {
            // 发送强化
            CG_ZhanJiaMakeOrPractice msg = new CG_ZhanJiaMakeOrPractice();
            msg.Type = (int) LevelDataType.ExpLevelType.MakeType; // 1打造，2修炼
            // The request carries only the kind and the component; the level to train is not sent.
            msg.Component = m_SelectItem.Component;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Starts auto strengthen only when the single-click checks pass. At the top level or when
    /// short, it resets the buttons without the cancel sound. On success it swaps to the cancel and
    /// disabled buttons and starts the timer through a coroutine.
    /// </summary>
    void OnClickStrengthenAllQH()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int curMakeLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.MakeType,
            m_SelectItem.Component);
        if (levelData != null)
            curMakeLevel = levelData.MakeLevel;
        Tab_ShenWangZhanJiaMakeLevelUp nextMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(
                m_SelectItem.Component * 1000 + curMakeLevel + 1);
        if (nextMakeData == null)
        {
            OnClickCanleStrengthen(false);
        }
        else if (nextMakeData.CostMakeExp > ZhanJiaData.CurrIntegral)
        {
            MessageTipManager.ShowTips(1150037);
            OnClickCanleStrengthen(false);
        }
        else
        {
            StrengthenBtnActive.SetActive(false);
            StrengthenBtnUnActive.SetActive(true);
            StrengthenAuto.SetActive(false);
            StrengthenCanel.SetActive(true);
            AddAndProcessCoroutine(StartStrengthenAuto());
        }
    }

    /// <summary>
    /// Yields once, then creates the timer that calls StrengthenEquip and stores its id in timerId
    /// for StrengthenAutoCanel.
    /// </summary>
    IEnumerator StartStrengthenAuto()
    {
        yield return new WaitForSeconds(0.0f);
        timerId = CreateAndAddTimer(
            0.0f, 0.2f, -1, false,
            StrengthenEquip,
            null, null, null);
    }

    /// <summary>
    /// Timer callback for auto strengthen. It repeats the single-click checks with freshly read
    /// level data, so each fire targets the row after any level already stored. It ends the run at
    /// the top level or when integral is short, and it sends without waiting for the previous
    /// request's update.
    /// </summary>
    void StrengthenEquip(object o)
    {
        int curMakeLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.MakeType,
            m_SelectItem.Component);
        if (levelData != null)
            curMakeLevel = levelData.MakeLevel;
        Tab_ShenWangZhanJiaMakeLevelUp nextMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(
                m_SelectItem.Component * 1000 + curMakeLevel + 1);
        if (nextMakeData == null)
        {
            OnClickCanleStrengthen(false);
        }
        else if (nextMakeData.CostMakeExp > ZhanJiaData.CurrIntegral)
        {
            MessageTipManager.ShowTips(1150037);
            OnClickCanleStrengthen(false);
        }
        else
        {
            // 发送强化
            CG_ZhanJiaMakeOrPractice msg = new CG_ZhanJiaMakeOrPractice();
            msg.Type = (int) LevelDataType.ExpLevelType.MakeType; // 1打造，2修炼
            msg.Component = m_SelectItem.Component;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /** 
     * 重置一键强化状态
     */
    void OnClickCanleStrengthen(bool isPlayCancleSound)
    {
        // Restores the start buttons and removes the auto strengthen timer.
        StrengthenBtnActive.SetActive(true);
        StrengthenBtnUnActive.SetActive(false);
        StrengthenCanel.SetActive(false);
        StrengthenAuto.SetActive(true);
        StrengthenAutoCanel();
        // Only the cancel button passes true, which also plays the sound, stops the bar animation
        // and reselects the current piece to redraw from stored data. Internal callers pass false,
        // so SetLeftTag, which itself calls RemoveAllTimer, is not entered again.
        if (isPlayCancleSound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            IsShowExpEffect = false;
            // Component is passed as the index, which SetLeftTag compares with each item's
            // m_Index.
            SetLeftTag(m_SelectItem.Component);
        }
    }

    void StrengthenAutoCanel()
    {
        RemoveTimer(timerId);
    }

    /// <summary>
    /// Redraws the practice side using row ids that include the season. At the top level it shows
    /// the max flag and hides the level and cost roots. Otherwise a CostType 1 row shows the
    /// integral cost and a bar that may animate. Other rows show the item cost, and if an update
    /// arrived they copy its level and exp into both displayed and target values, so nothing
    /// animates. Attributes and slots are then redrawn.
    /// </summary>
    void UpdatePracticeCenterEquipItem(SMDLevelData targetLevelData = null, int component = -1)
    {
        if (m_SelectItem == null)
            return;
        m_PracticeEquipItemCtrl.SetItem(m_SelectItem);
        ResetUnit(m_PracticeEquipItemCtrl, m_SelectItem);
        bool isMax = false;
        int curLevel = 0;
        int exp = 0;
        SMDLevelData leveldata = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.PracticeType,
            m_SelectItem.Component);
        if (leveldata != null)
        {
            curLevel = leveldata.MakeLevel;
            exp = leveldata.MakeExp;
        }

        int curPracticeId = ZhanJiaData.CurrSeasonId * 100000 + m_SelectItem.Component * 1000 +
                            curLevel;
        int nextPracticeId = curPracticeId + 1;
        Tab_ShenWangZhanJiaPracticeLevelUp practiceData =
            Shark.DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(
                curPracticeId);
        // A stored level above zero without its own row aborts the whole redraw.
        if (practiceData == null && curLevel != 0)
            return;

        Tab_ShenWangZhanJiaPracticeLevelUp nextPracticeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(
                nextPracticeId);
        // Only a missing next row marks the practice side as max.
        if (nextPracticeData == null)
            isMax = true;
        if (isMax)
        {
            IsShowExpEffect = false;
            m_practiceMaxLevelFlag.SetActive(true);
            m_PracticeLevellRoot.SetActive(false);
            m_consumeRoot.SetActive(false);
        }
        else
        {
            m_practiceMaxLevelFlag.SetActive(false);
            // CostType 1 rows are paid from PracticeIntegral through CostPractice; the other kind
            // is paid with items, as UpdatePracticeItemCost shows.
            if (nextPracticeData.CostType == 1)
            {
                UpdatePracticeExpCost(nextPracticeData.CostPractice, targetLevelData, component);
            }
            else
            {
                // Item-cost levels jump straight to the new values, and IsShowExpEffect is cleared
                // so UpdateExpEffect does not move the bar.
                if (targetLevelData != null)
                {
                    UpdatePracticeOldExp = targetLevelData.MakeExp;
                    UpdatePracticeOldLevel = targetLevelData.MakeLevel;
                    CurPracticeExp = targetLevelData.MakeExp;
                    CurPracticeLevel = targetLevelData.MakeLevel;
                    IsShowExpEffect = false;
                }

                UpdatePracticeItemCost();
            }

            m_PracticeLevellRoot.SetActive(true);
            m_consumeRoot.SetActive(true);
            UpdatePracticeBtnState();
        }

        UpdatePracticeAttr();
        UpdatePracticeEffect(curLevel, isMax);
    }

    /// <summary>
    /// Lights the first level % 10 slots and grays the rest, or lights all of them at max. Level 23
    /// lights three slots, while level 20 lights none.
    /// </summary>
    void UpdatePracticeEffect(int level, bool isMax)
    {
        for (int i = 0; i < m_PracticeEffectList.Count; ++i)
        {
            m_PracticeEffectList[i].SetActive(i < (level % 10) || isMax);
        }

        for (int i = 0; i < m_PracticeSpList.Count; ++i)
        {
            if (i < (level % 10) || isMax)
            {
                m_PracticeSpList[i].ClearGray();
            }
            else
            {
                m_PracticeSpList[i].SetGray();
            }
        }
    }

    /// <summary>
    /// Both m_PracticeBtnRedPoint and m_TupoBtnRedPoint take the same value. CostType 1 compares
    /// CostPractice with PracticeIntegral; other rows compare the held item count with the row's
    /// Exp, which these rows use as the item amount needed.
    /// </summary>
    void UpdatePracticeBtnState()
    {
        int curLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.PracticeType,
            m_SelectItem.Component);
        if (levelData != null)
        {
            curLevel = levelData.MakeLevel;
        }

        int dataId = ZhanJiaData.CurrSeasonId * 100000 + m_SelectItem.Component * 1000 + curLevel + 1;
        Tab_ShenWangZhanJiaPracticeLevelUp nextMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(
                dataId);
        if (nextMakeData == null)
            return;

        bool isShow = false;
        // The item count is read for both cost kinds but used only on the item branch.
        int count = ZhanJiaData.GetPracticeItemCount();
        if (nextMakeData.CostType == 1)
        {
            isShow = nextMakeData.CostPractice <= ZhanJiaData.PracticeIntegral;
        }
        else
        {
            isShow = count >= nextMakeData.Exp;
        }

        m_PracticeBtnRedPoint.SetActive(isShow);
        m_TupoBtnRedPoint.SetActive(isShow);
    }

    /// <summary>
    /// Shows the integral side of the cost. It hides the item root, writes held/cost in the same
    /// form as the make cost label, redraws the bar, and then shows the coin root.
    /// </summary>
    void UpdatePracticeExpCost(int cost, SMDLevelData targetLevelData, int component)
    {
        m_itemConsumeRoot.SetActive(false);
        string costStr = null;
        string myExpStr = FormatMoneyCount(ZhanJiaData.PracticeIntegral);
        if (ZhanJiaData.PracticeIntegral < cost)
        {
            costStr = ChatTool.SetTextColor("[F93F4C]", myExpStr);
        }
        else
        {
            costStr = myExpStr;
        }

        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(costStr);
        builder.Append("/");
        builder.Append(cost);
        string labelText = builder.ToString();
        MyStrBuilder.Recycle(builder);
        m_practiceExpCost.text = labelText;
        UpdatePracticeProgressBar(targetLevelData, component);
        m_coinConsumeRoot.SetActive(true);
    }

    /// <summary>
    /// Shows the item side of the cost. It builds a new CItem carrying the held count and gives the
    /// control the next row's Exp as the needed count.
    /// </summary>
    void UpdatePracticeItemCost()
    {
        m_coinConsumeRoot.SetActive(false);
        int count = ZhanJiaData.GetPracticeItemCount();
        int curLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.PracticeType,
            m_SelectItem.Component);
        if (levelData != null)
            curLevel = levelData.MakeLevel;
        Tab_ShenWangZhanJiaPracticeLevelUp nextMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance
                .GetDataById(
                    ZhanJiaData.CurrSeasonId * 100000 + m_SelectItem.Component * 1000 +
                    curLevel + 1);
        if (nextMakeData == null)
            return;

        CItem item = new CItem();
        item.CleanUp();
        item.ItemId = 250000010; //研究芯片
        item.ItemCount = count;

        // SetNeedCount runs before ChangeItem so that the item drawn by ChangeItem is shown
        // against that needed count.
        m_TuPoItemCtrl.SetNeedCount(nextMakeData.Exp, true);
        m_TuPoItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(1401));
        m_TuPoItemCtrl.SetBtnOnClickNoneBtn();
        m_itemConsumeRoot.SetActive(true);
    }

    /// <summary>
    /// Works like UpdateMakeProgressBar on the practice row, except that the bar's effect is its
    /// first child rather than a child named Effect.
    /// </summary>
    void UpdatePracticeProgressBar(SMDLevelData targetLevelData, int component)
    {
        int curLevel = 0;
        float exp = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.PracticeType,
            m_SelectItem.Component);
        if (levelData != null)
        {
            curLevel = levelData.MakeLevel;
            exp = levelData.MakeExp;
        }

        Tab_ShenWangZhanJiaPracticeLevelUp nextMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(
                ZhanJiaData.CurrSeasonId * 100000 + m_SelectItem.Component * 1000 + curLevel +
                1);
        if (nextMakeData == null)
            return;

        float nExp = exp / nextMakeData.Exp;
        if (targetLevelData == null)
        {
            IsShowExpEffect = false;
            UpdatePracticeExp(nExp);
        }
        else
        {
            CurPracticeExp = targetLevelData.MakeExp;
            CurPracticeLevel = targetLevelData.MakeLevel;
            if (m_SelectItem.Component == component)
                IsShowExpEffect = true;
            if (nExp == 0)
            {
                m_practiceExpBar.transform.GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                m_practiceExpBar.transform.GetChild(0).gameObject.SetActive(true);
            }
        }

        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(exp);
        builder.Append("/");
        builder.Append(nextMakeData.Exp);
        string levelText = builder.ToString();
        MyStrBuilder.Recycle(builder);
        m_practiceLabel.text = levelText;
    }

    /// <summary>
    /// Caps the fraction at 1 and turns the bar's first child off when the fraction is exactly
    /// zero.
    /// </summary>
    private void UpdatePracticeExp(float nExp)
    {
        if (nExp > 1)
            nExp = 1;
        m_practiceExpBar.value = nExp;

        if (nExp == 0)
        {
            m_practiceExpBar.transform.GetChild(0).gameObject.SetActive(false);
        }
        else
        {
            m_practiceExpBar.transform.GetChild(0).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Builds the practice preview from a LegendAttr base row keyed by Season*100000 + TabId, plus
    /// the current and next practice rows. Each practice row adds AttrIdList values scaled by
    /// AttrRatio/10000 and LegendAttrIdList values unscaled, while base values are unscaled. Unlike
    /// the make preview, the next value shows only on rows where it is greater than the current
    /// one.
    /// </summary>
    void UpdatePracticeAttr()
    {
        List<int> oldAttrList = new List<int>();
        List<Int64> oldAttrValueList = new List<Int64>();
        List<int> newAttrList = new List<int>();
        List<int> newAttrValueList = new List<int>();
        Tab_ShenWangZhanJiaBase tab =
            Shark.DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(
                ZhanJiaData.CurrSeasonId);
        if (tab == null)
            return;
        float attrRatio = tab.AttrRatio / 10000f;
        SMDShenWangEquip item = m_SelectItem;
        if (item == null)
            return;
        bool isMax = false;
        int oldLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.PracticeType,
            m_SelectItem.Component);
        if (levelData != null)
            oldLevel = levelData.MakeLevel;
        int dataStartId = ZhanJiaData.CurrSeasonId * 100000 + m_SelectItem.Component * 1000;
        int curDataId = dataStartId + oldLevel;
        Tab_ShenWangZhanJiaPracticeLevelUp oldMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(
                curDataId);

        if (oldMakeData == null && oldLevel != 0)
            return;
        int nextDataId = dataStartId + oldLevel + 1;
        Tab_ShenWangZhanJiaPracticeLevelUp nextMakedData =
            Shark.DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(
                nextDataId);
        if (nextMakedData == null)
            isMax = true;
        // The max flag is also set in UpdatePracticeCenterEquipItem; both base it on the absence
        // of the next row.
        m_practiceMaxLevelFlag.SetActive(isMax);
        if (!isMax)
        {
            m_curPracticeLevel.text = "+" + oldLevel;
            m_nextPracticeLevel.text = "+" + (oldLevel + 1);
        }

        // 基础属性
        Tab_ShenWangZhanJiaLegendAttr baseData =
            Shark.DataInstance<Tab_ShenWangZhanJiaLegendAttr>.Instance.GetDataById(
                ZhanJiaData.CurrSeasonId * 100000 + item.TabId);

        if (baseData != null)
        {
            for (int i = 0; i < baseData.AttrIdList.Count; i++)
            {
                if (baseData.AttrIdList[i] < 0)
                {
                    break;
                }

                oldAttrList.Add(baseData.AttrIdList[i]);
                oldAttrValueList.Add((Int64) baseData.AttrValueList[i]);
                newAttrList.Add(baseData.AttrIdList[i]);
                newAttrValueList.Add(baseData.AttrValueList[i]);
            }
        }

        // 前一等级属性
        if (oldMakeData != null)
        {
            for (int i = 0; i < oldMakeData.AttrIdList.Count; i++)
            {
                if (oldMakeData.AttrIdList[i] < 0)
                {
                    break;
                }

                int num = (int) (oldMakeData.AttrValueList[i] * attrRatio);
                if (oldAttrList.Contains(oldMakeData.AttrIdList[i]))
                {
                    for (int j = 0; j < oldAttrList.Count; j++)
                    {
                        if (oldAttrList[j] == oldMakeData.AttrIdList[i])
                        {
                            oldAttrValueList[j] += num;
                            break;
                        }
                    }
                }
                else
                {
                    oldAttrList.Add(oldMakeData.AttrIdList[i]);
                    oldAttrValueList.Add(num);
                }
            }

            // 等级类型属性
            for (int i = 0; i < oldMakeData.LegendAttrIdList.Count; i++)
            {
                if (oldMakeData.LegendAttrIdList[i] < 0)
                {
                    break;
                }

                int num = oldMakeData.LegendAttrValueList[i];
                if (oldAttrList.Contains(oldMakeData.LegendAttrIdList[i]))
                {
                    for (int j = 0; j < oldAttrList.Count; j++)
                    {
                        if (oldAttrList[j] == oldMakeData.LegendAttrIdList[i])
                        {
                            oldAttrValueList[j] += num;
                            break;
                        }
                    }
                }
                else
                {
                    oldAttrList.Add(oldMakeData.LegendAttrIdList[i]);
                    oldAttrValueList.Add(num);
                }
            }
        }

        // At max there is no next row, so the next list holds only the base values.
        if (!isMax)
        {
            // 下一等级属性
            for (int i = 0; i < nextMakedData.AttrIdList.Count; i++)
            {
                if (nextMakedData.AttrIdList[i] < 0)
                {
                    break;
                }

                int num = (int) (nextMakedData.AttrValueList[i] * attrRatio);
                if (newAttrList.Contains(nextMakedData.AttrIdList[i]))
                {
                    for (int j = 0; j < newAttrList.Count; j++)
                    {
                        if (newAttrList[j] == nextMakedData.AttrIdList[i])
                        {
                            newAttrValueList[j] += num;
                            break;
                        }
                    }
                }
                else
                {
                    newAttrList.Add(nextMakedData.AttrIdList[i]);
                    newAttrValueList.Add(num);
                }
            }

            // 等级类型属性
            for (int i = 0; i < nextMakedData.LegendAttrIdList.Count; i++)
            {
                if (nextMakedData.LegendAttrIdList[i] < 0)
                {
                    break;
                }

                int num = nextMakedData.LegendAttrValueList[i];
                if (newAttrList.Contains(nextMakedData.LegendAttrIdList[i]))
                {
                    for (int j = 0; j < newAttrList.Count; j++)
                    {
                        if (newAttrList[j] == nextMakedData.LegendAttrIdList[i])
                        {
                            newAttrValueList[j] += num;
                            break;
                        }
                    }
                }
                else
                {
                    newAttrList.Add(nextMakedData.LegendAttrIdList[i]);
                    newAttrValueList.Add(num);
                }
            }
        }

        // 更新数据
        for (int i = 0; i < practiceAttrList.Count; i++)
        {
            if (i < oldAttrList.Count)
            {
                practiceAttrList[i].Find("AttrName").GetComponent<UILabel>().text =
                    UIManager.GetAttrNameById(oldAttrList[i]);
                practiceAttrList[i].Find("OldAttr").GetComponent<UILabel>().text =
                    UIManager.GetAttrValueTxt(
                        oldAttrValueList[i], (EPropertyType) oldAttrList[i], 0);
                practiceAttrList[i].Find("AttrName").gameObject.SetActive(true);
                practiceAttrList[i].Find("OldAttr").gameObject.SetActive(true);
                practiceAttrList[i].Find("NewAttr").gameObject.SetActive(false);

                if (i < newAttrList.Count)
                {
                    if (newAttrValueList[i] > oldAttrValueList[i])
                    {
                        practiceAttrList[i].Find("NewAttr").GetComponent<UILabel>().text =
                            UIManager.GetAttrValueTxt(
                                newAttrValueList[i], (EPropertyType) newAttrList[i], 0);
                        practiceAttrList[i].Find("NewAttr").gameObject.SetActive(true);
                    }
                    else
                    {
                        practiceAttrList[i].Find("NewAttr").gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                practiceAttrList[i].Find("AttrName").gameObject.SetActive(false);
                practiceAttrList[i].Find("OldAttr").gameObject.SetActive(false);
                practiceAttrList[i].Find("NewAttr").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Single practice. A CostType 1 row needs CostPractice within PracticeIntegral, and other rows
    /// need at least Exp items. A shortfall shows the matching tip and stops; otherwise one request
    /// is sent.
    /// </summary>
    void OnClickPractice()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int curLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.PracticeType,
            m_SelectItem.Component);
        if (levelData != null)
            curLevel = levelData.MakeLevel;
        Tab_ShenWangZhanJiaPracticeLevelUp nextMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(
                ZhanJiaData.CurrSeasonId * 100000 + m_SelectItem.Component * 1000 + curLevel +
                1);
        if (nextMakeData == null)
            return;
        // For item-cost rows the row's Exp is the number of items required, matching the check in
        // UpdatePracticeBtnState.
        int count = ZhanJiaData.GetPracticeItemCount();
        if (nextMakeData.CostType == 1)
        {
            // 功勋
            if (nextMakeData.CostPractice > ZhanJiaData.PracticeIntegral)
            {
                MessageTipManager.ShowTips(1150038);
                return;
            }
        }
        else
        {
            // 道具
            if (count < nextMakeData.Exp)
            {
                MessageTipManager.ShowTips(1150039);
                return;
            }
        }

        // 发送强化
        CG_ZhanJiaMakeOrPractice msg = new CG_ZhanJiaMakeOrPractice();
        msg.Type = (int) LevelDataType.ExpLevelType.PracticeType; // 1打造，2修炼
        msg.Component = m_SelectItem.Component;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Auto practice runs only on integral-cost rows. The top level or a CostType 2 row ends it
    /// without a tip, a shortfall shows the tip and ends it, and success swaps the buttons and
    /// starts the timer.
    /// </summary>
    void OnClickAutoPractice()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int curLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.PracticeType,
            m_SelectItem.Component);
        if (levelData != null)
            curLevel = levelData.MakeLevel;
        Tab_ShenWangZhanJiaPracticeLevelUp nextMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(
                ZhanJiaData.CurrSeasonId * 100000 + m_SelectItem.Component * 1000 + curLevel +
                1);
        if (nextMakeData == null)
        {
            OnClickCanlePractice(false);
        }
        else if (nextMakeData.CostType == 2)
        {
            OnClickCanlePractice(false);
            return;
        }
        else if (nextMakeData.CostPractice > ZhanJiaData.PracticeIntegral)
        {
            MessageTipManager.ShowTips(1150038);
            OnClickCanlePractice(false);
        }
        else
        {
            PracticeBtnActive.SetActive(false);
            PracticeBtnUnActive.SetActive(true);
            PracticeAuto.SetActive(false);
            PracticeCanel.SetActive(true);
            AddAndProcessCoroutine(StartPracticeAuto());
        }
    }

    /// <summary>
    /// Yields once, then creates the timer that calls PracticeEquip and stores its id in timerId2.
    /// </summary>
    IEnumerator StartPracticeAuto()
    {
        yield return new WaitForSeconds(0.0f);
        timerId2 = CreateAndAddTimer(
            0.0f, 0.2f, -1, false,
            PracticeEquip,
            null, null, null);
    }

    /// <summary>
    /// Timer callback that repeats these checks on each fire, so the run stops by itself on
    /// reaching an item-cost row, the top level, or an empty integral.
    /// </summary>
    void PracticeEquip(object o)
    {
        int curLevel = 0;
        SMDLevelData levelData = ZhanJiaData.GetLevelData(
            (int) LevelDataType.ExpLevelType.PracticeType,
            m_SelectItem.Component);
        if (levelData != null)
            curLevel = levelData.MakeLevel;
        Tab_ShenWangZhanJiaPracticeLevelUp nextMakeData =
            Shark.DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(
                ZhanJiaData.CurrSeasonId * 100000 + m_SelectItem.Component * 1000 + curLevel +
                1);
        if (nextMakeData == null)
        {
            OnClickCanlePractice(false);
        }
        else if (nextMakeData.CostType == 2)
        {
            OnClickCanlePractice(false);
            return;
        }
        else if (nextMakeData.CostPractice > ZhanJiaData.PracticeIntegral)
        {
            MessageTipManager.ShowTips(1150038);
            OnClickCanlePractice(false);
        }
        else
        {
            // 发送强化
            CG_ZhanJiaMakeOrPractice msg = new CG_ZhanJiaMakeOrPractice();
            msg.Type = (int) LevelDataType.ExpLevelType.PracticeType; // 1打造，2修炼
            msg.Component = m_SelectItem.Component;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Works like OnClickCanleStrengthen for the practice buttons and timerId2, with the same
    /// reason for passing false internally.
    /// </summary>
    void OnClickCanlePractice(bool isPlayCancleSound)
    {
        PracticeBtnActive.SetActive(true);
        PracticeBtnUnActive.SetActive(false);
        PracticeCanel.SetActive(false);
        PracticeAuto.SetActive(true);
        PracticeAutoCanel();
        if (isPlayCancleSound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            IsShowExpEffect = false;
            SetLeftTag(m_SelectItem.Component);
        }
    }

    void PracticeAutoCanel()
    {
        RemoveTimer(timerId2);
    }

    /// <summary>
    /// Resets both auto modes without sound, so no timer outlives the selection or tab that started
    /// it.
    /// </summary>
    public void RemoveAllTimer()
    {
        OnClickCanlePractice(false);
        OnClickCanleStrengthen(false);
    }

    /// <summary>
    /// Ignores a click on the tab already shown. Otherwise it switches, redraws without animation,
    /// shows the panel and stops any auto run.
    /// </summary>
    void OnMakeTabClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (m_tabType == TabType.MakeTab)
            return;

        m_tabType = TabType.MakeTab;
        UpdateLeftTag();
        SetPanel(m_tabType);
        RemoveAllTimer();
    }

    void OnPracticeTabClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (m_tabType == TabType.PracticeTab)
            return;

        m_tabType = TabType.PracticeTab;
        UpdateLeftTag();
        SetPanel(m_tabType);
        RemoveAllTimer();
    }

    /// <summary>
    /// Hides both panels and unselects both tab buttons, then enables the chosen pair, so one panel
    /// and one tab end up active for either value. The description comes from the client string
    /// dictionary.
    /// </summary>
    void SetPanel(TabType type)
    {
        m_MakePanelRoot.SetActive(false);
        m_PracticePanelRoot.SetActive(false);
        SetTabActive(m_MakeTabBtn.transform, false);
        SetTabActive(m_PracticeTabBtn.transform, false);
        switch (type)
        {
            case TabType.MakeTab:
                SetTabActive(m_MakeTabBtn.transform, true);
                m_MakePanelRoot.SetActive(true);
                m_descLabel.text = StrDictionary.GetClientDictionaryString(1150034);
                break;
            case TabType.PracticeTab:
                SetTabActive(m_PracticeTabBtn.transform, true);
                m_PracticePanelRoot.SetActive(true);
                m_descLabel.text = StrDictionary.GetClientDictionaryString(1150035);
                break;
        }
    }

    /// <summary>
    /// Turns ActivityBtn on and InactiveBtn to the opposite state. A missing ActivityBtn leaves
    /// both untouched, and a missing InactiveBtn leaves only it unchanged.
    /// </summary>
    void SetTabActive(Transform t, bool bActive)
    {
        Transform trans = t.Find("ActivityBtn");
        if (trans == null)
            return;
        trans.gameObject.SetActive(bActive);
        Transform inTrans = t.Find("InactiveBtn");
        if (inTrans == null)
            return;
        inTrans.gameObject.SetActive(!bActive);
    }

    /// <summary>
    /// Picks a unit by size, dividing with integer truncation and formatting with the matching
    /// Utils pattern. 123456789 passes the 100000000 test, becomes 1 and uses Utils.Yi. Values from
    /// 1000000 up to that range are divided by 10000, so 2500000 becomes 250 with Utils.Wan. Values
    /// below 1000000, including zero and negatives, print as plain digits.
    /// </summary>
    string FormatMoneyCount(Int64 nMoney)
    {
        string nMoneyCnt = "";
        if (nMoney / 10000000000000000 > 0)
        {
            nMoney /= 10000000000000000;
            nMoneyCnt = string.Format(Utils.YiYi, nMoney);
        }
        else if (nMoney / 1000000000000 > 0)
        {
            nMoney /= 1000000000000;
            nMoneyCnt = string.Format(Utils.WanYi, nMoney);
        }
        else if (nMoney / 100000000 > 0)
        {
            nMoney /= 100000000;
            nMoneyCnt = string.Format(Utils.Yi, nMoney);
        }
        else if (nMoney / 1000000 > 0)
        {
            nMoney /= 10000;
            nMoneyCnt = string.Format(Utils.Wan, nMoney);
        }
        else
            nMoneyCnt = nMoney.ToString();
        return nMoneyCnt;
    }
}
