/*
 * Drives a world boss panel: a left list of boss buttons filtered by category and player level and
 * sorted by boss level, and a right side showing the selected boss's model, drop rewards,
 * remaining challenge count and armor-piercing/resistance requirements. Awake caches the UI nodes,
 * builds the list, runs OnEnable and then Start, and Start auto-selects a boss through the same
 * click handler the buttons use. Selecting a boss stores CurSelectId, and every right-panel
 * refresh reads the boss table row by that id. Boss buttons are named with their boss id, and
 * state, attention and countdown updates find a button again by parsing that name. The player's
 * piercing and resistance values are read once at init and compared with each boss's Penetrate and
 * Tenacity for warnings, selection and entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Shark;
using Games.FakeObject;
using Games.Item;
using Games.Animation_Modle;
using Games.GlobeDefine;

class SoulBossPanelUILogic : ComponentBase
{
    /// <summary>
    /// Template button found as a child of UnitList; InitUnitList clones it when the existing
    /// children run out.
    /// </summary>
    private GameObject UnitPrefab = null;  // 单位预设
    private UIGrid UnitList = null;  // 单位列表
    private UIScrollView ScrollView = null;  // 列表跑马灯
    private UICenterOnChild CenterOnChild = null;  // 列表置中组件

    private UILabel TireLabel = null;  // 挑战次数UILabel
    private GameObject DropPanel = null;  // 右侧奖励面板
    private GameObject SubPanel1 = null;  // 右侧子奖励面板1
    private GameObject SubPanel2 = null;  // 右侧子奖励面板2
    private UIGrid SureItemList = null;  // 必掉奖励列表
    private UISprite SureItemListBg = null;  // 必掉奖励背景
    private UIScrollView AwardItemSV;
    private UIGrid AwardItemGrid;  // 随机掉落奖励列表
    private UISprite ItemListBg = null;  // 随机奖励背景
    private Transform ItemListSV = null;  // 物品列表ScrollView
    private GameObject AwardItem;

    private GameObject SureAwardItem;
    private string m_Url1;

    private GameObject LevelTip=null;  // 等级不足提示

    public UITexture FakeObjTexture = null;  // 假人贴图
    private GameObject BossBtn;

    /// <summary>
    /// Always reads the live WorldBossData from the player data pool; it is never cached.
    /// </summary>
    private WorldBossData BossData { get { return GameManager.gameManager.PlayerDataPool.WorldBossData; } }

    private UILabel[] AttrValue = null;  // 属性数值

    /// <summary>
    /// Category filter for InitUnitList: a boss row matches when its Class divided by 100 equals
    /// this, e.g. Class 14003 / 100 = 140.
    /// </summary>
    private int CurClassId = -1;  // 当前分类ID
    /// <summary>
    /// Boss id whose table row the right panel, model, drop list, Goto button and animation all
    /// read.
    /// </summary>
    private int CurSelectId = -1;  // 当前选中ID

    private FakeObject FakeObj = null;  // 假人单例
    /// <summary>
    /// Time.time after which UpdateAnima may play the next show skill; a click sets it 2 seconds
    /// ahead, and each play sets it 8 seconds ahead.
    /// </summary>
    private float AnimaTime = 0f;  // 动画时间（用于控制间隔）
    private AnimationLogic AnimaLogic = null;  // 动画逻辑单例

    /// <summary>
    /// Suppresses the click sound for the automatic selection made from Start; cleared after the
    /// first selection.
    /// </summary>
    private bool IsFirst = true;

    /// <summary>
    /// String ids for the boss attribute tip, paired by position with the five values
    /// InitBossInfoPanel puts into m_AttrNum.
    /// </summary>
    private List<int> m_StrId = new List<int>();
    private List<long> m_AttrNum = new List<long>();
    private Vector3 m_AttrTipPos = new Vector3(-58f, -48f, 0f);
    /// <summary>
    /// Countdown labels keyed by boss id; UpdateCountDownTime walks it, and InitUnitList clears it
    /// whenever the list is rebuilt.
    /// </summary>
    private Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();

    /// <summary>
    /// True if a guide was active when the panel was last enabled.
    /// </summary>
    private bool bGuideing = false;  // 是否在指引中

    #region 专属属性相关
    private UILabel m_SpecialAttr1 = null;  // 专属属性1数值
    private UILabel m_SpecialAttr2 = null;  // 专属属性2数值
    /// <summary>
    /// Snapshot taken in InitAttribute, so comparisons use the value from when the panel was built.
    /// </summary>
    private int m_Attack = 0;  // 主角穿甲值
    private int m_Defence = 0;  // 主角抗性值
    #endregion

    /// <summary>
    /// UI的Awake()处调用，初始化基本信息
    /// </summary>
    public override void Awake()
    {
        // 初始化属性提示需要的信息
        m_StrId.Add(0);
        // These five ids line up with MaxHP, PAttack, PMDefense, Hit and Dodge in
        // InitBossInfoPanel.
        m_StrId.Add(30);
        m_StrId.Add(31);
        m_StrId.Add(5);
        m_StrId.Add(6);

        // Order matters here: components must be found before InitButton and InitUnitList use
        // UnitList and the list nodes.
        InitAttribute();  // 初始化组件
        InitButton();  // 初始化按钮

        // The class and select id must be set before InitUnitList filters by CurClassId and
        // ResetUnit marks the selected button.
        CurClassId = 140;  // 默认打开第一个带挑战次数的Tab
        CurSelectId = 14001;  // 默认选择第一个boss

        // Sorting must be set before InitUnitList calls Reposition, so buttons are ordered by boss
        // level.
        UnitList.sorting = UIGrid.Sorting.Custom;  // 单位列表自定义排序
        UnitList.onCustomSort = OnCustomCompare;  // 自定义排序算法

        InitUnitList();  // 初始化单位列表

        // 本处理代码是因为经常有隐藏左边ModelViw，导致没有调用OnEnable的情况存在
        OnEnable();

        // Start runs after the list is built and the right panel is initialised, so SelectMonster
        // sees active, named buttons.
        Start();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// 初始化组件
    /// </summary>
    private void InitAttribute()
    {
        ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = ScrollView.transform.Find("List").GetComponent<UIGrid>();
        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        // Disabling centring leaves scroll position to SelectMonster, which sets the offset
        // explicitly.
        CenterOnChild.enabled = false;  // 取消掉无限滚动，改由ScrollView来控制中心
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;
        TireLabel = transform.Find("RightBottomRoot/Tire").GetComponent<UILabel>();
        DropPanel=transform.Find("RightRoot/DropPanel").gameObject;
        SubPanel1 = DropPanel.transform.Find("SubDropPanel1").gameObject;
        SubPanel2 = DropPanel.transform.Find("SubDropPanel2").gameObject;
        SureItemList = transform.Find("RightRoot/DropPanel/SubDropPanel1/SureDropList").GetComponent<UIGrid>();
        SureItemListBg = transform.Find("RightRoot/DropPanel/SubDropPanel1/Bg").GetComponent<UISprite>();
        LevelTip = transform.Find("Tip").gameObject;
        ItemListBg = transform.Find("RightRoot/DropPanel/SubDropPanel2/Bg").GetComponent<UISprite>();
        ItemListSV = transform.Find("RightRoot/DropPanel/SubDropPanel2/SV");
        // 初始化专属属性
        m_SpecialAttr1 = transform.Find("RightBottomRoot/Attr1/Value").GetComponent<UILabel>();
        m_SpecialAttr2 = transform.Find("RightBottomRoot/Attr2/Value").GetComponent<UILabel>();
        // The add-count button opens the buy-times dialog for copy scene limit 1701.
        transform.Find("RightBottomRoot/Tire/AttBtn").GetComponent<UIButton>().onClick.Add(new EventDelegate(BuyAddCountBtnOnClick));

        // Piercing and resistance are read once here; later changes to the player's attributes are
        // not reflected until the panel is rebuilt.
        m_Attack = GameManager.gameManager.PlayerDataPool.AttrData.SoulRingAttack;
        m_Defence = GameManager.gameManager.PlayerDataPool.AttrData.SoulRingDamInc;
    }

    /// <summary>
    /// 初始化按钮
    /// </summary>
    private void InitButton()
    {
        // Indices into the prefab's AttributeList: objects 1 to 4 are the reward scroll view, its
        // grid, the reward cell template and the guaranteed-reward cell template; buttons 1 and 5
        // are the boss-info and goto buttons.
        AttributeList AttrList = GetAttrList();
        AwardItemSV = AttrList.m_lstGameObj[1].GetComponent<UIScrollView>();
        AwardItemGrid = AttrList.m_lstGameObj[2].GetComponent<UIGrid>();
        AwardItem = AttrList.m_lstGameObj[3];
        SureAwardItem = AttrList.m_lstGameObj[4];

        
        // Kept so InitBossInfoPanel can read the info button's world position.
        BossBtn = AttrList.m_lstUIButton[1].gameObject;
        EventDelegate.Add(AttrList.m_lstUIButton[1].onClick, new EventDelegate.Callback(OnBossInfoBtnClick));
        EventDelegate.Add(AttrList.m_lstUIButton[5].onClick, new EventDelegate.Callback(OnGotoBtnClick));
    }

    private void Start()
    {
        // Picks the default boss and scrolls to it; see SelectMonster.
        SelectMonster();
    }

    /// <summary>
    /// UI的OnEnable()处调用，用于刷新数据和重新注册事件，每次打开界面执行，OnDisable()与此对应
    /// </summary>
    public override void OnEnable()
    {
        // Recorded so SelectMonster can check whether a guide was running when the panel opened.
        bGuideing = GameManager.gameManager.GuideManager.ActiveGuide != null;

        // Plays the slide-in animations on both reward sub-panels with their own offsets and
        // durations.
        UIAnimationUtil.Animation_7(SubPanel1,124,0.2f);
        UIAnimationUtil.Animation_7(SubPanel2, 40, 0.15f);

        // The model is re-shown on enable because OnDestroy or hiding elsewhere may leave it
        // hidden; before the first InitModel it is still null.
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }

        // Refreshes model, drops and counts for CurSelectId each time the panel opens.
        InitRightPanel();

        // These three registrations are undone one for one in OnDisable.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);  // 注册世界boss状态更新事件
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);  // 注册世界boss关注状态更新事件
        CEventManager.Instance.RegisterEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, UpdateTirelabel);
    }

    /// <summary>
    /// UI的OnDisable调用，用于反注册
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);  // 反注册世界boss状态更新事件
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);  // 反注册世界boss关注状态更新事件
        CEventManager.Instance.UnRegisterEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, UpdateTirelabel);
    }
   

    /// <summary>
    /// 销毁时调用
    /// </summary>
    public override void OnDestroy()
    {
        if (FakeObj != null)
        {
            // Hides the preview model when the panel is destroyed.
            FakeObj.HideFakeObj(true);
        }

    }

    /// <summary>
    ///  每帧执行的函数
    /// </summary>
    public override void Update()
    {
        // Countdown labels are refreshed before the animation check on each call.
        UpdateCountDownTime();

        UpdateAnima();
    }

    /// <summary>
    /// boss按钮被点击
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        int nId = -1;

        // Button names are boss ids; unused buttons are named "-1", which parses but is rejected
        // by the negative check below.
        if (!int.TryParse(go.name, out nId))
        {
            return;
        }

        if (nId < 0)
        {
            return;
        }

        // Ids with no boss row are ignored so the selection never points at missing data.
        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
        if (Data == null)
        {
            return;
        }

        // 如果不是第一次进入，播放点击音效
        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }

        IsFirst = false;

        // Clears the selected look from every button before marking the clicked one, so only one
        // button appears selected.
        ClearAllButton();

        // Marking it selected also disables its UIButton, so the same boss cannot be clicked again
        // until another is picked.
        SetButtonSelect(go.transform, true, BossData.IsBossDie(nId));

        CurSelectId = nId;

        // CurSelectId must be updated before this call because every right-panel refresh looks the
        // boss up by it.
        InitRightPanel();

        // Delays the boss's show-skill animation by two seconds after a selection so the new model
        // can load first.
        AnimaTime = Time.time + 2f;
    }

    /// <summary>
    /// boss基本属性按钮被点击
    /// </summary>
    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        InitBossInfoPanel();
    }

    /// <summary>
    /// 前往按钮被点击
    /// </summary>
    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);

        if (Data == null)
        {
            return;
        }

        // 检查穿甲值和抗性值
        if (m_Attack < Data.Penetrate || m_Defence < Data.Tenacity)
        {
            MessageTipManager.ShowTips(30030022);
            return;
        }

        Tab_CopySceneLimit mCopyScene = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(1701);
        if (mCopyScene == null)
        {
            LogModule.ErrorLog("Tab_CopySceneLimit id = 1701 is null");
            return;
        }

        // 检查挑战次数
        int nLimit = 0;
        int nCount = BossData.GetWorldBossTireCount(Data.Tired, out nLimit);
        // Remaining = limit - used, e.g. limit 3 and used 3 gives 0, which blocks entry when a VIP
        // limit row exists.
        if (nLimit - nCount <= 0)
        {
            // 检查活动次数是否足够，如果是运营活动倍率多次的 活动结束且人物等级不变的情况下 只能判断tab_copysceneLimit里的次数是否大于0
            int nAcitvityCount = GetCount((EMissionDataId)mCopyScene.BuyAttendTimesMDID);
            Tab_VIPLimit vipLimit = DataInstance<Tab_VIPLimit>.Instance.GetDataById(mCopyScene.VIPLimitID);
            if (vipLimit != null)
            { 
                // Opens the buy-times dialog and, once it is shown, fires the init event with the
                // limit row so the dialog fills itself; entry is not requested.
                UIManager.ShowUI(UIInfo.TipBuyCopySceneCount, (bool bSync, object[] vParams) =>
                {
                    CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, mCopyScene);
                });
                return;
            }
        }
        // Reached when challenges remain, or when none remain but no VIP limit row exists.
        BossData.RequestGotoWorldBoss(CurSelectId);

        // Asks listeners to close the bottom-right menu after the entry request.
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss);
        bGuideing = false;
    }

    /// <summary>
    /// Puts the main player into auto combat; the parameters are ignored.
    /// </summary>
    private void EnterAutoCombar( params object[] param )
    {
        // 进入自动战斗
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }

    // 初始化UnitList
    private void InitUnitList()
    {
        // The countdown map is emptied on each rebuild, since buttons are reused and renamed
        // below.
        m_DicCountDown.Clear();

        int nPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        int nIndex = 0;

        List<Tab_WorldBoss> ListData = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < ListData.Count; i++)
        {
            // Skips bosses outside the current category or above the player's level, so only
            // reachable bosses in this category get a button.
            if ((ListData[i].Class / 100) != CurClassId)
            {
                continue;
            }

            if (nPlayerLevel < ListData[i].LevelLimit)
            {
                continue;
            }

            // 找出第一个不active的Button
            GameObject Button = null;
            // Reuses existing children by index, the template included, before cloning new ones.
            if (nIndex < UnitList.transform.childCount)
            {
                Button = UnitList.transform.GetChild(nIndex).gameObject;
                Button.SetActive(true);
            }

            if (Button == null)
            {
                // Clones the template and resets its local transform so the grid can place it
                // cleanly.
                Button = GameObject.Instantiate(UnitPrefab);
                Button.transform.parent = UnitList.transform;
                Button.transform.localPosition = Vector3.zero;
                Button.transform.localRotation = Quaternion.identity;
                Button.transform.localScale = Vector3.one;
            }

            // The listener is assigned rather than added, so reused buttons never stack duplicate
            // handlers.
            UIEventListener.Get(Button).onClick = OnBossUnitBtnClick;
            // The id name is how every handler and the sort comparer map a button back to its boss
            // row.
            Button.name = ListData[i].Id.ToString();
            ResetUnit(Button.transform, ListData[i]);
            nIndex++;
        }

        // 关闭那些不可见的Button
        for (int i = nIndex; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);

            trans.gameObject.SetActive(false);
            trans.name = "-1";
        }

        // Applies the custom level sort and lays out only the active children.
        UnitList.Reposition();
    }

    /// <summary>
    /// 重置单位（刷新可见性和重置显示）
    /// </summary>
    private void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
        {
            return;
        }

        // Unused in the steps below; visibility by level is decided in InitUnitList.
        int nPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        // A boss without a base attribute row is left untouched, since its name and level come
        // from that row.
        Tab_RoleBaseAttr BossBaseAttrTable = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (BossBaseAttrTable == null)
        {
            return;
        }

        // 获得是否处于存活状态
        long bossRespawnTime = BossData.GetBossRespawnTime(vData.Id);
        // Alive when the respawn time is already past, e.g. respawn 1000 and server time 1200
        // means alive; equal times count as dead.
        bool bAlive = bossRespawnTime < ServerTimeHelper.CurServerTime;

        UILabel label = null;
        // 根据单位信息重置界面
        SetButtonSelect(trans, CurSelectId == vData.Id, !bAlive);

        Transform T = trans.Find("Alive");
        if (T != null)
        {
            T.gameObject.SetActive(bAlive);
            if (bAlive)
            {
                Transform Tran = T.Find("Name");
                if (Tran != null)
                {
                    label = Tran.GetComponent<UILabel>();
                    StringBuilder sb = MyStrBuilder.Get();
                    // Label text is the boss name followed by "Lv." and its level, e.g. a level 60
                    // boss reads "<name>Lv.60".
                    sb.Append( BossBaseAttrTable.Name );
                    sb.Append( "Lv." );
                    sb.Append( BossBaseAttrTable.Level );
                    string bossName = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    UIManager.SetLabel(label,bossName );
                }
            }
        }

        // The Die node mirrors Alive, so exactly one of the two is shown whenever both exist.
        T = trans.Find( "Die" );
        if( T != null )
        {
            T.gameObject.SetActive( !bAlive );
            if( !bAlive )
            {
                Transform Tran = T.Find("Name");
                if (Tran != null)
                {
                    label = Tran.GetComponent<UILabel>();
                    label = Tran.GetComponent<UILabel>();
                    StringBuilder sb = MyStrBuilder.Get();
                    sb.Append(BossBaseAttrTable.Name );
                    sb.Append("Lv." );
                    sb.Append( BossBaseAttrTable.Level );
                    string bossName = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    UIManager.SetLabel(label, bossName );
                }
            }
        }

        // 是否已关注
        T = trans.Find("Attention");
        if (T != null)
        {
            T.gameObject.SetActive(BossData.IsAttentioned(vData.Id));
        }

        // 设置图标
        T = trans.Find( "Icon" );
        if( T != null )
        {
            // Dead bosses get a greyed icon and alive ones a normal one, both using the same
            // sprite.
            GrayUISprite Sprite = T.GetComponent<GrayUISprite>();
            UIManager.SetSprite(Sprite, vData.Icon);

            if (bAlive)
            {
                Sprite.ClearGray();
            }
            else
            {
                Sprite.SetGray();
            }
        }

        // 穿甲值和抗性值
        T = trans.Find( "Danger" );
        if( T != null )
        {
            // The danger marker shows when either piercing or resistance is below the boss's
            // requirement, the same test OnGotoBtnClick uses to block entry.
            T.gameObject.SetActive( m_Attack < vData.Penetrate || m_Defence < vData.Tenacity );
        }
    }

    /// <summary>
    /// 根据选中状态刷新Button
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
    {
        UIButton btn = trans.GetComponent<UIButton>();  // 可点击

        if (btn != null)
        {
            // A selected button is disabled so repeated clicks do nothing.
            btn.isEnabled = !bSelect;  // 被选中则不可点击
        }

        // 选中特效
        Transform  T = trans.Find( "Bg" );
        if( T != null ) {
            Transform Tran = T.Find( "Select" );
            if( Tran != null )
            {
                Tran.gameObject.SetActive(bSelect);
            }

            Tran = T.Find( "UnSelect" );
            if (Tran != null)
            {
                // Unselected buttons show UnSelect if the boss is alive and DieButton if it is
                // dead; a selected button shows only Select.
                Tran.gameObject.SetActive(!bSelect && !bDie);
            }

            Tran = T.Find("DieButton");
            if (Tran != null)
            {
                Tran.gameObject.SetActive(!bSelect & bDie);
            }

        }

        // 按钮被选中效果
        T = trans.Find( "ButtonSelect" );

        if( T != null )
        {
            T.gameObject.SetActive(bSelect);
        }

        // 图标效果
        T = trans.Find( "Icon" );
        if (T != null)
        {
            UISprite Sprite = T.GetComponent<UISprite>();
            if (Sprite != null)
            {
                Color Clr = Sprite.color;
                // Unselected icons are dimmed to 70% opacity, and the selected icon is fully
                // opaque.
                Clr.a = bSelect ? 1f : 0.7f;
                Sprite.color = Clr;
            }
        }
    }

    /// <summary>
    /// 世界boss状态更新事件
    /// </summary>
    private void UpdateWorldBossState(int nBossId)
    {
        // Only the button whose name matches the event's boss id is refreshed; others and hidden
        // "-1" buttons are skipped.
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            int nId = -1;

            if (!int.TryParse(trans.name, out nId))
            {
                continue;
            }

            if (nId != nBossId)
            {
                continue;
            }

            Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
            if (Data == null)
            {
                continue;
            }

            ResetUnit(trans, Data);
        }
    }

    /// <summary>
    /// 世界boss状态关注事件
    /// </summary>
    private void UpdateWorldBossAttention(int nBossId, bool bAdd)
    {
        // 刷新boss列表
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            int nId = -1;

            if (!int.TryParse(trans.name, out nId))
            {
                continue;
            }

            if (nId != nBossId)
            {
                continue;
            }

            Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
            if (Data == null)
            {
                continue;
            }

            ResetUnit(trans, Data);
        }

        // 刷新右侧面板
        if (nBossId == CurSelectId)
        {
            // The right panel is redrawn only when the changed boss is the one being shown.
            InitRightPanel();
        }

        // 弹出提示
        if (bAdd)
        {
            string strTips = StrDictionary.GetClientDictionaryString(11158);
            MessageBoxLogic.OpenOKBox(strTips);
        }
        else
        {
            MessageTipManager.ShowTips(11169);
        }
    }
    
    /// <summary>
    /// 初始化右侧面板
    /// </summary>
    private void InitRightPanel()
    {
        // Model first, then drop lists, then the count and requirement labels; all three read
        // CurSelectId independently.
        InitModel();
        InitDropPanel();
        InitTirelabel();
    }

    /// <summary>
    /// 初始化挑战次数label和专属属性
    /// </summary>
    private void InitTirelabel()
    {
        // 设置挑战次数
        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (Data != null)
        {
            int nLimit = 0;
            int nCount = BossData.GetWorldBossTireCount(Data.Tired, out nLimit);

            int nRemain = nLimit - nCount;
            string strRemain = null;
            if (nRemain <= 0)
            {
                // A non-positive remaining count is coloured red before the whole
                // "remaining/limit" text is wrapped in white, e.g. "0/3" with the 0 in red.
                strRemain = ChatTool.SetTextColor("[F93F4C]", nRemain.ToString());
            }
            else
            {
                strRemain = nRemain.ToString();
            }
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append( strRemain );
            sb.Append( "/" );
            sb.Append( nLimit );
            string strCount = sb.ToString();
            MyStrBuilder.Recycle(sb);


            UIManager.SetLabel(TireLabel, ChatTool.SetTextColor("[FBFFFF]", strCount));

            // 设置专属属性
            StringBuilder sb1 = MyStrBuilder.Get();
            // Shows the requirement and, when short, the deficit in brackets, e.g. Penetrate 200
            // with m_Attack 150 gives "200(-50)" in quality colour 5, otherwise quality colour 2.
            sb1.Append(Data.Penetrate);
            if (m_Attack < Data.Penetrate)
            {
                sb1.Append("(");
                sb1.Append( m_Attack - Data.Penetrate);
                sb1.Append( ")");
            }
           string strSpecail1 = sb1.ToString();
            MyStrBuilder.Recycle(sb1);
            UIManager.SetLabel(m_SpecialAttr1, strSpecail1);
            UIManager.SetLabelColor(m_SpecialAttr1, m_Attack<Data.Penetrate ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);

            StringBuilder sb2 = MyStrBuilder.Get();
            sb2.Append(Data.Tenacity);
            if (m_Defence < Data.Tenacity)
            {
                sb2.Append("(");
                sb2.Append( m_Defence - Data.Tenacity );
                sb2.Append( ")" );
            }
            string strSpecail2 = sb2.ToString();
            MyStrBuilder.Recycle(sb2);
            UIManager.SetLabel(m_SpecialAttr2, strSpecail2);
            UIManager.SetLabelColor(m_SpecialAttr2, m_Defence<Data.Tenacity ? ColorManager.ItemQualityColor[5] : ColorManager.ItemQualityColor[2]);
        }
    }

    /// <summary>
    /// 更新挑战次数label
    /// </summary>
    /// <param name="tab"></param>
    private void UpdateTirelabel(Tab_CopySceneLimit tab)
    {
        // Fired after the buy-times dialog changes counts; the passed row is ignored and the count
        // is recomputed for CurSelectId.
        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (Data != null)
        {
            int nLimit = 0;
            int nCount = BossData.GetWorldBossTireCount(Data.Tired, out nLimit);

            int nRemain = nLimit - nCount;
            string strRemain = null;
            if (nRemain <= 0)
            {
                strRemain = ChatTool.SetTextColor("[F93F4C]", nRemain.ToString());
            }
            else
            {
                strRemain = nRemain.ToString();
            }

            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(strRemain );
            sb.Append( "/" );
            sb.Append( nLimit );
            String strCount = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(TireLabel, ChatTool.SetTextColor("[FBFFFF]", strCount));
        }
    }

    /// <summary>
    /// 初始化模型
    /// </summary>
    private void InitModel()
    {
        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (Data == null)
        {
            return;
        }

        if (FakeObj == null)
        {
            // One FakeObject is created lazily and reused for every selected boss.
            FakeObj = new FakeObject();
        }

        // Rebuilds only when the shown model differs from the boss's FakeObjID, so re-selecting a
        // boss with the same model keeps it.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != Data.FakeObjID)
        {
            // 恢复动作
            AnimaLogic = null;

            FakeObj.initFakeObject( Data.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1 , -1, -1 , -1 , -1 , -1 , -1 , EFakeObjActivityAvatarType.Type_UIShow, null, null,-1,-1, MODEL_BG_TYPE.WORLD_BOSS, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE );
        }
    }

    /// <summary>
    /// 初始化DropPanel里的奖励物品
    /// </summary>
    private void InitDropPanel()
    {
        Tab_WorldBoss BossTable = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (BossTable == null)
        {
            return;
        }

        Tab_RoleBaseAttr BossBaseAttrTable = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(BossTable.Param);
        if (BossBaseAttrTable == null)
        {
            return;
        }
        
        // 设置随机奖励
        int nObjectCount = 0;  // 物体个数

        // Negative ids are skipped and do not take a cell, so cells stay packed.
        for (int i = 0; i < BossTable.ShowItemIDList.Count; i++)
        {
            int ItemId = BossTable.ShowItemIDList[i];
            if (ItemId < 0)
            {
                continue;
            }

            // Cells are reused by index under the grid and created from the template when missing;
            // cells beyond the count are hidden afterwards.
            GameObject oItem = UITool.GetOrCreateGo(nObjectCount, AwardItemGrid.transform, AwardItem);
            CItem cItem = new CItem();
            cItem.CleanUp();
            cItem.ItemId = ItemId;
            UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(oItem, true);
            // Each cell gets a fresh CItem holding only the item id, with a display mode derived
            // from 3401 and click handling set to no button or get-path.
            itemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(3401));
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath() ;
            ++nObjectCount;
        }
        UITool.SetChildActiveFalse(nObjectCount, AwardItemGrid.transform);
        AwardItemGrid.Reposition();
        // Scroll position is reset after relayout so the list starts at its beginning for the new
        // boss.
        AwardItemSV.ResetPosition();

        // 设置保底奖励
        int nCount = 0;
        for (int i = 0; i < BossTable.SureDropItemIDList.Count; i++)
        {
            if (BossTable.SureDropItemIDList[i] < 0)
            {
                continue;
            }

            GameObject oItem = UITool.GetOrCreateGo(nCount, SureItemList.transform, SureAwardItem);
            // Guaranteed-reward cells hold the item control on their first child, unlike
            // random-drop cells.
            GameObject item = oItem.transform.GetChild(0).gameObject;
            UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(item, true);

            if (itemCtrl == null)
            {
                continue;
            }

            // Reuses the control's existing CItem when present and cleans it before setting the
            // new id.
            CItem cItem = itemCtrl.Item;
            if (cItem == null)
            {
                cItem = new CItem();
            }
            cItem.CleanUp();
            cItem.ItemId = BossTable.SureDropItemIDList[i];
            itemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(3401));
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            ++nCount;
        }


        UITool.SetChildActiveFalse(nCount, SureItemList.transform);

        // The background grows with the number of guaranteed items, e.g. a cell height of 80 and 3
        // items gives height 240.
        SureItemListBg.height = (int)SureItemList.cellHeight * nCount;
        SureItemList.Reposition();
    }

    /// <summary>
    /// 初始化bossBaseAttr面板
    /// </summary>
    private void InitBossInfoPanel()
    {
        Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (Data == null)
        {
            return;
        }

        // Refilled on each click in the same order as m_StrId so each value matches its label.
        m_AttrNum.Clear();
        m_AttrNum.Add(Data.MaxHP);
        m_AttrNum.Add(Data.PAttack);
        m_AttrNum.Add(Data.PMDefense);
        m_AttrNum.Add(Data.Hit);
        m_AttrNum.Add(Data.Dodge);
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(BossBtn.transform.position);
        // The tip is placed at the fixed m_AttrTipPos, and its title comes from client dictionary
        // string 2050000.
        Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }

    private void ClearAllButton()
    {
        // 将ScrollView中的所有Trans都设为非选中状态
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            // Uses int.Parse, not TryParse, so every child name must be numeric; hidden buttons
            // named "-1" still parse.
            SetButtonSelect(trans, false, BossData.IsBossDie(int.Parse(trans.name)));
        }
    }

    /// <summary>
    /// 更新boss倒计时
    /// </summary>
    private void UpdateCountDownTime()
    {
        // Loops over a copy of the keys rather than enumerating the dictionary itself.
        List<int> KeyList = new List<int>(m_DicCountDown.Keys);

        for (int i = 0; i < KeyList.Count; i++)
        {
            int nKey = KeyList[i];

            UILabel label = m_DicCountDown[nKey];

            // Hidden labels are skipped, so dead bosses whose countdown is not shown cost nothing.
            if (!label.gameObject.activeSelf)  // Label不可见时无效（凡是不可见时都不进行逻辑处理）
            {
                continue;
            }

            long nTimer = BossData.GetBossRespawnTime(nKey);  //获得倒计时

            bool bAlive = nTimer < ServerTimeHelper.CurServerTime;  // 是否已活着

            // Once the respawn time passes, the whole button is redrawn via ResetUnit, which
            // switches it to the alive look; until then the label shows the time left.
            if (bAlive)  // 根据是否始存活进行处理（倒计时变化会导致存活状态改变）
            {
                Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nKey);

                if (Data != null)
                {
                    // The label's parent is passed as the button, so this relies on the label
                    // being a direct child of its button.
                    ResetUnit(label.transform.parent, Data);
                }
            }
            else
            {
                UIManager.SetLabel(label, UITool.GetLeftTimeString(nTimer));
            }
        }
    }

    /// <summary>
    /// 默认选择一个boss
    /// </summary>
    private void SelectMonster()
    {
        // Resets the list to its start before measuring the target button's position.
        ScrollView.ResetPosition();

        GameObject BossGameObj = null;  // 所选取的boss的GameObj
        float fOffset = 0f;  // boss与中点的偏移值

        int nPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        if (bGuideing)
        {
            nPlayerLevel = 105;
        }

        Transform trans = null;
        // 遍历所有boss
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            // E.g. Penetrate requirements 0, 50, 120 with m_Attack 100 and resistance met select
            // the second boss and stop at the third.
            trans = UnitList.transform.GetChild(i);

            if (!trans.gameObject.activeSelf)
            {
                continue;
            }

            int nTransId = -1;

            if (!int.TryParse(trans.name, out nTransId))
            {
                continue;
            }

            Tab_WorldBoss Data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nTransId);
            if (Data == null)
            {
                continue;
            }

            Tab_RoleBaseAttr BossBaseAttrTable = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(Data.Param);
            if (BossBaseAttrTable == null)
            {
                // A boss with no base attribute row ends the whole selection, so no boss is
                // selected and nothing is scrolled.
                return;
            }

            // 穿甲抗性是否达标
            if (m_Attack >= Data.Penetrate && m_Defence >= Data.Tenacity)
            {
                BossGameObj = trans.gameObject;
                fOffset = trans.localPosition.y;
            }
            else
            {
                break;
            }
        }

        if (BossGameObj == null)  // 如果一个boss都没有选择上，则默认选择第一个
        {
            fOffset = 0;
            // Falls back to the first child at offset 0 when no boss qualifies; this assumes the
            // list has at least one child.
            BossGameObj = UnitList.transform.GetChild(0).gameObject;
        }

        // Scrolls by the negated local y of the chosen button, then clamps the view within bounds
        // so it does not overscroll.
        UIManager.SetScrollViewOffset(ScrollView, -fOffset, false);
        ScrollView.RestrictWithinBounds(true);
        // Reuses the click path for the default choice; IsFirst keeps this first selection silent.
        OnBossUnitBtnClick(BossGameObj);
    }

    /// <summary>
    /// 自定义排序
    /// </summary>
    private int OnCustomCompare(Transform transA, Transform transB)
    {
        // Orders buttons by their boss's level from the base attribute table, lowest first; any
        // unparsable name or missing row compares as -1.
        int nIdA = -1;
        if (!int.TryParse(transA.name, out nIdA))  // 按钮必须为数字
        {
            return -1;
        }

        int nIdB = -1;
        if (!int.TryParse(transB.name, out nIdB))
        {
            return -1;
        }

        Tab_WorldBoss WorldBossDataA = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nIdA);
        if (WorldBossDataA == null)
        {
            return -1;
        }

        Tab_WorldBoss WorldBossDataB = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nIdB);
        if (WorldBossDataB == null)
        {
            return -1;
        }

        Tab_RoleBaseAttr BossBaseAttrTableA = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(WorldBossDataA.Param);
        if (BossBaseAttrTableA == null)
        {
            return -1;
        }

        Tab_RoleBaseAttr BossBaseAttrTableB = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(WorldBossDataB.Param);
        if (BossBaseAttrTableB == null)
        {
            return -1;
        }

        if (BossBaseAttrTableA.Level < BossBaseAttrTableB.Level)
        {
            return -1;
        }
        else if (BossBaseAttrTableA.Level == BossBaseAttrTableB.Level)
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
        // Nothing plays until AnimaTime has passed.
        if (AnimaTime >= Time.time)
        {
            return;
        }

        if (AnimaLogic == null)
        {
            // The animation logic exists only once the model has loaded, so it is fetched lazily
            // on a later call.
            if (FakeObj != null && FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic != null)
            {
                AnimaLogic = FakeObj.ObjAnim.AnimLogic;
            }
        }

        if (AnimaLogic != null)
        {
            Tab_WorldBoss WorldBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);

            if (WorldBossData != null)
            {
                Tab_SkillEx SkillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(WorldBossData.ShowSkill);

                if (SkillData != null)
                {
                    // Returns without moving AnimaTime, so the play is retried on the next call
                    // until the animation component exists.
                    if (AnimaLogic.Animation == null)
                    {
                        return;
                    }

                    // Plays the start motion of the boss's show skill.
                    AnimaLogic.Play( SkillData.SatrtMotionId );
                }
            }
            // Waits 8 seconds before the next play; this also happens when the boss or skill row
            // is missing.
            AnimaTime = Time.time + 8f;
        }
    }

    /// <summary>
    /// 增加挑战次数按钮被点击后进行购买
    /// </summary>
    private void BuyAddCountBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // 显示购买次数界面
        Tab_CopySceneLimit mCopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(1701);
        if (mCopySceneData == null)
        {
            return;
        }

        UIManager.ShowUI(UIInfo.TipBuyCopySceneCount, (bool bSync, object[] vParams) =>
        {
            CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, mCopySceneData);
        });
    }

    /// <summary>
    /// Mission data stores days * 100 + count; e.g. 19503 gives day value 195 and count 3.
    /// </summary>
    public int GetCount( EMissionDataId id )
    {
        int data = GameManager.gameManager.MissionManager.Missions.GetMissionDataById( id );

        int nDays = data / 100;

        int nNum = TimeCheckHelp.CheckRefreshTime(nDays, ERefreshType.Day);

        // The stored count is returned only while CheckRefreshTime gives back the same day value;
        // otherwise it counts as expired and 0 is returned.
        if (nDays == nNum)
        {
            // 未过期.
            return data % 100;
        }
        else
        {
            return 0;
        }
    }
}
