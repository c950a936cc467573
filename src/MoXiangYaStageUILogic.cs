/*
 * Drives the stage panel for a group of boss scenes. It lists the current scene's Type 0 world
 * bosses as clickable slots, showing each boss's level, name, alive or dead state and respawn
 * countdown. It also fills a 0–100 bar from the player's scene points and counts down a shared end
 * time. Init rebuilds the list and the bar, and runs on the boss-init and world-boss-refresh
 * events; other events refresh a single slot or mark personal bosses dead. Each slot is renamed to
 * its boss id, and the click handler, SetEffect, ResetBossInfo and SetPersonBossDie parse that id
 * back from the name.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Object = UnityEngine.Object;
using Common;

public class MoXiangYaStageUILogic : ComponentBase
{
	//进度条
	UIProgressBar Bar;
	UILabel ValueLabel;
    UILabel TimeLabel;
    /// <summary>
    /// End time shared by every instance and compared against ServerTimeHelper.CurServerTime; -1
    /// means no countdown, and ResetTimeLabel returns early on it. InitLeaveTime sets it.
    /// </summary>
    public static long MXYEndTime = -1;
	//场景积分
	int Count = 0;
	/// <summary>
	/// Maps a boss id to the respawn countdown label of a dead boss; ResetBossUnit fills it, Init
	/// clears it and UpdateCountDownTime walks it.
	/// </summary>
	Dictionary<int, UILabel> m_TimeDic=new Dictionary<int, UILabel>();
	UnityEngine.GameObject EffectRoot;
    /// <summary>
    /// Local scale and position given to EffectRoot when SetEffect parents it under a boss slot.
    /// </summary>
    Vector3 Scale = new Vector3(1.3f, 0.4f, 1f);
	Vector3 Position = new Vector3(7f,16f,0f);
	UnityEngine.GameObject EffectPrefab;
	UIGrid List;
	UIScrollView ScrollView;
    UnityEngine.GameObject TimePanel;
    UnityEngine.GameObject BossUnit;
    string m_Str1;
    string m_Str2;
    /// <summary>
    /// True between OnEnable and OnDisable; Update does nothing while it is false.
    /// </summary>
    private bool isShow = false;

    private WorldBossData BossData
	{
        get { return GameManager.gameManager.PlayerDataPool.WorldBossData; }
	}
	
        public override void Awake()
        {
            // Die-label texts chosen in ResetBossUnit: m_Str2 inside the personal scenes, m_Str1
            // everywhere else.
            m_Str1 = StrDictionary.GetClientDictionaryString(11184);
            m_Str2 = StrDictionary.GetClientDictionaryString(46009);
            // InitAttr must run first, because it assigns EffectPrefab and EffectRoot, which the
            // next line uses.
            InitAttr();            
            // One copy of the effect prefab is placed under EffectRoot with a reset transform;
            // EffectRoot stays hidden until SetEffect or ShowEffectRoot turns it on.
            UnityEngine.GameObject t_Effect = Object.Instantiate(EffectPrefab, EffectRoot.transform);
            t_Effect.transform.localPosition = Vector3.zero;
            t_Effect.transform.localRotation = Quaternion.identity;
            t_Effect.transform.localScale = Vector3.one;
            EffectRoot.SetActive(false);
            // Called directly, so the events are registered and a stale end time is cleared once
            // setup finishes.
            OnEnable();
            CreateUpdateTimer(UpdateTimerType.OneThousand);
        }
    public void ShowEffectRoot(bool bShow)
    {
        if (EffectRoot != null)
        {
            EffectRoot.SetActive(bShow);
        }
    }
	void InitAttr()
	{
		// Found by path from this object; BossUnit is the template that InitBossList clones when
		// the grid has too few children.
		TimePanel = transform.Find("TimePanel").gameObject;
        BossUnit = transform.Find("Target/Scroll View/List/BossUnit").gameObject;
		// The attribute list is read by index, so its object and label entries must stay in the
		// order assigned here.
		AttributeList t_AttrList = GetAttrList ();
		List<UnityEngine.GameObject> t_ObjList = t_AttrList.m_lstGameObj;
		Bar = t_ObjList [0].GetComponent<UIProgressBar> ();
		EffectRoot = t_ObjList [1];
		List = t_ObjList [2].GetComponent<UIGrid> ();
		ScrollView = t_ObjList [3].GetComponent<UIScrollView> ();
		//获得加载的特效的预设
		EffectPrefab = t_ObjList [4];
		ValueLabel = t_AttrList.m_lstLabel [0];
        TimeLabel = t_AttrList.m_lstLabel[1];
	}
	public override void OnEnable ()
	{
        // An end time already in the past, including -1, is reset to -1 and the panel is hidden,
        // so ResetTimeLabel stays idle until InitLeaveTime sets a new time.
        if (MXYEndTime < ServerTimeHelper.CurServerTime)
        {
            MXYEndTime = -1;
            TimePanel.SetActive(false);
        }
        // Forces the next ResetTimeLabel call to write the label even if the seconds value equals
        // the last one shown.
        nTime1 = -1;
		// Every handler registered here is unregistered in OnDisable with the same delegate, so
		// the two lists must be kept in step.
		CEventManager.Instance.RegisterEvent (EEventType.Event_ScenePointChanged, InitScenePoint);
		CEventManager.Instance.RegisterEvent<int> (EEventType.Event_BossInfoChanged, ResetBossInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitBossInfo, Init);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_WorldBossRefresh, OnRefreshWorldBoss);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MXYPersonBossRefresh, SetPersonBossDie);
        isShow = true;
    }
	
	public override void OnDisable ()
	{
		CEventManager.Instance.UnRegisterEvent (EEventType.Event_ScenePointChanged, InitScenePoint);
		CEventManager.Instance.UnRegisterEvent<int> (EEventType.Event_BossInfoChanged, ResetBossInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitBossInfo, Init);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_WorldBossRefresh, OnRefreshWorldBoss);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MXYPersonBossRefresh, SetPersonBossDie);
        isShow = false;
    }
	
	public override void Update ()
	{
        if (!isShow)
            return;
        UpdateCountDownTime();
        ResetTimeLabel();
	}

    public void OnGotoWorldBossBtnClick(GameObject go)
    {
        int t_WorldBossId = -1;
        if (!int.TryParse(go.name, out t_WorldBossId))
            return;
        BossData.RequestGotoWorldBoss(t_WorldBossId);
    }

    public void SetEffect(int nWorldBossId)
    {
        if (List == null)
        {
            return;
        }

        // Finds the slot by its boss-id name and moves the effect under it; does nothing if the
        // grid or the slot is missing.
        Transform _transform = List.transform.Find(nWorldBossId.ToString());

        if (_transform == null)
        {
            return;
        }

        EffectRoot.gameObject.SetActive(true);
        EffectRoot.transform.parent = _transform;
        EffectRoot.transform.localPosition = Position;
        EffectRoot.transform.localScale = Scale;
    }

    public void Init()
    {
        // The countdown map is emptied before the rebuild, since ResetBossUnit adds back only the
        // bosses that are dead now.
        m_TimeDic.Clear();
        InitBossList();
        InitScenePoint();
        TimePanel.SetActive(false);
    }

	void InitScenePoint ()
	{
	    Count=GameManager.gameManager.PlayerDataPool.ScenePoint;
        // The bar shows what remains of 100 points: ScenePoint 30 gives 70, the label "70/100" and
        // a bar value of 0.7; ScenePoint 120 clamps to 0.
        int t_BarValue = Mathf.Max(0, 100 - GameManager.gameManager.PlayerDataPool.ScenePoint);
        float t_Start = t_BarValue/ 100f;
		UIManager.SetLabel (ValueLabel, t_BarValue.ToString() + "/100");
		Bar.Set (t_Start);
	}

    void InitBossList()
    {
        // Selects the bosses of the current scene class; the loop then keeps only rows with Type
        // 0.
        var t_QueryCondition = DataInstance<Tab_WorldBoss>.Instance.ListData.Where(x => x.SceneID == GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        int t_nCount = 0;
        foreach (Tab_WorldBoss vWorldBoss in t_QueryCondition)
        {
            if (vWorldBoss.Type != 0)
                continue;
            GameObject t_ObjBossUnit = null;
            // Existing grid children are reused by index, and the template is cloned only once the
            // index passes the child count; three bosses on a grid with one child therefore create
            // two clones.
            if (t_nCount < List.transform.childCount)
            {
                t_ObjBossUnit = List.transform.GetChild(t_nCount).gameObject;
            }
            if (t_ObjBossUnit == null)
            {
                t_ObjBossUnit = Object.Instantiate(BossUnit, List.transform);
            }
            UIButton t_GoBtn = t_ObjBossUnit.transform.Find("Container").GetComponent<UIButton>();
            if (t_GoBtn != null)
            {
                // Cleared before adding, so a reused slot does not gain a second click handler on
                // each rebuild.
                t_GoBtn.onClick.Clear();
                t_GoBtn.onClick.Add(new EventDelegate(OnGotoWorldBossBtnClick, t_ObjBossUnit));
            }
            t_nCount++;
            // The slot name becomes the boss id, which the click handler and the slot lookups
            // parse back.
            t_ObjBossUnit.name = vWorldBoss.Id.ToString();
            t_ObjBossUnit.SetActive(true);
            ResetBossUnit(t_ObjBossUnit.transform, vWorldBoss);
        }
        // Lays out the grid after the slots change, then resets the scroll view.
        List.Reposition();
        ScrollView.ResetPosition();
    }

    bool IsInChallengeMXY()
    {
        int t_nSceneID = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        // The challenge group is these two scene class ids; respawn countdowns run only here.
        return t_nSceneID == 102 || t_nSceneID == 103;
    }

    bool IsInPersonMXY()
    {
        int t_nSceneID = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        // The personal group, where a boss's death is read from MXYPersonBossDieList instead of
        // BossData.IsBossDie.
        return t_nSceneID == 105 || t_nSceneID == 106;

    }

    bool IsInMoXiangYa()
    {
        return IsInChallengeMXY() || IsInPersonMXY();
    }

    void ResetBossUnit(Transform trans, Tab_WorldBoss vWorldBoss)
    {
        // The stat row is looked up by the boss's Param; without it the slot is left untouched.
        Tab_RoleBaseAttr t_Boss = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vWorldBoss.Param);
        if (t_Boss == null)
            return;

        bool t_bInMoXiangYa = IsInMoXiangYa();
        bool t_bInChallengeMXY = IsInChallengeMXY();
        bool t_bInPersonMXY = IsInPersonMXY();
        bool t_bBossDie = false;
        // The dead state comes from the personal death list in the personal scenes and from
        // BossData everywhere else.
        if (t_bInPersonMXY)
        {
            t_bBossDie = BossData.MXYPersonBossDieList.Contains(vWorldBoss.Id);
        }
        else
        {
            t_bBossDie = BossData.IsBossDie(vWorldBoss.Id);
        }

        Transform t_Level = trans.Find("Level");
        if (t_Level != null)
        {
            UIManager.SetLabel(t_Level.GetComponent<UILabel>(), "Lv." + t_Boss.Level);
        }

        t_Level = trans.Find("Name");
        if (t_Level != null) 
            UIManager.SetLabel(t_Level.GetComponent<UILabel>(), t_Boss.Name);        

        t_Level = trans.Find("Time");
        if (t_Level != null)
        {
            // The countdown label shows only for a dead boss in a challenge scene, and is then
            // recorded in m_TimeDic so UpdateCountDownTime keeps it ticking.
            t_Level.gameObject.SetActive(t_bBossDie && t_bInChallengeMXY);
            if (t_bBossDie && t_bInChallengeMXY)
            {
                UILabel t_LabelTime = t_Level.GetComponent<UILabel>();
                if (t_LabelTime != null)
                {
                    long t_nRespawnTimes = BossData.GetBossRespawnTime(vWorldBoss.Id);
                    UIManager.SetLabel(t_LabelTime, UITool.GetLeftTimeString(t_nRespawnTimes));
                    m_TimeDic[vWorldBoss.Id] = t_LabelTime;
                }
            }
        }

        t_Level = trans.Find("Die");
        if (t_Level != null)
        {
            // In personal scenes the Die label shows m_Str2 whenever the boss is dead. Elsewhere
            // it shows m_Str1 only for a dead boss outside both scene groups, so in a challenge
            // scene a dead boss shows the countdown instead.
            if (t_bInPersonMXY)
            {
                t_Level.GetComponent<UILabel>().text = m_Str2;
                t_Level.gameObject.SetActive(t_bBossDie);
            }
            else
            {
                t_Level.GetComponent<UILabel>().text = m_Str1;
                t_Level.gameObject.SetActive(t_bBossDie && !t_bInMoXiangYa);
            }
        }


        t_Level = trans.Find("Alive");
        if (t_Level != null)
            t_Level.gameObject.SetActive(!t_bBossDie);

        t_Level = trans.Find("Type");
        // AwardType 1 shows Type and AwardType 0 shows Type2; any other value hides both.
        if (t_Level != null)
            t_Level.gameObject.SetActive(vWorldBoss.AwardType == 1);

        t_Level = trans.Find("Type2");
        if (t_Level != null)
            t_Level.gameObject.SetActive(vWorldBoss.AwardType == 0);

        t_Level = trans.Find("EquipOrder");
        if (t_Level != null)
            t_Level.GetComponent<UILabel>().text = BossData.GetWorldBossEquipmentOrder(vWorldBoss);
    }

    void UpdateCountDownTime()
    {
        // Only challenge scenes track countdowns.
        if (!IsInChallengeMXY())
            return;
        // The keys are copied because ResetBossUnit can write to m_TimeDic while this loop runs.
        foreach (int key in m_TimeDic.Keys.ToList())
        {
            // Labels hidden by an earlier refresh are skipped but stay in the map until Init
            // clears it.
            if (!m_TimeDic[key].gameObject.activeSelf)
                continue;
            long respawnTimes = BossData.GetBossRespawnTime(key);
            bool isRefresh = respawnTimes < ServerTimeHelper.CurServerTime;
            // Once the respawn time has passed, the whole slot is rebuilt from the label's parent,
            // since Time is found directly under the slot. If BossData no longer reports the boss
            // dead, the label is hidden and later passes skip it.
            if (isRefresh)
            {
                Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(key);
                if (vWorldBoss != null)
                {
                    ResetBossUnit(m_TimeDic[key].transform.parent, vWorldBoss);
                }
            }
            else
                UIManager.SetLabel(m_TimeDic[key], UITool.GetLeftTimeString(respawnTimes));
        }
    }

    void OnRefreshWorldBoss(int nId)
    {
        // Any refresh rebuilds the whole list, whichever id changed.
        Init();
    }

    void SetPersonBossDie()
    {
        int t_nWorldBossId = -1;
        // Marks each slot whose id is in the personal death list as dead by showing Die and hiding
        // Alive; it keeps the Die text that ResetBossUnit set earlier.
        for (int i = 0; i < List.transform.childCount; i++)
        {
            Transform t_ListSlot = List.transform.GetChild(i);
            if (!int.TryParse(t_ListSlot.name, out t_nWorldBossId))
                continue;
            if (BossData.MXYPersonBossDieList.Contains(t_nWorldBossId))
            {
                // Outside both scene groups the method returns at the first dead boss it finds, so
                // no slot is changed.
                if (!IsInMoXiangYa())
                {
                    return;
                }
                Transform t_ShowDie = t_ListSlot.Find("Die");
                if (t_ShowDie != null)
                {
                    t_ShowDie.gameObject.SetActive(true);
                }
                t_ShowDie = t_ListSlot.Find("Alive");
                if (t_ShowDie != null)
                {
                    t_ShowDie.gameObject.SetActive(false);
                }
            }
        }
    }

    void ResetBossInfo(int nId)
    {
        Tab_WorldBoss vWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
        if (vWorldBoss == null)
            return;

        // Changes for bosses of other scenes are ignored, since they have no slot here.
        int t_nSceneId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        if (vWorldBoss.SceneID != t_nSceneId)
            return;

        int t_nWorldBossId = -1;
        // Slots are matched by name, and only the first match is refreshed.
        for (int i = 0; i < List.transform.childCount; i++)
        {
            Transform t_ListSlot = List.transform.GetChild(i);
            if (!int.TryParse(t_ListSlot.name, out t_nWorldBossId))
                continue;
            if (t_nWorldBossId == nId)
            {
                ResetBossUnit(t_ListSlot, vWorldBoss);
                return;
            }
        }
    }
    /// <summary>
    /// Last whole-second value written to TimeLabel, so the label is set only when the value
    /// changes; -1 forces a write.
    /// </summary>
    int nTime1 = -1;
    public void InitLeaveTime(long lTime)
    {
        // Stored in the static field, so the value outlives this instance and OnEnable checks it
        // again.
        MXYEndTime = lTime;
        if (MXYEndTime > ServerTimeHelper.CurServerTime)
        {
            TimePanel.SetActive(true);
            // The difference is divided by 1000 with truncation, then one is added and the result
            // is kept at least 1: a difference of 2500 gives 3, and 500 gives 1.
            UIManager.SetLabel(TimeLabel, StrDictionary.GetClientDictionaryString(46007,Math.Max(1f,(float)((MXYEndTime - ServerTimeHelper.CurServerTime)/1000L+1L))));
        }
        else
        {
            TimePanel.SetActive(false);
        }
    }
    private void ResetTimeLabel()
    {
        if (MXYEndTime < 0)
        {
            return;
        }
        // Runs on every Update while an end time is set; after the end the value stays clamped at
        // 1 until OnEnable clears the time.
        TimePanel.SetActive(true);          
        float s1 = Math.Max(1f, (float)((MXYEndTime - ServerTimeHelper.CurServerTime) / 1000L+1L)); 
        if (nTime1 != (int)s1)
        {
            nTime1 = (int)s1;
            UIManager.SetLabel(TimeLabel, StrDictionary.GetClientDictionaryString(46007, s1));        
        }      
    }
}
