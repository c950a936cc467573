/*
 * Shows a world-boss browser: a left list of bosses the player qualifies for, and a right panel
 * with the selected boss's model, drop items, remaining fatigue and first-kill line, plus pop-ups
 * for attributes and kill history. Awake finds the widgets, builds the list with InitUnitList
 * (filtered by class, level limit and the hide-no-drop option, sorted by boss level), then
 * SelectMonster fakes a click on a row, which sets CurSelectId and rebuilds the right panel. Each
 * row's GameObject name holds its boss id as text, and every lookup parses it back. Server events
 * refresh single rows, while Update ticks respawn countdowns through m_DicCountDown and replays a
 * showcase skill animation on a timer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.FakeObject;

/// <summary>
/// Widget references are resolved once in InitAttribute and InitButton; everything else is state
/// for the current selection and the per-frame countdown and animation work.
/// </summary>
class WorldBossPanelUILogic : ComponentBase
{
    private GameObject UnitPrefab = null;
    private UIGrid UnitList = null;
    private UIScrollView ScrollView = null;
    private UICenterOnChild CenterOnChild = null;
    private UILabel TireLabel = null;
    private UILabel Notice = null;
    private GameObject DropPanel = null;
    private GameObject AttentionSprite = null;
    private GameObject LevelTip = null;
    private UILabel FirstKillTipLabel = null;
    public UITexture FakeObjTexture = null;
    private UILabel[] AttrValue = null;
    private GameObject KillInfoPanel = null;
    private UILabel[] KillList = null;
    private GameObject HideNoDropSp = null;
    private UIScrollView m_AwardItemSV;
    private UIGrid m_AwardItemGrid;
    private GameObject m_AwardItem;
    /// <summary>
    /// Full text of the first-kill label, kept when a killer exists so PlayerBtnOnClick can locate
    /// the link inside it.
    /// </summary>
    private string m_Url1;
    /// <summary>
    /// Button from attribute slot 1; InitBossInfoPanel converts its world position into UIRoot
    /// space.
    /// </summary>
    private GameObject BossBtn;

    /// <summary>
    /// Matched against Tab_WorldBoss.Class / 100 with integer division, so Class 105 belongs to
    /// class 1 and Class 203 to class 2.
    /// </summary>
    private int CurClassId = -1;
    /// <summary>
    /// Boss id whose details the right panel shows; every Init* method for the right side reads it
    /// rather than taking a parameter.
    /// </summary>
    private int CurSelectId = -1;

    private Games.FakeObject.FakeObject FakeObj = null;
    /// <summary>
    /// A Time.time deadline: UpdateAnima plays the show skill once this passes. A row click sets it
    /// 2 s ahead, and each play pushes it 8 s ahead.
    /// </summary>
    private float AnimaTime = 0.0f;
    /// <summary>
    /// Animation logic of the current model, fetched lazily; InitModel nulls it whenever a
    /// different model is loaded.
    /// </summary>
    private Games.Animation_Modle.AnimationLogic AnimaLogic = null;
    /// <summary>
    /// True until the first row click, so the automatic selection made on opening plays no click
    /// sound.
    /// </summary>
    private bool IsFirst = true;
    /// <summary>
    /// Loaded from PlayerPreferenceData in Awake and written back on every toggle, so the choice
    /// persists between openings.
    /// </summary>
    private bool IsHideNoDrop = false;
    /// <summary>
    /// Five ids passed to the attribute tip; they pair by position with the five values
    /// InitBossInfoPanel puts in m_AttrNum.
    /// </summary>
    private List<int> m_StrId = new List<int>();
    private List<long> m_AttrNum = new List<long>();
    /// <summary>
    /// Fixed position the attribute tip is shown at.
    /// </summary>
    private Vector3 m_AttrTipPos = new Vector3(-58, -48, 0);
    /// <summary>
    /// Boss id to countdown label for rows built while the boss was dead; cleared on each list
    /// rebuild and read every frame by UpdateCountDownTime.
    /// </summary>
    private Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();
    /// <summary>
    /// Reads the shared pool on every access, so values reflect the latest server data without
    /// caching here.
    /// </summary>
    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    /// <summary>
    /// Set in OnEnable when a guide is active; SelectMonster then pretends the player is level 105.
    /// OnGotoBtnClick clears it.
    /// </summary>
    bool bGuideing = false;

    /// <summary>
    /// Order matters: widgets must be found before the list is built, the custom sort must be
    /// installed before InitUnitList repositions the grid, and the list must exist before Start
    /// selects a row from it.
    /// </summary>
    public override void Awake()
    {
        // Five entries, matching the five attribute values pushed in InitBossInfoPanel.
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(31);

        m_StrId.Add(5);
        m_StrId.Add(6);
        InitAttribute();
        InitButton();

        // Class 1 is the only class this panel ever filters by; selection 1 is a placeholder until
        // SelectMonster picks a real row.
        this.CurClassId = 1;
        this.CurSelectId = 1;
        this.IsHideNoDrop = PlayerPreferenceData.SelectHideNoDrop;
        this.ResetNoDrop();

        // With Custom sorting the grid orders rows through the Transform overload of
        // OnCustomCompare when Reposition runs.
        this.UnitList.sorting = UIGrid.Sorting.Custom;
        this.UnitList.onCustomSort = new System.Comparison<Transform>(this.OnCustomCompare);

        this.InitUnitList();

        // Awake invokes OnEnable and Start itself, registering the event handlers, building the
        // right panel and then picking the initial row.
        this.OnEnable();
        this.Start();
        this.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// 初始化属性
    private void InitAttribute()
    {
        // Attribute-list slots 0, 1 and 2 must hold the award scroll view, its grid and the award
        // item template, in that order.
        AttributeList list = this.GetAttrList();
        m_AwardItemSV = list.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_AwardItemGrid = list.m_lstGameObj[1].GetComponent<UIGrid>();
        m_AwardItem = list.m_lstGameObj[2];
        this.ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();
        this.UnitList = ScrollView.transform.Find("List").GetComponent<UIGrid>();
        this.CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        // Kept disabled; SelectMonster positions the list itself through SetScrollViewOffset.
        this.CenterOnChild.enabled = false;
        // The template is itself a child of the grid, so it counts in childCount and is reused as
        // an ordinary row by InitUnitList; later clones copy whatever state it has at that moment,
        // which ResetUnit then overwrites.
        this.UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;

        this.TireLabel = transform.Find("RightBottomRoot/Tire").GetComponent<UILabel>();

        this.Notice = transform.Find("LeftRoot/KillInfoPanel/Notice").GetComponent<UILabel>();
        this.DropPanel = transform.Find("RightRoot/DropPanel").gameObject;
        this.AttentionSprite = transform.Find("RightRoot/Attention/AttentionSprite").gameObject;
        this.LevelTip = transform.Find("Tip").gameObject;
        this.FirstKillTipLabel = transform.Find("FirstKillTip").GetComponent<UILabel>();
        // Clicks on the first-kill text go to PlayerBtnOnClick, which works out which link was
        // hit.
        EventDelegate.Add(FirstKillTipLabel.GetComponent<UIButton>().onClick, PlayerBtnOnClick);

        this.KillInfoPanel = transform.Find("LeftRoot/KillInfoPanel").gameObject;
        // Five fixed slots; InitKillInfoPanel fills them walking the kill list backwards and hides
        // the unused ones.
        this.KillList = new UILabel[5];
        this.KillList[0] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc1").GetComponent<UILabel>();
        this.KillList[1] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc2").GetComponent<UILabel>();
        this.KillList[2] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc3").GetComponent<UILabel>();
        this.KillList[3] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc4").GetComponent<UILabel>();
        this.KillList[4] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc5").GetComponent<UILabel>();

        this.HideNoDropSp = transform.Find("LeftBottomRoot/Disappear/Sprite").gameObject;
    }

    /// 初始化按钮
    private void InitButton()
    {
        // Button slots 1, 3, 4, 5, 6 and 8 of the attribute list are bound here; the prefab order
        // must match these indices.
        AttributeList list = this.GetAttrList();
        BossBtn = list.m_lstUIButton[1].gameObject;
        EventDelegate.Add(list.m_lstUIButton[1].onClick, this.OnBossInfoBtnClick);
        EventDelegate.Add(list.m_lstUIButton[3].onClick, this.OnKillInfoPanelBtnClick);
        EventDelegate.Add(list.m_lstUIButton[4].onClick, this.OnCloseKillInfoBtnClick);
        EventDelegate.Add(list.m_lstUIButton[5].onClick, this.OnGotoBtnClick);
        EventDelegate.Add(list.m_lstUIButton[6].onClick, this.OnAttentionBtnClick);
        EventDelegate.Add(list.m_lstUIButton[8].onClick, this.OnSelectNoDropBtnClick);
    }

    /// <summary>
    /// Chooses the initial boss row; Awake calls it directly.
    /// </summary>
    void Start()
    {
        this.SelectMonster();
    }

    /// <summary>
    /// Each call registers both event handlers; OnDisable removes the same delegates, so the two
    /// must stay paired.
    /// </summary>
    public override void OnEnable()
    {
        bGuideing = GameManager.gameManager.GuideManager.ActiveGuide != null;
        UIAnimationUtil.Animation_7(this.DropPanel.gameObject, 40, 0.15f);
        // FakeObj exists only after InitModel has run, so on reopening the previously built model
        // is shown again.
        if (null != this.FakeObj)
        {
            this.FakeObj.ShowFakeObj();
        }

        // Rebuilds the right side from the current CurSelectId, so a reopened panel shows the last
        // selection.
        this.InitRightPanel();
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
    }

    /// <summary>
    /// Passes true to HideFakeObj when the panel is destroyed, while OnDisable leaves the model
    /// alone.
    /// </summary>
    public override void OnDestroy()
    {
        if (null != this.FakeObj)
        {
            this.FakeObj.HideFakeObj(true);
        }
    }

    /// <summary>
    /// Runs every frame: countdown labels first, then the showcase animation timer.
    /// </summary>
    public override void Update()
    {
        this.UpdateCountDownTime();

        this.UpdateAnima();
    }

    /// <summary>
    /// Rows hidden by InitUnitList are named "-1" and fail the id check below; a name without a
    /// table entry is also ignored.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        int nBossId = -1;
        if (!int.TryParse(go.name, out nBossId))
        {
            return;
        }

        if (nBossId < 0)
        {
            return;
        }

        Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nBossId);
        if (null == vWorldBoss)
        {
            return;
        }

        if (!this.IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        }

        this.IsFirst = false;

        // Deselect every row, then select this one; SetButtonSelect disables the selected row's
        // UIButton so it cannot be clicked again.
        this.ClearAllButton();
        this.SetButtonSelect(go.transform, true, this.BossData.IsBossDie(nBossId));
        // CurSelectId must be set before InitRightPanel, which reads it.
        this.CurSelectId = nBossId;
        this.InitRightPanel();

        // Delays the showcase skill in UpdateAnima until two seconds after each selection.
        AnimaTime = Time.time + 2.0f;
    }

    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        this.InitBossInfoPanel();
    }

    public void OnKillInfoPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        this.InitKillInfoPanel();
    }

    public void OnCloseKillInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        // Plays the close animation and deactivates the panel through CloseKillInfoPanel once it
        // finishes.
        UIAnimationUtil.CommonCloseUI(KillInfoPanel, CloseKillInfoPanel, null);

    }

    private void CloseKillInfoPanel()
    {
        KillInfoPanel.SetActive(false);
    }

    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // Asks the server to travel to the selected boss and fires the event for the bottom-right
        // menu; the guide flag is cleared so later automatic selections use the real player level.
        BossData.RequestGotoWorldBoss(CurSelectId);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss);
        bGuideing = false;
    }

    private void EnterAutoCombar(params object[] param)
    {
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }

    /// <summary>
    /// Toggles following: sends Add = true when the boss is not yet followed. Nothing changes
    /// locally; the UI updates when the server answers through Event_UpdateBossAttention.
    /// </summary>
    public void OnAttentionBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        bool bAdd = !this.BossData.IsAttentioned(this.CurSelectId);
        CG_AttentionWorldBoss_Ask vAsk = new CG_AttentionWorldBoss_Ask();
        vAsk.BossId = this.CurSelectId;
        vAsk.Add = bAdd;
        NetworkSystem.Instance.SendMessage(vAsk);
    }

    /// <summary>
    /// Rebuilds and reselects because toggling can add or remove rows, including the selected one.
    /// </summary>
    public void OnSelectNoDropBtnClick()
    {
        this.IsHideNoDrop = !this.IsHideNoDrop;
        PlayerPreferenceData.SelectHideNoDrop = this.IsHideNoDrop;
        this.ResetNoDrop();
        this.InitUnitList();
        this.SelectMonster();
    }

    /// <summary>
    /// Keeps bosses of CurClassId whose LevelLimit the player meets and, with hide-no-drop on,
    /// drops those more than 100 levels below the player: player 250 and boss 140 gives 110 &gt;
    /// 100, so it is hidden. A boss without a RoleBaseAttr entry is kept even when hiding.
    /// </summary>
    private void InitUnitList()
    {
        List<Tab_WorldBoss> vWorldBossList = new List<Tab_WorldBoss>();
        // Rows are rebuilt below and ResetUnit re-adds countdown entries, so stale ids must go.
        m_DicCountDown.Clear();
        int nMainPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        int nListCount = 0;
        List<Tab_WorldBoss> vAllWorldBoss = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < vAllWorldBoss.Count; ++i )
        {
            if (vAllWorldBoss[i].Class / 100 != this.CurClassId)
            {
                continue;
            }

            if (nMainPlayerLevel < vAllWorldBoss[i].LevelLimit)
            {
                continue;
            }

            Tab_RoleBaseAttr vRoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vAllWorldBoss[i].Param);
            if (null != vRoleBaseAttr && IsHideNoDrop && nMainPlayerLevel - vRoleBaseAttr.Level > 100)
            {
                continue;
            }

            vWorldBossList.Add(vAllWorldBoss[i]);
        }

        if (vWorldBossList.Count > 0)
        {
            // Ascending boss level; rows are then assigned in this order, so sibling order matches
            // level order, which SelectMonster relies on.
            vWorldBossList.Sort(this.OnCustomCompare);
        }

        for (int i = 0; i < vWorldBossList.Count; ++i )
        {
            GameObject vNewGO = null;
            // Existing children are reused by index before any new row is instantiated.
            if (nListCount < this.UnitList.transform.childCount)
            {
                vNewGO = this.UnitList.transform.GetChild(nListCount).gameObject;
                vNewGO.SetActive(true);
            }

            if (null == vNewGO)
            {
                vNewGO = GameObject.Instantiate(this.UnitPrefab) as GameObject;
                vNewGO.transform.parent = this.UnitList.transform;
                vNewGO.transform.localPosition = Vector3.zero;
                vNewGO.transform.localRotation = Quaternion.identity;
                vNewGO.transform.localScale = Vector3.one;
            }

            // Assigned rather than added, so repeated rebuilds never stack click handlers on a
            // reused row.
            UIEventListener.Get(vNewGO).onClick = this.OnBossUnitBtnClick;
            // The name is the only link from a row back to its boss; click handling, events and
            // sorting all parse it.
            vNewGO.name = vWorldBossList[i].Id.ToString();
            this.ResetUnit(vNewGO.transform, vWorldBossList[i]);

            ++nListCount;
        }

        // Surplus rows are hidden and named "-1" so every name still parses as an integer and is
        // rejected as a boss id.
        for (int i = nListCount; i < this.UnitList.transform.childCount; ++i )
        {
            Transform vChildTrans = this.UnitList.transform.GetChild(i);
            vChildTrans.gameObject.SetActive(false);
            vChildTrans.name = "-1";
        }

        this.UnitList.Reposition();
    }

    /// <summary>
    /// A boss counts as alive once its respawn time is earlier than server time: respawn 1000 with
    /// server time 1200 is alive, 1500 is dead. Without a RoleBaseAttr entry the row is left
    /// untouched.
    /// </summary>
    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (null == vData)
        {
            return;
        }

        int nMainPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        Tab_RoleBaseAttr vRoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (null == vRoleBaseAttr)
        {
            return;
        }

        long nRespawnTime = this.BossData.GetBossRespawnTime(vData.Id);
        bool bIsAlive = nRespawnTime < ServerTimeHelper.CurServerTime;
        UILabel vLabel = null;

        // Keeps the selection highlight when a row is refreshed by events or countdowns, because
        // it compares against CurSelectId.
        this.SetButtonSelect(trans, this.CurSelectId == vData.Id, !bIsAlive);

        // Alive and Die children are mutually exclusive and both show the name with "Lv." and the
        // level, for example "NameLv.120".
        Transform vChildTrans = trans.Find("Alive");
        if (null != vChildTrans)
        {
            vChildTrans.gameObject.SetActive(bIsAlive);
            if (bIsAlive)
            {
                Transform vNameTrans = vChildTrans.Find("Name");
                if(null != vNameTrans)
                {
                    vLabel = vNameTrans.GetComponent<UILabel>();
                    StringBuilder vSB = MyStrBuilder.Get();
                    vSB.Append(vRoleBaseAttr.Name);
                    vSB.Append("Lv.");
                    vSB.Append(vRoleBaseAttr.Level);
                    string strName = vSB.ToString();
                    MyStrBuilder.Recycle(vSB);
                    UIManager.SetLabel(vLabel, strName);
                }
            }
        }

        vChildTrans = trans.Find("Die");
        if (null != vChildTrans)
        {
            vChildTrans.gameObject.SetActive(!bIsAlive);
            if (!bIsAlive)
            {
                Transform vNameTrans = vChildTrans.Find("Name");
                if (null != vNameTrans)
                {
                    vLabel = vNameTrans.GetComponent<UILabel>();
                    StringBuilder vSB = MyStrBuilder.Get();
                    vSB.Append(vRoleBaseAttr.Name);
                    vSB.Append("Lv.");
                    vSB.Append(vRoleBaseAttr.Level);
                    string strName = vSB.ToString();
                    MyStrBuilder.Recycle(vSB);
                    UIManager.SetLabel(vLabel, strName);
                }
            }
        }

        vChildTrans = trans.Find("Attention");
        if (null != vChildTrans)
        {
            vChildTrans.gameObject.SetActive(this.BossData.IsAttentioned(vData.Id));
        }

        vChildTrans = trans.Find("CountDown");
        if (null != vChildTrans)
        {
            vChildTrans.gameObject.SetActive(!bIsAlive);
            if (!bIsAlive)
            {
                vLabel = vChildTrans.GetComponent<UILabel>();
                if (null != vLabel)
                {
                    UIManager.SetLabel(vLabel, UITool.GetLeftTimeString(nRespawnTime));
                }

                // Registered once per id; the stored label stays in the dictionary after respawn,
                // and UpdateCountDownTime skips it while it is inactive.
                if (!this.m_DicCountDown.ContainsKey(vData.Id))
                {
                    this.m_DicCountDown.Add(vData.Id, vLabel);
                }
            }
        }

        // Same icon for both states, grayed while the boss is dead.
        vChildTrans = trans.Find("Icon");
        if (null != vChildTrans)
        {
            GrayUISprite vSprite = vChildTrans.GetComponent<GrayUISprite>();
            UIManager.SetSprite(vSprite, vData.Icon);
            if (bIsAlive)
            {
                vSprite.ClearGray();
            }
            else
            {
                vSprite.SetGray();
            }
        }

        // Shown when the boss is more than 50 levels above the player: boss 160 and player 105
        // gives 105 < 110.
        vChildTrans = trans.Find("Danger");
        if (null != vChildTrans)
        {
            vChildTrans.gameObject.SetActive(nMainPlayerLevel < (vRoleBaseAttr.Level - 50));
        }

        // Same more-than-100-levels-below rule as the hide filter and LevelTip: player 250, boss
        // 140 gives 150 > 140.
        vChildTrans = trans.Find("NoDrap");
        if (null != vChildTrans)
        {
            vChildTrans.gameObject.SetActive((nMainPlayerLevel - 100) > vRoleBaseAttr.Level);
        }

        vChildTrans = trans.Find("HighReward");
        if (null != vChildTrans)
        {
            vChildTrans.gameObject.SetActive(false);
        }

        // AwardType 1 shows Type and 0 shows Type2; any other value shows neither.
        vChildTrans = trans.Find("Type");
        if (null != vChildTrans)
        {
            vChildTrans.gameObject.SetActive(vData.AwardType == 1);
        }

        vChildTrans = trans.Find("Type2");
        if (null != vChildTrans)
        {
            vChildTrans.gameObject.SetActive(vData.AwardType == 0);
        }
    }

    /// <summary>
    /// Background states: selected shows Select; unselected and alive shows UnSelect; unselected
    /// and dead shows DieButton. The icon is fully opaque only when selected (alpha 0.7 otherwise).
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        UIButton vBtn = trans.GetComponent<UIButton>();
        if (null != vBtn)
        {
            vBtn.isEnabled = !bSelect;
        }

        Transform vBG = trans.Find("Bg");
        if (null != vBG)
        {
            Transform vSelect = vBG.Find("Select");
            if (null != vSelect)
            {
                vSelect.gameObject.SetActive(bSelect);
            }

            vSelect = vBG.Find("UnSelect");
            if (null != vSelect)
            {
                vSelect.gameObject.SetActive(!bSelect && !bDie);
            }

            vSelect = vBG.Find("DieButton");
            if (null != vSelect)
            {
                vSelect.gameObject.SetActive(!bSelect && bDie);
            }
        }

        vBG = trans.Find("ButtonSelect");
        if (null != vBG)
        {
            vBG.gameObject.SetActive(bSelect);
        }

        vBG = trans.Find("Icon");
        if (null != vBG)
        {
            UISprite vSprite = vBG.GetComponent<UISprite>();
            if (null != vSprite)
            {
                Color vColor = vSprite.color;
                vColor.a = bSelect ? 1.0f : 0.7f;
                vSprite.color = vColor;
            }
        }
    }

    /// 更新boss状态
    private void UpdateWorldBossState(int nBossId)
    {
        for (int i = 0; i < this.UnitList.transform.childCount; ++i )
        {
            Transform vChildTrans = this.UnitList.transform.GetChild(i);
            int nBossIdCheck = -1;
            if (!int.TryParse(vChildTrans.name, out nBossIdCheck))
            {
                continue;
            }

            if (nBossIdCheck != nBossId)
            {
                continue;
            }

            Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nBossIdCheck);
            if (null == vWorldBoss)
            {
                continue;
            }

            this.ResetUnit(vChildTrans, vWorldBoss);
        }

        if (this.KillInfoPanel.activeSelf)
        {
            this.InitKillInfoPanel();
        }
    }

    /// <summary>
    /// Refreshes the row's follow marker, the right panel's marker when this boss is selected, and
    /// then tells the player which way the toggle went.
    /// </summary>
    private void UpdateWorldBossAttention(int nBossId, bool bAdd)
    {
        for (int i = 0; i < this.UnitList.transform.childCount; ++i)
        {
            Transform vChildTrans = this.UnitList.transform.GetChild(i);
            int nBossIdCheck = -1;
            if (!int.TryParse(vChildTrans.name, out nBossIdCheck))
            {
                continue;
            }

            if (nBossIdCheck != nBossId)
            {
                continue;
            }

            Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nBossIdCheck);
            if (null == vWorldBoss)
            {
                continue;
            }

            this.ResetUnit(vChildTrans, vWorldBoss);
        }

        if (nBossId == this.CurSelectId)
        {
            InitRightPanel();
        }

        // Adding opens an OK box; removing shows a passing tip.
        if (bAdd)
        {
            string strMsg = StrDictionary.GetClientDictionaryString(11158);
            MessageBoxLogic.OpenOKBox(strMsg);
        }
        else
        {
            MessageTipManager.ShowTips(11169);
        }
    }

    /// <summary>
    /// Rebuilds the model, drop list and fatigue label for CurSelectId.
    /// </summary>
    private void InitRightPanel()
    {
        this.InitModel();
        this.InitDropPanel();
        this.InitTirelabel();
    }

    /// <summary>
    /// GetWorldBossTireCount returns the used count and outputs the maximum; the label shows
    /// remaining over maximum. Max 5 and used 2 shows "3/5"; used 5 shows "0/5" with the 0 in the
    /// red color.
    /// </summary>
    private void InitTirelabel()
    {
        Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null != vWorldBoss)
        {
            int nMaxTired = 0;
            int nCurTired = this.BossData.GetWorldBossTireCount(vWorldBoss.Tired, out nMaxTired);
            int nRealTied = nMaxTired - nCurTired;
            string strCurMsg = null;
            if (nRealTied <= 0)
            {
                strCurMsg = ChatTool.SetTextColor("[F93F4C]", nRealTied.ToString());
            }
            else
            {
                strCurMsg = nRealTied.ToString();
            }
            StringBuilder vMsg = MyStrBuilder.Get();
            vMsg.Append(strCurMsg);
            vMsg.Append("/");
            vMsg.Append(nMaxTired);
            string strMsg = vMsg.ToString();
            UIManager.SetLabel(this.TireLabel, ChatTool.SetTextColor("[FBFFFF]", strCurMsg + "/" + nMaxTired));
        }
    }

    /// <summary>
    /// Loads a model only when the selected boss uses a different FakeObjID, so switching between
    /// bosses that share a model keeps the existing one.
    /// </summary>
    private void InitModel()
    {
        Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == vWorldBoss)
        {
            return;
        }

        if (null == this.FakeObj)
        {
            this.FakeObj = new Games.FakeObject.FakeObject();
        }

        if (null == this.FakeObj.FakeObjectById || this.FakeObj.FakeObjectById.Id != vWorldBoss.FakeObjID)
        {
            // The old animation logic belongs to the replaced model; UpdateAnima fetches the new
            // one once it is ready.
            this.AnimaLogic = null;
            this.FakeObj.initFakeObject(vWorldBoss.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS,RENDER_MODE.CAMERA,ROTATE_TYPE.NONE);
        }
    }

    private void InitDropPanel()
    {
        Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == vWorldBoss)
        {
            return;
        }

        Tab_RoleBaseAttr vRoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vWorldBoss.Param);
        if (null == vRoleBaseAttr)
        {
            return;
        }

        // Negative ids in ShowItemIDList are skipped without using a slot, so nIndex counts only
        // shown items.
        int nIndex = 0;
        for (int i = 0; i < vWorldBoss.ShowItemIDList.Count; ++i)
        {
            int itemId = vWorldBoss.ShowItemIDList[i];
            if (itemId < 0)
            {
                continue;
            }

            GameObject vNewGO = UITool.GetOrCreateGo(nIndex, m_AwardItemGrid.transform, m_AwardItem);
            Games.Item.CItem item = new Games.Item.CItem();
            item.CleanUp();
            item.ItemId = itemId;

            UIItemCtrl vItemCtrl = this.CheckAndAddComp<UIItemCtrl>(vNewGO, true, null);
            vItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.WorldBossModel));
            vItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            nIndex++;
        }

        // Slots left over from a boss with more items are deactivated.
        UITool.SetChildActiveFalse(nIndex, m_AwardItemGrid.transform);

        m_AwardItemGrid.Reposition();
        m_AwardItemSV.ResetPosition();

        this.AttentionSprite.SetActive(this.BossData.IsAttentioned(CurSelectId));

        // Same more-than-100-levels rule as the NoDrap marker.
        bool bLevelTip = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level - vRoleBaseAttr.Level > 100;
        LevelTip.SetActive(bLevelTip);

        bool IsShowFirstKill = false;
        // The opening date is truncated to midnight. With Param 7 the first-kill line is shown
        // until seven days after that midnight; Param -1 shows it always.
        DateTime serverOpenDateTime = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
                                                   GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
                                                   GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        Tab_ClientConfig vTemp = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfigKey.EWorldBossFirstKillOpenDay);
        if (vTemp.Param != -1)
        {
            DateTime serverOpenPlusNextDate = serverOpenDateTime.AddDays(vTemp.Param);
            DateTime now = ServerTimeHelper.GetCurDateTime();
            if (serverOpenPlusNextDate > now)
                IsShowFirstKill = true;
        }
        else
            IsShowFirstKill = true;
        if (IsShowFirstKill)
        {
            SMDBossFirstKillInfo info = BossData.GetBossFirstKillInfo(CurSelectId);
            // Only the first entry is used. The name is wrapped in link markup "0_" plus the guid,
            // and the leading 0 is the type PlayerBtnOnClick switches on.
            if (info.KillUsers != null && info.KillUsers.Count >= 1)
            {
                StringBuilder vSB = MyStrBuilder.Get();
                vSB.Append("[url=0_");
                vSB.Append(info.KillUsers[0].Guid);
                vSB.Append("][u]");
                vSB.Append(info.KillUsers[0].UserName);
                vSB.Append("[/u][/url]");
                string player = vSB.ToString();
                MyStrBuilder.Recycle(vSB);

                FirstKillTipLabel.text = StrDictionary.GetClientDictionaryString(30001102, player);
                m_Url1 = FirstKillTipLabel.text;
            }
            else
            {
                FirstKillTipLabel.text = StrDictionary.GetClientDictionaryString(30001104);
            }
            FirstKillTipLabel.gameObject.SetActive(true);
        }
        else
        {
            FirstKillTipLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Values are pushed in the same order as m_StrId so each pairs with its entry. The tip opens
    /// at the fixed m_AttrTipPos; the converted button position is only logged.
    /// </summary>
    private void InitBossInfoPanel()
    {
        Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == vWorldBoss)
        {
            return;
        }

        m_AttrNum.Clear();
        m_AttrNum.Add(vWorldBoss.MaxHP);
        m_AttrNum.Add(vWorldBoss.PAttack);
        m_AttrNum.Add(vWorldBoss.PMDefense);
        m_AttrNum.Add(vWorldBoss.Hit);
        m_AttrNum.Add(vWorldBoss.Dodge);

        Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(BossBtn.transform.position);
        LogModule.DebugLog(vPos);
        Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }

    /// <summary>
    /// The panel is activated before the data check, so a null list leaves the previous rows
    /// visible.
    /// </summary>
    private void InitKillInfoPanel()
    {
        this.KillInfoPanel.gameObject.SetActive(true);
        List<SMDBossKillInfo> vKillInfo = this.BossData.GetBossKillInfo(this.CurSelectId);
        if (null == vKillInfo)
        {
            return;
        }

        if (vKillInfo.Count <= 0)
        {
            this.Notice.gameObject.SetActive(true);
            UIManager.SetLabel(this.Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        else
        {
            this.Notice.gameObject.SetActive(false);
        }

        // Walks the list backwards from its last entry: with 7 entries the slots get entries 6 to
        // 2; with 2 entries slots 0 and 1 get entries 1 and 0 and slots 2 to 4 are hidden.
        int nMaxIndex = vKillInfo.Count - 1;
        for (int i = 0; i < KillList.Length; ++i)
        {
            if (nMaxIndex < 0)
            {
                this.KillList[i].gameObject.SetActive(false);
                continue;
            }

            this.KillList[i].gameObject.SetActive(true);
            UIManager.SetLabel(this.KillList[i], StrDictionary.GetClientDictionaryString(11157, vKillInfo[nMaxIndex].KillerName));
            Transform vLabel = this.KillList[i].transform.Find("Time");
            if (null != vLabel)
            {
                UILabel vTimeLabel = vLabel.GetComponent<UILabel>();
                UIManager.SetLabel(vTimeLabel, UITool.GetWorldBossKillTime(vKillInfo[nMaxIndex].KillTime));
            }

            --nMaxIndex;
        }
    }

    /// <summary>
    /// Uses int.Parse on every child name, relying on InitUnitList naming each row either with a
    /// boss id or "-1".
    /// </summary>
    private void ClearAllButton()
    {
        for (int i = 0; i < this.UnitList.transform.childCount; ++i)
        {
            Transform vTrans = this.UnitList.transform.GetChild(i);
            this.SetButtonSelect(vTrans, false, this.BossData.IsBossDie(int.Parse(vTrans.name)));
        }
    }

    /// <summary>
    /// For each tracked dead boss with a visible countdown: once its respawn time passes, ResetUnit
    /// on the label's parent (the row) switches the row to alive and hides the countdown, so later
    /// frames skip it; otherwise the remaining time is rewritten.
    /// </summary>
    private void UpdateCountDownTime()
    {
        foreach (int nBossId in this.m_DicCountDown.Keys)
        {
            UILabel vLabel = this.m_DicCountDown[nBossId];
            if (!vLabel.gameObject.activeSelf)
            {
                continue;
            }

            long nRespawnTime = this.BossData.GetBossRespawnTime(nBossId);
            bool bIsAlive = nRespawnTime < ServerTimeHelper.CurServerTime;
            if (bIsAlive)
            {
                Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nBossId);
                if (null != vWorldBoss)
                {
                    this.ResetUnit(vLabel.transform.parent, vWorldBoss);
                }
            }
            else
            {
                UIManager.SetLabel(vLabel, UITool.GetLeftTimeString(nRespawnTime));
            }
        }
    }

    /// <summary>
    /// Walks active rows in sibling (ascending level) order and keeps the last whose boss level is
    /// at most the player level, stopping at the first higher one. With bosses at 80, 100 and 120
    /// and a player at 110, the 100 row is picked and the list scrolls to it.
    /// </summary>
    private void SelectMonster()
    {
        this.ScrollView.ResetPosition();
        GameObject vToSelect = null;
        float fOffset = 0.0f;
        int nMainPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        if (bGuideing)
            nMainPlayerLevel = 105;
        Transform vChildTrans = null;
        for (int i = 0; i < this.UnitList.transform.childCount; ++i)
        {
            vChildTrans = this.UnitList.transform.GetChild(i);
            if (!vChildTrans.gameObject.activeSelf)
            {
                continue;
            }

            int nBossId = -1;
            if (!int.TryParse(vChildTrans.name, out nBossId))
            {
                continue;
            }

            Tab_WorldBoss vWordBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nBossId);
            if (null == vWordBoss)
            {
                continue;
            }

            Tab_RoleBaseAttr vRoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vWordBoss.Param);
            if (null == vRoleBaseAttr)
            {
                continue;
            }

            if (vRoleBaseAttr.Level <= nMainPlayerLevel)
            {
                vToSelect = vChildTrans.gameObject;
                fOffset = vChildTrans.localPosition.y;
            }
            else
            {
                break;
            }
        }

        // With no qualifying row the first child is used; if that child is a hidden "-1" row, the
        // fake click does nothing.
        if (null == vToSelect)
        {
            fOffset = 0.0f;
            vToSelect = this.UnitList.transform.GetChild(0).gameObject;
        }

        // Negating the row's local y scrolls that row into view; RestrictWithinBounds then clamps
        // the result.
        UIManager.SetScrollViewOffset(this.ScrollView, -fOffset, false, 0.0f);
        this.ScrollView.RestrictWithinBounds(true);
        this.OnBossUnitBtnClick(vToSelect);
    }

    /// <summary>
    /// Used by the grid's Custom sort: orders rows by boss level ascending. Any unparsable name or
    /// missing table entry returns -1 whichever side failed.
    /// </summary>
    private int OnCustomCompare(Transform a, Transform b)
    {
        int nBossIdA = -1;
        if (!int.TryParse(a.name, out nBossIdA))
        {
            return -1;
        }

        int nBossIdB = -1;
        if (!int.TryParse(b.name, out nBossIdB))
        {
            return -1;
        }

        Tab_WorldBoss vWorldBossA = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nBossIdA);
        if (null == vWorldBossA)
        {
            return -1;
        }

        Tab_WorldBoss vWorldBossB = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nBossIdB);
        if (null == vWorldBossB)
        {
            return -1;
        }

        Tab_RoleBaseAttr vRoleBaseAttrA = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vWorldBossA.Param);
        if (null == vRoleBaseAttrA)
        {
            return -1;
        }

        Tab_RoleBaseAttr vRoleBaseAttrB = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vWorldBossB.Param);
        if (null == vRoleBaseAttrB)
        {
            return -1;
        }

        if (vRoleBaseAttrA.Level < vRoleBaseAttrB.Level)
        {
            return -1;
        }
        else if (vRoleBaseAttrA.Level == vRoleBaseAttrB.Level)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Same level ordering for table rows, used by List.Sort in InitUnitList.
    /// </summary>
    public int OnCustomCompare(Tab_WorldBoss vWorldBoss1, Tab_WorldBoss vWorldBoss2)
    {
        if (null == vWorldBoss1)
        {
            return -1;
        }

        if (null == vWorldBoss2)
        {
            return -1;
        }

        Tab_RoleBaseAttr vRoleBaseAttrA = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vWorldBoss1.Param);
        if (null == vRoleBaseAttrA)
        {
            return -1;
        }

        Tab_RoleBaseAttr vRoleBaseAttrB = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vWorldBoss2.Param);
        if (null == vRoleBaseAttrB)
        {
            return -1;
        }

        if (vRoleBaseAttrA.Level < vRoleBaseAttrB.Level)
        {
            return -1;
        }
        else if (vRoleBaseAttrA.Level == vRoleBaseAttrB.Level)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// When the deadline passes, fetches the model's animation logic if not yet cached. If it is
    /// still unavailable the deadline stays unchanged, so the check repeats every frame until the
    /// model is ready; once available, the show skill's start motion plays and the next play is set
    /// 8 s later.
    /// </summary>
    private void UpdateAnima()
    {
        if (this.AnimaTime < Time.time)
        {
            if (null == this.AnimaLogic)
            {
                if (null != this.FakeObj && null != this.FakeObj.ObjAnim && null != this.FakeObj.ObjAnim.AnimLogic)
                {
                    this.AnimaLogic = this.FakeObj.ObjAnim.AnimLogic;
                }
            }

            if (null != this.AnimaLogic)
            {
                Tab_WorldBoss vWordBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
                if (null != vWordBoss)
                {
                    Tab_SkillEx vSkillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(vWordBoss.ShowSkill);
                    if (null != vSkillEx)
                    {
                        if (null == this.AnimaLogic.Animation)
                        {
                            LogModule.ErrorLog("xxxxx");
                        }
                        else
                        {
                            this.AnimaLogic.Play(vSkillEx.SatrtMotionId);
                        }
                    }
                }
                this.AnimaTime = Time.time + 8.0f;
            }
        }
    }

    /// <summary>
    /// The sprite marks the hide-no-drop toggle as on.
    /// </summary>
    private void ResetNoDrop()
    {
        this.HideNoDropSp.SetActive(this.IsHideNoDrop);
    }

    /// <summary>
    /// Finds the link under the last touch position. Links have the form type_guid, and only type 0
    /// is handled: the player's own guid opens their settings page, while any other guid records
    /// the link position relative to UIRoot and asks the server for that player's info.
    /// </summary>
    public void PlayerBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        Vector3 contPos = UICamera.lastWorldPosition;
        string url = FirstKillTipLabel.GetUrlAtPosition(contPos);//世界坐标
        Vector3 showStreetPos = Vector3.zero;
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        string[] temp = url.Split('_');
        int realUrl = int.Parse(temp[0]);
        //url=0_playerguid
        long guid = -1;
        switch (realUrl)
        {
            case 0:
                guid = long.Parse(temp[1]);
                if (Singleton<ObjManager>.Instance.MainPlayer.GUID == guid)
                {
                    UIManager.AddCacheUIInfoToUI((int)EGameUIType.PlayerInfoSettings, 0);
                    UIManager.ShowUI((int)EGameUIType.PlayerInfoSettings, null);
                }
                else
                {
                    ChatTool.GetUrlPositionInLabel(FirstKillTipLabel, m_Url1, out showStreetPos);
                    showStreetPos = UIRoot.list[0].transform.InverseTransformPoint(FirstKillTipLabel.cachedTransform.TransformPoint(showStreetPos));//鼠标相对于UIRoot的位置

                    CG_CheckOtherPlayerInfo vMsg = new CG_CheckOtherPlayerInfo();
                    vMsg.Guid = guid;
                    vMsg.isRight = false;
                    NetworkSystem.Instance.SendMessage(vMsg);
                    GameManager.gameManager.PlayerDataPool.ChatUrlPosition = showStreetPos;
                }
                break;
            default:
                break;
        }
    }
}
