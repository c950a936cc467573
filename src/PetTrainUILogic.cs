/*
 * Runs a mount training panel. It shows the selected mount model and its stats, and lets the
 * player feed an experience item, or pay money, to raise the mount's level. Server results arrive
 * as events registered in OnEnable. ShowExpEffect starts an animation that Update drives: it walks
 * the cached Old* level and experience values frame by frame toward PlayerPetData and refreshes
 * the attribute rows at each sub-level crossed, and UpdatePetData snaps the cache back to the real
 * data. Auto mode sends the next request from each attribute-update event until a step, level,
 * item or money limit stops it. Critical ids are queued and shown one at a time from a pool of
 * sprites. InitBind must run before anything else, because every widget is read from fixed
 * AttributeList indices.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Pet;
using Games.FakeObject;
using Games.Item;
using Shark;

public class PetTrainUILogic : ComponentBase {
    //=====================cache======================
    private UISprite PetName=null;
    private UISprite PetFlag=null;
    private UITexture FakeTexture = null;
    private UILabel LevelUpDesc=null;
    private UILabel PetLevel = null;
    private UIGrid m_AttrGrid=null;
    private UnityEngine.GameObject m_AttrInfo=null;
    private GameObject PetExpEffectPrefab = null;
    private Transform PetExpEffectRoot = null;
    private UISprite PetCurExp=null;
    private UIProgressBar ExpBar = null;
    private UILabel PetExpLabel = null;
    private UIItemCtrl PetItem=null;
    private UILabel CurAttrDesc=null;
    private GameObject MaxLevelSprite=null;
    private GameObject AddButton=null;
    private PetSoulStoneUILogic PetSoulStoneLogic=null;
    private GameObject PetSoulStoneRedPoint = null;
    private GameObject PetSkillLevelUpRedPoint = null;
    private GameObject RedPoint=null;
    /// <summary>
    /// Seconds between two consecutive critical sprites in UpdateCritical.
    /// </summary>
    private float Delay = 0.3f;
    private Transform CriticalList=null;
    private UISprite CriticalSprite = null;
    private Transform EffectParent=null;
    private GameObject QuickBtn=null;
    private GameObject CancleBtn=null;
    private UIButton AddExpBtn=null;
    private GameObject LeftBtn=null;
    private GameObject RightBtn=null;
    private GameObject UnLockSprite=null;
    private UILabel m_PetName=null;
    private UILabel m_PetStep = null;
    private GameObject m_NameEffect = null;
    private GameObject m_NameEffectParent = null;
    private PetSkillUILogic PetSkillPanel = null;
    private GameObject ClickEffectPrefab = null;
    private GameObject LevelUpEffectPrefab = null;
    private UILabel CombatValue = null;
    private Transform ExpLevelUpEffectParent = null;
    private GameObject ExpLevelUpEffectPrefab = null;
    private Transform ItemDelEffectParent = null;
    private GameObject ItemDelEffectPrefab = null;
    private GameObject LevelUpPanel = null;
    private GameObject RightPanel = null;
    public Games.FakeObject.FakeObject FakeObj;
    public CombatShow m_CombatShow;
    //=====================cache======================

    //=====================attr======================
    private float Speed = 700.0f;
    /// <summary>
    /// Minimum seconds between two item-consumed effects during quick or auto adds.
    /// </summary>
    private float ItemDelSpeed=0.5f;
    /// <summary>
    /// Level table that the bar animation reads its maximum experience from. It is advanced in
    /// UpdateExpEffect when the animated main level rolls over.
    /// </summary>
    private Tab_PetBase PetBaseTable = null;
    /// <summary>
    /// The Old* values are the displayed snapshot of PlayerPetData. They lag behind the real data
    /// while the bar animates and stay -1 until UpdatePetData first runs.
    /// </summary>
    private int OldLevel = -1;
    private int OldSmallLevel = -1;
    private int OldTotalLevel = -1;
    private int OldExp = -1;
    /// <summary>
    /// True while UpdateExpEffect is animating. ShowExpEffect sets it and UpdatePetData clears it.
    /// </summary>
    private bool IsShowExpEffect = false;
    /// <summary>
    /// FIFO of critical ids waiting to be shown. UpdateCritical removes one each time it shows a
    /// sprite.
    /// </summary>
    private List<int> m_showList = new List<int>();
    /// <summary>
    /// Idle critical sprites that are ready for reuse. OnPlayTweenFinish returns them here.
    /// </summary>
    private List<UISprite> m_disable = new List<UISprite>();
    /// <summary>
    /// Earliest Time.time at which the next critical sprite may appear.
    /// </summary>
    private float playTime = -1.0f;
    private AttributeList m_attrlist;
    private GameObject PetExpEffect = null;
    /// <summary>
    /// Ring of four click effects, cycled by CurLevelUpIndex so that rapid clicks overlap instead
    /// of restarting one effect.
    /// </summary>
    private GameObject[] ClickEffect = new GameObject[4];
    private GameObject LevelUpEffect = null;
    /// <summary>
    /// Mount id reported as newly unlocked, or -1. ShowLevelUpEffect consults it.
    /// </summary>
    private int UnLockId = -1;
    private int CurShowModelId = -1;
    private GameObject ExpLevelUpEffect = null;
    private GameObject ItemDelEffect=null;
    /// <summary>
    /// Time.time after which a quick add may replay the item-consumed effect.
    /// </summary>
    private float ItemDelEffectTime = -1.0f;
    /// <summary>
    /// Step limit for auto mode. It is set when auto mode starts with items in the bag, and -1
    /// means no limit.
    /// </summary>
    private int AutoStep = -1;
    /// <summary>
    /// Level limit for auto mode. It is set when auto mode starts without items, and -1 means no
    /// limit.
    /// </summary>
    private int AutoLevel = -1;
    private bool IsAutoAddExp = false;
    /// <summary>
    /// Result of the previous GetCurCostID call (a cost type, -1 or -2). It detects a switch from
    /// bound money to the table's money type.
    /// </summary>
    private int lastAutoAddExpId = -1;
    /// <summary>
    /// Cost type chosen for the current quick or auto request. QuickAddExp reads it to decide which
    /// notice flag to write.
    /// </summary>
    private int currentCostId = -1;
    /// <summary>
    /// Index of the last click effect played in the ClickEffect ring. -1 means none yet.
    /// </summary>
    private int CurLevelUpIndex = -1;
    /// <summary>
    /// Replaced in Awake by the value from Utils before it is passed to PetItem.ChangeItem.
    /// </summary>
    private int m_petItemCtrlBitNum = 1048575;
    /// <summary>
    /// Combat value from the last UpdatePetAttr, replayed into m_CombatShow by Init.
    /// </summary>
    private long m_CombatNum = -1;
    /// <summary>
    /// Last experience value drawn on the bar, so that the bar is only redrawn when the value
    /// changes.
    /// </summary>
    private int m_lastExp = -1;
    /// <summary>
    /// True when the last auto request paid with items (money type 0). ShowExpEffect then refreshes
    /// at once instead of animating.
    /// </summary>
    private bool IsAutoLevelUseItem = false;
    //=====================attr======================

    //=====================property======================
    private Games.Pet.PetData PlayerPetData
    {
        get
        {
            // Live pet data from the player data pool. Every comparison against the Old* snapshot
            // reads it.
            return GameManager.gameManager.PlayerDataPool.PetData;
        }
    }
    private PetSoulStoneData PetSoulData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.PetSoulStoneData;
        }
    }
    //=====================property======================

    //=====================public method======================
    public override void Awake()
    {
        // Must come first, because every statement below uses widgets and prefabs that InitBind
        // caches.
        InitBind();

        m_petItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList((int)GameDefine_Globe.EItemShowType.PetInfo);

        // The single experience glow instance. UpdateExpBarSlider slides it along the bar.
        PetExpEffect = GameObject.Instantiate(PetExpEffectPrefab, PetExpEffectRoot) as GameObject;

        for (int i = 0; i < ClickEffect.Length; ++i)
        {
            GameObject effect = GameObject.Instantiate(ClickEffectPrefab, EffectParent) as GameObject;
            effect.SetActive(false);
            ClickEffect[i] = effect;
        }

        LevelUpEffect = GameObject.Instantiate(LevelUpEffectPrefab, EffectParent) as GameObject;
        LevelUpEffect.SetActive(false);

        // Displays the scene's FakeObjCam render target, so the model rendered by that camera
        // appears inside the panel.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;


        // Every child already under CriticalList starts as a free pooled sprite.
        for (int i = 0; i < CriticalList.childCount; ++i)
        {
            m_disable.Add(CriticalList.GetChild(i).GetComponent<UISprite>());
        }
        ExpLevelUpEffect = GameObject.Instantiate(ExpLevelUpEffectPrefab, ExpLevelUpEffectParent) as GameObject;
        ExpLevelUpEffect.SetActive(false);
        ItemDelEffect = GameObject.Instantiate(ItemDelEffectPrefab, ItemDelEffectParent) as GameObject;
        ItemDelEffect.SetActive(false);
        // OnEnable and Start are called here directly, so event registration, the first OnShow
        // refresh and the name effect all happen during Awake.
        OnEnable();
        Start();

        // Animates the right-hand panel with the parameters 280 and 0.3.
        UIAnimationUtil.Animation_6(RightPanel, 280f, 0.3f);
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void Start()
    {
        // Adds a copy of the name effect prefab under its parent.
        NGUITools.AddChild(m_NameEffectParent, m_NameEffect, false);
    }
    public override void OnEnable()
    {
        // Every event registered here must also be unregistered in OnDisable, because the two
        // lists are kept in step by hand.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePetData, OnUpdatePetData);
        CEventManager.Instance.RegisterEvent<List<int>, bool, int>(EEventType.Event_UpdatePetAttr, ShowExpEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdatePetItem);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PetGetNewMount, OnGetNewMount);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddPetSoulStone, UpdatePetData);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PetSkillLevelUp, OnSkillLevelUp);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_JumpZuoJiShouHun, ShowPetStonePanel);
        OnShow();
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePetData, OnUpdatePetData);
        CEventManager.Instance.UnRegisterEvent<List<int>, bool, int>(EEventType.Event_UpdatePetAttr, ShowExpEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdatePetItem);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PetGetNewMount, OnGetNewMount);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddPetSoulStone, UpdatePetData);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PetSkillLevelUp, OnSkillLevelUp);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_JumpZuoJiShouHun, ShowPetStonePanel);
        OnHide();
    }
    public void OnShow()
    {
        // Refreshes the data first, so that the stats and the Old* snapshot are current before the
        // model is chosen and any cached navigation runs.
        UpdatePetData();
        UpdateModel(GetNeedShowModelId());
        OnPetTrainEnable();
        
    }
    private void OnPetTrainEnable()
    {
        // Decodes the cached UI request. For example, 10120 gives 10120 % 10 = 0, so the request
        // is acted on; 10120 / 10000 = 1, which opens the soul stone panel; and 10120 / 10 % 1000
        // = 12, which becomes the skill id.
        int cacheUIInfo = UIManager.GetCacheUIInfo() % 10;
        int actionType = UIManager.GetCacheUIInfo() / 10000;

        if (cacheUIInfo == 0)
        {
            if (actionType == 1)
            {
                int skillID = UIManager.GetCacheUIInfo() / 10 % 1000;
                // A decoded id of 0 is passed on as -1.
                ShowPetStonePanel(skillID>0?skillID:-1);
            }
            else if (actionType == 2)
            {
                OnPetSkillBtnClick();
            }
        }
        else
        {
            //将缓存数据归零
            UIManager.AddCacheUIInfo(0);
        }
    }

    /// <summary>
    /// Resets all transient presentation: effects off, the pool rebuilt from every CriticalList
    /// child (clones included), pending criticals dropped, and auto mode stopped so that no request
    /// chains while hidden.
    /// </summary>
    public void OnHide()
    {
        for(int i=0;i < ClickEffect.Length; ++i)
        {
            ClickEffect[i].SetActive(false);
        }

        CurLevelUpIndex = -1;
        LevelUpEffect.SetActive(false);
        m_disable.Clear();
        for (int i = 0; i < CriticalList.childCount; ++i)
        {
            Transform child = CriticalList.GetChild(i);
            child.gameObject.SetActive(false);
            m_disable.Add(child.GetComponent<UISprite>());
        }
        m_showList.Clear();
        AutoAddExp(false);
        ExpLevelUpEffect.SetActive(false);
        ItemDelEffect.SetActive(false);
    }
    //=====================public method======================
    void InitBind()
    {
        // The indices below must match the order of entries in the prefab's AttributeList.
        // Shifting any entry binds the wrong widget.
        m_attrlist = gameObject.GetComponent<AttributeList>();
        m_AttrGrid = m_attrlist.m_lstGameObj[0].GetComponent<UIGrid>();
        m_AttrInfo = m_attrlist.m_lstGameObj[1];
        PetExpEffectPrefab = m_attrlist.m_lstGameObj[2];
        PetExpEffectRoot = m_attrlist.m_lstGameObj[3].transform;
        ExpBar = m_attrlist.m_lstGameObj[4].GetComponent<UIProgressBar>();
        PetItem=this.CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[5], true);
        MaxLevelSprite = m_attrlist.m_lstGameObj[6];
        AddButton = m_attrlist.m_lstGameObj[7];
        PetSoulStoneRedPoint = m_attrlist.m_lstGameObj[8];
        PetSkillLevelUpRedPoint = m_attrlist.m_lstGameObj[9];
        RedPoint = m_attrlist.m_lstGameObj[10];
        EffectParent = m_attrlist.m_lstGameObj[11].transform;
        QuickBtn = m_attrlist.m_lstGameObj[12];
        CancleBtn = m_attrlist.m_lstGameObj[13];
        AddExpBtn = m_attrlist.m_lstGameObj[14].GetComponent<UIButton>();
        LeftBtn = m_attrlist.m_lstGameObj[15];
        RightBtn = m_attrlist.m_lstGameObj[16];
        UnLockSprite = m_attrlist.m_lstGameObj[17];
        ClickEffectPrefab = m_attrlist.m_lstGameObj[18];
        LevelUpEffectPrefab = m_attrlist.m_lstGameObj[19];
        ExpLevelUpEffectParent = m_attrlist.m_lstGameObj[20].transform;
        ExpLevelUpEffectPrefab = m_attrlist.m_lstGameObj[21];
        ItemDelEffectParent = m_attrlist.m_lstGameObj[22].transform;
        ItemDelEffectPrefab = m_attrlist.m_lstGameObj[23];
        LevelUpPanel = m_attrlist.m_lstGameObj[24];
        RightPanel = m_attrlist.m_lstGameObj[25];
        CriticalList = m_attrlist.m_lstGameObj[26].transform;
        m_NameEffect = m_attrlist.m_lstGameObj[27];
        m_NameEffectParent = m_attrlist.m_lstGameObj[28];

        List<UILabel> lstLabel = m_attrlist.m_lstLabel;
        LevelUpDesc = lstLabel[0];
        PetLevel = lstLabel[1];
        PetExpLabel = lstLabel[2];
        CurAttrDesc = lstLabel[3];
        m_PetName = lstLabel[4];
        m_PetStep = lstLabel[5];

        List<UISprite> lstSprite=m_attrlist.m_lstSprite;
        PetName = lstSprite[0];
        PetFlag = lstSprite[1];
        PetCurExp = lstSprite[2];
        CriticalSprite = lstSprite[3];

        List<UITexture> lstTexture = m_attrlist.m_lstTexture;
        FakeTexture = lstTexture[0];

        // Button order: skill, soul stone, left, right, quick add, add, cancel auto.
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnPetSkillBtnClick));
        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnPetSoulStoneBtnClick));
        m_attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(OnLeftBtnClick));
        m_attrlist.m_lstUIButton[3].onClick.Add(new EventDelegate(OnRightBtnClick));
        m_attrlist.m_lstUIButton[4].onClick.Add(new EventDelegate(OnQuickAddExpBtnClick));
        m_attrlist.m_lstUIButton[5].onClick.Add(new EventDelegate(OnAddExpBtnClick));
        m_attrlist.m_lstUIButton[6].onClick.Add(new EventDelegate(OnCancleAutoBtnClick));
    }    
    /// <summary>
    /// Called by the owner to hand over the model holder and combat display. The model is selected
    /// again here, because UpdateModel returns early while FakeObj is null.
    /// </summary>
    public void Init(Games.FakeObject.FakeObject fake, CombatShow combat)
    {
        FakeObj = fake;
        m_CombatShow = combat;
        m_CombatShow.gameObject.SetActive(true);
        UpdateModel(GetNeedShowModelId());
        m_CombatShow.SetCombat(m_CombatNum, false, true);
    }

    public override void Update()
    {
        UpdateExpEffect();
        UpdateCritical();
    }

    public override void OnDestroy()
    {
        OnDisable();
    }
    /// <summary>
    /// Handler for the attribute-update reply. It receives the critical ids, whether the request
    /// was a quick or auto one, and any money spent, and it starts the bar animation or, for
    /// item-based auto requests, refreshes at once.
    /// </summary>
    private void ShowExpEffect(List<int> criticalList, bool isQuick,int nMoneyCost)
    {
        if (nMoneyCost > 0)
        {
            int nID = GetCurCostID();
            // GetCurCostID picks one of two tips, bound money or not. That call can itself open a
            // confirmation box and stop auto mode.
            MessageTipManager.ShowTips(nID== (int)EItemUseType.EIUT_MONEY_BIND?2555: 2466, new object[] { nMoneyCost });
        }
        // The animation's level table is taken from the live level, while the Old* snapshot still
        // holds the earlier values.
        PetBaseTable = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (PetBaseTable == null)
            return;

        if (IsAutoLevelUseItem)
        {
            UpdatePetData();
        }
        else
        {
            IsShowExpEffect = true;
            // Speed is rescaled to the table's Exp for this animation.
            Speed = PetBaseTable.Exp * 1.5f;
        }

        m_showList.AddRange(criticalList);
        // A normal click always restarts the item-consumed effect. A quick add restarts it only
        // when no money was spent and at most once every ItemDelSpeed seconds.
        if (!isQuick)
        {
            ItemDelEffect.SetActive(false);
            ItemDelEffect.SetActive(true);
        }
        else if (nMoneyCost<=0 &&ItemDelEffectTime < Time.time)
        {  
            ItemDelEffect.SetActive(false);
            ItemDelEffect.SetActive(true);
            ItemDelEffectTime = Time.time + ItemDelSpeed;
        }
            

        // The click effect plays only for a normal add that did not cross a sub-level, meaning the
        // old total is already at or past the new one. It cycles through indices 0 to 3.
        if (!isQuick&&OldTotalLevel >= PlayerPetData.SmallTotalLevel)
        {
            CurLevelUpIndex++;
            if (CurLevelUpIndex >= ClickEffect.Length)
            {
                CurLevelUpIndex = 0;
            }

            ClickEffect[CurLevelUpIndex].SetActive(false);
            ClickEffect[CurLevelUpIndex].SetActive(true);
        }

        // Auto mode chains here: each reply sends the next request until AutoAddPetExp finds a
        // stop condition.
        if(IsAutoAddExp)
        {
            AutoAddPetExp();
        }
    }
    private void OnSkillLevelUp(int nId)
    {
        UpdateRedPoint();
    }
    private void OnUpdatePetData()
    {
        int nLevel = PlayerPetData.Level;
        // A rise in the main level plays the experience level-up effect and redraws the attributes
        // before the full refresh below.
        if (nLevel > OldLevel)
        {
            ExpLevelUpEffect.SetActive(false);
            ExpLevelUpEffect.SetActive(true);
            UpdatePetAttr();
        }
        UpdatePetData();
    }
    private void OnGetNewMount(int nMountId)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.UI_COMBINE);
        UnLockId = nMountId;
        ShowGetNewMountPanel();
    }
    private void ShowPetStonePanel(int nId)
    {
        // On first use the panel is not loaded yet, so this starts an asynchronous load whose
        // callback shows the panel with the id chosen in OnPetSoulStoneBtnClick.
        if (PetSoulStoneLogic == null)
        {
            OnPetSoulStoneBtnClick();            
        }
        if(PetSoulStoneLogic!=null)PetSoulStoneLogic.ShowPanel(1,nId);
    }
    private void UpdatePetData()
    {
        // Takes a fresh snapshot of the live data and stops any running animation, so the views
        // below show the real values.
        if (PlayerPetData == null)
            return;
        OldLevel = PlayerPetData.Level;
        OldSmallLevel = PlayerPetData.SmallLevel;
        OldTotalLevel = PlayerPetData.SmallTotalLevel;
        OldExp = PlayerPetData.Exp;
        IsShowExpEffect = false;

        Tab_PetBase base_table = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (base_table == null)
            return;
        UpdatePetAttr();
        UpdatePetCurExp();
        UpdatePetItem();
        // Reapplies the button states for the current auto mode without changing the mode.
        AutoAddExp(IsAutoAddExp);

    }
    private void UpdateModel(int nId)
    {
        // CurShowModelId is recorded even when no table exists for the id, so the navigation
        // helpers still read it.
        CurShowModelId = nId;
        Tab_PetMount mount_table = DataInstance<Tab_PetMount>.Instance.GetDataById(nId);
        if (mount_table == null)
            return;

        if (FakeObj == null)
            return;

        // The fake object is only rebuilt when its id differs, so reselecting the same model keeps
        // its current animation.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != mount_table.FakeObjID)
        {
            FakeObj.initFakeObject(mount_table.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans);
            FakeObj.PlayLeisureAnim(true);
        }
      
        UIManager.SetSprite(PetName, mount_table.NameSprite);

        UIManager.SetLabel(m_PetName, mount_table.Name);
        UIManager.SetLabel(m_PetStep, mount_table.UnlockStep);

        // The lock sprite shows while the viewed mount is not active for the player.
        UnLockSprite.SetActive(!PlayerPetData.IsActiveMount(CurShowModelId));
        LeftBtn.SetActive(GetLeftId() > 0);
        RightBtn.SetActive(GetRightId() > 0);

    }

    /// <summary>
    /// Returns the last active mount in table order, or -1 when none is active.
    /// </summary>
    private int GetNeedShowModelId()
    {
        int id = -1;
        List<Tab_PetMount> list = DataInstance<Tab_PetMount>.Instance.ListData;
        for (int i = 0; i < list.Count; ++i)
        {
            if (!PlayerPetData.IsActiveMount(list[i].Id))
                continue;
            id = list[i].Id;
        }
        return id;
    }

    /// <summary>
    /// Returns the nearest non-auto-unlock mount before the current one. For example, with non-auto
    /// ids 3, 5, 8 in order, a current id of 8 gives 5 and a current id of 3 gives -1; if the
    /// current id is not found, the last non-auto id is returned.
    /// </summary>
    private int GetLeftId()
    {
        int id = -1;
        List<Tab_PetMount> list = DataInstance<Tab_PetMount>.Instance.ListData;
        for(int i=0;i<list.Count;++i)
        {
            if (list[i].UnLockType == (int)PetUnLockType.UNLOCK_AUTO)
                continue;
            if (list[i].Id == CurShowModelId)
                break;
            id = list[i].Id;
        }
        return id;
    }
    /// <summary>
    /// Returns the next non-auto-unlock mount after the current one, but only while the current
    /// mount is active. With ids 3, 5, 8 and 5 active, it gives 8, so browsing right stops one past
    /// the last active mount.
    /// </summary>
    private int GetRightId()
    {
        int id = -1;
        if (!PlayerPetData.IsActiveMount(CurShowModelId))
            return id;
        bool bNext = false;
        List<Tab_PetMount> list = DataInstance<Tab_PetMount>.Instance.ListData;
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i].UnLockType == (int)PetUnLockType.UNLOCK_AUTO)
                continue;
            if (bNext)
            {
                id = list[i].Id;
                break;
            }
            if (list[i].Id == CurShowModelId)
                bNext = true;
        }
        return id;
    }
    /// <summary>
    /// Shows at most one queued critical per call, spaced by Delay. It reuses a pooled sprite or
    /// clones the template and names the clone after the new child count.
    /// </summary>
    void UpdateCritical()
    {
        if (m_showList.Count <= 0)
            return;

        if (playTime > Time.time)
            return;
        UISprite sprite = null;
        if (m_disable.Count > 0)
        {
            sprite = m_disable[0];
            m_disable.RemoveAt(0);
        }
        else
        {
            sprite = GameObject.Instantiate(CriticalSprite.gameObject, CriticalList).GetComponent<UISprite>();
            sprite.name = CriticalList.childCount.ToString();
        }
        sprite.gameObject.SetActive(true);
        UIPlayTween tween = sprite.GetComponent<UIPlayTween>();
        if (tween != null)
        {
            tween.Play(true);
        }
        
        // Each reuse replaces the finish callback of the same tween.
        tween.onFinished.Clear();
        tween.onFinished.Add(new EventDelegate(delegate()
        {
            OnPlayTweenFinish(sprite);
        }));

        int id = m_showList[0];
         // The sprite name is the critical id followed by "Rate".
         UIManager.SetSprite(sprite, string.Format("{0}Rate",id));

        playTime = Time.time + Delay;
        m_showList.RemoveAt(0);
    }


    /// <summary>
    /// Tween-finish callback that hides the sprite and puts it back in the pool.
    /// </summary>
    public void OnPlayTweenFinish(UISprite sprite)
    {
        m_disable.Add(sprite);
        sprite.gameObject.SetActive(false);
    }

    /// <summary>
    /// Builds one row per valid attribute from the OldLevel table. The value is base + inc *
    /// (SmallLevel - 1) + soul stone bonus; for example, 100 + 10 * 3 + 20 = 150 at live SmallLevel
    /// 4. It also sums the rows' combat value.
    /// </summary>
    private void UpdatePetAttr()
    {
        Tab_PetBase base_table = DataInstance<Tab_PetBase>.Instance.GetDataById(OldLevel);
        if (base_table == null)
            return;

        bool bMaxLevel = PlayerPetData.IsPetMountMaxLevel(OldLevel);

        int nSmallLevel = PlayerPetData.SmallLevel - 1;
        float combat = 0;
        int index = 0;

        for (int i = 0; i < base_table.AttrIdList.Count; ++i)
        {
            int attrId = base_table.AttrIdList[i];
            int attrValue=base_table.AttrValueList[i];
            // Entries with a negative id or a value of zero or less are skipped and take no row.
            if (attrId < 0 || attrValue <= 0)
                continue;
            GameObject vObj= UITool.GetOrCreateGo(index, m_AttrGrid.transform, m_AttrInfo);
            long value = attrValue + base_table.AttrValueIncList[i] * (nSmallLevel) + GetPetSoulStoneData(attrId);
            // The next-level increment is hidden at max level.
            int incValue =bMaxLevel?0: base_table.AttrValueIncList[i];
            combat += InitAttrPrefab(vObj, attrId, value, incValue);            
            index++;
        }

        // The speed row comes last. It shows an increment only when the live SmallLevel exceeds
        // the table's MaxLevel and the mount is not at max level, and the increment is the
        // difference to the next table's speed.
        if (base_table.Speed > 0)
        {
            int attrId = PlayerPetData.GetPetSpeedAttrId();
            GameObject vObj = UITool.GetOrCreateGo(index, m_AttrGrid.transform, m_AttrInfo);
            float incValue = 0;
            if (PlayerPetData.SmallLevel > base_table.MaxLevel && !bMaxLevel)
            {
                Tab_PetBase nextBaseTable = DataInstance<Tab_PetBase>.Instance.GetDataById(OldLevel+1);
                if (nextBaseTable != null)
                {
                    incValue = nextBaseTable.Speed - base_table.Speed;
                }                
            }
            combat += InitAttrPrefab(vObj, attrId, (long)base_table.Speed, (int)incValue);
            index++;
        }
        // Rows past the last filled index are hidden, so a table with fewer attributes leaves
        // leftover rows inactive.
        UITool.SetChildActiveFalse(index, m_AttrGrid.transform);
        m_AttrGrid.Reposition();

        // The summed combat value is truncated to a long.
        m_CombatNum = (long)combat;
        if(m_CombatShow!=null)
            m_CombatShow.SetCombat((long)combat,false,true);

        if (bMaxLevel)
        {
            MaxLevelSprite.SetActive(bMaxLevel);
            AddButton.SetActive(!bMaxLevel);
            LevelUpPanel.SetActive(!bMaxLevel);
        }
    }

    /// <summary>
    /// Fills the child labels found by name (AttrName, AttrValue, NextValue). Combat is only
    /// counted when an AttrValue child exists, and a null object yields 0.
    /// </summary>
    private float InitAttrPrefab(UnityEngine.GameObject vObj, int attrId, long attrValue, int incValue)
    {
        float combat = 0;
        if (vObj == null)
            return combat;
        Transform tr = vObj.transform.Find("AttrName");
        if (tr != null)
        {
            string name = UITool.GetFormatAttrName(attrId, true) + "：";
            UIManager.SetLabel(tr.GetComponent<UILabel>(), name);
        }

        tr = vObj.transform.Find("AttrValue");
        if (tr != null)
        {
            UIManager.SetLabel(tr.GetComponent<UILabel>(), attrValue.ToString());
            combat += Utils.GetAttrCombat(attrId, attrValue);
        }

        tr = vObj.transform.Find("NextValue");
        if (tr != null)
        {
            // NextValue shows only for a positive increment, and ShowAttrEffect relies on that
            // visibility.
            tr.gameObject.SetActive(incValue > 0);
            if(incValue>0)
                {
                UIManager.SetLabel(tr.GetComponent<UILabel>(), "+" + incValue.ToString());
            }
                    
        }
        return combat;
    }

    /// <summary>
    /// Plays the stat-gain effect on each row whose NextValue label is visible, meaning the rows
    /// with a positive increment.
    /// </summary>
    private void ShowAttrEffect()
    {
        for (int i = 0; i < m_AttrGrid.transform.childCount; ++i)
        {
            Transform child = m_AttrGrid.transform.GetChild(i);
            if (child == null)
                continue;
            Transform next = child.Find("NextValue");
            if (next != null && next.gameObject.activeSelf)
            {
                Transform effectParent = child.Find("EffectParent");
                if (effectParent != null)
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", effectParent.gameObject, 0, "artifact_shuxingtisheng");
            
        }
        }
    }
    /// <summary>
    /// Draws the level and bar from the cached Old* values. At max level the bar is forced full,
    /// the glow is put at the bar's right edge and the numeric label is hidden.
    /// </summary>
    void UpdatePetCurExp()
    {
        UIManager.SetLabel(PetLevel, "Lv."+OldSmallLevel);
        UpdateLevelUpDesc();
        

        Tab_PetBase base_table = DataInstance<Tab_PetBase>.Instance.GetDataById(OldLevel);
        if (base_table == null)
            return;
        UpdateExpBarSlider(base_table.Exp,OldExp);
        
        if (PlayerPetData.IsPetMountMaxLevel(OldLevel))
        {
            ExpBar.Set(1.0f,true);
            PetExpEffect.transform.localPosition = new Vector3(PetCurExp.width, 0, 0);
            PetExpEffect.SetActive(true);
            PetExpLabel.gameObject.SetActive(false);
        }
    }

    void UpdateLevelUpDesc()
    {
        Tab_PetBase old_base_table = DataInstance<Tab_PetBase>.Instance.GetDataById(OldLevel);
        if (old_base_table == null)
            return;

        // Counts the sub-levels left in the current step: the remainder of this table plus the
        // MaxLevel of each following table with the same Step. For example, MaxLevel 10 at small
        // level 4, then one same-step table with MaxLevel 10, gives 6 + 10 = 16.
        int count = old_base_table.MaxLevel - OldSmallLevel;
        
        int nLevel = OldLevel+1;

        while (true)
        {
            Tab_PetBase base_table = DataInstance<Tab_PetBase>.Instance.GetDataById(nLevel);

            // The scan stops at the first missing table or the first table with a higher step.
            if (base_table == null)
                break;
            if (base_table.Step > old_base_table.Step)
                break;       
            count += base_table.MaxLevel;

            nLevel++;
        }

        // With nothing left to count, the description is hidden.
        if (count <= 0)
        {
            LevelUpDesc.gameObject.SetActive(false);
            return;
        }
        else
        {
            LevelUpDesc.gameObject.SetActive(true);
            UIManager.SetLabel(LevelUpDesc,StrDictionary.GetClientDictionaryString(2461,count));
        }        

    }
    /// <summary>
    /// Shows the feed item for the live level with the bag count and a needed count of 1, reusing
    /// the control's existing item object when there is one, and then refreshes the description and
    /// red points.
    /// </summary>
    void UpdatePetItem()
    {
        if (PlayerPetData == null)
            return;
        Tab_PetBase base_table = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (base_table == null)
            return;
        int itemId = base_table.ItemID;
        int nCount= GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
        var item = PetItem.Item;
        if (item == null)
            item = new CItem();
        item.CleanUp();
        item.ItemId = itemId;
        item.ItemCount = nCount;
        PetItem.SetNeedCount(1,true,false);
        PetItem.ChangeItem(item, m_petItemCtrlBitNum);
        PetItem.SetBtnOnClickNoneBtn();

        UpdateLevelUpDesc();
        UpdateRedPoint();
    }
    /// <summary>
    /// Sums the bonus from common-type soul stones for one attribute: each matching AttrList entry
    /// times the stone's level, so 5 at level 3 adds 15. A matching id that appears twice in a
    /// stone's list is counted twice.
    /// </summary>
    private long GetPetSoulStoneData(int nAttrId)
    {
        long value = 0;
        for(int i=0;i< PetSoulData.PetSoulStoneList.Count; ++i)
        {       
            SMDPetSoulStoneUnit unit = PetSoulData.PetSoulStoneList[i];
            
            Tab_PetSoulStone table = DataInstance<Tab_PetSoulStone>.Instance.GetDataById(unit.Id);
            if (table == null)
                continue;
            if (table.Type != (int)EPetSoulStoneType.PST_COMMON)
                continue;
            for(int j=0;j< table.AttrIDList.Count; ++j)
            {
                if (table.AttrIDList[j] == nAttrId)
                    value +=table.AttrList[j]*unit.Level;
            }

        }
        return value;
    }

    /// <summary>
    /// With items in the bag the result is true. Without items, a normal click triggers the item
    /// control's no-item action and fails. A quick add fails when no cost type is payable, and -2
    /// also opens the recharge UI.
    /// </summary>
    private bool CanAddExp(bool bQuick)
    {
        if (PlayerPetData == null)
            return false;
        if (PetItem == null)
            return false;
        if (PetItem.Item == null)
            return false;
        Tab_PetBase base_table = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (base_table == null)
            return false;
        
        if (PetItem.Item.ItemCount <=0)
        {
            if(!bQuick)
            {
                PetItem.BtnOnClickNoneBtn();
                return false;
            }                        
            int nCostId = GetCurCostID();
            if (nCostId < 0)
            {
                if(nCostId == -2)
                {
                    UIManager.ShowUI(UIInfo.TipRecharge);
                }                
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Sends an auto add request. Param is written back negated into the notice flag for the
    /// current cost type. Internal callers pass the negated current flag, so the flag stays
    /// unchanged; the confirmation box supplies its own bool.
    /// </summary>
    private void QuickAddExp(object param)
    {
        Tab_PetBase base_table = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (base_table == null)
            return;
        int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(base_table.ItemID);
        bool bNotic = (bool)param;
        if (currentCostId == (int)EItemUseType.EIUT_MONEY_BIND)
        {
            PlayerPetData.BindNotic = !bNotic;
        }
        else if (currentCostId == (int)EItemUseType.EIUT_MONEY)
        {
            PlayerPetData.Notic = !bNotic;
        }
            
        // Without items, auto mode is capped at the current level through AutoLevel.
        if (nCount <= 0)
        {
            AutoLevel = PlayerPetData.Level;
            AutoAddExp(true);
        }
        // The money type sent is 0 for items, 1 for EIUT_MONEY and 2 for bound money.
        byte nMoneyType = 0;
        if (nCount <= 0)
        {
            int nTemp = GetCurCostID();
            if (nTemp == (int)EItemUseType.EIUT_MONEY_BIND)
                nMoneyType = 2;
            else if (nTemp == (int)EItemUseType.EIUT_MONEY)
            {
                nMoneyType = 1;
                if(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(Shark.EMissionFlagId.EMissionFlagId_PetExpSpeed))
                {
                    //点击了快速补充 那么不需要执行下面的流程 直接出自动选定界面
                    OnCancleAutoBtnClick();
                    UIManager.ShowUI(UIInfo.Level2PwdUnLock);
                    return;
                }
            }
        }
        CG_PetAddExp_Ask send_msg = new CG_PetAddExp_Ask();
        send_msg.IsAutoAddExp = true;
        send_msg.UseMoneyType = nMoneyType;
        NetworkSystem.Instance.SendMessage(send_msg);

        // Records whether this request paid with items, which ShowExpEffect reads.
        IsAutoLevelUseItem = nMoneyType == 0;
    }

    /// <summary>
    /// Sends the next auto request unless a stop applies. The step rises past AutoStep (for example
    /// from 2 to 3), the level rises past AutoLevel, the items run out in item mode, or no cost
    /// type is payable in money mode.
    /// </summary>
    void AutoAddPetExp()
    {
        if (!IsAutoAddExp)
            return;
        Tab_PetBase base_table = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (base_table == null)
            return;
        if (PlayerPetData.IsPetMountMaxLevel(0))
            return;
        if (AutoStep > 0)
        {
            if (base_table.Step > AutoStep)
            {
                AutoAddExp(false);                
                return;
            }
        }

        if (AutoLevel > 0)
        {
            if (PlayerPetData.Level > AutoLevel)
            {
                AutoAddExp(false);
                return;
            }
        }
        int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(base_table.ItemID);
        if (nCount <= 0 && AutoStep>0)
        {
            AutoAddExp(false);
            return;
        }
        currentCostId = GetCurCostID();
        if (AutoLevel > 0)
        {
            if (currentCostId < 0)
            {
                AutoAddExp(false);
                return;
            }
        }

        // Passes the negated current notice flag, so QuickAddExp leaves that flag as it was.
        if(currentCostId== (int)EItemUseType.EIUT_MONEY_BIND)
            QuickAddExp(!PlayerPetData.BindNotic);
        else
             QuickAddExp(!PlayerPetData.Notic);
    }

    /// <summary>
    /// Advances the animated experience by Speed * deltaTime, at least 1 per frame; 1500 * 0.016
    /// adds 24. Each filled bar while sub-levels are still owed resets to 0 and raises the
    /// counters. The animation ends through UpdatePetData once no sub-level is owed and the real
    /// Exp is reached.
    /// </summary>
    private void UpdateExpEffect()
    {
        if (!IsShowExpEffect)
            return;

        if (PetBaseTable == null)
            return;
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.UI_CHARGE);

        bool b = OldTotalLevel < PlayerPetData.SmallTotalLevel;
        OldExp += (int)Mathf.Max(1,Convert.ToInt32(Speed * Time.deltaTime));

        int maxExp = PetBaseTable.Exp;
        if (b)
        {
            if (OldExp >= maxExp)
            {
                OldExp = 0;
                OldTotalLevel += 1;
                OldSmallLevel += 1;

                if (OldTotalLevel >= PlayerPetData.SmallTotalLevel)
                    b = false;
                // Reaching the table's MaxLevel rolls over to the next main level at small level 1
                // and loads that level's table.
                if (OldSmallLevel >= PetBaseTable.MaxLevel)
                {
                    OldLevel += 1;
                    OldSmallLevel = 1;
                    PetBaseTable = DataInstance<Tab_PetBase>.Instance.GetDataById(OldLevel);
                }
                ShowLevelUpEffect();
                UpdatePetAttr();
                UpdatePetCurExp();
                ShowAttrEffect();
                if (PetBaseTable != null)
                {
                    Speed = PetBaseTable.Exp * 1.5f;
                }
                ExpLevelUpEffect.SetActive(false);
                ExpLevelUpEffect.SetActive(true);
            }
        }

        // A missing table, for example past the last level, ends the animation with a full
        // refresh.
        if (PetBaseTable == null)
        {
            UpdatePetData();
            return;
        }

        if(m_lastExp != OldExp)
        {
            UpdateExpBarSlider(PetBaseTable.Exp, OldExp);
            m_lastExp = OldExp;
        }

        if (!b && OldExp >= PlayerPetData.Exp)
        {
            UpdatePetData();
        }            
    }

    /// <summary>
    /// Writes "cur/max" using NGUI color tags, sets the bar to the ratio clamped to 0–1 and
    /// positions the glow between minWidth and width. For example, 250/1000 with widths 20 and 400
    /// puts the glow at 20 + 380 * 0.25 = 115.
    /// </summary>
    private void UpdateExpBarSlider(int maxExp, int curExp)
    {
        System.Text.StringBuilder stringBuilder = MyStrBuilder.Get();
        stringBuilder.Append("[FBFFFF]");
        stringBuilder.Append(curExp);
        stringBuilder.Append("/");
        stringBuilder.Append("[B8D7FF]");
        stringBuilder.Append(maxExp);
        string strExp = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        UIManager.SetLabel(PetExpLabel,strExp);

        float value = (float)curExp / (float)maxExp;
        value = Mathf.Clamp01(value);
        ExpBar.Set(value,true);

        PetExpEffect.transform.localPosition = new Vector3(PetCurExp.minWidth + (PetCurExp.width - PetCurExp.minWidth) * value, 0, 0);
        // The glow is hidden when the bar is empty.
        PetExpEffect.SetActive(value > float.Epsilon);
    }

    /// <summary>
    /// Always plays the sound. The effect is skipped when a newly unlocked mount's unlock level
    /// equals the animated OldLevel.
    /// </summary>
    private void ShowLevelUpEffect()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.UI_STRENGTHENING);

        if (UnLockId >= 0)
        {
            Tab_PetMount mount_table = DataInstance<Tab_PetMount>.Instance.GetDataById(UnLockId);
            if (mount_table != null && mount_table.UnLockType == (int)PetUnLockType.UNLOCK_LEVEL)
            {
                if (mount_table.UnLockParam == OldLevel)
                    return;
            }
        }
        LevelUpEffect.SetActive(false);
        LevelUpEffect.SetActive(true);
    }

    private void UpdateRedPoint()
    {
        RedPoint.SetActive(PlayerPetData.CanShowLevelUpRedPoint());
        PetSoulStoneRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetSoulStoneData.CanShowRedPoint((int)(UISubType.UST_PET_STONE_BUILD)));
        PetSkillLevelUpRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShowSkillLevelUpRedPoint());
    }
    private void OnLeftBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.UI_FLIPPAGE);
        int id = GetLeftId();
        if (id < 0)
            return;
        UpdateModel(id);
    }

    private void OnRightBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.UI_FLIPPAGE);
        int id = GetRightId();
        if (id < 0)
            return;
        UpdateModel(id);
    }
    /// <summary>
    /// If an animation is still running, it is finished at once (with the level-up effect if
    /// sub-levels were owed) before a single add request is sent. Any auto mode is turned off.
    /// </summary>
    private void OnAddExpBtnClick()
    {
        if (IsShowExpEffect)
        {
            if (OldTotalLevel < PlayerPetData.SmallTotalLevel)
            {
                ShowLevelUpEffect();
            }
            UpdatePetData();
        }

        if (!CanAddExp(false))
            return;
        // Sets the data pool's CombatPowerDelayTime to 0.5 before the request is sent.
        GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
        IsAutoLevelUseItem = false;
        CG_PetAddExp_Ask send_msg = new CG_PetAddExp_Ask();
        NetworkSystem.Instance.SendMessage(send_msg);
        AutoAddExp(false);
    }

    /// <summary>
    /// Starts a quick or auto add. Any running animation is snapped to the real data first, and
    /// then the cost type chosen by GetCurCostID decides which notice flag and dictionary text the
    /// cost logic uses.
    /// </summary>
    private void OnQuickAddExpBtnClick()
    {
        Tab_PetBase base_table = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (base_table == null)
            return;
        if (!CanAddExp(true))
            return;
        // Clears the previous cost result, so the bound-to-other-money switch check in
        // GetCurCostID only compares against choices made during this run.
        lastAutoAddExpId =-1;
        if (IsShowExpEffect)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.UI_FLIPPAGE);
            if (OldLevel < PlayerPetData.Level)
            {
                ShowLevelUpEffect();
            }
            UpdatePetData();
        }
        currentCostId = GetCurCostID();
        if (currentCostId == (int)EItemUseType.EIUT_MONEY_BIND)
            DoPetCostLogic(PlayerPetData.BindNotic, 2465);
        else
            DoPetCostLogic(PlayerPetData.Notic, 2554);
    }

    private void OnCancleAutoBtnClick()
    {
        AutoAddExp(false);
    }

    /// <summary>
    /// Sets the auto mode and clears both limits when turning it off. The add button is disabled
    /// and the cancel button shown only while auto mode is on.
    /// </summary>
    private void AutoAddExp(bool bActive)
    {
        IsAutoAddExp = bActive;
        if (!bActive)
        {
            AutoStep = -1;
            AutoLevel = -1;
        }
        
        AddExpBtn.isEnabled = !IsAutoAddExp;
        QuickBtn.SetActive(!IsAutoAddExp);
        CancleBtn.SetActive(IsAutoAddExp);
    }
    /// <summary>
    /// Loads the soul stone panel once and reuses it afterwards. The id is captured at click time,
    /// and a load finishing after the panel already exists destroys its duplicate instance.
    /// </summary>
    private void OnPetSoulStoneBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.UI_INTERFACE);
        int id=GameManager.gameManager.PlayerDataPool.PetSoulStoneData.GetFirstCanLevelUp((int)EPetSoulStoneType.PST_COMMON);
        if (PetSoulStoneLogic != null)
        {
            PetSoulStoneLogic.ShowPanel(1,id);
            PetSoulStoneLogic.Show(true);
            return;
        }

        string uiName = "Pet/PetTab/PetSoulPanel";
        System.Text.StringBuilder stringBuilder = MyStrBuilder.Get();
        stringBuilder.Append(UIManager.GetUIDir(uiName));
        stringBuilder.Append(uiName);
        string path = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);

        PrefabLoadTask uiTask = new PrefabLoadTask(path, delegate (GameObject curItem, object param1, object param2, object param3)
        {
            if (PetSoulStoneLogic != null)
            {
                UnityEngine.Object.Destroy(curItem);
                return;
            }
            PetSoulStoneLogic = this.CheckAndAddComp<PetSoulStoneUILogic>(curItem,true);
            UIChecker.SetParent(PetSoulStoneLogic.gameObject, gameObject);
            PetSoulStoneLogic.ShowPanel(1, id);
            PetSoulStoneLogic.Show(true);
        }, gameObject);
        GameManager.gameManager.ABManager.AddLoadTask(uiTask);
    }

    /// <summary>
    /// Loads the skill panel once and reuses it, each time showing it with the pop animation. A
    /// load finishing after the panel exists destroys its duplicate.
    /// </summary>
    private void OnPetSkillBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.UI_INTERFACE);

        if (PetSkillPanel != null)
        {
            PetSkillPanel.Show(true);
            UIAnimationUtil.AddPopUIAnimation(2, PetSkillPanel.gameObject, false, null, null);
            return;
        }

        string uiName = "Pet/PetTab/PetSkillPanel";
        System.Text.StringBuilder stringBuilder = MyStrBuilder.Get();
        stringBuilder.Append(UIManager.GetUIDir(uiName));
        stringBuilder.Append(uiName);
        string path = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);

        PrefabLoadTask uiTask = new PrefabLoadTask(path, delegate (GameObject curItem, object param1, object param2, object param3)
        {
            if (PetSkillPanel != null)
            {
                UnityEngine.Object.Destroy(curItem);
                return;
            }
            PetSkillPanel = this.CheckAndAddComp<PetSkillUILogic>(curItem,true);
            UIChecker.SetParent(PetSkillPanel.gameObject, gameObject);
            PetSkillPanel.Show(true);
            UIAnimationUtil.AddPopUIAnimation(2, PetSkillPanel.gameObject, false, null, null);
        }, gameObject);
        GameManager.gameManager.ABManager.AddLoadTask(uiTask);
    }

    /// <summary>
    /// Opens a left-aligned help box whose title and body come from the client dictionary.
    /// </summary>
    public void OnShowTipsBtnClick()
    {
        string title = StrDictionary.GetClientDictionaryString(2553);
        string content = StrDictionary.GetClientDictionaryString(2552);

        HelpTipsUI.OpenWaitBox(title, content, NGUIText.Alignment.Left, 0);
    }

    /// <summary>
    /// Switches to the latest active mount and then clears UnLockId.
    /// </summary>
    private void ShowGetNewMountPanel()
    {
        if (UnLockId < 0)
            return;
        UpdateModel(GetNeedShowModelId());
        UnLockId = -1;
    }

    /// <summary>
    /// Returns bound money when it covers the item price, otherwise the table's MoneyType when that
    /// covers it, and otherwise -2. It returns -1 when the table is missing or when a switch away
    /// from bound money needs confirmation. Each result is stored in lastAutoAddExpId.
    /// </summary>
    private int GetCurCostID()
    {
        Tab_PetBase base_table = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (base_table == null)
        {
            lastAutoAddExpId = -1;
            return -1;
        }
        long num = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)EItemUseType.EIUT_MONEY_BIND);
        int cost = ShopHelper.GetItemMoneyCost(base_table.ItemID, (int)EItemUseType.EIUT_MONEY_BIND);

        if (num < cost)
        {
            num = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(base_table.MoneyType);
            cost = ShopHelper.GetItemMoneyCost(base_table.ItemID, base_table.MoneyType);
            if (num < cost)
            {
                lastAutoAddExpId = -2;
                return -2;
            }
                
            // When the previous choice was bound money and the Notic flag is set, a confirmation
            // box is opened instead, with QuickAddExp as its OK action. Auto mode stops and -1 is
            // returned.
            if (lastAutoAddExpId == (int)EItemUseType.EIUT_MONEY_BIND && PlayerPetData.Notic)
            {
                string content = StrDictionary.GetClientDictionaryString(2464);
                string title = StrDictionary.GetClientDictionaryString(2554);
                string confirm = StrDictionary.GetClientDictionaryString(2471);

                currentCostId = base_table.MoneyType;
                MessageBoxLogic.OpenOptionOkCancelBox(title, content, new MessageBoxLogic.OnOKClickParam(QuickAddExp),
                    null, confirm, NGUIText.Alignment.Center);
                AutoAddExp(false);
                lastAutoAddExpId = -1;
                return -1; 
            }
            lastAutoAddExpId = base_table.MoneyType;
            return base_table.MoneyType;
        }
        lastAutoAddExpId = (int)EItemUseType.EIUT_MONEY_BIND;
        return (int)EItemUseType.EIUT_MONEY_BIND;
    }

    /// <summary>
    /// With notice on and no items, asks for confirmation and lets the OK action send the request.
    /// Otherwise it sends at once, and when items remain it starts auto mode capped at the current
    /// step.
    /// </summary>
    private void DoPetCostLogic(bool notic, int txId)
    {
        Tab_PetBase base_table = DataInstance<Tab_PetBase>.Instance.GetDataById(PlayerPetData.Level);
        if (base_table == null)
            return;
        int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(base_table.ItemID);
        if (notic && nCount <= 0)
        {
            string content = StrDictionary.GetClientDictionaryString(2464);
            string title = StrDictionary.GetClientDictionaryString(txId);
            string confirm = StrDictionary.GetClientDictionaryString(2471);

            MessageBoxLogic.OpenOptionOkCancelBox(title, content, new MessageBoxLogic.OnOKClickParam(QuickAddExp),
                null, confirm, NGUIText.Alignment.Center);
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.UI_INTERFACE);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundType.UI_FLIPPAGE);
        QuickAddExp(!notic);
        if (nCount > 0)
        {
            AutoStep = base_table.Step;
            AutoAddExp(true);
        }
    }
}
