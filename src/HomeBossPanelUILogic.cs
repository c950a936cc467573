/*
 * Drives a world-boss selection panel. It has a scrollable list of boss and monster units filtered
 * by class and floor, a right-hand panel with the selected unit's model, drops, attention state
 * and entry cost, and a kill-history popup. Tab_WorldBoss rows are matched to the current class
 * and floor through their Class value, and each matching row gets one reused list child named by
 * its boss id. That name is the key every later refresh, sort and click handler parses back. Floor
 * and peace buttons change CurClassId and CurFloorId, rebuild the list and auto-select a unit,
 * which sets CurSelectId for all right-panel methods; server events and Update then refresh single
 * units, countdowns and the model animation.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Shark;
using Games.Mission;
using Games.Item;
using Games.FakeObject;
using Games.Animation_Modle;
using Games.GlobeDefine;

class HomeBossPanelUILogic : ComponentBase
{
    /// <summary>
    /// Scroll view and grid for the drop-item icons on the boss panel; InitDropPanel fills the grid
    /// and resets the scroll position after each change.
    /// </summary>
    private UIScrollView m_AwardItemSV;
    private UIGrid m_AwardItemGrid;
    /// <summary>
    /// Template object that UITool.GetOrCreateGo is given when the drop grid needs more item slots
    /// than it already has.
    /// </summary>
    private GameObject m_AwardItem;
    /// <summary>
    /// Model shown for the selected unit, created lazily by InitModel and rebuilt only when the
    /// selected row's FakeObjID differs from the loaded one; hidden in OnDestroy.
    /// </summary>
    private FakeObject FakeObj;

    /// <summary>
    /// Shortcut to the player's world-boss data, read fresh on every access; all alive/dead,
    /// attention and kill-history checks go through it.
    /// </summary>
    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }
    /// <summary>
    /// Order matters here: the five m_StrId entries must line up by position with the five values
    /// InitBossInfoPanel pushes into m_AttrNum. InitAttribute must run before InitButton, because
    /// the button loops walk FloorBtnList and PeaceBtnList, which InitAttribute looks up.
    /// </summary>
    public override void Awake()
    {
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(31);
        m_StrId.Add(5);
        m_StrId.Add(6);
        InitAttribute();
        InitButton();
        // CurClassId must be set before GetFitstFloor, which only considers rows whose Class / 100
        // equals it, so the panel always opens on the class-2 floors.
        CurClassId = 2;
        CurFloorId = GetFitstFloor();
        CurSelectId = 1;
        // The custom sort has to be installed before InitUnitList, whose closing
        // UnitList.Reposition applies it.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare; ;
        // Floor buttons are named by their floor number, so the initial floor is found by name; if
        // no button has that name, no floor button is highlighted but the list is still built.
        Transform t = FloorBtnList.transform.Find(CurFloorId.ToString());
        if (t != null)
        {
            ClearAllFloorBtn();
            SetFloorBtnSelect(t, true);
        }
        InitUnitList();
        // OnEnable and Start are called directly so the right panel, event handlers and initial
        // selection are set up as soon as the list exists.
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttribute()
    {//AttributeList
        // The first three references come by index from the prefab's AttributeList; the rest are
        // found by hierarchy path, so renaming or moving any of these children makes Find return
        // null and the GetComponent calls throw.
        AttributeList tmpList = GetAttrList();
        m_AwardItemSV = tmpList.m_lstGameObj[(int)EStateItem.eAwardItemSV].GetComponent<UIScrollView>();
        m_AwardItemGrid = tmpList.m_lstGameObj[(int)EStateItem.eAwardItemGrid].GetComponent<UIGrid>();
        m_AwardItem = tmpList.m_lstGameObj[(int)EStateItem.eAwardItem];
        ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = ScrollView.transform.Find("List").GetComponent<UIGrid>();
        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        // Disabled so the grid does not snap to a child on its own; SelectMonster positions the
        // scroll view explicitly instead.
        CenterOnChild.enabled = false;
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;
        FloorBtnList = transform.Find("LeftBottomRoot/Floor/FloorSV/FloorSV/FloorList");
        PeaceBtnList = transform.Find("LeftBottomRoot/Floor/PeaceList");
        BossPanel = transform.Find("BossPanel").gameObject;
        MonsterPanel = transform.Find("MonsterPanel").gameObject;
        MonsterName = transform.Find("MonsterPanel/Name").GetComponent<UILabel>();
        MonsterDesc = transform.Find("MonsterPanel/Label").GetComponent<UILabel>();
        Notice = transform.Find("LeftRoot/KillInfoPanel/Notice").GetComponent<UILabel>();
        DropPanel = transform.Find("BossPanel/RightRoot/DropPanel").gameObject;
        AttentionSprite = transform.Find("BossPanel/RightRoot/Attention/AttentionSprite").gameObject;
        AttentionGo = transform.Find("BossPanel/RightRoot/Attention").gameObject;
        LevelTip = transform.Find("BossPanel/Tip").gameObject;
        BossTire = transform.Find("BossPanel/RightBottomRoot/Tire").GetComponent<UILabel>();
        KillInfoPanel = transform.Find("LeftRoot/KillInfoPanel").gameObject;
        // Exactly five kill-history labels; InitKillInfoPanel shows at most this many entries.
        KillList = new UILabel[5];
        KillList[0] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc1").GetComponent<UILabel>();
        KillList[1] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc2").GetComponent<UILabel>();
        KillList[2] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc3").GetComponent<UILabel>();
        KillList[3] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc4").GetComponent<UILabel>();
        KillList[4] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc5").GetComponent<UILabel>();
        VipSp = transform.Find("RightBottomRoot/EnterBtn/VIP").GetComponent<UILabel>();
        VIPDesc = transform.Find("LeftBottomRoot/Tips").GetComponent<UILabel>();
    }

    private void InitButton()
    {//AttributeButtonList
        AttributeList Attr = GetAttrList();
        EventDelegate.Add(Attr.m_lstUIButton[(int)EStateItemButton.eBossInfoBtn].onClick, OnBossInfoBtnClick);
        EventDelegate.Add(Attr.m_lstUIButton[(int)EStateItemButton.eKillInfoPanelBtn].onClick, OnKillInfoPanelBtnClick);
        EventDelegate.Add(Attr.m_lstUIButton[(int)EStateItemButton.eCloseKillInfoBtn].onClick, OnCloseKillInfoBtnClick);
        EventDelegate.Add(Attr.m_lstUIButton[(int)EStateItemButton.eGoto].onClick, OnGotoBtnClick);
        EventDelegate.Add(Attr.m_lstUIButton[(int)EStateItemButton.eAttentionBtn].onClick, OnAttentionBtnClick);
        EventDelegate.Add(Attr.m_lstUIButton[(int)EStateItemButton.eShopBtn].onClick, OnShopBtnClick);

        // Each floor button listens on its "UnSelect" child, and the delegate is built with the
        // floor button object itself, so OnFloorBtnClick parses the parent's name, not the
        // child's, as the floor id.
        for (int i = 0; i < FloorBtnList.childCount; i++)
        {
            Transform t = FloorBtnList.GetChild(i);
            Transform u = t.Find("UnSelect");
            if (u != null)
            {
                EventDelegate method = new EventDelegate(OnFloorBtnClick, t.gameObject);
                u.GetComponent<UIButton>().onClick.Add(method);
            }
        }
        // Same wiring for the peace-map floor buttons, which route to OnPeaceBossBtnClick and
        // switch the class to 6 instead of 2.
        for (int j = 0; j < PeaceBtnList.childCount; j++)
        {
            Transform t = PeaceBtnList.GetChild(j);
            if (t == null)
                continue;
            Transform u = t.Find("UnSelect");
            if (u != null)
            {
                EventDelegate method = new EventDelegate(OnPeaceBossBtnClick, t.gameObject);
                u.GetComponent<UIButton>().onClick.Add(method);
            }
        }
    }

    void Start()
    {
        SelectMonster();
    }

    /// <summary>
    /// Replays the drop-panel animation, re-shows an existing model and refreshes the right panel
    /// each time the panel becomes visible.
    /// </summary>
    public override void OnEnable()
    {
        UIAnimationUtil.Animation_7(DropPanel.gameObject, 40.0f, 0.15f);
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }
        InitRightPanel();
        //注册服务端协议事件
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_WorldBossRefresh, UpdateSceneWorldBossState);
        UIManager.AddCacheUIInfo(1);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_WorldBossRefresh, UpdateSceneWorldBossState);
    }

    public override void OnDestroy()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }

    /// <summary>
    /// Countdown labels and the show-skill animation are both driven from here; neither has its own
    /// timer.
    /// </summary>
    public override void Update()
    {
        UpdateCountDownTime();
        UpdateAnima();
    }

    #region Event_Handler
    /// <summary>
    /// 选择BOSS
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        // The unit's GameObject name is its Tab_WorldBoss id as written by InitUnitList; hidden
        // spare units are named "-1" and are rejected by the negative check.
        int nId = -1;
        if (!int.TryParse(go.name, out nId))
            return;
        if (nId < 0)
            return;
        Tab_WorldBoss tTmpData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
        if (tTmpData == null)
            return;

        // IsFirst starts true, so the automatic selection that SelectMonster makes on first open
        // plays no click sound; every later selection does.
        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        }
        IsFirst = false;
        // All units are cleared first so only one unit shows the selected look; SetButtonSelect
        // also disables the chosen unit's button so it cannot be clicked again until another is
        // chosen.
        ClearAllButton();
        SetButtonSelect(go.transform, true, BossData.IsBossDie(nId));
        CurSelectId = nId;
        InitRightPanel();
        // Delays the first show-skill animation by two seconds after a selection; UpdateAnima
        // waits until Time.time passes this value.
        AnimaTime = Time.time + 2.0f;
    }

    /// <summary>
    /// BOSS信息按钮
    /// </summary>
    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        InitBossInfoPanel();
    }

    /// <summary>
    /// 击杀信息按钮
    /// </summary>
    public void OnKillInfoPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        InitKillInfoPanel();
    }

    public void OnCloseKillInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        UIAnimationUtil.CommonCloseUI(KillInfoPanel, CloseKillInfoPanel);
    }

    private void CloseKillInfoPanel()
    {
        KillInfoPanel.SetActive(false);
    }
    /// <summary>
    /// 挑战按钮
    /// </summary>
    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // Only the id is sent; entry conditions such as the VIP limit shown in VipSp are not
        // checked here.
        BossData.RequestGotoWorldBoss(CurSelectId);
    }

    /// <summary>
    /// 楼层按钮
    /// </summary>
    public void OnFloorBtnClick(GameObject go)
    {
        // Floor ids come from the button's name; non-numeric or negative names leave the current
        // floor unchanged.
        int nId = -1;
        if (!int.TryParse(go.name, out nId))
            return;
        if (nId < 0)
            return;
        ClearAllFloorBtn();
        SetFloorBtnSelect(go.transform, true);
        // Regular floor buttons always mean class 2, so a row with Class 203 is listed when floor
        // 3 is chosen and one with Class 603 is not.
        CurClassId = 2;
        CurFloorId = nId;
        InitUnitList();
        SelectMonster();
    }

    /// <summary>
    /// 和平地图的楼层按钮
    /// </summary>
    public void OnPeaceBossBtnClick(GameObject go)
    {
        int nId = -1;
        if (!int.TryParse(go.name, out nId))
            return;
        if (nId < 0)
            return;
        ClearAllFloorBtn();
        SetFloorBtnSelect(go.transform, true);
        // Peace buttons use class 6; this changes which children ResetUnit shows for dead units
        // (SName and Desc instead of Name and CountDown) and hides the attention and tire widgets.
        CurClassId = 6;
        CurFloorId = nId;
        InitUnitList();
        SelectMonster();
    }

    /// <summary>
    /// 关注BOSS
    /// </summary>
    public void OnAttentionBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        // Toggles: if the boss is already followed a removal is requested, otherwise an addition.
        // Nothing changes locally; the reply arrives as Event_UpdateBossAttention and is handled
        // by UpdateWorldBossAttention.
        bool bAdd = !BossData.IsAttentioned(CurSelectId);
        CG_AttentionWorldBoss_Ask tAsk = new CG_AttentionWorldBoss_Ask();
        tAsk.BossId = CurSelectId;
        tAsk.Add = bAdd;
        NetworkSystem.Instance.SendMessage(tAsk);
    }

    /// <summary>
    /// 商店按钮
    /// </summary>
    public void OnShopBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        UIManager.ShowUI(UIInfo.HomeShopUI);
    }

    private void EnterAutoCombar(params object[] param)
    {
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }
    #endregion

    #region private_method
    /// <summary>
    /// 加载BOSS&怪物列表
    /// </summary>
    private void InitUnitList()
    {
        // The countdown map holds labels on list children that are about to be reused for other
        // bosses, so it is emptied and refilled by ResetUnit during this pass.
        m_DicCountDown.Clear();
        int nIndex = 0;
        List<Tab_WorldBoss> lstData = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < lstData.Count; i++)
        {
            int nClass = lstData[i].Class;
     
            // Class packs two numbers: the hundreds give the class and the last two digits the
            // floor. For example Class 604 matches CurClassId 6 and CurFloorId 4.
            if (nClass / 100 != CurClassId)
                continue;

            if ((nClass % 100) != CurFloorId)
                continue;
            GameObject Unit = null;
            // Existing children are reused by position before new ones are instantiated, so the
            // list never shrinks; only the spares after nIndex are hidden.
            if (nIndex < UnitList.transform.childCount)
            {
                Unit = UnitList.transform.GetChild(nIndex).gameObject;
                Unit.SetActive(true);
            }
            if (Unit == null)
            {
                Unit = GameObject.Instantiate(UnitPrefab) as GameObject;
                Unit.transform.parent = UnitList.transform;
                Unit.transform.localPosition = Vector3.zero;
                Unit.transform.localRotation = Quaternion.identity;
                Unit.transform.localScale = Vector3.one;
            }

            // Assigned, not added, so reusing a child never stacks a second click handler.
            UIEventListener.Get(Unit).onClick = OnBossUnitBtnClick;
            // The name is the only link from a list child back to its table row; every handler and
            // the sort comparer parse it.
            Unit.name = lstData[i].Id.ToString();
            ResetUnit(Unit.transform, lstData[i]);
            ++nIndex;
        }

        // Leftover children are hidden and named "-1", so the id-matching loops in the event
        // handlers never match them to a real boss.
        for (int i = nIndex; i < UnitList.transform.childCount; i++)
        {
            Transform t = UnitList.transform.GetChild(i);
            t.gameObject.SetActive(false);
            t.name = "-1";
        }
        UnitList.Reposition();
    }

    /// <summary>
    /// Rebuilds one unit's visuals from its table row and the current respawn time. It is called by
    /// InitUnitList, by the server-event handlers and by UpdateCountDownTime when a countdown runs
    /// out. Returns early and leaves the unit untouched if the row or its Param monster row is
    /// missing.
    /// </summary>
    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
            return;
        int Level = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        Tab_RoleBaseAttr vMonsterData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (vMonsterData == null)
            return;

        long nTime = BossData.GetBossRespawnTime(vData.Id);

        // A unit counts as alive once its respawn time is strictly earlier than the current server
        // time; an equal value still counts as dead.
        bool bAlive = nTime < ServerTimeHelper.CurServerTime;
        UILabel uilbl = null;
        // Always passes bSelect false, so refreshing the currently selected unit through this
        // method drops its selected look until it is clicked again.
        SetButtonSelect(trans, false, !bAlive);
        Transform t = trans.Find("Alive");
        if (t != null)
        {
            t.gameObject.SetActive(bAlive);
            if (bAlive)
            {
                Transform t2 = t.Find("Name");
                if (t2 != null)
                {
                    uilbl = t2.GetComponent<UILabel>();
                    StringBuilder tmpBuilder = MyStrBuilder.Get();
                    tmpBuilder.Append(vMonsterData.Name);
                    // The label reads as name, "Lv." and level with no separator; a monster named
                    // X at level 60 gives "XLv.60".
                    tmpBuilder.Append("Lv.");
                    tmpBuilder.Append(vMonsterData.Level);
                    string lvName = tmpBuilder.ToString();
                    MyStrBuilder.Recycle(tmpBuilder);
                    UIManager.SetLabel(uilbl, lvName);
                }
            }
        }

        t = trans.Find("Die");
        if (t != null)
        {
            t.gameObject.SetActive(!bAlive);
            if (!bAlive)
            {
                Transform t2 = t.Find("Name");
                if (t2 != null)
                {
                    t2.gameObject.SetActive(CurClassId == 2);
                    if (CurClassId == 2)
                    {
                        uilbl = t2.GetComponent<UILabel>();
                        StringBuilder tmpBuilder = MyStrBuilder.Get();
                        tmpBuilder.Append(vMonsterData.Name);
                        tmpBuilder.Append("Lv.");
                        tmpBuilder.Append(vMonsterData.Level);
                        string lvName = tmpBuilder.ToString();
                        MyStrBuilder.Recycle(tmpBuilder);
                        UIManager.SetLabel(uilbl, lvName);
                    }
                }
                t2 = t.Find("SName");
                if (t2 != null)
                {
                    t2.gameObject.SetActive(CurClassId == 6);
                    if (CurClassId == 6)
                    {
                        uilbl = t2.GetComponent<UILabel>();
                        StringBuilder tmpBuilder = MyStrBuilder.Get();
                        tmpBuilder.Append(vMonsterData.Name);
                        tmpBuilder.Append("Lv.");
                        tmpBuilder.Append(vMonsterData.Level);
                        string lvName = tmpBuilder.ToString();
                        MyStrBuilder.Recycle(tmpBuilder);
                        UIManager.SetLabel(uilbl, lvName);
                    }
                }
            }
        }

        t = trans.Find("Attention");
        if (t != null)
        {
            t.gameObject.SetActive(BossData.IsAttentioned(vData.Id));
        }
        t = trans.Find("Floor");
        if (t != null)
        {
            uilbl = t.GetComponent<UILabel>();
            UIManager.SetLabel(uilbl, UITool.GetFloorName(CurFloorId));
        }
        t = trans.Find("CountDown");
        if (t != null)
        {
            // Countdowns exist only for dead class-2 units; dead class-6 units show the fixed Desc
            // text instead.
            t.gameObject.SetActive(!bAlive && CurClassId == 2);
            if (!bAlive && CurClassId == 2)
            {
                uilbl = t.GetComponent<UILabel>();
                if (uilbl != null)
                {
                    UIManager.SetLabel(uilbl, UITool.GetLeftTimeString(nTime));
                }
                // Keyed by boss id so each boss has one ticking label; because InitUnitList clears
                // the map first, a stale label from the previous floor is never kept.
                if (!m_DicCountDown.ContainsKey(vData.Id))
                {
                    m_DicCountDown.Add(vData.Id, uilbl);
                }
            }
        }
        t = trans.Find("Desc");
        if (t != null)
        {
            t.gameObject.SetActive(!bAlive && CurClassId == 6);
            if (!bAlive && CurClassId == 6)
            {
                uilbl = t.GetComponent<UILabel>();
                if (uilbl != null)
                {
                    UIManager.SetLabel(uilbl, StrDictionary.GetClientDictionaryString(11182));
                }
            }
        }
        t = trans.Find("Icon");
        if (t != null)
        {
            GrayUISprite uiSprite = t.GetComponent<GrayUISprite>();
            UIManager.SetSprite(uiSprite, vData.Icon);
            if (bAlive)
            {
                uiSprite.ClearGray();
            }
            else
            {
                uiSprite.SetGray();
            }
        }
        t = trans.Find("Danger");
        if (t != null)
        {
            // Warns when the monster is more than 50 levels above the player: a level-100 player
            // sees it for a level-151 monster (100 < 101) but not for a level-150 one.
            t.gameObject.SetActive(Level < vMonsterData.Level - 50);
        }
        t = trans.Find("NoDrap");
        if (t != null)
        {
            // Shown on floors 1 to 3 when the player is more than 100 levels above the monster,
            // e.g. player 200 and monster 99 (100 > 99). InitDropPanel uses the same test for
            // LevelTip.
            t.gameObject.SetActive(CurFloorId < 4 && Level - 100 > vMonsterData.Level);
        }
        t = trans.Find("Type");
        if (t != null)
        {
            // AwardType 1 shows Type and AwardType 0 shows Type2; any other value hides both.
            t.gameObject.SetActive(vData.AwardType == 1 ? true : false);
        }
        t = trans.Find("Type2");
        if (t != null)
        {
            t.gameObject.SetActive(vData.AwardType == 0 ? true : false);
        }
    }

    /// <summary>
    /// Sets a unit's button state. When selected, only Select and ButtonSelect are shown. When not
    /// selected, a dead unit shows DieButton and a living one UnSelect.
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        UIButton tempButton = trans.GetComponent<UIButton>();
        if (tempButton != null)
        {
            tempButton.isEnabled = !bSelect;
        }
        Transform t = trans.Find("Bg");
        if (t != null)
        {
            Transform t1 = t.Find("Select");
            if (t1 != null)
            {
                t1.gameObject.SetActive(bSelect);
            }
            t1 = t.Find("UnSelect");
            if (t1 != null)
            {
                t1.gameObject.SetActive(!bSelect && !bDie);
            }
            t1 = t.Find("DieButton");
            if (t1 != null)
            {
                t1.gameObject.SetActive(!bSelect & bDie);
            }
        }
        t = trans.Find("ButtonSelect");
        if (t != null)
        {
            t.gameObject.SetActive(bSelect);
        }
    }

    /// <summary>
    /// Refreshes the list child whose name matches the boss id, and the kill popup if it is open. A
    /// boss not on the current floor has no child, so only the popup can change.
    /// </summary>
    void UpdateWorldBossState(int nBossId)
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform t = UnitList.transform.GetChild(i);
            int nId = -1;
            if (!int.TryParse(t.name, out nId))
                continue;
            if (nId != nBossId)
                continue;
            Tab_WorldBoss tData = DataInstance<Shark.Tab_WorldBoss>.Instance.GetDataById(nId);
            if (tData == null)
                continue;
            ResetUnit(t, tData);
        }
        // The popup is rebuilt for CurSelectId, not for nBossId, so it refreshes even when the
        // event concerns another boss.
        if (KillInfoPanel.activeSelf)
        {
            InitKillInfoPanel();
        }
    }

    /// <summary>
    /// Matches through the table's SceneID rather than by boss id, so every listed boss in the
    /// given scene is re-rendered.
    /// </summary>
    void UpdateSceneWorldBossState(int SceneId)
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform t = UnitList.transform.GetChild(i);
            int nId = -1;
            if (!int.TryParse(t.name, out nId))
                continue;
            Tab_WorldBoss tData = DataInstance<Shark.Tab_WorldBoss>.Instance.GetDataById(nId);
            if (tData == null)
                continue;
            if (tData.SceneID != SceneId)continue;

            ResetUnit(t, tData);
        }
        if (KillInfoPanel.activeSelf)
        {
            InitKillInfoPanel();
        }
    }

    void UpdateWorldBossAttention(int nBossId, bool bAdd)
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform t = UnitList.transform.GetChild(i);
            int nId = -1;
            if (!int.TryParse(t.name, out nId))
                continue;
            if (nId != nBossId)
                continue;
            Tab_WorldBoss tData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
            if (tData == null)
                continue;
            ResetUnit(t, tData);
        }
        // Only the selected boss's right panel is rebuilt, so the attention sprite there stays in
        // step with the list.
        if (nBossId == CurSelectId)
        {
            InitRightPanel();
        }
        // bAdd selects between an OK box for a new follow and a short tip for a removal.
        if (bAdd)
        {
            string strTemp = StrDictionary.GetClientDictionaryString(11158);
            MessageBoxLogic.OpenOKBox(strTemp, null, null);
        }
        else MessageTipManager.ShowTips(11169);
    }

    private void OnRefreshWorldBoss()
    {
        InitUnitList();
    }

    private void SetFloorBtnSelect(Transform trans, bool bSelect)
    {
        Transform t = trans.Find("Select");
        if (t != null)
        {
            t.gameObject.SetActive(bSelect);
        }
        t = trans.Find("UnSelect");
        if (t != null)
        {
            t.gameObject.SetActive(!bSelect);
        }
    }

    /// <summary>
    /// Resets both floor-button groups, regular and peace, so exactly one button across both stays
    /// highlighted after SetFloorBtnSelect.
    /// </summary>
    private void ClearAllFloorBtn()
    {
        for (int i = 0; i < FloorBtnList.childCount; ++i)
        {
            Transform t = FloorBtnList.GetChild(i);
            if (t == null)
                continue;
            SetFloorBtnSelect(FloorBtnList.GetChild(i), false);
        }
        for (int i = 0; i < PeaceBtnList.childCount; ++i)
        {
            Transform t = PeaceBtnList.GetChild(i);
            if (t == null)
                continue;
            SetFloorBtnSelect(PeaceBtnList.GetChild(i), false);
        }
    }

    /// <summary>
    /// 刷新右边面版
    /// </summary>
    private void InitRightPanel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
            return;
        // Type 1 rows use the monster panel (name only); every other type gets the boss panel with
        // drops and attention.
        if (vData.Type == 1)
        {
            InitMonsterPanel();
        }
        else
        {
            InitBossPanel();
        }
        VipSp.text = "V" + vData.VIPLimit;
        // The cost value is passed twice because the dictionary string takes two format arguments.
        string bossTxt = StrDictionary.GetClientDictionaryString(11167, new object[] { vData.MoneyCost, vData.MoneyCost });
        string strTxte = "";
        // Floor 1 shows a fixed per-class description; every other floor shows the cost text. On
        // floor 1 with a class other than 2 or 6, VIPDesc keeps its previous text.
        if (CurFloorId == 1)
        {
            if (CurClassId == 6)
            {
                strTxte = StrDictionary.GetClientDictionaryString(11189);
                UIManager.SetLabel(VIPDesc, strTxte);
            }

            if (CurClassId == 2)
            {
                strTxte = StrDictionary.GetClientDictionaryString(11190);
                UIManager.SetLabel(VIPDesc, strTxte);
            }
        }
        else
            UIManager.SetLabel(VIPDesc, bossTxt);
        int nNum = 0;

        // The record packs a value in nParam / 100 and a count in nParam % 100. With 123405, the
        // tire shows 1 only if CheckRefreshTime returns 1234 for 1234 and the count 5 is above
        // zero; otherwise it shows 0.
        int nParam = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDID_WorldBossChallengeRecord);
        int nRefTime = TimeCheckHelp.CheckRefreshTime(nParam / 100, ERefreshType.ERefreshType_Day);
        if (nParam / 100 == nRefTime)
        {
            nNum = nParam % 100 > 0 ? 1 : 0;
        }

        BossTire.gameObject.SetActive(CurClassId != 6);
        if (CurClassId != 6)
        {
            // Builds "n/1" in the base colour, with n wrapped in a second colour when it is above
            // zero.
            UIManager.SetLabel(BossTire, ChatTool.SetTextColor("[FBFFFF]", (nNum > 0 ? ChatTool.SetTextColor("[F93F4C]", nNum.ToString()) : nNum.ToString()) + "/1"));
        }
    }

    /// <summary>
    /// 怪物信息面版
    /// </summary>
    private void InitMonsterPanel()
    {
        // Switches panels before the data lookups, so a missing row still leaves the monster panel
        // visible with its previous name.
        MonsterPanel.SetActive(true);
        BossPanel.SetActive(false);
        InitModel();
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
            return;
        Tab_RoleBaseAttr vMonsterData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);

        if (vMonsterData == null)
            return;

        UIManager.SetLabel(MonsterName, vMonsterData.Name + "Lv." + vMonsterData.Level);
    }

    /// <summary>
    /// BOSS信息面版
    /// </summary>
    private void InitBossPanel()
    {
        MonsterPanel.SetActive(false);
        BossPanel.SetActive(true);
        InitDropPanel();
        InitModel();
    }

    /// <summary>
    /// 显示模型
    /// </summary>
    private void InitModel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
            return;
        // The model object is created once and then reused for all selections.
        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }
        // Reloads only when nothing is loaded or the selected row needs a different FakeObjID;
        // clearing AnimaLogic makes UpdateAnima fetch the new model's animation logic instead of
        // driving the old one.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != vData.FakeObjID)
        {
            //bossUI的人物模型 有时候没有动画
            AnimaLogic = null;
            FakeObj.initFakeObject(vData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1,-1,-1,-1,-1,-1,-1,EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS,RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }

    /// <summary>
    /// 掉落信息面板
    /// </summary>
    private void InitDropPanel()
    {
        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (Data == null)
            return;
        Tab_RoleBaseAttr vMonsterData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(Data.Param);

        if (vMonsterData == null)
            return;

        int nIndex = 0;
        // Negative ids in ShowItemIDList are skipped without using a slot, so shown items stay
        // packed; with ids 10, -1 and 12, slots 0 and 1 get 10 and 12 and every slot from 2 on is
        // hidden.
        for (int i = 0; i < Data.ShowItemIDList.Count; i++)
        {
            int nId = Data.ShowItemIDList[i];
            if (nId < 0)
                continue;
            GameObject AwardItem = UITool.GetOrCreateGo(nIndex, m_AwardItemGrid.transform, m_AwardItem);
            CItem vTmpData = new CItem();
            vTmpData.CleanUp();
            vTmpData.ItemId = nId;
            // CheckAndAddComp adds the item controller only when the slot does not have one yet,
            // so reused slots keep theirs.
            UIItemCtrl tmpCtrl = this.CheckAndAddComp<UIItemCtrl>(AwardItem);
            tmpCtrl.ChangeItem(vTmpData, Utils.GetBitNumOfItemShowTypeList(3401));
            tmpCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            nIndex++;
        }

        UITool.SetChildActiveFalse(nIndex, m_AwardItemGrid.transform);
        m_AwardItemGrid.Reposition();
        m_AwardItemSV.ResetPosition();

        // Peace-map bosses (class 6) cannot be followed here, so the attention widget is hidden
        // for them.
        AttentionGo.SetActive(CurClassId != 6);
        if (CurClassId != 6)
        {
            AttentionSprite.SetActive(BossData.IsAttentioned(CurSelectId));
        }
        bool bNoDrop = CurFloorId < 4 && GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level - vMonsterData.Level > 100;
        LevelTip.SetActive(bNoDrop);
    }

    /// <summary>
    /// BOSS信息按钮
    /// </summary>
    Vector3 m_AttrTipPos = new Vector3(-58f, 16f, 0);
    /// <summary>
    /// Filled once in Awake with five entries; paired by position with m_AttrNum.
    /// </summary>
    List<int> m_StrId = new List<int>();
    /// <summary>
    /// Refilled on each call of InitBossInfoPanel with five stats in the fixed order HP, attack,
    /// defense, hit, dodge, matching m_StrId.
    /// </summary>
    List<long> m_AttrNum = new List<long>();
    /// <summary>
    /// Reads the stats from the Tab_WorldBoss row itself, not from the Param monster row used
    /// elsewhere.
    /// </summary>
    private void InitBossInfoPanel()
    {
        Tab_WorldBoss vMonsterData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vMonsterData == null)
            return;
        
        m_AttrNum.Clear();

        m_AttrNum.Add(vMonsterData.MaxHP);
        m_AttrNum.Add(vMonsterData.PAttack);
        m_AttrNum.Add(vMonsterData.PMDefense);
        m_AttrNum.Add(vMonsterData.Hit);
        m_AttrNum.Add(vMonsterData.Dodge);
        Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }

    /// <summary>
    /// 击杀按钮
    /// </summary>
    private void InitKillInfoPanel()
    {
        // The popup is activated before the null check, so a null history still opens the popup
        // with whatever labels it showed last.
        KillInfoPanel.gameObject.SetActive(true);
        List<SMDBossKillInfo> lstInfo = BossData.GetBossKillInfo(CurSelectId);
        if (lstInfo == null)
            return;

        if (lstInfo.Count <= 0)
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        else
        {
            Notice.gameObject.SetActive(false);
        }
        // Walks the history from its last entry backward into the five labels. With three entries,
        // labels 0 to 2 get entries 2, 1 and 0 and labels 3 and 4 are hidden; with more than five,
        // only the last five are shown.
        int nIndex = lstInfo.Count - 1;
        for (int i = 0; i < KillList.Length; i++)
        {
            if (nIndex < 0)
            {
                KillList[i].gameObject.SetActive(false);
                continue;
            }
            KillList[i].gameObject.SetActive(true);
            UIManager.SetLabel(KillList[i], ChatTool.SetTextColor("[EADC96FF]", StrDictionary.GetClientDictionaryString(11157, new object[] { lstInfo[nIndex].KillerName })));
            Transform t = KillList[i].transform.Find("Time");
            if (t != null)
            {
                UILabel lbl = t.GetComponent<UILabel>();
                UIManager.SetLabel(lbl, UITool.GetWorldBossKillTime(lstInfo[nIndex].KillTime));
            }
            nIndex--;
        }
    }

    /// <summary>
    /// 清空所有按钮 选中状态
    /// </summary>
    private void ClearAllButton()
    {
        // Every child, hidden spares included, is parsed with int.Parse; hidden spares are named
        // "-1", which still parses.
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform t = UnitList.transform.GetChild(i);
            SetButtonSelect(t, false, BossData.IsBossDie(int.Parse(t.name)));
        }
    }

    /// <summary>
    /// Ticks each registered countdown label. A boss whose respawn time has passed is re-rendered
    /// through ResetUnit. That call never adds to m_DicCountDown for an alive boss, so the
    /// dictionary is not changed while being enumerated. The hidden CountDown label is then skipped
    /// on later ticks.
    /// </summary>
    private void UpdateCountDownTime()
    {
        foreach (int nId in m_DicCountDown.Keys)
        {
            UILabel uiLbl = m_DicCountDown[nId];
            if (!uiLbl.gameObject.activeSelf)
                continue;
            long nTime = BossData.GetBossRespawnTime(nId);
            bool bAlive = nTime < ServerTimeHelper.CurServerTime;
            if (bAlive)
            {
                Tab_WorldBoss tdata = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
                if (tdata != null)
                {
                    ResetUnit(uiLbl.transform.parent, tdata);
                }
            }
            else UIManager.SetLabel(uiLbl, UITool.GetLeftTimeString(nTime));
        }
    }

    /// <summary>
    /// 选在当前等级的怪物
    /// </summary>
    private void SelectMonster()
    {
        // Picks the unit to open on. It scans active children and keeps the last one whose monster
        // level is at or below the player's, stopping at the first higher one. The scroll view is
        // moved to that unit's y position and it is selected as if clicked.
        ScrollView.ResetPosition();
        GameObject tmpObj = null;
        float yPos = 0f;
        int Level = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        Transform t = null;
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            t = UnitList.transform.GetChild(i);
            if (!t.gameObject.activeSelf)
                continue;
            int nId = -1;
            if (!int.TryParse(t.name, out nId))
                continue;
            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
            if (vData == null)
                continue;
            Tab_RoleBaseAttr vMonsterData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
            if (vMonsterData == null)
                continue;
            if (vMonsterData.Level <= Level)
            {
                tmpObj = t.gameObject;
                yPos = t.localPosition.y;
            }
            else break;
        }
        // With an empty list nothing is selected and CurSelectId keeps its previous value.
        if (UnitList.transform.childCount <= 0)
            return;
        // When no unit is at or below the player's level, the first child is used and the scroll
        // offset falls back to 0.
        if (tmpObj == null)
        {
            yPos = 0f;
            tmpObj = UnitList.transform.GetChild(0).gameObject;
        }
        UIManager.SetScrollViewOffset(ScrollView, -yPos, false);
        ScrollView.RestrictWithinBounds(true);

        OnBossUnitBtnClick(tmpObj);
    }

    /// <summary>
    /// Orders units by monster level, ascending, with equal levels comparing as 0. A name that is
    /// not a number or a missing table row makes the comparer return -1 whichever side it is on.
    /// </summary>
    private int OnCustomCompare(Transform a, Transform b)
    {
        int nIdA = -1;
        if (!int.TryParse(a.name, out nIdA))
            return -1;
        int nIdB = -1;
        if (!int.TryParse(b.name, out nIdB))
            return -1;
        Tab_WorldBoss tAData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nIdA);
        if (tAData == null)
            return -1;
        Tab_WorldBoss tBData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nIdB);
        if (tBData == null)
            return -1;
        Tab_RoleBaseAttr tAttrA = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tAData.Param);
        if (tAttrA == null)
            return -1;
        Tab_RoleBaseAttr tAttrB = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tBData.Param);
        if (tAttrB == null)
            return -1;
        if (tAttrA.Level < tAttrB.Level)
        {
            return -1;
        }
        else if (tAttrA.Level == tAttrB.Level)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    private void UpdateAnima()
    {
        // Nothing plays until AnimaTime has passed: two seconds after a selection, then every
        // eight seconds.
        if (AnimaTime >= Time.time)
            return;
        // The animation logic is fetched lazily because the model may still be loading; until it
        // exists, AnimaTime is not advanced, so the check repeats on every update.
        if (AnimaLogic == null)
        {
            if (FakeObj != null && FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic != null)
            {
                AnimaLogic = FakeObj.ObjAnim.AnimLogic;
            }
        }
        if (AnimaLogic != null)
        {
            Tab_WorldBoss tmpData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (tmpData != null)
            {
                Tab_SkillEx tSkillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(tmpData.ShowSkill);
                if (tSkillData != null)
                {
                    // Plays the start motion of the row's ShowSkill skill; if either table row is
                    // missing, the timer still moves on eight seconds.
                    AnimaLogic.Play(tSkillData.SatrtMotionId);
                }
            }
            AnimaTime = Time.time + 8f;
        }
    }

    /// <summary>
    /// Chooses the opening floor: among living bosses of the current class at or below the player's
    /// level, the floor of the highest-level one wins. For a level-120 player with living class-2
    /// bosses at level 80 (Class 201) and 110 (Class 203), floor 3 is chosen. With no candidate,
    /// floor 1.
    /// </summary>
    private int GetFitstFloor()
    {
        int nFloor = 1;
        int nLevel = 0;
        int nPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        List<Tab_WorldBoss> lstData = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < lstData.Count; i++)
        {
            int nClass = lstData[i].Class;

            if (nClass / 100 != CurClassId)
                continue;
            long nTime = BossData.GetBossRespawnTime(lstData[i].Id);
            bool bAlive = nTime < ServerTimeHelper.CurServerTime;
            if (!bAlive)
                continue;
            Tab_RoleBaseAttr t = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(lstData[i].Param);
            if (t == null)
                continue;
            if (t.Level > nPlayerLevel)
                continue;
            // Strict comparison, so for two candidates of equal level the earlier table row keeps
            // its floor.
            if (nLevel < t.Level)
            {
                nLevel = t.Level;
                nFloor = nClass % 100;
            }
        }
        return nFloor;
    }
    #endregion

    #region 变量
    /// <summary>
    /// 单位Deme
    /// </summary>
    private GameObject UnitPrefab = null;
    /// <summary>
    /// 单位列表
    /// </summary>
    private UIGrid UnitList = null;
    /// <summary>
    /// scrollView
    /// </summary>
    private UIScrollView ScrollView = null;
    /// <summary>
    /// 单位列表弹到中间位置
    /// </summary>
    private UICenterOnChild CenterOnChild = null;
    /// <summary>
    /// 楼层的列表
    /// </summary>
    private Transform FloorBtnList = null;
    /// <summary>
    /// 和平的楼层
    /// </summary>
    private Transform PeaceBtnList = null;

    /// <summary>
    /// BOSS面版
    /// </summary>
    private GameObject BossPanel = null;
    /// <summary>
    /// 怪物面板
    /// </summary>
    private GameObject MonsterPanel = null;
    /// <summary>
    /// 怪物信息名字
    /// </summary>
    private UILabel MonsterName = null;
    /// <summary>
    /// 怪物信息描述
    /// </summary>
    private UILabel MonsterDesc = null;
    /// <summary>
    /// 击杀列表注释
    /// </summary>
    private UILabel Notice = null;
    /// <summary>
    /// 掉落面板
    /// </summary>
    private GameObject DropPanel = null;
    /// <summary>
    /// 关注图片
    /// </summary>
    private GameObject AttentionSprite = null;
    /// <summary>
    /// Parent of AttentionSprite; hidden entirely for class 6 in InitDropPanel.
    /// </summary>
    private GameObject AttentionGo = null;
    /// <summary>
    /// 等级不足提示
    /// </summary>
    private GameObject LevelTip = null;
    /// <summary>
    /// 剩余次数
    /// </summary>
    private UILabel BossTire = null;
    /// <summary>
    ///模型
    /// </summary>
    public UITexture FakeObjTexture = null;
    /// <summary>
    /// 击杀信息版
    /// </summary>
    private GameObject KillInfoPanel = null;
    /// <summary>
    /// 击杀列表
    /// </summary>
    private UILabel[] KillList = null;
    /// <summary>
    /// VIP要求
    /// </summary>
    private UILabel VipSp = null;
    /// <summary>
    /// 消费钻石
    /// </summary>
    private UILabel VIPDesc = null;
    /// <summary>
    /// 当前类型
    /// </summary>
    private int CurClassId = -1;
    /// <summary>
    /// 当前所在楼层
    /// </summary>
    private int CurFloorId = -1;
    /// <summary>
    /// 当前选中 第一层的 Boss| 后面为怪物
    /// </summary>
    private int CurSelectId = -1;
    /// <summary>
    /// 动作的更新时间点
    /// </summary>
    private float AnimaTime = 0f;
    /// <summary>
    /// 动画
    /// </summary>
    private AnimationLogic AnimaLogic = null;

    /// <summary>
    /// Cleared by the first OnBossUnitBtnClick, so only the automatic first selection is silent.
    /// </summary>
    private bool IsFirst = true;

    /// <summary>
    /// Boss id to the CountDown label on its list child. Filled by ResetUnit for dead class-2
    /// units, cleared by InitUnitList and read by UpdateCountDownTime.
    /// </summary>
    private Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();
    #endregion
}
