/*
 * Drives a world-boss selection panel with two modes, a challenge list and a person list, each
 * split into floors. Floor buttons set the mode, class and floor, then rebuild the boss list from
 * the Tab_WorldBoss table and auto-select a boss. Selecting a boss sets CurSelectId, which the
 * right panel uses to show the model, drops, attention flag and remaining count. Event handlers
 * registered in OnEnable redraw single rows when a boss's state or attention changes. Update ticks
 * respawn countdowns and replays the boss's show skill on the preview model.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using Shark;
using Games.GlobeDefine;
using Games.FakeObject;
using Games.Item;

internal class MoXiangYaPanelUILogic : ComponentBase
{
    #region  UI组件
    /// <summary>
    /// Template cloned by InitUnitList when the grid has fewer children than matching bosses.
    /// </summary>
    private GameObject UnitPrefab = null;
    /// <summary>
    /// Grid holding one row per boss; each row's GameObject name is the boss Id, which click, sort
    /// and event handlers parse back with int.TryParse.
    /// </summary>
    private UIGrid UnitList = null;
    private UIScrollView ScrollView = null;
    private UICenterOnChild CenterOnChild = null;
    /// <summary>
    /// Children are named by floor number ("1", "2"), each with an UnSelect child that carries the
    /// click listener.
    /// </summary>
    Transform ChallengeFloorBtnList = null;
    Transform PersonFloorBtnList = null;

    /// <summary>
    /// Shows the remaining entry count for the current mode, filled by InitCountlabel.
    /// </summary>
    UILabel CountLabel = null;
    UILabel Notice = null;

    GameObject DropPanel = null;

    GameObject SubPanel1 = null;
    GameObject SubPanel2 = null;

    private UIScrollView m_AwardItemSV; //掉落物品列表
    private UIGrid m_AwardItemGrid;
    private GameObject m_AwardItem;
    private GameObject m_SureAwardItem;

    Transform SureItemList = null;
    /// <summary>
    /// Allocated in Awake but never filled or read in this class.
    /// </summary>
    UIButton[] BtnList;
    GameObject AttentionSprite = null;
    GameObject AttentionFlag = null;

    public UITexture FakeObjTexture = null;
    GameObject KillInfoPanel = null;
    /// <summary>
    /// Five ranking slots filled by InitKillInfoPanel; entries beyond five kill records are not
    /// shown.
    /// </summary>
    UILabel[] KillList = null;
    UIButton KillInfoBtn = null;

    GameObject m_BossGBRedPoint = null;

    #endregion

    #region  数值枚举
    /// <summary>
    /// The underlying values match the CurClassId assigned with each mode, 4 for challenge and 100
    /// for person, and both are set together when a floor button is clicked.
    /// </summary>
    enum CurType
    {
        MoXiangYa_Challenge = 4,
        MoXiangYa_Person = 100,
    }

    /// <summary>
    /// Compared against Tab_WorldBoss.Class / 100 when building the list, so it selects the
    /// hundreds part of the class number.
    /// </summary>
    int CurClassId = -1;
    /// <summary>
    /// Compared against Tab_WorldBoss.Class % 100; also passed to UITool.GetFloorName for each
    /// row's floor label.
    /// </summary>
    int CurFloorId = -1;
    /// <summary>
    /// Tab_WorldBoss Id of the selected boss; every right-panel method and the goto and attention
    /// requests read it.
    /// </summary>
    int CurSelectId = -1;
    CurType CurTypeId = CurType.MoXiangYa_Challenge;

    //魔将摇数值预览用
    List<int> m_StrId = new List<int>();
    /// <summary>
    /// Kept parallel to m_StrId: InitBossInfoPanel refills it with five values in the same order,
    /// so both lists pass five entries to ShowBossAttrTips.
    /// </summary>
    List<long> m_AttrNum = new List<long>();
    Vector3 m_AttrTipPos = new Vector3(-58, 16, 0);
    /// <summary>
    /// Maps boss Id to the countdown label of a dead boss's row; ResetUnit adds entries,
    /// InitUnitList clears them, UpdateCountDownTime refreshes them.
    /// </summary>
    Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();
    #endregion
    
    #region 公用接口

    /// <summary>
    /// Read through on every access, so it always reflects the player data pool's current
    /// WorldBossData.
    /// </summary>
    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    /// <summary>
    /// Order matters here. InitAttribute assigns UnitList and the other widgets before anything
    /// uses them. It may also select a floor button, based on BOSSGaoBaoID, and that overrides the
    /// default challenge floor 1 set just before it.
    /// </summary>
    public override void Awake()
    {
        BtnList = new UIButton[4];
        // Five string ids, one for each value InitBossInfoPanel adds to m_AttrNum, in the same
        // order.
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(31);
        m_StrId.Add(5);
        m_StrId.Add(6);
        CurClassId = 4;
        CurFloorId = 1;
        CurTypeId = CurType.MoXiangYa_Challenge;
        CurSelectId = 1;

        InitAttribute();

        //排序相关
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = (a, b) => { return OnCustomCompare(a, b); };

        InitUnitList();

        SetBossGBRedPointState();

        // Called here after the list is built, so InitRightPanel and SelectMonster have rows and a
        // CurSelectId to work with.
        OnEnable(); 
        Start();
        // The update timer is what drives Update, and with it UpdateCountDownTime and UpdateAnima.
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttribute()
    {
        AttributeList uiRef = GetAttrList();

        // Every widget comes by index from the attribute list, so the list's order in the prefab
        // must match these indices.
        UnitList = uiRef.m_lstGameObj[0].GetComponent<UIGrid>();
        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        // Centering is switched off; SelectMonster positions the scroll view itself.
        CenterOnChild.enabled = false;
        ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitPrefab = uiRef.m_lstGameObj[1];

        ChallengeFloorBtnList = uiRef.m_lstGameObj[2].transform;
        m_AwardItemGrid = uiRef.m_lstGameObj[3].GetComponent<UIGrid>();
        AttentionSprite = uiRef.m_lstGameObj[4];

        KillInfoPanel = uiRef.m_lstGameObj[5];
        DropPanel = uiRef.m_lstGameObj[6];
        PersonFloorBtnList = uiRef.m_lstGameObj[7].transform;
        AttentionFlag = uiRef.m_lstGameObj[8];
        SubPanel1 = uiRef.m_lstGameObj[9];
        SubPanel2 = uiRef.m_lstGameObj[10];
        SureItemList = uiRef.m_lstGameObj[11].transform;

        m_AwardItemSV = uiRef.m_lstGameObj[13].GetComponent<UIScrollView>();
        m_AwardItem = uiRef.m_lstGameObj[14];
        m_SureAwardItem = uiRef.m_lstGameObj[15];
        m_BossGBRedPoint = uiRef.m_lstGameObj[16];

        CountLabel = uiRef.m_lstLabel[0];
        Notice = uiRef.m_lstLabel[1];

        KillList = new UILabel[5];
        KillList[0] = uiRef.m_lstLabel[2];
        KillList[1] = uiRef.m_lstLabel[3];
        KillList[2] = uiRef.m_lstLabel[4];
        KillList[3] = uiRef.m_lstLabel[5];
        KillList[4] = uiRef.m_lstLabel[6];
        KillInfoBtn = uiRef.m_lstUIButton[3];

        EventDelegate.Add(uiRef.m_lstUIButton[1].onClick, OnBossInfoBtnClick);
        EventDelegate.Add(KillInfoBtn.onClick, OnKillInfoPanelBtnClick);
        EventDelegate.Add(uiRef.m_lstUIButton[4].onClick, OnCloseKillInfoBtnClick);
        EventDelegate.Add(uiRef.m_lstUIButton[5].onClick, OnGotoBtnClick);
        EventDelegate.Add(uiRef.m_lstUIButton[6].onClick, OnAttentionBtnClick);
        EventDelegate.Add(uiRef.m_lstUIButton[8].onClick, GoToBossGBBtnOnClick);
        // The Boss GB shortcut button is shown only when function-open bit 1006 is set.
        uiRef.m_lstUIButton[8].gameObject.SetActive(BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 1006));

        Transform trans = ChallengeFloorBtnList.Find("1/UnSelect");
        // The listener sits on the UnSelect child, and the handlers step up to its parent to read
        // the floor number from the name.
        UIEventListener.Get(trans.gameObject).onClick = OnChallengeFloorBtnClick;
        // BOSSGaoBaoID picks the initial mode: 0 opens challenge floor 1 and 1 opens person floor
        // 1; any other value keeps the defaults from Awake.
        if (GameManager.gameManager.PlayerDataPool.BOSSGaoBaoID == 0)
        {
            OnChallengeFloorBtnClick(trans.gameObject);
        }
        trans = ChallengeFloorBtnList.Find("2/UnSelect");
        UIEventListener.Get(trans.gameObject).onClick = OnChallengeFloorBtnClick;

        trans = PersonFloorBtnList.Find("1/UnSelect");
        UIEventListener.Get(trans.gameObject).onClick = OnPersonFloorBtnClick;
        if (GameManager.gameManager.PlayerDataPool.BOSSGaoBaoID == 1)
        {
            OnPersonFloorBtnClick(trans.gameObject);
        }
        trans = PersonFloorBtnList.Find("2/UnSelect");
        UIEventListener.Get(trans.gameObject).onClick = OnPersonFloorBtnClick;
    }

    void Start()
    {
        SelectMonster();
    }

    public override void OnEnable()
    {
        // Plays the same entrance animation on both sub-panels each time the panel is enabled.
        UIAnimationUtil.Animation_7(SubPanel1, 124, 0.2f);
        UIAnimationUtil.Animation_7(SubPanel2, 136 - 96, 0.15f);

        // The preview model exists only after InitModel has run, so on the first enable this check
        // is false.
        if (FakeObj != null) FakeObj.ShowFakeObj();

        InitRightPanel();

        // Each registration here is paired with an unregister in OnDisable, so the handlers stop
        // firing while the panel is hidden.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
        CEventManager.Instance.RegisterEvent(EEventType.Event_BossGaoBaoUpdate, SetBossGBRedPointState);

        UIManager.AddCacheUIInfo(5);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BossGaoBaoUpdate, SetBossGBRedPointState);
    }

    public override void OnDestroy()
    {
        // Hides the preview model when the panel is destroyed; HideFakeObj is given true here.
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }

    public override void Update()
    {
        UpdateCountDownTime();
        UpdateAnima();
    }

    #endregion

    #region  按钮事件

    /// <summary>
    /// Row click handler, also called directly by SelectMonster; the row's name must parse to a
    /// non-negative Id that exists in Tab_WorldBoss, otherwise nothing changes.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        int bossId = -1;
        if (!int.TryParse(go.name, out bossId)) return;
        if (bossId < 0) return;
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
        if (vData == null) return;

        // IsFirst mutes the click sound for the first selection, which comes from the automatic
        // SelectMonster call and not from the player.
        if (!IsFirst) GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        IsFirst = false;

        // Every row is redrawn unselected first, so only the clicked row ends up selected.
        ClearAllButton();
        // Only challenge bosses can be dead; person bosses are always drawn alive.
        bool bDie = CurTypeId == CurType.MoXiangYa_Challenge ? BossData.IsBossDie(bossId) : false;
        SetButtonSelect(go.transform, true, bDie);

        CurSelectId = bossId;
        InitRightPanel();

        // Delays UpdateAnima's first play of the boss skill by 2 seconds after the click.
        AnimaTime = Time.time + 2; //主角动画播放完后再播放
    }

    /// <summary>
    /// Receives the UnSelect child, so go is reassigned to its parent, whose name is the floor
    /// number.
    /// </summary>
    public void OnChallengeFloorBtnClick(GameObject go)
    {
        // The kill ranking and attention controls apply only to challenge bosses, so they are
        // shown here and hidden in OnPersonFloorBtnClick.
        KillInfoBtn.gameObject.SetActive(true);
        AttentionFlag.SetActive(true);
        go = go.transform.parent.gameObject;

        int floorId = -1;
        if (!int.TryParse(go.name, out floorId)) return;
        if (floorId < 0) return;

        ClearAllFloorBtn();
        SetFloorBtnSelect(go.transform, true);

        CurTypeId = CurType.MoXiangYa_Challenge;
        CurClassId = 4;
        CurFloorId = floorId;

        // The order matters: rows are rebuilt for the new class and floor, then SelectMonster
        // picks a row from them, then the count label switches to this mode.
        InitUnitList();
        SelectMonster();
        InitCountlabel();
    }

    /// <summary>
    /// Mirrors OnChallengeFloorBtnClick for person bosses, with class 100 and no kill-info or
    /// attention controls.
    /// </summary>
    public void OnPersonFloorBtnClick(GameObject child)
    {
        KillInfoBtn.gameObject.SetActive(false);
        AttentionFlag.SetActive(false);
        GameObject go = child.transform.parent.gameObject;
        if (go == null) return;

        int floorId = -1;
        if (!int.TryParse(go.name, out floorId)) return;

        CurTypeId = CurType.MoXiangYa_Person;
        CurFloorId = floorId;
        CurClassId = 100;
        ClearAllFloorBtn();
        SetFloorBtnSelect(go.transform, true);

        InitUnitList();
        SelectMonster();
        InitCountlabel();
    }

    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        InitBossInfoPanel();
    }

    public void OnKillInfoPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        InitKillInfoPanel();
    }

    public void OnCloseKillInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        // CommonCloseUI gets CloseKillInfoPanel as its callback, and the panel is also deactivated
        // right away.
        UIAnimationUtil.CommonCloseUI(KillInfoPanel, CloseKillInfoPanel);
        KillInfoPanel.SetActive(false);
    }

    private void CloseKillInfoPanel()
    {
        KillInfoPanel.SetActive(false);
    }

    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // Sends only the selected boss Id; nothing else in the panel changes here.
        BossData.RequestGotoWorldBoss(CurSelectId);
        
    }

    void EnterAutoCombar(params object[] param)
    {
        (ObjManager.Instance.MainPlayer as Games.LogicObj.Obj_MainPlayer).EnterAutoCombat();
    }

    /// <summary>
    /// Toggles attention: Add is true when the boss is not yet attended and false when it is. The
    /// row and the message box are updated later by UpdateWorldBossAttention when
    /// Event_UpdateBossAttention arrives.
    /// </summary>
    public void OnAttentionBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        bool bAdd = !BossData.IsAttentioned(CurSelectId);
        CG_AttentionWorldBoss_Ask msg = new CG_AttentionWorldBoss_Ask();
        msg.BossId = CurSelectId;
        msg.Add = bAdd;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void GoToBossGBBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        UIManager.ShowUI(UIInfo.BossGBMainPanel, null);
    }
    #endregion

    #region  界面效果

    /// <summary>
    /// Rebuilds the rows for the current class and floor and the player's level. For example, with
    /// CurClassId 4 and CurFloorId 2, an entry with Class 402 is kept (402 / 100 = 4, 402 % 100 =
    /// 2), while Class 401 and Class 1002 are skipped. Existing children are reused in order before
    /// new ones are cloned.
    /// </summary>
    void InitUnitList()
    {
        // ResetUnit repopulates the countdown map for the rows it draws as dead, so the entries
        // for the previous floor are dropped first.
        m_DicCountDown.Clear();
        int nUnitcount = 0;
        int nLvel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        List<Tab_WorldBoss> vList = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int mi = 0; mi < vList.Count; mi++)
        {
            int bossId = vList[mi].Class;
            if (bossId / 100 != CurClassId)
            {
                continue;
            }

            if (bossId % 100 != CurFloorId)
            {
                continue;
            }

            // Entries whose LevelLimit is above the player's level are left out of the list
            // entirely.
            if (nLvel < vList[mi].LevelLimit)
            {
                continue;
            }

            GameObject go = null;
            if (nUnitcount < UnitList.transform.childCount)
            {
                go = UnitList.transform.GetChild(nUnitcount).gameObject;
                go.SetActive(true);
            }

            if (go == null)
            {
                go = Instantiate(UnitPrefab);
                go.transform.parent = UnitList.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = Vector3.one;
            }

            UIEventListener.Get(go).onClick = OnBossUnitBtnClick;

            // The row is named by the table Id, not by Class; every later lookup parses this name.
            go.name = vList[mi].Id.ToString();
            ResetUnit(go.transform, vList[mi]);
            nUnitcount++;
        }

        //隐藏多的
        for (int i = nUnitcount; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            trans.gameObject.SetActive(false);
            trans.name = "-1";
        }

        UnitList.Reposition();
    }

    /// <summary>
    /// Redraws one row from its table entry. It is called when the list is built, when state or
    /// attention events arrive, and when a countdown reaches zero. Only challenge bosses use the
    /// respawn time: a boss counts as alive once that time is earlier than the current server time.
    /// </summary>
    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null) return;

        int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        Tab_RoleBaseAttr vRoleBaseAttrData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (vRoleBaseAttrData == null) return;

        bool bAlive = false;
        long CoolTime = -1;
        if (CurTypeId == CurType.MoXiangYa_Challenge)
        {
            CoolTime = BossData.GetBossRespawnTime(vData.Id);
            bAlive = CoolTime < ServerTimeHelper.CurServerTime;
            // Keeps the selection state while the row is redrawn, so a refresh from an event does
            // not unselect the current boss.
            SetButtonSelect(trans, CurSelectId == vData.Id, !bAlive); //选中状态需要特殊处理
        }
        else
        {
            bAlive = true;//真人boss都可以打
            SetButtonSelect(trans, CurSelectId == vData.Id, false); //选中状态需要特殊处理
        }

        //Alive
        UILabel label = null;
        Transform continer = trans.Find("Alive");
        if (continer != null)
        {
            continer.gameObject.SetActive(bAlive);

            if (bAlive)
            {
                Transform name = continer.Find("Name");
                if (name != null)
                {
                    label = name.GetComponent<UILabel>();
                    // Builds the name label as the role name, then "Lv.", then the level; for
                    // example a level 80 role gives its name followed by "Lv.80". The builder is
                    // returned to MyStrBuilder after use.
                    StringBuilder builder = MyStrBuilder.Get();
                    builder.Append(vRoleBaseAttrData.Name);
                    builder.Append("Lv.");
                    builder.Append(vRoleBaseAttrData.Level);
                    string str = builder.ToString();
                    MyStrBuilder.Recycle(builder);
                    UIManager.SetLabel(label, str);
                }
            }
        }

        //Die
        continer = trans.Find("Die");
        if (continer != null)
        {
            continer.gameObject.SetActive(!bAlive);

            if (!bAlive)
            {
                Transform name = continer.Find("Name");
                if (name != null)
                {
                    label = name.GetComponent<UILabel>();
                    StringBuilder builder = MyStrBuilder.Get();
                    builder.Append(vRoleBaseAttrData.Name);
                    builder.Append("Lv.");
                    builder.Append(vRoleBaseAttrData.Level);
                    string str = builder.ToString();
                    MyStrBuilder.Recycle(builder);
                    UIManager.SetLabel(label, str);
                }
            }
        }

        //ScenePoint
        continer = trans.Find("ScenePoint");
        if (continer != null)
        {
            // The scene-point label appears only when ScenePoint is positive.
            continer.gameObject.SetActive(vRoleBaseAttrData.ScenePoint > 0);
            if (vRoleBaseAttrData.ScenePoint > 0)
            {
                UIManager.SetLabel(continer.GetComponent<UILabel>(), vRoleBaseAttrData.ScenePoint.ToString());
            }
        }

        //Floor
        continer = trans.Find("Floor");
        if (continer != null)
        {
            label = continer.GetComponent<UILabel>();
            UIManager.SetLabel(label, UITool.GetFloorName(CurFloorId));
        }

        //Attention
        continer = trans.Find("Attention");
        if (continer != null)
        {
            bool bAttention = CurTypeId == CurType.MoXiangYa_Challenge ? BossData.IsAttentioned(vData.Id) : false;
            continer.gameObject.SetActive(bAttention);
        }

        //CountDown
        continer = trans.Find("CountDown");
        if (continer != null)
        {
            continer.gameObject.SetActive(!bAlive);
            if (!bAlive)
            {
                label = continer.GetComponent<UILabel>();
                if (label != null)
                {
                    UIManager.SetLabel(label, UITool.GetLeftTimeString(CoolTime));
                }

                // Registers the label once per boss, so UpdateCountDownTime can tick it without
                // rebuilding the row.
                if (!m_DicCountDown.ContainsKey(vData.Id))
                    m_DicCountDown.Add(vData.Id, label);
            }
        }

        //Icon
        continer = trans.Find("Icon");
        if (continer != null)
        {
            GrayUISprite sprite = continer.GetComponent<GrayUISprite>();
            UIManager.SetSprite(sprite, vData.Icon);

            // The icon is grayed while the boss is dead and restored once it is alive.
            if (bAlive) sprite.ClearGray();
            else sprite.SetGray();
        }

        //Desc
        continer = trans.Find("Desc");
        // Desc, Danger and NoDrap are always hidden in this panel.
        if (continer != null)
        {
            continer.gameObject.SetActive(false);
        }

        //Danger
        continer = trans.Find("Danger");
        if (continer != null)
        {
            continer.gameObject.SetActive(false);
        }

        //NoDrap
        continer = trans.Find("NoDrap");
        if (continer != null)
        {
            continer.gameObject.SetActive(false);
        }

        continer = trans.Find("Type");
        if (continer != null)
        {
            // Type and Type2 show for AwardType 1 and 0; with any other value both stay hidden.
            continer.gameObject.SetActive(vData.AwardType == 1);
        }

        continer = trans.Find("Type2");
        if (continer != null)
        {
            continer.gameObject.SetActive(vData.AwardType == 0);
        }
    }

    /// <summary>
    /// Draws one row's selection look. The selected row's button is disabled so it can't be clicked
    /// again. Among Select, UnSelect and DieButton, selection wins over death: a selected dead boss
    /// shows only Select.
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        //Button
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = !bSelect;
        }

        //Bg
        Transform bg = trans.Find("Bg");
        if (bg != null)
        {
            Transform temp = bg.Find("Select");
            if (temp != null) temp.gameObject.SetActive(bSelect);

            temp = bg.Find("UnSelect");
            if (temp != null) temp.gameObject.SetActive(!bSelect && !bDie);

            temp = bg.Find("DieButton");
            if (temp != null) temp.gameObject.SetActive(!bSelect && bDie);
        }

        //ButtonSelect
        Transform select = trans.Find("ButtonSelect");
        if (select != null)
        {
            select.gameObject.SetActive(bSelect);
        }

        //Icon
        Transform icon = trans.Find("Icon");
        if (icon != null)
        {
            UISprite sprite = icon.GetComponent<UISprite>();
            if (sprite != null)
            {
                Color color = sprite.color;
                // Unselected icons are drawn at 0.7 alpha and the selected one at full alpha.
                color.a = bSelect ? 1 : 0.7f;
                sprite.color = color;
            }
        }
    }

    /// <summary>
    /// Redraws only the row whose parsed name equals nBossId. It also refreshes the kill ranking if
    /// that panel is open, because the ranking for CurSelectId may have changed.
    /// </summary>
    void UpdateWorldBossState(int nBossId)//世界BOSS状态发生变化
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform unit = UnitList.transform.GetChild(i);

            int bossId = -1;
            if (!int.TryParse(unit.name, out bossId)) continue;
            if (bossId != nBossId) continue;

            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
            if (vData == null) continue;

            ResetUnit(unit, vData);
        }

        if (KillInfoPanel.activeSelf)
        {
            InitKillInfoPanel();
        }
    }

    void UpdateWorldBossAttention(int nBossId, bool bAdd)//世界BOSS关注  更新
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform unit = UnitList.transform.GetChild(i);

            int bossId = -1;
            if (!int.TryParse(unit.name, out bossId)) continue;
            if (bossId != nBossId) continue;

            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
            if (vData == null) continue;

            ResetUnit(unit, vData);
        }

        // The right panel's attention sprite follows the selected boss, so it is redrawn only when
        // the event concerns that boss.
        if (nBossId == CurSelectId)
        {
            InitRightPanel();
        }

        // An added attention gets an OK box and a removed one gets a short tip.
        if (bAdd)
        {
            string str = StrDictionary.GetClientDictionaryString(11158);
            MessageBoxLogic.OpenOKBox(str);
        }
        else
        {
            MessageTipManager.ShowTips(11169);
        }
    }

    /// <summary>
    /// Works for both floor button lists because each floor child holds Select and UnSelect
    /// children.
    /// </summary>
    void SetFloorBtnSelect(Transform trans, bool bSelect)
    {
        Transform temp = trans.Find("Select");
        if (temp != null) temp.gameObject.SetActive(bSelect);

        temp = trans.Find("UnSelect");
        if (temp != null) temp.gameObject.SetActive(!bSelect);
    }

    /// <summary>
    /// Clears both lists, so switching mode also unselects the previous mode's floor button.
    /// </summary>
    void ClearAllFloorBtn()
    {
        for (int i = 0; i < ChallengeFloorBtnList.childCount; i++)
        {
            SetFloorBtnSelect(ChallengeFloorBtnList.GetChild(i), false);
        }

        for (int i = 0; i < PersonFloorBtnList.childCount; i++)
        {
            SetFloorBtnSelect(PersonFloorBtnList.GetChild(i), false);
        }
    }

    /// <summary>
    /// Refreshes everything on the right that depends on CurSelectId and CurTypeId.
    /// </summary>
    void InitRightPanel()
    {
        InitModel();
        InitDropPanel();
        InitCountlabel();
    }

    /// <summary>
    /// Creates the preview object on first use, then rebuilds it only when the selected boss uses a
    /// different FakeObjID. Clearing AnimaLogic makes UpdateAnima fetch the animation logic from
    /// the new model.
    /// </summary>
    void InitModel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null) return;

        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }

        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != vData.FakeObjID)
        {
            AnimaLogic = null;
            FakeObj.initFakeObject(vData.FakeObjID,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer,
                -1, -1, -1, -1, -1, -1, -1,
                EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS,
                RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }

    /// <summary>
    /// Shows the remaining entries as the maximum minus the used count; for example a max of 5 with
    /// 2 used shows 3. Each mode reads its own mission counter and maximum and uses its own string
    /// id.
    /// </summary>
    void InitCountlabel()
    {
        int maxCount = 0;
        int count = 0;
        if (CurTypeId == CurType.MoXiangYa_Challenge)
        {
            count = BossData.GetCount(EMissionDataId.EMDID_MOXIANGYAID);
            maxCount = BossData.GetMXYCallengeMaxCount();
            UIManager.SetLabel(CountLabel, StrDictionary.GetClientDictionaryString(46008, maxCount - count));
        }
        else
        {
            count = BossData.GetCount(EMissionDataId.EMDID_MOXIANGYA_PERSON_ID);
            maxCount = BossData.GetMXYPersonMaxCount();
            UIManager.SetLabel(CountLabel, StrDictionary.GetClientDictionaryString(46011, maxCount - count));
        }
    
    }

    /// <summary>
    /// Fills two item lists for the selected boss. Negative item ids are skipped without using up a
    /// slot, so for ShowItemIDList {101, -1, 102} slots 0 and 1 hold items 101 and 102. The filled
    /// count is then passed to UITool.SetChildActiveFalse.
    /// </summary>
    void InitDropPanel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null) return;

        Tab_RoleBaseAttr vRoleBaseAttrData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (vRoleBaseAttrData == null) return;
        int trueitemCount = 0;
        for (int i = 0; i < vData.ShowItemIDList.Count; i++)
        {
            int itemId = vData.ShowItemIDList[i];
            if (itemId < 0)
            {
                continue;
            }
            GameObject ItemPrefab = UITool.GetOrCreateGo(trueitemCount, m_AwardItemGrid.transform, m_AwardItem);
            CItem tempItem = new CItem();
            tempItem.CleanUp();
            tempItem.ItemId = itemId;
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(ItemPrefab);
            itemCtrl.ChangeItem(tempItem, Utils.GetBitNumOfItemShowTypeList((int)EItemShowTypeBit.EISTB1_ShowDrop));
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

            trueitemCount++;
        }

        UITool.SetChildActiveFalse(trueitemCount, m_AwardItemGrid.transform);

        m_AwardItemGrid.Reposition();
        // Repositions the grid first, then resets the scroll view to the new content.
        m_AwardItemSV.ResetPosition();

        int importantItemCount = 0;
        for (int i = 0; i < vData.SureDropItemIDList.Count; i++)
        {
            int itemId = vData.SureDropItemIDList[i];
            if (itemId < 0)
            {
                continue;
            }
            GameObject go = UITool.GetOrCreateGo(importantItemCount, SureItemList.transform, m_SureAwardItem);

            // Sure-drop slots keep their item control on the first child of the cloned slot and
            // not on the slot itself.
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(go.transform.GetChild(0).gameObject);
            if (ctrl != null)
            {
                CItem sureItem = new CItem();
                sureItem.ItemId = vData.SureDropItemIDList[i];
                ctrl.ChangeItem(sureItem, Utils.GetBitNumOfItemShowTypeList((int)EItemShowTypeBit.EISTB1_ShowDrop));
                ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();

                importantItemCount++;
            }
        }

        UITool.SetChildActiveFalse(importantItemCount, SureItemList.transform);

        // The sure-drop sub-panel is hidden when the boss has no valid sure-drop ids.
        if (importantItemCount == 0)
            SubPanel1.SetActive(false);
        else
        {
            SubPanel1.SetActive(true);
        }

        bool bAttention = CurTypeId == CurType.MoXiangYa_Challenge ? BossData.IsAttentioned(CurSelectId) : false;
        AttentionSprite.SetActive(bAttention);
    }

    /// <summary>
    /// Sends the five stats with the five label ids from Awake and a fixed title to the shared tips
    /// window, at the fixed m_AttrTipPos.
    /// </summary>
    void InitBossInfoPanel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null) return;
      
        m_AttrNum.Clear();
        m_AttrNum.Add(vData.MaxHP);
        m_AttrNum.Add(vData.PAttack);
        m_AttrNum.Add(vData.PMDefense);
        m_AttrNum.Add(vData.Hit);
        m_AttrNum.Add(vData.Dodge);
        string strTitle = StrDictionary.GetClientDictionaryString(2050000);
        Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, strTitle);
    }

    void InitKillInfoPanel()
    {
        // The panel is shown before the data check, so a null result leaves it open with its
        // previous contents.
        KillInfoPanel.gameObject.SetActive(true);
        List<SMDBossKillInfo> killData = BossData.GetBossKillInfo(CurSelectId);
        if (killData == null) return;
        if (killData.Count > 0)
        {
            Notice.gameObject.SetActive(false);
        }
        else
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }

        //Top1~5
        int count = killData.Count - 1;
        for (int i = 0; i < KillList.Length; i++)
        {
            if (count < 0)
            {
                KillList[i].gameObject.SetActive(false);
            }
            else
            {
                KillList[i].gameObject.SetActive(true);
                UIManager.SetLabel(KillList[i], ChatTool.SetTextColor("[EADC96FF]", StrDictionary.GetClientDictionaryString(11157, killData[count].KillerName)));

                Transform temp = KillList[i].transform.Find("Time");
                if (temp != null)
                {
                    UILabel label = temp.GetComponent<UILabel>();
                    UIManager.SetLabel(label, UITool.GetWorldBossKillTime(killData[count].KillTime));
                }
            }
            count--;
        }
    }

    /// <summary>
    /// Redraws every row unselected. For challenge rows the name is parsed with int.Parse to look
    /// up the death state, so the hidden "-1" rows are passed to IsBossDie as well.
    /// </summary>
    void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            bool bDie = CurTypeId == CurType.MoXiangYa_Challenge ? BossData.IsBossDie(int.Parse(trans.name)) : false;
            SetButtonSelect(trans, false, bDie);
        }
    }

    //更新冷却时间
    void UpdateCountDownTime()
    {
        // Only registered labels still active are updated. Once a boss's respawn time has passed,
        // its whole row is redrawn through the label's parent, and that redraw hides the
        // countdown, so later ticks skip it.
        foreach (var id in m_DicCountDown.Keys)
        {
            var label = m_DicCountDown[id];
            if (!label.gameObject.activeSelf) continue;
            long CoolTime = BossData.GetBossRespawnTime(id);
            bool bAlive = CoolTime < ServerTimeHelper.CurServerTime;
            if (bAlive)//复活了
            {
                Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
                if (vData != null)
                {
                    ResetUnit(label.transform.parent, vData);
                }
            }
            else
                UIManager.SetLabel(label, UITool.GetLeftTimeString(CoolTime));
        }
    }

    //默认选中
    void SelectMonster()
    {
        ScrollView.ResetPosition();

        GameObject go = null;
        float posy = 0;//0到首，-高度容器的高度除以3
        int selfLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        Transform trans = null;
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            trans = UnitList.transform.GetChild(i);
            if (!trans.gameObject.activeSelf) continue;

            int bossId = -1;
            if (!int.TryParse(trans.name, out bossId)) continue;

            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
            if (vData == null) continue;

            Tab_RoleBaseAttr vRoleBaseAttrData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
            if (vRoleBaseAttrData == null) return;

            if (vRoleBaseAttrData.Level <= selfLevel)
            {
                go = trans.gameObject;
                posy = trans.localPosition.y;
            }
            else
            {
                break;
            }
        }

        // If even the first boss is above the player's level, the first child is used and the
        // scroll goes back to the top.
        if (go == null)
        {
            posy = 0;
            go = UnitList.transform.GetChild(0).gameObject;
        }

        UIManager.SetScrollViewOffset(ScrollView, -posy);
        ScrollView.RestrictWithinBounds(true);

        OnBossUnitBtnClick(go);
    }

    /// <summary>
    /// Sort key for the grid: the role level from Tab_RoleBaseAttr, ascending. Names that don't
    /// parse, and missing table rows, return -1.
    /// </summary>
    int OnCustomCompare(Transform a, Transform b)
    {
        int idA = -1;
        if (!int.TryParse(a.name, out idA)) return -1;
        int idB = -1;
        if (!int.TryParse(b.name, out idB)) return -1;

        Tab_WorldBoss dataA = DataInstance<Tab_WorldBoss>.Instance.GetDataById(idA);
        if (dataA == null) return -1;
        Tab_WorldBoss dataB = DataInstance<Tab_WorldBoss>.Instance.GetDataById(idB);
        if (dataB == null) return -1;

        Tab_RoleBaseAttr vRoleBaseAttrDataA = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(dataA.Param);
        if (vRoleBaseAttrDataA == null) return -1;
        Tab_RoleBaseAttr vRoleBaseAttrDataB = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(dataB.Param);
        if (vRoleBaseAttrDataB == null) return -1;

        if (vRoleBaseAttrDataA.Level < vRoleBaseAttrDataB.Level) return -1;
        else if (vRoleBaseAttrDataA.Level == vRoleBaseAttrDataB.Level) return 0;
        else return 1;
    }

    /// <summary>
    /// Plays the selected boss's ShowSkill start motion once AnimaTime has passed, then sets the
    /// next play 8 seconds later. The animation logic is fetched lazily, because the model may
    /// still be loading when the boss is selected.
    /// </summary>
    void UpdateAnima()
    {
        if (AnimaTime < Time.time)
        {
            if (AnimaLogic == null)
            {
                if (FakeObj != null && FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic != null)
                {
                    AnimaLogic = FakeObj.ObjAnim.AnimLogic;
                }
            }

            if (AnimaLogic != null)
            {
                Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
                if (vData != null)
                {
                    Tab_SkillEx sEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(vData.ShowSkill);
                    if (sEx != null)
                    {
                        AnimaLogic.Play(sEx.SatrtMotionId);
                    }
                }
                AnimaTime = Time.time + 8;
            }
        }
    }

    /// <summary>
    /// Called once from Awake and again on each Event_BossGaoBaoUpdate while the panel is enabled.
    /// </summary>
    void SetBossGBRedPointState()
    {
        m_BossGBRedPoint.gameObject.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckBossGBRedPoint());
    }

    float AnimaTime = 0f;
    Games.Animation_Modle.AnimationLogic AnimaLogic = null;
    FakeObject FakeObj = null;
    /// <summary>
    /// Set false after the first call to OnBossUnitBtnClick, so only that first selection plays no
    /// sound.
    /// </summary>
    bool IsFirst = true;
    #endregion
}
