/*
 * Drives a world-boss browser panel. Bosses come from the Tab_WorldBoss table, filtered by a class
 * and floor packed into each record's Class, and are shown as reusable unit buttons whose names
 * hold the boss id. Choosing a floor rebuilds the unit list and then selects a boss. Selecting a
 * boss stores CurSelectId and refreshes the model, name, drops, entry count and resistance labels.
 * Update ticks the respawn countdowns and the floor timer from shared WorldBossData and server
 * time. Setup must run in order: the widgets are bound, then the buttons are wired, the list is
 * built, and the initial selection is made.
 */
using System;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games;
using Games.Animation_Modle;
using Games.Item;
using System.Text;
using Games.FakeObject;
using System.Collections.Generic;



public class TaiChuGuKuang : ComponentBase
{
    private GameObject UnitPrefab = null;
    private UIGrid UnitList = null;
    private UIScrollView ScrollView = null;
    private UIGrid DropList = null;
    private UICenterOnChild CenterOnChild = null;
    private Transform FloorBtnList = null;

    private UILabel EnterCountLabel = null;
    private UILabel EnterCountDesc = null;


    private UILabel TuTengTimeLabel = null;
    private UILabel TuTengDesc = null;

    private GameObject[] BgList = null;
    private Transform ItemList = null;

    private UILabel MonsterName = null;
    private UILabel MonsterDesc = null;

    private UITexture FakeObjTexture = null;



    private UILabel[] AttrValue = null;
    private UILabel[] AttrName = null;

    /// <summary>
    /// The selection state read by every panel refresh. CurClassId and CurFloorId are compared with
    /// a record's Class / 100 and Class % 100. CurSelectId is a Tab_WorldBoss id, and -1 means
    /// nothing is selected yet, so table lookups find no record and the refreshes return early.
    /// </summary>
    private int CurClassId = -1;
    private int CurFloorId = -1;
    private int CurSelectId = -1;

    private FakeObject FakeObj = null;

    /// <summary>
    /// The Time.time moment after which UpdateAnima may play the boss's skill animation again.
    /// </summary>
    private float AnimaTime = 0.0f;


    AnimationLogic AnimaLogic = null;


    /// <summary>
    /// Lets the first selection in this component's life happen without the click sound.
    /// </summary>
    private bool IsFirst = true;

    /// <summary>
    /// Reads the pool's WorldBossData each time it is used, so respawn times, kill info and the
    /// floor timer always come from the current shared data.
    /// </summary>
    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }


    GameObject m_JieYuanPrefab = null;
    GameObject m_ItemPrefab = null;

    UIButton m_BossInfoBtn = null;
    UIButton m_ShopBtn = null;

    TweenPosition m_TweenPos = null;

    /// <summary>
    /// Builds the whole panel in one pass. Widgets must be bound before the buttons and before
    /// OnEnable, which uses m_TweenPos. The custom sort must be set before InitUnitList repositions
    /// the grid. The unit list must exist before Start, because SelectMonster looks up unit
    /// children by name.
    /// </summary>
    public override void Awake()
    {
        InitAttribute();
        InitButton();

        FakeObjTexture.gameObject.SetActive(false);

        // The defaults are class 11, floor 1 and no boss, so the first InitUnitList shows records
        // whose Class is 1101.
        CurClassId = 11;
        CurFloorId = 1;
        CurSelectId = -1;

        // Makes UIGrid.Reposition order the unit buttons with OnCustomCompare.
        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;

        InitUnitList();

        // OnEnable and Start are called directly here, so the right panel and the initial
        // selection are set up during Awake.
        OnEnable();
        Start();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Binds the fixed UI children by hierarchy path. A missing path fails at once on the
    /// GetComponent or gameObject access. The item prefabs come from the AttributeList by index.
    /// </summary>
    private void InitAttribute()
    {
        AttributeList component = GetAttrList();

        ScrollView = transform.Find("LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = transform.Find("LeftList/Scroll View/List").GetComponent<UIGrid>();
        DropList = transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList").GetComponent<UIGrid>();

        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;
        CenterOnChild = UnitList.GetComponent<UICenterOnChild>();
        CenterOnChild.enabled = false;

        FloorBtnList = transform.Find("FloorList");

        EnterCountLabel = transform.Find("Tire").GetComponent<UILabel>();
        EnterCountDesc = EnterCountLabel.transform.Find("TireDesc").GetComponent<UILabel>();

        TuTengTimeLabel = transform.Find("BottomLeft/CountLabel").GetComponent<UILabel>();
        TuTengDesc = TuTengTimeLabel.transform.Find("CountDesc").GetComponent<UILabel>();

        ItemList = transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList");

        m_TweenPos = transform.Find("BossPanel/DropPanel/SV").GetComponent<TweenPosition>();

        Transform examine = transform.Find("MonsterPanel/Name");
        MonsterName = examine.GetComponent<UILabel>();
        examine = transform.Find("MonsterPanel/Desc");

        MonsterDesc = examine.GetComponent<UILabel>();



        FakeObjTexture = transform.Find("Texture").GetComponent<UITexture>();







        AttrName = new UILabel[2];

        AttrName[0] = transform.Find("BossInfoPanel/AttrList/Attr2").GetComponent<UILabel>();
        AttrName[1] = transform.Find("BossInfoPanel/AttrList/Attr4").GetComponent<UILabel>();



        AttrValue = new UILabel[5];

        AttrValue[0] = transform.Find("BossInfoPanel/AttrList/Attr0/Value").GetComponent<UILabel>();
        AttrValue[1] = transform.Find("BossInfoPanel/AttrList/Attr1/Value").GetComponent<UILabel>();

        AttrValue[2] = transform.Find("BossInfoPanel/AttrList/Attr2/Value").GetComponent<UILabel>();
        AttrValue[3] = transform.Find("BossInfoPanel/AttrList/Attr3/Value").GetComponent<UILabel>();
        AttrValue[4] = transform.Find("BossInfoPanel/AttrList/Attr4/Value").GetComponent<UILabel>();

        // Slot 1 is the prefab used for JieYuanStone drops, and slot 2 is the prefab for every
        // other item in InitDropPanel.
        m_JieYuanPrefab = component.m_lstGameObj[1];
        m_ItemPrefab = component.m_lstGameObj[2];

        // One background per floor. Floor n shows BgList[n - 1], so floors must lie in the range 1
        // to 3.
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
    }

    GameObject m_KillInfoObj;
    /// <summary>
    /// Clears each button's NGUI onClick and routes clicks through UIEventListener. Slots 1 to 3
    /// are floor buttons. Slots 2 and 3 start hidden. Slot 8 is also stored as m_KillInfoObj, so a
    /// selection can show or hide it.
    /// </summary>
    private void InitButton()
    {
        AttributeList list = GetAttrList();

        UIButton button = list.m_lstUIButton[0];
        // Slot 0 only has its handlers cleared and gets no new click handler.
        button.onClick.Clear();

        button = list.m_lstUIButton[1];
        button.onClick.Clear();

        UIEventListener.Get(button.gameObject).onClick = OnFloorBtnClick;

        button = list.m_lstUIButton[2];
        button.onClick.Clear();
        button.gameObject.SetActive(false);

        UIEventListener.Get(button.gameObject).onClick = OnFloorBtnClick;

        button = list.m_lstUIButton[3];
        button.onClick.Clear();
        button.gameObject.SetActive(false);

        UIEventListener.Get(button.gameObject).onClick = OnFloorBtnClick;

        button = list.m_lstUIButton[4];
        button.onClick.Clear();

        UIEventListener.Get(button.gameObject).onClick = OnGotoBtnClick;

        button = list.m_lstUIButton[5];
        button.onClick.Clear();

        UIEventListener.Get(button.gameObject).onClick = OnHelpBtnClick;

        button = list.m_lstUIButton[6];
        button.onClick.Clear();

        UIEventListener.Get(button.gameObject).onClick = OnShopBtnClick;

        button = list.m_lstUIButton[7];
        button.onClick.Clear();

        UIEventListener.Get(button.gameObject).onClick = ShowBossInfoPanel;

        button = list.m_lstUIButton[8];

        m_KillInfoObj = button.gameObject;
        button.onClick.Clear();
        UIEventListener.Get(button.gameObject).onClick = OnKillInfoPanelBtnClick;

        button = list.m_lstUIButton[9];
        button.onClick.Clear();
        UIEventListener.Get(button.gameObject).onClick = OnCloseKillInfoBtnClick;
    }

    private void Start()
    {
        SelectMonster();
    }

    //激活时初始化窗口各元素

    public override void OnEnable()
    {
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }

        // Rebuilds the right panel for the current selection and subscribes UpdateTime to the
        // floor-timer refresh event. OnDisable removes the same handler.
        InitRightPanel();
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshTuTeng, UpdateTime);

        // The drop list slides in again from its start position each time the panel is enabled.
        m_TweenPos.ResetToBeginning();
        m_TweenPos.PlayForward();
    }

    /// <summary>
    /// Runs every frame: first the floor timer label, then each registered boss countdown.
    /// </summary>
    public override void Update()
    {
        UpdateTime();
        UpdateCountDownTime();
    }

    public override void OnDisable()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(false);
        }

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshTuTeng, UpdateTime);
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable to unsubscribe and hide the model. HideFakeObj(true) is then called
        // before the references are dropped.
        OnDisable();

        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }

        UnitPrefab = null;
        UnitList = null;

        DropList = null;
        CenterOnChild = null;

        FloorBtnList = null;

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
    }

    /// <summary>
    /// Handles a unit button. The button's name is parsed as a Tab_WorldBoss id. Hidden spare
    /// buttons are named "-1", so they fail the id check and are ignored.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        int id = -1;
        if (!int.TryParse(go.name, out id))
            return;

        if (id < 0)
            return;

        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
        if (data == null)
            return;
        // The kill-history button is shown only for Type 0 bosses.
        m_KillInfoObj.gameObject.SetActive(data.Type == 0);


        if (!IsFirst)
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        IsFirst = false;



        // Resets every unit to its unselected look before only the clicked one is marked, so at
        // most one shows as selected.
        ClearAllButton();

        CurSelectId = id;
        // The selected unit's UIButton is disabled, so a second click on it does nothing until
        // another boss is chosen.
        SetButtonSelect(go.transform, true, BossData.IsBossDie(id));

        InitRightPanel();

        // Puts off UpdateAnima's skill animation until two seconds after the selection.
        this.AnimaTime = Time.time + 2.0f;
    }

    public void OnGotoBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        BossData.RequestGotoWorldBoss(CurSelectId, null);
    }

    public void OnHelpBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        string title = StrDictionary.GetClientDictionaryString(25601);
        string content = StrDictionary.GetClientDictionaryString(25600);
        HelpTipsUI.OpenWaitBox(title, content, NGUIText.Alignment.Left, 0);
    }

    private void EnterAutoCombar(params object[] param)
    {
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }

    /// <summary>
    /// Maps a boss id to its respawn countdown label. ResetUnit fills it for bosses that are dead.
    /// It is cleared each time the unit list is rebuilt.
    /// </summary>
    private Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();

    /// <summary>
    /// Fills the grid with the records of the current class and floor. Existing children are reused
    /// in order, and the prefab is instantiated only when more units are needed. Leftover children
    /// are hidden and renamed "-1", so they cannot be selected by id.
    /// </summary>
    private void InitUnitList()
    {
        m_DicCountDown.Clear();
        int unitIndex = 0;

        List<Tab_WorldBoss> listFloor = DataInstance<Tab_WorldBoss>.Instance.ListData;
        int max = listFloor.Count;
        for (int i = 0; i < max; i++)
        {
            // Class packs class and floor together: 1102 gives 1102 / 100 = 11 and 1102 % 100 = 2,
            // which matches class 11, floor 2.
            int c = listFloor[i].Class;
            if (c / 100 != CurClassId)
                continue;

            if (c % 100 != CurFloorId)
                continue;

            GameObject newActive = null;
            if (unitIndex < UnitList.transform.childCount)
            {
                newActive = UnitList.transform.GetChild(unitIndex).gameObject;
                newActive.SetActive(true);
            }

            if (newActive == null)
            {
                newActive = GameObject.Instantiate(UnitPrefab);
                newActive.transform.parent = UnitList.transform;
                newActive.transform.localPosition = Vector3.zero;
                newActive.transform.localRotation = Quaternion.identity;
                newActive.transform.localScale = Vector3.one;
            }

            UIEventListener.Get(newActive).onClick = OnBossUnitBtnClick;
            // The name carries the boss id that OnBossUnitBtnClick, ClearAllButton,
            // OnCustomCompare and SelectMonster parse or look up.
            newActive.name = listFloor[i].Id.ToString();
            ResetUnit(newActive.transform, listFloor[i]);
            unitIndex++;
        }

        for (int i = unitIndex; i < UnitList.transform.childCount; i++)
        {
            Transform child = UnitList.transform.GetChild(i);
            child.gameObject.SetActive(false);
            child.name = "-1";
        }

        UnitList.Reposition();
    }

    /// <summary>
    /// Draws one unit from its record and the boss's respawn time. The boss counts as alive once
    /// that time is earlier than the server time. The alive and dead sub-views, the icon tint, the
    /// type mark, the scene-point label and the danger mark are switched to match.
    /// </summary>
    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
            return;


        Tab_RoleBaseAttr rbData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);

        string mName = null;

        Tab_FakeObject fakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(vData.FakeObjID);
        if (fakeObj != null)
        {
            Tab_CharModel modelData = DataInstance<Tab_CharModel>.Instance.GetDataById(fakeObj.CharModelId);
            if (modelData != null)
            {
                mName = modelData.Name;
            }
        }


        long respawnTime = BossData.GetBossRespawnTime(vData.Id);
        bool isAlive = respawnTime < ServerTimeHelper.CurServerTime;


        UILabel label = null;

        // This always draws the unselected state. The selected look is applied afterwards by the
        // caller.
        SetButtonSelect(trans, false, !isAlive);

        Transform childTrans = trans.Find("Normal/Alive");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(isAlive);
            if (isAlive)
            {
                Transform nameTrans = childTrans.Find("Name");
                if (nameTrans != null)
                {
                    label = nameTrans.GetComponent<UILabel>();
                    UIManager.SetLabel(label, mName);
                }
            }
        }

        childTrans = trans.Find("Normal/CountDown");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(!isAlive);
            if (!isAlive)
            {
                label = childTrans.GetComponent<UILabel>();
                if (label != null)
                {
                    UIManager.SetLabel(label, UITool.GetLeftTimeString(respawnTime));
                }

                // The first label registered for an id is kept. The label is not added while the
                // boss is alive, so ResetUnit calls made during UpdateCountDownTime's loop over
                // the keys do not change the dictionary.
                if (!m_DicCountDown.ContainsKey(vData.Id))
                    m_DicCountDown.Add(vData.Id, label);
            }
        }

        childTrans = trans.Find("Normal/Die");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(!isAlive);
            if (!isAlive)
            {
                Transform nameTrans = childTrans.Find("Name");
                if (nameTrans != null)
                {
                    label = nameTrans.GetComponent<UILabel>();
                    UIManager.SetLabel(label, mName);
                }
            }
        }

        childTrans = trans.Find("Icon");
        if (childTrans != null)
        {
            GrayUISprite sprite = childTrans.GetComponent<GrayUISprite>();
            // A dead boss's icon is tinted black, and an alive boss's icon uses white, which keeps
            // the sprite's own colours.
            sprite.color = isAlive ? Color.white : Color.black;
            UIManager.SetSprite(sprite, vData.Icon);
        }

        childTrans = trans.Find("Type");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(vData.Type == 0);
        }

        // Type 2 bosses take their scene point from element 3 of a Tab_GroupPoint record found by
        // Param. Other types take it from the Tab_RoleBaseAttr record with the same Param. Zero or
        // less hides the label.
        int scenePoint = 0;
        if (vData.Type == 2)
        {
            Tab_GroupPoint groupPoint = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
            if (groupPoint != null)
            {
                scenePoint = groupPoint.ParamList[3];
            }
        }
        else if (rbData != null)
        {
            scenePoint = rbData.ScenePoint;
        }

        childTrans = trans.Find("ScenePoint");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(scenePoint > 0);
            if (scenePoint > 0)
            {
                UIManager.SetLabel(childTrans.GetComponent<UILabel>(), scenePoint.ToString());
            }
        }

        childTrans = trans.Find("Danger");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(IsDanger(vData));
        }
    }

    /// <summary>
    /// Refreshes the text of each active countdown label. When a boss's respawn time has passed, it
    /// redraws that whole unit instead. The label sits at Unit/Normal/CountDown, so parent.parent
    /// is the unit root.
    /// </summary>
    private void UpdateCountDownTime()
    {
        var enumerator = m_DicCountDown.Keys.GetEnumerator();
        while (enumerator.MoveNext())
        {
            int key = enumerator.Current;
            UILabel label = m_DicCountDown[key];
            // ResetUnit deactivates the label once the boss is alive, so finished countdowns are
            // skipped from then on.
            if (!label.gameObject.activeSelf)
                continue;

            long respawnTime = BossData.GetBossRespawnTime(key);
            bool isAlive = respawnTime < ServerTimeHelper.CurServerTime;
            if (isAlive)
            {
                Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(key);
                if (data != null)
                {
                    ResetUnit(label.transform.parent.parent, data);
                }
                continue;
            }

            UIManager.SetLabel(label, UITool.GetLeftTimeString(respawnTime));
        }
    }

    /// <summary>
    /// Selected shows Select and ButtonSelect and disables the button. Unselected shows UnSelect
    /// for a living boss or DieButton for a dead one.
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        UIButton button = trans.GetComponent<UIButton>();
        if (button != null)
        {
            button.isEnabled = !bSelect;
        }

        Transform childTrans = trans.Find("Button");
        if (childTrans != null)
        {
            Transform transSelect = childTrans.Find("Select");
            if (transSelect != null)
            {
                transSelect.gameObject.SetActive(bSelect);
            }

            transSelect = childTrans.Find("UnSelect");
            if (transSelect != null)
            {
                transSelect.gameObject.SetActive(!bSelect && !bDie);
            }

            transSelect = childTrans.Find("DieButton");
            if (transSelect != null)
            {
                transSelect.gameObject.SetActive(!bSelect && bDie);
            }
        }

        childTrans = trans.Find("ButtonSelect");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(bSelect);
        }
    }

    private void SetFloorBtnSelect(Transform trans, bool bSelect)
    {
        Transform childTrans = trans.Find("Select");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(bSelect);
        }

        childTrans = trans.Find("UnSelect");
        if (childTrans != null)
        {
            childTrans.gameObject.SetActive(!bSelect);
        }
    }

    /// <summary>
    /// The floor button's name is parsed as the floor number. The method sets the background,
    /// rebuilds the unit list for that floor and then selects the first child. The first child is
    /// the first unit after the custom sort's Reposition, which puts the highest id first.
    /// </summary>
    public void OnFloorBtnClick(GameObject go)
    {
        int classId = -1;
        if (!int.TryParse(go.name, out classId))
            return;

        if (classId < 0)
            return;

        ClearAllFloorBtn();
        SetFloorBtnSelect(go.transform, true);

        CurFloorId = classId;
        // The floor number indexes BgList, so only floor names 1 to 3 stay in range.
        BgList[CurFloorId - 1].SetActive(true);

        InitUnitList();

        OnBossUnitBtnClick(UnitList.transform.GetChild(0).gameObject);
    }

    /// <summary>
    /// Unmarks all floor buttons and hides all backgrounds, so only the newly chosen floor stays
    /// marked and visible.
    /// </summary>
    private void ClearAllFloorBtn()
    {
        for (int i = 0; i < FloorBtnList.childCount; i++)
        {
            SetFloorBtnSelect(FloorBtnList.GetChild(i), false);
        }

        for (int i = 0; i < BgList.Length; i++)
        {
            BgList[i].SetActive(false);
        }
    }

    /// <summary>
    /// Each part looks up CurSelectId on its own and returns early when there is no record.
    /// InitCountlabel does not depend on the selection.
    /// </summary>
    private void InitRightPanel()
    {
        InitModel();
        InitMonsterPanel();
        InitDropPanel();
        InitCountlabel();
        InitBossInfoPanel();
    }

    private void InitMonsterPanel()
    {
        Tab_WorldBoss record = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (record == null)
            return;

        string mName = null;

        Tab_FakeObject fakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(record.FakeObjID);
        if (fakeObj != null)
        {
            Tab_CharModel modelData = DataInstance<Tab_CharModel>.Instance.GetDataById(fakeObj.CharModelId);
            if (modelData != null)
            {
                mName = modelData.Name;
            }
        }

        UIManager.SetLabel(MonsterName, mName);
    }

    private void InitCountlabel()
    {
        int allcount = BossData.GetCount(EMissionDataId.EMID_TaiChuGuKuangCount);
        int nMaxCount = BossData.GetTaiChuGuKuangMaxCount();
        // Remaining entries are max minus used. For example, max 3 and used 1 gives "2". The
        // number takes the alternate colour once the used count reaches the maximum.
        string text = ChatTool.SetTextColor(allcount >= nMaxCount ? ColorManager.ItemQualityColor[5] : ColorManager.UITextColor[1], (nMaxCount - allcount).ToString());
        UIManager.SetLabel(EnterCountLabel, ChatTool.SetTextColor(ColorManager.UITextColor[0], StrDictionary.GetClientDictionaryString(4709, text)));
        UIManager.SetLabel(EnterCountDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0], StrDictionary.GetClientDictionaryString(4710)));

        UpdateTime();
    }
    long nTime1 = -1;
    /// <summary>
    /// Shows the current floor's timer taken from ShenShiTuTengTimeList at index floor - 1 + 3.
    /// Floor 2 reads index 4. Before that moment the label shows the time left in milliseconds
    /// formatted as text. After it, the label shows a fixed dictionary string.
    /// </summary>
    public void UpdateTime()
    {
        long curServerTime = ServerTimeHelper.CurServerTime;
        string Color = ColorManager.UITextColor[1];
        // Fewer than six entries would put index floor + 2 out of range for floor 3, so the label
        // is left unchanged.
        if (BossData.ShenShiTuTengTimeList.Count < 6)
            return;
        if (curServerTime > BossData.ShenShiTuTengTimeList[CurFloorId - 1])
        {
            Color = ColorManager.ItemQualityColor[5];
            string TimeString1 = ChatTool.SetTextColor(Color, StrDictionary.GetClientDictionaryString(4711));
        }


        Color = ColorManager.UITextColor[1];
        if (curServerTime > BossData.ShenShiTuTengTimeList[CurFloorId - 1 + 3])
        {
            Color = ColorManager.ItemQualityColor[5];
            string TimeString1 = ChatTool.SetTextColor(Color, StrDictionary.GetClientDictionaryString(4711));
            UIManager.SetLabel(TuTengTimeLabel, TimeString1);
        }
        else
        {
            string TimeString = ChatTool.SetTextColor(Color, Utils.GetTimeStrByMilSec(BossData.ShenShiTuTengTimeList[CurFloorId - 1 + 3] - curServerTime));
            UIManager.SetLabel(TuTengTimeLabel, TimeString);
        }

    }

    private void InitModel()
    {
        Tab_WorldBoss record = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (record == null)
            return;

        // One FakeObject is created and kept. It is re-initialised only when the selected boss
        // uses a different FakeObjID, so bosses that share a model do not reload it.
        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }

        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != record.FakeObjID)
        {
            FakeObj.initFakeObject(record.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow,
                null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }

    /// <summary>
    /// Rebuilds the drop icons from the record's ShowItemIDList, choosing the prefab by item class.
    /// Entries equal to -1 are skipped.
    /// </summary>
    private void InitDropPanel()
    {
        Tab_WorldBoss record = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (record == null)
            return;

        // ItemList and DropList refer to the same node. Old icons are removed before new ones are
        // added, and DropList is repositioned at the end.
        NGUITools.DestroyChildren(ItemList);

        for (int i = 0; i < record.ShowItemIDList.Count; i++)
        {
            if (record.ShowItemIDList[i] == -1)
                continue;

            int itemId = record.ShowItemIDList[i];
            EItemClass @class = ItemTool.GetItemClass(itemId);

            Transform imageTrans;

            if (EItemClass.JieYuanStone == @class)
            {
                imageTrans = (GameObject.Instantiate(m_JieYuanPrefab, ItemList.transform)).transform;
                imageTrans.gameObject.SetActive(true);

                JieYuanItemCtrl ctrl = CheckAndAddComp<JieYuanItemCtrl>(imageTrans.gameObject, true);
                ctrl.ChangeItem(itemId, true);


                UIButton btn = imageTrans.GetComponent<UIButton>();
                // An icon whose prefab has no UIButton keeps what ChangeItem set, but its click
                // handler is not changed.
                if (btn == null)
                    continue;

                ctrl.SetNoneBtnOnClick();

            }
            else
            {
                imageTrans = (GameObject.Instantiate(m_ItemPrefab, ItemList.transform)).transform;

                UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(imageTrans.gameObject, true);
                CItem item = ctrl.Item;
                // Reuses the control's CItem when one exists. CleanUp clears any earlier item
                // before the new id is set.
                if (item == null)
                    item = new CItem();

                UIButton btn = imageTrans.GetComponent<UIButton>();
                if (btn == null)
                    continue;

                item.CleanUp();
                item.ItemId = record.ShowItemIDList[i];
                ctrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(3401));
                ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }


        }
        DropList.Reposition();
    }

    /// <summary>
    /// Compares the boss's Penetrate and Tenacity with the player's XuanMingDefence and
    /// XuanMingAttack. When the player's value is lower, the gap is added in brackets and the label
    /// takes the alternate colour. For example, Penetrate 50 against a defence of 30 shows
    /// "50(-20)".
    /// </summary>
    private void InitBossInfoPanel()
    {
        Tab_WorldBoss record = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (record == null)
            return;

        int expBarItemId = 101;
        int spriteId = 102;

        int nAttackBlockerCount = 0;
        int nDefenceBlockerCount = 0;

        RoleAttrData data = GameManager.gameManager.PlayerDataPool.AttrData;
        nAttackBlockerCount = data.XuanMingAttack;
        nDefenceBlockerCount = data.XuanMingDefence;

        

        UIManager.SetLabel(AttrName[0], StrDictionary.GetClientDictionaryString(expBarItemId));
        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(record.Penetrate);
        if (nDefenceBlockerCount < record.Penetrate)
        {
            builder.Append('(');
            builder.Append(nDefenceBlockerCount - record.Penetrate);
            builder.Append(')');
        }
        string str = builder.ToString();
        MyStrBuilder.Recycle(builder);
        UIManager.SetLabel(AttrValue[2], str);
        UIManager.SetLabelColor(AttrValue[2], nDefenceBlockerCount < record.Penetrate ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);

        UIManager.SetLabel(AttrName[1], StrDictionary.GetClientDictionaryString(spriteId));
        builder = MyStrBuilder.Get();
        builder.Append(record.Tenacity);
        if (nAttackBlockerCount < record.Tenacity)
        {
            builder.Append('(');
            builder.Append(nAttackBlockerCount - record.Tenacity);
            builder.Append(')');
        }
        str = builder.ToString();
        MyStrBuilder.Recycle(builder);
        UIManager.SetLabel(AttrValue[4], str);
        UIManager.SetLabelColor(AttrValue[4], nAttackBlockerCount < record.Tenacity ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);
    }

    void ShowBossInfoPanel(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);

        Tab_WorldBoss record = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (record == null)
            return;

        // Parallel lists: entry n of vColorList goes with entry n of vValueList (MaxHP, PAttack,
        // PMDefense) in the tips window.
        List<long> vValueList = new List<long>();
        List<int> vColorList = new List<int>();

        vColorList.Add(0);
        vColorList.Add(30);
        vColorList.Add(31);

        vValueList.Add(record.MaxHP);
        vValueList.Add(record.PAttack);
        vValueList.Add(record.PMDefense);

        Singleton<TipsManager>.Instance.ShowBossAttrTips(new Vector3(-71, -75), vColorList, vValueList, StrDictionary.GetClientDictionaryString(2050000));
    }

    /// <summary>
    /// 打开商城
    /// </summary>
    /// <param name="go"></param>
    private void OnShopBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // The shop-id event fires from the ShowUI callback, after the shop UI has been shown.
        UIManager.ShowUI((int)EUIType.ShopUINew,
            (bSync, vParam) =>
            {
                CEventManager.Instance.FireEvent<int, int, int, int>(EEventType.Event_SetShopId, 600, 1170067, 1170068, 1170069, null);
            });
    }

    /// <summary>
    /// int.Parse works on hidden spares because they are named "-1". Any other non-numeric child
    /// name would throw.
    /// </summary>
    private void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform child = UnitList.transform.GetChild(i);
            SetButtonSelect(child, false, BossData.IsBossDie(int.Parse(child.name)));
        }
    }

    /// <summary>
    /// Chooses the starting boss. A cached UI code ending in 4 decodes as id * 100 + floor * 10 +
    /// 4, so 123424 gives id 1234 and floor 2. Otherwise the last class-10 record that IsDanger
    /// does not exclude is used. The floor is applied first so the unit exists, and then the list
    /// is scrolled to it and selected.
    /// </summary>
    private void SelectMonster()
    {
        ScrollView.ResetPosition();
        float moveOffsetY = 0.0f;
        int selectId = -1;
        int selectClass = -1;
        GameObject childObj = null;

        int cacheInfo = UIManager.GetCacheUIInfo();
        if (cacheInfo > 0 && cacheInfo % 10 == 4)
        {
            selectClass = cacheInfo % 100 / 10;
            selectId = cacheInfo / 100;
        }
        else
        {
            // The loop does not break, so later matching records replace earlier ones and the last
            // match in table order wins.
            List<Tab_WorldBoss> listFloor = DataInstance<Tab_WorldBoss>.Instance.ListData;
            for (int i = 0; i < listFloor.Count; i++)
            {
                int c = listFloor[i].Class / 100;
                if (c != 10)
                {
                    continue;
                }

                if (IsDanger(listFloor[i]))
                {
                    continue;
                }

                selectId = listFloor[i].Id;
                selectClass = listFloor[i].Class % 100;
            }
        }

        // FloorBtnList must have a child named after the floor, or the Find result is null and the
        // call fails.
        if (selectClass > 0)
        {
            OnFloorBtnClick(FloorBtnList.Find(selectClass.ToString()).gameObject);
        }

        if (selectId > 0)
        {
            Transform childTrans = UnitList.transform.Find(selectId.ToString());
            if (childTrans != null)
            {
                childObj = childTrans.gameObject;
                moveOffsetY = childTrans.localPosition.y;
            }
        }

        // If the chosen id is not on this floor, the first unit is used and the scroll is kept at
        // the top.
        if (childObj == null)
        {
            childObj = UnitList.transform.GetChild(0).gameObject;
            moveOffsetY = 0.0f;
        }

        // Uses the negated local y, which brings the chosen unit into view. RestrictWithinBounds
        // then clamps the view inside the content.
        UIManager.SetScrollViewOffset(ScrollView, -moveOffsetY, false, 0.0f);

        ScrollView.RestrictWithinBounds(true);

        OnBossUnitBtnClick(childObj);
    }





    GameObject KillInfoPanel = null;
    UILabel[] KillList = null;

    UILabel Notice = null;

    public void OnCloseKillInfoBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        KillInfoPanel.SetActive(false);
    }


    public void OnKillInfoPanelBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        InitKillInfoPanel(go);
    }

    /// <summary>
    /// Opens the kill panel for the selected boss and fills up to five labels, newest first. The
    /// list is read from its end. Labels with no entry are hidden, and Notice appears when the
    /// history is empty.
    /// </summary>
    void InitKillInfoPanel(GameObject go)
    {
        KillInfoPanel.gameObject.SetActive(true);

        List<SMDBossKillInfo> listKillInfo = BossData.GetBossKillInfo(CurSelectId);

        // When there is no list, the panel is still shown but its labels keep their earlier
        // contents.
        if (listKillInfo == null)
            return;

        if (listKillInfo.Count <= 0)
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        else
        {
            Notice.gameObject.SetActive(false);
        }

        int index = listKillInfo.Count - 1;

        for (int i = 0; i < KillList.Length; i++)
        {
            if (index < 0)
            {
                KillList[i].gameObject.SetActive(false);
            }
            else
            {
                KillList[i].gameObject.SetActive(true);
                UIManager.SetLabel(KillList[i], StrDictionary.GetClientDictionaryString(11157, listKillInfo[index].KillerName));
                Transform tf = KillList[i].transform.Find("Time");
                if (tf != null)
                {
                    UILabel timeLabel = tf.GetComponent<UILabel>();
                    UIManager.SetLabel(timeLabel, UITool.GetWorldBossKillTime(listKillInfo[index].KillTime));
                }
                index--;
            }
        }

    }

    /// <summary>
    /// 排序
    /// </summary>
    int OnCustomCompare(Transform a, Transform b)
    {
        int aId = -1;
        if (!int.TryParse(a.name, out aId))
            return -1;

        int bId = -1;
        if (!int.TryParse(b.name, out bId))
            return -1;

        Tab_WorldBoss adata = DataInstance<Tab_WorldBoss>.Instance.GetDataById(aId);
        if (adata == null)
            return -1;

        Tab_WorldBoss bdata = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bId);
        if (bdata == null)
            return -1;

        // Sorts by id in descending order, so the highest id is placed first. Names that cannot be
        // parsed, or ids with no record, return -1.
        if (aId < bId)
            return 1;
        else if (aId == bId)
            return 0;
        else
            return -1;


    }



    /// <summary>
    /// Once AnimaTime has passed, plays the start motion of the first skill in the selected boss's
    /// Tab_RoleBaseAttr skill list. The animation logic is taken from the fake object when it
    /// becomes available. After each successful pass it waits eight seconds before playing again.
    /// </summary>
    private void UpdateAnima()
    {
        if (AnimaTime >= Time.time)
            return;

        if (AnimaLogic == null)
        {
            if (FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic != null)
            {
                AnimaLogic = FakeObj.ObjAnim.AnimLogic;
            }
        }

        if (AnimaLogic != null)
        {
            Tab_WorldBoss record = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (record != null)
            {
                Tab_RoleBaseAttr rbData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(record.Param);
                if (rbData != null)
                {
                    Tab_SkillEx skill = DataInstance<Tab_SkillEx>.Instance.GetDataById(rbData.SkillIdList[0]);
                    if (skill != null)
                    {
                        AnimaLogic.Play(skill.SatrtMotionId);
                    }
                }
            }

            // The eight-second wait is set only when animation logic exists, so without it the
            // check runs again on the next call.
            AnimaTime = Time.time + 8.0f;
        }
    }

    //危险
    private bool IsDanger(Tab_WorldBoss data)
    {
        return false;
    }
}
