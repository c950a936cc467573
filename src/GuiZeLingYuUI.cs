/*
 * Drives a panel that lists suits, the parts of the selected suit, and that part's stars,
 * attributes, skill, upgrade cost, photo, 3D model and combat power. It merges static table rows
 * (Tab_MaiDianSuit, Tab_MaiDianPart) with server state read through m_GuiZeLingYuData. Awake
 * initialises the fields, binds the nodes by index, registers events, then builds the suit grid
 * and selects a suit. Selecting a suit rebuilds the part grid and selects a part; selecting a part
 * fills the detail widgets. Reused grid children store their ids in their GameObject names, which
 * the click and red-point code parses back, and leftover hidden children are named "-1". The
 * buttons send CG_MaiDianSuit_Ask requests, and the panel is redrawn only when its registered
 * events fire.
 */
using UnityEngine;
using System.Collections;
using Shark;
using Games.Item;
using System.Collections.Generic;
using Games.LogicObj;
using Games.FakeObject;
using Games.GlobeDefine;

/// <summary>
/// The selection lives in m_CurSuitId, m_CurPartId and m_CurSkillId. Almost every Set* method reads
/// these ids rather than taking parameters, so a selection must be stored before the Set* calls
/// that depend on it run.
/// </summary>
public class GuiZeLingYuUI : ComponentBase
{

    #region 数据成员

    private UICommonTitle m_Title;                          // 标题栏

    /// <summary>
    /// The suit selector is a scroll view around a grid. The grid object also carries the
    /// UICenterOnChild used by SetSuitCenterOn.
    /// </summary>
    private UIScrollView m_SuitSV;
    private UIGrid m_SuitGrid;
    private UICenterOnChild m_SuitCenter;
    /// <summary>
    /// Template cloned by FillListInfo only when the suit grid has fewer children than there are
    /// suits to show.
    /// </summary>
    private GameObject m_SuitUnit;                          // 套装单位

    /// <summary>
    /// Part grid of the selected suit; rebuilt by FillPartListInfo every time SetPartList runs.
    /// </summary>
    private UIGrid m_PartGrid;                              // 列表
    private GameObject m_PartUnit;                          // 列表单位

    private UISprite m_StateSp;                             // 状态图标
    private UIGrid m_StarGrid;                              // 星级
    /// <summary>
    /// Star children captured once in InitInspector. SetStarInfo indexes children 1, 2 and 3 of
    /// each star (current marker, lit marker, effect), so every star prefab needs at least four
    /// children.
    /// </summary>
    private List<GameObject> m_StarObj;

    private UIScrollView m_AttrSV;
    private UIGrid m_AttrGrid;
    private GameObject m_AttrUnit;

    private UISprite m_SkillIcon;                           // 技能图标
    private GameObject m_SkillLock;                         // 技能锁图标
    private UILabel m_SkillLevel;
    private UILabel m_SkillDesc;                            // 技能介绍

    private GameObject m_CostItem;                               // 道具
    private UIItemCtrl m_CostItemCtrl;
    private UILabel m_LevelUpLabel;
    private GameObject m_MaxObj;

    private GameObject m_PhotoRoot;                      // 套装照片
    private UISprite m_PhotoSp;
    private UITexture m_FakeTexture;

    private UILabel m_Step;
    private UILabel m_Name;

    private GameObject m_CombatPowerRoot;
    private GameObject m_CombatPowerPrefab;
    private CombatShow m_CombatShow;

    /// <summary>
    /// Prefab path of the effect that SetEffectInfo spawns under each attribute row whose value
    /// changed.
    /// </summary>
    private string m_AttrEffectPrefab;

    private GameObject m_StateRedPoint;                   // 激活红点
    private GameObject m_LevelUpRedPoint;                 // 升级红点
    private UIButton m_StateBtn;                            // 激活按钮
    private UIButton m_SkillPreviewBtn;                     // 预览技能按钮
    private UIButton m_LevelUpBtn;                          // 升级按钮

    /// <summary>
    /// Computed once in InitVariables and passed to every ChangeItem call, so all item icons in the
    /// panel share one display layout.
    /// </summary>
    private int m_BitNum;                                   // 道具组件类型
    /// <summary>
    /// -1 means nothing is selected. OnLevelUpBtnClick refuses to send a request while the suit or
    /// part id is negative.
    /// </summary>
    private int m_CurSuitId;                               // 当前界面套装Id
    /// <summary>
    /// Holds the level-1 row id of the part, parsed from the part unit's name, and not the row id
    /// of its current level.
    /// </summary>
    private int m_CurPartId;                                // 当前界面[部件]Id
    private int m_CurSkillId;                               // 当前界面[技能]Id
    /// <summary>
    /// Suits that passed IsSuitCanShow, kept in table order; the suit grid children follow this
    /// order.
    /// </summary>
    private List<Tab_MaiDianSuit> m_ShowList; // 显示列表
    private List<Tab_MaiDianPart> m_PartList; // 显示部位列表

    /// <summary>
    /// Reused for the whole life of the panel. SetFakeObjInfo re-initialises it only when the
    /// suit's model id differs from the one already loaded.
    /// </summary>
    private FakeObject m_FakeObj;                           // 模型

    private GameObject m_EffectParent;                      // 特效节点
    private string EffectName = "WS_UI_jihuo";              // 特效
    /// <summary>
    /// Star count recorded by the previous SetStarInfo call. While it is -1 the star effect cannot
    /// play, so the first display after opening never animates.
    /// </summary>
    private int m_lastStarLevel = -1;                      // 上一次星级

    #endregion

    #region 属性

    /// <summary>
    /// 规则灵玉数据
    /// </summary>
    private GuiZeLingYuData m_GuiZeLingYuData
    {
        // Read through on every access, so each Set* call sees the latest server data held in the
        // player data pool.
        get { return GameManager.gameManager.PlayerDataPool.GuiZeLingYuData; }
    }

    #endregion

    #region 初始化

    /// <summary>
    /// 初始化变量
    /// </summary>
    private void InitVariables()
    {
        // Must run before InitInspector, which clears and fills m_StarObj and uses
        // m_FakeObj-independent nodes but assumes these collections exist.
        m_StarObj = new List<GameObject>();
        m_AttrEffectPrefab = "WSUIeffect/WS_UI_shuxingtisheng_01";
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(1301); // 两行文本、比例头像
        m_CurSuitId = -1;
        m_CurPartId = -1;
        m_CurSkillId = -1;
        m_ShowList = new List<Tab_MaiDianSuit>();
        m_PartList = new List<Tab_MaiDianPart>();
        m_FakeObj = new FakeObject();
    }

    /// <summary>
    /// 初始化节点
    /// </summary>
    private void InitInspector()
    {
        // Nodes are bound by fixed position: m_lstGameObj indices 0–27 and m_lstUIButton indices
        // 0–2 must match the order set on the prefab's attribute list. Reordering that list
        // silently binds the wrong widgets.
        AttributeList attrList = GetAttrList();                             // 节点属性列表

        List<GameObject> tmpLstObj = attrList.m_lstGameObj;
        List<UILabel> tmpLstLabel = attrList.m_lstLabel;
        List<UIButton> tmpLstButton = attrList.m_lstUIButton;

        /// 标题栏
        m_Title = CheckAndAddComp<UICommonTitle>(tmpLstObj[0], true);
        m_Title.Init(812, true, false, MONEYTYPE.MONEYTYPE_Silver, MONEYTYPE.MONEYTYPE_ZUANSHI, MONEYTYPE.MONEYTYPE_JIAYUAN);
        m_Title.SetTitle(StrDictionary.GetClientDictionaryString(30079000));

        /// 套装选择
        m_SuitSV = tmpLstObj[1].GetComponent<UIScrollView>();
        m_SuitGrid = tmpLstObj[2].GetComponent<UIGrid>();
        // The centering component sits on the grid object itself, so centering moves the grid's
        // children inside m_SuitSV.
        m_SuitCenter = m_SuitGrid.gameObject.GetComponent<UICenterOnChild>();
        m_SuitUnit = tmpLstObj[3];

        /// 套装列表
        m_PartGrid = tmpLstObj[4].GetComponent<UIGrid>();
        m_PartUnit = tmpLstObj[5];

        /// 套装星级
        m_StateSp = tmpLstObj[6].GetComponent<UISprite>();
        m_StarGrid = tmpLstObj[7].GetComponent<UIGrid>();
        // Cleared first so a repeated InitInspector does not list each star twice.
        m_StarObj.Clear();
        for (int i = 0; i < m_StarGrid.transform.childCount; i++)
        {
            m_StarObj.Add(m_StarGrid.transform.GetChild(i).gameObject);
        }

        /// 属性展示
        m_AttrSV = tmpLstObj[8].GetComponent<UIScrollView>();
        m_AttrGrid = tmpLstObj[9].GetComponent<UIGrid>();
        m_AttrUnit = tmpLstObj[10];

        /// 技能介绍
        m_SkillIcon = tmpLstObj[11].GetComponent<UISprite>();
        m_SkillLock = tmpLstObj[12];
        m_SkillLevel = tmpLstObj[13].GetComponent<UILabel>();
        m_SkillDesc = tmpLstObj[14].GetComponent<UILabel>();

        /// 升级道具
        m_CostItem = tmpLstObj[15];
        m_CostItemCtrl = CheckAndAddComp<UIItemCtrl>(m_CostItem, true);
        m_LevelUpLabel = tmpLstObj[16].GetComponent<UILabel>();
        m_MaxObj = tmpLstObj[17];

        /// 套装照片
        m_PhotoRoot = tmpLstObj[18];
        m_PhotoSp = tmpLstObj[19].GetComponent<UISprite>();
        m_FakeTexture = tmpLstObj[20].GetComponent<UITexture>();
        // The texture shows whatever the FakeObjRoot camera renders. SetFakeObjInfo creates the
        // model with RENDER_MODE.RDTEX so that it appears here.
        m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        m_Step = tmpLstObj[21].GetComponent<UILabel>();                     // 阶级
        m_Name = tmpLstObj[22].GetComponent<UILabel>();                     // 名称

        /// 战力
        m_CombatPowerRoot = tmpLstObj[23];
        m_CombatPowerPrefab = tmpLstObj[24];
        // The combat display is instantiated once under its root. Later refreshes only call
        // SetCombat on the same instance.
        GameObject combatObj = NGUITools.AddChild(m_CombatPowerRoot, m_CombatPowerPrefab, false);
        m_CombatShow = CheckAndAddComp<CombatShow>(combatObj, true);

        /// 红点
        m_StateRedPoint = tmpLstObj[25];
        m_LevelUpRedPoint = tmpLstObj[26];

        /// 特效根节点
        m_EffectParent = tmpLstObj[27];

        /// 按钮
        m_StateBtn = tmpLstButton[0];
        m_SkillPreviewBtn = tmpLstButton[1];
        m_LevelUpBtn = tmpLstButton[2];
        m_StateBtn.onClick.Add(new EventDelegate(OnStateBtnClick));
        // This delegate passes the button's GameObject so that OnSkillPreviewBtnClick can place
        // the tip at the button's position.
        m_SkillPreviewBtn.onClick.Add(new EventDelegate(OnSkillPreviewBtnClick, m_SkillPreviewBtn.gameObject));
        m_LevelUpBtn.onClick.Add(new EventDelegate(OnLevelUpBtnClick));

    }

    #endregion

    #region 界面回调方法
    /// <summary>
    /// Awake calls OnEnable and Start itself, so the events are registered and the first OnShow
    /// fill happens as soon as the component wakes. InitVariables and InitInspector must run first,
    /// because OnShow uses the grids and lists they set up.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }

    void Start()
    {
        OnShow();
    }

    public override void OnEnable()
    {
        // Event_UpdateGZLYPanel is registered twice: once with the parameterless UpdatePanelInfo
        // and once with the int-typed UpdateJumpInfo. Each handler only receives raises made with
        // its own signature.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGZLYPanel, UpdatePanelInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGZLYActivate, UpdateActivateInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GZLYPlayEffect, PlayEffect);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateGZLYPanel, UpdateJumpInfo);
    }

    public override void Update()
    {

    }

    public override void OnDisable()
    {
        // Unregistration has to pass the same delegates with the same generic signatures as
        // OnEnable, or the handlers remain attached.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGZLYPanel, UpdatePanelInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGZLYActivate, UpdateActivateInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GZLYPlayEffect, PlayEffect);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateGZLYPanel, UpdateJumpInfo);
    }

    private void Dispose()
    {
        if (m_FakeObj != null)
        {
            // Hides the preview model. SetFakeObjInfo shows it again through ShowFakeObj when the
            // same model id is selected later.
            m_FakeObj.HideFakeObj(true);
        }
    }

    public override void OnDestroy()
    {
        // Hides the model first, then detaches the event handlers, so no refresh can run against a
        // destroyed panel.
        Dispose();
        OnDisable();
    }

    #endregion

    #region 界面按钮相关方法

    /// <summary>
    /// 子组件显示时调用的方法 (用于强制指引回调)
    /// </summary>
    public void OnShow()
    {
        // The order matters. FillListInfo writes the suit ids into the child names,
        // SetAllSuitRedPoint parses those names, and SetSelectRedPointUnit then clicks a suit,
        // which triggers the whole detail fill.
        SetSuitList();
        SetSuitPosition();
        SetAllSuitRedPoint();
        SetSelectRedPointUnit();

        //刷新一下列表，防止panel未重绘制
        AddAndProcessCoroutine(DelayRefresh());
    }

    /// <summary>
    /// 子组件隐藏时调用的方法 (用于强制指引回调)
    /// </summary>
    public void OnHide()
    {

    }

    /// <summary>
    /// 设置套装列表
    /// </summary>
    private void SetSuitList()
    {
        // Rebuilt from scratch on each OnShow so that suits which stopped passing IsSuitCanShow
        // drop out of the list.
        m_ShowList.Clear();

        List<Tab_MaiDianSuit> lstInfos = DataInstance<Tab_MaiDianSuit>.Instance.ListData;
        for (int i = 0; i < lstInfos.Count; i++)
        {
            Tab_MaiDianSuit tmp = lstInfos[i];
            if (m_GuiZeLingYuData.IsSuitCanShow(tmp.ID))
            {
                m_ShowList.Add(tmp);
            }
        }

        FillListInfo(m_ShowList);
    }

    /// <summary>
    /// Reuses existing grid children by index and instantiates m_SuitUnit only when the grid runs
    /// out. For example, with 5 children and 3 suits, children 0–2 are refilled and children 3–4
    /// are hidden. With no suits, every child is hidden.
    /// </summary>
    private void FillListInfo(List<Tab_MaiDianSuit> vList)
    {
        int index = 0;
        for (int j = 0; j < vList.Count; j++)
        {
            Tab_MaiDianSuit tmp = vList[j];
            GameObject newObj = null;
            if (index < m_SuitGrid.transform.childCount)
            {
                newObj = m_SuitGrid.transform.GetChild(index).gameObject;
            }

            if (newObj == null)
            {
                newObj = GameObject.Instantiate(m_SuitUnit, m_SuitGrid.transform);
            }
            newObj.SetActive(true);
            // The name carries the suit id. OnSuitUnitBtnClick, SetAllSuitRedPoint and the Select*
            // helpers parse it back with int.TryParse.
            newObj.name = tmp.ID.ToString();

            SetSuitUnitInfo(newObj.transform, tmp);
            // Assigned with = rather than +=, so a reused child never stacks several click
            // handlers.
            UIEventListener.Get(newObj).onClick = OnSuitUnitBtnClick;

            index++;
        }

        // 隐藏
        for (int k = index; k < m_SuitGrid.transform.childCount; k++)
        {
            Transform trans = m_SuitGrid.transform.GetChild(k);
            trans.gameObject.SetActive(false);
            // "-1" parses as a negative id, which the name-scanning loops treat as the end of the
            // live entries or as an entry to skip.
            trans.name = "-1";
        }
    }

    /// <summary>
    /// 设置套装选择列表位置
    /// </summary>
    private void SetSuitPosition()
    {
        // The grid is repositioned before the scroll view is reset, so the view measures the final
        // layout of the children.
        m_SuitGrid.Reposition();
        m_SuitSV.ResetPosition();
    }

    // 单个套装设置
    private void SetSuitUnitInfo(Transform vTrans, Tab_MaiDianSuit vData)
    {
        if (vData == null)
        {
            return;
        }

        UILabel label = null;
        UISprite sp = null;

        // Each child is looked up by name and is optional; a unit prefab missing "UnSelect",
        // "Select" or "Name" simply leaves that part unset.
        Transform tran = vTrans.Find("UnSelect");
        if (tran != null)
        {
            sp = tran.GetComponent<UISprite>();
            UIManager.SetSprite(sp, vData.Nameicon);
        }

        tran = vTrans.Find("Select");
        if (tran != null)
        {
            sp = tran.GetComponent<UISprite>();
            UIManager.SetSprite(sp, vData.NameiconSelect);
        }

        tran = vTrans.Find("Name");
        if (tran != null)
        {
            label = tran.GetComponent<UILabel>();
            UIManager.SetLabel(label, vData.Name);
        }
    }

    // 单个按钮选中
    private void SetButtonSelect(Transform vTrans, bool bSelect)
    {
        // The collider is disabled while the unit is selected, so clicking the selected suit again
        // does not fire OnSuitUnitBtnClick. ClearAllButtonSelect re-enables it.
        BoxCollider boxCollider = vTrans.GetComponent<BoxCollider>();
        if (boxCollider != null)
        {
            boxCollider.enabled = !bSelect;
        }

        Transform tran = vTrans.Find("Select");
        if (tran != null)
        {
            tran.gameObject.SetActive(bSelect);
        }

        tran = vTrans.Find("UnSelect");
        if (tran != null)
        {
            tran.gameObject.SetActive(!bSelect);
        }
    }

    /// <summary>
    /// 清除所有按钮选中
    /// </summary>
    private void ClearAllButtonSelect()
    {
        // Walks every child, hidden ones included, so no stale highlight or disabled collider
        // survives a list rebuild.
        for (int j = 0; j < m_SuitGrid.transform.childCount; j++)
        {
            Transform trans = m_SuitGrid.transform.GetChild(j);
            SetButtonSelect(trans, false);
        }
    }

    // 设置套装位置
    private void SetSuitCenterOn(GameObject vGo, int vId)
    {
        // Does nothing when the grid has fewer than 4 children; hidden children count toward this
        // number.
        if (m_SuitGrid.transform.childCount < 4)
        {
            return;
        }

        bool needCenter = true;
        for (int i = 0; i < m_SuitGrid.transform.childCount; i++)
        {
            // A suit among the first three children disables the centering component instead of
            // centering on it. For example, a suit at index 1 leaves the view where it is, while a
            // suit at index 5 is centred.
            if (m_SuitGrid.transform.GetChild(i).name == vId.ToString() && i < 3)
            {
                needCenter = false;
                m_SuitCenter.enabled = false;
                break;
            }
        }
        if (needCenter)
        {
            m_SuitCenter.CenterOn(vGo.transform);
        }
    }

    /// <summary>
    /// 设置部件列表
    /// </summary>
    private void SetPartList()
    {
        // Walks the static ItemList and the server Parts side by side by index. Entry i is skipped
        // when ItemList[i] is 0 or less, when the server has no Parts or fewer than i+1 of them,
        // or when no table row exists.
        m_PartList.Clear();

        Tab_MaiDianSuit maidianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (maidianSuit == null)
        {
            return;
        }

        // 服务器数据
        SMDMaiDianSuit suitUnit = m_GuiZeLingYuData.GetSuitUnit(m_CurSuitId);
        if (suitUnit == null) { return; }

        for (int i = 0; i < maidianSuit.ItemList.Count; i++)
        {
            // 获取服务器数据对应的静态表数据
            if (maidianSuit.ItemList[i] > 0 && suitUnit.Parts != null && i < suitUnit.Parts.Count)
            {
                // 静态表
                Tab_MaiDianPart maidian = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_GuiZeLingYuData.GetSuitPartIdByLevel(maidianSuit.ItemList[i], suitUnit.Parts[i].Level));
                if (maidian == null) { continue; }

                m_PartList.Add(maidian);
            }

        }

        FillPartListInfo(m_PartList);
    }

    // 列表显示
    private void FillPartListInfo(List<Tab_MaiDianPart> vList)
    {
        int index = 0;
        for (int j = 0; j < vList.Count; j++)
        {
            Tab_MaiDianPart tmp = vList[j];
            GameObject newObj = null;
            if (index < m_PartGrid.transform.childCount)
            {
                newObj = m_PartGrid.transform.GetChild(index).gameObject;
            }

            if (newObj == null)
            {
                newObj = GameObject.Instantiate(m_PartUnit, m_PartGrid.transform);
            }
            newObj.SetActive(true);
            // Names the unit with the level-1 row id of its part family. Without IsLevelHundred,
            // ID 2003 becomes 2003/10*10+1 = 2001; with IsLevelHundred, ID 5047 becomes
            // 5047/1000*1000+1 = 5001. Clicks and SetSelectPartUnit therefore always see the same
            // id whatever the current level is.
            newObj.name = tmp.IsLevelHundred ? (tmp.ID / 1000 * 1000 + 1).ToString() : (tmp.ID / 10 * 10 + 1).ToString();                   // 非服务器数据位置

            SetPartUnitInfo(newObj.transform, tmp);
            UIEventListener.Get(newObj).onClick = OnPartUnitBtnClick;

            index++;
        }

        // 隐藏
        for (int k = index; k < m_PartGrid.transform.childCount; k++)
        {
            Transform trans = m_PartGrid.transform.GetChild(k);
            trans.gameObject.SetActive(false);
            trans.name = "-1";
        }

        // The grid is repositioned, then moved back to its origin so that a rebuilt list starts
        // from the top. DelayRefresh repeats this reset a moment later.
        m_PartGrid.Reposition();
        m_PartGrid.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// 单个部件设置
    /// </summary>
    /// <param name="vTrans"></param>
    /// <param name="vData"></param>
    private void SetPartUnitInfo(Transform vTrans, Tab_MaiDianPart vData)
    {
        if (vData == null)
        {
            return;
        }

        SMDMaiDianSuit suitUnit = m_GuiZeLingYuData.GetSuitUnit(m_CurSuitId);
        if (suitUnit == null) { return; }

        // The icon uses the row's PayItemID. When that is 0 or less, the previous row's item is
        // used instead: for example, row 1010 without a pay item shows the item of row 1009.
        int itemId = vData.PayItemID;
        if (itemId <= 0)
        {
            Tab_MaiDianPart tmp = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(vData.ID - 1);     // 用上一个的道具
            if (tmp == null) { return; }

            itemId = tmp.PayItemID;
        }
        Tab_CommonItem simpleInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
        if (simpleInfo == null) { return; }

        UILabel label = null;
        Transform tran = vTrans.Find("SquareItemBig");
        if (tran != null)
        {
            CItem item = new CItem();
            item.ItemId = simpleInfo.Id;
            item.ItemCount = 1;

            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(tran.gameObject, true);
            // Finds the server part of the same family with the same divisor as the naming rule:
            // server Id 3005 matches row 3001 because 3005/10 == 3001/10. The need count becomes 2
            // when that part is at level 0 and 1 otherwise.
            for (int j = 0; j < suitUnit.Parts.Count; j++)
            {
                if ((vData.IsLevelHundred ? suitUnit.Parts[j].Id / 1000 == vData.ID / 1000 : suitUnit.Parts[j].Id / 10 == vData.ID / 10)) // 对应部件
                {
                    itemCtrl.SetNeedCount(suitUnit.Parts[j].Level == 0 ? 2 : 1, true);                                       
                }
            }

            itemCtrl.ChangeItem(item, m_BitNum);
            // The count label is blanked so the unit shows only the icon and the name.
            itemCtrl.SetCountLabel("");
            itemCtrl.SetBtnOnClickNoneBtn();
        }

        tran = vTrans.Find("Name");
        if (tran != null)
        {
            label = tran.GetComponent<UILabel>();
            UIManager.SetLabel(label, simpleInfo.Name);
        }

        tran = vTrans.Find("SelectIcon");
        if (tran != null)
        {
            label = tran.GetComponent<UILabel>();
            UIManager.SetLabel(label, simpleInfo.Name);
        }
    }

    /// <summary>
    /// 部件是否显示选中
    /// </summary>
    /// <param name="vTrans"></param>
    /// <param name="bSelect"></param>
    private void SetPartButtonSelect(Transform vTrans, bool bSelect)
    {
        // Only the "Select" child is toggled and the collider stays on. Clicking an already
        // selected part therefore still reaches OnPartUnitBtnClick, which handles it through its
        // repeat-click branch.
        Transform tran = vTrans.Find("Select");
        if (tran != null)
        {
            tran.gameObject.SetActive(bSelect);
        }
    }

    /// <summary>
    /// 清楚所有部件按钮选中
    /// </summary>
    private void ClearAllPartButtonSelect()
    {
        for (int j = 0; j < m_PartGrid.transform.childCount; j++)
        {
            Transform trans = m_PartGrid.transform.GetChild(j);
            SetPartButtonSelect(trans, false);
        }
    }

    /// <summary>
    /// 设置激活按钮状态
    /// </summary>
    private void SetStateBtnInfo()
    {
        Tab_MaiDianSuit maidianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (maidianSuit == null)
        {
            return;
        }

        // 服务器数据
        SMDMaiDianSuit suitUnit = m_GuiZeLingYuData.GetSuitUnit(m_CurSuitId);
        if (suitUnit == null) { return; }


        // The state sprite follows only the suit level (greater than 0 or not). The button is
        // hidden when this suit is the one that m_GuiZeLingYuData.CurSuitId reports.
        UIManager.SetSprite(m_StateSp, suitUnit.Level > 0 ? "Word_02" : "Word_01");
        m_StateBtn.gameObject.SetActive(m_CurSuitId != m_GuiZeLingYuData.CurSuitId);        // 当前穿戴套装不能激活

    }

    /// <summary>
    /// 延迟刷新列表
    /// </summary>
    /// <returns></returns>
    private IEnumerator DelayRefresh()
    {
        // After 0.1 seconds the part grid is moved back to its origin once more, after the
        // immediate reset in FillPartListInfo.
        yield return new WaitForSeconds(0.1f);
        m_PartGrid.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// 设置星级信息
    /// </summary>
    /// <param name="isLevelUp">是否升级</param>
    private void SetStarInfo(bool isLevelUp = false)
    {
        // The row for the current level comes from GetSuitPartLevelId. Its id encodes the level,
        // which is then turned into a number of lit stars.
        Tab_MaiDianPart tMaiDianPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_GuiZeLingYuData.GetSuitPartLevelId(m_CurSuitId, m_CurPartId));

        if (tMaiDianPart == null) { return; }

        if (tMaiDianPart.IsLevelHundred)
        {
            // A hundred-level part lights one star per 20 levels. For example, ID 5047 gives level
            // 47, and 47/20 = 2, so stars 0 and 1 are lit and star 2 is marked as current.
            int LevelOfOne = tMaiDianPart.ID % 1000;
            int light = LevelOfOne / 20;

            for (int i = 0; i < m_StarObj.Count; i++)
            {
                Transform tran = m_StarObj[i].transform.GetChild(1);        // 当前
                if (tran != null)
                {
                    tran.gameObject.SetActive(i == light);
                }

                tran = m_StarObj[i].transform.GetChild(2);                  // 点亮
                if (tran != null)
                {
                    tran.gameObject.SetActive(i < light);

                }

                // Only the newest lit star (index light-1) can replay its effect, and only on an
                // upgrade refresh where the star count rose above m_lastStarLevel. For example, a
                // previous value of 2 and a new value of 3 replay star 2's effect. With light 0 no
                // index matches, so nothing plays.
                if (i == light - 1)
                {
                    if (m_lastStarLevel >= 0 && isLevelUp)
                    {
                        if (m_lastStarLevel < light)
                        {
                            m_lastStarLevel = light;
                            tran = m_StarObj[i].transform.GetChild(3);      // 特效
                            if (tran != null)
                            {
                                // Deactivating and then reactivating the effect object restarts it
                                // even if it was already active.
                                tran.gameObject.SetActive(false);
                                tran.gameObject.SetActive(true);
                            }
                        }
                    }
                }
                
            }

            // The star count is recorded on every call, so a plain part selection with isLevelUp
            // false updates the baseline without playing anything.
            if (m_lastStarLevel != light)
            {
                m_lastStarLevel = light;
            }
        }
        else
        {
            // For ordinary parts the last digit is the star count. For example, row 2003 lights
            // stars 0–2 and marks star 3 as current.
            int light = tMaiDianPart.ID % 10;

            for (int i = 0; i < m_StarObj.Count; i++)
            {
                Transform tran = m_StarObj[i].transform.GetChild(1);        // 当前
                if (tran != null)
                {
                    tran.gameObject.SetActive(i == light);
                }

                tran = m_StarObj[i].transform.GetChild(2);                  // 点亮
                if (tran != null)
                {
                    tran.gameObject.SetActive(i < light);
                    
                }

                if (i == light - 1)
                {
                    if (m_lastStarLevel >= 0 && isLevelUp)
                    {
                        if (m_lastStarLevel < light)
                        {
                            m_lastStarLevel = light;

                            tran = m_StarObj[i].transform.GetChild(3);      // 特效
                            if (tran != null)
                            {
                                tran.gameObject.SetActive(false);
                                tran.gameObject.SetActive(true);
                            }
                        }
                    }
                }
            }

            if (m_lastStarLevel != light)
            {
                m_lastStarLevel = light;
            }
        }

    }

    /// <summary>
    /// 设置属性展示
    /// </summary>
    private void SetAttrInfo()
    {
        // The next level's row is assumed to be id+1. If that row is missing, the part is at its
        // maximum and no increase can be shown.
        int vNowId = m_GuiZeLingYuData.GetSuitPartLevelId(m_CurSuitId, m_CurPartId);                  // 静态ID
        int vNextId = vNowId + 1;

        Tab_MaiDianPart maidianInfo = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(vNowId);
        if (maidianInfo == null)
        {
            return;
        }
        int level = maidianInfo.IsLevelHundred ? vNowId % 1000 : vNowId % 10;

        Tab_MaiDianPart maidianInfo1 = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(vNextId);

        // 服务器数据
        SMDMaiDianPart partUnit = m_GuiZeLingYuData.GetPartUnit(m_CurSuitId, m_CurPartId);     // 服务器动态数据
        if (partUnit == null)
        {
            return;
        }

        int index = 0;
        // Iterates the current row's AttributeIDList and indexes AttributeValueList and the next
        // row's lists with the same j. All these lists must be parallel and at least as long as
        // the current row's id list.
        for (int j = 0; j < maidianInfo.AttributeIDList.Count; j++)
        {
            int attrId = maidianInfo.AttributeIDList[j];
            int attrValue = maidianInfo.AttributeValueList[j];

            // At level 0 the next row's attributes are shown instead. Because the shown value is
            // then the next row's own value, the difference computed below is 0 and "NextValue"
            // stays hidden. For example, row 2000 displays the values of row 2001 with no
            // increase.
            if (level == 0 && maidianInfo1 != null)
            {
                attrId = maidianInfo1.AttributeIDList[j];               // 使用下一个的属性信息
                attrValue = maidianInfo1.AttributeValueList[j];
            }

            GameObject newObj = null;
            if (index < m_AttrGrid.transform.childCount)
            {
                newObj = m_AttrGrid.transform.GetChild(index).gameObject;
            }

            if (newObj == null)
            {
                newObj = GameObject.Instantiate(m_AttrUnit, m_AttrGrid.transform);
            }
            newObj.SetActive(true);
            // Rows are named after the attribute id. SetEffectInfo relies on grid child j matching
            // attribute j as written here.
            newObj.name = attrId.ToString();

            Transform trans = newObj.transform;
            Transform tran = trans.Find("Name");                // 属性名
            if (tran != null)
            {
                UIManager.SetLabel(tran.GetComponent<UILabel>(), UITool.GetFormatAttrName(attrId) + "：");
            }

            tran = trans.Find("CurValue");                      // 当前属性值
            if (tran != null)
            {
                UIManager.SetLabel(tran.GetComponent<UILabel>(), UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId));
            }

            tran = trans.Find("NextValue");                     // 下一个属性提升值
            if (tran != null)
            {
                if (maidianInfo1 != null)
                {
                    tran.gameObject.SetActive(true);
                    // The increase is the next row's value minus the value shown: current 100 and
                    // next 150 display "+50". A difference of 0 or less hides the label.
                    int next = maidianInfo1.AttributeValueList[j] - attrValue;
                    if (next > 0)
                    {
                        tran.gameObject.SetActive(true);
                        UIManager.SetLabel(tran.GetComponent<UILabel>(), "+" + UIManager.GetAttrValueTxt(next, (EPropertyType)attrId));
                    }
                    else
                    {
                        tran.gameObject.SetActive(false);
                    }
                }
                else
                {
                    tran.gameObject.SetActive(false);
                }

            }

            index++;
        }

        //隐藏
        for (int k = index; k < m_AttrGrid.transform.childCount; k++)
        {
            Transform trans = m_AttrGrid.transform.GetChild(k);
            trans.gameObject.SetActive(false);
            trans.name = "-1";
        }

        m_AttrGrid.Reposition();
    }

    /// <summary>
    /// 设置技能说明
    /// </summary>
    private void SetSkillInfo()
    {
        Tab_MaiDianSuit maidianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (maidianSuit == null)
        {
            return;
        }
        // 服务器数据
        SMDMaiDianSuit suitUnit = m_GuiZeLingYuData.GetSuitUnit(m_CurSuitId);
        if (suitUnit == null) { return; }


        // The skill follows the suit level. At level 0, SkillList[0] is shown with the lock
        // visible; at level n, SkillList[n-1] is shown unlocked (level 3 uses index 2).
        // m_CurSkillId, which the preview button uses, changes only when the skill row exists.
        int Level = suitUnit.Level;
        if (Level == 0)
        {
            // 被动技能
            Tab_PassiveSkillBase tmpSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(maidianSuit.SkillList[0]);
            if (tmpSkillBase == null)
            {
                return;
            }
            m_CurSkillId = maidianSuit.SkillList[0];
            UIManager.SetSkillIcon(m_SkillIcon, tmpSkillBase.Icon);
            m_SkillLock.SetActive(true);
            UIManager.SetLabel(m_SkillLevel, Level.ToString());
            UIManager.SetLabel(m_SkillDesc, StrDictionary.GetClientDictionaryString(tmpSkillBase.SkillDescId));
        }
        else
        {
            Tab_PassiveSkillBase tmpSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(maidianSuit.SkillList[Level - 1]);
            if (tmpSkillBase == null)
            {
                return;
            }
            m_CurSkillId = maidianSuit.SkillList[Level - 1];
            UIManager.SetSkillIcon(m_SkillIcon, tmpSkillBase.Icon);
            m_SkillLock.SetActive(false);
            UIManager.SetLabel(m_SkillLevel, Level.ToString());
            UIManager.SetLabel(m_SkillDesc, StrDictionary.GetClientDictionaryString(tmpSkillBase.SkillDescId));
        }

    }

    /// <summary>
    /// 升级道具信息
    /// </summary>
    private void SetItemInfo()
    {
        int vNowId = m_GuiZeLingYuData.GetSuitPartLevelId(m_CurSuitId, m_CurPartId);                  // 静态ID
        int vNextId = vNowId + 1;

        Tab_MaiDianPart maidianInfo = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(vNowId);
        if (maidianInfo == null)
        {
            return;
        }

        int level = maidianInfo.IsLevelHundred ? vNowId % 1000 : vNowId % 10;

        Tab_MaiDianPart maidianInfo1 = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(vNextId);
            
        // 服务器数据
        SMDMaiDianPart partUnit = m_GuiZeLingYuData.GetPartUnit(m_CurSuitId, m_CurPartId);     // 服务器动态数据
        if (partUnit == null)
        {
            return;
        }

        // The presence of a next-level row decides between two states: cost item plus upgrade
        // button, or the max marker alone.
        if (maidianInfo1 != null)
        {
            m_CostItem.SetActive(true);
            m_LevelUpBtn.gameObject.SetActive(true);
            m_MaxObj.SetActive(false);

            CItem item = new CItem();
            item.ItemId = maidianInfo.PayItemID;
            // The item control is given the owned count from the backpack and the needed count
            // PayItem, both taken from the current row.
            item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(maidianInfo.PayItemID);

            m_CostItemCtrl.SetNeedCount(maidianInfo.PayItem, true);
            m_CostItemCtrl.ChangeItem(item, m_BitNum);
            m_CostItemCtrl.SetBtnOnClickNoneBtn();

            // The button caption uses a different dictionary string at level 0 than at higher
            // levels.
            UIManager.SetLabel(m_LevelUpLabel, level == 0 ? StrDictionary.GetClientDictionaryString(30079004): StrDictionary.GetClientDictionaryString(30079005));
        }
        else
        {
            m_CostItem.SetActive(false);
            m_LevelUpBtn.gameObject.SetActive(false);
            m_MaxObj.SetActive(true);
        }
    }

    /// <summary>
    /// 设置模型图片信息
    /// </summary>
    private void SetPhotoInfo()
    {
        Tab_MaiDianSuit maidianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (maidianSuit == null)
        {
            return;
        }

        // 图片显示
        UIManager.SetSprite(m_PhotoSp, maidianSuit.Photo);
        // The photo root is placed at the suit's table PositionX/PositionY, so each suit can
        // position its own picture.
        m_PhotoRoot.transform.localPosition = new Vector3(maidianSuit.PositionX, maidianSuit.PositionY, 0);
    }

    /// <summary>
    /// 设置模型
    /// </summary>
    private void SetFakeObjInfo()
    {
        Tab_MaiDianSuit maidianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (maidianSuit == null)
        {
            return;
        }

        // 相机显示
        int FobjId = maidianSuit.Model;

        // The model is rebuilt only when none exists yet or the model id changes. Otherwise the
        // existing model is re-shown, which also undoes the hide done in Dispose.
        if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != FobjId)
        {
            m_FakeObj.initFakeObject(FobjId,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                EFakeObjActivityAvatarType.Type_UIShow,
                null,
                null,
                -1,
                -1,
                MODEL_BG_TYPE.NONE,
                RENDER_MODE.RDTEX,
                ROTATE_TYPE.NONE
                );
        }
        else
        {
            m_FakeObj.ShowFakeObj();
        }
    }

    /// <summary>
    /// 设置套装阶级与名称
    /// </summary>
    private void SetStepInfo()
    {
        // 服务器数据
        SMDMaiDianSuit suitUnit = m_GuiZeLingYuData.GetSuitUnit(m_CurSuitId);         // 动态数据
        if (suitUnit == null) { return; }

        Tab_MaiDianSuit maidianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (maidianSuit == null)
        {
            return;
        }

        // The step label appears only once the suit level is above 0; the name is always set.
        if (suitUnit.Level > 0)
        {
            m_Step.gameObject.SetActive(true);
            UIManager.SetLabel(m_Step, StrDictionary.GetClientDictionaryString(1672060, suitUnit.Level));
        }
        else
        {
            m_Step.gameObject.SetActive(false);
        }

        UIManager.SetLabel(m_Name, maidianSuit.Name);
    }

    /// <summary>
    /// 设置战力
    /// </summary>
    private void SetCombatPowerInfo()
    {
        Tab_MaiDianSuit maidianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (maidianSuit == null)
        {
            return;
        }
        // 服务器数据
        SMDMaiDianSuit suitUnit = m_GuiZeLingYuData.GetSuitUnit(m_CurSuitId);         // 动态数据
        if (suitUnit == null) { return; }

        // Combat power is the sum, over every server part, of value × Ratio from
        // Tab_AttrPowerBase, skipping negative ids and values of 0 or less. For example, 100 at
        // ratio 1.5 plus 40 at ratio 2 gives 230. The cast to long drops any fraction.
        float total = 0;
        for (int i = 0; i < suitUnit.Parts.Count; i++)
        {
            int vNowId = m_GuiZeLingYuData.GetSuitPartLevelId(m_CurSuitId, suitUnit.Parts[i].Id);                  // 静态ID
            Tab_MaiDianPart maidianInfo = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(vNowId);
            if (maidianInfo == null)
            {
                continue;
            }

            for (int j = 0; j < maidianInfo.AttributeIDList.Count; j++)
            {
                if (maidianInfo.AttributeIDList[j] >= 0 && maidianInfo.AttributeValueList[j] > 0)
                {
                    total += maidianInfo.AttributeValueList[j] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(maidianInfo.AttributeIDList[j]).Ratio;
                }
            }
        }

        if (m_CombatShow != null)
        {
            m_CombatShow.SetCombat((long)total);
        }

    }

    /// <summary>
    /// 特效展示
    /// </summary>
    private void SetEffectInfo()
    {
        int vNowId = m_GuiZeLingYuData.GetSuitPartLevelId(m_CurSuitId, m_CurPartId);                  // 静态ID

        Tab_MaiDianPart maidianInfo = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(vNowId);
        // The previous row (id-1) is the level just left after an upgrade. Attributes whose value
        // differs from that row get the effect. When either row is missing, for instance on the
        // first row of a part, nothing plays.
        Tab_MaiDianPart maidianInfo1 = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(vNowId - 1);

        if (maidianInfo == null || maidianInfo1 == null) 
        {
            return; 
        }

        Transform grid = null;
        Transform eff = null;
        for (int j = 0; j < m_AttrGrid.transform.childCount; j++)
        {
            grid = m_AttrGrid.transform.GetChild(j);             // AttrUnit节点
            // Hidden leftover rows are skipped; j still indexes the attribute lists of the current
            // row.
            if (!grid.gameObject.activeSelf)
            {
                continue;
            }

            eff = m_AttrGrid.transform.GetChild(j).Find("EffectParent");   // 特效根节点

            if (maidianInfo.AttributeIDList[j] >= 0)
            {
                if (eff != null && maidianInfo.AttributeValueList[j] != maidianInfo1.AttributeValueList[j])
                {
                    EffectManager.Instance.CreateEffect(m_AttrEffectPrefab, eff.gameObject, 0, "AttrEffect", 300, null, false);
                }
            }
        }
    }

    /// <summary>
    /// 设置所有套装红点展示
    /// </summary>
    private void SetAllSuitRedPoint()
    {
        GameObject gird = null;
        for (int j = 0; j < m_SuitGrid.transform.childCount; j++)
        {
            gird = m_SuitGrid.transform.GetChild(j).gameObject;
            int maidianId = -1;
            // An unparsable name ends the whole scan. Names of "-1" are skipped so that hidden
            // units keep whatever red point state they had.
            if (!int.TryParse(gird.name, out maidianId))
            {
                return;
            }

            if (maidianId < 0)
            {
                continue;
            }
            Transform tran = gird.transform.Find("RedPoint");
            if (tran != null)
            {
                SetSuitRedPoint(maidianId, tran);
            }
            

        }
    }

    /// <summary>
    /// 设置套装红点展示
    /// </summary>
    private void SetSuitRedPoint(int vSuitId, Transform vTrans)
    {
        vTrans.gameObject.SetActive(m_GuiZeLingYuData.CanShowSuitUnitRedPoint(vSuitId));
    }

    /// <summary>
    /// 设置所有部件红点展示
    /// </summary>
    private void SetAllPartRedPoint()
    {
        GameObject gird = null;
        // Same scan as the suit version, but each part red point is checked against the currently
        // selected suit.
        for (int j = 0; j < m_PartGrid.transform.childCount; j++)
        {
            gird = m_PartGrid.transform.GetChild(j).gameObject;
            int maidianId = -1;
            if (!int.TryParse(gird.name, out maidianId))
            {
                return;
            }

            if (maidianId < 0)
            {
                continue;
            }
            Transform tran = gird.transform.Find("RedPoint");
            if (tran != null)
            {
                SetPartRedPoint(m_CurSuitId, maidianId, tran);
            }

        }
    }

    /// <summary>
    /// 设置部件红点展示
    /// </summary>
    private void SetPartRedPoint(int vSuitId, int vPartId, Transform vTrans)
    {
        vTrans.gameObject.SetActive(m_GuiZeLingYuData.CanShowPartUnitLvUpRedPoint(vSuitId, vPartId));
    }

    // 设置激活红点
    private void SetStateRedPoint()
    {
        m_StateRedPoint.SetActive(m_GuiZeLingYuData.CanShowSuitUnitActiveRedPoint(m_CurSuitId));
    }

    // 设置升级红点
    private void SetLevelUpRedPoint()
    {
        m_LevelUpRedPoint.SetActive(m_GuiZeLingYuData.CanShowPartUnitLvUpRedPoint(m_CurSuitId, m_CurPartId));
    }

    #endregion

    #region 事件回调

    /// <summary>
    /// 更新界面信息
    /// </summary>
    private void UpdatePanelInfo()
    {
        // Full refresh after a panel update event. The stars are drawn with isLevelUp true so a
        // new star can animate. SetPartList redraws icons and need counts. SetEffectInfo runs
        // after SetAttrInfo because it reads the attribute rows that call has just laid out. The
        // red points are refreshed last.
        SetStepInfo();
        SetCombatPowerInfo();
        SetStarInfo(true);
        SetPartList();
        SetAttrInfo();
        SetSkillInfo();
        SetItemInfo();
        SetEffectInfo();

        SetAllSuitRedPoint();
        SetAllPartRedPoint();
        SetStateRedPoint();
        SetLevelUpRedPoint();
    }

    // 更新最后操作的信息
    private void UpdateActivateInfo()
    {
        // Only the state sprite and the state button visibility are refreshed; the rest of the
        // panel is left as it is.
        SetStateBtnInfo();
    }

    // 跳转到指定界面
    private void UpdateJumpInfo(int vId)
    {

    }

    // 播放特效
    private void PlayEffect()
    {
        // The effect path is the WSUIeffect folder plus EffectName; EffectName is also passed as
        // the effect's name.
        EffectManager.Instance.CreateEffect("WSUIeffect/" + EffectName, m_EffectParent, 0, EffectName, 2000, null, false);
    }

    // 单个套装按钮回调
    private void OnSuitUnitBtnClick(GameObject vGo)
    {
        // The suit id is parsed back from the unit's name written by FillListInfo. Names that do
        // not parse, or ids with no table row, are ignored before any state changes.
        int vSuitId = -1;
        if (!int.TryParse(vGo.name, out vSuitId))
        {
            return;
        }

        Tab_MaiDianSuit maidianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(vSuitId);
        if (maidianSuit == null)
        {
            return;
        }

        m_CurSuitId = vSuitId;

        ClearAllButtonSelect();
        SetButtonSelect(vGo.transform, true);

        SetSuitCenterOn(vGo, vSuitId);
        // The part grid must be rebuilt before SetSelectPartUnit runs, because that call finds the
        // part by scanning the new child names.
        SetPartList();

        SetPhotoInfo();
        SetFakeObjInfo();
        SetStepInfo();
        SetCombatPowerInfo();
        SetAllPartRedPoint();
        SetStateRedPoint();

        // The first ItemList entry is matched against the part unit names, which hold level-1 row
        // ids. If none matches, no part is selected and the detail widgets keep their previous
        // contents.
        SetSelectPartUnit(maidianSuit.ItemList[0]);
    }

    /// <summary>
    /// 选择第一个
    /// </summary>
    private void SetSelectFirstUnit()
    {
        // Clicks child 0 whatever its state. OnSuitUnitBtnClick then rejects it if its name does
        // not parse or has no table row.
        if (m_SuitGrid.transform.childCount > 0)
        {
            OnSuitUnitBtnClick(m_SuitGrid.transform.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// 选中套装
    /// </summary>
    private void SetSelectIdUnit(int vSuitId)
    {
        // Scans for the given suit id and stops at the first name of 0 or less, since hidden "-1"
        // children follow the live ones. When the suit is not found, it falls back to the first
        // suit.
        int maidianId = -1;
        GameObject gird = null;

        for (int j = 0; j < m_SuitGrid.transform.childCount; j++)
        {
            gird = m_SuitGrid.transform.GetChild(j).gameObject;
            if (!int.TryParse(gird.name, out maidianId))
            {
                continue;
            }

            if (maidianId <= 0)
            {
                break;
            }

            if (maidianId == vSuitId)
            {
                OnSuitUnitBtnClick(gird);
                return;
            }
        }

        SetSelectFirstUnit();
    }

    /// <summary>
    /// 选中具有激活提示的单位
    /// </summary>
    private void SetSelectRedPointUnit()
    {
        // Selects the first visible suit that currently shows a red point, or the first suit if
        // none does. The scan stops at the first unparsable or negative name.
        int maidianId = -1;
        GameObject gird = null;

        for (int j = 0; j < m_SuitGrid.transform.childCount; j++)
        {
            gird = m_SuitGrid.transform.GetChild(j).gameObject;
            if (!int.TryParse(gird.name, out maidianId))
            {
                break;
            }

            if (maidianId < 0)
            {
                break;
            }

            if (m_GuiZeLingYuData.CanShowSuitUnitRedPoint(maidianId))
            {
                OnSuitUnitBtnClick(m_SuitGrid.transform.GetChild(j).gameObject);
                return;
            }
        }

        SetSelectFirstUnit();
    }

    #region 部件列表

    /// <summary>
    /// 部件按钮回调
    /// </summary>
    private void OnPartUnitBtnClick(GameObject vGo)
    {
        // The part id is the level-1 row id that FillPartListInfo stored in the name.
        int vPartId = -1;
        if (!int.TryParse(vGo.name, out vPartId))
        {
            return;
        }

        Tab_MaiDianPart maidianPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(vPartId);
        if (maidianPart == null)
        {
            return;
        }

        // Clicking the part that is already selected does not reload it. Instead, the click is
        // forwarded to the item control's own no-button click handling.
        if (m_CurPartId == vPartId)
        {
            Transform tran = vGo.transform.Find("SquareItemBig");
            if (tran != null)
            {
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(tran.gameObject, true);

                if (itemCtrl == null)
                {
                    return;
                }
                itemCtrl.BtnOnClickNoneBtn();
            }
        }
        else
        {
            // A new part is stored first, because every call below reads m_CurPartId and
            // m_CurSuitId.
            m_CurPartId = vPartId;

            ClearAllPartButtonSelect();
            SetPartButtonSelect(vGo.transform, true);

            SetStateBtnInfo();
            SetStarInfo();
            SetAttrInfo();
            SetSkillInfo();
            SetItemInfo();
            SetLevelUpRedPoint();
        }
    }

    /// <summary>
    /// 选中部件
    /// </summary>
    private void SetSelectPartUnit(int vPartId)
    {
        int maidianId = -1;
        GameObject gird = null;

        for (int j = 0; j < m_PartGrid.transform.childCount; j++)
        {
            gird = m_PartGrid.transform.GetChild(j).gameObject;
            if (!int.TryParse(gird.name, out maidianId))
            {
                continue;
            }

            if (maidianId <= 0)
            {
                return;
            }

            if (maidianId == vPartId)
            {
                OnPartUnitBtnClick(gird);
                return;
            }
        }
    }

    #endregion

    #region 底部按钮

    /// <summary>
    /// 激活按钮背后
    /// </summary>
    private void OnStateBtnClick()
    {
        Tab_MaiDianSuit maidianSuit = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (maidianSuit == null)
        {
            return;
        }

        // 服务器数据
        SMDMaiDianSuit suitUnit = m_GuiZeLingYuData.GetSuitUnit(m_CurSuitId);         // 动态数据
        if (suitUnit == null) { return; }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        // A suit with level above 0 sends Action 3 and any other suit sends Action 2. Nothing in
        // the panel changes here; the display follows only through the registered event callbacks.
        if (suitUnit.Level > 0)     // 已激活，取消激活
        {
            CG_MaiDianSuit_Ask msg = new CG_MaiDianSuit_Ask();  // 卸下套装
            msg.MaiDian = 601;                                  // 温泉ID暂时传601
            msg.Action = 3;
            msg.SuitId = m_CurSuitId;

            NetworkSystem.Instance.SendMessage(msg);
        }
        else                        // 激活
        {
            CG_MaiDianSuit_Ask msg = new CG_MaiDianSuit_Ask();      // 穿戴套装
            msg.MaiDian = 601;                                      // 温泉ID暂时传601
            msg.Action = 2;
            msg.SuitId = m_CurSuitId;

            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    // 预览技能
    private void OnSkillPreviewBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        // The button's world position is converted into the local space of the first UIRoot so the
        // tip opens next to the button. The tip shows the skill last stored by SetSkillInfo.
        Vector3 pos = go.transform.position;
        Vector3 showPos = UIRoot.list[0].transform.InverseTransformPoint(pos);
        TipsManager.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, showPos, m_CurSkillId);
    }

    // 升级按钮
    private void OnLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        // The sound plays before this guard, so a click with no suit or part selected is still
        // heard but sends nothing.
        if (m_CurSuitId < 0 || m_CurPartId < 0)
        {
            return;
        }

        CG_MaiDianSuit_Ask msg = new CG_MaiDianSuit_Ask();              // 升级部件
        msg.MaiDian = 601;                                              // 温泉ID暂时传601
        msg.Action = 1;
        msg.SuitId = m_CurSuitId;
        // Param carries the selected part's level-1 row id, not the row id of its current level.
        msg.Param = m_CurPartId;

        NetworkSystem.Instance.SendMessage(msg);
    }

    #endregion

    #endregion
}
