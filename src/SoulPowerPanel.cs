/*
 * Drives a soul power screen: a 3D model of stacked rings is rendered by a camera into a UI
 * texture, with tabs for levelling up, raising the step (Jie) and unlocking the selected point.
 * Awake hides the panel until SoulPowerManager finishes loading the model; LoadFinish then runs
 * InitInspector, which binds widgets from the AttributeList, picks a starting point and calls
 * ShowPanel. The selection lives in m_SelectFloor, m_SelectPoint and m_SelectBaseId, where the id
 * is (floor + 1) * 10 + point + 1. Drags move the camera or rotate a floor, and the move
 * controller's end callback redraws through ShowPanel. Button clicks send network requests and set
 * success flags that the next tab redraw consumes to play effects.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Item;
using Games.FakeObject;
using Shark;

public class SoulPowerPanel : ComponentBase
{
    private GameObject m_BgPanel = null;
    private UITexture m_FakeObjTex = null;
    private FakeObject m_FakeObj = null;
    private UICommonTitle m_CommonTitle = null;
    private AttributeList m_AttrList = null;
    //是否被点击
    private bool IsClicked = false;
    //是否按下
    private bool Pressed = false;
    //是否拖拽
    private bool IsDrag = false;
    /// <summary>
    /// Floor index 0 to 4 and an index into m_Floors; floor f contributes (f + 1) * 10 to the base
    /// id.
    /// </summary>
    private int m_SelectFloor = 0;
    /// <summary>
    /// Point index on the selected floor. Values 0 to 4 are ring positions matching m_Points, and 5
    /// and 6 come from SelectLeftPoint and SelectRightPoint; point p contributes p + 1 to the base
    /// id.
    /// </summary>
    private int m_SelectPoint = 0;
    /// <summary>
    /// Table id of the selected point; for example floor 2, point 3 gives 3 * 10 + 4 = 34. The tab
    /// setup methods and the request buttons all read it.
    /// </summary>
    private int m_SelectBaseId = 0;
    /// <summary>
    /// Camera local Y for each floor. SetStartPosition uses it on init, and FindTarget snaps to the
    /// entry nearest the camera.
    /// </summary>
    private float[] m_Floors = null;
    /// <summary>
    /// Last ring point (0 to 4) chosen on each floor, so returning to a floor, or pressing
    /// SelectCenter, restores it. A floor has no entry until InitInspector or FindTarget adds one,
    /// and FindTarget adds 0.
    /// </summary>
    private Dictionary<int, int> m_FloorCurPorint = null;
    /// <summary>
    /// Ring rotation angles in degrees, 72 apart for five points. FindPoint snaps to the nearest
    /// one, with 360 also counted as point 0.
    /// </summary>
    private float[] m_Points = null;
    /// <summary>
    /// Drag axis: true moves the camera between floors and false rotates the selected floor. OnDrag
    /// keeps the last value while a move animation is running.
    /// </summary>
    private bool m_IsY = true;
    /// <summary>
    /// Base id for which m_SelectJies was last built. InitInspector sets it to 0 so the first
    /// step-tab redraw rebuilds the list.
    /// </summary>
    private int m_SaveJieUpTabType = 0;
    /// <summary>
    /// For the cached base id, the steps collected from the step table, one per attribute slot.
    /// CreateRightJieUpAttr makes one UI row per entry.
    /// </summary>
    private List<int> m_SelectJies = null;
    /// <summary>
    /// Value that Utils returns for show type 11300; it is passed to both item controls in
    /// ChangeItem.
    /// </summary>
    private int m_Bitnum = 0;
    //升级突破面板
    private UISprite m_LvlUpMoneyIcon = null;
    private UILabel m_LvlUpCostLbl = null;

    private GameObject m_LvlUpPanel = null;
    //基本属性
    private UILabel m_LvlUpName = null;
    private UILabel m_LvlUpNameDesc = null;
    private UILabel m_LvlUpLevel = null;
    private UILabel m_LvlUpLevelDesc = null;
    //右边属性
    private List<UILabel> m_LvlUpAttrNames = null;
    private List<UILabel> m_LvlUpAttrValues = null;
    private List<UILabel> m_LvlUpNextAttrValues = null;
    private List<GameObject> m_LvlUpAttrObjs = null;
    private GameObject m_UnLockObj = null;
    private GameObject m_MaxLevelObj = null;
    private GameObject m_LvlUpInfo = null;
    private UILabel m_LvlUpLimitLbl = null;
    private UILabel m_NextLevel = null;
    //  突破
    private GameObject m_JieUpPanel = null;
    private List<GameObject> m_JieUpAttrObjs = null;
    //  基本属性
    private UILabel m_JieUpName = null;
    private UILabel m_JieUpNameDesc = null;
    private UILabel m_JieUpJie = null;
    private UILabel m_JieUpJieDesc = null;
    //  右边属性
    private List<UILabel> m_JieUpAttrNames = null;
    private List<UILabel> m_JieUpAttrValues = null;
    private List<UILabel> m_JieUpNextAttrValues = null;
    private  GameObject m_JieUpInfo = null;
    private  GameObject m_MaxJie = null;
    private List<TweenPosition> m_JieUpTweenPoss = null;
    private UILabel m_NextJie = null;
    private TweenPosition m_NextJieTweenPos = null;
    
    private UIItemCtrl m_UnLockItem = null;
    private UIItemCtrl m_JieUpItem = null;
    
    private UIButton m_UnLockBtn = null;
    private UIButton m_LevelUpBtn = null;
    private UIButton m_JieUpBtn = null;

    private GameObject m_DecomposeBtnRedPoint = null;
    private GameObject m_UnLockBtnRedPoint = null;
    private GameObject m_LevelUpBtnRedPoint = null;
    private GameObject m_JieUpBtnRedPoint = null;
    private GameObject m_JieUpRedPoint = null;
    private GameObject m_LvlUpRedPoint = null;

    private TweenAlpha m_InfoTween = null;

    private UILabel m_Label1 = null;
    private UILabel m_Label2 = null;
    private UILabel m_Label3 = null;
    private UILabel m_Label6 = null;
    private UILabel m_Label7 = null;
    private UISprite m_GoldSpr = null;
    private UILabel m_GoldLabel = null;

    /// <summary>
    /// Added to the gold tip position after the button's position has been converted into UIRoot
    /// space.
    /// </summary>
    public Vector3 m_TipsOffset = new Vector3(34f, 22f);

    private const string m_LockColor = "818181";
    private const string m_BaseAttrColor = "4E383E";
    private const string m_BaseAttrNextColor = "34BA45";
    
    private GameObject m_ModelRedPointRoot = null;
    private Transform m_LevelUpPoint = null;
    private Transform m_JieUpPoint = null;
    /// <summary>
    /// Set when a level-up is requested, or an unlock is requested while the level tab is open.
    /// SetLvlUpAttr plays the line effects on its next unlocked pass and then clears it.
    /// </summary>
    private bool m_LevelUpSuccess = false;
    /// <summary>
    /// Step-tab counterpart of m_LevelUpSuccess; SetJieUpPanel clears it after PlayJieUpAttrEffect.
    /// </summary>
    private bool m_JieUpSuccess = false;
    private const string EFFECT_NAME_HENGXIAN = "WS_UI_shuxingtisheng_01";

    private UIScrollView m_JieScrollView = null;
    private UIGrid m_JieGrid = null;
    private GameObject m_JieAttrInfo = null;

    private CombatShow m_CombatShow = null;
    /// <summary>
    /// Stays true unless SetPanel runs first. When it is false, InitInspector keeps the id and tab
    /// that SetPanel stored instead of asking GetFirstPoint.
    /// </summary>
    private bool m_IsInit = true;
    /// <summary>
    /// Decides which tab ShowPanel opens, and which success flag JiHuoBtnOnClick sets.
    /// </summary>
    private bool m_IsLevelUpPanel = false;

    /// <summary>
    /// Re-read from the player data pool on every access, so each use sees the pool's current
    /// SoulPowerData.
    /// </summary>
    private SoulPowerData SoulPowerData { get { return GameManager.gameManager.PlayerDataPool.SoulPowerData; } }

    /// <summary>
    /// Hides the Panel child until LoadModel calls back LoadFinish, so no widget is used before
    /// InitInspector binds it. OnEnable is then called directly to register the event handlers.
    /// </summary>
    public override void Awake()
    {
        Transform bgPanel = this.transform.Find("Panel");
        if (bgPanel != null)
        {
            m_BgPanel = bgPanel.gameObject;
        }
        if (m_BgPanel != null)
        {
            m_BgPanel.SetActive(false);
        }
        GameManager.gameManager.SoulPowerManager.LoadModel(LoadFinish);
        OnEnable();
    }

    /// <summary>
    /// The panel-update and decompose-success events both redraw through ShowPanel, while
    /// Event_SetSoulPowerPanel only stores a selection through SetPanel. Resetting both success
    /// flags keeps effects flagged before the panel was hidden from playing when it is shown again.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerPanel, ShowPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SoulPowerDecomposeSuccess, ShowPanel);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_SetSoulPowerPanel, SetPanel);


        m_LevelUpSuccess = false;
        m_JieUpSuccess = false;
    }

    /// <summary>
    /// Must match the three registrations in OnEnable exactly, with the same delegates and generic
    /// arguments, so the same handlers are removed.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerPanel, ShowPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SoulPowerDecomposeSuccess, ShowPanel);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_SetSoulPowerPanel, SetPanel);
    }

    /// <summary>
    /// Releases the model loaded in Awake, then unregisters the events through OnDisable.
    /// </summary>
    public override void OnDestroy()
    {
        GameManager.gameManager.SoulPowerManager.DestroyModel();
        OnDisable();
    }
    

    #region 初始化
    /// <summary>
    /// Callback from LoadModel. It shows the panel before binding the widgets, so InitInspector
    /// runs once per model load.
    /// </summary>
    private void LoadFinish()
    {
        if (m_BgPanel != null)
        {
            m_BgPanel.SetActive(true);
        }
        InitInspector();
    }

    /// <summary>
    /// The indices into the m_AttrList lists are fixed by the prefab; reordering any list there
    /// changes which widget each field receives.
    /// </summary>
    private void InitInspector()
    {
        m_JieUpAttrObjs = new List<GameObject>();
        m_JieUpAttrNames = new List<UILabel>();
        m_JieUpAttrValues = new List<UILabel>();
        m_JieUpNextAttrValues = new List<UILabel>();
        m_JieUpTweenPoss = new List<TweenPosition>();

        // The red point dictionary is refreshed before GetFirstPoint and GetRedPointTypeById are
        // used further down.
        SoulPowerData.UpdataRedPointDic();
        m_Bitnum = Utils.GetBitNumOfItemShowTypeList(11300);

        m_Floors = new float[] { 10f, 18f, 26f, 34f, 42f };
        m_Points = new float[] { 0f, 72f, 144f, 216f, 288f };
        m_FloorCurPorint = new Dictionary<int, int>();
        m_AttrList = GetAttrList();
        // The title bar on the first game object shows the four soul power currencies.
        m_CommonTitle = CheckAndAddComp<UICommonTitle>(m_AttrList.m_lstGameObj[0], true);
        m_CommonTitle.Init(604, true, true, MONEYTYPE.MONEYTYPE_SOULPOWER_GOLD, MONEYTYPE.MONEYTYPE_SOULPOWER_PURPLE, MONEYTYPE.MONEYTYPE_SOULPOWER_HONOR, MONEYTYPE.MONEYTYPE_SOULPOWER_CRYSTAL);
        m_FakeObjTex = m_AttrList.m_lstTexture[0];
        m_LvlUpMoneyIcon = m_AttrList.m_lstSprite[0];
        m_LvlUpCostLbl = m_AttrList.m_lstLabel[0];
        m_LvlUpPanel = m_AttrList.m_lstGameObj[2];
        m_JieUpPanel = m_AttrList.m_lstGameObj[3];
        m_LvlUpRedPoint = m_AttrList.m_lstGameObj[4];
        m_JieUpRedPoint = m_AttrList.m_lstGameObj[5];
        m_LvlUpName = m_AttrList.m_lstLabel[1];

        m_LvlUpAttrValues = new List<UILabel>();
        // Five attribute rows on the level tab. Labels 2 to 6 hold the current values, 7 to 11 the
        // next-level increases and 12 to 16 the names, all using the same row index.
        for (int i = 2; i < 7; i++)
        {
            m_LvlUpAttrValues.Add(m_AttrList.m_lstLabel[i]);
        }
        m_LvlUpNextAttrValues = new List<UILabel>();
        for (int i = 7; i < 12; i++)
        {
            m_LvlUpNextAttrValues.Add(m_AttrList.m_lstLabel[i]);
        }
        m_LvlUpAttrNames = new List<UILabel>();
        for (int i = 12; i < 17; i++)
        {
            m_LvlUpAttrNames.Add(m_AttrList.m_lstLabel[i]);
        }
        m_LvlUpNameDesc = m_AttrList.m_lstLabel[17];
        m_LvlUpLevelDesc = m_AttrList.m_lstLabel[18];
        m_LvlUpLevel = m_AttrList.m_lstLabel[19];

        m_LvlUpAttrObjs = new List<GameObject>();
        // Game objects 6 to 10 are the root objects of those five rows, and are hidden or shown as
        // a whole.
        for (int i = 6; i < 11; i++)
        {
            m_LvlUpAttrObjs.Add(m_AttrList.m_lstGameObj[i]);
        }
        m_UnLockObj = m_AttrList.m_lstGameObj[11];
        m_MaxLevelObj = m_AttrList.m_lstGameObj[12];

        m_JieUpJieDesc = m_AttrList.m_lstLabel[37];
        m_JieUpJie = m_AttrList.m_lstLabel[38];

        m_Label1 = m_AttrList.m_lstLabel[39];
        m_Label2 = m_AttrList.m_lstLabel[40];
        m_Label3 = m_AttrList.m_lstLabel[41];
        m_Label6 = m_AttrList.m_lstLabel[42];
        m_Label7 = m_AttrList.m_lstLabel[43];
        m_LvlUpLimitLbl = m_AttrList.m_lstLabel[45];

        m_LvlUpInfo = m_AttrList.m_lstGameObj[19];
        m_JieUpInfo = m_AttrList.m_lstGameObj[20];
        m_NextLevel = m_AttrList.m_lstLabel[46];
        m_NextJie = m_AttrList.m_lstLabel[47];
        m_UnLockItem = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[18], true);
        m_JieUpItem = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[21], true);
        
        m_DecomposeBtnRedPoint = m_AttrList.m_lstGameObj[22];
        m_UnLockBtnRedPoint = m_AttrList.m_lstGameObj[23];
        m_LevelUpBtnRedPoint = m_AttrList.m_lstGameObj[24];
        m_JieUpBtnRedPoint = m_AttrList.m_lstGameObj[25];

        m_InfoTween = m_AttrList.m_lstGameObj[26].GetComponent<TweenAlpha>();

        // Instantiates game object 28 as a child of game object 27 and makes sure the copy has a
        // CombatShow, which ShowCombat updates.
        GameObject combatGo = NGUITools.AddChild(m_AttrList.m_lstGameObj[27], m_AttrList.m_lstGameObj[28], false);
        m_CombatShow = CheckAndAddComp<CombatShow>(combatGo, true);

        m_MaxJie = m_AttrList.m_lstGameObj[29];
        m_NextJieTweenPos = m_AttrList.m_lstGameObj[35].GetComponent<TweenPosition>();
        m_ModelRedPointRoot = m_AttrList.m_lstGameObj[36];
        m_LevelUpPoint = m_AttrList.m_lstGameObj[37].transform;

        m_JieScrollView = m_AttrList.m_lstGameObj[39].GetComponent<UIScrollView>();
        m_JieGrid = m_AttrList.m_lstGameObj[40].GetComponent<UIGrid>();
        m_JieAttrInfo = m_AttrList.m_lstGameObj[41];

        m_GoldLabel = m_AttrList.m_lstLabel[44];
        m_GoldSpr = m_AttrList.m_lstSprite[1];

        m_UnLockBtn = m_AttrList.m_lstUIButton[5];
        m_LevelUpBtn = m_AttrList.m_lstUIButton[3];
        m_JieUpBtn = m_AttrList.m_lstUIButton[4];
        //事件监听
        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(ShowJieUpPanelBtnOnClick));
        m_AttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(ShowLevelUpBtnOnClick));
        m_AttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(DecomposeBtnOnClick));

        // Buttons 3, 4 and 5 are also held as m_LevelUpBtn, m_JieUpBtn and m_UnLockBtn, so
        // UpdateRedPoint can enable and disable them.
        m_AttrList.m_lstUIButton[3].onClick.Add(new EventDelegate(LevelUpBtnOnClick));
        m_AttrList.m_lstUIButton[4].onClick.Add(new EventDelegate(JieUpBtnOnClick));
        m_AttrList.m_lstUIButton[5].onClick.Add(new EventDelegate(JiHuoBtnOnClick));
        m_AttrList.m_lstUIButton[6].onClick.Add(new EventDelegate(SelectLeftPoint));
        m_AttrList.m_lstUIButton[7].onClick.Add(new EventDelegate(SelectRightPoint));
        m_AttrList.m_lstUIButton[8].onClick.Add(new EventDelegate(AttrTipBtnOnClick));
        m_AttrList.m_lstUIButton[10].onClick.Add(new EventDelegate(SelectCenter));

        // The gold button uses UIEventListener instead of onClick because GoldBtnOnClick needs the
        // clicked GameObject to place the tip.
        UIEventListener.Get(m_AttrList.m_lstUIButton[9].gameObject).onClick = GoldBtnOnClick;

        // The model area and the left, right and center buttons all forward press and drag, so a
        // drag that starts on one of those buttons still moves the model.
        UIEventListener listener = UIEventListener.Get(m_AttrList.m_lstGameObj[1]);
        listener.onPress = OnPress;
        listener.onDrag = OnDrag;
        listener = UIEventListener.Get(m_AttrList.m_lstUIButton[6].gameObject);
        listener.onPress = OnPress;
        listener.onDrag = OnDrag;
        listener = UIEventListener.Get(m_AttrList.m_lstUIButton[7].gameObject);
        listener.onPress = OnPress;
        listener.onDrag = OnDrag;

        listener = UIEventListener.Get(m_AttrList.m_lstUIButton[10].gameObject);
        listener.onPress = OnPress;
        listener.onDrag = OnDrag;


        // OnMoveStart and OnMoveEnd bracket every camera or ring animation; between them input is
        // locked, and the end callback triggers the redraw.
        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetDelegate(OnMoveStart, OnMoveEnd);
        // Only the three highest texture settings create a new render target: 1800 square for
        // SuperHigh and SuperSuperHigh, 1200 for SuperSuperSuperHigh. Other settings keep the
        // camera's existing target, which the UI texture then shows.
        switch (PlayerPreferenceData.SettingTexture)
        {
            case (int)ETextureQualityType.SuperHigh:
            case (int)ETextureQualityType.SuperSuperHigh:
                GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_Camera.targetTexture = new RenderTexture(1800, 1800, 16, RenderTextureFormat.ARGB32);
                break;
            case (int)ETextureQualityType.SuperSuperSuperHigh:
                GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_Camera.targetTexture = new RenderTexture(1200, 1200, 16, RenderTextureFormat.ARGB32);
                break;
        }

        m_FakeObjTex.mainTexture = GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_Camera.targetTexture;

        // On first open the start point comes from GetFirstPoint. The step tab opens only when
        // that point's red point type is JieUp; every other type opens the level tab.
        if (m_IsInit)
        {
            m_SelectBaseId = SoulPowerData.GetFirstPoint();
            SoulPowerRedPointType redPointType = SoulPowerData.GetRedPointTypeById(m_SelectBaseId);
            if (redPointType == SoulPowerRedPointType.JieUp)
            {
                m_IsLevelUpPanel = false;
            }
            else
            {
                m_IsLevelUpPanel = true;
            }
        }
        // Splits the id back into indices; for example 34 gives floor 2 and point 3.
        m_SelectFloor = m_SelectBaseId / 10 - 1;
        m_SelectPoint = m_SelectBaseId % 10 - 1;
        m_SaveJieUpTabType = 0;
        int curPoint = 0;
        // Side points 5 and 6 have no ring position, so the ring starts at point 0 for them; for
        // example id 16 gives point 5 and ring point 0.
        if (m_SelectPoint > 4) curPoint = 0;
        else curPoint = m_SelectPoint;
        // First entry in the per-floor map. SetStartPosition then places the camera at that
        // floor's height and the ring at that point's angle.
        m_FloorCurPorint.Add(m_SelectFloor, curPoint);
        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetStartPosition(m_SelectFloor, m_Points[m_FloorCurPorint[m_SelectFloor]], m_Floors[m_SelectFloor]);
        m_GoldSpr.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_SOULPOWER_GOLD);
        ShowPanel();
    }

    /// <summary>
    /// Only stores the selection and does not redraw. The values take effect when InitInspector or
    /// ShowPanel next runs.
    /// </summary>
    private void SetPanel(int nBaseId, bool bShowLevelUp)
    {
        m_SelectBaseId = nBaseId;
        m_IsLevelUpPanel = bShowLevelUp;
        m_IsInit = false;
    }

    /// <summary>
    /// Full redraw in this order: tab content, red points and buttons, ring states, neighbour
    /// labels, floating red dots, combat value, gold count, and finally the highlight on the
    /// selected point.
    /// </summary>
    private void ShowPanel()
    {
        if (m_IsLevelUpPanel)
        {
            ShowLevelUpPanel();
        }
        else
        {
            ShowJieUpPanel();
        }
        SoulPowerRedPointType type = SoulPowerData.GetRedPointTypeById(m_SelectBaseId);
        UpdateRedPoint(type);
        UpdetaSoulPointModelState();
        UpdateInfo(true);
        UpdateModelRedPoint();
        ShowCombat();
        m_GoldLabel.text = Utils.GetMoneyBigCount(MONEYTYPE.MONEYTYPE_SOULPOWER_GOLD);

        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetSelectEffect(m_SelectFloor, m_SelectPoint);
    }

    /// <summary>
    /// Fills labels for the ring point facing the front and its two ring neighbours, wrapping
    /// between 5 and 1; for example floor 0, point 0 gives current id 11, Label2 id 15 and Label3
    /// id 12. A point without a data unit shows string 161000, otherwise string 30030012 formatted
    /// with step and level.
    /// </summary>
    private void UpdateInfo(bool bFloorChange = true)
    {
        int nPoint = m_FloorCurPorint[m_SelectFloor];
        // Falls back to point 0 if the map holds a value above 4.
        if (nPoint > 4) nPoint = 0;
        SoulPowerDataUnit curDataUnit = SoulPowerData.GetDataUnitById((m_SelectFloor + 1) * 10 + nPoint + 1);
        if (curDataUnit == null)
        {
            m_Label1.text = StrDictionary.GetClientDictionaryString(161000);
        }
        else
        {
            m_Label1.text = StrDictionary.GetClientDictionaryString(30030012, curDataUnit.Step, curDataUnit.Level);
        }
        if (nPoint == 0)
        {
            SoulPowerDataUnit rightDataUnit = SoulPowerData.GetDataUnitById((m_SelectFloor + 1) * 10 + 5);
            if (rightDataUnit == null)
            {
                m_Label2.text = StrDictionary.GetClientDictionaryString(161000);
            }
            else
            {
                m_Label2.text = StrDictionary.GetClientDictionaryString(30030012, rightDataUnit.Step, rightDataUnit.Level);
            }
        }
        else
        {
            SoulPowerDataUnit rightDataUnit = SoulPowerData.GetDataUnitById((m_SelectFloor + 1) * 10 + nPoint);
            if (rightDataUnit == null)
            {
                m_Label2.text = StrDictionary.GetClientDictionaryString(161000);
            }
            else
            {
                m_Label2.text = StrDictionary.GetClientDictionaryString(30030012, rightDataUnit.Step, rightDataUnit.Level);
            }
        }
        if (nPoint == 4)
        {
            SoulPowerDataUnit leftDataUnit = SoulPowerData.GetDataUnitById((m_SelectFloor + 1) * 10 + 1);
            if (leftDataUnit == null)
            {
                m_Label3.text = StrDictionary.GetClientDictionaryString(161000);
            }
            else
            {
                m_Label3.text = StrDictionary.GetClientDictionaryString(30030012, leftDataUnit.Step, leftDataUnit.Level);
            }
        }
        else
        {
            SoulPowerDataUnit leftDataUnit = SoulPowerData.GetDataUnitById((m_SelectFloor + 1) * 10 + (nPoint + 2));
            if (leftDataUnit == null)
            {
                m_Label3.text = StrDictionary.GetClientDictionaryString(161000);
            }
            else
            {
                m_Label3.text = StrDictionary.GetClientDictionaryString(30030012, leftDataUnit.Step, leftDataUnit.Level);
            }
        }
        // Labels 6 and 7 show the side points, ids ending in 6 and 7, and are redrawn only when
        // bFloorChange is true.
        if (bFloorChange)
        {
            SoulPowerDataUnit player = SoulPowerData.GetDataUnitById((m_SelectFloor + 1) * 10 + 6);
            if (player == null)
            {
                m_Label6.text = StrDictionary.GetClientDictionaryString(161000);
            }
            else
            {
                m_Label6.text = StrDictionary.GetClientDictionaryString(30030012, player.Step, player.Level);
            }
            SoulPowerDataUnit other = SoulPowerData.GetDataUnitById((m_SelectFloor + 1) * 10 + 7);
            if (other == null)
            {
                m_Label7.text = StrDictionary.GetClientDictionaryString(161000);
            }
            else
            {
                m_Label7.text = StrDictionary.GetClientDictionaryString(30030012, other.Step, other.Level);
            }
        }



    }

    /// <summary>
    /// Sends every id in the red point dictionary to the model: floor and point from the id's
    /// digits, the red point type as an int, and the unit's Step, or -1 when GetDataUnitById
    /// returns no unit.
    /// </summary>
    private void UpdetaSoulPointModelState()
    {
        List<int> ids = new List<int>();
        ids.AddRange(SoulPowerData.m_RedPointTypeDic.Keys);
        int step = 0;
        for (int i = 0; i < ids.Count; i++)
        {
            SoulPowerDataUnit dataUnit = SoulPowerData.GetDataUnitById(ids[i]);
            if (dataUnit != null)
            {
                step = dataUnit.Step;
            }
            else
            {
                step = -1;
            }
            GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetSoulPointState(ids[i] / 10 - 1, ids[i] % 10 - 1, (int)SoulPowerData.m_RedPointTypeDic[ids[i]], step);
        }
    }

    /// <summary>
    /// Each listed type sets the five red dots and enables only the buttons it allows. Normal and
    /// Lock disable all three buttons; All enables level-up and step-up but not unlock. A type not
    /// listed leaves the previous state in place.
    /// </summary>
    private void UpdateRedPoint(SoulPowerRedPointType nType)
    {
        switch (nType)
        {
            case SoulPowerRedPointType.Normal:
            case SoulPowerRedPointType.Lock:
                m_UnLockBtnRedPoint.SetActive(false);
                m_LevelUpBtnRedPoint.SetActive(false);
                m_JieUpBtnRedPoint.SetActive(false);
                m_JieUpRedPoint.SetActive(false);
                m_LvlUpRedPoint.SetActive(false);
                m_UnLockBtn.isEnabled = false;
                m_LevelUpBtn.isEnabled = false;
                m_JieUpBtn.isEnabled = false;
                break;
            case SoulPowerRedPointType.LevelUp:
                m_UnLockBtnRedPoint.SetActive(false);
                m_LevelUpBtnRedPoint.SetActive(true);
                m_JieUpBtnRedPoint.SetActive(false);
                m_JieUpRedPoint.SetActive(false);
                m_LvlUpRedPoint.SetActive(true);
                m_UnLockBtn.isEnabled = false;
                m_LevelUpBtn.isEnabled = true;
                m_JieUpBtn.isEnabled = false;
                break;
            case SoulPowerRedPointType.JieUp:
                m_UnLockBtnRedPoint.SetActive(false);
                m_LevelUpBtnRedPoint.SetActive(false);
                m_JieUpBtnRedPoint.SetActive(true);
                m_JieUpRedPoint.SetActive(true);
                m_LvlUpRedPoint.SetActive(false);
                m_UnLockBtn.isEnabled = false;
                m_LevelUpBtn.isEnabled = false;
                m_JieUpBtn.isEnabled = true;
                break;
            case SoulPowerRedPointType.UnLock:
                m_UnLockBtnRedPoint.SetActive(true);
                m_LevelUpBtnRedPoint.SetActive(false);
                m_JieUpBtnRedPoint.SetActive(false);
                m_JieUpRedPoint.SetActive(false);
                m_LvlUpRedPoint.SetActive(false);
                m_UnLockBtn.isEnabled = true;
                m_LevelUpBtn.isEnabled = false;
                m_JieUpBtn.isEnabled = false;
                break;
            case SoulPowerRedPointType.All:
                m_UnLockBtnRedPoint.SetActive(false);
                m_LevelUpBtnRedPoint.SetActive(true);
                m_JieUpBtnRedPoint.SetActive(true);
                m_JieUpRedPoint.SetActive(true);
                m_LvlUpRedPoint.SetActive(true);
                m_UnLockBtn.isEnabled = false;
                m_LevelUpBtn.isEnabled = true;
                m_JieUpBtn.isEnabled = true;
                break;
        }
    }

    /// <summary>
    /// Sets seven child markers under m_ModelRedPointRoot. Children 0 to 4 follow the ring starting
    /// from the front point, and children 5 and 6 are the side points; for example floor 1 with
    /// front point 3 maps child 0 to id 24, child 1 to 25, child 2 to 21 and child 5 to 26. A
    /// marker is shown only for the UnLock type.
    /// </summary>
    private void UpdateModelRedPoint()
    {
        int id = 0;
        int point = m_FloorCurPorint[m_SelectFloor];
        if (point > 4) point = 0;
        for (int i = 0; i < 7; i++)
        {
            if (i < 5)
            {
                id = (m_SelectFloor + 1) * 10 + ((point + i) % 5 + 1);
            }
            else
            {
                id = (m_SelectFloor + 1) * 10 + (i + 1);
            }
            SoulPowerRedPointType nType = SoulPowerData.GetRedPointTypeById(id);
            GameObject go = m_ModelRedPointRoot.transform.GetChild(i).gameObject;
            if (nType == SoulPowerRedPointType.UnLock)
            {
                if (!go.activeSelf)
                {
                    go.SetActive(true);
                    // Only a marker that has just become active gets its scale tween restarted
                    // from factor 0; markers that were already visible are left alone.
                    TweenScale tween = go.GetComponent<TweenScale>();
                    if (tween != null)
                    {
                        tween.enabled = false;
                        tween.tweenFactor = 0;
                        tween.enabled = true;
                    }
                }
            }
            else
            {
                if (go.activeSelf) go.SetActive(false);
            }

        }
    }


    #endregion

    #region 选择魂印

    /// <summary>
    /// A new press is ignored while a move animation is running. On release after a drag,
    /// FindTarget or FindPoint first changes the selection and returns the target. The move
    /// controller then animates to it and later fires OnMoveEnd.
    /// </summary>
    public void OnPress(GameObject go, bool bPress)
    {
        if (IsClicked && bPress)
        {            
            return;
        }
        
        Pressed = bPress;
        //松开了并且有拖动才会进入里面
        if (!Pressed && IsDrag)
        {
            if (m_IsY)
                GameManager.gameManager.SoulPowerManager.m_MoveCtrl.CameraMoveTo(FindTarget());
            else
                GameManager.gameManager.SoulPowerManager.m_MoveCtrl.FloorRotateTo(m_SelectFloor, FindPoint());
            IsDrag = false;
        }      
    }

    /// <summary>
    /// Acts only while pressed. Unless a move is running, each delta picks the axis from its larger
    /// component. A vertical drag moves the camera's Y; a horizontal drag rotates only the selected
    /// floor.
    /// </summary>
    public void OnDrag(GameObject go, Vector2 delta)
    {
        if (GameManager.gameManager.SoulPowerManager.m_MoveCtrl == null)
        {
            return;
        }
        if (!Pressed)
        {
            return;
        }
        if (!IsClicked)
        {
            if (Mathf.Abs(delta.y) > Mathf.Abs(delta.x))
            {
                m_IsY = true;
            }
            else
            {
                m_IsY = false;
            }
        }
        if (m_IsY)
        {
            GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetCameraPosY(delta.y);
        }
        else
        {
            GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetFloorRotateY(m_SelectFloor, delta.x);
        }
        IsDrag = true;
    }

    /// <summary>
    /// Fades the info out and blocks new presses until OnMoveEnd.
    /// </summary>
    private void OnMoveStart()
    {
        m_InfoTween.PlayForward();
        IsClicked = true;
    }

    /// <summary>
    /// Rebuilds the red points and redraws for the selection that FindTarget or FindPoint has just
    /// set.
    /// </summary>
    private void OnMoveEnd()
    {
        m_InfoTween.PlayReverse();
        SoulPowerData.UpdataRedPointDic();
        ShowPanel();
        IsClicked = false;
        Pressed = true;  //如果拖动动画没有走完，手又在面板
    }

    /// <summary>
    /// Picks the floor whose height is nearest the camera's local Y; the -1 start value makes the
    /// first floor the initial candidate, and ties keep the lower index. For example Y 21 is 3 from
    /// 18 and 5 from 26, so floor 1. The point becomes that floor's remembered ring point, or 0 on
    /// a first visit, and the base id is recomputed.
    /// </summary>
    private float FindTarget()
    {
        float minOffset = -1;
        int index = 0;
        for (int i = 0; i < m_Floors.Length; i++)
        {
            float dis = Mathf.Abs(m_Floors[i] - GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_Camera.transform.localPosition.y);
            if (minOffset < 0 || minOffset > dis)
            {
                index = i;
                minOffset = dis;
            }
        }
        m_SelectFloor = index;
        if (!m_FloorCurPorint.ContainsKey(index))
        {
            m_FloorCurPorint.Add(index, 0);
            m_SelectPoint = 0;
        }
        else
        {
            m_SelectPoint = m_FloorCurPorint[index];
        }
        m_SelectBaseId = (m_SelectFloor + 1) * 10 + m_SelectPoint + 1;
        return m_Floors[index];
    }

    /// <summary>
    /// Finds the angle nearest the floor's Y rotation modulo 360. After the last angle it also
    /// measures the distance to 360 and maps a win there to point 0; for example 350 is 62 from 288
    /// but 10 from 360, so the result is 0. The result becomes the floor's remembered point and the
    /// id is recomputed.
    /// </summary>
    private float FindPoint()
    {
        float minOffset = -1;
        int index = 0;
        for (int i = 0; i < m_Points.Length; i++)
        {
            float dis = Mathf.Abs(m_Points[i] - GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_HunHuans[m_SelectFloor].transform.localRotation.eulerAngles.y % 360);           
            if (minOffset < 0 || minOffset > dis)
            {
                index = i;
                minOffset = dis;
            }
            if (i + 1 == m_Points.Length)
            {
                dis = Mathf.Abs(360 - GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_HunHuans[m_SelectFloor].transform.localRotation.eulerAngles.y % 360);
                if (minOffset < 0 || minOffset > dis)
                {
                    index = 0;
                    minOffset = dis;
                }
            }
        }
        m_SelectPoint = index;
        m_FloorCurPorint[m_SelectFloor] = m_SelectPoint;
        m_SelectBaseId = (m_SelectFloor + 1) * 10 + m_SelectPoint + 1;
        return m_Points[m_SelectPoint];
    }
    #endregion

    /// <summary>
    /// A null label is ignored.
    /// </summary>
    private void SetLabelColor(UILabel nLabel, string nColor)
    {
        if (nLabel == null) return;
        nLabel.color = Utils.GetColorByString(nColor);
    }

    /// <summary>
    /// Shows the money icon and the owned amount against MoneyCost, clamping the owned amount at 0.
    /// A different color tag is used when the owned amount is below the cost; for example 80
    /// against 100 takes the first format.
    /// </summary>
    private void SetLvlUpMoney(Tab_SoulPowerLevelUp mTab)
    {
        if (mTab == null) return;
        m_LvlUpMoneyIcon.spriteName = Utils.GetMoneyIcon((MONEYTYPE)mTab.MoneyType);
        long cost = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(mTab.MoneyType);
        if (cost < 0)
        {
            cost = 0;
        }
        if (cost < mTab.MoneyCost)
        {
            m_LvlUpCostLbl.text = string.Format("[F93F4C]{0}[-]/{1}", cost, mTab.MoneyCost);
        }
        else
        {
            m_LvlUpCostLbl.text = string.Format("[FFFFFFFF]{0}[-]/{1}", cost, mTab.MoneyCost);
        }
    }

    /// <summary>
    /// Fills the level tab for m_SelectBaseId at nLevel. A locked point shows that level's
    /// attributes in the lock color, with the unlock item and its required count. An unlocked point
    /// looks for a config at nLevel + 1: without one the max-level object replaces the cost info;
    /// with one it shows the next level, the cost, any step requirement, and each attribute's value
    /// with the increase to the next level.
    /// </summary>
    private void SetLvlUpAttr(bool bUnLock, int nLevel = 1, int nJie = 1)
    {
        Tab_SoulPowerBase mBase = DataInstance<Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId);
        if (mBase == null)
        {
            Debug.LogErrorFormat(" Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }
        Tab_SoulPowerLevelUp mLevelUpTab = SoulPowerData.GetSoulPowerLevelUpConfig(mBase.Id, nLevel);
        if (mLevelUpTab == null)
        {
            // The logged id uses base id * 1000 + level.
            Debug.LogErrorFormat(" mLevelUpTab id = {0} is null", mBase.Id * 1000 + nLevel);
            return;
        }
        //主属性、等级
        m_LvlUpName.text = mBase.Name;
        m_LvlUpLevel.text = nLevel.ToString();
        if (!bUnLock)//未解锁
        {
            SetLabelColor(m_LvlUpName, m_LockColor);
            SetLabelColor(m_LvlUpNameDesc, m_LockColor);
            SetLabelColor(m_LvlUpLevel, m_LockColor);
            SetLabelColor(m_LvlUpLevelDesc, m_LockColor);

            m_MaxLevelObj.SetActive(false);
            m_UnLockObj.SetActive(true);
            m_LvlUpInfo.SetActive(false);
            m_LvlUpLimitLbl.gameObject.SetActive(false);
            m_NextLevel.gameObject.SetActive(false);
            //配置的属性
            for (int i = 0; i < m_LvlUpAttrNames.Count; i++)
            {
                m_LvlUpNextAttrValues[i].gameObject.SetActive(false);
                // A row stays hidden when it is beyond the config's attribute list, has a negative
                // attribute id, or has a value that is not positive.
                if (i >= mLevelUpTab.AttrIdList.Count)
                {
                    m_LvlUpAttrObjs[i].SetActive(false);
                    continue;
                }
                int attrValue = SoulPowerData.GetSoulPowerLevelUpAttrValue(mLevelUpTab, nLevel, i);
                if (mLevelUpTab.AttrIdList[i] < 0 || attrValue <= 0)//没有配置
                {
                    m_LvlUpAttrObjs[i].SetActive(false);
                    continue;
                }
                else
                {
                    m_LvlUpAttrObjs[i].SetActive(true);
                    m_LvlUpAttrNames[i].text = UITool.GetFormatAttrName(mLevelUpTab.AttrIdList[i], true) + "：";
                    m_LvlUpAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(attrValue, (EPropertyType)mLevelUpTab.AttrIdList[i], 0);
                    SetLabelColor(m_LvlUpAttrNames[i], m_LockColor);
                    SetLabelColor(m_LvlUpAttrValues[i], m_LockColor);
                }
            }
            //解锁配置
            int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mBase.UnlockItemId);
            CItem item = new CItem();
            item.ItemId = mBase.UnlockItemId;
            item.ItemCount = itemCount;
            m_UnLockItem.ChangeItem(item, m_Bitnum);
            m_UnLockItem.SetNeedCount(mBase.UnlockParam);
            m_UnLockItem.SetBtnOnClickNoneBtn();
        }
        else
        {
            //下一级等级/最大等级
            Tab_SoulPowerLevelUp mNextLevelUpTab = SoulPowerData.GetSoulPowerLevelUpConfig(mBase.Id, nLevel + 1);
            bool bMaxLevel = false;
            if (mNextLevelUpTab == null)
            {
                bMaxLevel = true;
            }
            if (bMaxLevel)
            {
                m_MaxLevelObj.SetActive(true);
                m_UnLockObj.SetActive(false);
                m_LvlUpInfo.SetActive(false);
                m_LvlUpLimitLbl.gameObject.SetActive(false);
                m_NextLevel.gameObject.SetActive(false);
            }
            else
            {
                m_MaxLevelObj.SetActive(false);
                m_UnLockObj.SetActive(false);
                m_LvlUpInfo.SetActive(true);
                m_NextLevel.gameObject.SetActive(true);
                // Disabling the tween, resetting tweenFactor to 0 and enabling it again replays
                // the arrow animation from its start on every redraw.
                TweenPosition levelUpTween = m_NextLevel.transform.Find("Arrow").GetComponent<TweenPosition>();
                levelUpTween.enabled = false;
                levelUpTween.tweenFactor = 0;
                levelUpTween.enabled = true;
                m_NextLevel.text = (nLevel + 1).ToString();
                SetLvlUpMoney(mLevelUpTab);
                // When the current step is below the config's JieLevel, string 30030030 shows the
                // required step; for example step 2 with JieLevel 3 shows it.
                if (nJie >= mLevelUpTab.JieLevel)
                {
                    m_LvlUpLimitLbl.gameObject.SetActive(false);
                }
                else
                {
                    m_LvlUpLimitLbl.gameObject.SetActive(true);
                    m_LvlUpLimitLbl.text = StrDictionary.GetClientDictionaryString(30030030, mLevelUpTab.JieLevel);
                }
            }
            SetLabelColor(m_LvlUpName, m_BaseAttrColor);
            SetLabelColor(m_LvlUpNameDesc, m_BaseAttrColor);
            SetLabelColor(m_LvlUpLevel, m_BaseAttrColor);
            SetLabelColor(m_LvlUpLevelDesc, m_BaseAttrColor);
            // Effect slots are used in order: child 0 of m_LevelUpPoint goes to the name and level
            // row, then one child per shown attribute row. Effects stop once the children run out.
            int nPoint = 0;
            if (m_LevelUpSuccess)
            {             
                if (nPoint < m_LevelUpPoint.childCount)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_HENGXIAN, m_LevelUpPoint.GetChild(nPoint).gameObject,
                        UILayerType.UILayer0, EFFECT_NAME_HENGXIAN, 2000, null);
                    nPoint++;
                }                
            }
            //配置的属性
            for (int i = 0; i < m_LvlUpAttrNames.Count; i++)
            {
                if (bMaxLevel)
                {
                    m_LvlUpNextAttrValues[i].gameObject.SetActive(false);
                }
                else
                {
                    m_LvlUpNextAttrValues[i].gameObject.SetActive(true);
                    TweenPosition levelUpTween = m_LvlUpNextAttrValues[i].transform.Find("Arrow").GetComponent<TweenPosition>();
                    levelUpTween.enabled = false;
                    levelUpTween.tweenFactor = 0;
                    levelUpTween.enabled = true;
                }
                if (i >= mLevelUpTab.AttrIdList.Count)
                {
                    m_LvlUpAttrObjs[i].SetActive(false);
                    continue;
                }
                int attrValue = SoulPowerData.GetSoulPowerLevelUpAttrValue(mLevelUpTab, nLevel, i);
                int nextAttrValue = SoulPowerData.GetSoulPowerLevelUpAttrValue(mNextLevelUpTab, nLevel + 1, i);
                // At max level a row needs a positive value of its own. Below max level a row is
                // also shown when only the next level's value is positive; for example 0 now and 5
                // next shows 0 with +5.
                if (bMaxLevel)
                {
                    if (mLevelUpTab.AttrIdList[i] < 0 || attrValue <= 0)//没有配置
                    {
                        m_LvlUpAttrObjs[i].SetActive(false);
                        continue;
                    }
                }
                else
                {
                    if (mLevelUpTab.AttrIdList[i] < 0 || (attrValue <= 0 && nextAttrValue <= 0))//没有配置
                    {
                        m_LvlUpAttrObjs[i].SetActive(false);
                        continue;
                    }
                }
                m_LvlUpAttrObjs[i].SetActive(true);
                m_LvlUpAttrNames[i].text = UITool.GetFormatAttrName(mLevelUpTab.AttrIdList[i], true) + "：";
                m_LvlUpAttrValues[i].text = UIManager.GetAttrValueTxt(attrValue, (EPropertyType)mLevelUpTab.AttrIdList[i], 0);
                SetLabelColor(m_LvlUpAttrNames[i], m_BaseAttrColor);
                SetLabelColor(m_LvlUpAttrValues[i], m_BaseAttrColor);
                if (!bMaxLevel)
                {
                    // Shows the increase, not the next total; for example 120 now and 150 next
                    // shows +30.
                    m_LvlUpNextAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(nextAttrValue - attrValue, (EPropertyType)mLevelUpTab.AttrIdList[i], 0);
                    SetLabelColor(m_LvlUpNextAttrValues[i], m_BaseAttrNextColor);
                }

                if (m_LevelUpSuccess)
                {
                    if (nPoint < m_LevelUpPoint.childCount)
                    {
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_HENGXIAN, m_LevelUpPoint.GetChild(nPoint).gameObject,
                        UILayerType.UILayer0, EFFECT_NAME_HENGXIAN, 2000, null);
                        nPoint++;
                    }
                }
            }
            // Cleared so the line effects play only on the first redraw after a request.
            if (m_LevelUpSuccess)
            {
                m_LevelUpSuccess = false;
            }

            
        }
    }

    /// <summary>
    /// Fills the step tab for nJie. Step configs use the key base id * 1000 + step; for example id
    /// 34 at step 2 is 34002. The method rebuilds m_SelectJies when the base id changes, recreates
    /// the rows, then shows either the locked preview or the current values with their increases to
    /// the next step.
    /// </summary>
    private void SetJieUpPanel(bool bUnLock, int nJie = 1)
    {
        Tab_SoulPowerBase mBase = DataInstance<Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId);
        if (mBase == null)
        {
            Debug.LogErrorFormat("Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }

        Tab_SoulPowerJieUp tabJieUp = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(mBase.Id * 1000 + nJie);
        if (tabJieUp == null)
        {
            Debug.LogErrorFormat("Tab_SoulPowerJieUp id = {0} is null", mBase.Id * 1000 + nJie);
            return;
        }


        // For each table row of this base id, a step (Id % 1000) is appended whenever a positive
        // slot j lies at or beyond the list's current length. For example 34001 [5,0], 34002 [6,0]
        // and 34003 [7,3] give [1,3]. Row order follows ListData.
        if (m_SelectBaseId != m_SaveJieUpTabType)
        {
            //存储选择的此物魂印突破属性
            m_SaveJieUpTabType = m_SelectBaseId;

            m_SelectJies = new List<int>();
            List<Tab_SoulPowerJieUp> mJieUps = DataInstance<Tab_SoulPowerJieUp>.Instance.ListData;
            for (int i = 0; i < mJieUps.Count; i++)
            {
                if (mJieUps[i].Id / 1000 == m_SaveJieUpTabType)
                {
                    for (int j = 0; j < mJieUps[i].AttrValueList.Count; j++)
                    {
                        if (mJieUps[i].AttrValueList[j] > 0)
                        {
                            if (j >= m_SelectJies.Count)
                            {
                                m_SelectJies.Add(mJieUps[i].Id % 1000);
                            }
                        }
                    }
                }
            }
        }

        //生成属性
        CreateRightJieUpAttr();
        //等级
        m_JieUpJie.text = nJie.ToString();
        // Locked: row i shows slot i of the config at step m_SelectJies[i], in the lock color,
        // together with string 30030017 formatted with that step. The arrows are hidden.
        if (!bUnLock)//未解锁
        {
            m_MaxJie.SetActive(false);
            m_UnLockObj.SetActive(true);
            m_JieUpInfo.SetActive(false);
            m_NextJie.gameObject.SetActive(false);
            //基本属性
            SetLabelColor(m_JieUpJie, m_LockColor);
            SetLabelColor(m_JieUpJieDesc, m_LockColor);
            //配置的属性
            for (int i = 0; i < m_JieUpAttrObjs.Count; i++)
            {
                Tab_SoulPowerJieUp tabSoulPowerJieUp = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(m_SaveJieUpTabType * 1000 + m_SelectJies[i]);
                if (tabSoulPowerJieUp == null) continue;
                m_JieUpAttrNames[i].text = UITool.GetFormatAttrName(tabSoulPowerJieUp.AttrIdList[i], true) + "：";
                m_JieUpAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(tabSoulPowerJieUp.AttrValueList[i], (EPropertyType)tabSoulPowerJieUp.AttrIdList[i], 0);
                m_JieUpNextAttrValues[i].text = StrDictionary.GetClientDictionaryString(30030017, m_SelectJies[i]);
                SetLabelColor(m_JieUpAttrNames[i], m_LockColor);
                SetLabelColor(m_JieUpAttrValues[i], m_LockColor);
                SetLabelColor(m_JieUpNextAttrValues[i], m_LockColor);
                m_JieUpNextAttrValues[i].gameObject.SetActive(true);
                ShowJieUpAttrArrow(i, false);
            }
            //解锁材料配置
            int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mBase.UnlockItemId);
            CItem item = new CItem();
            item.ItemId = mBase.UnlockItemId;
            item.ItemCount = itemCount;
            m_UnLockItem.ChangeItem(item, m_Bitnum);
            m_UnLockItem.SetNeedCount(mBase.UnlockParam);
            m_UnLockItem.SetBtnOnClickNoneBtn();
        }
        else
        {
            //下一级等级/最大等级
            Tab_SoulPowerJieUp mNextJieUpTab = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(mBase.Id * 1000 + nJie + 1);
            bool bMaxLevel = false;
            if (mNextJieUpTab == null)
            {
                bMaxLevel = true;
            }
            if (bMaxLevel)
            {
                m_JieUpInfo.SetActive(false);
                m_UnLockObj.SetActive(false);
                m_MaxJie.SetActive(true);
                m_NextJie.gameObject.SetActive(false);
            }
            else
            {
                m_JieUpInfo.SetActive(true);
                m_UnLockObj.SetActive(false);
                m_MaxJie.SetActive(false);
                m_NextJie.text = (nJie + 1).ToString();
                m_NextJie.gameObject.SetActive(true);
                m_NextJieTweenPos.enabled = false;
                m_NextJieTweenPos.tweenFactor = 0;
                m_NextJieTweenPos.enabled = true;
                //突破材料
                int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabJieUp.ItemId);
                CItem item = new CItem();
                item.ItemId = tabJieUp.ItemId;
                item.ItemCount = itemCount;
                m_JieUpItem.ChangeItem(item, m_Bitnum);
                m_JieUpItem.SetNeedCount(tabJieUp.ItemCost);
                m_JieUpItem.SetBtnOnClickNoneBtn();
            }
            //基本属性
            SetLabelColor(m_JieUpJie, m_BaseAttrColor);
            SetLabelColor(m_JieUpJieDesc, m_BaseAttrColor);
            //配置的属性
            for (int i = 0; i < m_JieUpAttrObjs.Count; i++)
            {
                if (bMaxLevel)
                {
                    m_JieUpNextAttrValues[i].gameObject.SetActive(false);
                }
                else
                {
                    m_JieUpNextAttrValues[i].gameObject.SetActive(true);
                }
                if (nJie < m_SelectJies[i])//显示左边下阶段的属性。突破等级小于当前属性等级
                {
                    Tab_SoulPowerJieUp tabSoulPowerJieUp = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(m_SaveJieUpTabType * 1000 + m_SelectJies[i]);
                    if (tabSoulPowerJieUp == null) continue;
                    m_JieUpAttrNames[i].text = UITool.GetFormatAttrName(tabSoulPowerJieUp.AttrIdList[i], true) + "：";
                    m_JieUpAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(tabSoulPowerJieUp.AttrValueList[i], (EPropertyType)tabSoulPowerJieUp.AttrIdList[i], 0);
                    SetLabelColor(m_JieUpAttrNames[i], m_LockColor);
                    SetLabelColor(m_JieUpAttrValues[i], m_LockColor);
                    if (!bMaxLevel)
                    {
                        // A slot not reached yet shows its value at the step where it appears, and
                        // string 30030013 with that step instead of an increase.
                        m_JieUpNextAttrValues[i].text = StrDictionary.GetClientDictionaryString(30030013, m_SelectJies[i]);
                        SetLabelColor(m_JieUpNextAttrValues[i], m_LockColor);
                        ShowJieUpAttrArrow(i, false);
                    }
                }
                else
                {
                    // A slot already reached shows the current step's value and the increase to
                    // the next step; for example 40 now and 55 next shows +15.
                    m_JieUpAttrNames[i].text = UITool.GetFormatAttrName(tabJieUp.AttrIdList[i], true) + "：";
                    m_JieUpAttrValues[i].text = UIManager.GetAttrValueTxt(tabJieUp.AttrValueList[i], (EPropertyType)tabJieUp.AttrIdList[i], 0);
                    SetLabelColor(m_JieUpAttrNames[i], m_BaseAttrColor);
                    SetLabelColor(m_JieUpAttrValues[i], m_BaseAttrColor);
                    if (!bMaxLevel)
                    {
                        m_JieUpNextAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(mNextJieUpTab.AttrValueList[i] - tabJieUp.AttrValueList[i], (EPropertyType)tabJieUp.AttrIdList[i], 0);
                        SetLabelColor(m_JieUpNextAttrValues[i], m_BaseAttrNextColor);
                        ShowJieUpAttrArrow(i, true);
                    }
                }
            }
            // Consumes the flag set by JieUpBtnOnClick or JiHuoBtnOnClick, so the effect plays
            // once.
            if (m_JieUpSuccess)
            {
                PlayJieUpAttrEffect(nJie);
                m_JieUpSuccess = false;
            }
        }
    }

    /// <summary>
    /// Returns early until m_SelectJies has been built. Otherwise it rebuilds the row lists,
    /// reusing or creating one grid child per entry through GetOrCreateGo with a 1-based index. The
    /// four lists stay index-aligned with m_SelectJies only when every row has BaseAttr, BaseValue,
    /// NextValue and NextValue/Arrow.
    /// </summary>
    private void CreateRightJieUpAttr()
    {
        if (m_SelectJies == null)
            return;
        m_JieUpAttrObjs.Clear();
        m_JieUpAttrNames.Clear();
        m_JieUpAttrValues.Clear();
        m_JieUpNextAttrValues.Clear();
        m_JieUpTweenPoss.Clear();

        int i = 1;
        for (; i <= m_SelectJies.Count; i++)
        {
            GameObject attrObj = UITool.GetOrCreateGo(i, m_JieGrid.transform, m_JieAttrInfo);
            m_JieUpAttrObjs.Add(attrObj);
            Transform baseAttrTrs = attrObj.transform.Find("BaseAttr");
            if (baseAttrTrs != null)
            {
                m_JieUpAttrNames.Add(baseAttrTrs.GetComponent<UILabel>());
            }
            baseAttrTrs = attrObj.transform.Find("BaseValue");
            if (baseAttrTrs != null)
            {
                m_JieUpAttrValues.Add(baseAttrTrs.GetComponent<UILabel>());
            }
            baseAttrTrs = attrObj.transform.Find("NextValue");
            if (baseAttrTrs != null)
            {
                m_JieUpNextAttrValues.Add(baseAttrTrs.GetComponent<UILabel>());
            }
            baseAttrTrs = attrObj.transform.Find("NextValue/Arrow");
            if (baseAttrTrs != null)
            {
                m_JieUpTweenPoss.Add(baseAttrTrs.GetComponent<TweenPosition>());
            }
        }

        // After the loop i equals Count + 1 and is passed to SetChildActiveFalse; the scroll view
        // and grid are then reset so the rows are laid out again.
        UITool.SetChildActiveFalse(i, m_JieGrid.transform);
        m_JieScrollView.ResetPosition();
        m_JieGrid.Reposition();
    }

    /// <summary>
    /// Plays the line effect on each grid child that has an EffectPoint. A child with index i of at
    /// least 1 is checked against m_SelectJies[i - 1] and skipped when nJie is below that step, or
    /// when i exceeds the list length. Child 0 gets no step check.
    /// </summary>
    private void PlayJieUpAttrEffect(int nJie)
    {
        for (int i = 0; i < m_JieGrid.transform.childCount; i++)
        {
            Transform child = m_JieGrid.transform.GetChild(i);
            if (child != null)
            {
                Transform pointTrs = child.transform.Find("EffectPoint");
                if (pointTrs == null) continue;
                if (i > m_SelectJies.Count) continue;
                if (i > 0 && nJie < m_SelectJies[i - 1]) continue;
                EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_HENGXIAN, pointTrs.gameObject,
                    UILayerType.UILayer0, EFFECT_NAME_HENGXIAN, 2000, null);
            }
        }
    }

    /// <summary>
    /// Shows or hides the arrow of one row and restarts its tween when shown; an index beyond the
    /// tween list is ignored.
    /// </summary>
    private void ShowJieUpAttrArrow(int index, bool isShow)
    {
        if (m_JieUpTweenPoss.Count <= index) return;
        m_JieUpTweenPoss[index].gameObject.SetActive(isShow);
        if (isShow)
        {
            m_JieUpTweenPoss[index].enabled = false;
            m_JieUpTweenPoss[index].tweenFactor = 0;
            m_JieUpTweenPoss[index].enabled = true;
        }
    }

    private void ShowCombat()
    {
        m_CombatShow.SetCombat(GetCombatValue());
    }

    /// <summary>
    /// For every owned unit, adds Ratio times the value for each attribute of its current level
    /// config and of its step config (id * 1000 + Step). Attributes without a Tab_AttrPowerBase row
    /// add nothing. The float total is truncated; for example 0.5 * 101 + 1.2 * 10 = 62.5 returns
    /// 62.
    /// </summary>
    private int GetCombatValue()
    {
        float ret = 0;
        List<SoulPowerDataUnit> lstUnit = new List<SoulPowerDataUnit>();
        lstUnit.AddRange(SoulPowerData.m_SMDSoulPowerData.PowerDataUnit);
        for (int i = 0; i < lstUnit.Count; i++)
        {
            Tab_SoulPowerLevelUp mLevelUpTab = SoulPowerData.GetSoulPowerLevelUpConfig(lstUnit[i].Id, lstUnit[i].Level);
            if (mLevelUpTab != null)
            {
                for (int j = 0; j < mLevelUpTab.AttrIdList.Count; j++)
                {
                    Tab_AttrPowerBase attrPower = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(mLevelUpTab.AttrIdList[j]);
                    if (attrPower != null)
                    {
                        int attrValue = SoulPowerData.GetSoulPowerLevelUpAttrValue(mLevelUpTab, lstUnit[i].Level, j);
                        ret += attrPower.Ratio * attrValue;
                    }
                }
            }

            Tab_SoulPowerJieUp mJieUpTab = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(lstUnit[i].Id * 1000 + lstUnit[i].Step);
            if (mJieUpTab != null)
            {
                for (int j = 0; j < mJieUpTab.AttrIdList.Count; j++)
                {
                    Tab_AttrPowerBase attrPower = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(mJieUpTab.AttrIdList[j]);
                    if (attrPower != null)
                    {
                        ret += attrPower.Ratio * mJieUpTab.AttrValueList[j];
                    }
                }
            }
        }
        return (int)ret;
    }

    #region 事件处理
    /// <summary>
    /// Plays the tab sound, then switches to the level tab.
    /// </summary>
    void ShowLevelUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(FixedSoundID.TAB_BASE_ATTR_BTN);
        ShowLevelUpPanel();
    }

    /// <summary>
    /// Switches to the level tab. It passes the owned unit's level and step, or a locked preview at
    /// level 1 and step 1 when there is no data unit. The decompose red dot is updated only here.
    /// </summary>
    void ShowLevelUpPanel()
    {
        m_IsLevelUpPanel = true;
        m_LvlUpPanel.SetActive(true);
        m_JieUpPanel.SetActive(false);
        SoulPowerData.UpdataRedPointDic();
        SoulPowerDataUnit mData = SoulPowerData.GetDataUnitById(m_SelectBaseId);
        if (mData != null)
        {
            SetLvlUpAttr(true, mData.Level, mData.Step);
        }
        else
        {
            SetLvlUpAttr(false, 1, 1);
        }

        SoulPowerRedPointType type = SoulPowerData.GetRedPointTypeById(m_SelectBaseId);
        UpdateRedPoint(type);
        m_DecomposeBtnRedPoint.SetActive(SoulPowerData.CheckDecomposeRedPoint());
    }

    void ShowJieUpPanelBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(FixedSoundID.TAB_BASE_ATTR_BTN);
        ShowJieUpPanel();
    }

    /// <summary>
    /// Same pattern for the step tab: the owned unit's Step, or a locked preview at step 1.
    /// </summary>
    void ShowJieUpPanel()
    {
        m_IsLevelUpPanel = false;
        m_LvlUpPanel.SetActive(false);
        m_JieUpPanel.SetActive(true);
        SoulPowerData.UpdataRedPointDic();
        SoulPowerDataUnit mData = SoulPowerData.GetDataUnitById(m_SelectBaseId);
        if (mData != null)
        {

            SetJieUpPanel(true, mData.Step);
        }
        else
        {

            SetJieUpPanel(false, 1);
        }

        SoulPowerRedPointType type = SoulPowerData.GetRedPointTypeById(m_SelectBaseId);
        UpdateRedPoint(type);
    }

    /// <summary>
    /// Side point 5 gives the id ending in 6; for example floor 1 gives 26. The ring rotation and
    /// m_FloorCurPorint are left unchanged.
    /// </summary>
    private void SelectLeftPoint()
    {
        m_SelectPoint = 5;
        m_SelectBaseId = (m_SelectFloor + 1) * 10 + m_SelectPoint + 1;
        SoulPowerData.UpdataRedPointDic();
        ShowPanel();
    }
    /// <summary>
    /// Side point 6 gives the id ending in 7.
    /// </summary>
    private void SelectRightPoint()
    {
        m_SelectPoint = 6;
        m_SelectBaseId = (m_SelectFloor + 1) * 10 + m_SelectPoint + 1;
        SoulPowerData.UpdataRedPointDic();
        ShowPanel();
    }

    /// <summary>
    /// Returns to the ring point remembered for the current floor.
    /// </summary>
    private void SelectCenter()
    {
        m_SelectPoint = m_FloorCurPorint[m_SelectFloor];
        m_SelectBaseId = (m_SelectFloor + 1) * 10 + m_SelectPoint + 1;
        SoulPowerData.UpdataRedPointDic();
        ShowPanel();
    }

    /// <summary>
    /// Sends CG_UpOrLockSoulPower with Type 1 for the selected id and plays model effect 1.
    /// m_LevelUpSuccess is set when the request is sent, so the next level-tab redraw plays the
    /// line effects.
    /// </summary>
    private void LevelUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(FixedSoundID.WX_UI_XULIAN_OFF);
        Tab_SoulPowerBase mBase = DataInstance<Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId);
        if (mBase == null)
        {
            Debug.LogErrorFormat(" Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }
        CG_UpOrLockSoulPower rep = new CG_UpOrLockSoulPower();
        rep.Type = 1;
        rep.TableId = m_SelectBaseId;
        NetworkSystem.Instance.SendMessage(rep);
        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.ShowEffect(m_SelectFloor, m_SelectPoint, 1);
        m_LevelUpSuccess = true;
    }

    /// <summary>
    /// Opens the decomposition UI; its success event redraws this panel through ShowPanel.
    /// </summary>
    private void DecomposeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(FixedSoundID.TAB_BASE_ATTR_BTN);
        UIManager.ShowUI(UIInfo.SoulPowerDecomposeUI);
    }

    /// <summary>
    /// Same as LevelUpBtnOnClick, with Type 2, model effect 2 and the step-tab flag.
    /// </summary>
    private void JieUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(FixedSoundID.WX_UI_XULIAN_OFF);
        Tab_SoulPowerBase mBase = DataInstance<Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId);
        if (mBase == null)
        {
            Debug.LogErrorFormat(" Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }
        CG_UpOrLockSoulPower rep = new CG_UpOrLockSoulPower();
        rep.Type = 2;
        rep.TableId = m_SelectBaseId;
        NetworkSystem.Instance.SendMessage(rep);
        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.ShowEffect(m_SelectFloor, m_SelectPoint, 2);
        m_JieUpSuccess = true;
    }

    /// <summary>
    /// Compares the owned unlock items with UnlockParam before sending; when short it sends
    /// nothing. Otherwise it sends CG_UnlockingSoulPower, plays model effect 0 and sets the flag of
    /// whichever tab is open.
    /// </summary>
    private void JiHuoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(FixedSoundID.WX_UI_XULIAN_OFF);
        Tab_SoulPowerBase mBase = DataInstance<Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId);
        if (mBase == null)
        {
            Debug.LogErrorFormat(" Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mBase.UnlockItemId);
        if (itemCount < mBase.UnlockParam) return;//材料不足
        CG_UnlockingSoulPower req = new CG_UnlockingSoulPower();
        req.UnLockId = m_SelectBaseId;
        NetworkSystem.Instance.SendMessage(req);
        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.ShowEffect(m_SelectFloor, m_SelectPoint, 0);
        if (m_IsLevelUpPanel)
        {
            m_LevelUpSuccess = true;
        }
        else
        {
            m_JieUpSuccess = true;
        }
    }

    /// <summary>
    /// Sums the level and step attributes of all owned units by attribute id; for example two units
    /// giving 100 and 50 of the same id show 150. With no units it shows string 30030011 instead of
    /// the tip.
    /// </summary>
    private void AttrTipBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(FixedSoundID.TAB_BASE_ATTR_BTN);
        Dictionary<int, int> mValues = new Dictionary<int, int>();//属性类型，值
        List<SoulPowerDataUnit> lstUnit = new List<SoulPowerDataUnit>();
        lstUnit.AddRange(SoulPowerData.m_SMDSoulPowerData.PowerDataUnit);
        if (lstUnit.Count <= 0)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(30030011));
            return;
        }
        for (int i = 0; i < lstUnit.Count; i++)
        {
            Tab_SoulPowerLevelUp mLevelUpTab = SoulPowerData.GetSoulPowerLevelUpConfig(lstUnit[i].Id, lstUnit[i].Level);
            if (mLevelUpTab != null)
            {
                for (int j = 0; j < mLevelUpTab.AttrIdList.Count; j++)
                {                     
                    int attrValue = SoulPowerData.GetSoulPowerLevelUpAttrValue(mLevelUpTab, lstUnit[i].Level, j);
                    if (!mValues.ContainsKey(mLevelUpTab.AttrIdList[j]))
                    {
                        mValues.Add(mLevelUpTab.AttrIdList[j], attrValue);
                    }
                    else
                    {
                        mValues[mLevelUpTab.AttrIdList[j]] += attrValue;
                    }
                }
            }
          

            Tab_SoulPowerJieUp mJieUpTab = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(lstUnit[i].Id * 1000 + lstUnit[i].Step);
            if (mJieUpTab != null)
            {
                for (int j = 0; j < mJieUpTab.AttrIdList.Count; j++)
                {                 
                    if (!mValues.ContainsKey(mJieUpTab.AttrIdList[j]))
                    {
                        mValues.Add(mJieUpTab.AttrIdList[j], mJieUpTab.AttrValueList[j]);
                    }
                    else
                    {
                        mValues[mJieUpTab.AttrIdList[j]] += mJieUpTab.AttrValueList[j];
                    }
                }
            }
        }
        // Types and values are read in the same key order, so each value list entry matches the
        // type at the same index.
        List<int> attrTypes = new List<int>();
        attrTypes.AddRange(mValues.Keys);
        List<long> attrValues = new List<long>();
        for (int i = 0; i < attrTypes.Count; i++)
        {
            attrValues.Add(mValues[attrTypes[i]]);
        }
        string strTitle = StrDictionary.GetClientDictionaryString(2030153);
        TipsManager.Instance.ShowAttrTips(new Vector3(-335f, -130f, 0), attrTypes, attrValues, strTitle);
    }

    //消耗金币界面
    private void GoldBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(FixedSoundID.WX_UI_XULIAN_OFF);
        if (go == null) return;
        CItem item = new CItem();
        item.ItemId = 160030005;//金币
        // The clicked button's world position is converted into the first UIRoot's local space,
        // then shifted by m_TipsOffset.
        Vector3 mPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        mPos += m_TipsOffset;
        TipsManager.Instance.ShowCommonItemTips(item, false, mPos, false);
    }
    #endregion
}
