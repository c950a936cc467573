/*
 * Drives a boss-selection panel. Floor buttons filter world-boss table rows by a class and floor
 * packed into each row's Class value, and each matching row becomes a reusable list unit named by
 * its id. Choosing a unit fills a right-hand panel with a 3D model, drop items, counters and kill
 * history. Awake wires controls from an AttributeList by index, fixes the class at 7 and picks a
 * starting floor. OnFloorBtnClick then rebuilds the list through InitUnitList, and SelectMonster
 * clicks a unit in code. Unit names double as table ids, so each handler parses go.name back to an
 * id; event callbacks redraw only the affected units, and Update keeps replaying a display skill
 * on the model.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;
using Games.FakeObject;
using Games.Animation_Modle;

internal class PiaoMiaoShengDianPanelUILogic : ComponentBase
{
    /// <summary>
    /// Template cloned by InitUnitList when the grid has fewer children than matching table rows.
    /// </summary>
    public GameObject UnitPrefab = null;        //怪物单位
    public UIGrid UnitList = null;
    public UIScrollView ScrollView = null;
    public UICenterOnChild CenterOnChild = null;

    public UILabel TireLabel = null;
    public UILabel CountLabel = null;

    public GameObject BossPanel = null;
    public GameObject DropPanel = null;
    public GameObject MonsterPanel = null;
    public UILabel MonsterName = null;
    public UILabel MonsterDesc = null;
    public UILabel MonsterCountDesc = null;
    public UILabel MonsterCount = null;
    public UITexture FakeObjTexture = null;

    //BOSSTips属性列表
    private List<long> m_AttrNum = new List<long>();

    public UILabel BossCountDesc = null;
    public UILabel BossCount = null;

    public GameObject KillInfoPanel = null;
    public UILabel[] KillList = null;
    public UILabel Notice = null;
    /// <summary>
    /// Class number compared against Class / 100 of each table row; Awake sets it to 7 before
    /// anything reads it.
    /// </summary>
    private int CurClassId = -1;
    /// <summary>
    /// Id of the selected Tab_WorldBoss row; the model, right panel, kill info, goto request and
    /// skill animation all read it.
    /// </summary>
    private int CurSelectId = -1;
    /// <summary>
    /// One FakeObject reused across selections; InitModel only rebuilds it when the wanted
    /// FakeObjID changes.
    /// </summary>
    private FakeObject FakeObj = null;
    /// <summary>
    /// Time.time after which UpdateAnima may replay the display skill; a selection sets it 2
    /// seconds ahead, and each replay moves it 8 seconds ahead.
    /// </summary>
    private float AnimaTime = 0f;
    /// <summary>
    /// Animation logic cached from FakeObj; InitModel resets it to null whenever the model is
    /// rebuilt, so UpdateAnima fetches it again.
    /// </summary>
    private AnimationLogic AnimaLogic = null;
    private bool IsFirst = true;
    /// <summary>
    /// Fixed position handed to ShowBossAttrTips.
    /// </summary>
    Vector3 m_AttrTipPos = new Vector3(-58f, 17f, 0);
    //BOSS属性列表
    List<int> m_StrId = new List<int>();
    private Transform FloorBtnList = null;
    /// <summary>
    /// Floor number compared against Class % 100; it is set from the clicked floor button's name.
    /// </summary>
    private int CurFloorId = -1;

    //掉落奖励-------
    private UIScrollView m_AwardItemSV;
    private UIGrid m_AwardItemGrid;
    private GameObject m_AwardItem;
    private UIButton BossBtn;

    #region 上确诊专区
    /// <summary>
    /// Reads through GameManager on every access, so each call sees the current pool data and
    /// nothing is cached here.
    /// </summary>
    private WorldBossData BossData { get { return GameManager.gameManager.PlayerDataPool.WorldBossData; } }
    #endregion
    #region 初始化
    public override void Awake()
    {
        // The five string ids must stay in the same order as the values InitBossInfoPanel adds to
        // m_AttrNum.
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(31);
        m_StrId.Add(5);
        m_StrId.Add(6);
        // Must run first, because every field used below is assigned from the attribute list
        // inside it.
        InitAttribute();
        // Set before GetFirstFloorGo and OnFloorBtnClick, because InitUnitList filters rows by
        // this class.
        CurClassId = 7;
        CurSelectId = 1;
        // The custom sort is installed before the first floor click, so the Reposition call in
        // InitUnitList already orders units with OnCustomCompare.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;
        GameObject go = GetFirstFloorGo();
        OnFloorBtnClick(go);
        RegisterEvent();

        // Called directly so the fake model is shown, a unit is selected and the cache entry is
        // added during setup.
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>  
    /// 初始化Attribute  
    /// </summary>  
    private void InitAttribute()
    {
        AttributeList tAttrList = GetAttrList();
        List<GameObject> lstGameObj = tAttrList.m_lstGameObj; //控件数组  
        List<UILabel> lstLabel = tAttrList.m_lstLabel;  //文本数组 
        List<UISprite> lstSprite = tAttrList.m_lstSprite;  //SPRITE数组 
        List<UITexture> lstTexture = tAttrList.m_lstTexture;  //UITexture数组 
        List<UIButton> lstUIButton = tAttrList.m_lstUIButton; //BUTTON

        // The indices below are positions in this panel's AttributeList; index 10 of the object
        // list is not read.
        ScrollView = lstGameObj[1].GetComponent<UIScrollView>();
        UnitList = lstGameObj[2].GetComponent<UIGrid>();
        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        // Kept disabled, so the list is not snapped to a child; SelectMonster positions the scroll
        // view itself.
        CenterOnChild.enabled = false;
        UnitPrefab = lstGameObj[3];
        BossPanel = lstGameObj[4];
        DropPanel = lstGameObj[5];
        m_AwardItemGrid = lstGameObj[6].GetComponent<UIGrid>();
        MonsterPanel = lstGameObj[7];
        KillInfoPanel = lstGameObj[8];
        FloorBtnList = lstGameObj[9].transform;

        m_AwardItemSV = lstGameObj[11].GetComponent<UIScrollView>();
        m_AwardItem = lstGameObj[12];


        TireLabel = lstLabel[0];
        CountLabel = lstLabel[1];
        Notice = lstLabel[2];
        MonsterName = lstLabel[3];
        MonsterDesc = lstLabel[4];
        MonsterCount = lstLabel[5];
        BossCount = lstLabel[6];
        BossCountDesc = lstLabel[7];
        // Five fixed labels; InitKillInfoPanel shows at most this many kill entries.
        KillList = new UILabel[5];
        KillList[0] = lstLabel[8];
        KillList[1] = lstLabel[9];
        KillList[2] = lstLabel[10];
        KillList[3] = lstLabel[11];
        KillList[4] = lstLabel[12];
        MonsterCountDesc = lstLabel[13];



        //按钮部分
        BossBtn = lstUIButton[0];
        EventDelegate.Add(BossBtn.onClick, OnBossInfoBtnClick);
        EventDelegate.Add(lstUIButton[1].onClick, OnKillInfoPanelBtnClick);
        EventDelegate.Add(lstUIButton[2].onClick, OnCloseKillInfoBtnClick);
        EventDelegate.Add(lstUIButton[3].onClick, OnGotoBtnClick);

        // Clicks on a floor's UnSelect child are routed to its parent, whose name carries the
        // floor number. Only floors 1 and 2 get this wiring.
        Transform child = FloorBtnList.Find("1/UnSelect");
        UIEventListener.Get(child.gameObject).onClick = OnFloorChildBtnClick;

        child = FloorBtnList.Find("2/UnSelect");
        UIEventListener.Get(child.gameObject).onClick = OnFloorChildBtnClick;
    }

    /// <summary>  
    /// 注册事件  
    /// </summary>  
    private void RegisterEvent()
    {
        // Both handlers receive an int and are removed again in UnRegisterEvent, which OnDestroy
        // calls.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_WorldBossRefresh, UpdateSceneWorldBossState);
    }
    #endregion

    #region UI状态管理
    /// <summary>  
    /// 显示时候执行  
    /// </summary>  
    public override void OnEnable()
    {
        // Shows the model again if one was built during an earlier selection.
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }

        // Re-runs automatic selection every time the panel is shown, so boss state changed while
        // it was hidden gets picked up.
        SelectMonster();

        UIManager.AddCacheUIInfo((int)ComponentID.PiaoMiaoShengDianUI);
    }
    #endregion

    #region Code逻辑处理
    /// <summary>  
    /// 帧调用  
    /// </summary>  
    public override void Update()
    {
        UpdateAnima();
    }

    private void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_WorldBossRefresh, UpdateSceneWorldBossState);
    }
    #endregion

    #region UI流程处理
    /// <summary>  
    /// 对象销毁完毕时候执行  
    /// </summary>  
    public override void OnDestroy()
    {
        // Hides the shared model and drops the event handlers, so no callback reaches this
        // destroyed panel.
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }

        UnRegisterEvent();
    }

    #endregion

    #region 鼠标点击事件
    public void OnBossUnitBtnClick(GameObject go)
    {
        int nId = -1;
        // Unit names are table ids; hidden spare units are renamed "-1", so the nId < 0 check
        // stops clicks on them.
        if (!int.TryParse(go.name, out nId))    //将字符串是转化为int
        {
            return;
        }

        if (nId < 0)
        {
            return;
        }
        Tab_WorldBoss rTBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
        if (rTBossData == null)
        {
            return;
        }
        IsFirst = false;
        ClearAllButton();
        CurSelectId = nId;
        // A Type 2 row always counts as alive, and so does a Type 1 row; any other type is dead
        // only when IsBossDie returns true. Example: Type 0 with IsBossDie true gives !(true &&
        // true) || false = false.
        bool bAlive = !(BossData.IsBossDie(CurSelectId) && (rTBossData.Type != 1)) || rTBossData.Type == 2;
        // The clicked unit is drawn selected and disabled, after ClearAllButton has reset all the
        // others.
        SetButtonSelect(go.transform, true, !bAlive);
        InitRightPanel();

        // Delays the first skill replay in UpdateAnima by 2 seconds, giving the newly built model
        // time to load.
        AnimaTime = Time.time + 2;
    }

    public void OnFloorChildBtnClick(GameObject go)
    {
        // The click comes from the UnSelect child, and only its parent is named with the floor
        // number.
        go = go.transform.parent.gameObject;
        OnFloorBtnClick(go);
    }

    public void OnFloorBtnClick(GameObject go)
    {
        int nFloor = -1;
        if (!int.TryParse(go.name, out nFloor))
        {
            return;
        }

        if (nFloor < 0)
        {
            return;
        }
        // Every floor button is reset before this one is marked, so exactly one floor looks
        // selected.
        ClearAllFloorBtn();
        SetFloorBtnSelect(go.transform, true);
        CurFloorId = nFloor;
        // The list must be rebuilt for the new floor before SelectMonster looks through its active
        // children.
        InitUnitList();
        SelectMonster();
    }

    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        InitBossInfoPanel();
    }

    public void OnKillInfoPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        InitKillInfoPanel();
    }

    public void OnCloseKillInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIAnimationUtil.CommonCloseUI(KillInfoPanel, CloseKillInfoPanel);
    }

    private void CloseKillInfoPanel()
    {
        KillInfoPanel.SetActive(false);
    }

    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Sends the currently selected boss id and no callback.
        BossData.RequestGotoWorldBoss(CurSelectId, null);
    }

    public void OnHelpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(46210), StrDictionary.GetClientDictionaryString(46209), NGUIText.Alignment.Left); 
    }

    private void EnterAutoCombar(params object[] param)
    {
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }
    #endregion

    #region 初始化方法
    private void InitUnitList()
    {
        // Counts matching rows; it is also the index of the next grid child to reuse.
        int nNumber = 0;
        List<Tab_WorldBoss> lstTabs = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < lstTabs.Count; ++i)
        {
            // Class packs two fields: for Class 703 the class is 703 / 100 = 7 and the floor is
            // 703 % 100 = 3.
            if (lstTabs[i].Class / 100 != CurClassId)
            {
                continue;
            }

            if (lstTabs[i].Class % 100 != CurFloorId)
            {
                continue;
            }

            GameObject go = null;
            // Reuses existing children in order and instantiates only when the grid runs out of
            // them.
            if (nNumber < UnitList.transform.childCount)
            {
                go = UnitList.transform.GetChild(nNumber).gameObject;
                go.SetActive(true);
            }
            if (go == null)
            {
                go = GameObject.Instantiate(UnitPrefab);
                // Resets the local transform after parenting, so the clone sits under the grid
                // with identity placement before Reposition lays it out.
                go.transform.parent = UnitList.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = Vector3.one;
            }
            UIEventListener.Get(go).onClick = OnBossUnitBtnClick;
            // The name carries the row id, which the click handler, the event updates,
            // SelectMonster and the sort comparer all parse back.
            go.name = lstTabs[i].Id.ToString();
            ResetUnit(go.transform, lstTabs[i]);
            nNumber++;
        }
        // Leftover children from a larger floor are hidden and named "-1", so id lookups on them
        // never match a real row.
        for (int i = nNumber; i < UnitList.transform.childCount; ++i)
        {
            Transform tran = UnitList.transform.GetChild(i);
            tran.gameObject.SetActive(false);
            tran.name = "-1";
        }
        // Lays out active children with the custom comparer installed in Awake.
        UnitList.Reposition();
    }

    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
        {
            return;
        }
        Tab_RoleBaseAttr rTMon = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        int nPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        string szName = null;
        // Rows with RefreshType 1 or 2 take their name from the model table through FakeObjID.
        // Other rows use the monster name, and Type 0 adds its level, e.g. a name plus "Lv.80".
        if (vData.RefreshType == 1 || vData.RefreshType == 2)
        {
            Tab_FakeObject tabFakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(vData.FakeObjID);
            if (tabFakeObj != null)
            {
                Tab_CharModel tabCharMode = DataInstance<Tab_CharModel>.Instance.GetDataById(tabFakeObj.CharModelId);
                if (tabCharMode != null)
                {
                    szName = tabCharMode.Name;
                }
            }
        }
        else
        {
            if (rTMon != null)
            {
                szName = rTMon.Name;
                if (vData.Type == 0)
                {
                    szName = rTMon.Name + "Lv." + rTMon.Level;
                }
            }
        }

        long lData = BossData.GetBossRespawnTime(vData.Id);
        // Types other than 1, 2 and 3 always show as alive here. Types 1 to 3 show as alive only
        // once the stored respawn time is earlier than the current server time.
        bool bAlive = ((vData.Type != 1) && (vData.Type != 2) && (vData.Type != 3)) || (lData < ServerTimeHelper.CurServerTime);
        UILabel tUILabel = null;
       
        // Refreshes the button art without selecting it; the caller re-marks the selected unit
        // afterwards.
        SetButtonSelect(trans, false, !bAlive);
        Transform tTrans = trans.Find("Alive");
        if (tTrans != null)
        {
            tTrans.gameObject.SetActive(bAlive);
            if (bAlive)
            {
                Transform tChild = tTrans.Find("Name");
                if (tChild != null)
                {
                    tUILabel = tChild.GetComponent<UILabel>();
                    UIManager.SetLabel(tUILabel, szName);
                }
            }
        }
        tTrans = trans.Find("Die");
        if (tTrans != null)
        {
            tTrans.gameObject.SetActive(!bAlive);
            if (!bAlive)
            {
                Transform tChild = tTrans.Find("Name");
                if (tChild != null)
                {
                    tUILabel = tChild.GetComponent<UILabel>();
                    UIManager.SetLabel(tUILabel, szName);
                }
            }
        }
        tTrans = trans.Find("Desc");
        if (tTrans != null)
        {
            // Desc appears only for a Type 0 unit that is not alive.
            tTrans.gameObject.SetActive(!bAlive && vData.Type == 0);
        }
        tTrans = trans.Find("Icon");
        if (tTrans != null)
        {
            // GetComponent is used without a null check, so an Icon child needs a GrayUISprite.
            GrayUISprite tIconSprite = tTrans.GetComponent<GrayUISprite>();
            UIManager.SetSprite(tIconSprite, vData.Icon);
            if (bAlive)
            {
                tIconSprite.ClearGray();
            }
            else
            {
                tIconSprite.SetGray();
            }
        }

        int nPoint = 0;
        // Type 2 rows take their point value from the fourth entry of the group row's ParamList.
        // Other types take ScenePoint from the monster row, and zero or less hides the label.
        if (vData.Type == 2)
        {
            Tab_GroupPoint rTGroup = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
            if (rTGroup != null)
            {
                nPoint = rTGroup.ParamList[3];
            }
        }
        else
        {
            if (rTMon != null)
            {
                nPoint = rTMon.ScenePoint;
            }
        }
        tTrans = trans.Find("ScenePoint");
        if (tTrans != null)
        {
            tTrans.gameObject.SetActive(nPoint > 0);
            if (nPoint > 0)
            {
                UIManager.SetLabel(tTrans.GetComponent<UILabel>(), nPoint.ToString());
            }
        }
        tTrans = trans.Find("Danger");
        if (tTrans != null)
        {
            // Danger appears for Type 0 when the player is more than 50 levels below the monster,
            // e.g. player 100 against monster 160 gives 100 < 110, so it shows.
            tTrans.gameObject.SetActive(vData.Type == 0 && rTMon != null && nPlayerLevel < rTMon.Level - 50);
        }
    }

    private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        var tButton = trans.GetComponent<UIButton>();
        if (tButton != null)
        {
            // A selected unit is disabled so it cannot be clicked again while chosen.
            tButton.isEnabled = !bSelect;
        }
        Transform tButtonRawTrans = trans.Find("Button");
        if (tButtonRawTrans != null)
        {
            Transform tSelectTrans = tButtonRawTrans.Find("Select");
            if (tSelectTrans != null)
            {
                tSelectTrans.gameObject.SetActive(bSelect);
            }
            tSelectTrans = tButtonRawTrans.Find("UnSelect");
            if (tSelectTrans != null)
            {
                // Exactly one of Select, UnSelect and DieButton is active: Select when selected,
                // and otherwise UnSelect or DieButton depending on bDie.
                tSelectTrans.gameObject.SetActive(!bSelect && !bDie);
            }
            tSelectTrans = tButtonRawTrans.Find("DieButton");
            if (tSelectTrans != null)
            {
                tSelectTrans.gameObject.SetActive(!bSelect & bDie);
            }
        }
        tButtonRawTrans = trans.Find("ButtonSelect");
        if (tButtonRawTrans != null)
        {
            tButtonRawTrans.gameObject.SetActive(bSelect);
        }
    }

    private void InitRightPanel()
    {
        InitModel();
        Tab_WorldBoss rTBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        // Type 1 and Type 2 rows use the monster layout. Every other type, and a missing row,
        // falls through to the world boss layout.
        if (rTBossData != null && (rTBossData.Type == 2 || rTBossData.Type == 1))
        {
            InitMonsterPanel();
        }
        else
        {
            InitWorldBossPanel();
        }
        // Runs for both layouts, because the remaining-count label sits outside both panels.
        InitCountlabel();
    }

    private void InitMonsterPanel()
    {
        MonsterPanel.SetActive(true);
        BossPanel.SetActive(false);
        Tab_WorldBoss rTBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (rTBossData == null)
        {
            return;
        }
        string szName = null;
        Tab_FakeObject tabFakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(rTBossData.FakeObjID);
        if (tabFakeObj != null)
        {
            Tab_CharModel tabCharMode = DataInstance<Tab_CharModel>.Instance.GetDataById(tabFakeObj.CharModelId);
            if (tabCharMode != null)
            {
                szName = tabCharMode.Name;
            }
        }
        UIManager.SetLabel(MonsterName, szName);
        int nDescId = 0;
        // Type 1 gets one description and count-caption pair; every other type reaching this panel
        // (Type 2) gets the other pair.
        nDescId = rTBossData.Type == 1 ? 46202 : 46201;
        UIManager.SetLabel(MonsterDesc, StrDictionary.GetClientDictionaryString(nDescId));
        nDescId = rTBossData.Type == 1 ? 46204 : 46203;
        UIManager.SetLabel(MonsterCountDesc, StrDictionary.GetClientDictionaryString(nDescId));
        int nCount = BossData.GetWorldBossData(CurSelectId);
        // The count is prefixed with one of two NGUI color tags, picked by whether it is above
        // zero.
        UIManager.SetLabel(MonsterCount,  ((nCount > 0) ? "[34BA45]" : "[F93F4C]") + nCount.ToString());


        // The monster layout has no tire counter, so the label shared with the boss layout is
        // hidden here.
        TireLabel.gameObject.SetActive(false);
    }

    private void SetFloorBtnSelect(Transform trans, bool bSelect)
    {
        Transform tChildTran = trans.Find("Select");
        if (tChildTran != null)
        {
            tChildTran.gameObject.SetActive(bSelect);
        }
        tChildTran = trans.Find("UnSelect");
        if (tChildTran != null)
        {
            tChildTran.gameObject.SetActive(!bSelect);
        }
    }

    private void ClearAllFloorBtn()
    {
        for (int i = 0; i < FloorBtnList.childCount; ++i)
        {
            SetFloorBtnSelect(FloorBtnList.GetChild(i), false);
        }
    }

    private void InitWorldBossPanel()
    {
        MonsterPanel.SetActive(false);
        BossPanel.SetActive(true);
        InitDropPanel();
        // Shows TireLabel again after the monster layout hid it.
        InitTirelabel();
    }

    private void InitCountlabel()
    {
        int nCount = BossData.GetCount(EMissionDataId.EMDID_WorldBossCount);
        int nTotal = BossData.GetPiaoMiaoShengDianCount();
        // Passes total minus used as the format argument, e.g. total 3 and used 1 shows 2.
        UIManager.SetLabel(CountLabel, StrDictionary.GetClientDictionaryString(46008, (nTotal - nCount)));
    }

    private void InitTirelabel()
    {
        Tab_WorldBoss rTBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (rTBossData != null)
        {
            TireLabel.gameObject.SetActive(true);
            int nTotal = 0;
            // The call fills nTotal through the out parameter and returns the used count; the
            // label shows rest/total.
            int nCount = BossData.GetWorldBossTireCount(rTBossData.Tired, out nTotal);
            int nRest = nTotal - nCount;
            string szColor;
            // A remaining count above zero stays plain, while zero or less is wrapped in the
            // [F93F4C] tag, e.g. total 5 and used 5 gives a tagged "0" then "/5".
            if (nRest > 0)
            {
                szColor = nRest.ToString();
            }
            else
            {
                szColor = ChatTool.SetTextColor("[F93F4C]", nRest.ToString());
            }
            // The builder comes from MyStrBuilder and is recycled once its string has been read.
            StringBuilder builds = MyStrBuilder.Get();
            builds.Append(szColor);
            builds.Append("/");
            builds.Append(nTotal);
            string szContent = builds.ToString();
            MyStrBuilder.Recycle(builds);
            UIManager.SetLabel(TireLabel, ChatTool.SetTextColor("[FBFFFF]", szContent));
        }

    }

    private void InitModel()
    {
        Tab_WorldBoss rTBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (rTBossData == null)
        {
            return;
        }
        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }
        // Rebuilding only for a different FakeObjID stops repeated clicks on one boss from
        // reloading the same model.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != rTBossData.FakeObjID)
        {
            // Cleared so UpdateAnima takes the animation logic from the new model rather than the
            // old one.
            AnimaLogic = null;
            FakeObj.initFakeObject(rTBossData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer
                                 , -1, -1, -1, -1
                                 , -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }

    private void InitDropPanel()
    {
        Tab_WorldBoss rTBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (rTBossData == null)
        {
            return;
        }
        int nNumber = 0;
        // Negative ids in ShowItemIDList are skipped, and nNumber counts only the slots actually
        // filled.
        for (int i = 0; i < rTBossData.ShowItemIDList.Count; ++i)
        {
            int nItemId = (int)rTBossData.ShowItemIDList[i];
            if (nItemId < 0)
            {
                continue;
            }
            // Takes slot nNumber under the grid, from an existing child or a copy of m_AwardItem.
            GameObject go = UITool.GetOrCreateGo(nNumber, m_AwardItemGrid.transform, m_AwardItem);
            // A fresh item holding only the id is built for display and handed to the slot's
            // UIItemCtrl.
            CItem gItem = new CItem();
            gItem.CleanUp();
            gItem.ItemId = nItemId;
            var component = this.CheckAndAddComp<UIItemCtrl>(go);
            component.ChangeItem(gItem, Utils.GetBitNumOfItemShowTypeList((int)ItemInfoTipsLogic_StrDictionary.BossItemShow));
            component.SetBtnOnClickNoneBtnAndNoneGetPath();
            nNumber++;
        }
        // Passes the used slot count to SetChildActiveFalse for the children left over from a
        // previous boss, then lays the grid out again.
        UITool.SetChildActiveFalse(nNumber, m_AwardItemGrid.transform);
        m_AwardItemGrid.Reposition();
        // Only Type 3 rows show the boss count; the description label is set for every type.
        BossCount.gameObject.SetActive(rTBossData.Type == 3);
        if (rTBossData.Type == 3)
        {

            int nCount = BossData.GetWorldBossData(CurSelectId);
            UIManager.SetLabel(BossCount, ((nCount > 0) ? "[34BA45]" : "[F93F4C]") + nCount.ToString());
        }
        UIManager.SetLabel(BossCountDesc, StrDictionary.GetClientDictionaryString(46211));
    }


    private void InitBossInfoPanel()
    {
        Tab_WorldBoss rTBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (rTBossData == null)
        {
            return;
        }
        // Rebuilt on each click in the order matching m_StrId, so the tips pair each value with
        // its label.
        m_AttrNum.Clear();
        m_AttrNum.Add(rTBossData.MaxHP);
        m_AttrNum.Add(rTBossData.PAttack);
        m_AttrNum.Add(rTBossData.PMDefense);
        m_AttrNum.Add(rTBossData.Hit);
        m_AttrNum.Add(rTBossData.Dodge);
        Vector3 tPos = UIRoot.list[0].transform.InverseTransformPoint(BossBtn.transform.position);
        Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }

    private void UpdateWorldBossState(int nBossId)
    {

        // Only the unit whose name equals the event's id is redrawn; hidden "-1" units never match
        // a valid id.
        for (int i = 0; i < UnitList.transform.childCount; ++i)
        {
            Transform tChild = UnitList.transform.GetChild(i);
            int nId = -1;
            if (!int.TryParse(tChild.name, out nId))
            {
                continue;
            }

            if (nId != nBossId)
            {
                continue;
            }
            Tab_WorldBoss rTBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
            if (rTBossData == null)
            {
                continue;
            }
            ResetUnit(tChild, rTBossData);
        }
        // An open kill list is refilled, so a new kill shows without reopening it.
        if (KillInfoPanel.activeSelf)
        {
            InitKillInfoPanel();
        }
    }

    private void UpdateSceneWorldBossState(int SceneId)
    {
        // Redraws every listed unit whose row has the given SceneID, since one scene can hold
        // several listed bosses.
        for (int i = 0; i < UnitList.transform.childCount; ++i)
        {
            Transform tChild = UnitList.transform.GetChild(i);
            int nId = -1;
            if (!int.TryParse(tChild.name, out nId))
            {
                continue;
            }

            Tab_WorldBoss rTBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
            if (rTBossData == null)
            {
                continue;
            }
            if (rTBossData.SceneID != SceneId)
            {
                continue;
            }
            ResetUnit(tChild, rTBossData);
        }
        if (KillInfoPanel.activeSelf)
        {
            InitKillInfoPanel();
        }
    }

    private void InitKillInfoPanel()
    {
        // The panel is opened before the data check, so a null list leaves it open with its
        // earlier labels.
        KillInfoPanel.gameObject.SetActive(true);
        List<SMDBossKillInfo> lstKillInfos = BossData.GetBossKillInfo(CurSelectId);
        if (lstKillInfos == null)
        {
            return;
        }
        if (lstKillInfos.Count > 0)
        {
            Notice.gameObject.SetActive(false);
        }
        else
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        // Walks the list from its last entry backward, so KillList[0] shows the last entry. With 3
        // entries, labels 0 to 2 show entries 2, 1 and 0, and labels 3 and 4 are hidden.
        int nLastIndex = lstKillInfos.Count - 1;
        for (int i = 0; i < KillList.Length; ++i)
        {
            if (nLastIndex < 0)
            {
                KillList[i].gameObject.SetActive(false);
            }
            else
            {
                KillList[i].gameObject.SetActive(true);
                UIManager.SetLabel(KillList[i], ChatTool.SetTextColor("[EADC96FF]",StrDictionary.GetClientDictionaryString(11157, lstKillInfos[nLastIndex].KillerName)));

                Transform tChildTran = KillList[i].transform.Find("Time");
                if (tChildTran != null)
                {
                    var nLab = tChildTran.GetComponent<UILabel>();
                    UIManager.SetLabel(nLab, UITool.GetWorldBossKillTime(lstKillInfos[nLastIndex].KillTime));
                }
                nLastIndex--;
            }
        }
    }

    /// <summary>
    /// Resets every unit to unselected with bDie false, which draws UnSelect even for dead units
    /// until ResetUnit or SetButtonSelect runs again.
    /// </summary>
    private void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; ++i)
        {
            Transform tButtonTrans = UnitList.transform.GetChild(i);
            SetButtonSelect(tButtonTrans, false, false);
        }
    }

    private GameObject GetFirstFloorGo()
    {
        GameObject tButton = null;
        // Falls back to floor 1 when no row qualifies.
        int nFloor = 1;
        int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        List<Tab_WorldBoss> lstTabs = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < lstTabs.Count; ++i)
        {
            Tab_WorldBoss RWorldBoss = lstTabs[i];

            // The class is hard-coded to 7, the same value Awake stores in CurClassId.
            if (RWorldBoss.Class / 100 != 7)
            {
                continue;
            }

            if (RWorldBoss.Type != 0)
            {
                continue;
            }

            Tab_RoleBaseAttr rTMon = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(RWorldBoss.Param);
            if (rTMon == null)
            {
                continue;
            }

            // bAlive holds the IsBossDie result. A row qualifies when the player is within 50
            // levels of it and IsBossDie is false, and the last qualifying row in table order sets
            // the floor.
            bool bLevel = nLevel < rTMon.Level - 50;
            bool bAlive = BossData.IsBossDie(RWorldBoss.Id);
            if (!bLevel && !bAlive)
            {
                nFloor = RWorldBoss.Class % 100;
            }
        }
        for(int i = 0; i < FloorBtnList.childCount; ++i)
        {
            GameObject tBoss = FloorBtnList.GetChild(i).gameObject;
            int nBossId = -1;
            if (int.TryParse(tBoss.name, out nBossId))
            {
                // The matching floor button also has to be active; otherwise the first child of
                // FloorBtnList is used.
                if (nBossId == nFloor && tBoss.activeSelf)
                {
                    tButton = tBoss;
                    break;
                }
            }
        }
        if (tButton == null)
        {
            tButton = FloorBtnList.GetChild(0).gameObject;
        }
        return tButton;
    }

    private void SelectMonster()
    {
        // Resets the scroll first so the offset applied below starts from a known position.
        ScrollView.ResetPosition();

        GameObject tButton = null;
        float fPos = 0;

        int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        Transform tChild = null;
        // Looks through active units in child order and keeps the last one that is not
        // level-locked and for which IsBossDie is false, along with its local y.
        for (int i = 0; i < UnitList.transform.childCount; ++i)
        {
            tChild = UnitList.transform.GetChild(i);
            if (!tChild.gameObject.activeSelf)
            {
                continue;
            }

            int nId = -1;
            if (!int.TryParse(tChild.name, out nId))
            {
                continue;
            }

            Tab_WorldBoss RWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
            if (RWorldBoss == null)
            {
                continue;
            }

            // Units whose row has no monster entry are never chosen here, but child 0 can still be
            // picked as the fallback.
            Tab_RoleBaseAttr rTMon = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(RWorldBoss.Param);
            if (rTMon == null)
            {
                continue;
            }

            // Only Type 0 rows can be level-locked, using the same 50-level gap as the Danger
            // marker.
            bool bLevel = RWorldBoss.Type == 0 && nLevel < rTMon.Level - 50;
            bool bAlive = BossData.IsBossDie(nId);
            if (!bLevel && !bAlive)
            {
                tButton = tChild.gameObject;
                fPos = tChild.localPosition.y;
            }
        }
        if (tButton == null)
        {
            fPos = 0;
            // With nothing suitable, the first grid child is clicked at zero offset, whether or
            // not it is active.
            tButton = UnitList.transform.GetChild(0).gameObject;
        }
        // Scrolls by the chosen unit's y, then clamps the view so it stays inside the content
        // bounds.
        UIManager.SetScrollViewOffset(ScrollView, -fPos);
        ScrollView.RestrictWithinBounds(true);
        // Reuses the click path, so selection, right panel and animation timer are set just as for
        // a real click.
        OnBossUnitBtnClick(tButton);
    }

    /// <summary>
    /// Sorts Type 2 first, then Type 1, then Type 3, then the rest by ascending monster level.
    /// Example: Type 1 against Type 3 returns -1, and two Type 0 rows at levels 60 and 80 return
    /// -1. Names that fail to parse and rows missing from the tables return -1.
    /// </summary>
    private int OnCustomCompare(Transform a, Transform b)
    {
        int nLeft = -1;
        if (!int.TryParse(a.name, out nLeft))
        {
            return -1;
        }
        int nRight = -1;
        if (!int.TryParse(b.name, out nRight))
        {
            return -1;
        }
        Tab_WorldBoss rTBossForLeft = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nLeft);
        if (rTBossForLeft == null)
        {
            return -1;
        }
        Tab_WorldBoss rTBoussForRight = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nRight);
        if (rTBoussForRight == null)
        {
            return -1;
        }
        if (rTBossForLeft.Type == 2)
        {
            return rTBoussForRight.Type == 2 ? 0 : -1;
        }
        if (rTBoussForRight.Type == 2)
        {
            return 1;
        }
        if (rTBossForLeft.Type == 1)
        {
            return rTBoussForRight.Type == 1 ? 0 : -1;
        }
        if (rTBoussForRight.Type == 1)
        {
            return 1;
        }
        if (rTBossForLeft.Type == 3)
        {
            return rTBoussForRight.Type == 3 ? 0 : -1;
        }
        if (rTBoussForRight.Type == 3)
        {
            return 1;
        }
        Tab_RoleBaseAttr rTLeft = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(rTBossForLeft.Param);
        if (rTLeft == null)
        {
            return -1;
        }
        Tab_RoleBaseAttr rTRight = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(rTBoussForRight.Param);
        if (rTRight == null)
        {
            return -1;
        }
        if (rTLeft.Level < rTRight.Level)
        {
            return -1;
        }
        else if (rTLeft.Level == rTRight.Level)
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
        // Runs only after AnimaTime has passed. The model's animation logic is fetched lazily,
        // because it may not exist until the model has loaded.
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
                Tab_WorldBoss rTBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
                if (rTBossData != null)
                {
                    Tab_SkillEx rskill = DataInstance<Tab_SkillEx>.Instance.GetDataById(rTBossData.ShowSkill);
                    if (rskill != null)
                    {
                        // Plays the start motion of the selected row's ShowSkill.
                        AnimaLogic.Play(rskill.SatrtMotionId);
                    }
                }
                // Moved 8 seconds ahead only once AnimaLogic exists; before that the check repeats
                // every frame until the model has loaded.
                AnimaTime = Time.time + 8;
            }
        }
    }
    #endregion
}
