/*
 * Drives the combat pet screen: a left list of owned pets, a right panel with combat value, the
 * ShangZhen and XiuXi buttons, a nine-slot skill page and a TianFu page, plus popups for the pet
 * list, skill deletion and skill browsing. Awake binds every widget from the attribute list by
 * index, then OnEnable registers game events and Init rebuilds the list and auto-selects a cell.
 * Selecting a cell parses the cell's name as a pet guid into CurId. Every right-side refresh
 * (combat value, buttons, model, skills, TianFu) reads CurId, so it must be set before they run.
 * The hide-max-level flag, the quality filter index and bShangZhen are shared between the list
 * rebuild and the button handlers, and incoming events call the same refresh methods.
 */
using System.Collections.Generic;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// 战宠界面
/// </summary>
public class CombatPetSkillLogic : ComponentBase
{
    /// <summary>
    /// Left list grid. Init fills its first 50 children, each named either by a pet guid or
    /// "LockUnit", and other methods parse those names to find the pet a cell stands for.
    /// </summary>
    private UIGrid WarPetUnitList = null;
    private UnityEngine.Transform WarPetUnitListTr = null;
    private UnityEngine.GameObject WarPetUnitPrefab = null;
    private UIScrollView ScrollView = null;
    private UnityEngine.GameObject DisappearSp = null;
    private UILabel Name = null;
    private CombatShow CombatList = null;
    private UITexture FakeTexture = null;

    // right panel
    private UnityEngine.GameObject MaxLevel = null;
    private UILabel CurLevel = null;
    private UILabel NextLevel = null;

    private UnityEngine.GameObject MaxLevelPanel = null;
    private UnityEngine.GameObject UnLockLevel = null;
    private UnityEngine.GameObject UnLockItem = null;
    private UILabel UnLockLabel = null;
    private UIButton ShowBtn = null;
    private UIButton DecomposeBtn = null;
    private UIButton LevelUpBtn = null;
    private UIButton UnLockBtn = null;
    private UnityEngine.GameObject UnLockRedPoint = null;

    private UnityEngine.GameObject MaxIcon = null;
    private UnityEngine.GameObject StarEffectPrefab = null;
    private UnityEngine.GameObject WuEffect = null;
    private UIGrid DecomposeList = null;
    private UIButton DecomposeOKBtn = null;
    private CItem DecItem = null;
    private int HaveCount = 0;
    private UILabel m_HaveCount = null;
    private UnityEngine.Transform LevelUpEffectParent = null;
    private UnityEngine.GameObject WarPetUnLockEffectPrefab = null;
    private UnityEngine.Transform WarPetUnLockEffectParent = null;
    private UnityEngine.GameObject DescPanel = null;
    /// <summary>
    /// Reads through to the player data pool on each access instead of caching, so each use sees
    /// whatever the pool currently holds.
    /// </summary>
    private WarPetData WarPetData { get { return GameManager.gameManager.PlayerDataPool.WarPetData; } }
    public FakeObject FakeObj = null;
    private GameObject lastSelect = null;
    /// <summary>
    /// When true, max-level pets are hidden in the left list. It is loaded from and saved to
    /// PlayerPreferenceData.StarSoulHideMaxLevel.
    /// </summary>
    private bool Disappear = false;
    private int NowSelectID = 0;
    /// <summary>
    /// Guid of the pet selected in the left list, parsed from the clicked cell's name. It is -1
    /// until the first selection and is read by the right panel, skill, TianFu and network request
    /// methods.
    /// </summary>
    private int CurId = -1;
    private int NowLevel = 0;
    private int ShowId = -1;
    private int DecAdd = 0;      // 分解的时候获得的记忆结晶
    /// <summary>
    /// Number of visible owned-pet cells after the last Init. A change in this number is what
    /// triggers a scroll reset on a non-initial rebuild.
    /// </summary>
    private int m_UnlockCount = 0;
    private GameObject LevelUpEffect = null;
    /// <summary>
    /// Replaced with a new list by each SortingWarPetItem call.
    /// </summary>
    private List<SMDWarPetData> UnlockWarPetList = new List<SMDWarPetData>();
    /// <summary>
    /// OnLevelUp restarts whatever objects sit in these four slots and skips null ones.
    /// </summary>
    private GameObject[] AttrEffectArr = new GameObject[4];
    /// <summary>
    /// Raised by Awake and Init whenever the player has a shown pet and by ShangZhenBtnClick;
    /// lowered only by XiuXiBtnClick. UpdateBtn and ResetUnit both read it.
    /// </summary>
    bool bShangZhen = false;

    // 界面美化控件
    private UILabel m_popListLabel = null;               // PopList的Label引用
    private UIPanel m_popListPanel = null;               // PopList的Panel引用
    private UISprite m_popListSign = null;               // PopList的标志引用

    private UISprite m_RaceIcon = null;                  // 种族的引用

    private UIButton m_DescBtn = null;                   // 显示传承描述的引用 
    private AttributeList m_attrlist = null;
    private UnityEngine.GameObject m_RightTweenRoot = null;
    private UnityEngine.GameObject m_LeftTweenRoot = null;

    private UIButton m_ShowBtn = null;
    private UnityEngine.GameObject m_GetPath = null;
    private GetPathItem vScript = null;

    private UnityEngine.GameObject m_WarPetListPanel = null;
    private UIGrid m_WarPetGrid = null;
    private Transform m_WarPetGridTr = null;
    private GameObject m_WarPetUnit = null;   
    /// <summary>
    /// Table ID chosen in the pet list popup and sent as TabId by AlreadySelectDescPanelBtnClick.
    /// It keeps its last value until another popup cell is clicked.
    /// </summary>
    private int CurSelectId = -1;
    private GameObject m_SelectWarPetObj = null;
    /// <summary>
    /// Sorted copy of the popup's entries, written by SetWarPetListOrder.
    /// </summary>
    private List<Tab_WarPetBase> m_CurUnlockList = new List<Tab_WarPetBase>();
    /// <summary>
    /// Table rows accepted by WarPetCanUnLock, in table order. It is refilled each time the popup
    /// opens.
    /// </summary>
    private List<Tab_WarPetBase> m_UnlockList = new List<Tab_WarPetBase>();
    private int m_CurSelectId = -1;

    private UILabel m_FangShengName = null;

    // 战宠技能界面
    private UnityEngine.GameObject m_SkillTabBtn1 = null;
    private UnityEngine.GameObject m_SkillTabBtn2 = null;
    private UnityEngine.GameObject m_TianFuTabBtn1 = null;
    private UnityEngine.GameObject m_TianFuTabBtn2 = null;
    private UnityEngine.GameObject m_SkillPanel = null;
    private UnityEngine.GameObject m_TianFuPanel = null;

    private UnityEngine.GameObject m_SkillLearnPanel = null;
    private WarPetSkillLearnPanel warPetSkillLearnPanel = null;

    private UnityEngine.GameObject m_SkillLevelUpPanel = null;
    private WarPetSkillLevelUpPanel warPetSkillLevelUpPanel = null;

    private UnityEngine.GameObject m_SkillShowPanel = null;
    private WarPetSkillShowPanel warPetSkillShowPanel = null;

    /// <summary>
    /// Nine skill slots. Slot i is bound to attribute object 36 + i, and UpdateSkillPanel places
    /// each skill record by its Component value, so Component must fall in 0..8.
    /// </summary>
    private WarPetSkillItem[] warPetSkillItems = new WarPetSkillItem[9];

    private UnityEngine.GameObject m_GuYouTianFu01 = null;
    private UnityEngine.GameObject m_GuYouTianFu02 = null;
    private UIGrid m_RandomTianFuGrid = null;
    private Transform m_RandomTianFuGridTr = null;
    private UnityEngine.GameObject m_RandomTianFuPrefab = null;

    private UnityEngine.GameObject m_TianFuLearnPanel = null;
    private TianFuLearnPanel tianFuLearnPanel = null;

    private UnityEngine.GameObject m_ChuanChengPanel = null;
    private ChuanChengPanel chuanChengPanel = null;

    private UnityEngine.GameObject m_DeleteSkillMessageBox = null;
    private UnityEngine.GameObject m_DeleteSkillUseIcon = null;

    /// <summary>
    /// Add icon clicked last. ShowEffect_SkillLevelUp plays its effect on this icon's parent and
    /// then clears it.
    /// </summary>
    private GameObject m_LastSelectAddSkillObj = null;
    private UIButton m_XiuXiBtn = null;
    private UIButton m_ShangZhenBtn = null;

    //all
    private UnityEngine.GameObject m_SkillTabRedPoint = null;

    private UILabel m_JieLabel = null;

    private UILabel m_DeleteLabel1 = null;
    private UILabel m_DeleteLabel2 = null;

    public override void Awake()
    {
        // Widgets must be bound first, because every later step here and in OnEnable uses the
        // fields InitBing fills.
        InitBing();

        if (ObjManager.Instance.MainPlayer.ShowWarPetId > 0) bShangZhen = true;
        Disappear = PlayerPreferenceData.StarSoulHideMaxLevel;
        // The hide indicator sprite mirrors the saved flag from the start.
        DisappearSp.SetActive(Disappear);
        // The fake object camera renders into this texture, so the model that UpdateModel builds
        // appears inside the panel.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_chibang_01", this.WuEffect, 0, "WuEffect");
        // This explicit call runs event registration and the first list build during Awake.
        OnEnable();

        // Slide-in animations for the two halves, with offsets of opposite sign for the right and
        // left roots.
        UIAnimationUtil.Animation_6(m_RightTweenRoot, 280f, 0.3f);
        UIAnimationUtil.Animation_6(m_LeftTweenRoot, -200f, 0.3f);
    }

    public override void OnEnable()
    {
        // Each event registered here has a matching UnRegisterEvent in OnDisable. A handler added
        // here without the matching removal there would stay subscribed after the panel is
        // disabled.
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_AddWarPet, Init);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_WarPetLevelUp, OnLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateWarPetSkill, UpdateSkillPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateWarPetSkill_Sound, UpdateSkillPanel_Sound);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTianFuPanel, UpdateTianFuSkill);
        CEventManager.Instance.RegisterEvent(EEventType.Event_Effect_SkillLevelUp, ShowEffect_SkillLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RedPoint_SkillLevelUp, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowWarPet, OnSelect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowTianFuTab, SelectTianFuBtn);
        OnPanelOnEnable();
        // UpdateModel runs before Init. On the first enable CurId is still -1, so it returns
        // early, and the model is drawn later when Init(true) selects a cell.
        UpdateModel();

        // The flag is consumed here: red points are refreshed once for the existing cells and the
        // flag is cleared, so later enables skip this step until the flag is set again.
        if(WarPetData.UpdateRongLianData)
        {
            UpdateRedPoint();
            WarPetData.UpdateRongLianData = false;
        }
        // A rebuild with isInit true rewires the cell click handlers and auto-selects a cell.
        Init(true);
        UpdateSkillPanel();

        // Registers this UI in the UI cache with argument 2, the same call TianFuGetBtnClick makes
        // before opening another panel.
        UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetUI, 2);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_AddWarPet, Init);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_WarPetLevelUp, OnLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateWarPetSkill, UpdateSkillPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTianFuPanel, UpdateTianFuSkill);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_Effect_SkillLevelUp, ShowEffect_SkillLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RedPoint_SkillLevelUp, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowWarPet, OnSelect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowTianFuTab, SelectTianFuBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateWarPetSkill_Sound, UpdateSkillPanel_Sound);

        // Removes effects created under the "SkillEffect" group, which is the group OnLevelUp
        // uses.
        EffectManager.Instance.RemoveByGroupName("SkillEffect");
    }

    private void InitBing()
    {
        // Every field below is bound by a fixed index into the prefab's attribute lists. A prefab
        // whose list order differs binds the wrong object, or returns null from GetComponent.
        m_attrlist = this.GetAttrList();
        FakeTexture = m_attrlist.m_lstTexture[0];

        WarPetUnitList = m_attrlist.m_lstGameObj[0].GetComponent<UIGrid>();
        WarPetUnitListTr = WarPetUnitList.transform;
        WarPetUnitPrefab = m_attrlist.m_lstGameObj[1];
        ScrollView = m_attrlist.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_RightTweenRoot = m_attrlist.m_lstGameObj[3];
        DisappearSp = m_attrlist.m_lstGameObj[5];
        Name = m_attrlist.m_lstGameObj[6].GetComponent<UILabel>();
        // The combat value display is a copy of template object 28 added under object 7, with a
        // CombatShow component ensured on it.
        GameObject combatShowObj = NGUITools.AddChild(m_attrlist.m_lstGameObj[7], m_attrlist.m_lstGameObj[28], false);
        CombatList = this.CheckAndAddComp<CombatShow>(combatShowObj);

        m_LeftTweenRoot = m_attrlist.m_lstGameObj[8];

        WuEffect = m_attrlist.m_lstGameObj[9];

        m_WarPetListPanel = m_attrlist.m_lstGameObj[10];
        m_WarPetGrid = m_attrlist.m_lstGameObj[11].GetComponent<UIGrid>();
        m_WarPetGridTr = m_WarPetGrid.transform;
        m_WarPetUnit = m_attrlist.m_lstGameObj[12];
        m_SkillTabRedPoint = m_attrlist.m_lstGameObj[13];

        LevelUpEffectParent = m_attrlist.m_lstGameObj[22].transform;

        // 初始化筛选列表
        m_popListLabel = m_attrlist.m_lstGameObj[25].GetComponent<UILabel>();
        m_popListPanel = m_attrlist.m_lstGameObj[26].GetComponent<UIPanel>();
        m_popListPanel.gameObject.SetActive(false);
        m_popListSign = m_attrlist.m_lstGameObj[27].GetComponent<UISprite>();

        // 初始化技能界面
        m_SkillTabBtn1 = m_attrlist.m_lstGameObj[30];
        m_SkillTabBtn2 = m_attrlist.m_lstGameObj[31];
        m_TianFuTabBtn1 = m_attrlist.m_lstGameObj[32];
        m_TianFuTabBtn2 = m_attrlist.m_lstGameObj[33];
        m_SkillPanel = m_attrlist.m_lstGameObj[34];
        m_TianFuPanel = m_attrlist.m_lstGameObj[35];

        // The nine slots use objects 36 to 44. OnUnLockSkillIconClick and OnAddSkillIconClick
        // parse the clicked object's name as an index, so these icons need integer names.
        for (int i = 0; i < 9; i++)
        {
            warPetSkillItems[i] = this.CheckAndAddComp<WarPetSkillItem>(m_attrlist.m_lstGameObj[36 + i]);
            warPetSkillItems[i].Init(i);

            GameObject skillGo = warPetSkillItems[i].skillIcon.gameObject;
            UIButton skillBtn = skillGo.GetComponent<UIButton>();
            // Clearing before adding leaves one handler per button even if this binding runs more
            // than once.
            skillBtn.onClick.Clear();
            skillBtn.onClick.Add(new EventDelegate(OnUnLockSkillIconClick, skillGo));

            GameObject addGo = warPetSkillItems[i].addIcon;
            UIButton addBtn = addGo.GetComponent<UIButton>();
            addBtn.onClick.Clear();
            addBtn.onClick.Add(new EventDelegate(OnAddSkillIconClick, addGo));
        }

        m_SkillLearnPanel = m_attrlist.m_lstGameObj[45];
        warPetSkillLearnPanel = this.CheckAndAddComp<WarPetSkillLearnPanel>(m_SkillLearnPanel);
        // Each sub-panel gets ProcessInit(null) once at bind time. Per-pet content is loaded
        // later, when the matching button is clicked.
        warPetSkillLearnPanel.ProcessInit(null);

        m_SkillLevelUpPanel = m_attrlist.m_lstGameObj[46];
        warPetSkillLevelUpPanel = this.CheckAndAddComp<WarPetSkillLevelUpPanel>(m_SkillLevelUpPanel);
        warPetSkillLevelUpPanel.ProcessInit(null);

        m_SkillShowPanel = m_attrlist.m_lstGameObj[47];
        warPetSkillShowPanel = this.CheckAndAddComp<WarPetSkillShowPanel>(m_SkillShowPanel);
        warPetSkillShowPanel.ProcessInit(null);

        m_GuYouTianFu01 = m_attrlist.m_lstGameObj[48];
        m_GuYouTianFu02 = m_attrlist.m_lstGameObj[49];
        m_RandomTianFuGrid = m_attrlist.m_lstGameObj[50].GetComponent<UIGrid>();
        m_RandomTianFuGridTr = m_RandomTianFuGrid.transform;
        m_RandomTianFuPrefab = m_attrlist.m_lstGameObj[51];

        m_TianFuLearnPanel = m_attrlist.m_lstGameObj[52];
        tianFuLearnPanel = this.CheckAndAddComp<TianFuLearnPanel>(m_TianFuLearnPanel);
        tianFuLearnPanel.ProcessInit(null);
        m_ChuanChengPanel = m_attrlist.m_lstGameObj[53];
        chuanChengPanel = this.CheckAndAddComp<ChuanChengPanel>(m_ChuanChengPanel);
        chuanChengPanel.ProcessInit(null);


        m_DeleteSkillMessageBox = m_attrlist.m_lstGameObj[54];
        m_DeleteSkillUseIcon = m_attrlist.m_lstGameObj[55];

        UnLockLabel = m_attrlist.m_lstLabel[0];
        // The unlock label text is fixed once here from the client string table.
        UnLockLabel.text = StrDictionary.GetClientDictionaryString(11831);

        m_HaveCount = m_attrlist.m_lstLabel[1];

        m_JieLabel = m_attrlist.m_lstLabel[2];

        m_DeleteLabel1 = m_attrlist.m_lstLabel[3];
        m_DeleteLabel2 = m_attrlist.m_lstLabel[4];


        // 初始化按钮
        m_DescBtn = m_attrlist.m_lstUIButton[0];
        // Buttons 3 and 7 both toggle the filter popup, and buttons 4 to 6 and 14 to 16 pick
        // filter entries.
        m_DescBtn.onClick.Add(new EventDelegate(OnShowChuanChengPanelBtnClick));
        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(TianFuLearnCloseBtnClick));
        m_attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(OnHideBtnClick));
        m_attrlist.m_lstUIButton[3].onClick.Add(new EventDelegate(OnSelectListClick0));
        m_attrlist.m_lstUIButton[4].onClick.Add(new EventDelegate(OnSelectListClick1));
        m_attrlist.m_lstUIButton[5].onClick.Add(new EventDelegate(OnSelectListClick2));
        m_attrlist.m_lstUIButton[6].onClick.Add(new EventDelegate(OnSelectListClick3));
        m_attrlist.m_lstUIButton[7].onClick.Add(new EventDelegate(OnSelectListClick0));
        m_attrlist.m_lstUIButton[8].onClick.Add(new EventDelegate(OnCloseSkillIconClick));
        m_attrlist.m_lstUIButton[10].onClick.Add(new EventDelegate(DeleteSkillBtnClick));
        m_attrlist.m_lstUIButton[11].onClick.Add(new EventDelegate(ShowWarPetSkillCloseBtnClick));
        m_attrlist.m_lstUIButton[14].onClick.Add(new EventDelegate(OnSelectListClick4));
        m_attrlist.m_lstUIButton[15].onClick.Add(new EventDelegate(OnSelectListClick5));
        m_attrlist.m_lstUIButton[16].onClick.Add(new EventDelegate(OnSelectListClick6));
        m_attrlist.m_lstUIButton[17].onClick.Add(new EventDelegate(OnClickCloseWarPetPanel));
        m_attrlist.m_lstUIButton[18].onClick.Add(new EventDelegate(ShowWarPetSkillBtnClick));
        m_attrlist.m_lstUIButton[20].onClick.Add(new EventDelegate(OnCloseWarPetListPanel));
        m_attrlist.m_lstUIButton[21].onClick.Add(new EventDelegate(TianFuGetBtnClick));

        m_attrlist.m_lstUIButton[22].onClick.Add(new EventDelegate(TianFuLearnBtnClick));
        m_attrlist.m_lstUIButton[23].onClick.Add(new EventDelegate(AlreadySelectDescPanelBtnClick));
        m_attrlist.m_lstUIButton[24].onClick.Add(new EventDelegate(SkillTabBtn1OnClick));
        m_attrlist.m_lstUIButton[25].onClick.Add(new EventDelegate(TianFuTabBtnOnClick));
        m_attrlist.m_lstUIButton[26].onClick.Add(new EventDelegate(OnCloseSkillLevelUpIconClick));
        m_attrlist.m_lstUIButton[27].onClick.Add(new EventDelegate(OnCloseDescPanelBtnClick));
        m_XiuXiBtn = m_attrlist.m_lstUIButton[28];
        m_XiuXiBtn.onClick.Add(new EventDelegate(XiuXiBtnClick));
        m_ShangZhenBtn = m_attrlist.m_lstUIButton[29];
        m_ShangZhenBtn.onClick.Add(new EventDelegate(ShangZhenBtnClick));
        m_attrlist.m_lstUIButton[30].onClick.Add(new EventDelegate(CloseDeleteSkillPanel));
        m_attrlist.m_lstUIButton[31].onClick.Add(new EventDelegate(CloseDeleteSkillPanel));
        m_attrlist.m_lstUIButton[32].onClick.Add(new EventDelegate(DeleteSkillSkillUseYBBtn));
        m_attrlist.m_lstUIButton[33].onClick.Add(new EventDelegate(DeleteSkillOkBtnClick));


        // The pet list popup starts hidden and opens only through a LockUnit cell.
        m_WarPetListPanel.SetActive(false);
    }

    private void OnPanelOnEnable()
    {
    }

    private void ChoseBtn(int nId = -1)
    {
        // GetSelectId picks a cell id, and ReSetScrollViewPos scrolls to that cell and clicks it.
        // With the default -1, no id is forced.
        long id = GetSelectId(nId);
        ReSetScrollViewPos(id);
    }

    private void OnSelect()
    {
        // This handler serves Event_ShowWarPet. When a pet is shown, the tip names it after a
        // lookup from guid to table ID to table row; the tip is skipped if the row is missing, and
        // the list is refreshed either way.
        if (ObjManager.Instance.MainPlayer.ShowWarPetId > 0)
        {
            Tab_WarPetBase tab_WarPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(ObjManager.Instance.MainPlayer.ShowWarPetId));
            if (tab_WarPetBase != null)
            {
                MessageTipManager.ShowTips(11955, new object[] { tab_WarPetBase.Name });
            }
        }
        Init(false);
    }

    // \brief 设置列表滚动条的位置
    private void ReSetScrollViewPos(long id)
    {
        // The scroll is reset before the lookup. If no cell has the id as its name, nothing
        // further is scrolled or clicked.
        ScrollView.ResetPosition();

        Transform trans = WarPetUnitListTr.Find(id.ToString());
        if (trans == null)
            return;

        // The row comes from the cell's grid position: with cellHeight 100 and localPosition.y
        // -600, the row is 6.
        int row = Mathf.RoundToInt(-trans.transform.localPosition.y / WarPetUnitList.cellHeight);
        int count = 0;
        for (int i = 0; i < WarPetUnitListTr.childCount; i++)
        {
            if (WarPetUnitListTr.GetChild(i).gameObject.activeSelf)
            {
                count++;
            }
        }
        // Only a shown cell below the fourth row gets scrolled to. index2 counts the active cells
        // from that row to the end.
        if (row > 3 && trans.gameObject.activeSelf)
        {
            Vector3 pos = trans.transform.localPosition;
            int index2 = count - row;

            // With 20 active cells, index2 is 20-6 = 14, so the target y is (6-2)*100 = 400. With
            // only 8 active cells, index2 is 2 and the target y is (8-5)*100+11 = 311.
            if (index2 > 3)
            {
                pos.y = (row - 2) * WarPetUnitList.cellHeight;
            }
            else
            {
                pos.y = (count - 5) * WarPetUnitList.cellHeight + 11;
            }
            // SpringPanel animates the scroll view toward pos with strength 10.
            SpringPanel.Begin(ScrollView.gameObject, pos, 10);
        }

        // The cell is clicked whether or not a scroll happened, so the selection follows the
        // chosen id.
        OnWarPetBtnClick(trans.gameObject);
    }

    // \brief 获取需要选择的Id
    // ID流程 如果需要important ID则优先选择  否则按优先顺序选择
    private long GetSelectId(int needId = -1)
    {
        int incompleteId = -1;
        int upLevelId = -1;
        int showId = -1;
        int defaultId = -1;
        long selectId = -1;
        int firstOpenId = -1;

        // selectId is the table ID of the pet that WarPetData.SelectId refers to, or -1 when that
        // lookup fails.
        Tab_WarPetBase basedata = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(WarPetData.SelectId));
        if (basedata != null)
            selectId = basedata.ID;
        // Finds the first cell whose parsed name passes CanWarPetUnitLevelUp. Names that don't
        // parse, such as "LockUnit", give 0.
        for (int i = 0; i < WarPetUnitListTr.childCount; i++)
        {
            var gridChild = WarPetUnitListTr.GetChild(i).gameObject;
            int id;
            int.TryParse(gridChild.name, out id);
            if (upLevelId < 0)
            {
                if (WarPetData.CanWarPetUnitLevelUp(id))
                {
                    upLevelId = id;
                    continue;
                }
            }
        }
        // As the code runs, the return order is: a positive needId, then the first level-up
        // candidate, then selectId, then -1 from firstOpenId.
        if (needId > 0)
        {
            return needId;
        }
        if (incompleteId > 0)
        {
            return incompleteId;
        }
        if (upLevelId > 0)
        {
            return upLevelId;
        }
        if (defaultId > 0)
        {
            return defaultId;
        }
        if (selectId > 0)
        {
            return selectId;
        }
        return firstOpenId;
    }

    /// <summary>
    /// 升级
    /// </summary>
    /// <param name="nID"></param>
    private void OnLevelUp(long nID)
    {
        // Level-up events for any pet other than the selected one are ignored.
        if (CurId != nID)
            return;
        // A negative level is the not-unlocked state used elsewhere in this class, so there is
        // nothing to refresh.
        int level = WarPetData.GetWarPetLevelByGuid(CurId);
        if (level < 0)
            return;
        Tab_WarPetBase tab_WarPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(CurId));
        if (tab_WarPetBase == null)
            return;

        // Level 1 with an nID other than 1 counts as the first level. That case skips the burst
        // effect, while the refreshes and the sound still run.
        bool bFirst = false;
        if (level == 1 && nID != 1)
        {
            bFirst = true;
        }

        // 升级后刷新
        Init(false);

        // 刷新红点
        UpdateRedPoint();

        // 刷新面板
        UpdateRightPanel();

        GameManager.gameManager.SoundManager.PlaySoundEffect(23015);

        if (!bFirst)
        {
            // The effect is created in group "SkillEffect", which OnDisable removes, with 2000 as
            // its last argument.
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_shenpu_03_shengjie", LevelUpEffectParent.gameObject, 0, "SkillEffect", 2000);
        }

        // Turning each non-null object off and then on again restarts it.
        for (int i = 0; i < AttrEffectArr.Length; i++)
        {
            if (AttrEffectArr[i] == null)
                continue;
            AttrEffectArr[i].gameObject.SetActive(false);
            AttrEffectArr[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// ShowDescPanelBtnClick
    /// </summary>
    public void OnShowChuanChengPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // The currently shown pet is refused with a tip; any other pet opens the ChuanCheng panel.
        if (ObjManager.Instance.MainPlayer.ShowWarPetId == CurId)
        {
            MessageTipManager.ShowTips(30008071);
        }
        else
            ShowChuanChengPanel();
    }

    /// <summary>
    /// CloseDescPanelBtnClick
    /// </summary>
    public void OnCloseDescPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);

        m_ChuanChengPanel.SetActive(false);
    }


    // \brief 按钮点击
    public void OnWarPetBtnClick(GameObject go)
    {
        // The click sound plays only once lastSelect has been set, so the very first
        // auto-selection after the component is created is silent.
        if (lastSelect != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }

        // LockUnit cells are the placeholders after the owned pets. Clicking one opens the pet
        // list popup instead of selecting a pet.
        if (go.name == "LockUnit")
        {
            OnOpenWarPetListPanel();
        }
        else
        {
            OnCenterSelect(go);

            SetSelectItemState();

            SetWarPetStar();
        }

        lastSelect = go;

        // The Btn2 objects are the active look of each tab, so whichever tab is open is redrawn
        // for the new CurId.
        if (m_SkillTabBtn2.activeSelf)
        {
            UpdateSkillPanel();
        }
        else if (m_TianFuTabBtn2.activeSelf)
        {
            UpdateTianFuPanel();
        }
    }

    private void OnOpenWarPetListPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // The list is rebuilt from the table on each open. An empty list shows a tip and the popup
        // stays closed.
        SetWarPetUnitList();

        if (m_UnlockList.Count == 0)
        {
            MessageTipManager.ShowTips(30008099);
        }
        else
            InitWarPetListPanel();
    }

    private void OnCloseWarPetListPanel()
    {
        m_WarPetListPanel.SetActive(false);
    }

    private void OnClickCloseWarPetPanel()
    {
        m_WarPetListPanel.SetActive(false);
    }

    private void ShowWarPetSkillBtnClick()
    {
        m_SkillShowPanel.SetActive(true);

        // The first open builds the panel through Init; later opens call ShowDefaultSkill instead.
        if (!warPetSkillShowPanel.AlreadyInit)
        {
            warPetSkillShowPanel.Init();
        }
        else
        {
            // 由于这个地方会出现一些刷新问题，所以从新刷新一下，也可能会出现卡顿
            warPetSkillShowPanel.ShowDefaultSkill();
        }
    }

    private void ShowWarPetSkillCloseBtnClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22002);
        m_SkillShowPanel.SetActive(false);
    }

    // \brief 获取战宠列表
    // 
    private void SetWarPetUnitList()
    {
        //已拥有
        m_UnlockList.Clear();
        // Every table row is tested with WarPetCanUnLock. The result keeps table order, and
        // sorting happens later in SetWarPetListOrder.
        var list = DataInstance<Tab_WarPetBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            var tabData = list[i];
            if (WarPetData.WarPetCanUnLock(tabData.ID))
                m_UnlockList.Add(tabData);
        }
    }

    private void InitWarPetListPanel()
    {    
        //构建已使用数据
        for (int i = 0; i < m_WarPetGridTr.childCount; i++)
        {
            m_WarPetGridTr.GetChild(i).gameObject.SetActive(false);
        }
        // Hiding and deselecting every cell and clearing m_SelectWarPetObj first means nothing
        // highlighted from a previous opening carries over. FillWarPetListInfo then reactivates 15
        // cells.
        ClearAllWarPetButtonSelect();

        m_SelectWarPetObj = null;

        // The pop animation plays on the popup before its cells are filled.
        UIAnimationUtil.AddPopUIAnimation(2, m_WarPetListPanel.gameObject);
        SetWarPetListOrder(m_UnlockList);
    }

    // 获取战宠列表顺序（类型>品质>等级）
    private void SetWarPetListOrder(List<Tab_WarPetBase> vList)
    {
        // Sorting works on a copy, so the caller's list keeps its order. The sorted result is kept
        // in m_CurUnlockList and drawn.
        List<Tab_WarPetBase> tempList = new List<Tab_WarPetBase>();
        tempList.AddRange(vList);
        if (tempList.Count > 0)
        {
            tempList.Sort(WarPetData.CompareUnlockUnit2);
        }

        m_CurUnlockList.Clear();
        m_CurUnlockList.AddRange(tempList);

        FillWarPetListInfo(tempList);
    }

    private void FillWarPetListInfo(List<Tab_WarPetBase> vList)
    {
        // Exactly 15 cells are laid out. Grid children are reused by position, and new ones are
        // instantiated from m_WarPetUnit when the grid has fewer.
        int index = 0;
        for (int i = 0; i < 15; i++)
        {
            GameObject go = null;
            if (index < m_WarPetGridTr.childCount)
            {
                go = m_WarPetGridTr.GetChild(index).gameObject;
            }
            if (go == null)
            {
                go = UnityEngine.Object.Instantiate(m_WarPetUnit, m_WarPetGridTr) as GameObject;
            }
            go.SetActive(true);
            // Filled cells are named by table ID so OnWarPetUnitBtnClick can parse it. For
            // example, 3 entries give cells 0 to 2 named by ID and cells 3 to 14 named "-1", with
            // all their children hidden.
            if (i < vList.Count)
            {
                UIEventListener.Get(go).onClick = OnWarPetUnitBtnClick;

                Tab_WarPetBase data = vList[i];
                go.name = data.ID.ToString();
                SetWarPetUnit(go.transform, data);
            }
            else
            {
                // An empty cell may keep an older click handler, but OnWarPetUnitBtnClick rejects
                // the name "-1".
                go.name = "-1";
                SetItemChildHide(go);
            }
            index++;
        }
        // Children after the first 15 are renamed "-1" so no stale ID can be picked from them.
        // InitWarPetListPanel has already hidden them.
        for (int i = index; i < m_WarPetGridTr.childCount; i++)
        {
            Transform child = m_WarPetGridTr.GetChild(i);
            child.name = "-1";
        }
        m_WarPetGrid.Reposition();
    }

    private void SetWarPetUnit(Transform trans, Tab_WarPetBase vData)
    {
        // Null data leaves the cell untouched.
        if (vData == null)
            return;
        trans.gameObject.SetActive(true);

        UILabel label = null;
        {
            var childTrans = trans.Find("QualityIcon");
            if (childTrans != null)
            {
                childTrans.gameObject.SetActive(true);
                UIManager.SetSprite(childTrans.gameObject.GetComponent<UISprite>(), Utils.GetItemQualityContent(vData.Quality));
            }
        }
        {
            var childTrans = trans.Find("Icon");
            if (childTrans != null)
            {
                childTrans.gameObject.SetActive(true);
                UIManager.SetSprite(childTrans.gameObject.GetComponent<UISprite>(), vData.ItemIcon);
            }
        }

        // 品质特效
        {
            var childTrans = trans.Find("QualityEffect/Common");
            if (childTrans != null)
            {
                childTrans.gameObject.SetActive(true);
                for (int i = 0; i < childTrans.childCount; i++)
                {
                    // Only the quality effect child at index Quality-4 is shown. Quality 5 shows
                    // child 1, and qualities below 4 or past the child count show none.
                    childTrans.GetChild(i).gameObject.SetActive((vData.Quality - 4) == i ? true : false);
                }
            }
        }
    }

    private void SetItemChildHide(GameObject go)
    {
        // Only the children are hidden, not the cell itself, so the empty slot still takes up grid
        // space.
        for (int i = 0; i < go.transform.childCount; i++)
        {
            go.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    // 获取战宠列表点击
    // 选择过滤后的品质类型，或排序后的列表升序位置 
    private void OnWarPetUnitBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int id = -1;
        // Names that don't parse, or that are negative like the "-1" placeholders, are ignored.
        if (int.TryParse(go.name, out id) == false)
        {
            return;
        }
        if (id < 0)
            return;
        CurSelectId = id;

        // All cells are cleared before the clicked one is marked, so at most one cell is marked.
        ClearAllWarPetButtonSelect();

        SetWarPetButtonSelect(go.transform, true);
    }

    private void ClearAllWarPetButtonSelect()
    {
        for (int i = 0; i < m_WarPetGridTr.childCount; i++)
        {
            Transform child = m_WarPetGridTr.GetChild(i);
            SetWarPetButtonSelect(child, false);
        }
    }

    private void SetWarPetButtonSelect(Transform trans, bool bSelect)
    {
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            // The selected cell's button is disabled while it is chosen, and its SelectIcon is
            // shown; deselecting reverses both.
            btn.isEnabled = !bSelect;
        }

        Transform select = trans.Find("SelectIcon");
        if (select != null)
        {
            select.gameObject.SetActive(bSelect);
        }
    }

    public void AlreadySelectDescPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);

        // Sends CurSelectId as TabId, which is still -1 if no popup cell has ever been clicked.
        // The popup closes right after sending.
        CG_ComposeWarPet compose = new CG_ComposeWarPet() { TabId = CurSelectId };
        NetworkSystem.Instance.SendMessage(compose);

        m_WarPetListPanel.SetActive(false);
    }

    public void OnCenterSelect(GameObject go)
    {
        int id = -1;
        if (int.TryParse(go.name, out id) == false)
        {
            return;
        }

        // SelectLeftId is stored in WarPetData so that Init(true) on a later enable selects this
        // cell again.
        WarPetData.SelectLeftId = id;
        CurId = id;

        // 更新右侧
        UpdateRightPanel();

        // 更新模型
        UpdateModel();

        m_CurSelectId = id;
        // The cache key is id*100+1, so guid 7 gives 701.
        int key = id * 100 + 1;
        UIManager.AddCacheUIInfo(key);
    }

    public void ShangZhenBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // The request is refused in the Team and THight combat states, and for pets on the
        // tactical list.
        if (ObjManager.Instance.MainPlayer.CombatState == ECombatState.Team || ObjManager.Instance.MainPlayer.CombatState == ECombatState.THight)
        {
            MessageTipManager.ShowTips(30008096);
            return;
        }

        List<long> bingBossList = WarPetData.GetWarPetTacticalStateData();
        if (bingBossList.Contains(CurId))
        {
            MessageTipManager.ShowTips(30008219);
            return;
        }

        // bShangZhen is raised before any reply comes back. Init(false) then redraws the list and
        // buttons at once, and the scroll is reset.
        bShangZhen = true;
        CG_WarPetGoToWarAndRest pet = new CG_WarPetGoToWarAndRest();
        pet.Guid = CurId;
        NetworkSystem.Instance.SendMessage(pet);

        // 刷新右侧
        Init(false);
        ScrollView.ResetPosition();
    }

    public void XiuXiBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (ObjManager.Instance.MainPlayer.CombatState == ECombatState.Team || ObjManager.Instance.MainPlayer.CombatState == ECombatState.THight)
        {
            MessageTipManager.ShowTips(30008096);
            return;
        }

        bShangZhen = false;
        // Sends the same message type as ShangZhenBtnClick, but with Guid -1 instead of CurId.
        // Only the combat state check applies here.
        CG_WarPetGoToWarAndRest pet = new CG_WarPetGoToWarAndRest();
        pet.Guid = -1;
        NetworkSystem.Instance.SendMessage(pet);

        // 刷新右侧
        Init(false);
    }

    private void UpdateBtn()
    {
        int lv = WarPetData.GetWarPetLevelByGuid(CurId);

        Tab_WarPetBase petData = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(ObjManager.Instance.MainPlayer.ShowWarPetId));
        long guid = ObjManager.Instance.MainPlayer.ShowWarPetId;

        // Exactly one of the two buttons is active. With shown guid 501 and bShangZhen true,
        // selecting 501 shows XiuXi and any other pet shows ShangZhen; with bShangZhen false, the
        // choice flips. When the shown pet has no table row, the buttons behave as in the true
        // case.
        if (petData != null)
        {
            if (bShangZhen)
            {
                m_ShangZhenBtn.gameObject.SetActive(guid != CurId);
                m_XiuXiBtn.gameObject.SetActive(guid == CurId);
            }
            else
            {
                m_ShangZhenBtn.gameObject.SetActive(guid == CurId);
                m_XiuXiBtn.gameObject.SetActive(guid != CurId);
            }
        }
        else
        {
            m_ShangZhenBtn.gameObject.SetActive(guid != CurId);
            m_XiuXiBtn.gameObject.SetActive(guid == CurId);
        }
    }

    public void DeleteSkillSkillUseYBBtn()
    {
        // This icon's active state is sent as IsBindYuanBao and decides whether
        // DeleteSkillOkBtnClick checks money.
        m_DeleteSkillUseIcon.SetActive(!m_DeleteSkillUseIcon.activeSelf);
    }

    public void CloseDeleteSkillPanel()
    {
        // The icon is made active again on every close, so each new dialog starts with it on.
        m_DeleteSkillUseIcon.SetActive(true);
        m_DeleteSkillMessageBox.SetActive(false);
    }

    public void DeleteSkillOkBtnClick()
    {
        List<SMDWarPetSkillData> skillData = WarPetData.GetWarPetSkillData(CurId);

        // Each forgotten skill needs one free backpack slot, so 3 skills need 3 slots.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < skillData.Count)
        {
            MessageTipManager.ShowTips(1628);
            return;
        }

        // 判断玩家金钱是否足够
        if (m_DeleteSkillUseIcon.activeSelf)
        {
            // This check fails only when both balances are short. Three skills cost 600, so
            // holding 600 in either YuanBao or BindYuanBao passes. With the icon off, no balance
            // is checked here.
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < skillData.Count * 200 &&
                GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao() < skillData.Count * 200)
            {
                MessageTipManager.ShowTips(9109);
                return;
            }
        }


        CG_WarPetSkillForget pet = new CG_WarPetSkillForget();
        pet.Guid = CurId;
        pet.IsBindYuanBao = m_DeleteSkillUseIcon.activeSelf;
        // Requests forgetting every skill of CurId, and the dialog closes without waiting for a
        // reply.
        pet.IsForgetAllSkill = true;
        NetworkSystem.Instance.SendMessage(pet);

        CloseDeleteSkillPanel();
    }

    public void DeleteSkillBtnClick()
    {
        // The shown pet is refused, and so is a pet with no skills.
        if (ObjManager.Instance.MainPlayer.ShowWarPetId == CurId)
        {
            MessageTipManager.ShowTips(30008110);
            return;
        }

        List<SMDWarPetSkillData> skillData = WarPetData.GetWarPetSkillData(CurId);
        if (skillData.Count == 0)
        {
            MessageTipManager.ShowTips(30008239);
            return;
        }

        // The dialog text gets the skill count and count*200, the same figure that
        // DeleteSkillOkBtnClick checks.
        UIManager.SetLabel(m_DeleteLabel1, StrDictionary.GetClientDictionaryString(30008240, skillData.Count));
        UIManager.SetLabel(m_DeleteLabel2, StrDictionary.GetClientDictionaryString(30008241, skillData.Count * 200));

        m_DeleteSkillMessageBox.SetActive(true);
    }

    /// <summary>
    /// 隐藏已满级的战宠
    /// </summary>
    public void OnHideBtnClick()
    {
        // The new value is saved before Init(false) runs, so ResetUnit hides or shows max-level
        // cells under it.
        Disappear = !Disappear;
        PlayerPreferenceData.StarSoulHideMaxLevel = Disappear;
        Init(false);
        WarPetUnitList.Reposition();
        ScrollView.ResetPosition();

        // After the relayout, ChoseBtn picks and clicks a cell again, because the previous one may
        // now be hidden.
        ChoseBtn();

        DisappearSp.SetActive(Disappear);
    }

    // 战宠列表排序：出战战宠在前，其次是阵法中的战宠，最后是其余战宠
    private List<SMDWarPetData> SortingWarPetItem()
    {
        // Given pets A (tactical, level 10), B (shown), C (level 5), D (tactical, level 20) and E
        // (level 8), the result is B, D, A, E, C: the shown pet first, then tactical pets in
        // CompareUnlockUnit order, then the rest in the same order.
        UnlockWarPetList = new List<SMDWarPetData>();
        SMDWarPetData showData = null;
        List<SMDWarPetData> tacticalList = new List<SMDWarPetData>();
        for (int i = 0; i < WarPetData.WarPetList.Count; i++)
        {
            SMDWarPetData data = WarPetData.WarPetList[i];
            if (data.Guid == ObjManager.Instance.MainPlayer.ShowWarPetId)
                showData = data;
            else if (WarPetData.InInTactical(data.Guid))
                tacticalList.Add(data);
            else
                UnlockWarPetList.Add(data);
        }

        tacticalList.Sort(CompareUnlockUnit);
        UnlockWarPetList.Sort(CompareUnlockUnit);

        int offset = 0;
        if (showData != null)
        {
            UnlockWarPetList.Insert(0, showData);
            offset = 1;
        }
        for (int i = 0; i < tacticalList.Count; i++)
        {
            UnlockWarPetList.Insert(i + offset, tacticalList[i]);
        }
        return UnlockWarPetList;
    }

    // 排序：等级 > 品质 > ID
    public int CompareUnlockUnit(SMDWarPetData x, SMDWarPetData y)
    {
        // Each key sorts in descending order because y's value comes first in the subtraction.
        Tab_WarPetBase xData = DataInstance<Tab_WarPetBase>.Instance.GetDataById(x.TabId);
        Tab_WarPetBase yData = DataInstance<Tab_WarPetBase>.Instance.GetDataById(y.TabId);
        int xLevel = WarPetData.GetWarPetLevelByGuid(x.Guid);
        int yLevel = WarPetData.GetWarPetLevelByGuid(y.Guid);

        // Levels 5 for x and 8 for y give 3, which puts the level-8 pet first. A locked pet, with
        // a negative level, sorts after any unlocked one.
        if (xLevel != yLevel)
            return yLevel - xLevel;
        // Ties fall to quality and then to table ID, higher first. Both table rows are used
        // without a null check, so each TabId must exist in the table.
        if (xData.Quality != yData.Quality)
            return yData.Quality - xData.Quality;
        return yData.ID - xData.ID;
    }

    // 刷新左侧战宠列表
    private void Init(bool isInit = false)
    {
        // bShangZhen is only raised here when a pet is shown; lowering it is left to
        // XiuXiBtnClick.
        if (ObjManager.Instance.MainPlayer.ShowWarPetId > 0) bShangZhen = true;
        // Reset because ResetUnit increments HaveCount for each unlocked pet it draws.
        HaveCount = 0;

        List<SMDWarPetData> petList = SortingWarPetItem();
        int index = 0;
        int unlockCount = 0;
        bool bFirstLock = true;
        // Always keeps 50 cells. Existing children are reused and reactivated by position, and
        // extra ones are instantiated from WarPetUnitPrefab.
        for (int i = 0; i < 50; i++)
        {
            GameObject go = null;
            if (index < WarPetUnitListTr.childCount)
            {
                go = WarPetUnitListTr.GetChild(index).gameObject;
                go.SetActive(true);
            }
            else
            {
                go = UnityEngine.Object.Instantiate(WarPetUnitPrefab, WarPetUnitListTr) as GameObject;
            }

            // Click handlers are rewired only on the full init. Each cell is passed along so that
            // OnWarPetBtnClick receives it.
            if (isInit)
            {
                UIButton btn = go.GetComponent<UIButton>();
                btn.onClick.Clear();
                btn.onClick.Add(new EventDelegate(OnWarPetBtnClick, go));
            }

            // Owned pets fill the first cells and are named by guid. For example, 12 pets give 12
            // guid cells and 38 LockUnit cells.
            if (i < petList.Count)
            {
                go.name = petList[i].Guid.ToString();
                // unlockCount counts only the cells that ResetUnit leaves visible.
                if (ResetUnit(go.transform, petList[i].TabId, petList[i].Guid))
                {
                    unlockCount++;
                }
            }
            else
            {
                go.name = "LockUnit";
                ResetLockUnit(go.transform);
                // ResetLockUnit already sets each lock cell's red point. The later cells have
                // theirs turned off here, so at most the first LockUnit shows one.
                if (bFirstLock)
                {
                    SetLockUnitRedPoint(go.transform);
                    bFirstLock = false;
                }
                else
                {
                    go.transform.Find("RedPoint").gameObject.SetActive(false);
                }
            }
            index++;
        }

        // The owned count is shown against the fixed 50.
        UIManager.SetLabel(m_HaveCount, StrDictionary.GetClientDictionaryString(30008001, HaveCount, 50));
        // A chosen quality filter is applied again after the rebuild, because the rebuild
        // reactivated the cells.
        if (CurrentIndex != 0)
            SetHideAllState(CurrentIndex);
        SetSelectItemState();
        SetWarPetStar();

        if (isInit)
        {
            // The full init clicks the cell whose name equals SelectLeftId, or the first child
            // when no id was stored. When no cell matches, nothing is selected.
            if (WarPetData.SelectLeftId != 0)
            {
                for (int i = 0; i < WarPetUnitListTr.childCount; i++)
                {
                    Transform child = WarPetUnitListTr.GetChild(i);
                    if (child.name == WarPetData.SelectLeftId.ToString())
                    {
                        OnWarPetBtnClick(child.gameObject);
                    }
                }
            }
            else
            {
                OnWarPetBtnClick(WarPetUnitListTr.GetChild(0).gameObject);
            }
            // The visible count is recorded and the scroll reset on every full init.
            m_UnlockCount = unlockCount;
            ScrollView.ResetPosition();
        }
        else if (m_UnlockCount != unlockCount)
        {
            // Otherwise the scroll is reset only when the number of visible cells changed, so
            // routine refreshes keep the current scroll position.
            m_UnlockCount = unlockCount;
            ScrollView.ResetPosition();
        }

        // Buttons are redrawn last, once bShangZhen and the cells are up to date.
        UpdateBtn();
        WarPetUnitList.Reposition();
    }

    private void SetWarPetStar()
    {
        // Nothing is drawn before the first selection.
        if (CurId < 0)
            return;

        // The label text depends only on whether the selected pet has any stars.
        int strId = WarPetData.GetWarPetStarCountByGuid(CurId) > 0 ? 30008018 : 30008017;
        UIManager.SetLabel(m_JieLabel, StrDictionary.GetClientDictionaryString(strId));
    }

    // 刷新列表选中状态
    private void SetSelectItemState()
    {
        for (int i = 0; i < WarPetUnitListTr.childCount; i++)
        {
            Transform child = WarPetUnitListTr.GetChild(i);
            int id = -1;
            // LockUnit cells fail to parse and are left unstyled.
            if (int.TryParse(child.name, out id) == false)
                continue;

            // The selected cell gets dark label colors and the select background; all other parsed
            // cells get light colors and the default background.
            if (id == CurId)
            {
                Transform level = child.transform.Find("Level");
                if (level != null)
                {
                    // A pet whose level is 0 or below has its level label replaced with a string
                    // instead of recolored.
                    if (WarPetData.GetWarPetLevelByGuid(id) > 0)
                    {
                        UIManager.SetLabelColor(level.GetComponent<UILabel>(), "[2d303cff]");
                        UIManager.SetLabelColor(child.transform.Find("Star").GetComponent<UILabel>(), "[2d303cff]");
                    }
                    else
                    {
                        UIManager.SetLabel(level.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2001059));
                    }
                }
                Transform maxLevel = child.transform.Find("MaxLevel");
                if (maxLevel != null)
                {
                    UIManager.SetLabelColor(maxLevel.GetComponent<UILabel>(), "[2d303cff]");
                }
                UIManager.SetSprite(child.transform.Find("Bg").GetComponent<UISprite>(), "public_left_tab_select");
            }
            else
            {
                Transform level = child.transform.Find("Level");
                if (level != null)
                {
                    if (WarPetData.GetWarPetLevelByGuid(id) > 0)
                    {
                        UIManager.SetLabelColor(level.GetComponent<UILabel>(), "[FBFFFFFF]");
                        UIManager.SetLabelColor(child.transform.Find("Star").GetComponent<UILabel>(), "[FBFFFFFF]");
                    }
                    else
                    {
                        UIManager.SetLabel(level.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2001051));
                    }
                }
                UIManager.SetSprite(child.transform.Find("Bg").GetComponent<UISprite>(), "ach_bg_2");
            }
            // The button of each parsed cell is enabled again.
            child.GetComponent<UIButton>().isEnabled = true;
        }
    }

    // 设置未拥有的格子
    private void ResetLockUnit(Transform trans)
    {
        // Turns a cell into the placeholder: the name icon, level, star, select marker, ShangZhen
        // mark and border are hidden, while the add sprite, the add tip and a fixed label are
        // shown.
        Transform child = trans.Find("Name");
        if (child != null)
        {
            child.gameObject.SetActive(false);
        }
        child = trans.Find("AddSprite");
        if (child != null)
        {
            child.gameObject.SetActive(true);
        }
        child = trans.Find("NameLabel");
        if (child != null)
        {
            child.gameObject.SetActive(true);
            UIManager.SetLabel(child.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(30008013));
            UIManager.SetLabelColor(child.GetComponent<UILabel>(), "[FBFFFFFF]");
        }
        child = trans.Find("Level");
        if (child != null)
        {
            child.gameObject.SetActive(false);
        }
        child = trans.Find("Star");
        if (child != null)
        {
            child.gameObject.SetActive(false);
        }
        child = trans.Find("Select");
        if (child != null)
        {
            child.gameObject.SetActive(false);
        }
        child = trans.Find("ShangZhen");
        if (child != null)
        {
            child.gameObject.SetActive(false);
        }
        child = trans.Find("Boader");
        if (child != null)
        {
            child.gameObject.SetActive(false);
        }
        child = trans.Find("AddTips");
        if (child != null)
        {
            child.gameObject.SetActive(true);
        }
        // This sets the red point from CanUnLockWarPet. Init then keeps it only on the first lock
        // cell.
        SetLockUnitRedPoint(trans);
    }

    private bool IsSelect(long id)
    {
        return ObjManager.Instance.MainPlayer.ShowWarPetId == id;
    }

    // 设置已拥有的格子，返回是否显示
    private bool ResetUnit(Transform trans, int dataId, long guid)
    {
        // basedata is used without a check, so dataId must exist in the table.
        Tab_WarPetBase basedata = DataInstance<Tab_WarPetBase>.Instance.GetDataById(dataId);
        int level = WarPetData.GetWarPetLevelByGuid(guid);
        // A level below 0 marks a pet that is not unlocked. Only unlocked pets add to HaveCount
        // and show a star.
        bool bLock = level < 0;
        bool bMaxLevel = level >= basedata.MaxLevel;
        bool bShow = IsSelect(guid);

        Transform child = trans.Find("Name");
        if (child != null)
        {
            child.gameObject.SetActive(true);
            UIManager.SetSprite(child.GetComponent<UISprite>(), basedata.ItemIcon);
        }
        child = trans.Find("AddSprite");
        if (child != null)
        {
            child.gameObject.SetActive(false);
        }
        child = trans.Find("NameLabel");
        if (child != null)
        {
            child.gameObject.SetActive(true);
            UIManager.SetLabel(child.GetComponent<UILabel>(), basedata.Name);
            UIManager.SetLabelColorByQuality(child.GetComponent<UILabel>(), basedata.Quality);
        }
        child = trans.Find("Level");
        if (child != null)
        {
            child.gameObject.SetActive(true);
            if (bLock)
            {
                UIManager.SetLabel(child.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2001051));
                trans.Find("Star").gameObject.SetActive(false);
                // The locked and unlocked states use different level label positions.
                child.localPosition = new Vector3(10f, -20f, 0f);
            }
            else
            {
                HaveCount++;
                trans.Find("Star").gameObject.SetActive(true);
                child.localPosition = new Vector3(26f, -22f, 0f);
                UIManager.SetLabel(child.GetComponent<UILabel>(), level.ToString());
            }
        }
        child = trans.Find("UnLock");
        if (child != null)
        {
            child.gameObject.SetActive(bLock);
        }
        child = trans.Find("Select");
        if (child != null)
        {
            Tab_WarPetBase selectData = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(WarPetData.SelectId));
            // The select marker appears only on the shown pet. It also requires that
            // WarPetData.SelectId resolves to a table row, that a pet is shown and that bShangZhen
            // is true.
            if (selectData != null && ObjManager.Instance.MainPlayer.ShowWarPetId > 0 && bShangZhen)
            {
                child.gameObject.SetActive(bShow);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
        child = trans.Find("ShangZhen");
        if (child != null)
        {
            // The ShangZhen mark follows tactical membership, not the shown pet.
            child.gameObject.SetActive(WarPetData.InInTactical(guid));
        }
        child = trans.Find("Boader");
        if (child != null)
        {
            child.gameObject.SetActive(true);
            UIManager.SetSprite(child.GetComponent<UISprite>(), Utils.GetItemQualityContent(basedata.Quality));
        }
        child = trans.Find("AddTips");
        if (child != null)
        {
            child.gameObject.SetActive(false);
        }
        SetUnitRedPoint(trans, guid);

        // A cell is hidden only when its pet is at max level and Disappear is on. With MaxLevel
        // 60, a level-60 pet hides under the flag while a level-59 pet stays visible.
        bool bVisible = !bMaxLevel || !Disappear;
        trans.gameObject.SetActive(bVisible);
        return bVisible;
    }

    private void SetUnitRedPoint(Transform trans, long guid)
    {
        Transform redPoint = trans.Find("RedPoint");
        if (redPoint == null)
            return;

        bool bLearnSkill = false;
        // A cell shows a red point when any of its pet's skills can level up, or when it is the
        // shown pet and has a skill to learn.
        if (ObjManager.Instance.MainPlayer.ShowWarPetId == guid)
        {
            bLearnSkill = WarPetData.CanShowRedPointOfShowWarPetLearnSkill();
        }
        redPoint.gameObject.SetActive(WarPetData.WarPetSkillCanLevelUp(guid) || bLearnSkill);
    }

    private void SetLockUnitRedPoint(Transform trans)
    {
        Transform redPoint = trans.Find("RedPoint");
        if (redPoint != null)
        {
            // The placeholder's red point follows CanUnLockWarPet.
            redPoint.gameObject.SetActive(WarPetData.CanUnLockWarPet());
        }
    }

    // 刷新模型
    private void UpdateModel()
    {
        Tab_WarPetBase basedata = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(CurId));
        if (basedata == null)
            return;

        // The fake object is rebuilt only when it is missing or its Id differs from the pet's
        // FakeObjId. Selecting a pet with the same model keeps the current object and its
        // animation.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != basedata.FakeObjId)
        {
            FakeObj.initFakeObject(basedata.FakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer,
                -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
            FakeObj.PlayLeisureAnim(true);
        }
        // The name label is updated even when the model is kept.
        UIManager.SetLabel(Name, basedata.Name);
    }

    // 刷新战力
    private void UpdateCombatValue()
    {
        Tab_WarPetBase basedata = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(CurId));
        if (basedata == null)
            return;

        // A level of 0 or below is read as level 1 for the stats lookup.
        int level = WarPetData.GetWarPetLevelByGuid(CurId);
        if (level <= 0)
            level = 1;

        // The level row key is tabId*1000+level, so table ID 12 at level 7 reads row 12007. A
        // missing row leaves the previous combat value on screen.
        Tab_WarPetLevelUp levelData = DataInstance<Tab_WarPetLevelUp>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(CurId) * 1000 + level);
        if (levelData == null)
            return;

        // Star multipliers come from row 1. The entry whose StarList value equals the star count
        // is divided by 10000, so 2500 gives 0.25; with no match the multiplier stays 0.
        Tab_WarPetRandomStar starData = DataInstance<Tab_WarPetRandomStar>.Instance.GetDataById(1);
        int starCount = WarPetData.GetWarPetStarCountByGuid(CurId);
        float multiplier = 0f;
        if (starCount > 0)
        {
            for (int i = 0; i < starData.StarList.Count; i++)
            {
                if (starData.StarList[i] == starCount)
                {
                    multiplier = starData.AttributeMultiplierList[i] / 10000f;
                }
            }
        }

        float combat = 0f;
        for (int i = 0; i < levelData.AttrValList.Count; i++)
        {
            // Entries whose value is -1 are skipped, as are attributes without a power row.
            if (levelData.AttrValList[i] == -1)
                continue;

            Tab_AttrPowerBase powerData = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(levelData.AttrIdList[i]);
            if (powerData == null)
                continue;

            // Each value is multiplied by its Ratio and then gets the star bonus: 100 with Ratio 2
            // and multiplier 0.25 gives 200+50 = 250.
            float value = levelData.AttrValList[i] * powerData.Ratio;
            if (starCount > 0)
            {
                value += value * multiplier;
            }
            combat += value;
        }

        SMDWarPetData unit = WarPetData.GetWarPetUnitByGuid(CurId);
        if (unit != null)
        {
            // Equipment combat is added on top, without the star multiplier.
            for (int i = 0; i < unit.EquipedList.Count; i++)
            {
                combat += WarPetData.GetEquipCombat(unit.EquipedList[i]);
            }
        }
        // The float sum is truncated to long for display.
        CombatList.SetCombat((long)combat, false, true, 0);
    }

    private void UpdateRightPanel()
    {
        // Stops when CurId doesn't resolve to a table row, so the previous values stay on screen.
        Tab_WarPetBase basedata = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(CurId));
        if (basedata == null)
            return;

        UpdateCombatValue();
        UpdateBtn();
    }

    /// <summary>
    /// 筛选列表1
    /// </summary>
    public void OnSelectListClick0()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);

        // Toggles the filter popup open or closed.
        m_popListPanel.gameObject.SetActive(!m_popListPanel.gameObject.activeSelf);

        // The sign is rotated 180 degrees while the popup is open and back to 0 when it is closed.
        m_popListSign.transform.localRotation = m_popListPanel.gameObject.activeSelf ? Quaternion.Euler(0, 0, 180) : Quaternion.Euler(0, 0, 0);
        GetAttrList().m_lstUIButton[1].GetComponent<UISprite>().color = Color.white;
    }
    private int CurrentIndex;
    /// <summary>
    /// 筛选列表2
    /// </summary>
    public void OnSelectListClick1()
    {
        // Each filter entry passes its index: buttons 4, 5, 6, 14, 15 and 16 pass 0, 6, 5, 4, 3
        // and 2 in turn.
        OnSelectListClick(0);
    }


    /// <summary>
    /// 筛选列表3
    /// </summary>
    public void OnSelectListClick2()
    {
        OnSelectListClick(6);
    }


    /// <summary>
    /// 筛选列表4
    /// </summary>
    public void OnSelectListClick3()
    {
        OnSelectListClick(5);
    }


    /// <summary>
    /// 筛选列表5
    /// </summary>
    public void OnSelectListClick4()
    {
        OnSelectListClick(4);
    }

    /// <summary>
    /// 筛选列表6
    /// </summary>
    public void OnSelectListClick5()
    {
        OnSelectListClick(3);
    }

    /// <summary>
    /// 筛选列表7
    /// </summary>
    public void OnSelectListClick6()
    {
        OnSelectListClick(2);
    }

    private void OnSelectListClick(int index)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);

        // The index is stored before filtering so that Init can read it on later rebuilds.
        CurrentIndex = index;

        SelectFunction(index);

        // Picking an entry always closes the popup and resets the sign.
        m_popListPanel.gameObject.SetActive(false);

        m_popListSign.transform.localRotation = Quaternion.Euler(0, 0, 0);
    }

    // 筛选战宠
    private enum SelectWarPetType
    {
        /// <summary>
        /// The declaration order gives the values that SelectFunction switches on: ALL is 0, up to
        /// GOLDEN at 6.
        /// </summary>
        ALL,
        WHITE,
        BLUE,
        PURPLE,
        ORANGE,
        RED,
        GOLDEN
    }

    private void SelectFunction(int index)
    {
        // An index outside 0..6 matches no case and leaves strID at -1.
        SelectWarPetType eType = (SelectWarPetType)index;

        int strID = -1;
        switch (eType)
        {
            case SelectWarPetType.ALL:
                strID = 2001040;
                break;
            case SelectWarPetType.GOLDEN:
                strID = 2001041;
                break;
            case SelectWarPetType.RED:
                strID = 2001042;
                break;
            case SelectWarPetType.ORANGE:
                strID = 2001043;
                break;
            case SelectWarPetType.PURPLE:
                strID = 2001044;
                break;
            case SelectWarPetType.BLUE:
                strID = 2001045;
                break;
            case SelectWarPetType.WHITE:
                strID = 2001046;
                break;
        }
        UIManager.SetLabel(m_popListLabel, StrDictionary.GetClientDictionaryString(strID));

        // The same index is compared with pet quality in SetHideAllState, so index 6 (GOLDEN)
        // shows only pets whose Quality is 6.
        SetHideAllState(index);
        WarPetUnitList.Reposition();

        // ChoseBtn then picks, scrolls to and clicks a cell.
        ChoseBtn();
    }

    private void SetHideAllState(int quality)
    {
        // An index of 0 shows every cell, including the LockUnit placeholders.
        if (quality == 0)
        {
            for (int i = 0; i < WarPetUnitListTr.childCount; i++)
            {
                WarPetUnitListTr.GetChild(i).gameObject.SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < WarPetUnitListTr.childCount; i++)
            {
                Transform child = WarPetUnitListTr.GetChild(i);
                int id = -1;
                // Names that don't parse, as on LockUnit cells, are skipped, so those cells keep
                // their current state under a quality filter.
                if (int.TryParse(child.name, out id) == false)
                    continue;

                // Cell names are guids, so each one is mapped from guid to table ID to row before
                // its Quality is compared.
                Tab_WarPetBase data = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(id));
                if (quality == data.Quality)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
        }
    }

    private void UpdateRedPoint()
    {
        // Red points are recalculated in place without rebuilding the list. LockUnit cells are
        // skipped.
        for (int i = 0; i < WarPetUnitListTr.childCount; i++)
        {
            Transform child = WarPetUnitListTr.GetChild(i);
            int id = -1;
            if (int.TryParse(child.name, out id) == false)
                continue;
            SetUnitRedPoint(child, id);
        }
    }

    // 现实传承界面
    private void ShowChuanChengPanel()
    {
        // Nothing opens when CurId doesn't resolve to a table row.
        Tab_WarPetBase basedata = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(CurId));
        if (basedata == null)
            return;

        m_ChuanChengPanel.SetActive(true);
        chuanChengPanel.Init(CurId);

    }


    // 技能界面
    public void SkillTabBtn1OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // Btn1 and Btn2 are the two looks of each tab button. Swapping the pair lets
        // OnWarPetBtnClick tell from m_SkillTabBtn2 which tab is open.
        m_SkillTabBtn1.SetActive(false);
        m_SkillTabBtn2.SetActive(true);
        m_TianFuTabBtn1.SetActive(true);
        m_TianFuTabBtn2.SetActive(false);
        m_SkillPanel.SetActive(true);
        m_TianFuPanel.SetActive(false);

        UpdateSkillPanel();
    }

    public void SelectTianFuBtn()
    {
        // This handler serves Event_ShowTianFuTab and behaves exactly like a TianFu tab click,
        // sound included.
        TianFuTabBtnOnClick();
    }

    public void TianFuTabBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        m_SkillTabBtn1.SetActive(true);
        m_SkillTabBtn2.SetActive(false);

        m_TianFuTabBtn1.SetActive(false);
        m_TianFuTabBtn2.SetActive(true);

        // Panel visibility is switched inside UpdateTianFuPanel, not here.
        UpdateTianFuPanel();
    }

    private void UpdateSkillPanel_Sound()
    {
        // Plays a sound and then runs the normal skill refresh.
        GameManager.Instance.SoundManager.PlaySoundEffect(21004);

        UpdateSkillPanel();
    }

    // 右侧主界面刷新技能
    private void UpdateSkillPanel()
    {
        // All nine slots are reset first, so a slot whose skill is gone doesn't keep its old
        // state.
        for (int i = 0; i < warPetSkillItems.Length; i++)
        {
            warPetSkillItems[i].isUnLock = false;
            warPetSkillItems[i].redPoint.SetActive(false);
        }

        List<SMDWarPetSkillData> skillData = WarPetData.GetWarPetSkillData(CurId);

        for (int i = 0; i < skillData.Count; i++)
        {
            // Each skill goes into the slot given by its Component value.
            warPetSkillItems[skillData[i].Component].SetUnLock(skillData[i], CurId);
        }

        List<Tab_WarPetSkillLimit> skillLimitData = DataInstance<Tab_WarPetSkillLimit>.Instance.ListData;
        int level = WarPetData.GetWarPetLevelByGuid(this.CurId);
        // An empty slot i compares the pet level with row i of the skill limit table, so the table
        // must list nine rows in slot order. Level 30 against LimitLevel 40 locks the slot;
        // against 20 it makes the slot learnable.
        for (int i = 0; i < 9; i++)
        {
            if (!warPetSkillItems[i].isUnLock)
            {
                // 等级解锁的
                if (level >= skillLimitData[i].LimitLevel)
                {
                    warPetSkillItems[i].SetCanUnLock();

                    if (ObjManager.Instance.MainPlayer.ShowWarPetId == CurId)
                    {
                        // Only the shown pet gets learn red points: slot 0 uses the active-skill
                        // check and the other slots the passive one.
                        if (i == 0)
                        {
                            warPetSkillItems[i].SetRedPointOfLearSkillToShowWarPetId(this.WarPetData.CanShowLearnActiveSkiiRedPoint());
                        }
                        else
                        {
                            warPetSkillItems[i].SetRedPointOfLearSkillToShowWarPetId(this.WarPetData.CanShowLearnPassiveSkiiRedPoint());
                        }
                    }
                }
                else
                {
                    warPetSkillItems[i].SetLock(skillLimitData[i]);
                }
            }
        }

        // The tab red point shows only while the selected pet is the shown pet.
        m_SkillTabRedPoint.SetActive(this.WarPetData.CanShowRedPointOfShowWarPetLearnSkill() && this.CurId == ObjManager.Instance.MainPlayer.ShowWarPetId);
    }

    public void OnAddSkillIconClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int index = -1;
        // The add icon's name, parsed as an integer, is passed with CurId to the learn panel.
        if (int.TryParse(go.name, out index))
        {
            warPetSkillLearnPanel.InitSkillItems(CurId, index);
            UIAnimationUtil.AddPopUIAnimation(1, m_SkillLearnPanel);
            // Remembered so that ShowEffect_SkillLevelUp knows where to play its effect.
            m_LastSelectAddSkillObj = go;
        }
    }

    private void ShowEffect_SkillLevelUp()
    {
        if (m_LastSelectAddSkillObj != null)
        {
            // The effect is attached to the add icon's parent and the reference is cleared, so one
            // click produces at most one effect.
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZC_JNXX_01_TIP", m_LastSelectAddSkillObj.transform.parent.gameObject, 0, "tfxx_01", 1000);
            m_LastSelectAddSkillObj = null;
        }
    }

    public void OnUnLockSkillIconClick(GameObject go)
    {
        // 播放升级音效，升级音效和学习技能音效是同一个
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        int index = -1;
        // The icon's name, parsed as an integer, is the slot index given to the level-up panel.
        if (int.TryParse(go.name, out index))
        {
            UIAnimationUtil.AddPopUIAnimation(1, m_SkillLevelUpPanel);
            warPetSkillLevelUpPanel.Init(CurId, index);
        }
    }

    public void OnCloseSkillIconClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22002);

        m_SkillLearnPanel.gameObject.SetActive(false);
        // Hiding the panel also hides its skill items.
        warPetSkillLearnPanel.HideAllSkillItems();
    }

    public void OnCloseSkillLevelUpIconClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22002);

        m_SkillLevelUpPanel.gameObject.SetActive(false);
    }

    private void UpdateTianFuPanel()
    {
        // The content is refreshed before the TianFu panel is shown and the skill panel hidden.
        UpdateTianFuSkill();

        m_SkillPanel.SetActive(false);
        m_TianFuPanel.SetActive(true);
    }

    // 右侧主界面刷新天赋
    private void UpdateTianFuSkill()
    {
        // 刷新隐藏按钮
        for (int i = 0; i < m_RandomTianFuGridTr.childCount; i++)
        {
            // Every existing random slot's icon is blanked first, which also covers slots past the
            // eight filled below.
            m_RandomTianFuGridTr.GetChild(i).transform.GetChild(0).GetComponent<UISprite>().spriteName = "";
        }

        Tab_WarPetBase petData = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(CurId));
        // petData, the passive row and the talent row are used without checks, so the pet's row
        // must name existing PassiveSkilId and FixedTalent rows.
        Tab_PassiveSkillBase passSkillBaseData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(petData.PassiveSkilId);
        // Slot names carry the IDs that the click handlers parse.
        m_GuYouTianFu01.name = passSkillBaseData.ID.ToString();
        UIManager.SetSkillIcon(m_GuYouTianFu01.transform.GetChild(0).gameObject.GetComponent<UISprite>(), passSkillBaseData.Icon);
        UIEventListener.Get(m_GuYouTianFu01).onClick = PassiveSkillClick;

        Tab_WarPetTalent warpetTalent = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(petData.FixedTalent);
        m_GuYouTianFu02.name = warpetTalent.ID.ToString();
        UIManager.SetSkillIcon(m_GuYouTianFu02.transform.GetChild(0).gameObject.GetComponent<UISprite>(), warpetTalent.Icon);
        UIEventListener.Get(m_GuYouTianFu02).onClick = TalentSkillClick;

        List<SMDWarPetTalentData> datas = WarPetData.GetTianFuList(CurId);
        List<SMDWarPetTalentData> noFixedData = new List<SMDWarPetTalentData>();
        for (int i = 0; i < datas.Count; i++)
        {
            // Only non-fixed talents go into the random slots.
            if (!datas[i].IsFixed)
                noFixedData.Add(datas[i]);
        }


        GameObject go = null;
        int index = 0;

        // Eight slots are drawn. Each is cleared and loses its click handler, then is filled if a
        // talent exists: 3 talents fill slots 0 to 2, and slots 3 to 7 stay blank and unclickable.
        for (int i = 0; i < 8; i++)
        {
            go = null;
            if (index < m_RandomTianFuGridTr.childCount)
            {
                go = m_RandomTianFuGrid.GetChild(index).gameObject;
            }
            else
            {
                go = GameObject.Instantiate(m_RandomTianFuPrefab, m_RandomTianFuGridTr) as GameObject;
            }
            if (go != null)
            {
                go.SetActive(true);
                go.transform.GetChild(0).GetComponent<UISprite>().spriteName = "";
                UIEventListener.Get(go).onClick = null;
                if (i < noFixedData.Count)
                {
                    go.name = noFixedData[i].TalentTabId.ToString();
                    SetTianFuItem(go, noFixedData[i].TalentTabId);
                }
            }
            index++;
        }
        m_RandomTianFuGrid.Reposition();
    }

    private void SetTianFuItem(GameObject go, int warPetTalentId)
    {
        // An ID of -1 blanks the icon and leaves the slot without a click handler.
        if (warPetTalentId == -1)
        {
            go.transform.GetChild(0).gameObject.GetComponent<UISprite>().spriteName = "";
        }
        else
        {           
            Tab_WarPetTalent talentData = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(warPetTalentId);

            UIManager.SetSkillIcon(go.transform.GetChild(0).gameObject.GetComponent<UISprite>(), talentData.Icon);
            UIEventListener.Get(go).onClick = TalentSkillClick;
        }
    }

    private void PassiveSkillClick(GameObject go)
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021);

        int passSkillId = -1;
        if (int.TryParse(go.name, out passSkillId))
        {
            // The slot's world position is converted into the first UI root's local space and
            // shifted so the tip appears beside the slot.
            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            pos.x -= 235;
            pos.y -= 130;
            TipsManager.Instance.ShowWarPetSkillTips(SkillTipType.WarPetPassiveSkill, pos,
            passSkillId, -1, 1, false, "");
        }
    }

    private void TalentSkillClick(GameObject go)
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021);

        int talentSkiilId = -1;
        if (int.TryParse(go.name, out talentSkiilId))
        {
            // Same placement as PassiveSkillClick, with its own offsets and the random-skill tip
            // type.
            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            pos.x -= 230;
            pos.y -= 70;
            TipsManager.Instance.ShowWarPetSkillTips(SkillTipType.WarPetRandomSkill, pos,
            talentSkiilId, -1, 1, false, "");
        }
    }

    private void TianFuLearnBtnClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021);

        // The shown pet is refused with a tip.
        if (ObjManager.Instance.MainPlayer.ShowWarPetId == CurId)
        {
            MessageTipManager.ShowTips(30008088);
            return;
        }

        // NeedCount is cleared before Init so the panel starts from zero.
        tianFuLearnPanel.NeedCount = 0;
        tianFuLearnPanel.Init(CurId);

        m_TianFuLearnPanel.SetActive(true);
    }

    private void TianFuLearnCloseBtnClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22002);

        m_TianFuLearnPanel.SetActive(false);
        // Closing also resets the learn panel's state.
        tianFuLearnPanel.ResetTianFuLeranPanel();
    }

    private void TianFuGetBtnClick()
    {
        // Caches this UI with the same call OnEnable makes, then opens CombatPetEnterPanel.
        UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetUI, 2);
        UIManager.ShowUI(UIInfo.CombatPetEnterPanel);
    }
}
