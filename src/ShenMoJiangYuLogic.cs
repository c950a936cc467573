/*
 * Drives a boss browser panel: a scrollable list of world bosses filtered by a class and floor,
 * plus a right-hand panel for the selected boss showing its model, name, drops, entry count,
 * elemental requirements and kill history, with a button that sends the player to the boss. Awake
 * resolves every UI reference, wires the buttons and builds the list, then runs OnEnable and Start
 * itself; Start picks an initial boss through the same floor-click and unit-click handlers the
 * player uses. Three fields carry the selection between calls: CurClassId and CurFloorId filter
 * table rows by Class/100 and Class%100, and CurSelectId is the boss every right-panel refresh
 * reads. Each list unit is named after its boss ID, and several handlers parse that name back to
 * find the boss, so hidden spare units are renamed "-1". Dead bosses register their countdown
 * label in m_DicCountDown, and Update rewrites those labels until the boss respawns, then rebuilds
 * the unit.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using Games;
using Games.FakeObject;
using Games.Item;
using Games.Animation_Modle;
public class ShenMoJiangYuLogic : ComponentBase
{
    /// <summary>
    /// Boss table IDs whose GoldAttackElectric value gates the lock overlays in UpdateFloor2State;
    /// each is passed to FloorLockOnClick so the tip can quote the required value.
    /// </summary>
    private const int m_Peace2FirstBossId = 8101;
    private const int m_Battle2FirstBossId = 8301;
    private const int m_Battle3FirstBossId = 8401;
    /// <summary>
    /// Client dictionary string IDs for the five rows of the boss attribute tip; ShowBossAttrTips
    /// pairs them by index with the five values built in ShowBossAttrInfoPanel, so their order must
    /// match that list.
    /// </summary>
    List<int> m_StrId = new List<int>();
    /// <summary>
    /// Maps boss ID to the countdown label of a dead boss's unit; cleared by InitUnitList, filled
    /// by ResetUnit, and read every tick by UpdateCountDownTime.
    /// </summary>
    Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();

    //  引用
    GameObject UnitPrefab = null;                               //  怪物列表单元
    UIGrid UnitList = null;                                     //  怪物列表
    UIScrollView ScrollView = null;                             //  怪物列表ScrollView
    UIGrid DropList = null;                                     //  掉落列表
    UICenterOnChild CenterOnChild = null;                       //  怪物列表居中
    Transform FloorBtnList = null;                              //  层列表
    Transform FloorBtnList2 = null;                             //  层列表
    UILabel EnterCountLabel = null;                             //  次数
    UILabel EnterCountDesc = null;                              //  次数描述
    UILabel TuTengTimeLabel = null;                             //  倒计时  
    UILabel TuTengDesc = null;                                  //  描述
    GameObject[] BgList = null;                                 //  左边背景框
    Transform ItemList = null;                                  //  右边移动的内容
    UILabel MonsterName = null;                                 //  怪物名字
    UILabel MonsterDesc = null;                                 //  怪物描述
    UITexture FakeObjTexture = null;                            //  怪物模型
    UILabel[] AttrValue = null;                                 //  一级属性
    UILabel[] AttrName = null;                                  //  一级属性

    //  数据
    int CurClassId = -1;                                        //  当前层
    /// <summary>
    /// CurClassId and CurFloorId are compared with Class/100 and Class%100 of each boss row, so a
    /// row with Class 1802 belongs to class 18, floor 2.
    /// </summary>
    int CurFloorId = -1;                                        //  当前层
    int CurSelectId = -1;                                       //  当前选中的Boss的ID
    /// <summary>
    /// Class values the two floor button groups assign: buttons under FloorList set CurClassId to
    /// ClassId, buttons under FloorList2 set it to ClassId2.
    /// </summary>
    int ClassId = 18;                                           //  class
    int ClassId2 = 19;                                           //  class
    FakeObject FakeObj = null;                                  //  怪物展示
    /// <summary>
    /// Time.time after which UpdateAnima may play the model's skill motion; set two seconds ahead
    /// on each boss selection.
    /// </summary>
    float AnimaTime = 0.0f;                                     //  动画时间
    AnimationLogic AnimaLogic = null;                           //  动画控制器

    /// <summary>
    /// Suppresses the click sound on the first boss selection, which comes from Start rather than
    /// from the player.
    /// </summary>
    bool IsFirst = true;
    GameObject m_GuShenPrefab = null;
    GameObject m_ItemPrefab = null;
    GameObject m_GuShenDiaPrefab = null;

    UIButton m_BossInfoBtn;
    UIButton m_ShopBtn;
    TweenPosition m_TweenPos = null;

    GameObject m_MiTelvarelTips = null; // 秘境

    UIButton m_AddCountBtn = null;

    GameObject m_KillInfoObj;
    GameObject m_AttrObj;

    GameObject m_Floor1Lock;
    GameObject m_Floor2Lock1;
    GameObject m_Floor2Lock2;

    GameObject KillInfoPanel = null;
    UILabel[] KillList = null;
    UILabel Notice = null;

    /// <summary>
    /// Shortcut to the shared world boss data (respawn times, tired counts, kill logs) in the
    /// player data pool.
    /// </summary>
    WorldBossData BossData
    {
        get { return GameManager.gameManager.PlayerDataPool.WorldBossData; }
    }

    public override void Awake()
    {                   
        // Five string IDs, one per attribute shown by ShowBossInfoPanel, in the same order as its
        // value list.
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(252);
        m_StrId.Add(254);
        m_StrId.Add(256);
        
        // InitAttribute must run before InitButton, which hooks m_AddCountBtn and needs it already
        // found.
        InitAttribute();
        InitButton();

        FakeObjTexture.gameObject.SetActive(false);

        CurClassId = 18;
        CurFloorId = 1;
        CurSelectId = -1;
                
        // The custom sort is set before the first InitUnitList so its Reposition already orders
        // units through OnCustomCompare.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;
        // Builds the list for class 18, floor 1 first; this also renames every existing child to a
        // numeric name, which ClearAllButton later needs because it uses int.Parse.
        InitUnitList();
        // OnEnable and Start are invoked explicitly here so the panel is filled and a boss is
        // selected as soon as Awake finishes.
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand); // 1 秒钟触发一次
    }

    private void InitAttribute()
    {
        // The AttributeList holds prefabs and buttons by index; indexes 1 to 3 here supply the
        // mythic, normal and mythic-diamond drop item prefabs used by InitDropPanel.
        AttributeList tempAttr = GetAttrList();
        ScrollView = transform.Find("LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = transform.Find("LeftList/Scroll View/List").GetComponent<UIGrid>();
        DropList = transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList").GetComponent<UIGrid>();
        // The unit template lives inside the list itself, so InitUnitList reuses it as child 0 and
        // clones it for further units.
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;
        CenterOnChild = UnitList.GetComponent<UICenterOnChild>();
        CenterOnChild.enabled = false;
        FloorBtnList = transform.Find("FloorList");
        FloorBtnList2 = transform.Find("FloorList2");
        EnterCountLabel = transform.Find("Tire").GetComponent<UILabel>();
        EnterCountDesc = EnterCountLabel.transform.Find("TireDesc").GetComponent<UILabel>();
        TuTengTimeLabel = transform.Find("BottomLeft/CountLabel").GetComponent<UILabel>();
        TuTengDesc = TuTengTimeLabel.transform.Find("CountDesc").GetComponent<UILabel>();
        // ItemList and DropList point to the same DropList node: ItemList is cleared and filled
        // with drop items, DropList is repositioned afterwards.
        ItemList = transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList");
        m_TweenPos = transform.Find("BossPanel/DropPanel/SV").GetComponent<TweenPosition>();
        MonsterName = transform.Find("MonsterPanel/Name").GetComponent<UILabel>();
        MonsterDesc = transform.Find("MonsterPanel/Desc").GetComponent<UILabel>();
        FakeObjTexture = transform.Find("Texture").GetComponent<UITexture>();
        m_MiTelvarelTips = transform.Find("MiTelvaRelTips").gameObject;
        m_AttrObj = transform.Find("Attr").gameObject;
        m_AddCountBtn = EnterCountLabel.transform.Find("AttBtn")?.GetComponent<UIButton>();
        // Lock overlays on the second floor button of the first group and on the second and third
        // buttons of the second group; UpdateFloor2State toggles them.
        m_Floor1Lock = FloorBtnList.transform.Find("2/Lock")?.gameObject;
        m_Floor2Lock1 = FloorBtnList2.transform.Find("2/Lock")?.gameObject;
        m_Floor2Lock2 = FloorBtnList2.transform.Find("3/Lock")?.gameObject;

        // Only the labels of rows 2 and 4 get names rewritten, matching the two values
        // InitBossInfoPanel fills.
        AttrName = new UILabel[2];
        AttrName[0] = transform.Find("BossInfoPanel/AttrList/Attr2").GetComponent<UILabel>();
        AttrName[1] = transform.Find("BossInfoPanel/AttrList/Attr4").GetComponent<UILabel>();

        AttrValue = new UILabel[5];
        AttrValue[0] = transform.Find("BossInfoPanel/AttrList/Attr0/Value").GetComponent<UILabel>();
        AttrValue[1] = transform.Find("BossInfoPanel/AttrList/Attr1/Value").GetComponent<UILabel>();
        AttrValue[2] = transform.Find("BossInfoPanel/AttrList/Attr2/Value").GetComponent<UILabel>();
        AttrValue[3] = transform.Find("BossInfoPanel/AttrList/Attr3/Value").GetComponent<UILabel>();
        AttrValue[4] = transform.Find("BossInfoPanel/AttrList/Attr4/Value").GetComponent<UILabel>();


        m_GuShenPrefab = tempAttr.m_lstGameObj[1];
        m_ItemPrefab = tempAttr.m_lstGameObj[2];
        m_GuShenDiaPrefab = tempAttr.m_lstGameObj[3];
               
        BgList = new GameObject[3];
        BgList[0] = transform.Find("Frame/XuanMing").gameObject;
        BgList[1] = transform.Find("Frame/ChunYang").gameObject;
        BgList[2] = transform.Find("Frame/WuJi").gameObject;

        KillInfoPanel = transform.Find("LeftList/KillInfoPanel").gameObject;
        KillList = new UILabel[5];
        KillList[0] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc1").GetComponent<UILabel>();
        KillList[1] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc2").GetComponent<UILabel>();
        KillList[2] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc3").GetComponent<UILabel>();
        KillList[3] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc4").GetComponent<UILabel>();
        KillList[4] = transform.Find("LeftList/KillInfoPanel/InfoList/Desc5").GetComponent<UILabel>();
        Notice = transform.Find("LeftList/KillInfoPanel/Notice").GetComponent<UILabel>();
        // Kill rows start hidden; InitKillInfoPanel shows as many as there are kill records, up to
        // five.
        for (int i = 0; i < KillList.Length;++i)
        {
            KillList[i].gameObject.SetActive(false);
        }
    }

    private void InitButton()
    {
        // Buttons are taken by index from the AttributeList, so the order of that list decides
        // which handler each button receives.
        AttributeList tempAttr = GetAttrList();

        UIButton tempButton;       
        //  安抚神玺
        tempButton = tempAttr.m_lstUIButton[0];
        // Index 0 only has its onClick cleared and gets no handler.
        tempButton.onClick.Clear();

        //  层按钮
        tempButton = tempAttr.m_lstUIButton[1];
        tempButton.onClick.Clear();
        // All three floor buttons share one handler, which reads the floor number from the
        // button's GameObject name.
        UIEventListener.Get(tempButton.gameObject).onClick = OnFloorBtnClick;
        tempButton = tempAttr.m_lstUIButton[2];
        tempButton.onClick.Clear();
        UIEventListener.Get(tempButton.gameObject).onClick = OnFloorBtnClick;
        tempButton = tempAttr.m_lstUIButton[3];
        tempButton.onClick.Clear();
        UIEventListener.Get(tempButton.gameObject).onClick = OnFloorBtnClick;

        //  前往
        tempButton = tempAttr.m_lstUIButton[4];
        tempButton.onClick.Clear();
        UIEventListener.Get(tempButton.gameObject).onClick = OnGotoBtnClick;

        //  帮助按钮
        tempButton = tempAttr.m_lstUIButton[5];
        tempButton.onClick.Clear();
        UIEventListener.Get(tempButton.gameObject).onClick = OnHelpBtnClick;

        //  商店
        tempButton = tempAttr.m_lstUIButton[6];
        tempButton.onClick.Clear();
        UIEventListener.Get(tempButton.gameObject).onClick = OnShopBtnClick;

        //  按钮
        tempButton = tempAttr.m_lstUIButton[7];
        tempButton.onClick.Clear();
        UIEventListener.Get(tempButton.gameObject).onClick = ShowBossInfoPanel;

        // 击杀信息
        tempButton = tempAttr.m_lstUIButton[8];
        m_KillInfoObj = tempButton.gameObject;
        tempButton.onClick.Clear();
        UIEventListener.Get(tempButton.gameObject).onClick = OnKillInfoPanelBtnClick;

        tempButton = tempAttr.m_lstUIButton[9];
        tempButton.onClick.Clear();
        UIEventListener.Get(tempButton.gameObject).onClick = OnCloseKillInfoBtnClick;

        // Indexes 10 to 12 are the second floor group; their handler sets CurClassId to ClassId2
        // instead of ClassId.
        tempButton = tempAttr.m_lstUIButton[10];
        tempButton.onClick.Clear();
        UIEventListener.Get(tempButton.gameObject).onClick = OnFloorBtnClick2;

        tempButton = tempAttr.m_lstUIButton[11];
        tempButton.onClick.Clear();
        UIEventListener.Get(tempButton.gameObject).onClick = OnFloorBtnClick2;
        tempButton = tempAttr.m_lstUIButton[12];
        tempButton.onClick.Clear();
        UIEventListener.Get(tempButton.gameObject).onClick = OnFloorBtnClick2;

        // The add-count button is found with a null-conditional lookup in InitAttribute, but this
        // line dereferences it unconditionally.
        m_AddCountBtn.onClick.Add(new EventDelegate(AddCountBtnOnClick));
    }

    void Start()
    {
	    //  选中第一个有效怪物
        SelectMonster();
    }

    public override void OnEnable()
    {
        // Re-shows the model that OnDisable hid without destroying it.
        if (FakeObj != null)
            FakeObj.ShowFakeObj();

        InitRightPanel();
        InitBossAttrShow();

        UpdateFloorState();

        // Boss state updates refresh matching units; the buy-count event re-reads the entry count
        // after AddCountBtnOnClick's dialog opens. Both are removed again in OnDisable.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI, InitCountlabel);
        // Restarts the drop panel slide-in each time the panel becomes visible.
        m_TweenPos.ResetToBeginning();
        m_TweenPos.PlayForward();
    }

    public override void Update()
    {
        // Driven by the one-second update timer created in Awake, so countdown labels change once
        // per second.
        UpdateCountDownTime();
    }

    public override void OnDisable()
    {
        // HideFakeObj(false) hides the model while keeping it for the next OnEnable; OnDestroy
        // passes true instead.
        if (FakeObj != null)
            FakeObj.HideFakeObj(false);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI, InitCountlabel);
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable so event listeners are removed before references are cleared.
        OnDisable();

        if (FakeObj != null)
            FakeObj.HideFakeObj(true);

        UnitPrefab = null;
        UnitList = null;
        DropList = null;
        CenterOnChild = null;
        FloorBtnList = null;
        FloorBtnList2 = null;
        EnterCountLabel = null;
        EnterCountDesc = null;
        TuTengTimeLabel = null;
        TuTengDesc = null;
        BgList = null;
        ItemList = null;
        MonsterName = null;
        MonsterDesc = null;
        FakeObjTexture = null;
        AttrValue = null;
        AttrName = null;
        FakeObj = null;
        AnimaLogic = null;
        m_AddCountBtn = null;
    }

    //  怪物层列表点击
    public void OnBossUnitBtnClick(GameObject go)
    {
        // Handles a click on a boss unit: the unit name is the boss ID; units named "-1" or with
        // non-numeric names are ignored, and IDs absent from the boss table stop the handler
        // before any state changes.
        int tempId = -1;
        if (!int.TryParse(go.name, out tempId))
            return;
        if (tempId < 0)
            return;

        Tab_WorldBoss tempData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(tempId);
        if (tempData == null)
            return;

        // The kill info button is shown only for bosses of Type 0.
        m_KillInfoObj.gameObject.SetActive(tempData.Type ==0);

        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        }        
        IsFirst = false;
            
        // Every unit is first reset to unselected, then only the clicked one is marked selected,
        // so exactly one unit shows the selected state.
        ClearAllButton();

        CurSelectId = tempId;
        // Marking a unit selected also disables its UIButton, so clicking the current boss again
        // does nothing.
        SetButtonSelect(go.transform, true, BossData.IsBossDie(tempId));

        // Everything in the right panel reads CurSelectId, so it must be assigned before these
        // refreshes.
        InitRightPanel();
        InitBossAttrShow();

        UpdateFloorState();
        // Gives the model two seconds before UpdateAnima may play a skill motion.
        AnimaTime = Time.time + 2.0f;
    }

    //  层按钮点击
    public void OnFloorBtnClick(GameObject go)
    {
        // Handles a first-group floor button: the button name is the floor number, and the list is
        // rebuilt for class ClassId on that floor before the first unit is auto-selected.
        int tempId = -1;
        if (!int.TryParse(go.name, out tempId))
            return;
        if (tempId < 0)
            return;

        // Clearing also hides all three background frames in BgList.
        ClearAllFloorBtn();     //  点击清楚所有层按钮状态
        SetFloorBtnSelect(go.transform, true);

        CurFloorId = tempId;
        CurClassId = ClassId;   //  设置层数                   
        InitUnitList();     //  初始化怪物列表
        // Child 0 is the first boss matched by InitUnitList in table order; if no boss matched,
        // child 0 is named "-1" and OnBossUnitBtnClick returns without selecting anything.
        OnBossUnitBtnClick(UnitList.transform.GetChild(0).gameObject);
    }

    //  层按钮点击2
    public void OnFloorBtnClick2(GameObject go)
    {
        // Same flow as OnFloorBtnClick but for the second button group, assigning ClassId2.
        int tempId = -1;
        if (!int.TryParse(go.name, out tempId))
            return;
        if (tempId < 0)
            return;

        ClearAllFloorBtn();     //  点击清楚所有层按钮状态
        SetFloorBtnSelect(go.transform, true);

        CurFloorId = tempId;
        CurClassId = ClassId2;   //  设置层数                   
        InitUnitList();     //  初始化怪物列表
        OnBossUnitBtnClick(UnitList.transform.GetChild(0).gameObject);
    }

    //  传送按钮
    public void OnGotoBtnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // Inside the ShenMo scene the jump is refused with a tip and no message is sent.
        if (Utils.IsShenMoPanel(GameManager.gameManager.RunningScene))
        {
            //  在神魔之界副本界面时，不能前往
            MessageTipManager.ShowTips(99245);
        }
        else
        {
            //  异界协议
            CG_GoToWanMoDao msg = new CG_GoToWanMoDao();
            // Two messages go out for one click: this one with Type 0 and the boss ID, then the
            // world boss request sent through RequestGotoWorldBoss.
            msg.Type = 0;
            msg.BossId = CurSelectId;
            NetworkSystem.Instance.SendMessage(msg);
            // The panel is closed before the second request; ExitSceneGotoBoss also closes it
            // again with the flag false.
            UIManager.CloseUI(UIInfo.ShenYuServerUI);
            //  传送场景
            RequestGotoWorldBoss(CurSelectId);
        }
    }

    /// <summary>
    /// Refreshes the floor lock overlays; called after every boss selection and on enable.
    /// </summary>
    private void UpdateFloorState()
    {
        UpdateFloor2State();
    }

    private void UpdateFloor2State()
    {
        // The player's GoldAttackElectric value is compared with each gating boss's requirement; a
        // floor stays locked while the requirement is greater than it.
        long tetiaryMirageLevel = GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackElectric;
        var boss2FirstTab = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_Peace2FirstBossId);
        if (boss2FirstTab != null)
        {
            // Example: the gating boss requires 300 and the player has 250, so 300 > 250 shows the
            // lock; with 300 or more the lock hides.
            m_Floor1Lock.gameObject.SetActive(boss2FirstTab.GoldAttackElectric > tetiaryMirageLevel);
            if (m_Floor1Lock.gameObject.activeSelf)
            {
                // Each refresh with the lock visible adds a new delegate to the lock button's
                // onClick list; the list is not cleared first.
                m_Floor1Lock.GetComponent<UIButton>().onClick.Add(new EventDelegate(() =>
                {
                    FloorLockOnClick(m_Peace2FirstBossId);
                }));
            }
        }

        var boss2FirstTab2 = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_Battle2FirstBossId);
        if(boss2FirstTab2 != null)
        {
            m_Floor2Lock1.gameObject.SetActive(boss2FirstTab2.GoldAttackElectric > tetiaryMirageLevel);
            if (m_Floor2Lock1.gameObject.activeSelf)
            {
                m_Floor2Lock1.GetComponent<UIButton>().onClick.Add(new EventDelegate(() =>
                {
                    FloorLockOnClick(m_Battle2FirstBossId);
                }));
            }
        }

        var boss3FirstTab = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_Battle3FirstBossId);
        // The third button in the second group also needs GuShen entry 3 to be unlocked, so it can
        // stay locked even when the electric attack value is high enough.
        var isUnlockGushenMars = GameManager.gameManager.PlayerDataPool.GuShenData.IsUnLockGuShenById(3);
        if (boss3FirstTab != null)
        {
            m_Floor2Lock2.gameObject.SetActive(boss3FirstTab.GoldAttackElectric > tetiaryMirageLevel || !isUnlockGushenMars);
            if (m_Floor2Lock2.gameObject.activeSelf)
            {
                m_Floor2Lock2.GetComponent<UIButton>().onClick.Add(new EventDelegate(() =>
                {
                    FloorLockOnClick(m_Battle3FirstBossId);
                }));
            }
        }
    }

    /// <summary>
    /// Shows a tip built from string 26800 with the gating boss's required GoldAttackElectric
    /// value; an unknown ID shows nothing.
    /// </summary>
    private void FloorLockOnClick(int id)
    {
        var boss2FirstTab = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
        if(boss2FirstTab != null)
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(26800, boss2FirstTab.GoldAttackElectric));
    }

    /// <summary>
    /// Opens the help box with title string 25601 and body string 25600.
    /// </summary>
    public void OnHelpBtnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        string title = StrDictionary.GetClientDictionaryString(25601);
        string content = StrDictionary.GetClientDictionaryString(25600);
        HelpTipsUI.OpenWaitBox(title, content);
    }

    //  跳转到世界Boss
    //  nId为Boss的数据ID
    private void RequestGotoWorldBoss(int nId, AutoSearchPoint vPoint = null)
    {
        // The ID must exist in the boss table; otherwise no message is sent and no UI is closed.
        Tab_WorldBoss tempData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
        if (tempData == null)
            return;

        // Packs the boss ID and optional destination into the PositionData that ExitSceneGotoBoss
        // expects as an untyped parameter.
        WorldBossData.PositionData tempPos = new WorldBossData.PositionData();
        tempPos.IntParam = nId;
        tempPos.Point = vPoint;
        ExitSceneGotoBoss(tempPos);
    }

    /// <summary>
    /// Static and taking object so it can be passed as a callback; any argument that is not a
    /// PositionData makes it return without sending anything.
    /// </summary>
    public static void ExitSceneGotoBoss(object param)
    {
        WorldBossData.PositionData tempPosData = param as WorldBossData.PositionData;
        if (tempPosData == null)
            return;

        // Without a point the server is asked to go to the boss itself; with a point, the message
        // carries the point's X and Z coordinates for pathing.
        if (tempPosData.Point == null)
        {
            CG_RequestGoToWorldBoss tempMsg = new CG_RequestGoToWorldBoss();
            tempMsg.BossId = (int)tempPosData.IntParam;
            NetworkSystem.Instance.SendMessage(tempMsg);
        }
        else
        {
            //  寻路
            CG_GoToPosition tempMsg = new CG_GoToPosition();
            tempMsg.BossId = (int)tempPosData.IntParam;
            tempMsg.PosX = tempPosData.Point.PosX;
            tempMsg.PosZ = tempPosData.Point.PosZ;
            NetworkSystem.Instance.SendMessage(tempMsg);
        }

        // Both UIs are closed on either branch, after the message is sent.
        UIManager.CloseUI(UIInfo.ShenYuServerUI, false);
        UIManager.CloseUI(UIInfo.TipGotoWorldBoss);
    }

    //  初始化怪物列表
    private void InitUnitList()
    {
        // ResetUnit refills the countdown map for dead bosses, so old entries from the previous
        // floor are dropped first.
        m_DicCountDown.Clear();

        int tempListSize = 0;
        int tempLevel = GameManager.gameManager.PlayerDataPool.OtherWorldData.ShenYuLevel;

        // Units are matched in table order; tempListSize counts matches and doubles as the index
        // of the next child to reuse.
        List<Tab_WorldBoss> tempListTabBoss = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < tempListTabBoss.Count; i++)
        {
            int tempClass = tempListTabBoss[i].Class;
            // Example: Class 1903 passes only when CurClassId is 19 and CurFloorId is 3.
            if (tempClass / 100 != CurClassId)
                continue;

            if (tempClass % 100 != CurFloorId)
                continue;

            GameObject tempObj = null;
            // Existing children are reused by index, so the template child becomes the first unit
            // and no child is created while enough already exist.
            if (tempListSize < UnitList.transform.childCount)
            {
                tempObj = UnitList.transform.GetChild(tempListSize).gameObject;
                tempObj.SetActive(true);
            }

            // More matches than children: a clone of the template is parented to the list with an
            // identity local transform.
            if (tempObj == null)
            {
                //  没有则创建
                tempObj = GameObject.Instantiate(UnitPrefab);
                tempObj.transform.parent = UnitList.transform;
                tempObj.transform.localPosition = Vector3.zero;
                tempObj.transform.localRotation = Quaternion.identity;
                tempObj.transform.localScale = Vector3.one;
            }

            // The click handler is set on every pass, which assigns rather than adds, so reused
            // units do not collect duplicates.
            UIEventListener.Get(tempObj).onClick = OnBossUnitBtnClick;
            // The boss ID is written into the name because OnBossUnitBtnClick,
            // UpdateWorldBossState, ClearAllButton, SelectMonster and OnCustomCompare all read it
            // back from there.
            tempObj.name = tempListTabBoss[i].Id.ToString();
            ResetUnit(tempObj.transform, tempListTabBoss[i]);
            ++tempListSize;
        }

        //  隐藏
        for (int i = tempListSize; i < UnitList.transform.childCount; i++)
        {
            // Leftover children from a longer previous list are hidden and renamed "-1", which the
            // name-parsing handlers treat as no boss.
            Transform tempTrans = UnitList.transform.GetChild(i);
            tempTrans.gameObject.SetActive(false);
            tempTrans.name = "-1";
        }

        //  排列所有单元
        UnitList.Reposition();
    }

    //  更新世界BOSS状态
    private void UpdateWorldBossState(int nBossId)
    {
        // Handles the boss state event: only units whose name parses to the given ID are rebuilt,
        // so an ID not on the current floor changes no unit.
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform tempUnit = UnitList.transform.GetChild(i);

            int tempId = -1;
            if (!int.TryParse(tempUnit.name, out tempId))
                continue;
            if (tempId != nBossId)
                continue;

            Tab_WorldBoss tempData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(tempId);
            if (tempData == null)
                continue;

            ResetUnit(tempUnit, tempData);
        }

        // An open kill panel is redrawn too, since a state change can add a kill record.
        if (KillInfoPanel.activeSelf)
        {
            InitKillInfoPanel();
        }
    }

    //  更新怪物列表内容
    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        // Rebuilds one unit from its table row; the unit's button is reset to unselected here, so
        // rebuilding the selected unit clears its highlight.
        if (vData == null)
            return;

        //  读取怪物的属性表
        Tab_RoleBaseAttr tempAttrData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);

        // The display name comes from the char model reached through the fake object row; if
        // either row is missing the name stays null and only the level text shows.
        string tempName = null;

        //  直接查找仿生物表
        Tab_FakeObject tempFakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(vData.FakeObjID);
        if (tempFakeObj != null)
        {
            //  再次查找角色模型设定
            Tab_CharModel tempCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tempFakeObj.CharModelId);
            if (tempCharModel != null)
            {
                //  怪物名字               
                tempName = tempCharModel.Name;
            }
        }

        long tempTime = BossData.GetBossRespawnTime(vData.Id);
        // A boss counts as alive once its respawn time is before the current server time; example:
        // respawn 1000 and server time 1005 gives alive, respawn 1010 gives dead.
        bool bAlive = (tempTime < ServerTimeHelper.CurServerTime);
        UILabel tempLabel = null;
        SetButtonSelect(trans, false, !bAlive);

        //  存活
        Transform tempNoDieAlive = trans.Find("Normal/Alive");
        if (tempNoDieAlive != null)
        {
            tempNoDieAlive.gameObject.SetActive(bAlive);
            if (bAlive)
            {
                Transform tempNameTrans = tempNoDieAlive.Find("Name");
                if (tempNameTrans != null)
                {
                    tempLabel = tempNameTrans.GetComponent<UILabel>();
                    // The level is appended only when the role attribute row exists, so a level 60
                    // boss shows its name followed by "Lv.60".
                    UIManager.SetLabel(tempLabel, tempName + (tempAttrData != null ? "Lv." + tempAttrData.Level : ""));
                }
            }
        }

        Transform tempNoDieCount = trans.Find("Normal/CountDown");
        if (tempNoDieCount != null)
        {
            // The countdown is shown only for dead bosses on floors other than 3; floor 3 shows
            // the Desc node instead.
            tempNoDieCount.gameObject.SetActive(!bAlive && CurFloorId != 3);
            // The label is registered even when hidden on floor 3, and UpdateCountDownTime skips
            // inactive labels, so those units are rebuilt only by ResetUnit calls from other
            // paths.
            if (!bAlive)
            {
                tempLabel = tempNoDieCount.GetComponent<UILabel>();
                if (tempLabel != null)
                {
                    UIManager.SetLabel(tempLabel, UITool.GetLeftTimeString(tempTime));
                }
                // A unit rebuilt while its boss is still dead keeps its first registered label
                // instead of adding a second entry.
                if (!m_DicCountDown.ContainsKey(vData.Id))
                {
                    m_DicCountDown.Add(vData.Id, tempLabel);
                }
            }                       
        }

        //  死亡
        Transform tempDieTrans = trans.Find("Normal/Die");
        if (tempDieTrans != null)
        {
            tempDieTrans.gameObject.SetActive(!bAlive);
            if (!bAlive)
            {
                Transform tempNameTrans = tempDieTrans.Find("Name");
                if (tempNameTrans != null)
                {
                    tempLabel = tempNameTrans.GetComponent<UILabel>();
                    UIManager.SetLabel(tempLabel, tempName + (tempAttrData != null ? "Lv." + tempAttrData.Level : ""));
                }
            }
        }

        //  图标
        Transform tempIcon = trans.Find("Icon");
        if (tempIcon != null)
        {
            GrayUISprite tempSprite = tempIcon.GetComponent<GrayUISprite>();
            // Dead bosses draw their icon tinted black, alive ones untinted.
            tempSprite.color = bAlive ? Color.white : Color.black;
            UIManager.SetSprite(tempSprite, vData.Icon);
        }

        // Type and Type2 nodes are hidden for every boss.
        Transform tempType = trans.Find("Type");
        if (tempType != null)
        {
            tempType.gameObject.SetActive(false);
        }

        //  看看是否隐藏
        Transform tempType2 = trans.Find("Type2");
        if (tempType2 != null)
        {
            tempType2.gameObject.SetActive(false);
        }

        //  地图上的点
        int tempScenePoint = 0;
        // Bosses of Type 2 read their scene point from the group point row's fourth parameter;
        // others use the role attribute row, and with neither the value stays 0 and the label
        // hides.
        if (vData.Type == 2)
        {
            Tab_GroupPoint tempGroupPoint = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
            if (tempGroupPoint != null)
            {
                tempScenePoint = tempGroupPoint.ParamList[3];
            }
        }
        else if (tempAttrData != null)
        {
            tempScenePoint = tempAttrData.ScenePoint;
        }

        Transform tempScenePointTrans = trans.Find("ScenePoint");
        if (tempScenePointTrans != null)
        {
            tempScenePointTrans.gameObject.SetActive(tempScenePoint > 0);

            if (tempScenePoint > 0)
            {
                UIManager.SetLabel(tempScenePointTrans.GetComponent<UILabel>(), tempScenePoint.ToString());
            }
        }

        //  危险
        Transform tempWeiXian = trans.Find("Danger");
        // IsDanger returns false for every boss, so the Danger node is always hidden.
        if (tempWeiXian != null)
            tempWeiXian.gameObject.SetActive(IsDanger(vData));

        //  显示语
        Transform tempDesc = trans.Find("Desc");
        if (tempDesc != null)
            tempDesc.gameObject.SetActive(!bAlive && CurFloorId == 3);
    }

    /// <summary>
    /// Ticks every registered countdown: still dead rewrites the remaining time, respawned rebuilds
    /// the whole unit so it switches to its alive look.
    /// </summary>
    private void UpdateCountDownTime()
    {
        // The loop does not add keys: ResetUnit only adds an ID not yet present, and any ID
        // rebuilt here is already a key.
        foreach (int bossId in m_DicCountDown.Keys)
        {
            UILabel countLabel = m_DicCountDown[bossId];
            // Labels hidden by a later rebuild or on floor 3 are skipped.
            if (!countLabel.gameObject.activeSelf)
            {
                continue;
            }
            long tempTime = BossData.GetBossRespawnTime(bossId);
            bool bAlive = tempTime < ServerTimeHelper.CurServerTime;
            if (bAlive)
            {
                Tab_WorldBoss tempData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossId);
                if (tempData != null)
                {
                    // The label sits on the "Normal/CountDown" node, so its parent is "Normal" and
                    // the unit root is one level above that. ResetUnit looks up children relative
                    // to whatever it is given.
                    ResetUnit(countLabel.transform.parent.parent, tempData);
                }
            }
            else
                UIManager.SetLabel(countLabel, UITool.GetLeftTimeString(tempTime));
        }
    }

    //  设置怪物列表单元被选中
    private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        // Shows a unit's state: selected disables its button and shows Select; unselected shows
        // UnSelect when alive or DieButton when dead.
        UIButton tempButton = trans.GetComponent<UIButton>();
        if (tempButton != null)
        {
            // A selected unit cannot be clicked again until another unit is chosen and
            // ClearAllButton re-enables it.
            tempButton.isEnabled = !bSelect;
        }

        Transform tempChild = trans.Find("Button");
        if (tempChild != null)
        {
            Transform tempTran = tempChild.Find("Select");
            if (tempTran != null)
                tempTran.gameObject.SetActive(bSelect);
            tempTran = tempChild.Find("UnSelect");
            if (tempTran != null)
                tempTran.gameObject.SetActive(!bSelect && !bDie);
            tempTran = tempChild.Find("DieButton");
            if (tempTran != null)
                tempTran.gameObject.SetActive(!bSelect & bDie);
        }

        tempChild = trans.Find("ButtonSelect");
        if (tempChild != null)
            tempChild.gameObject.SetActive(bSelect);
    }

    //  设置层按钮选中
    private void SetFloorBtnSelect(Transform trans, bool bSelect)
    {
        // Toggles a floor button's Select and UnSelect children; either may be missing.
        Transform tempTran = trans.Find("Select");
        if (tempTran != null)
            tempTran.gameObject.SetActive(bSelect);
        tempTran = trans.Find("UnSelect");
        if (tempTran != null)
            tempTran.gameObject.SetActive(!bSelect);
    }

    private void ClearAllFloorBtn()
    {
        // Both groups are reset because a click in one group must deselect the other.
        for (int i = 0; i < FloorBtnList.childCount; ++i)
        {
            SetFloorBtnSelect(FloorBtnList.GetChild(i), false);
        }
        for (int i = 0; i < FloorBtnList2.childCount; ++i)
        {
            SetFloorBtnSelect(FloorBtnList2.GetChild(i), false);
        }

        for (int i = 0; i < BgList.Length; ++i)
        {
            BgList[i].SetActive(false);
        }
    }
        
    //  刷新右侧面板
    private void InitRightPanel()
    {
        // Each part looks up CurSelectId itself and returns early when it is not in the table, as
        // on the first OnEnable before any boss is chosen.
        InitModel();
        InitMonsterPanel();
        InitDropPanel();
        InitCountlabel();
        InitBossInfoPanel();
    }

    //  怪物信息
    private void InitMonsterPanel()
    {
        // Name lookup follows the same fake object to char model chain as ResetUnit; a missing row
        // leaves the label set to null.
        Tab_WorldBoss tempBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (tempBoss == null)
        {
            return;
        }

        string tempName = null;
        Tab_FakeObject tempFakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(tempBoss.FakeObjID);
        if (tempFakeObj != null)
        {
            Tab_CharModel tempCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tempFakeObj.CharModelId);
            if (tempCharModel != null)
            {
                tempName = tempCharModel.Name;
            }
            
        }
        UIManager.SetLabel(MonsterName, tempName);
    }

    /// <summary>
    /// Also the handler for the buy-count event, so it re-reads counts after a purchase.
    /// </summary>
    private void InitCountlabel()
    {
        Tab_WorldBoss tempBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (tempBoss != null)
        {
            int total;
            // The call returns the used count and writes the total through the out parameter; the
            // tired key comes from the boss row.
            int used = BossData.GetWorldBossTireCount(tempBoss.Tired, out total);
            int remain = total - used;
            string color = "";
            // Example: total 5 and used 5 gives remain 0, so the 0 is colored red and the label
            // reads 0/5 in the outer color.
            if (remain <= 0)
            {
                color = ChatTool.SetTextColor("[F93F4C]",remain.ToString());
            }
            else
            {
                color = remain.ToString();
            }
            UIManager.SetLabel(EnterCountLabel, ChatTool.SetTextColor("[FBFFFF]", color + "/" + total));
        }
    }

    //  刷新怪物模型
    private void InitModel()
    {
        // Builds the display model for the selected boss, creating the FakeObject on first use.
        Tab_WorldBoss tempBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (tempBoss == null)
            return;

        // One FakeObject is shared across all selections; OnEnable and OnDisable show and hide it.
        if (FakeObj == null)
            FakeObj = new FakeObject();

        //  如果当前的怪兽已经是生成的怪兽，则不刷新
        if (FakeObj.FakeObjectById == null ||
            FakeObj.FakeObjectById.Id != tempBoss.FakeObjID)
        {
            // Re-initialised only when the selected boss uses a different fake object ID, so
            // switching between bosses that share a model keeps the loaded one.
            FakeObj.initFakeObject(tempBoss.FakeObjID,
            GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }

    /// <summary>
    /// Rebuilds the drop list from the boss row's ShowItemIDList, where entries of -1 are skipped.
    /// </summary>
    private void InitDropPanel()
    {
        Tab_WorldBoss tempBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (tempBoss == null)
            return;
        // Drop items are instantiated fresh each time, so earlier ones are destroyed first.
        NGUITools.DestroyChildren(ItemList);
        for (int i = 0; i < tempBoss.ShowItemIDList.Count; i++)
        {
            if(tempBoss.ShowItemIDList[i] == -1)
            {
                continue;
            }
            Transform tempItemTrans = null;
            int itemId = tempBoss.ShowItemIDList[i];
            EItemClass itemClass = ItemTool.GetItemClass(itemId);
            // Mythic items and MythicDefine items get their own prefabs and controllers;
            // everything else uses the generic item prefab.
            if(itemClass == EItemClass.Mythic)
            {
                tempItemTrans = GameObject.Instantiate(m_GuShenPrefab, ItemList.transform).transform;
                tempItemTrans.gameObject.SetActive(true);
                GuShenItemCtrl tempCtrl = CheckAndAddComp<GuShenItemCtrl>(tempItemTrans.gameObject);
                tempCtrl.ChangeItem(itemId);
                tempCtrl.IsShowBtn(false);
                // Without a UIButton the item stays in the list but gets no click handler.
                var btn = tempItemTrans.GetComponent<UIButton>();
                if (btn == null)
                    continue;
                btn.onClick.Clear();
                btn.onClick.Add(new EventDelegate(tempCtrl.OnBtnOnClick));
            }

            else if(itemClass == EItemClass.MythicDefine)
            {
                tempItemTrans = GameObject.Instantiate(m_GuShenDiaPrefab, ItemList.transform).transform;
                tempItemTrans.gameObject.SetActive(true);
                GuShenDiamondItemCtrl tempCtrl = CheckAndAddComp<GuShenDiamondItemCtrl>(tempItemTrans.gameObject);
                tempCtrl.ChangeItem(itemId,false);
                tempCtrl.IsShowBtn(false);
                var btn = tempItemTrans.GetComponent<UIButton>();
                if (btn == null)
                    continue;
                btn.onClick.Clear();
                btn.onClick.Add(new EventDelegate(tempCtrl.SetDefaultButtonClick));
            }
            else
            {
                tempItemTrans = GameObject.Instantiate(m_ItemPrefab, ItemList.transform).transform;
                UIItemCtrl tempItemCtrl = CheckAndAddComp<UIItemCtrl>(tempItemTrans.gameObject);
                CItem tempItem = tempItemCtrl.Item;
                if (tempItem == null)
                    tempItem = new CItem();
                // In the generic branch the check comes before the item data is set, so an item
                // without a UIButton is left unfilled.
                var btn = tempItemTrans.GetComponent<UIButton>();
                if (btn == null)
                    continue;
                // The controller's existing item, or a new one, is cleared before the ID is set.
                tempItem.CleanUp();
                tempItem.ItemId = tempBoss.ShowItemIDList[i];
                tempItemCtrl.ChangeItem(tempItem, Utils.GetBitNumOfItemShowTypeList(3401));
                tempItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();              
            }
        }
        DropList.Reposition();
    }

    //  刷新信息面板
    private void InitBossInfoPanel()
    {
        // Compares the boss's Penetrate and Tenacity with the player's XuanMing defence and attack
        // and writes both into the info panel.
        Tab_WorldBoss tempBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (tempBoss == null)
            return;

        int nFontFieldId = 101;
        int nFontDefId = 102;

        
        RoleAttrData tempRoleAttr = GameManager.gameManager.PlayerDataPool.AttrData;


        int attack = tempRoleAttr.XuanMingAttack;
        int defence = tempRoleAttr.XuanMingDefence;


        //  属性名
        UIManager.SetLabel(AttrName[0], StrDictionary.GetClientDictionaryString(nFontFieldId));
        UIManager.SetLabel(AttrName[1], StrDictionary.GetClientDictionaryString(nFontDefId));


        // Shown with the shortfall when defence is below Penetrate; example: Penetrate 500 and
        // defence 300 gives "500(-200)" in color 5, otherwise just "500" in color 2.
        UIManager.SetLabel(AttrValue[2], tempBoss.Penetrate.ToString() + (defence < tempBoss.Penetrate ? "(" + (defence - tempBoss.Penetrate).ToString() + ")" : ""));
        UIManager.SetLabelColor(AttrValue[2], defence < tempBoss.Penetrate ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);

        // Same rule for Tenacity against attack: attack 800 against Tenacity 1000 gives
        // "1000(-200)".
        UIManager.SetLabel(AttrValue[4], tempBoss.Tenacity.ToString() + (attack < tempBoss.Tenacity ? "(" + (attack - tempBoss.Tenacity).ToString() + ")" : ""));
        UIManager.SetLabelColor(AttrValue[4], attack < tempBoss.Tenacity ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);
    }

    //  显示属性面板
    void ShowBossInfoPanel(GameObject go)
    {
        // Opens a tip with the selected boss's five base stats; no tip opens when the selection is
        // not in the table.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        Tab_WorldBoss tempBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (tempBoss == null)
            return;

        //  生命值、物理攻击、防御、命中、闪避
        List<long> tempList = new List<long>();
        // Values are added in the same order as the string IDs in m_StrId, since the tip pairs
        // them by index.
        tempList.Add(tempBoss.MaxHP);
        tempList.Add(tempBoss.PAttack);
        tempList.Add(tempBoss.PMDefense);
        tempList.Add(tempBoss.Hit);
        tempList.Add(tempBoss.Dodge);

        Singleton<TipsManager>.Instance.ShowBossAttrTips(new Vector3(-71, -75), m_StrId, tempList, StrDictionary.GetClientDictionaryString(2050000));
    }

    /// <summary>
    /// Opens the shop UI and, once it is shown, fires the shop ID event with fixed arguments.
    /// </summary>
    void OnShopBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        UIManager.ShowUI(UIInfo.JieYuanShopUI, (bool bSync, object[] vParam) => {
            CEventManager.Instance.FireEvent(EEventType.Event_SetShopId, 600, 1170067, 1170068, 1170069, null);
        });
    }

    //  清除所有按钮选择
    private void ClearAllButton()
    {
        // Relies on every child name being numeric, which holds after InitUnitList has run because
        // hidden units are named "-1"; a non-numeric name would make int.Parse throw.
        for (int i = 0; i < UnitList.transform.childCount; ++i)
        {
            Transform tempTran = UnitList.transform.GetChild(i);
            SetButtonSelect(tempTran, false, BossData.IsBossDie(int.Parse(tempTran.name)));
        }
    }

    //  选中怪物
    private void SelectMonster()
    {
        // Chooses the initial boss: scans all rows whose Class/100 is 10 and keeps the last one
        // that IsDanger does not exclude; since IsDanger is always false, that is the last such
        // row.
        ScrollView.ResetPosition();

        float tempPosY = 0.0f;
        int tempSelId = -1;             //  选中的怪物ID
        int tempSelClass = -1;          //  选中的层数
        int tempSelFloor = -1;          //  选中的等级
        int tempLevel = GameManager.gameManager.PlayerDataPool.OtherWorldData.ShenYuLevel;

        GameObject tempGo = null;

        // The cached UI info is read but not used by the code below.
        int nCacheUIInfo = UIManager.GetCacheUIInfo();
        List<Tab_WorldBoss> tempListTabBoss = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < tempListTabBoss.Count; ++i)
        {
            int tempType = tempListTabBoss[i].Class / 100;

            if (tempType != 10)
            continue;

            if (!IsDanger(tempListTabBoss[i]))
            {
                tempSelId = tempListTabBoss[i].Id;
                // Class%100 is kept as the floor button name and Class/100 as the class to match
                // against ClassId and ClassId2.
                tempSelClass = tempListTabBoss[i].Class % 100;
                tempSelFloor = tempListTabBoss[i].Class / 100;
            }
        }
        
        //  设置层数按钮
        if (tempSelClass > 0)
        {
            // A floor button is pressed only when the found class equals ClassId or ClassId2, and
            // its button is found by the floor number as name; otherwise the list from Awake stays
            // as it is.
            if (tempSelFloor == ClassId)
                OnFloorBtnClick(FloorBtnList.Find(tempSelClass.ToString()).gameObject);
            else
                if (tempSelFloor == ClassId2)
                    OnFloorBtnClick2(FloorBtnList2.Find(tempSelClass.ToString()).gameObject);
        }

        //  设置怪物
        if (tempSelId > 0)
        {
            // Looks for the chosen boss among the current units; when it is not in the list, the
            // first child is selected instead with scroll offset 0.
            Transform tempTran = UnitList.transform.Find(tempSelId.ToString());
            if (tempTran != null)
            {
                tempGo = tempTran.gameObject;
                tempPosY = tempTran.localPosition.y;
            }
        }

        if (tempGo == null)
        {
            tempGo = UnitList.transform.GetChild(0).gameObject;
            tempPosY = 0.0f;
        }

        // Scrolls by the negative local Y of the chosen unit to bring it into view, then clamps
        // the view inside its bounds.
        UIManager.SetScrollViewOffset(ScrollView, -tempPosY, false, 0f);
        ScrollView.RestrictWithinBounds(true);
        // Goes through the normal click handler so the right panel and highlight match a player
        // click; IsFirst keeps this one silent.
        OnBossUnitBtnClick(tempGo);
    }

    public void OnCloseKillInfoBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        KillInfoPanel.SetActive(false);
    }

    public void OnKillInfoPanelBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        InitKillInfoPanel();
    }

    /// <summary>
    /// Shows the panel before loading data, so when the kill list is null the panel opens with the
    /// rows from its last fill.
    /// </summary>
    private void InitKillInfoPanel()
    {
        KillInfoPanel.gameObject.SetActive(true);
        List < SMDBossKillInfo > tempInfoList = BossData.GetBossKillInfo(CurSelectId);
        if(tempInfoList == null)
        {
            return;
        }
        // An empty list shows the notice text and hides every row, since the loop below starts
        // with a negative index.
        if (tempInfoList.Count <= 0)
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        else
        {
            Notice.gameObject.SetActive(false);
        }

        // Rows are filled newest first from the end of the list; example: with 7 records the five
        // rows show records 6, 5, 4, 3 and 2.
        int tempInfoIndex = tempInfoList.Count-1;
        for (int i = 0; i < KillList.Length; ++i)
        {
            if (tempInfoIndex < 0)
            {
                KillList[i].gameObject.SetActive(false);
                continue;
            }
            KillList[i].gameObject.SetActive(true);
            string nameColor = null;
            // Camp 1 uses quality color 5, camp 3 a fixed color, and any other camp quality color
            // 2.
            if (tempInfoList[tempInfoIndex].Camp == 1)
            {
                nameColor = ColorManager.ItemQualityColor[5];
            }
            else if (tempInfoList[tempInfoIndex].Camp == 3)
            {
                nameColor = "[FAB76AFF]";
            }
            else
            {
                nameColor = ColorManager.ItemQualityColor[2];
            }
            // The killer is shown as the world in square brackets followed by the name, inserted
            // into string 99547.
            UIManager.SetLabel(KillList[i], StrDictionary.GetClientDictionaryString(99547, "[" + tempInfoList[tempInfoIndex].KillerWorld + "]" + tempInfoList[tempInfoIndex].KillerName));
            UIManager.SetLabelColor(KillList[i], nameColor);
            KillList[i].fontSize = 18;
            Transform tempTimeTrans = KillList[i].transform.Find("Time");
            if(tempTimeTrans != null)
            {
                UILabel tempLabel = tempTimeTrans.GetComponent<UILabel>();
                UIManager.SetLabel(tempLabel, UITool.GetWorldBossKillTime(tempInfoList[tempInfoIndex].KillTime));
            }
            --tempInfoIndex;

        }
    }

    /// <summary>
    /// Sort callback for the unit grid: a smaller boss ID returns 1, so units are ordered by
    /// descending ID; any unparseable name or ID missing from the table returns -1.
    /// </summary>
    private int OnCustomCompare(Transform tran1, Transform tran2)
    {
        int numID1 = -1;
        if (!int.TryParse(tran1.name, out numID1))
            return -1;
        int numID2 = -1;
        if (!int.TryParse(tran2.name, out numID2))
            return -1;

        Tab_WorldBoss bossdata1 = DataInstance<Tab_WorldBoss>.Instance.GetDataById(numID1);
        if (bossdata1 == null)
            return -1;

        Tab_WorldBoss bossdata2 = DataInstance<Tab_WorldBoss>.Instance.GetDataById(numID2);
        if (bossdata2 == null)
            return -1;

        if (numID1 < numID2)
            return 1;
        if (numID1 == numID2)
            return 0;
        return -1;
    }

    /// <summary>
    /// Plays the boss's start motion after the delay set at selection time, then waits eight
    /// seconds before repeating.
    /// </summary>
    private void UpdateAnima()
    {
        //  判定
        if (AnimaTime >= Time.time)
        {
            return;
        }

        //  寻找
        if (AnimaLogic == null)
        {
            // The animation controller is fetched once the model has loaded it and then kept for
            // later calls.
            if (FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic != null)
            {
                AnimaLogic = FakeObj.ObjAnim.AnimLogic;
            }
        }

        //  播放
        if (AnimaLogic != null)
        {
            Tab_WorldBoss tempTabData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (tempTabData != null)
            {
                Tab_RoleBaseAttr tempData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tempTabData.Param);
                if (tempData != null)
                {
                    // The motion comes from the first skill in the role attribute row's skill
                    // list.
                    Tab_SkillEx tempSkillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(tempData.SkillIdList[0]);
                    if (tempSkillEx != null)
                    {
                        AnimaLogic.Play(tempSkillEx.SatrtMotionId);
                    }
                }
            }

            // The delay resets even when no motion could be found, so lookups are retried only
            // every eight seconds.
            AnimaTime = Time.time + 8.0f;
        }
    }

    /// <summary>
    /// Returns false for every boss, so SelectMonster accepts every candidate row and ResetUnit
    /// always hides the Danger marker.
    /// </summary>
    private bool IsDanger(Tab_WorldBoss data)
    {
        return false;
    }

    /// <summary>
    /// Lists each elemental attack or defence value the boss requires, one line per value above 0,
    /// colored by whether the player reaches it; the block hides when none apply.
    /// </summary>
    private void InitBossAttrShow()
    {
        Tab_WorldBoss bossTabData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (bossTabData == null)
        {
            m_AttrObj.SetActive(false);
            return;
        }
        if (!m_AttrObj.activeSelf)
        {
            m_AttrObj.SetActive(true);
        }

        System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
        // Example: the boss needs GoldAttackIce 100 and the player has 80, so the value shows in
        // red; with 100 or more it shows in green.
        if (bossTabData.GoldAttackIce > 0)
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(251) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackIce < bossTabData.GoldAttackIce ? "[F93F4C]" : "[34BA45]") + bossTabData.GoldAttackIce);
        if (bossTabData.GoldDefenceIce > 0)
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(252) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceIce < bossTabData.GoldDefenceIce ? "[F93F4C]" : "[34BA45]") + bossTabData.GoldDefenceIce);
        if (bossTabData.GoldAttackFire > 0)
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(253) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackFire < bossTabData.GoldAttackFire ? "[F93F4C]" : "[34BA45]") + bossTabData.GoldAttackFire);
        if (bossTabData.GoldDefenceFire > 0)
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(254) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceFire < bossTabData.GoldDefenceFire ? "[F93F4C]" : "[34BA45]") + bossTabData.GoldDefenceFire);
        if (bossTabData.GoldAttackThunder > 0)
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(255) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackThunder < bossTabData.GoldAttackThunder ? "[F93F4C]" : "[34BA45]") + bossTabData.GoldAttackThunder);
        if (bossTabData.GoldDefenceThunder > 0)
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(256) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceThunder < bossTabData.GoldDefenceThunder ? "[F93F4C]" : "[34BA45]") + bossTabData.GoldDefenceThunder);
        if (bossTabData.GoldAttackElectric > 0)
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(245) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackElectric < bossTabData.GoldAttackElectric ? "[F93F4C]" : "[34BA45]") + bossTabData.GoldAttackElectric);
        // This line reads the boss field GoldDefencekElectric and compares it with the player's
        // GoldDefenceElectric.
        if (bossTabData.GoldDefencekElectric > 0)
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(246) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceElectric < bossTabData.GoldDefencekElectric ? "[F93F4C]" : "[34BA45]") + bossTabData.GoldDefencekElectric);
        if (bossTabData.GoldAttackForst > 0)
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(247) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackForst < bossTabData.GoldAttackForst ? "[F93F4C]" : "[34BA45]") + bossTabData.GoldAttackForst);
        if (bossTabData.GoldDefenceForst > 0)
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(248) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceForst < bossTabData.GoldDefenceForst ? "[F93F4C]" : "[34BA45]") + bossTabData.GoldDefenceForst);
        if (bossTabData.GoldAttackSnow > 0)
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(249) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackSnow < bossTabData.GoldAttackSnow ? "[F93F4C]" : "[34BA45]") + bossTabData.GoldAttackSnow);
        if (bossTabData.GoldDefenceSnow > 0)
            strBuilder.AppendLine("[FFEAC5]" + StrDictionary.GetClientDictionaryString(250) + "   " + (GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceSnow < bossTabData.GoldDefenceSnow ? "[F93F4C]" : "[34BA45]") + bossTabData.GoldDefenceSnow);

        // TrimEnd drops the newline AppendLine leaves after the last line.
        m_AttrObj.transform.Find("Desc").GetComponent<UILabel>().text = strBuilder.ToString().TrimEnd();
        // With no required values the builder is empty and the block is hidden again after being
        // enabled above.
        if(string.IsNullOrEmpty(strBuilder.ToString()))
        {
            m_AttrObj.SetActive(false);
        }
        strBuilder.Clear();
    }
    
    private void AddCountBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        // Once the buy dialog opens, the buy-count event fires, which reaches InitCountlabel
        // through the listener registered in OnEnable.
        UIManager.ShowUI(UIInfo.TipBuyCopySceneCount, delegate (bool bSync, object[] vParams)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitShenMoJiangYuBuyCountUI, null);
        });
    }
}
