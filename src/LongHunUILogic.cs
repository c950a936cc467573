/*
 * Drives a panel that lists the suits the player data pool allows to be shown and the parts of the
 * selected suit. For the selected part it shows stars, attributes, passive skill, upgrade cost,
 * photo, 3D model and combat power. Awake wires widgets from the inspector list, then calls
 * OnEnable and Start, whose OnShow fills the suit grid and selects a suit. Selecting a suit fills
 * the part grid and tries to select the part named by the suit's first ItemList entry. Selection
 * lives in m_CurSuitId and m_CurPartId, which the Set*Info methods read, so a suit must be chosen
 * before its part views refresh. Button clicks send CG_MaiDianSuit_Ask requests, and the panel
 * redraws through CEventManager events registered in OnEnable.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;
using Games.GlobeDefine;

public class LongHunUILogic : ComponentBase
{
    /// <summary>
    /// Read through GameManager on every access rather than stored, so each refresh sees the pool's
    /// current data.
    /// </summary>
    private LongHunData m_LongHunData { get { return GameManager.gameManager.PlayerDataPool.LongHunData; } }


    private UICommonTitle m_Title;
    // 套装
    private UIScrollView m_SuitSV;
    private UIGrid m_SuitGrid;
    private UICenterOnChild m_SuitCenter;
    private GameObject m_SuitUnit;
    // 部件
    private UIGrid m_PartGrid;
    private GameObject m_PartUnit;

    // 状态
    private UISprite m_StateSp;
    //设置部分
    private UIGrid m_StarGrid;
    /// <summary>
    /// Filled in InitInspector with every child of the star grid, in child order; index i here is
    /// star i in SetStarInfo.
    /// </summary>
    private List<GameObject> m_StarObj;
    // 属性
    private UIScrollView m_AttrSV;
    private UIGrid m_AttrGrid;
    private GameObject m_AttrUnit;
    // 被动技能
    private UISprite m_SkillIcon;
    private GameObject m_SkillLock;
    private UILabel m_SkillLevel;
    private UILabel m_SkillDesc;
    // 道具
    private GameObject m_CostItem;
    private UIItemCtrl m_CostItemCtrl;
    private UILabel m_LevelUpLabel;
    private GameObject m_MaxObj;
    // 战力
    private GameObject m_CombatPowerRoot;
    private GameObject m_CombatPowerPrefab;
    private CombatShow m_CombatShow;

    // 照片
    private GameObject m_PhotoRoot;
    private UISprite m_PhotoSp;

    // fakeobj
    private UITexture m_FakeTexture;

    // 进化等级
    private UILabel m_Step;
    // 系统名称
    private UILabel m_Name;

    // 特效路径
    private string m_AttrEffectPrefab;
    // 按钮红点
    private GameObject m_StateRedPoint;
    private GameObject m_LevelUpRedPoint;
    // 按钮
    private UIButton m_StateBtn;
    private UIButton m_SkillPreviewBtn;
    private UIButton m_LevelUpBtn;

    /// <summary>
    /// Computed once in InitVariables and passed to every UIItemCtrl.ChangeItem call in this class.
    /// </summary>
    private int m_BitNum;

    /// <summary>
    /// Selected suit and part; -1 means nothing is selected, and OnLevelUpBtnClick sends nothing
    /// while either is negative. m_CurPartId holds a part node name, which is a row ID with its
    /// last three digits replaced by 001 (see FillPartListInfo).
    /// </summary>
    private int m_CurSuitId;
    private int m_CurPartId;
    /// <summary>
    /// Passive skill shown by SetSkillInfo and passed to the skill tip; it stays -1 until
    /// SetSkillInfo finds a skill row.
    /// </summary>
    private int m_CurSkillId;

    /// <summary>
    /// Suits currently displayed, in table order, rebuilt by SetSuitList.
    /// </summary>
    private List<Tab_MaiDianSuit> m_ShowList;
    private List<Tab_MaiDianPart> m_PartList;

    private Games.FakeObject.FakeObject m_FakeObj;
    private GameObject m_EffectParent;
    /// <summary>
    /// Must run before InitInspector, which calls Clear on m_StarObj and would fail if the list
    /// were still null.
    /// </summary>
    private void InitVariables()
    {
        m_StarObj = new List<GameObject>();

        m_AttrEffectPrefab = "WSUIeffect/WS_UI_shuxingtisheng_01";

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(1301);

        m_CurSuitId = -1;
        m_CurPartId = -1;
        m_CurSkillId = -1;

        m_ShowList = new List<Tab_MaiDianSuit>();
        m_PartList = new List<Tab_MaiDianPart>();

        m_FakeObj = new Games.FakeObject.FakeObject();
    }


    /// <summary>
    /// Each lstGo and lstBtn index must match the order of the inspector list on this panel's
    /// prefab; inserting or removing an entry shifts every later widget binding.
    /// </summary>
    private void InitInspector()
    {

        var attrList = this.GetAttrList();

        var lstGo = attrList.m_lstGameObj;
        var lstLabel = attrList.m_lstLabel;
        var lstBtn = attrList.m_lstUIButton;
        m_Title = this.CheckAndAddComp<UICommonTitle>(lstGo[0]);
        m_Title.Init(844, true, false, MONEYTYPE.MONEY_GOLD, MONEYTYPE.MONEY_STARSOUL,
            MONEYTYPE.MONEY_STARSTONE, MONEYTYPE.UNKNOWN);
        m_Title.SetTitle(StrDictionary.GetClientDictionaryString(30079101));
        m_SuitSV = lstGo[1].GetComponent<UIScrollView>();
        m_SuitGrid = lstGo[2].GetComponent<UIGrid>();
        m_SuitCenter = m_SuitGrid.gameObject.GetComponent<UICenterOnChild>();
        m_SuitUnit = lstGo[3];

        m_PartGrid = lstGo[4].GetComponent<UIGrid>();
        m_PartUnit = lstGo[5];

        m_StateSp = lstGo[6].GetComponent<UISprite>();

        m_StarGrid = lstGo[7].GetComponent<UIGrid>();
        m_StarObj.Clear();
        for (int i = 0; i < m_StarGrid.transform.childCount; i++)
        {
            m_StarObj.Add(m_StarGrid.transform.GetChild(i).gameObject);
        }

        m_AttrSV = lstGo[8].GetComponent<UIScrollView>();
        m_AttrGrid = lstGo[9].GetComponent<UIGrid>();
        m_AttrUnit = lstGo[10];

        m_SkillIcon = lstGo[11].GetComponent<UISprite>();
        m_SkillLock = lstGo[12];
        m_SkillLevel = lstGo[13].GetComponent<UILabel>();
        m_SkillDesc = lstGo[14].GetComponent<UILabel>();

        m_CostItem = lstGo[15];
        m_CostItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_CostItem);
        m_LevelUpLabel = lstGo[16].GetComponent<UILabel>();
        m_MaxObj = lstGo[17];
        //模型图片相关

        m_PhotoRoot = lstGo[18];
        m_PhotoSp = lstGo[19].GetComponent<UISprite>();
        //FakeTexture
        m_FakeTexture = lstGo[20].GetComponent<UITexture>();
        // The model set up by SetFakeObjInfo is rendered by the FakeObjRoot camera into its target
        // texture, and this UITexture displays that texture.
        m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_Step = lstGo[21].GetComponent<UILabel>();
        m_Name = lstGo[22].GetComponent<UILabel>();

        m_CombatPowerRoot = lstGo[23];
        m_CombatPowerPrefab = lstGo[24];
        // Instantiates the combat power prefab under its root; the CombatShow on the copy, not on
        // the prefab, receives the values from SetCombatPowerInfo.
        var combatObj = NGUITools.AddChild(m_CombatPowerRoot, m_CombatPowerPrefab);
        m_CombatShow = this.CheckAndAddComp<CombatShow>(combatObj);

        m_StateRedPoint = lstGo[25];
        m_LevelUpRedPoint = lstGo[26];

        m_EffectParent = lstGo[27];
        m_StateBtn = lstBtn[0];
        m_StateBtn.onClick.Add(new EventDelegate(OnStateBtnClick));

        m_SkillPreviewBtn = lstBtn[1];
        m_SkillPreviewBtn.onClick.Add(new EventDelegate(OnSkillPreviewBtnClick, m_SkillPreviewBtn.gameObject));

        m_LevelUpBtn = lstBtn[2];
        m_LevelUpBtn.onClick.Add(new EventDelegate(OnLevelUpBtnClick));
    }

    /// <summary>
    /// Runs initialization, then calls OnEnable and Start directly, so events are registered and
    /// the first OnShow happens inside Awake.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();

        OnEnable();
        Start();
    }

    private void Start()
    {
        OnShow();
    }
    /// <summary>
    /// Event_UpdateLongHunPanel gets two handlers: the no-argument UpdatePanelInfo and the int
    /// overload UpdateJumpInfo. OnDisable removes each one with the matching overload.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLongHunPanel, UpdatePanelInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLongHunActivate, UpdateActivateInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_LongHunPlayEffect, PlayEffect);

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateLongHunPanel, UpdateJumpInfo);
    }

    public override void Update()
    {

    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLongHunPanel, UpdatePanelInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLongHunActivate, UpdateActivateInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LongHunPlayEffect, PlayEffect);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateLongHunPanel, UpdateJumpInfo);
    }
    /// <summary>
    /// Hides the fake object when one exists; OnDestroy calls this before the events are
    /// unregistered.
    /// </summary>
    private void Dispose()
    {
        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }
    }
    public override void OnDestroy()
    {
        Dispose();
        OnDisable();
    }

    /// <summary>
    /// The order matters. The suit grid must be filled and its nodes named before the red point
    /// pass and the selection pass read those names. SetSelectRedPointUnit picks the first suit
    /// with a red point, or else the first suit, and that choice cascades through
    /// OnSuitUnitBtnClick into the part grid.
    /// </summary>
    public void OnShow()
    {
        SetSuitList();
        SetSuitPosition();
        SetAllSuitRedPoint();

        SetSelectRedPointUnit();

        // DelayRefresh moves the part grid back to its local origin 0.1 s later, after the
        // selection cascade has run.
        AddAndProcessCoroutine(DelayRefresh());
    }

    public void OnHide()
    {

    }

    /// <summary>
    /// Keeps table order; a suit is listed only when IsSuitCanShow accepts its ID.
    /// </summary>
    private void SetSuitList()
    {
        m_ShowList.Clear();

        var lstData = DataInstance<Tab_MaiDianSuit>.Instance.ListData;
        for (int i = 0; i < lstData.Count; i++)
        {
            var data = lstData[i];
            if (m_LongHunData.IsSuitCanShow(data.ID))
            {
                m_ShowList.Add(data);
            }
        }

        FillListInfo(m_ShowList);
    }

    /// <summary>
    /// Reuses existing grid children by index and instantiates from m_SuitUnit only when the list
    /// outgrows them. Each node is named with its suit ID, which the click, red point and selection
    /// code parse back. Example: 5 suits with 3 children reuses 3 nodes and creates 2; 2 suits with
    /// 3 children leaves the third node hidden.
    /// </summary>
    private void FillListInfo(List<Tab_MaiDianSuit> vList)
    {
        int nNewUnitCount = 0;
        for (int i = 0; i < vList.Count; i++)
        {
            var data = vList[i];

            GameObject goNewUnit = null;
            if (nNewUnitCount < m_SuitGrid.transform.childCount)
                goNewUnit = m_SuitGrid.transform.GetChild(nNewUnitCount).gameObject;

            if (goNewUnit == null)
                goNewUnit = GameObject.Instantiate(m_SuitUnit, m_SuitGrid.transform);

            goNewUnit.SetActive(true);
            goNewUnit.name = data.ID.ToString();

            SetSuitUnitInfo(goNewUnit.transform, data);
            UIEventListener.Get(goNewUnit).onClick = OnSuitUnitBtnClick;

            nNewUnitCount++;
        }

        for (int i = nNewUnitCount; i < m_SuitGrid.transform.childCount; i++)
        {
            Transform tr = m_SuitGrid.transform.GetChild(i);
            tr.gameObject.SetActive(false);
            // The "-1" name lets the red point and selection scans recognize an unused slot.
            tr.name = "-1";
        }
    }

    private void SetSuitPosition()
    {
        m_SuitGrid.Reposition();
        m_SuitSV.ResetPosition();
    }

    /// <summary>
    /// Sets the unselected and selected name icons and the name label; a missing child node is
    /// simply skipped.
    /// </summary>
    private void SetSuitUnitInfo(Transform vTrans, Tab_MaiDianSuit vData)
    {
        if (vData == null)
            return;

        UILabel lb = null;
        UISprite sp = null;

        var tr = vTrans.Find("UnSelect");
        if (tr != null)
        {
            sp = tr.GetComponent<UISprite>();
            UIManager.SetSprite(sp, vData.Nameicon);
        }

        tr = vTrans.Find("Select");
        if (tr != null)
        {
            sp = tr.GetComponent<UISprite>();
            UIManager.SetSprite(sp, vData.NameiconSelect);
        }

        tr = vTrans.Find("Name");
        if (tr != null)
        {
            lb = tr.GetComponent<UILabel>();
            UIManager.SetLabel(lb, vData.Name);
        }
    }

    /// <summary>
    /// Disables the selected button's collider so it can't be clicked again while selected, and
    /// swaps the visibility of its Select and UnSelect children.
    /// </summary>
    private void SetButtonSelect(Transform vTrans, bool bSelect)
    {
        var collider = vTrans.GetComponent<BoxCollider>();
        if (collider != null)
            collider.enabled = !bSelect;

        Transform tr = vTrans.Find("Select");
        if (tr != null)
            tr.gameObject.SetActive(bSelect);
        tr = vTrans.Find("UnSelect");
        if (tr != null)
            tr.gameObject.SetActive(!bSelect);
    }

    private void ClearAllButtonSelect()
    {
        for (int i = 0; i < m_SuitGrid.transform.childCount; i++)
        {
            Transform tr = m_SuitGrid.transform.GetChild(i);
            SetButtonSelect(tr, false);
        }
    }

    /// <summary>
    /// Grids with fewer than 4 suits are left as they are. If the chosen suit is one of the first
    /// three children, centering is switched off and the view stays put; otherwise the grid centers
    /// on the clicked node. Example: choosing the fifth of six suits calls CenterOn, while choosing
    /// the second disables m_SuitCenter.
    /// </summary>
    private void SetSuitCenterOn(GameObject vGo, int vId)
    {
        if (m_SuitGrid.transform.childCount < 4)
            return;

        bool bFlag = true;
        for (int i = 0; i < m_SuitGrid.transform.childCount; i++)
        {
            if (m_SuitGrid.transform.GetChild(i).name == vId.ToString() && i < 3)
            {
                bFlag = false;
                m_SuitCenter.enabled = false;
                return;
            }
        }

        if (bFlag)
            m_SuitCenter.CenterOn(vGo.transform);
    }

    /// <summary>
    /// Walks ItemList and suitInfo.Parts by position, so table slot i pairs with Parts[i]. A slot
    /// is skipped when its item ID is not positive, when it has no Parts entry, or when its level
    /// row is missing, so the part grid can end up with fewer nodes than ItemList. The row shown is
    /// the one GetSuitPartIdByLevel returns for that part's current level.
    /// </summary>
    private void SetPartList()
    {
        m_PartList.Clear();

        var tabData = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (tabData == null)
            return;

        var suitInfo = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (suitInfo == null)
            return;

        for (int i = 0; i < tabData.ItemList.Count; i++)
        {
            if (tabData.ItemList[i] <= 0 || suitInfo.Parts == null || i >= suitInfo.Parts.Count)
                continue;
            var partLvData = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(m_LongHunData.GetSuitPartIdByLevel(tabData.ItemList[i], suitInfo.Parts[i].Level));
            if (partLvData == null)
                continue;

            m_PartList.Add(partLvData);
        }

        FillPartListInfo(m_PartList);
    }

    private void FillPartListInfo(List<Tab_MaiDianPart> vList)
    {
        int count = 0;
        for (int i = 0; i < vList.Count; i++)
        {
            var data = vList[i];

            GameObject goNewUnit = null;
            if (count < m_PartGrid.transform.childCount)
                goNewUnit = m_PartGrid.transform.GetChild(count).gameObject;

            if (goNewUnit == null)
                goNewUnit = GameObject.Instantiate(m_PartUnit, m_PartGrid.transform);

            goNewUnit.SetActive(true);
            // Node names drop the level digits and add 1, so every level of one part maps to the
            // same name: a row ID of 12005 gives 12001. OnPartUnitBtnClick, SetSelectPartUnit and
            // the part red point pass all use this name as the part ID.
            goNewUnit.name = ((data.ID / 1000) * 1000 + 1).ToString();

            SetPartUnitInfo(goNewUnit.transform, data);
            UIEventListener.Get(goNewUnit).onClick = OnPartUnitBtnClick;

            count++;
        }

        for (int i = count; i < m_PartGrid.transform.childCount; i++)
        {
            Transform tr = m_PartGrid.transform.GetChild(i);
            tr.gameObject.SetActive(false);
            tr.name = "-1";
        }

        // Position is reset after Reposition so the grid starts at its local origin.
        m_PartGrid.Reposition();
        m_PartGrid.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// The icon uses the row's PayItemID; when that is not positive, the row one ID below supplies
    /// it. If that row or the item table entry is missing, the method returns before any label is
    /// set.
    /// </summary>
    private void SetPartUnitInfo(Transform vTrans, Tab_MaiDianPart vData)
    {
        if (vData == null)
            return;

        var suitInfo = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (suitInfo == null)
            return;

        int id = vData.PayItemID;
        if (id <= 0)
        {
            var data = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(vData.ID - 1);
            if (data == null)
                return;

            id = data.PayItemID;
        }

        var itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(id);
        if (itemData == null)
            return;

        UILabel lb = null;
        Transform tr = vTrans.Find("SquareItemBig");

        if (tr != null)
        {
            var item = new CItem();
            item.ItemId = itemData.Id;
            item.ItemCount = 1;

            var itemCtrl = this.CheckAndAddComp<UIItemCtrl>(tr.gameObject);
            // The need count comes from the player's part whose ID shares vData's thousands
            // prefix: 2 while that part is at level 0, otherwise 1. With several matches the last
            // one wins; with none, the control keeps its earlier need count.
            for (int i = 0; i < suitInfo.Parts.Count; i++)
            {
                var unit = suitInfo.Parts[i];
                if (unit.Id / 1000 == vData.ID / 1000)
                {
                    itemCtrl.SetNeedCount(unit.Level == 0 ? 2 : 1);
                }
            }
            itemCtrl.ChangeItem(item, m_BitNum);
            itemCtrl.SetCountLabel("");
            itemCtrl.SetBtnOnClickNoneBtn();
        }

        tr = vTrans.Find("Name");
        if (tr != null)
        {
            lb = tr.GetComponent<UILabel>();
            UIManager.SetLabel(lb, itemData.Name);
        }

        tr = vTrans.Find("SelectIcon");
        if (tr != null)
        {
            lb = tr.GetComponent<UILabel>();
            UIManager.SetLabel(lb, itemData.Name);
        }
    }

    private void SetPartButtonSelect(Transform vTrans, bool bSelect)
    {
        Transform tr = vTrans.Find("Select");
        if (tr != null)
            tr.gameObject.SetActive(bSelect);
    }

    private void ClearAllPartButtonSelect()
    {
        for (int i = 0; i < m_PartGrid.transform.childCount; i++)
        {
            Transform tr = m_PartGrid.transform.GetChild(i);
            SetPartButtonSelect(tr, false);
        }
    }

    /// <summary>
    /// The state sprite depends on whether the suit's level is above 0. The state button is hidden
    /// when the selected suit is already m_LongHunData.CurSuitId.
    /// </summary>
    private void SetStateBtnInfo()
    {
        var data = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (data == null)
            return;

        var info = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (info == null)
            return;

        UIManager.SetSprite(m_StateSp, info.Level > 0 ? "Word_02" : "Word_01");
        m_StateBtn.gameObject.SetActive(m_CurSuitId != m_LongHunData.CurSuitId);
    }
    private System.Collections.IEnumerator DelayRefresh()
    {
        yield return new WaitForSeconds(0.1f);
        m_PartGrid.transform.localPosition = Vector3.zero;
    }
    /// <summary>
    /// Star i shows child 1 only when i equals the part's StateLevel, and child 2 for every i below
    /// it. Child 3 on star StateLevel - 1 is switched off and on again, restarting it, only when
    /// isLevelUp is true, a previous level is recorded and that level was lower. Example:
    /// StateLevel 3 after 2 with isLevelUp lights child 2 on stars 0 to 2 and child 1 on star 3,
    /// and replays child 3 on star 2.
    /// </summary>
    private void SetStarInfo(bool isLevelUp = false)
    {
        int id = m_LongHunData.GetSuitPartLevelId(m_CurSuitId, m_CurPartId);
        var data = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(id);
        if (data == null)
            return;
        if (data.IsLevelHundred)
        {
            int stateLvl = data.StateLevel;
            for (int i = 0; i < m_StarObj.Count; i++)
            {
                Transform tr = m_StarObj[i].transform.GetChild(1);
                if (tr != null)
                    tr.gameObject.SetActive(i == stateLvl);
                tr = m_StarObj[i].transform.GetChild(2);
                if (tr != null)
                    tr.gameObject.SetActive(i < stateLvl);
                if (i == stateLvl - 1)
                {
                    if (m_lastStarLevel >= 0 & isLevelUp)
                    {
                        if (m_lastStarLevel < stateLvl)
                        {
                            m_lastStarLevel = stateLvl;
                            tr = m_StarObj[i].transform.GetChild(3);
                            if (tr != null)
                            {
                                tr.gameObject.SetActive(false);
                                tr.gameObject.SetActive(true);
                            }
                        }
                    }
                }
            }
            // Records the level just shown so the next level-up call can compare against it; the
            // first call after opening only records it.
            if (m_lastStarLevel != stateLvl)
            {
                m_lastStarLevel = stateLvl;
            }
        }
        else
        {
            int stateLvl = data.StateLevel;
            for (int i = 0; i < m_StarObj.Count; i++)
            {
                Transform tr = m_StarObj[i].transform.GetChild(1);
                if (tr != null)
                    tr.gameObject.SetActive(i == stateLvl);
                tr = m_StarObj[i].transform.GetChild(2);
                if (tr != null)
                    tr.gameObject.SetActive(i < stateLvl);
                if (i == stateLvl -1)
                {
                    if (m_lastStarLevel >= 0 & isLevelUp)
                    {
                        if (m_lastStarLevel < stateLvl)
                        {
                            m_lastStarLevel = stateLvl;
                            tr = m_StarObj[i].transform.GetChild(3);
                            if (tr != null)
                            {
                                tr.gameObject.SetActive(false);
                                tr.gameObject.SetActive(true);
                            }
                        }
                    }
                }
            }
            if (m_lastStarLevel != stateLvl)
            {
                m_lastStarLevel = stateLvl;
            }
        }
    }
    /// <summary>
    /// When the current ID ends in 000 (count 0) and a next row exists, attribute IDs and values
    /// come from the next row instead. AttributeIDList[i] pairs with AttributeValueList[i], and
    /// grid rows are filled in list order, which SetEffectInfo relies on.
    /// </summary>
    private void SetAttrInfo()
    {
        int curId = m_LongHunData.GetSuitPartLevelId(m_CurSuitId, m_CurPartId);
        int nextId = curId + 1;

        var curLvlData = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(curId);
        if (curLvlData == null)
            return;

        int count = curId % 1000;

        var nextLvlData = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(nextId);

        var partInfo = m_LongHunData.GetPartUnit(m_CurSuitId, m_CurPartId);
        if (partInfo == null)
            return;


        int attrCount = 0;
        for (int i = 0; i < curLvlData.AttributeIDList.Count; i++)
        {
            int id = curLvlData.AttributeIDList[i];
            int value = curLvlData.AttributeValueList[i];
            if (count == 0 && nextLvlData != null)
            {
                id = nextLvlData.AttributeIDList[i];
                value = nextLvlData.AttributeValueList[i];
            }

            GameObject goNewUnit = null;
            if (attrCount < m_AttrGrid.transform.childCount)
                goNewUnit = m_AttrGrid.transform.GetChild(attrCount).gameObject;

            if (goNewUnit == null)
                goNewUnit = GameObject.Instantiate(m_AttrUnit, m_AttrGrid.transform);

            goNewUnit.SetActive(true);
            goNewUnit.name = id.ToString();

            Transform tr = goNewUnit.transform;
            var lb = tr.Find("Name");
            if (lb != null)
            {
                UIManager.SetLabel(lb.GetComponent<UILabel>(), UITool.GetFormatAttrName(id, true) + "：");
            }
            lb = tr.Find("CurValue");
            if (lb != null)
            {
                UIManager.SetLabel(lb.GetComponent<UILabel>(), UIManager.GetAttrValueTxt(value, (EPropertyType)id));
            }
            lb = tr.Find("NextValue");
            if (lb != null)
            {
                if (nextLvlData != null)
                {
                    lb.gameObject.SetActive(true);
                    // The gain shown is the next row's value minus the displayed value, and only
                    // when positive. Example: displayed 120 and next 150 shows +30. In the count 0
                    // case both numbers come from the next row, so the gain is 0 and stays hidden.
                    int att = nextLvlData.AttributeValueList[i] - value;
                    if (att > 0)
                    {
                        lb.gameObject.SetActive(true);
                        UIManager.SetLabel(lb.GetComponent<UILabel>(), "+" + UIManager.GetAttrValueTxt(att, (EPropertyType)id));
                    }
                    else
                    {
                        lb.gameObject.SetActive(false);
                    }
                }
                else
                {
                    lb.gameObject.SetActive(false);
                }
            }
            attrCount++;
        }
        for (int i = attrCount; i < m_AttrGrid.transform.childCount; i++)
        {
            Transform tr = m_AttrGrid.transform.GetChild(i);
            tr.gameObject.SetActive(false);
            tr.name = "-1";
        }
        m_AttrGrid.Reposition();
    }

    /// <summary>
    /// At level 0 the first entry of SkillList is shown with the lock on; at level L it shows
    /// SkillList[L - 1] unlocked. Example: level 2 shows SkillList[1].
    /// </summary>
    private void SetSkillInfo()
    {
        var suitData = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (suitData == null)
            return;

        var suitInfo = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (suitInfo == null)
            return;

        int lvl = suitInfo.Level;
        if (lvl == 0)
        {
            var skillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(suitData.SkillList[0]);
            if (skillData == null)
                return;

            m_CurSkillId = suitData.SkillList[0];

            UIManager.SetSkillIcon(m_SkillIcon, skillData.Icon);
            m_SkillLock.SetActive(true);
            UIManager.SetLabel(m_SkillLevel, lvl.ToString());
            UIManager.SetLabel(m_SkillDesc, StrDictionary.GetClientDictionaryString(skillData.SkillDescId));
        }
        else
        {
            var skillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(suitData.SkillList[lvl - 1]);
            if (skillData == null)
                return;

            m_CurSkillId = suitData.SkillList[lvl - 1];

            UIManager.SetSkillIcon(m_SkillIcon, skillData.Icon);
            m_SkillLock.SetActive(false);

            UIManager.SetLabel(m_SkillLevel, lvl.ToString());
            UIManager.SetLabel(m_SkillDesc, StrDictionary.GetClientDictionaryString(skillData.SkillDescId));
        }
    }

    /// <summary>
    /// With no next-level row the part is at its cap, so the cost item and upgrade button hide and
    /// m_MaxObj shows. Otherwise the cost item shows the backpack count against the PayItem need.
    /// The button label picks one of two dictionary strings depending on whether the ID ends in
    /// 000.
    /// </summary>
    private void SetItemInfo()
    {
        int curId = m_LongHunData.GetSuitPartLevelId(m_CurSuitId, m_CurPartId);
        int nextId = curId + 1;
        int count = curId % 1000;

        var curLvlData = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(curId);
        if (curLvlData == null)
            return;

        var nextLvlData = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(nextId);

        var partInfo = m_LongHunData.GetPartUnit(m_CurSuitId, m_CurPartId);
        if (partInfo == null)
            return;

        if (nextLvlData != null)
        {
            m_CostItem.SetActive(true);
            m_LevelUpBtn.gameObject.SetActive(true);
            m_MaxObj.SetActive(false);

            var item = new CItem();
            item.ItemId = curLvlData.PayItemID;
            item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curLvlData.PayItemID);

            m_CostItemCtrl.SetNeedCount(curLvlData.PayItem);
            m_CostItemCtrl.ChangeItem(item, m_BitNum);
            m_CostItemCtrl.SetBtnOnClickNoneBtn();

            UIManager.SetLabel(m_LevelUpLabel, count == 0 ? StrDictionary.GetClientDictionaryString(30079004) : StrDictionary.GetClientDictionaryString(30079005));    // 30079005 30079004
        }
        else
        {
            m_CostItem.SetActive(false);
            m_LevelUpBtn.gameObject.SetActive(false);

            m_MaxObj.SetActive(true);
        }
    }

    /// <summary>
    /// Places the photo root at the suit's PositionX and PositionY in its parent's local space.
    /// </summary>
    private void SetPhotoInfo()
    {
        var suitData = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (suitData == null)
            return;

        UIManager.SetSprite(m_PhotoSp, suitData.Photo);

        m_PhotoRoot.transform.localPosition = new Vector3(suitData.PositionX, suitData.PositionY, 0);
    }

    /// <summary>
    /// Rebuilds the fake object only when none exists or its model differs from the suit's Model;
    /// reselecting a suit with the same model just shows the existing one.
    /// </summary>
    private void SetFakeObjInfo()
    {
        var data = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (data == null)
            return;

        var modelID = data.Model;
        if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != modelID)
            m_FakeObj.initFakeObject(modelID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, Games.FakeObject.MODEL_BG_TYPE.NONE, Games.FakeObject.RENDER_MODE.RDTEX, Games.FakeObject.ROTATE_TYPE.NONE);
        else
            m_FakeObj.ShowFakeObj();
    }
    /// <summary>
    /// The step label appears only when the suit's level is above 0; the name label is set either
    /// way.
    /// </summary>
    private void SetStepInfo()
    {
        var suitInfo = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (suitInfo == null)
            return;

        var tabData = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (tabData == null)
            return;

        if (suitInfo.Level > 0)
        {
            m_Step.gameObject.SetActive(true);
            UIManager.SetLabel(m_Step, StrDictionary.GetClientDictionaryString(1672060, suitInfo.Level));
        }
        else
        {
            m_Step.gameObject.SetActive(false);
        }
        UIManager.SetLabel(m_Name, tabData.Name);
    }
    /// <summary>
    /// Sums, over every part of the suit at its current level, each attribute value times the Ratio
    /// that Tab_AttrPowerBase gives for that attribute ID. Entries with a negative ID or a value of
    /// 0 or less are skipped. Example: values 100 and 40 with ratios 1.5 and 2 give 230. The float
    /// total is truncated to long for display.
    /// </summary>
    private void SetCombatPowerInfo()
    {
        var data = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (data == null)
            return;

        var info = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (info == null)
            return;

        float combat = 0;
        for (int i = 0; i < info.Parts.Count; i++)
        {
            // Each Parts entry's Id is passed as the part key to find that part's current level
            // row.
            int id = m_LongHunData.GetSuitPartLevelId(m_CurSuitId, info.Parts[i].Id);
            var partData = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(id);
            if (partData == null)
                continue;

            for (int j = 0; j < partData.AttributeIDList.Count; j++)
            {
                if (partData.AttributeIDList[j] < 0 || partData.AttributeValueList[j] <= 0)
                    continue;

                combat += partData.AttributeValueList[j] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(partData.AttributeIDList[j]).Ratio;
            }
        }
        if (m_CombatShow != null)
            m_CombatShow.SetCombat((long)combat, false);
    }

    /// <summary>
    /// Compares the current level row with the row one ID below it and plays m_AttrEffectPrefab on
    /// each visible attribute row whose value changed. Grid row i is matched to list index i, which
    /// holds because SetAttrInfo fills rows in list order and runs first in UpdatePanelInfo. No
    /// effect plays when either row is missing.
    /// </summary>
    private void SetEffectInfo()
    {
        int curId = m_LongHunData.GetSuitPartLevelId(m_CurSuitId, m_CurPartId);
        var curLvlData = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(curId);
        var lastLvlData = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(curId - 1);
        if (curLvlData == null || lastLvlData == null)
            return;

        Transform tr = null;
        Transform effectTr = null;
        for (int i = 0; i < m_AttrGrid.transform.childCount; i++)
        {
            tr = m_AttrGrid.transform.GetChild(i);
            if (!tr.gameObject.activeSelf)
                continue;
            effectTr = m_AttrGrid.transform.GetChild(i).Find("EffectParent");
            if (curLvlData.AttributeIDList[i] < 0)
                continue;

            if (effectTr != null && curLvlData.AttributeValueList[i] != lastLvlData.AttributeValueList[i])
                EffectManager.Instance.CreateEffect(m_AttrEffectPrefab, effectTr.gameObject, 0, "AttrEffect", 300);
        }
    }

    /// <summary>
    /// Suit nodes are parsed by name: a name that is not a number ends the whole pass, and hidden
    /// "-1" nodes are skipped.
    /// </summary>
    private void SetAllSuitRedPoint()
    {
        GameObject goUnit = null;
        for (int i = 0; i < m_SuitGrid.transform.childCount; i++)
        {
            goUnit = m_SuitGrid.transform.GetChild(i).gameObject;
            int nId = -1;
            if (!int.TryParse(goUnit.name, out nId))
                return;
            if (nId < 0)
                continue;

            var tr = goUnit.transform.Find("RedPoint");
            if (tr != null)
                SetSuitRedPoint(nId, tr);
        }
    }

    private void SetSuitRedPoint(int vSuitId, Transform vTrans)
    {
        bool b = m_LongHunData.CanShowSuitUnitRedPoint(vSuitId);
        vTrans.gameObject.SetActive(b);
    }

    /// <summary>
    /// Same scan over the part grid, where each node name is the part ID, checked together with
    /// m_CurSuitId.
    /// </summary>
    private void SetAllPartRedPoint()
    {
        GameObject goUnit = null;
        for (int i = 0; i < m_PartGrid.transform.childCount; i++)
        {
            goUnit = m_PartGrid.transform.GetChild(i).gameObject;
            int nId = -1;
            if (!int.TryParse(goUnit.name, out nId))
                return;
            if (nId < 0)
                continue;

            var tr = goUnit.transform.Find("RedPoint");
            if (tr != null)
                SetPartRedPoint(m_CurSuitId, nId, tr);
        }
    }

    private void SetPartRedPoint(int vSuitId, int vPartId, Transform vTrans)
    {
        bool b = m_LongHunData.CanShowPartUnitLvUpRedPoint(vSuitId, vPartId);
        vTrans.gameObject.SetActive(b);
    }

    private void SetStateRedPoint()
    {
        m_StateRedPoint.SetActive(m_LongHunData.CanShowSuitUnitActiveRedPoint(m_CurSuitId));
    }

    private void SetLevelUpRedPoint()
    {
        m_LevelUpRedPoint.SetActive(m_LongHunData.CanShowPartUnitLvUpRedPoint(m_CurSuitId, m_CurPartId));
    }

    /// <summary>
    /// Handler for Event_UpdateLongHunPanel. It passes true to SetStarInfo so a raised star level
    /// replays its effect. The part list is rebuilt before the attribute, skill and item views that
    /// read the selected part. SetEffectInfo runs after SetAttrInfo because it reads the attribute
    /// rows that call lays out.
    /// </summary>
    private void UpdatePanelInfo()
    {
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

    /// <summary>
    /// Handler for Event_UpdateLongHunActivate; it refreshes only the state sprite and the state
    /// button.
    /// </summary>
    private void UpdateActivateInfo()
    {
        SetStateBtnInfo();
    }

    private void UpdateJumpInfo(int vId)
    {
    }
    string EffectName = "WS_UI_jihuo";
    /// <summary>
    /// Last star level drawn by SetStarInfo; it stays -1 until the first call, which keeps the
    /// level-up effect from playing that time.
    /// </summary>
    int m_lastStarLevel = -1;
    /// <summary>
    /// Handler for Event_LongHunPlayEffect: plays the WSUIeffect/ prefab named by EffectName under
    /// m_EffectParent.
    /// </summary>
    private void PlayEffect()
    {
        EffectManager.Instance.CreateEffect("WSUIeffect/" + EffectName, m_EffectParent, 0, EffectName, 2000);
    }
    //龙魂套装
    private void OnSuitUnitBtnClick(GameObject vGo)
    {
        // Suit node names carry the suit ID; a name that is not a number, or an ID missing from
        // the table, leaves the selection unchanged.
        int nId = -1;
        if (!int.TryParse(vGo.name, out nId))
            return;

        var suitData = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(nId);
        if (suitData == null)
            return;

        m_CurSuitId = nId;

        ClearAllButtonSelect();
        SetButtonSelect(vGo.transform, true);
        SetSuitCenterOn(vGo, nId);

        // With the suit set, the part grid is rebuilt before the views that read it. The part
        // named by the suit's first ItemList entry is then selected, which refreshes the part
        // views.
        SetPartList();
        SetPhotoInfo();
        SetFakeObjInfo();
        SetStepInfo();
        SetCombatPowerInfo();

        SetAllPartRedPoint();
        SetStateRedPoint();
        // SetSelectPartUnit compares node names, so a part is selected only when ItemList[0] has
        // the same value as a node name (an ID ending in 001).
        SetSelectPartUnit(suitData.ItemList[0]);
    }

    /// <summary>
    /// Selects the first suit node, if there is one, through the normal click path.
    /// </summary>
    private void SetSelectFirstUnit()
    {
        if (m_SuitGrid.transform.childCount > 0)
            OnSuitUnitBtnClick(m_SuitGrid.transform.GetChild(0).gameObject);
    }

    /// <summary>
    /// Selects the suit node named vSuitId. Names that are not numbers are passed over, and the
    /// scan stops at the first node named 0 or less. When no node matches, the first suit is
    /// selected.
    /// </summary>
    private void SetSelectIdUnit(int vSuitId)
    {
        GameObject goUnit = null;
        for (int i = 0; i < m_SuitGrid.transform.childCount; i++)
        {
            goUnit = m_SuitGrid.transform.GetChild(i).gameObject;
            int nId = -1;
            if (!int.TryParse(goUnit.name, out nId))
                continue;
            if (nId <= 0)
                break;

            if (nId == vSuitId)
            {
                OnSuitUnitBtnClick(goUnit);
                return;
            }
        }
        SetSelectFirstUnit();
    }

    /// <summary>
    /// Picks the first suit node whose suit has a red point. The scan stops at the first hidden
    /// "-1" slot or at a name that is not a number. If no suit qualifies, the first suit is
    /// selected.
    /// </summary>
    private void SetSelectRedPointUnit()
    {
        int nId = -1;
        GameObject goUnit = null;
        for (int i = 0; i < m_SuitGrid.transform.childCount; i++)
        {
            goUnit = m_SuitGrid.transform.GetChild(i).gameObject;
            if (!int.TryParse(goUnit.name, out nId))
                break;

            if (nId < 0)
                break;

            if (m_LongHunData.CanShowSuitUnitRedPoint(nId))
            {
                OnSuitUnitBtnClick(m_SuitGrid.transform.GetChild(i).gameObject);
                return;
            }
        }
        SetSelectFirstUnit();
    }

    //龙魂部件
    private void OnPartUnitBtnClick(GameObject vGo)
    {
        int nId = -1;
        if (!int.TryParse(vGo.name, out nId))
            return;

        var data = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(nId);
        if (data == null)
            return;

        // Clicking the part that is already selected does not reselect it; instead the click is
        // passed to its item control through BtnOnClickNoneBtn.
        if(m_CurPartId == nId)
        {
            Transform tr = vGo.transform.Find("SquareItemBig");
            if (tr != null)
            {
                var itemCtrl = this.CheckAndAddComp<UIItemCtrl>(tr.gameObject);
                if (itemCtrl == null) return;
                itemCtrl.BtnOnClickNoneBtn();
            }
            return;
        }

        m_CurPartId = nId;

        ClearAllPartButtonSelect();
        SetPartButtonSelect(vGo.transform, true);

        // Selecting a part refreshes the state button, the stars (without the level-up effect),
        // attributes, skill, cost and the upgrade red point.
        SetStateBtnInfo();
        SetStarInfo();

        SetAttrInfo();

        SetSkillInfo();
        SetItemInfo();

        SetLevelUpRedPoint();
    }

    /// <summary>
    /// Part nodes are scanned by name. A node named 0 or less ends the scan without a selection,
    /// and with no match the current part stays selected.
    /// </summary>
    private void SetSelectPartUnit(int vPartId)
    {
        GameObject goUnit = null;
        for (int i = 0; i < m_PartGrid.transform.childCount; i++)
        {
            goUnit = m_PartGrid.transform.GetChild(i).gameObject;
            int nId = -1;
            if (!int.TryParse(goUnit.name, out nId))
                continue;
            if (nId <= 0)
                return;

            if (nId == vPartId)
            {
                OnPartUnitBtnClick(goUnit);
                return;
            }
        }
    }

    //主要按钮点击响应
    private void OnStateBtnClick()
    {
        // At level 0 the request asks to activate the selected suit; above 0 it asks to change its
        // state.
        var data = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (data == null)
            return;

        var info = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (info == null)
            return;

        GameManager.gameManager.SoundManager.PlaySoundEffect(SosSound.SoundID.UIBtn, 1f,0);
        if (info.Level > 0)
        {
            var req = new CG_MaiDianSuit_Ask();
            req.MaiDian = (int)EBarrier.LongHunEntry;
            req.Action = (int)EBarrier_DaShiKe_Opt.ChangeState;
            req.SuitId = m_CurSuitId;

            NetworkSystem.Instance.SendMessage(req);
        }
        else
        {
            var req = new CG_MaiDianSuit_Ask();
            req.MaiDian = (int)EBarrier.LongHunEntry;
            req.Action = (int)EBarrier_DaShiKe_Opt.Activate;
            req.SuitId = m_CurSuitId;

            NetworkSystem.Instance.SendMessage(req);
        }
    }

    private void OnSkillPreviewBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SosSound.SoundID.UIOpen, 1f, 0);
        // Converts the button's world position into the first UIRoot's local space, and the tip is
        // shown at that position.
        Vector3 position = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, position, m_CurSkillId, -1, 1, false);
    }

    private void OnLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SosSound.SoundID.UIBtn, 1f,0);
        // The click sound plays even when no suit or part is selected and nothing is sent.
        if (m_CurSuitId < 0 || m_CurPartId < 0)
            return;

        var req = new CG_MaiDianSuit_Ask();
        req.MaiDian = (int)EBarrier.LongHunEntry;
        req.Action = (int)EBarrier_DaShiKe_Opt.Upgrade;
        req.SuitId = m_CurSuitId;
        // Param carries the selected part ID, in its node name form.
        req.Param = m_CurPartId;

        NetworkSystem.Instance.SendMessage(req);
    }
}
