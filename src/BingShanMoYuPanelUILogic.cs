/*
 * Runs a world-boss browser panel with a boss list on the left and a detail area on the right.
 * Awake finds the widgets, wires the buttons, and builds the list from Tab_WorldBoss rows whose
 * class group matches CurClassId and whose level limit the player meets. It then selects a
 * starting row, which sets CurSelectId and redraws the right side: a model, then either a monster
 * panel or a boss panel with drops, plus a count label. Server events for boss state and attention
 * re-render only the matching rows. A per-second timer and Update tick the respawn countdown
 * labels, and Update also replays a boss skill animation every few seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Shark;
using Games;
using Games.GlobeDefine;
using Common;
using System;
using Games.FakeObject;
using Games.Item;
using Games.Animation_Modle;
using Object = UnityEngine.Object;

/// <summary>
/// 冰山魔域
/// </summary>
class BingShanMoYuPanelUILogic : ComponentBase
{
    /// <summary>
    /// Template row, found as a child of the grid; InitUnitList clones it when the grid has fewer
    /// children than matching bosses.
    /// </summary>
    private UnityEngine.GameObject UnitPrefab = null;

    private UIGrid UnitList = null;

    private UIScrollView ScrollView = null;

    private UICenterOnChild CenterOnChild = null;

    private UILabel CountDesc = null;

    private UILabel CountLabel = null;

    private UILabel Notice = null;

    private GameObject MonsterPanel = null;

    private UILabel MonsterName = null;

    private UILabel MonsterDesc = null;

    private UILabel MonsterCount = null;

    private UILabel MonsterCountLabel = null;

    private GameObject BossPanel = null;

    private GameObject DropPanel = null;

    private GameObject AttentionSprite = null;

    public UITexture FakeObjTexture = null;

    private UIScrollView m_AwardItemSV;

    private UIGrid m_AwardItemGrid;

    private GameObject m_AwardItem;

    private UIButton BossBtn;

    private GameObject KillInfoPanel = null;

    /// <summary>
    /// Kill-record labels; InitAttribute fills indices 0 to 4 from Desc1 to Desc5, and
    /// InitKillInfoPanel writes the newest record into index 0.
    /// </summary>
    private UILabel[] KillList = null;
    
    // 世界BOSS的类型 = 世界BOSS对应的Tab表朝向 // 这是之前策划的表格
    private int CurClassId = -1;
    
    // 当前选中的World_Boss对应的Tab_WorldBoss表Id
    private int CurSelectId = -1;

    private GameObject m_shenShouItemPrab;
    
    /// <summary>
    /// Preview model for the selected boss; InitModel creates it once and reloads it only when the
    /// boss's FakeObjID changes.
    /// </summary>
    private FakeObject FakeObj = null;

    /// <summary>
    /// Time.time before which UpdateAnima does nothing; a selection sets it 2 seconds ahead, and
    /// each play sets it 8 seconds ahead.
    /// </summary>
    private float AnimaTime = 0f;

    /// <summary>
    /// Cached animation driver of FakeObj; cleared whenever the model reloads so UpdateAnima takes
    /// it from the new model.
    /// </summary>
    private AnimationLogic AnimaLogic = null;

    /// <summary>
    /// Stays true until the first row selection, so the automatic pick made by SelectMonster plays
    /// no sound.
    /// </summary>
    private bool IsFirst = true;

    /// <summary>
    /// Attribute values for the info tip, in the same order as the tip ids in m_StrId.
    /// </summary>
    List<long> m_AttrNum = new List<long>();

    /// <summary>
    /// Fixed position passed to the boss attribute tip.
    /// </summary>
    Vector3 m_AttrTipPos = new Vector3(-58f, -48f, 0f);

    /// <summary>
    /// Tip string ids filled in Awake as HP, Attack, MDefense, Hit, Dodge, so they line up with
    /// m_AttrNum built in InitBossInfoPanel.
    /// </summary>
    List<int> m_StrId = new List<int>();

    /// <summary>
    /// Countdown labels keyed by Tab_WorldBoss id; InitUnitList clears it, ResetUnit adds each
    /// label once, and UpdateCountDownTime refreshes them.
    /// </summary>
    private Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();

    /// <summary>
    /// Designer-assigned object and button lists; InitAttribute and InitButton read fixed indices
    /// from it, so the inspector order must match.
    /// </summary>
    private AttributeList attrList;

    /// <summary>
    /// 世界BOSS
    /// </summary>
    private WorldBossData BossData => GameManager.gameManager.PlayerDataPool.WorldBossData;

    #region
    
    /// <summary>
    /// The call order matters: InitAttribute must run before InitButton, which reads attrList. The
    /// custom sort must be set before InitUnitList, whose Reposition uses it. SelectMonster, run
    /// through Start, needs the rows to already exist.
    /// </summary>
    public override void Awake()
    {
        // Tip ids go in the order the info tip expects its values; see m_AttrNum.
        m_StrId.Add((int)E_TipsID.HP); m_StrId.Add((int)E_TipsID.Attack); m_StrId.Add((int)E_TipsID.MDefense); m_StrId.Add((int)E_TipsID.Hit); m_StrId.Add((int)E_TipsID.Dodge);
        InitAttribute();
        InitButton();

        CurClassId = 5; // 初始化世界BOSS的分类 这边一直都是5
        CurSelectId = 1; // 默认选中1
        
        // With Custom sorting, Reposition orders rows by OnCustomCompare: non-Event bosses by
        // rising level, Event bosses after them.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = (a, b) => { return OnCustomCompare(a, b); };
        
        // 初始化世界BOSS Unit列表 处理统一按钮的显示
        InitUnitList();
        
        // 初始化选中的  击杀UI 显示
        OnEnable();
        
        // 计算世界BOSS UI 初始化的时候选中的BOSS
        Start();
        
        // 检测世界BOSS开放剩余时间
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Resolves widgets by hard-coded hierarchy paths; a renamed node makes Find return null and
    /// the following GetComponent call throw.
    /// </summary>
    void InitAttribute()
    {
        ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();

        UnitList = ScrollView.transform.Find("List").GetComponent<UIGrid>();

        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        // Starts disabled so the list is not snapped to a child; SelectMonster sets the scroll
        // offset itself.
        CenterOnChild.enabled = false;

        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;

        CountDesc = transform.Find("RightBottomRoot/CountDesc").GetComponent<UILabel>();

        CountLabel = transform.Find("RightBottomRoot/CountLabel").GetComponent<UILabel>();

        Notice = transform.Find("BossPanel/Left/KillInfoPanel/Anchor/Bg/Notice").GetComponent<UILabel>();

        MonsterPanel = transform.Find("MonsterPanel").gameObject;

        MonsterName = transform.Find("MonsterPanel/Name").GetComponent<UILabel>();

        MonsterDesc = transform.Find("MonsterPanel/Desc").GetComponent<UILabel>();

        MonsterCount = transform.Find("MonsterPanel/RightBottom/Count").GetComponent<UILabel>();

        MonsterCountLabel = transform.Find("MonsterPanel/RightBottom/Count/CountLabel").GetComponent<UILabel>();

        BossPanel = transform.Find("BossPanel").gameObject;

        DropPanel = transform.Find("BossPanel/DropPanel").gameObject;

        AttentionSprite = transform.Find("BossPanel/DropPanel/Right/Attention/AttentionSprite").gameObject;

        KillInfoPanel = transform.Find("BossPanel/Left/KillInfoPanel").gameObject;

        // The array length comes from the enum count, but only slots 0 to 4 are assigned below.
        KillList = new UILabel[(int)EWorldBossRecBossCount.Count];

        KillList[0] = transform.Find("BossPanel/Left/KillInfoPanel/Anchor/Bg/InfoList/Desc1").GetComponent<UILabel>();

        KillList[1] = transform.Find("BossPanel/Left/KillInfoPanel/Anchor/Bg/InfoList/Desc2").GetComponent<UILabel>();

        KillList[2] = transform.Find("BossPanel/Left/KillInfoPanel/Anchor/Bg/InfoList/Desc3").GetComponent<UILabel>();

        KillList[3] = transform.Find("BossPanel/Left/KillInfoPanel/Anchor/Bg/InfoList/Desc4").GetComponent<UILabel>();

        KillList[4] = transform.Find("BossPanel/Left/KillInfoPanel/Anchor/Bg/InfoList/Desc5").GetComponent<UILabel>();

        attrList = GetAttrList();
        // attrList slots are positional: 0 pet-equip item prefab, 1 normal item prefab, 2 drop
        // scroll view, 3 drop grid.
        m_shenShouItemPrab = attrList.m_lstGameObj[0];
        m_AwardItem = attrList.m_lstGameObj[1];
        m_AwardItemSV = attrList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_AwardItemGrid = attrList.m_lstGameObj[3].GetComponent<UIGrid>();
    }

    /// <summary>
    /// Button slots 1, 3, 4, 5 and 6 map to boss info, open kill list, close kill list, go to boss,
    /// and toggle attention; slots 0 and 2 are not wired here.
    /// </summary>
    private void InitButton()
    {
        var lstUIButtons = attrList.m_lstUIButton;
        // Kept in a field as well as wired, because InitBossInfoPanel reads its position.
        BossBtn = lstUIButtons[1];
        EventDelegate.Add(BossBtn.onClick, OnBossInfoBtnClick);

        EventDelegate.Add(lstUIButtons[3].onClick, OnKillInfoPanelBtnClick);

        EventDelegate.Add(lstUIButtons[4].onClick, OnCloseKillInfoBtnClick);

        EventDelegate.Add(lstUIButtons[5].onClick, OnGotoBtnClick);

        EventDelegate.Add(lstUIButtons[6].onClick, OnAttentionBtnClick);
    }

    /// <summary>
    /// 刚开始 选中一个Boss
    /// </summary>
    void Start()
    {
        SelectMonster();
    }

    /// <summary>
    /// Re-shows a model hidden earlier and redraws the right side for CurSelectId before
    /// subscribing. OnDisable removes the same two handlers, so enable and disable must stay paired
    /// to avoid double registration.
    /// </summary>
    public override void OnEnable()
    {
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }
        InitRightPanel();

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);

        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);

        // Registers this window in the UI cache each time it is enabled.
        UIManager.AddCacheUIInfo((int)EWndKind.WindowID_BINGSHANMOYUDI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);

        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
    }

    /// <summary>
    /// Only hides the preview model; event handlers are removed in OnDisable.
    /// </summary>
    public override void OnDestroy()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }

    /// <summary>
    /// Runs the countdown refresh and the animation replay check each tick.
    /// </summary>
    public override void Update()
    {
        // 计算剩余时间
        UpdateCountDownTime();

        UpdateAnima();
    }

    #endregion

    #region 左侧列表

    /// <summary>
    /// Rows carry their Tab_WorldBoss id as the GameObject name. Hidden rows are named "-1" and are
    /// rejected by the negative check, so a stale click does nothing. A valid click clears all
    /// highlights, marks this row, stores the id, redraws the right side, and delays the skill
    /// animation by 2 seconds.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        int nValue = -1;
        if (!int.TryParse(go.name, out nValue))
        {
            return;
        }
        if (nValue < 0)
        {
            return;
        }
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nValue);
        if (vData == null)
        {
            return;
        }
        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003); // 切换Tab页面（世界BOSS左上角的）
        }
        IsFirst = false;
        ClearAllButton();
        // The dead flag picks the DieButton look for this row once another row is selected later.
        SetButtonSelect(go.transform, true, BossData.IsBossDie(nValue));
        CurSelectId = nValue;
        InitRightPanel();
        AnimaTime = Time.time + 2f;
    }

    #endregion

    #region 右侧界面

    /// <summary>
    /// 左侧信息小界面
    /// </summary>
    public void OnBossInfoBtnClick()
    {
        // Shows the selected boss's attribute tip; it does not change CurSelectId.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        
        InitBossInfoPanel();
    }
    
    #region 右侧右下角 击杀列表

    public void OnKillInfoPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        InitKillInfoPanel();
    }

    public void OnCloseKillInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // The panel is also deactivated right after starting the shared close animation, and
        // CloseKillInfoPanel deactivates it again when called back.
        UIAnimationUtil.CommonCloseUI(KillInfoPanel, CloseKillInfoPanel);
        KillInfoPanel.SetActive(false);
    }

    private void CloseKillInfoPanel()
    {
        KillInfoPanel.SetActive(false);
    }

    #endregion

    /// <summary>
    /// Sends the travel request for the selected boss; the outcome is handled outside this panel.
    /// </summary>
    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        
        BossData.RequestGotoWorldBoss(CurSelectId);
    }

    /// <summary>
    /// Toggles attention: it asks to add when not yet attentioned and to remove otherwise. Nothing
    /// changes locally here; the list and right side refresh when Event_UpdateBossAttention arrives
    /// in UpdateWorldBossAttention.
    /// </summary>
    public void OnAttentionBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        bool bAdd = !BossData.IsAttentioned(CurSelectId);
        CG_AttentionWorldBoss_Ask setMsg = new CG_AttentionWorldBoss_Ask();
        setMsg.BossId = CurSelectId;
        setMsg.Add = bAdd;
        NetworkSystem.Instance.SendMessage(setMsg);
    }

    #endregion

    #region 数据处理

    #region 左侧列表

    /// <summary>
    /// 初始化世界BOSS Unit列表 处理统一按钮的显示
    /// </summary>
    void InitUnitList()
    {
        // Cleared because rows are re-rendered below and ResetUnit registers their countdown
        // labels again.
        m_DicCountDown.Clear();
        int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        int nCount = 0;
        List<Tab_WorldBoss> vList = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < vList.Count; i++)
        {
            // Class is grouped by hundreds: with CurClassId 5, Class 512 gives 5 and passes, while
            // Class 612 gives 6 and is skipped.
            if (vList[i].Class / 100 != CurClassId) // Class用来判断Boss的朝向
            {
                continue;
            }

            // Bosses above the player's level limit are left out of the list entirely, not greyed
            // out.
            if (nLevel < vList[i].LevelLimit)
            {
                continue;
            }

            GameObject goUnit = null;
            // Existing children are reused by position; a clone is made only when the grid runs
            // out. For example, 7 matching bosses and 4 children reuse 4 and make 3.
            if (nCount < UnitList.transform.childCount)
            {
                goUnit = UnitList.transform.GetChild(nCount).gameObject;
                goUnit.SetActive(true);
            }
            if (goUnit == null)
            {
                goUnit = GameObject.Instantiate(UnitPrefab);
                goUnit.transform.parent = UnitList.transform;
                goUnit.transform.localPosition = Vector3.zero;
                goUnit.transform.localRotation = Quaternion.identity;
                goUnit.transform.localScale = Vector3.one;
            }
            
            // Assigning onClick instead of adding keeps a reused row from firing the handler more
            // than once.
            UIEventListener.Get(goUnit).onClick = OnBossUnitBtnClick;
            // The name is the row's id, read back by the click, event, compare, select and
            // countdown code through int parsing.
            goUnit.name = vList[i].Id.ToString();
            
            ResetUnit(goUnit.transform, vList[i]);

            nCount++;
        }
        // Extra children are hidden and renamed "-1" so id lookups skip them. For example, 7
        // matches and 10 children hide children 7 to 9.
        for (int i = nCount; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            trans.gameObject.SetActive(false);
            trans.name = "-1";
        }
        // Applies OnCustomCompare to the rows; hidden rows' "-1" names make the compare return -1
        // for them.
        UnitList.Reposition();
    }

    /// <summary>
    /// 处理每一个世界BOSS列表
    /// </summary>
    void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
        {
            return;
        }

        UILabel vLabel = null;

        long nTime = BossData.GetBossRespawnTime(vData.Id);
        /// 世界BOSS是否已复活
        bool bRespawn = nTime < ServerTimeHelper.CurServerTime;

        /// 世界BOSS为特殊类型
        bool bSpecial = vData.Type == (int)E_WorldBossType.Event;
        // A row is drawn as dead only for a non-Event boss that has not respawned; Event rows
        // never use the DieButton look.
        SetButtonSelect(trans, CurSelectId == vData.Id, !bSpecial && !bRespawn);

        Transform tranSpecial = trans.Find("Special");
        if (tranSpecial != null)
        {
            tranSpecial.gameObject.SetActive(bSpecial);
            if (bSpecial)
            {
                /// 名称
                Transform tranName = tranSpecial.Find("Name");
                if (tranName != null)
                {
                    // For Event bosses, Param is treated as a Tab_GroupPoint id; for other bosses,
                    // the same field is a Tab_RoleBaseAttr id.
                    Tab_GroupPoint vMapSceneData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
                    if (vMapSceneData != null)
                    {
                        UIManager.SetLabel(tranName.GetComponent<UILabel>(), vMapSceneData.Name);
                    }
                }
                /// 倒计时
                tranName = tranSpecial.Find("CountDown");
                if (tranName != null)
                {
                    vLabel = tranName.GetComponent<UILabel>();
                    if (vLabel != null)
                    {
                        // The Event countdown is shown and registered whatever bRespawn is, unlike
                        // the Normal branch below.
                        UIManager.SetLabel(vLabel, UITool.GetLeftTimeString(nTime));
                        if (!m_DicCountDown.ContainsKey(vData.Id))
                        {
                            m_DicCountDown.Add(vData.Id, vLabel);
                        }
                    }
                }
            }
        }
        
        tranSpecial = trans.Find("Normal");
        if (tranSpecial != null)
        {
            tranSpecial.gameObject.SetActive(!bSpecial);
            if (!bSpecial)
            {
                Tab_RoleBaseAttr vRoleData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
                if (vRoleData == null)
                {
                    // Leaving here also skips the Icon block at the end, so such a row keeps its
                    // previous icon.
                    return;
                }
                /// 世界BOSS未死亡
                Transform tranInfo = tranSpecial.Find("Alive");
                if (tranInfo != null)
                {
                    tranInfo.gameObject.SetActive(bRespawn);
                    if (bRespawn)
                    {
                        /// 名称
                        Transform tranName = tranInfo.Find("Name");
                        if (tranName != null)
                        {
                            vLabel = tranName.GetComponent<UILabel>();

                            // Builds name and level with no separator before "Lv.": for example,
                            // Name "Boss" and Level 60 give "BossLv.60". The pooled builder is
                            // returned after ToString.
                            StringBuilder vSb = MyStrBuilder.Get();
                            vSb.Append(vRoleData.Name);
                            vSb.Append("Lv.");
                            vSb.Append(vRoleData.Level);
                            string sLabel = vSb.ToString();
                            MyStrBuilder.Recycle(vSb);

                            UIManager.SetLabel(vLabel, sLabel);
                        }
                    }
                }
                /// 世界BOSS死亡
                tranInfo = tranSpecial.Find("Die");
                if (tranInfo != null)
                {
                    // Alive and Die are mutually exclusive on bRespawn, so exactly one name label
                    // shows for a normal boss.
                    tranInfo.gameObject.SetActive(!bRespawn);
                    if (!bRespawn)
                    {
                        /// 名称
                        Transform tranName = tranInfo.Find("Name");
                        if (tranName != null)
                        {
                            vLabel = tranName.GetComponent<UILabel>();

                            StringBuilder vSb = MyStrBuilder.Get();
                            vSb.Append(vRoleData.Name);
                            vSb.Append("Lv.");
                            vSb.Append(vRoleData.Level);
                            string sLabel = vSb.ToString();
                            MyStrBuilder.Recycle(vSb);
                            UIManager.SetLabel(vLabel, sLabel);
                        }
                    }
                }
                /// 关注
                tranInfo = tranSpecial.Find("Attention");
                if (tranInfo != null)
                {
                    // The star follows attention state only; it does not depend on alive or dead.
                    tranInfo.gameObject.SetActive(BossData.IsAttentioned(vData.Id));
                }
                /// 倒计时
                tranInfo = tranSpecial.Find("CountDown");
                if (tranInfo != null)
                {
                    tranInfo.gameObject.SetActive(!bRespawn);
                    if (!bRespawn)
                    {
                        vLabel = tranInfo.GetComponent<UILabel>();
                        if (vLabel != null)
                        {
                            UIManager.SetLabel(vLabel, UITool.GetLeftTimeString(nTime));
                            // A label is added only once per id; a later ResetUnit updates its
                            // text but keeps the first label registered.
                            if (!m_DicCountDown.ContainsKey(vData.Id))
                            {
                                m_DicCountDown.Add(vData.Id, vLabel);
                            }
                        }
                    }
                }
            }
        }
        tranSpecial = trans.Find("Icon");
        if (tranSpecial != null)
        {
            GrayUISprite icon = tranSpecial.GetComponent<GrayUISprite>();
            UIManager.SetSprite(icon, vData.Icon);
            // The icon is greyed only for a non-Event boss still waiting to respawn, matching the
            // dead look from SetButtonSelect.
            if (bSpecial || bRespawn)
            {
                icon.ClearGray();
            }
            else
            {
                icon.SetGray();
            }
        }
    }

    /// <summary>
    /// 设置左侧世界BOSS的选中情况
    /// </summary>
    void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        UIButton vUiBtn = trans.GetComponent<UIButton>();
        if (vUiBtn != null)
        {
            vUiBtn.isEnabled = !bSelect;
        }
        Transform tran = trans.Find("Button");
        if (tran != null)
        {
            Transform tranInfo = tran.Find("Select");
            if (tranInfo != null)
            {
                tranInfo.gameObject.SetActive(bSelect);
            }
            tranInfo = tran.Find("UnSelect");
            if (tranInfo != null)
            {
                tranInfo.gameObject.SetActive(!bSelect && !bDie);
            }
            tranInfo = tran.Find("DieButton");
            if (tranInfo != null)
            {
                tranInfo.gameObject.SetActive(!bSelect && bDie);
            }
        }
        tran = trans.Find("ButtonSelect");
        if (tran != null)
        {
            tran.gameObject.SetActive(bSelect);
        }

        tran = trans.Find("Icon");
        if (tran != null)
        {
            UISprite vSprite = tran.GetComponent<UISprite>();
            if (vSprite != null)
            {
                // 如果没有选中，将图标的明亮度调低
                Color vColor = vSprite.color;
                vColor.a = bSelect ? 1f : 0.7f;
                vSprite.color = vColor;
            }

        }
    }

    /// <summary>
    /// 有世界BOSS存活状态发生变化
    /// </summary>
    /// <param name="nBossId"> Tab_WorldBoss的Id </param>
    void UpdateWorldBossState(int nBossId)
    {
        // 也就是在游戏中的时候，世界BOSS恢复存活，那么此时的世界BOSS列表也应该下获取
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            int nValue = -1;
            if (!int.TryParse(trans.name, out nValue))
            {
                continue;
            }
            if (nValue != nBossId)
            {
                continue;
            }
            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nValue);
            if (vData == null)
            {
                continue;
            }

            ResetUnit(trans, vData);
        }
        /// 当前的显示的死亡人员列表，也发送了变化
        if (KillInfoPanel.activeSelf)
        {
            InitKillInfoPanel();
        }
    }

    /// <summary>
    /// 有改变世界BOSS关注状态协议需求 // 关注的话 怪物复活了就显示小星星
    /// </summary>
    /// <param name="nBossId"></param>
    /// <param name="bAdd"></param>
    void UpdateWorldBossAttention(int nBossId, bool bAdd)
    {
        /// 列表上关注小图标显隐变化
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            int nValue = -1;
            if (!int.TryParse(trans.name, out nValue))
            {
                continue;
            }
            if (nValue != nBossId)
            {
                continue;
            }
            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nValue);
            if (vData == null)
            {
                continue;
            }

            ResetUnit(trans, vData);
        }
        /// 右侧界面关注图标显隐变化
        if (nBossId == CurSelectId)
        {
            InitRightPanel();
        }
        /// 提示关注或取消关注成功
        if (bAdd)
        {
            string sContent = StrDictionary.GetClientDictionaryString(11158);
            MessageBoxLogic.OpenOKBox(sContent, null, null);
        }
        else
        {
            MessageTipManager.ShowTips((int)E_BossTip.ID_BOSS_CANCEL_ATTENTION_OK);
        }
    }

    #endregion

    #region 右侧界面数据

    /// <summary>
    /// The model loads first, then one of the two panels by boss type, then the count label. An
    /// unknown CurSelectId falls to the boss panel, whose drop setup returns early.
    /// </summary>
    void InitRightPanel()
    {
        InitModel();
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData != null && vData.Type == (int)E_WorldBossType.Event)
        {
            InitMonsterPanel();
        }
        else
        {
            InitWorldBossPanel();
        }
        InitCountlabel();
    }

    /// <summary>
    /// The Event-boss view: group-point name, a fixed description string, and a count from
    /// GetWorldBossData.
    /// </summary>
    void InitMonsterPanel()
    {
        MonsterPanel.SetActive(true);
        BossPanel.SetActive(false);

        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }

        Tab_GroupPoint vMapSceneData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
        if (vMapSceneData == null)
        {
            return;
        }

        UIManager.SetLabel(MonsterName, vMapSceneData.Name);

        UIManager.SetLabel(MonsterDesc, StrDictionary.GetClientDictionaryString(46102));
        
        int nCount = BossData.GetWorldBossData(CurSelectId);

        UIManager.SetLabel(MonsterCountLabel, StrDictionary.GetClientDictionaryString(46108));
        UIManager.SetLabel(MonsterCount, nCount.ToString());
        // A positive count uses quality color 1, and zero or less uses quality color 5.
        UIManager.SetLabelColor(MonsterCount, nCount > 0 ? ColorManager.ItemQualityColor[1] : ColorManager.ItemQualityColor[5]);
    }

    void InitWorldBossPanel()
    {
        MonsterPanel.SetActive(false);
        BossPanel.SetActive(true);

        InitDropPanel();
    }

    /// <summary>
    /// Reuses the same FakeObject. A reload happens only when there is no loaded model or the
    /// boss's FakeObjID differs from it, so switching between bosses that share a model keeps the
    /// current one.
    /// </summary>
    void InitModel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }

        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != vData.FakeObjID)
        {
            AnimaLogic = null;
            FakeObj.initFakeObject(vData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }

    /// <summary>
    /// Shows the difference between the max and the count that GetWorldBossTireCount returns for
    /// the boss's Tired group, over the max. For example, max 5 and count 5 give "0/5", with the 0
    /// in [F93F4C]. The whole text is wrapped in [FBFFFF], and the description string depends on
    /// whether the boss is an Event boss.
    /// </summary>
    void InitCountlabel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }

        int nMaxCount = -1;
        int nCount = BossData.GetWorldBossTireCount(vData.Tired, out nMaxCount);

        int nNum = nMaxCount - nCount;

        StringBuilder vSb = MyStrBuilder.Get();

        if (nNum <= 0)
        {
            vSb.Append(ChatTool.SetTextColor("[F93F4C]", nNum.ToString()));
        }
        else
        {
            vSb.Append(nNum);
        }

        vSb.Append("/");
        vSb.Append(nMaxCount);
        string value = vSb.ToString();
        MyStrBuilder.Recycle(vSb);

        UIManager.SetLabel(CountLabel, ChatTool.SetTextColor("[FBFFFF]", value));

        if (vData.Type == (int)E_WorldBossType.Event) // 特殊刷新时间的怪物
        {
            UIManager.SetLabel(CountDesc, StrDictionary.GetClientDictionaryString(46103));
        }
        else
        {
            UIManager.SetLabel(CountDesc, StrDictionary.GetClientDictionaryString(46104));
        }
    }

    /// <summary>
    /// Rebuilds the drop grid from ShowItemIDList, skipping negative ids. Pet-equip items use the
    /// shen-shou prefab with a preview click, and other items use the normal item prefab with a
    /// CItem. Rows past the last used index are hidden, and the attention sprite is updated last.
    /// </summary>
    void InitDropPanel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }
        Tab_RoleBaseAttr vData1 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (vData1 == null)
        {
            return;
        }

        NGUITools.DestroyChildren(m_AwardItemGrid.transform);
        int nCount = 0;
        for (int i = 0; i < vData.ShowItemIDList.Count; i++)
        {
            int nItemId = vData.ShowItemIDList[i];
            if (nItemId < 0)
            {
                continue;
            }
            UnityEngine.GameObject goItem;
            var vClass = ItemTool.GetItemClass(nItemId);
            if (vClass == EItemClass.EIC_PET_EQUIP)
            {
                goItem = UITool.GetOrCreateGo(nCount, m_AwardItemGrid.transform, m_shenShouItemPrab);
                var uiButton = goItem.GetComponent<UIButton>();
                var shenShouItemCtrl = CheckAndAddComp<ShenShouItemCtrl>(goItem.gameObject, true, null);
                shenShouItemCtrl.SetItem(nItemId);
                shenShouItemCtrl.SetBtnOnCkickNone();
                shenShouItemCtrl.IsEquiped(false);
                shenShouItemCtrl.IsShowBtn(false);
                // Clearing first keeps a reused row from piling up preview handlers.
                uiButton.onClick.Clear();
                uiButton.onClick.Add(new EventDelegate(shenShouItemCtrl.PreviewBtnOnClick));
                nCount++;
            }
            else
            {
                goItem = UITool.GetOrCreateGo(nCount, m_AwardItemGrid.transform, m_AwardItem);
                var uiButton = goItem.GetComponent<UIButton>();
                var itemCtrl = CheckAndAddComp<UIItemCtrl>(goItem, true, null);
                var cItem = itemCtrl.Item;
                if (cItem == null)
                {
                    // A fresh CItem is made only when the control has none; an existing one is
                    // cleaned and reused.
                    cItem = new CItem();
                }
                cItem.CleanUp();
                cItem.ItemId = vData.ShowItemIDList[i];
                itemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.GiftList));
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                nCount++;
            }
        }
        UITool.SetChildActiveFalse(nCount, m_AwardItemGrid.transform);
        m_AwardItemGrid.Reposition();
        
        AttentionSprite.SetActive(BossData.IsAttentioned(CurSelectId));
    }

    #endregion

    #region 右侧界面信息

    /// <summary>
    /// Fills m_AttrNum in the same order as m_StrId, so each tip id pairs with its value.
    /// </summary>
    void InitBossInfoPanel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vData == null)
        {
            return;
        }

        m_AttrNum.Clear();
        m_AttrNum.Add(vData.MaxHP);
        m_AttrNum.Add(vData.PAttack);
        m_AttrNum.Add(vData.PMDefense);
        m_AttrNum.Add(vData.Hit);
        m_AttrNum.Add(vData.Dodge);

        var widgetPos = UIRoot.list[0].transform.InverseTransformPoint(BossBtn.transform.position);
        LogModule.DebugLog(widgetPos);
        // The tip appears at the fixed m_AttrTipPos.
        Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }

    /// <summary>
    /// 击杀列表信息
    /// </summary>
    void InitKillInfoPanel()
    {
        KillInfoPanel.gameObject.SetActive(true);
        List<SMDBossKillInfo> vList = BossData.GetBossKillInfo(CurSelectId); // 表明当前世界BOSS怪物死亡记录
        if (vList == null)
        {
            return;
        }
        // An empty list shows the notice text, and the loop below then hides all five labels
        // because nIndex starts at -1.
        if (vList.Count <= 0)
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        else
        {
            Notice.gameObject.SetActive(false);
        }
        int nIndex = vList.Count - 1; // 创建Label，根据复活和死亡时间进行刷新（如果是刷新的话，这个时候重新获取当前死亡列表，重新设置Label值）
        for (int i = 0; i < KillList.Length; i++)
        {
            if (nIndex < 0)
            {
                KillList[i].gameObject.SetActive(false);
                continue;
            }
            KillList[i].gameObject.SetActive(true);
            UIManager.SetLabel(KillList[i], ChatTool.SetTextColor("[EADC96FF]", StrDictionary.GetClientDictionaryString(11157, vList[nIndex].KillerName)));
            Transform tran = KillList[i].transform.Find("Time");
            if (tran != null)
            {
                UILabel vLabel = tran.GetComponent<UILabel>();
                UIManager.SetLabel(vLabel, UITool.GetWorldBossKillTime(vList[nIndex].KillTime));
            }
            nIndex--;
        }
    }

    #endregion

    /// <summary>
    /// 清除当前世界BOSS列表的选中按钮显示
    /// </summary>
    void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            SetButtonSelect(trans, false, BossData.IsBossDie(int.Parse(trans.name)));
        }
    }

    /// <summary>
    /// 处理倒计时
    /// </summary>
    void UpdateCountDownTime()
    {
        // Keys are only read here, since ResetUnit does not add keys for ids already present.
        Dictionary<int, UILabel>.KeyCollection vList = m_DicCountDown.Keys;
        foreach (int nKey in vList)
        {
            // Labels hidden on their row, such as the Normal countdown of a respawned boss, are
            // skipped.
            if (!m_DicCountDown[nKey].gameObject.activeSelf)
            {
                continue;
            }
            long nTime = BossData.GetBossRespawnTime(nKey);
            
            /// 世界BOSS是否已复活
            bool bRespawn = nTime < ServerTimeHelper.CurServerTime;
            // Once a boss respawns, the whole row is redrawn; for a normal boss this hides the
            // countdown, so later passes skip it.
            if (bRespawn)
            {
                 Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nKey);
                if (vData != null)
                {
                    // The label's grandparent is passed as the row; this is the row root above
                    // the "Normal" or "Special" child, as InitUnitList passes.
                    ResetUnit(m_DicCountDown[nKey].transform.parent.parent, vData);
                }
                continue;
            }
            UIManager.SetLabel(m_DicCountDown[nKey], UITool.GetLeftTimeString(nTime));
        }
    }

    /// <summary>
    /// 世界BOSS UI 初始化的时候选中的BOSS
    /// 
    /// 首先会判断玩家的等级，然后的话选择等级的前一个BOSS（不过是排序过的）
    /// 如果在第一个的话，那么就默认会选择第一个
    /// </summary>
    void SelectMonster()
    {
        ScrollView.ResetPosition();
        GameObject goSelect = null;
        float fY = 0f;
        int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        Transform vTran = null;
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            vTran = UnitList.transform.GetChild(i);
            // Hidden rows are skipped, so a "-1" row never becomes the selection.
            if (!vTran.gameObject.activeSelf)
            {
                continue;
            }
            int nValue = -1;
            if (!int.TryParse(vTran.name, out nValue))
            {
                continue;
            }
            Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nValue);
            if (vData == null)
            {
                continue;
            }
            Tab_RoleBaseAttr vRoleData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
            if (vRoleData == null)
            {
                continue;
            }
            if (vRoleData.Level <= nLevel) // BOSS等级不高于玩家等级
            {
                goSelect = vTran.gameObject;
                // The row's local Y is negated below to become the scroll offset.
                fY = vTran.localPosition.y; // BOSS的Y坐标？
            }
            else
            {
                // Assumes rows are in rising level order, which the custom sort provides for
                // non-Event bosses.
                break; // 或者说世界BOSS列表是按照等级排序的话  也就是找到目标等级的前一个BOSS
            }
        }

        // Checked after the loop because GetChild(0) below needs at least one child.
        if (UnitList.transform.childCount <= 0)
        {
            return;
        }
        if (goSelect == null)
        {
            fY = 0f;
            goSelect = UnitList.transform.GetChild(0).gameObject;
        }

        UIManager.SetScrollViewOffset(ScrollView, -fY, false);
        ScrollView.RestrictWithinBounds(true);
        // Routed through the click handler so selection, highlight and right-side redraw use the
        // same path; IsFirst keeps this call silent.
        OnBossUnitBtnClick(goSelect);
    }

    /// <summary>
    /// 排序用的
    /// </summary>
    int OnCustomCompare(Transform a, Transform b)
    {
        int nValue1 = -1;
        if (!int.TryParse(a.name, out nValue1)) // a.name 世界BOSS的Id
        {
            return -1;
        }
        int nValue2 = -1;
        if (!int.TryParse(b.name, out nValue2))
        {
            return -1;
        }
        Tab_WorldBoss vData1 = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nValue1);
        if (vData1 == null)
        {
            return -1;
        }
        // Returns 1 when the first side is an Event boss, so two Event bosses compare as 1 both
        // ways and their relative order is not stable.
        if (vData1.Type == (int)E_WorldBossType.Event)
        {
            return 1;
        }
        Tab_WorldBoss vData2 = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nValue2);
        if (vData2 == null)
        {
            return -1;
        }
        // A non-Event first row is placed before an Event second row.
        if (vData2.Type == (int)E_WorldBossType.Event)
        {
            return -1;
        }
        Tab_RoleBaseAttr vRoleData1 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData1.Param);
        if (vRoleData1 == null)
        {
            return -1;
        }
        Tab_RoleBaseAttr vRoleData2 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData2.Param); // 通过Id获取到对应等级
        if (vRoleData2 == null)
        {
            return -1;
        }
        if (vRoleData1.Level < vRoleData2.Level) // 获取到BOSS Level
        {
            return -1;
        }
        else if (vRoleData1.Level == vRoleData2.Level)
        {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// 这个UI Update函数用的
    /// </summary>
    private void UpdateAnima()
    {
        if (AnimaTime >= Time.time)
        {
            return;
        }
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
                Tab_SkillEx vSkillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(vData.ShowSkill);
                if (vSkillEx != null)
                {
                    // A missing skill row plays nothing but still resets the 8-second wait below.
                    AnimaLogic.Play(vSkillEx.SatrtMotionId); // BOSS动画
                }
            }
            AnimaTime = Time.time + 8f; // 每八秒播放一次动作
        }
    }

    #endregion
}
