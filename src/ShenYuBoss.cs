/*
 * Drives a world-boss browser panel built on NGUI. It lists the bosses of one class and floor that
 * match the player's ShenYu level, shows the selected boss's model, drops, entry count, attributes
 * and kill reports, and sends the network requests that take the player to that boss. Awake finds
 * the widgets, wires the buttons, builds the list, then runs OnEnable and Start, and Start
 * auto-selects a boss. Picking a floor rebuilds the list and selects its first row. Picking a row
 * refreshes every right-hand section from CurSelectId. ResetUnit records the countdown labels of
 * dead bosses in m_DicCountDown, Update refreshes them each tick, and a boss-state event redraws
 * the matching row.
 */
using System;
using System.Collections.Generic;
using Shark;
using Games;
using Games.GlobeDefine;
using Games.FakeObject;
using UnityEngine;
using Games.Animation_Modle;
using Games.Item;


public class ShenYuBoss : ComponentBase
{
	#region properties

	/// <summary>
	/// Set in InitAttribute. Its own code shows no other use.
	/// </summary>
	private GameObject m_MiTelvarelTips;
	/// <summary>
	/// The kill-report button. OnBossUnitBtnClick shows it only when the selected boss's Type is 0.
	/// </summary>
	private GameObject m_KillInfoObj;
	/// <summary>
	/// Container for the selected boss's extra description. InitBossAttrShow hides it when there is
	/// no boss or the text is empty.
	/// </summary>
	private GameObject m_AttrObj;
	/// <summary>
	/// Read from the player data pool on every access, not cached, so respawn times and kill info
	/// always come from the latest data.
	/// </summary>
	private WorldBossData BossData
	{
        get
        {
			return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    #endregion

    #region static logic

    public override void Awake()
    {
		// Dictionary string ids for the five attribute names in the attribute tip.
		// ShowBossInfoPanel pairs them by position with MaxHP, PAttack, PMDefense, Hit and Dodge,
		// so both lists must keep the same order and length.
		m_StrId.Add(0);
		m_StrId.Add(30);
		m_StrId.Add(252);
		m_StrId.Add(254);
		m_StrId.Add(256);
        // Widget references must exist before the buttons are wired and before InitUnitList and
        // the right panel read them.
        InitAttribute();
        InitButton();

        FakeObjTexture.gameObject.SetActive(false);

        // Initial filter. InitUnitList keeps a Tab_WorldBoss row only when Class / 100 equals
        // CurClassId and Class % 100 equals CurFloorId. For example, Class 1302 belongs to class
        // 13, floor 2.
        CurClassId = 13;
        CurFloorId = 2;
        // -1 means nothing is selected yet. Every right-panel method returns early until a row is
        // clicked.
        CurSelectId = -1;

        UnitList.sorting = UIGrid.Sorting.Custom;
        // With custom sorting, the grid orders rows through OnCustomCompare when it repositions.
        UnitList.onCustomSort = OnCustomCompare;

        InitUnitList();

        // Awake runs the enable logic itself, so the model, right panel and event registration are
        // ready before the first selection.
        OnEnable();

        // Start selects a floor and a boss, which in turn fills the right panel with real data.
        Start();

		// Timer of type OneThousand; the countdown labels are refreshed from Update.
		CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttribute()
    {
        AttributeList vAttributeList = GetAttrList();

		// All lookups are by hierarchy path. Renaming a node in the prefab makes Find return null,
		// and the chained GetComponent call would then fail.
		ScrollView	    = transform.Find("LeftList/Scroll View").GetComponent<UIScrollView>();
		UnitList		= transform.Find("LeftList/Scroll View/List").GetComponent<UIGrid>();
		DropList		= transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList").GetComponent<UIGrid>();
        // The template row is itself a child of UnitList, so it counts in childCount. InitUnitList
        // reuses it as the first row instead of cloning it.
        UnitPrefab      = UnitList.transform.Find("UnitPrefab").gameObject;
        CenterOnChild   = UnitList.GetComponent<UICenterOnChild>();
        CenterOnChild.enabled = false;

        FloorBtnList    = transform.Find("FloorList");
		EnterCountLabel = transform.Find("Tire").GetComponent<UILabel>();
		EnterCountDesc  = EnterCountLabel.transform.Find("TireDesc").GetComponent<UILabel>();
        TuTengTimeLabel = transform.Find("BottomLeft/CountLabel").GetComponent<UILabel>();
		TuTengDesc		= TuTengTimeLabel.transform.Find("CountDesc").GetComponent<UILabel>();

        // Same node as DropList. InitDropPanel clears it through this Transform and lays it out
        // through the UIGrid.
        ItemList        = transform.Find("BossPanel/DropPanel/SV/Scroll View/DropList");
		m_TweenPos		= transform.Find("BossPanel/DropPanel/SV").GetComponent<TweenPosition>();
        MonsterName     = transform.Find("MonsterPanel/Name").GetComponent<UILabel>();
        MonsterDesc     = transform.Find("MonsterPanel/Desc").GetComponent<UILabel>();
        FakeObjTexture  = transform.Find("Texture").GetComponent<UITexture>();
		m_MiTelvarelTips	= transform.Find ("MiTelvaRelTips").gameObject;
		m_AttrObj		= transform.Find ("Attr").gameObject;

        // Only two attribute names are relabelled, the ones at Attr2 and Attr4. Their values are
        // AttrValue[2] and AttrValue[4].
        AttrName        = new UILabel[2];
        AttrName[0]     = transform.Find("BossInfoPanel/AttrList/Attr2").GetComponent<UILabel>();
        AttrName[1]     = transform.Find("BossInfoPanel/AttrList/Attr4").GetComponent<UILabel>();
        
        AttrValue       = new UILabel[5];
        AttrValue[0]    = transform.Find("BossInfoPanel/AttrList/Attr0/Value").GetComponent<UILabel>();
        AttrValue[1]    = transform.Find("BossInfoPanel/AttrList/Attr1/Value").GetComponent<UILabel>();
        AttrValue[2]    = transform.Find("BossInfoPanel/AttrList/Attr2/Value").GetComponent<UILabel>();
        AttrValue[3]    = transform.Find("BossInfoPanel/AttrList/Attr3/Value").GetComponent<UILabel>();
        AttrValue[4]    = transform.Find("BossInfoPanel/AttrList/Attr4/Value").GetComponent<UILabel>();

        // Index 0 of the attribute list's object list is not used here; drop icons are cloned from
        // entries 1 and 2.
        m_JieYuanPrefab = vAttributeList.m_lstGameObj[1];
        m_ItemPrefab = vAttributeList.m_lstGameObj[2];

        // Frame backgrounds. ClearAllFloorBtn hides all three whenever a floor is picked.
        BgList = new GameObject[3];
        BgList[0]       = transform.Find("Frame/XuanMing").gameObject;
        BgList[1]       = transform.Find("Frame/ChunYang").gameObject;
        BgList[2]       = transform.Find("Frame/WuJi").gameObject;

        KillInfoPanel   = transform.Find("LeftList/KillInfoPanel").gameObject;
        KillList        = new UILabel[5];
        KillList[0]     = transform.Find("LeftList/KillInfoPanel/InfoList/Desc1").GetComponent<UILabel>();
        KillList[1]     = transform.Find("LeftList/KillInfoPanel/InfoList/Desc2").GetComponent<UILabel>();
        KillList[2]     = transform.Find("LeftList/KillInfoPanel/InfoList/Desc3").GetComponent<UILabel>();
        KillList[3]     = transform.Find("LeftList/KillInfoPanel/InfoList/Desc4").GetComponent<UILabel>();
        KillList[4]     = transform.Find("LeftList/KillInfoPanel/InfoList/Desc5").GetComponent<UILabel>();
        Notice          = transform.Find("LeftList/KillInfoPanel/Notice").GetComponent<UILabel>();
    }

    private void InitButton()
    {
        AttributeList vAttributeList = GetAttrList();

        // Button 0 only has its inspector handlers cleared, and no listener is attached. The other
        // buttons get NGUI listeners after their onClick lists are cleared.
        UIButton vBtn = vAttributeList.m_lstUIButton[0];
        vBtn.onClick.Clear();

        // Buttons 1 to 3 are the floor tabs. OnFloorBtnClick reads the floor id from each button's
        // GameObject name.
        vBtn = vAttributeList.m_lstUIButton[1];
        vBtn.onClick.Clear();
        UIEventListener.Get(vBtn.gameObject).onClick = OnFloorBtnClick;

        vBtn = vAttributeList.m_lstUIButton[2];
        vBtn.onClick.Clear();
        UIEventListener.Get(vBtn.gameObject).onClick = OnFloorBtnClick;

        vBtn = vAttributeList.m_lstUIButton[3];
        vBtn.onClick.Clear();
        UIEventListener.Get(vBtn.gameObject).onClick = OnFloorBtnClick;

        vBtn = vAttributeList.m_lstUIButton[4];
        vBtn.onClick.Clear();
        UIEventListener.Get(vBtn.gameObject).onClick = OnGotoBtnClick;

        vBtn = vAttributeList.m_lstUIButton[5];
        vBtn.onClick.Clear();
        UIEventListener.Get(vBtn.gameObject).onClick = OnHelpBtnClick;

		vBtn = vAttributeList.m_lstUIButton[6];
		vBtn.onClick.Clear();
		UIEventListener.Get(vBtn.gameObject).onClick = OnShopBtnClick;

        vBtn = vAttributeList.m_lstUIButton[7];
        vBtn.onClick.Clear();
        UIEventListener.Get(vBtn.gameObject).onClick = ShowBossInfoPanel;

        vBtn = vAttributeList.m_lstUIButton[8];
        // Kept so that row selection can show or hide the kill-report button by boss type.
        m_KillInfoObj = vBtn.gameObject;
        vBtn.onClick.Clear();
        UIEventListener.Get(vBtn.gameObject).onClick = OnKillInfoPanelBtnClick;

        vBtn = vAttributeList.m_lstUIButton[9];
        vBtn.onClick.Clear();
        UIEventListener.Get(vBtn.gameObject).onClick = OnCloseKillInfoBtnClick;

    }

    private void Start()
	{
		// Picks the initial floor and boss once the list and widgets exist.
		SelectMonster();
	}

	public override void OnEnable()
    {
        if (null != FakeObj)
        {
            FakeObj.ShowFakeObj();
        }

        // Rebuilds the right panel each time the panel is shown, so counts and the model reflect
        // the current selection.
        InitRightPanel();
        InitBossAttrShow();

		// Paired with the unregister in OnDisable, so boss-state events only redraw rows while the
		// panel is enabled.
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
		// Replays the drop-panel slide-in from its start on every enable.
		m_TweenPos.ResetToBeginning();
		m_TweenPos.PlayForward();
    }

	public override void Update ()
	{
		// Runs every frame and walks all recorded countdown labels.
		UpdateCountDownTime();
	}

    public override void OnDisable()
    {
		if (null != FakeObj)
        {
            FakeObj.HideFakeObj(false);
        }

		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
    }

    public override void OnDestroy()
    {
        // Unregisters the boss-state event before references are dropped. Otherwise the handler
        // would still be called after destroy.
        OnDisable();

        if (null != FakeObj)
        {
            // Passing true here, versus false in OnDisable, is the only difference between hiding
            // on destroy and hiding on disable.
            FakeObj.HideFakeObj(true);
        }

        UnitPrefab		= null;
        UnitList		= null;
        DropList		= null;

        CenterOnChild   = null;

        FloorBtnList    = null;
		EnterCountLabel = null;
		EnterCountDesc  = null;
        TuTengTimeLabel = null;
		TuTengDesc		= null;

        BgList          = null;
        ItemList        = null;
        MonsterName     = null;
        MonsterDesc     = null;
        FakeObjTexture  = null;
        AttrValue       = null;
        AttrName        = null;

        FakeObj         = null;
        AnimaLogic      = null;
    }
    #endregion

    #region public logic

    public void OnBossUnitBtnClick(GameObject go)
    {
        // Rows are named after their Tab_WorldBoss id. Pooled rows that are not in use are named
        // "-1", so they fail the vId < 0 check and are ignored.
        int vId = -1;
        if (!int.TryParse(go.name, out vId))
        {
            return;
        }

        if (vId < 0)
        {
            return;
        }

		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(vId);
        if (null == vData)
        {
            return;
        }

        // Kill reports apply only to bosses of Type 0.
        m_KillInfoObj.gameObject.SetActive(vData.Type == 0);

        // IsFirst suppresses the click sound for the automatic selection made by SelectMonster.
        // Only clicks after that one play it.
        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        }
        IsFirst = false;

        // Resets every row to unselected before marking the clicked one. SetButtonSelect also
        // disables the clicked row's UIButton, so clicking it again does nothing.
        ClearAllButton();
        CurSelectId = vId;
		SetButtonSelect(go.transform, true, BossData.IsBossDie(vId));
        InitRightPanel();
        InitBossAttrShow();
        // UpdateAnima waits until this time before playing the boss's start motion.
        AnimaTime = Time.time + 2.0f;
    }
    public void OnFloorBtnClick(GameObject go)
    {
        int vId = -1;
        if (!int.TryParse(go.name, out vId))
        {
            return;
        }

        if (vId < 0)
        {
            return;
        }

        // Resets every floor tab and hides all BgList frames before marking the clicked tab.
        ClearAllFloorBtn();

        SetFloorBtnSelect(go.transform, true);

        CurFloorId = vId;
        // The list must be rebuilt for the new floor before child 0 is taken as the default
        // selection.
        InitUnitList();
        // Assumes the rebuilt list has at least one child. The template row under UnitList keeps
        // childCount above zero even when no boss matches.
        OnBossUnitBtnClick(UnitList.transform.GetChild(0).gameObject);
    }

    public void OnGotoBtnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// Inside a ShenYu scene the move is refused with a tip, and no request is sent.
		if (Utils.IsInShenYu(GameManager.gameManager.RunningScene))
		{
			MessageTipManager.ShowTips(99245);
			return;
		}
        CG_GoToWanMoDao vReq = new CG_GoToWanMoDao();
        // The current boss id goes out in a CG_GoToWanMoDao message. RequestGotoWorldBoss below
        // then sends a second request for the same boss.
        vReq.Type = 0;
        vReq.BossId = CurSelectId;
        NetworkSystem.Instance.SendMessage(vReq);

		UIManager.CloseUI(UIInfo.ShenYuServerUI, true);

        RequestGotoWorldBoss(CurSelectId);
    }

    public void OnHelpBtnClick(GameObject o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        string title = StrDictionary.GetClientDictionaryString(25601);
        string desc = StrDictionary.GetClientDictionaryString(25600);
        HelpTipsUI.OpenWaitBox(title, desc, NGUIText.Alignment.Left);
    }

    #endregion

    #region private logic

    /// <summary>
    /// 请求去往boss区域
    /// </summary>
    private void RequestGotoWorldBoss(int nId, AutoSearchPoint vPoint=null)
    {
        // Ids with no table row are dropped without sending anything.
        Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
        if (null == vWorldBoss)
        {
            return;
        }
        WorldBossData.PositionData vData = new WorldBossData.PositionData();
        vData.IntParam = nId;
        // Without a point, ExitSceneGotoBoss asks to go to the boss itself. With a point, it asks
        // for that exact position.
        vData.Point = vPoint;
        ExitSceneGotoBoss(vData);

    }
    /// <summary>
    /// 退出场景前往boss
    /// </summary>
    /// <param name="param"></param>
    public static void ExitSceneGotoBoss(object param)
    {
        // Takes object so it can be handed around as an untyped callback parameter. Anything that
        // is not a PositionData is ignored.
        WorldBossData.PositionData vData = param as WorldBossData.PositionData;
        if (null == vData)
        {
            return;
        }

        if (null != vData.Point)
        {
            CG_GoToPosition vReq = new CG_GoToPosition();
            vReq.BossId = vData.IntParam;
            vReq.PosX = vData.Point.PosX;
            vReq.PosZ = vData.Point.PosZ;
            NetworkSystem.Instance.SendMessage(vReq);
        }
        else
        {
            CG_RequestGoToWorldBoss vReq = new CG_RequestGoToWorldBoss();
            vReq.BossId = vData.IntParam;
            NetworkSystem.Instance.SendMessage(vReq);
        }

		// Closes this panel and the go-to-boss tip, whichever request was sent.
		UIManager.CloseUI(UIInfo.ShenYuServerUI, false);
		UIManager.CloseUI(UIInfo.TipGotoWorldBoss, true);
    }

    private void InitUnitList()
    {
        // Countdown labels belong to the rows of one list. Clearing here stops rows of the
        // previous floor from being updated.
        m_DicCountDown.Clear();

        int index = 0;
        // Only bosses whose RefreshLevel equals the player's ShenYu level are listed.
        int level = GameManager.gameManager.PlayerDataPool.OtherWorldData.ShenYuLevel;


		List<Tab_WorldBoss> vListData = DataInstance<Tab_WorldBoss>.Instance.ListData;
		for (int i = 0; i < vListData.Count; i++)
		{
		    int nClass = vListData[i].Class;

		    if (nClass/100 != CurClassId)
		    {
		        continue;
		    }

		    if (nClass%100 != CurFloorId)
		    {
		        continue;
		    }

            if (vListData[i].RefreshLevel != level)
            {
                continue;
            }

		    GameObject vGo = null;
            // Existing children are reused in order. New rows are cloned only when the list is
            // longer than any earlier one.
            if (index < UnitList.transform.childCount)
            {
                vGo = UnitList.transform.GetChild(index).gameObject;
                vGo.SetActive(true);
            }

		    if (null == vGo)
		    {
                vGo = GameObject.Instantiate(UnitPrefab) as GameObject;
                // Reset to identity, with scale one, so the clone lays out like the rows already
                // under the grid.
                vGo.transform.parent = UnitList.transform;
                vGo.transform.localPosition = Vector3.zero;
                vGo.transform.localRotation = Quaternion.identity;
                vGo.transform.localScale = Vector3.one;
            }

		    UIEventListener.Get(vGo).onClick = OnBossUnitBtnClick;
		    // The row name carries the boss id that every click, event and sort handler parses
		    // back.
		    vGo.name = vListData[i].Id.ToString();

		    ResetUnit(vGo.transform, vListData[i]);
            ++index;
		}

        // Leftover rows are hidden and renamed "-1", so they no longer match a boss id by name.
        for (int i = index; i < UnitList.transform.childCount; ++i)
        {
            Transform vTransform = UnitList.transform.GetChild(i);
            vTransform.gameObject.SetActive(false);
            vTransform.name = "-1";
        }

        // Lays out the active rows, ordered through OnCustomCompare.
        UnitList.Reposition();
    }

    /// <summary>
    /// Event handler for a boss-state change. It redraws only the row whose name equals nBossId.
    /// </summary>
    private void UpdateWorldBossState(int nBossId)
    {
        for (int i = 0; i < UnitList.transform.childCount; ++i)
        {
            Transform vTransForm = UnitList.transform.GetChild(i);

            int nId = -1;
            if (!int.TryParse(vTransForm.name, out nId))
            {
                continue;
            }

            if (nId != nBossId)
            {
                continue;
            }

			Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
            if (null == vData)
            {
                continue;
            }

            ResetUnit(vTransForm, vData);
        }
        // An open kill-report panel is refilled too, because the event may bring a new kill.
        if (KillInfoPanel.activeSelf)
        {
            InitKillInfoPanel();
        }
    }

	private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (null == vData)
        {
            return;
        }

		// Param is used here as a Tab_RoleBaseAttr id. For Type 2 bosses it is instead read as a
		// Tab_GroupPoint id further down.
		Tab_RoleBaseAttr vBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);

        string vName = null;
        Tab_FakeObject vFakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(vData.FakeObjID);
        if (null != vFakeObj)
        {
            Tab_CharModel vCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(vFakeObj.CharModelId);
            if (null != vCharModel)
            {
                vName = vCharModel.Name;
            }
        }

        long vRespawnTime = BossData.GetBossRespawnTime(vData.Id);
        // Alive means the respawn time is already in the past. For example, respawn 1000 at server
        // time 1200 is alive, while respawn 1500 is dead and counting down.
        bool bAlive = vRespawnTime < ServerTimeHelper.CurServerTime;
        UILabel vLabel = null;
		// Redrawing a row also clears its selection look. The selected row is marked again only on
		// the next click.
		SetButtonSelect(trans, false, !bAlive);
        Transform vObj = trans.Find("Normal/Alive");
        if (null != vObj)
        {
            vObj.gameObject.SetActive(bAlive);
            if (bAlive)
            {
                Transform vLabelObj = vObj.Find("Name");
                if (null != vLabelObj)
                {
                    vLabel = vLabelObj.GetComponent<UILabel>();
                    // With base data the label reads the model name plus "Lv." and the level, for
                    // example a name followed by "Lv.80". Without it, the label shows only the
                    // name.
                    UIManager.SetLabel(vLabel, null != vBaseAttr ? vName + "Lv." + vBaseAttr.Level : vName);
                }
            }
        }

        vObj = trans.Find("Normal/CountDown");
        if (null != vObj)
        {
            // On floor 3 dead bosses show no countdown, and the Desc node below is shown instead.
            vObj.gameObject.SetActive(!bAlive && CurFloorId != 3);
            if (!bAlive)
            {
                vLabel = vObj.GetComponent<UILabel>();
                if (null != vLabel)
                {
                    UIManager.SetLabel(vLabel, UITool.GetLeftTimeString(vRespawnTime));
                }

                // Only the first label per boss id is kept. UpdateCountDownTime uses it to tick
                // the time and to redraw the row on respawn.
                if (!m_DicCountDown.ContainsKey(vData.Id))
                {
                    m_DicCountDown.Add(vData.Id, vLabel);
                }
            }
        }

        vObj = trans.Find("Normal/Die");
        if (null != vObj)
        {
            vObj.gameObject.SetActive(!bAlive);
            if (!bAlive)
            {
                Transform vLabelObj = vObj.Find("Name");
                if (null != vLabelObj)
                {
                    vLabel = vLabelObj.GetComponent<UILabel>();
                    UIManager.SetLabel(vLabel, null != vBaseAttr ? vName + "Lv." + vBaseAttr.Level : vName);
                }
                vLabelObj = vObj.Find("SName");
                if (null != vLabelObj)
                {
                }
            }
        }

        vObj = trans.Find("Icon");
        if (null != vObj)
        {
            GrayUISprite vUI = vObj.GetComponent<GrayUISprite>();
			// Dead bosses get a black icon tint and living ones white.
			vUI.color = bAlive ? Color.white : Color.black;
            UIManager.SetSprite(vUI, vData.Icon);
        }

        vObj = trans.Find("Type");
        if (null != vObj)
        {
            vObj.gameObject.SetActive(vData.Type == 0);
        }

        // Scene points come from the fourth entry of the group point's ParamList for Type 2
        // bosses, and from the base attribute's ScenePoint otherwise. When the value is 0 or less,
        // the label is hidden.
        int n = 0;
        if (vData.Type == 2)
        {
            Tab_GroupPoint vPoint = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
            if (null != vPoint)
            {
                n = vPoint.ParamList[3];
            }
        }
        else if(null != vBaseAttr)
        {
            n = vBaseAttr.ScenePoint;
        }

        vObj = trans.Find("ScenePoint");
        if (null != vObj)
        {
            vObj.gameObject.SetActive(n > 0);
            if (n > 0)
            {
                UIManager.SetLabel(vObj.GetComponent<UILabel>(), n.ToString());
            }
        }

        vObj = trans.Find("Danger");
        if (null != vObj)
        {
            vObj.gameObject.SetActive(IsDanger(vData));
        }

        vObj = trans.Find("Desc");
        if (null != vObj)
        {
            vObj.gameObject.SetActive(!bAlive && CurFloorId == 3);
        }
    }

    /// <summary>
    /// Called from Update. Labels that are not active are skipped, such as those on floor 3 where
    /// the countdown node stays hidden.
    /// </summary>
    private void UpdateCountDownTime()
    {
        foreach (int vId in m_DicCountDown.Keys)
        {
            var vText = m_DicCountDown[vId];
            if (vText.gameObject.activeSelf == false)
                continue;

            long vRespawnTime = BossData.GetBossRespawnTime(vId);
            bool bAlive = vRespawnTime < ServerTimeHelper.CurServerTime;
            // Once the respawn time passes, the whole row is redrawn as alive. That hides the
            // countdown node, so later ticks skip it.
            if (bAlive)
            {
				Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(vId);
                if (vData == null)
                    continue;

                // The label's grandparent is the row transform that ResetUnit expects. The label is
                // taken to sit under the row's Normal child.
                ResetUnit(vText.transform.parent.parent, vData);
            }
            else
                UIManager.SetLabel(vText, UITool.GetLeftTimeString(vRespawnTime));
        }
    }

	private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
	{
		// A selected row's button is disabled, so clicking it again has no effect.
		UIButton vBtn = trans.GetComponent<UIButton>();
		if (null != vBtn)
		{
			vBtn.isEnabled = !bSelect;
		}

		Transform vObj = trans.Find("Button");
		if (null != vObj)
		{
			Transform vTransform = vObj.Find("Select");
			if (null != vTransform)
			{
				vTransform.gameObject.SetActive(bSelect);
			}
			vTransform = vObj.Find("UnSelect");
			if (null != vTransform)
			{
				// Among the three state sprites, Select shows when selected, DieButton when
				// unselected and dead, and UnSelect when unselected and alive.
				vTransform.gameObject.SetActive(!bSelect && !bDie);
			}
			vTransform = vObj.Find("DieButton");
			if (null != vTransform)
			{
				vTransform.gameObject.SetActive(!bSelect & bDie);
			}
		}

		vObj = trans.Find("ButtonSelect");
		if (null != vObj)
		{
			vObj.gameObject.SetActive(bSelect);
		}
	}

    private void SetFloorBtnSelect(Transform trans, bool bSelect)
    {
        Transform vObj = trans.Find("Select");
        if (null != vObj)
        {
            vObj.gameObject.SetActive(bSelect);
        }

        vObj = trans.Find("UnSelect");
        if (null != vObj)
        {
            vObj.gameObject.SetActive(!bSelect);
        }
    }

    private void ClearAllFloorBtn()
    {
        // Every child of FloorList is treated as a floor tab with Select and UnSelect children.
        for (int i = 0; i < FloorBtnList.childCount; ++i)
        {
            SetFloorBtnSelect(FloorBtnList.GetChild(i), false);
        }

        for (int i = 0; i < BgList.Length; ++i)
        {
            BgList[i].SetActive(false);
        }
    }

	/// <summary>
	/// 刷新右面板
	/// </summary>
	private void InitRightPanel()
	{
		// Each section looks up CurSelectId itself and returns early on an unknown id.
		InitModel();
		InitMonsterPanel();
		InitDropPanel();
		InitCountlabel();
		InitBossInfoPanel();
	}

	private void InitMonsterPanel()
	{
		// Shows the name from the boss's character model. If either lookup fails, the label is set
		// with null.
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if (null == vData)
		{
			return;
		}
		string vName = null;
		Tab_FakeObject vFakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(vData.FakeObjID);
		if (null != vFakeObj)
		{
			Tab_CharModel vCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(vFakeObj.CharModelId);
			if (null != vCharModel)
			{
				vName = vCharModel.Name;
			}
		}
		UIManager.SetLabel(MonsterName, vName);
	}

	private void InitCountlabel()
	{
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if(null == vData)
		{
			return;
		}
		int limit = 0;
		int copyTimes = 0;
		// Returns the number of entries used and outputs the limit. The remaining count is limit
		// minus used. For example, limit 3 with 1 used shows "2/3". With 3 used, the 0 is wrapped
		// in the [F93F4C] color tag.
		copyTimes = BossData.GetWorldBossTireCount(vData.Tired, out limit);
		int lastTimes = limit - copyTimes;

		string times = null;
		if(lastTimes > 0)
		{
            times = lastTimes.ToString();
		}
		else
		{
            times = ChatTool.SetTextColor("[F93F4C]", lastTimes.ToString());
		}
        // The whole text, including any inner color tag, is wrapped in the [FBFFFF] color tag.
        UIManager.SetLabel(EnterCountLabel, ChatTool.SetTextColor("[FBFFFF]", times + "/" + limit));

	}

    private void InitModel()
    {
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == vData)
        {
            return;
        }

        // One FakeObject is created lazily and kept for the panel's lifetime.
        if (null == FakeObj)
        {
            FakeObj = new FakeObject();
        }

        // The model is rebuilt only when the selected boss uses a different fake-object id.
        // Switching between bosses that share one keeps the loaded model.
        if (null == FakeObj.FakeObjectById || FakeObj.FakeObjectById.Id != vData.FakeObjID)
        {
			FakeObj.initFakeObject(vData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
        }
    }

    private void InitDropPanel()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == vData)
        {
            return;
        }

        // Earlier drop icons are destroyed before new ones are cloned, so icons never pile up
        // across selections.
        NGUITools.DestroyChildren(ItemList);

        for (int i = 0; i < vData.ShowItemIDList.Count; ++i)
        {
            // -1 entries in ShowItemIDList are placeholders and get no icon.
            if(-1 == vData.ShowItemIDList[i])
            {
                continue;
            }
            int itemId = vData.ShowItemIDList[i];
            EItemClass vItemClass = ItemTool.GetItemClass(itemId);

            // JieYuan items use their own prefab and controller. All other classes use the generic
            // item prefab.
            if(EItemClass.EIC_JieYuan == vItemClass)
            {
                Transform transform = GameObject.Instantiate(m_JieYuanPrefab, ItemList).transform;
                transform.gameObject.SetActive(true);
                JieYuanItemCtrl NewItem = CheckAndAddComp<JieYuanItemCtrl>(transform.gameObject, true);
                NewItem.ChangeItem(itemId, true, false);
                UIButton BtnJY = transform.GetComponent<UIButton>();
                if (null == BtnJY)
                {
                    continue;
                }
                NewItem.SetNoneBtnOnClick();
            }
            else
            {
                Transform transform1 = GameObject.Instantiate(m_ItemPrefab, ItemList).transform;
                UIItemCtrl NewItem = CheckAndAddComp<UIItemCtrl>(transform1.gameObject, true);
                // Reuses the controller's CItem when it has one. CleanUp below resets it before
                // the new id is set.
                CItem item = NewItem.Item;
                if(null == item)
                {
                    item = new CItem();
                }

                UIButton BtnJY = transform1.GetComponent<UIButton>();
                if (null == BtnJY)
                {
                    continue;
                }
                item.CleanUp();
                item.ItemId = vData.ShowItemIDList[i];
                NewItem.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(3401));
                NewItem.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }

        // Lays out the new icons.
        DropList.Reposition();
    }

	private void InitBossInfoPanel()
	{
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == vData)
        {
            return;
        }
		int attr1 = 101;
		int attr2 = 102;
		RoleAttrData attrData = GameManager.gameManager.PlayerDataPool.AttrData;
		// The player's XuanMingAttack is compared with the boss's Tenacity, and XuanMingDefence
		// with the boss's Penetrate.
		int toughness = attrData.XuanMingAttack;
		int tenacity = attrData.XuanMingDefence;
		UIManager.SetLabel(AttrName[0], StrDictionary.GetClientDictionaryString(attr1));
		UIManager.SetLabel(AttrName[1], StrDictionary.GetClientDictionaryString(attr2));
		// When the player's value is lower, the shortfall is appended. For example, Penetrate 500
		// against 420 shows "500(-80)" in ItemQualityColor[5]. Otherwise it shows "500" in
		// ItemQualityColor[2].
		UIManager.SetLabel(AttrValue[2], vData.Penetrate+((tenacity < vData.Penetrate)?("("+(tenacity-vData.Penetrate)+")"):""));
		UIManager.SetLabelColor(AttrValue[2], (tenacity < vData.Penetrate)?ColorManager.ItemQualityColor[5]:ColorManager.ItemQualityColor[2]);
		UIManager.SetLabel(AttrValue[4], vData.Tenacity.ToString()+((toughness < vData.Tenacity)?("("+(toughness-vData.Tenacity)+")"):""));
		UIManager.SetLabelColor(AttrValue[4], (toughness < vData.Tenacity)?ColorManager.ItemQualityColor[5]:ColorManager.ItemQualityColor[2]);
	}

	private void ShowBossInfoPanel(GameObject go)
	{
	    GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (null == vData)
        {
            return;
        }

	    // Values for the tip, in the same order as the string ids in m_StrId.
	    List<long> lstId = new List<long>();
	    lstId.Add(vData.MaxHP);
	    lstId.Add(vData.PAttack);
	    lstId.Add(vData.PMDefense);
	    lstId.Add(vData.Hit);
	    lstId.Add(vData.Dodge);
        TipsManager.Instance.ShowBossAttrTips(new Vector3(-71, -75), m_StrId, lstId, StrDictionary.GetClientDictionaryString(2050000));
	}

	private void OnShopBtnClick(GameObject go)
	{
	    GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		// The shop id event is fired from the ShowUI callback, once the shop UI exists to receive
		// it.
		UIManager.ShowUI(UIInfo.JieYuanShopUI, (bSync, vParam) =>
		{
			CEventManager.Instance.FireEvent<int, int, int, int>(EEventType.Event_SetShopId,
				600,
				1170067,
				1170068,
				1170069, null);
		});
	}

	private void ClearAllButton()
	{
		for (int i = 0; i < UnitList.transform.childCount; ++i)
		{
			Transform vTransform = UnitList.transform.GetChild(i);
			// int.Parse has no fallback. Hidden rows are named "-1", so they still parse.
			SetButtonSelect(vTransform, false, BossData.IsBossDie(int.Parse(vTransform.name)));
		}
	}

	private void SelectMonster()
	{
		ScrollView.ResetPosition ();
		float offset = 0;

		int bossId = -1;
		int floorId = -1;

		int vLevel = GameManager.gameManager.PlayerDataPool.OtherWorldData.ShenYuLevel;

		GameObject go = null;
		// A cached id ending in 4 encodes a floor and a boss. For example, 123454 gives floor
		// (123454 % 100) / 10 = 5 and boss 123454 / 100 = 1234.
		int cacheId = UIManager.GetCacheUIInfo();

		if (cacheId > 0 && cacheId % 10 == 4)
		{
			floorId = cacheId % 100/10;
			bossId = cacheId / 100;

		}
		else
		{

			List<Tab_WorldBoss> vListData = DataInstance<Tab_WorldBoss>.Instance.ListData;
			// Otherwise the last boss of class 10 that is not dangerous wins, because later
			// matches overwrite earlier ones.
			for (int i = 0; i < vListData.Count; i++)
			{
				int cls = vListData[i].Class/100;
				if(cls != 10)
				{
					continue;
				}

				if (IsDanger (vListData [i]))
				{
					continue;
				}

				bossId = vListData[i].Id;
				floorId = vListData[i].Class%100;
			}

		}

	    floorId = 3;
		if (floorId > 0)
		{
			OnFloorBtnClick(FloorBtnList.Find(floorId.ToString()).gameObject);
		}


		if (bossId > 0)
		{
			// Finds the boss row on the opened floor so its vertical position can scroll it into
			// view.
			Transform vTrans = UnitList.transform.Find(bossId.ToString());
			if (null != vTrans)
			{
				go = vTrans.gameObject;
				offset = vTrans.localPosition.y;
			}
		}

		// If the boss is not on this floor, child 0 is selected and the list is not scrolled.
		if (null == go)
		{
			go = UnitList.transform.GetChild(0).gameObject;
			offset = 0;
		}

		// Scrolls by the row's negated local Y, then clamps the view so it does not scroll past
		// the content.
		UIManager.SetScrollViewOffset (ScrollView, -offset);
		ScrollView.RestrictWithinBounds (true);

		OnBossUnitBtnClick (go);
	}

    //关闭击杀播报
    public void OnCloseKillInfoBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        KillInfoPanel.SetActive(false);
    }
    //击杀播报信息面板显示
    public void OnKillInfoPanelBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        InitKillInfoPanel();
    }

    private void InitKillInfoPanel()
    {
        KillInfoPanel.gameObject.SetActive(true);
        // The panel is shown before the data check, so a null list leaves it open with its
        // previous contents.
        List<SMDBossKillInfo> infoList = BossData.GetBossKillInfo(CurSelectId);
        if(null == infoList)
        {
            return;
        }
        if(0 >= infoList.Count)
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        else
        {
            Notice.gameObject.SetActive(false);
        }
        // Fills from the newest entry, the last one in the list, backwards into the five labels.
        // For example, with seven kills the labels get entries 6 down to 2. With two kills, labels
        // 2 to 4 are hidden.
        int index = infoList.Count - 1;
        for(int i = 0; i < KillList.Length; ++i)
        {
            if(0 > index)
            {
                KillList[i].gameObject.SetActive(false);
                continue;
            }
            KillList[i].gameObject.SetActive(true);
            string color = null;
            // Camp 1 uses ItemQualityColor[5], camp 3 uses [FAB76AFF], and any other camp uses
            // ItemQualityColor[2].
            if (1 == infoList[index].Camp)
            {
                color = ColorManager.ItemQualityColor[5];
            }
            else if(3 == infoList[index].Camp)
            {
                color = "[FAB76AFF]";
            }
            else
            {
                color = ColorManager.ItemQualityColor[2];
            }

            UIManager.SetLabel(KillList[i], StrDictionary.GetClientDictionaryString(99547, "[" + infoList[index].KillerWorld + "]" + infoList[index].KillerName));
            UIManager.SetLabelColor(KillList[i], color);

            KillList[i].fontSize = 18;

            Transform ObjTime = KillList[i].transform.Find("Time");
            if(null != ObjTime)
            {
                UILabel vTime = ObjTime.GetComponent<UILabel>();
                UIManager.SetLabel(vTime, UITool.GetWorldBossKillTime(infoList[index].KillTime));
            }
            --index;
        }
    }

    //排序回调函数
    private int OnCustomCompare(Transform a, Transform b)
    {
        // A name that does not parse, or an id with no table row, makes the comparison return -1.
        // Valid rows are ordered by descending id.
        int aId = -1;
        if (!int.TryParse(a.name, out aId))
        {
            return -1;
        }
        int bId = -1;
        if (!int.TryParse(b.name, out bId))
        {
            return -1;
        }

		Tab_WorldBoss aData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(aId);
        if (null == aData)
        {
            return -1;
        }

		Tab_WorldBoss bData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bId);
        if (null == bData)
        {
            return -1;
        }

        // A larger id sorts first. For example, ids 5 and 9 compare as 1, which puts 9 before 5.
        if(aId < bId)
        {
            return 1;
        }else if(aId == bId)
        {
            return 0;
        }else
        {
            return -1;
        }
    }




    #region Old Num

    /// <summary>
    /// Waits for the AnimaTime delay, then plays the start motion of the boss's first skill. It
    /// then waits another 8 seconds before playing it again.
    /// </summary>
    private void UpdateAnima()
    {
        if (AnimaTime >= Time.time)
        {
            return;
        }

        if (null == AnimaLogic)
        {
            // The animation logic is taken from the fake object's model once it exists, then
            // cached.
            if (null != FakeObj.ObjAnim && null != FakeObj.ObjAnim.AnimLogic)
            {
                AnimaLogic = FakeObj.ObjAnim.AnimLogic;
            }
        }

        if (null != AnimaLogic)
        {
			Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (null != vData)
            {
				Tab_RoleBaseAttr vBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
                if (null != vBaseAttr)
                {
					Tab_SkillEx vSkillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(vBaseAttr.SkillIdList[0]);
                    if (null != vSkillEx)
                    {
                        AnimaLogic.Play(vSkillEx.SatrtMotionId);
                    }
                }
            }

            AnimaTime = Time.time + 8.0f;
        }
    }

    private bool IsDanger(Tab_WorldBoss data)
    {
        // Returns false for every boss, so Danger markers stay hidden and SelectMonster skips
        // none.
        return false;
    }

    private void InitBossAttrShow()
    {
        Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if(null == vData)
        {
            m_AttrObj.SetActive(false);
            return;
        }
        if(!m_AttrObj.activeSelf)
        {
            m_AttrObj.SetActive(true);
        }
        // The formatted text is trimmed before it is shown. Attr is hidden when the untrimmed
        // string is null or empty.
        string vStr = StrDictionary.GetClientDictionaryString(99272, vData.GoldAttackIce);
        GameObject desc = m_AttrObj.transform.Find("Desc").gameObject;
        desc.GetComponent<UILabel>().text = vStr.TrimEnd();
        if (string.IsNullOrEmpty(vStr))
        {
            m_AttrObj.SetActive(false);
        }
    }

    //控件
    private GameObject UnitPrefab = null;
    /// <summary>
    /// Rows of this grid are named after boss ids. That name is the only link from a row to its
    /// table data.
    /// </summary>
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
    /// Class and floor filters for InitUnitList. Awake sets them to 13 and 2, and floor clicks
    /// change the floor.
    /// </summary>
    private int CurClassId = -1;
    private int CurFloorId = -1;
    /// <summary>
    /// Id of the selected Tab_WorldBoss row. It is -1 until the first selection.
    /// </summary>
    private int CurSelectId = -1;

    private FakeObject FakeObj = null;
    /// <summary>
    /// Time.time deadline before UpdateAnima plays a motion.
    /// </summary>
    private float AnimaTime = 0.0f;
    private AnimationLogic AnimaLogic = null;
    /// <summary>
    /// True until the first row selection, which plays no click sound.
    /// </summary>
    private bool IsFirst = true;

    private GameObject m_JieYuanPrefab = null;
    private GameObject m_ItemPrefab = null;
	private UIButton m_BossInfoBtn = null;
	private UIButton m_ShopBtn = null;
	private TweenPosition m_TweenPos = null;
    private GameObject KillInfoPanel = null;
    private UILabel[] KillList = null;
    private UILabel Notice = null;

    #endregion

    #endregion

    #region  record

    /// <summary>
    /// Boss id to countdown label for dead bosses on the current floor. ResetUnit fills it,
    /// UpdateCountDownTime reads it, and InitUnitList clears it.
    /// </summary>
    private Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();

    /// <summary>
    /// String ids for the attribute tip, filled in Awake.
    /// </summary>
    private List<int> m_StrId = new List<int>();

    #endregion
}
