/*
 * Drives a panel for "JiBan" yokes: a scrollable list of yokes, the HunJiang units each yoke
 * needs, its current and next-level attributes, its skills, and the item cost to unlock or level
 * it up. All player state is read live from the StarSoulData in the player data pool, and static
 * rows come from the Tab_HunJiangJiBan* tables. Every list row is a grid child named after its
 * table ID; hidden rows are named "-1", so lookups parse the name and stop at the first negative
 * value. OnShow rebuilds and orders the list and picks a selection. OnYokeUnitBtnClick and
 * UpdateHunJiangYokeInfo set CurSelectId and then refresh the detail sections. Unlock and level-up
 * clicks only send network requests.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Shark;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Panel component; Awake builds all references, and OnEnable/OnDisable pair the event
/// registrations for Event_UpdateStarSoulInfo.
/// </summary>
public class StarSoulJiBanPanel : ComponentBase
{
    private UIScrollView m_YokeScrollView;
    private UIGrid m_YokeGrid;
    private GameObject m_YokeUnit;
    private GameObject m_HideYokeBtn;
    private UILabel m_UnlockYokeNum;

    private UIGrid m_HunJiangGrid;
    private GameObject m_HunJiangUnit;

    private UILabel m_YokeAttrTitle;
    private GameObject m_YokeAttr;
    private GameObject m_YokeNextAttr;
    /// <summary>
    /// These label arrays and m_AttrEffectParent are fixed at six slots in InitVariables.
    /// InitInspector fills them per child, so the prefab must not have more than six children under
    /// each parent.
    /// </summary>
    private UILabel[] m_YokeAttrList;
    private UILabel[] m_YokeAttrValueList;
    private UILabel[] m_YokeNextAttrValueList;

    private UIGrid m_YokeSkillGrid;
    private GameObject m_YokeSkillUnit;

    private UILabel m_YokeItemTitle;
    private UILabel m_YokeStar;
    private GameObject m_YokeItem;
    private UIItemCtrl m_YokeItemCtrl;
    private GameObject m_YokeBtn;
    private GameObject m_YokeBtnRedPoint;
    private GameObject m_IsMaxLv;
    private UILabel m_LockLabel;
    private GameObject m_YokeUnlockBtn;
    private GameObject m_YokeUnlockBtnRedPoint;
    private UILabel m_SkillTitle;
    private GameObject m_IconBG;

    private GameObject BtnEffectPrefab;
    private Transform BtnEffectRoot;
    private GameObject BtnEffect;
    private GameObject ItemEffect01;

    private string m_AttrEffectPrefab;
    private Transform[] m_AttrEffectParent;
    private string m_SkillEffectPrefab;
    private string m_UnlockYokeEffectPrefab;
    private Transform m_UnlockYokeEffectParent;

    /// <summary>
    /// Digit-display type passed to the item control, read once from the item show type list in
    /// InitVariables.
    /// </summary>
    private int m_BitNum = 0; // 物品显示位数类型

    /// <summary>
    /// Table ID of the selected yoke; -1 means nothing is selected, and every detail setter returns
    /// early on a negative value.
    /// </summary>
    private int CurSelectId = -1;

    /// <summary>
    /// Yoke rows chosen for display: either all rows or only unlocked ones. m_OrderList holds the
    /// same rows after sorting, and that sorted order is the order the grid is filled in.
    /// </summary>
    private List<Tab_HunJiangJiBanBase> m_ShowList;
    private List<Tab_HunJiangJiBanBase> m_OrderList;

    /// <summary>
    /// Read on every access, so each refresh sees the current pool data rather than a snapshot.
    /// </summary>
    private StarSoulData m_HunJiangData
    {
        get { return GameManager.gameManager.PlayerDataPool.StarSoulData; }
    }

    /// <summary>
    /// Number of next-level rows written by SetYokeAttr (attributes + level slot + the "+1" row);
    /// SetAttrEffect plays one effect per row. Starts at -1, so no attribute effects play before
    /// SetYokeAttr fills it.
    /// </summary>
    private int nNextAttrAddCount = -1;
    /// <summary>
    /// Cached max-level flag, taken from the visibility of m_IsMaxLv when effects are played.
    /// </summary>
    private bool bMax = false;

    /// <summary>
    /// Allocates the fixed-size slot arrays and lists and sets the effect prefab paths; it must run
    /// before InitInspector, which writes into these arrays.
    /// </summary>
    private void InitVariables()
    {
        m_YokeAttrList = new UILabel[6];
        m_YokeAttrValueList = new UILabel[6];
        m_YokeNextAttrValueList = new UILabel[6];
        m_AttrEffectParent = new Transform[6];

        m_AttrEffectPrefab = "WSUIEffect/WS_UI_shuxingtisheng_01";
        m_SkillEffectPrefab = "WSUIEffect/WS_UI_LPjinengjiesuo_01";
        m_UnlockYokeEffectPrefab = "UIEffect/BG_UI_hunjiang_07_jiesuo";

        CurSelectId  = -1;

        // Bit-number type for the yoke level-up item, used when SetYokeItem calls ChangeItem.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowTypeList.EITSL_SMDHunJiangJiBanUp);
        m_ShowList = new List<Tab_HunJiangJiBanBase>();
        m_OrderList = new List<Tab_HunJiangJiBanBase>();
    }

    /// <summary>
    /// Resolves every widget by its enum index in the component's attribute list, hooks the button
    /// clicks, and fills static caption labels from the client string dictionary.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> lstGameObj = attrList.m_lstGameObj;
        List<UILabel> lstLabel = attrList.m_lstLabel;

        m_YokeScrollView = lstGameObj[(int)EYokeGameObjType.YokeScrollView].GetComponent<UIScrollView>();
        m_YokeGrid = lstGameObj[(int)EYokeGameObjType.YokeGrid].GetComponent<UIGrid>();
        m_YokeUnit = lstGameObj[(int)EYokeGameObjType.YokeUnit];
        m_HideYokeBtn = lstGameObj[(int)EYokeGameObjType.HideYokeBtn];
        m_UnlockYokeNum = lstGameObj[(int)EYokeGameObjType.UnlockYokeNum].GetComponent<UILabel>();

        m_HunJiangGrid = lstGameObj[(int)EYokeGameObjType.HunJiangGrid].GetComponent<UIGrid>();
        m_HunJiangUnit = lstGameObj[(int)EYokeGameObjType.HunJiangUnit];

        m_YokeAttrTitle = lstGameObj[(int)EYokeGameObjType.YokeAttrTitle].GetComponent<UILabel>();
        m_YokeAttr = lstGameObj[(int)EYokeGameObjType.YokeAttr];
        m_YokeNextAttr = lstGameObj[(int)EYokeGameObjType.YokeNextAttr];
        // Each child of YokeAttr is a caption label whose first child is the value label, so both
        // arrays share the same slot index.
        for (int i = 0; i < m_YokeAttr.transform.childCount; i++)
        {
            m_YokeAttrList[i] = m_YokeAttr.transform.GetChild(i).GetComponent<UILabel>();
            m_YokeAttrValueList[i] = m_YokeAttr.transform.GetChild(i).GetChild(0).GetComponent<UILabel>();
        }
        for (int i = 0; i < m_YokeNextAttr.transform.childCount; i++)
        {
            m_YokeNextAttrValueList[i] = m_YokeNextAttr.transform.GetChild(i).GetComponent<UILabel>();
        }

        m_YokeSkillGrid = lstGameObj[(int)EYokeGameObjType.YokeSkillGrid].GetComponent<UIGrid>();
        m_YokeSkillUnit = lstGameObj[(int)EYokeGameObjType.YokeSkillUnit];

        m_YokeItemTitle = lstGameObj[(int)EYokeGameObjType.YokeItemTitle].GetComponent<UILabel>();
        m_YokeStar = lstGameObj[(int)EYokeGameObjType.YokeStar].GetComponent<UILabel>();
        m_YokeItem = lstGameObj[(int)EYokeGameObjType.YokeItem];
        m_YokeItemCtrl = CheckAndAddComp<UIItemCtrl>(m_YokeItem);
        m_YokeBtn = lstGameObj[(int)EYokeGameObjType.YokeBtn];
        m_YokeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnYokeUpBtnClick));
        m_YokeBtnRedPoint = lstGameObj[(int)EYokeGameObjType.YokeBtnRedPoint];
        m_IsMaxLv = lstGameObj[(int)EYokeGameObjType.IsMaxLv];
        m_LockLabel = lstGameObj[(int)EYokeGameObjType.LockLabel].GetComponent<UILabel>();
        m_YokeUnlockBtn = lstGameObj[(int)EYokeGameObjType.YokeUnlockBtn];
        m_YokeUnlockBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnYokeUnlockBtnClick));
        m_YokeUnlockBtnRedPoint = lstGameObj[(int)EYokeGameObjType.YokeUnlockBtnRedPoint];

        // Takes exactly six children of the effect parent, one per attribute slot; fewer children
        // would throw here.
        for (int i = 0; i < m_AttrEffectParent.Length; i++)
        {
            m_AttrEffectParent[i] = lstGameObj[(int)EYokeGameObjType.AttrEffectParent].transform.GetChild(i);
        }
        m_UnlockYokeEffectParent = lstGameObj[(int)EYokeGameObjType.UnlockYokeEffectParent].transform;
        m_IconBG = lstGameObj[(int)EYokeGameObjType.IconBG];

        BtnEffectPrefab = lstGameObj[(int)EYokeGameObjType.BtnEffectPrefab];
        BtnEffectRoot = lstGameObj[(int)EYokeGameObjType.BtnEffectRoot].transform;
        ItemEffect01 = lstGameObj[(int)EYokeGameObjType.ItemEffect];

        UIManager.SetLabel(lstLabel[(int)EYokeLableType.YokeListLabel], StrDictionary.GetClientDictionaryString(2001078));
        UIManager.SetLabel(lstLabel[(int)EYokeLableType.YokeCanHunJiangLabel], StrDictionary.GetClientDictionaryString(2001071));
        UIManager.SetLabel(lstLabel[(int)EYokeLableType.LineupLabel], StrDictionary.GetClientDictionaryString(2001053));
        UIManager.SetLabel(lstLabel[(int)EYokeLableType.EquipLabel], StrDictionary.GetClientDictionaryString(2001072));
        UIManager.SetLabel(lstLabel[(int)EYokeLableType.LockEquipItemLabel], StrDictionary.GetClientDictionaryString(2001073));
        UIManager.SetLabel(lstLabel[(int)EYokeLableType.TotalEquipItemLabel], StrDictionary.GetClientDictionaryString(2001074));
        UIManager.SetLabel(lstLabel[(int)EYokeLableType.AttrTitle], StrDictionary.GetClientDictionaryString(2002327));
        UIManager.SetLabel(lstLabel[(int)EYokeLableType.LevelTitle], StrDictionary.GetClientDictionaryString(2001002));
        UIManager.SetLabel(lstLabel[(int)EYokeLableType.AttrTitle1], StrDictionary.GetClientDictionaryString(2001003));
        UIManager.SetLabel(lstLabel[(int)EYokeLableType.SkillTitle], StrDictionary.GetClientDictionaryString(2001039));
        UIManager.SetLabel(lstLabel[(int)EYokeLableType.RedeemItemLabel], StrDictionary.GetClientDictionaryString(2001075));
        UIManager.SetLabel(lstLabel[(int)EYokeLableType.LockYokeEquipHunJiang], StrDictionary.GetClientDictionaryString(2001076));
        UIManager.SetLabel(lstLabel[(int)EYokeLableType.YokeLavelUp], StrDictionary.GetClientDictionaryString(2001077));

        m_HideYokeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnHideYokeBtnClick));

        // A single button effect instance is created under its root and kept hidden; SetYokeItem
        // turns it on only while the selected yoke can be unlocked.
        BtnEffect = GameObject.Instantiate(BtnEffectPrefab, BtnEffectRoot);
        BtnEffect.SetActive(false);

    }

    /// <summary>
    /// Runs variable setup, then widget lookup (which depends on the allocated arrays), then
    /// OnEnable to register events and draw the first view.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        OnEnable();
    }

    /// <summary>
    /// Two handlers share one event type: the int overload refreshes the yoke with that ID in
    /// place, and the parameterless one runs the full OnShow rebuild and reselection.
    /// </summary>
    override public void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateStarSoulInfo, UpdateHunJiangYokeInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateStarSoulInfo, OnShow);
        OnShow();
    }

    /// <summary>
    /// Removes exactly the two handlers added in OnEnable.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateStarSoulInfo, UpdateHunJiangYokeInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateStarSoulInfo, OnShow);
    }

    /// <summary>
    /// Routes destruction through OnDisable so the event handlers are removed even if the panel is
    /// destroyed while enabled.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Rebuilds the whole list, then picks a row to select. A cached selection from the UI cache is
    /// preferred; otherwise the first row with a red point is used, and row 0 is the fallback.
    /// </summary>
    public void OnShow()
    {
        SetUnlockLabel();
        SetYokeList();
        SetYokeUnitRedPoint();
        // 初始化展示未解锁按钮
        m_HideYokeBtn.transform.GetChild(0).gameObject.SetActive(false);
        // The cached int packs three fields in decimal: UI type in the last two digits, quality in
        // the next three, and yoke ID above 100000. With a type value t below 100, quality 5 and
        // ID 3 it is 300000 + 500 + t. Decoding gives t, (… % 100000) / 100 = 5, and / 100000 = 3.
        int nCacheUiInfo = UIManager.GetCacheUIInfo();
        int nCacheParam = nCacheUiInfo % 100;
        int nCacheQuality = (nCacheUiInfo % 100000) / 100;
        int nCacheId = nCacheUiInfo / 100000;
        // Only a value written by OnYokeUnitBtnClick for this panel type restores a selection; any
        // other cached value goes to the red-point search.
        if (nCacheParam == (int)EUITYPE.SMDHunJiangJiBan)
        {
            // 需要显示已解锁的魂匠
            UIManager.AddCacheUIInfo(-1);
            int nYokeId = -1;
            int nYokeSelect = -1;
            for (int i = 0; i < m_YokeGrid.transform.childCount; i++)
            {
                // A child name that is not a number ends the scan; a "-1" name marks the first
                // hidden row, after which no visible rows follow.
                if (!int.TryParse(m_YokeGrid.transform.GetChild(i).gameObject.name, out nYokeId)) break;
                if (nYokeId < 0) break;
                Tab_HunJiangJiBanBase vData = DataInstance<Tab_HunJiangJiBanBase>.Instance.GetDataById(nYokeId);
                if (vData == null) return;
                // Among rows of the cached quality, the first one is kept as a fallback. An exact
                // ID match wins and ends the scan. If a same-quality row with an upgrade red point
                // is met before that match, it is selected at once instead.
                if (vData.Quality == nCacheQuality)
                {
                    if (nYokeSelect < 0) nYokeSelect = i;
                    if (vData.ID == nCacheId)
                    {
                        nYokeSelect = i;
                        break;
                    }
                    if (m_HunJiangData.CanShowYokeUnitUpRedPoint(nYokeId))
                    {
                        OnYokeUnitBtnClick(m_YokeGrid.transform.GetChild(i).gameObject);
                        SetYokeUnitPosition(i);
                        return;
                    }
                }
            }
            // With no same-quality row, row 0 is selected; this needs at least one child in the
            // grid.
            nYokeSelect = nYokeSelect < 0 ? 0 : nYokeSelect;
            OnYokeUnitBtnClick(m_YokeGrid.transform.GetChild(nYokeSelect).gameObject);
            SetYokeUnitPosition(nYokeSelect);

        }
        else
        {
            int nYokeId = -1;
            for (int i = 0; i < m_YokeGrid.transform.childCount; i++)
            {
                if (!int.TryParse(m_YokeGrid.transform.GetChild(i).gameObject.name, out nYokeId)) break;
                if (nYokeId < 0) break;
                // Selects and scrolls to the first row that can be unlocked or upgraded, in list
                // order, so unlocked yokes (listed first) are checked before locked ones.
                if (m_HunJiangData.CanShowYokeUnitUnlockRedPoint(nYokeId) || m_HunJiangData.CanShowYokeUnitUpRedPoint(nYokeId))
                {
                    OnYokeUnitBtnClick(m_YokeGrid.transform.GetChild(i).gameObject);
                    SetYokeUnitPosition(i);
                    return;
                }
            }
            // 居中选中第一个
            SetDefaultUnit();
        }
    }

    /// <summary>
    /// Selects and centres the first grid row; the grid must have at least one child.
    /// </summary>
    private void SetDefaultUnit()
    {
        OnYokeUnitBtnClick(m_YokeGrid.transform.GetChild(0).gameObject);
        SetYokeUnitPosition(0);
    }

    /// <summary>
    /// Shows every yoke in the table, both locked and unlocked, then sorts and fills the grid.
    /// </summary>
    private void SetYokeList()
    {
        m_ShowList.Clear();

        List<Tab_HunJiangJiBanBase> HunJiangJiBanList = DataInstance<Tab_HunJiangJiBanBase>.Instance.ListData;
        for (int i = 0; i < HunJiangJiBanList.Count; i++)
        {
            m_ShowList.Add(HunJiangJiBanList[i]);
        }

        SetListOrder(m_ShowList);
    }

    /// <summary>
    /// Keeps only the yokes the player has a unit for, i.e. unlocked ones. This is the filtered
    /// view shown when the hide button's image is active.
    /// </summary>
    private void SetUnlockYokeList()
    {
        m_ShowList.Clear();

        List<Tab_HunJiangJiBanBase> HunJiangJiBanList = DataInstance<Tab_HunJiangJiBanBase>.Instance.ListData;
        for (int i = 0; i < HunJiangJiBanList.Count; i++)
        {
            Tab_HunJiangJiBanBase vData = HunJiangJiBanList[i];
            SMDHunJiangJiBanUnit vYokeUnit = m_HunJiangData.GetYokeUnit(vData.ID);
            if (vYokeUnit == null) continue;
            m_ShowList.Add(vData);
        }

        SetListOrder(m_ShowList);
    }

    /// <summary>
    /// Builds m_OrderList as two blocks: unlocked yokes sorted by CompareYokeUnlockUnit, followed
    /// by locked yokes sorted by CompareYokeLockUnit. For example, two unlocked and three locked
    /// rows give indices 0–1 unlocked and 2–4 locked, whatever their table order.
    /// </summary>
    private void SetListOrder(List<Tab_HunJiangJiBanBase> vList)
    {
        m_OrderList.Clear();
        List<Tab_HunJiangJiBanBase> TempList = new List<Tab_HunJiangJiBanBase>();
        for (int i = 0; i < vList.Count; i++)
        {
            SMDHunJiangJiBanUnit vYokeUnit = m_HunJiangData.GetYokeUnit(vList[i].ID);
            if (vYokeUnit == null) continue;
            TempList.Add(vList[i]);
        }
        if (TempList.Count > 0)
        {
            TempList.Sort((x, y) => m_HunJiangData.CompareYokeUnlockUnit(x, y));
            m_OrderList.AddRange(TempList);
        }

        List<Tab_HunJiangJiBanBase> TempList2 = new List<Tab_HunJiangJiBanBase>();
        for (int i = 0; i < vList.Count; i++)
        {
            SMDHunJiangJiBanUnit vYokeUnit = m_HunJiangData.GetYokeUnit(vList[i].ID);
            if (vYokeUnit != null) continue;
            TempList2.Add(vList[i]);
        }
        if (TempList2.Count > 0)
        {
            TempList2.Sort((x, y) => m_HunJiangData.CompareYokeLockUnit(x, y));
            m_OrderList.AddRange(TempList2);
        }

        // The grid is filled from the sorted list, so row index and list index match, which the
        // OnShow selection scan relies on.
        FillListInfo(m_OrderList);
    }

    /// <summary>
    /// Reuses existing grid children by index and instantiates the row prefab only when the grid is
    /// short. It renames each row to its yoke ID and hides the surplus rows.
    /// </summary>
    private void FillListInfo(List<Tab_HunJiangJiBanBase> vList)
    {
        int nCount = 0;
        for (int i = 0; i < vList.Count; i++)
        {
            Tab_HunJiangJiBanBase vData = vList[i];
            GameObject trans = null;
            if (nCount < m_YokeGrid.transform.childCount)
            {
                trans = m_YokeGrid.transform.GetChild(nCount).gameObject;
            }

            if (trans == null)
            {
                trans = GameObject.Instantiate(m_YokeUnit, m_YokeGrid.transform);
            }
            // Assigning (not adding) the click handler means reused rows never accumulate
            // duplicate listeners.
            UIEventListener.Get(trans).onClick = OnYokeUnitBtnSound;
            nCount++;
            // The row name carries the yoke ID that every later lookup parses with int.TryParse.
            trans.name = vData.ID.ToString();
            trans.SetActive(true);
            SetYokeUnit(trans.transform, vData);
        }

        for (int i = nCount; i < m_YokeGrid.transform.childCount; i++)
        {
            Transform child = m_YokeGrid.transform.GetChild(i);
            child.gameObject.SetActive(false);
            // "-1" marks rows past the end of the data so scans can stop there.
            child.name = "-1";
        }
        SetSelectItemState();
        // Repositioning and resetting the scroll view run after all rows are set active, so hidden
        // rows are left out of the layout.
        m_YokeGrid.Reposition();
        m_YokeScrollView.ResetPosition();
    }

    /// <summary>
    /// Recolours the Num and Level labels of each row whose name parses, comparing its ID with
    /// CurSelectId; rows named "-1" also take part in the comparison.
    /// </summary>
    private void SetSelectItemState()
    {
        for (int i = 0; i < m_YokeGrid.transform.childCount; i++)
        {
            Transform child = m_YokeGrid.transform.GetChild(i);

            int nId = -1;
            if (!int.TryParse(child.name, out nId)) continue;
            if (nId == CurSelectId)
            {
                Transform UnitNum = child.transform.Find("Num");
                if (UnitNum != null)
                {
                    UIManager.SetLabelColor(UnitNum.GetComponent<UILabel>(), "[2D303CFF]");
                }

                Transform Level = child.transform.Find("Level");
                if (Level != null)
                {
                    UIManager.SetLabelColor(Level.GetComponent<UILabel>(), "[2d303cff]");
                }
            }
            else
            {
                Transform UnitNum = child.transform.Find("Num");
                if (UnitNum != null)
                {
                    UIManager.SetLabelColor(UnitNum.GetComponent<UILabel>(), "[2D303CFF]");
                }

                Transform Level = child.transform.Find("Level");
                if (Level != null)
                {
                    UIManager.SetLabelColor(Level.GetComponent<UILabel>(), "[2D303CFF]");
                }
            }

        }
    }

    /// <summary>
    /// Redraws existing rows in their current order without resorting or adding rows. That keeps
    /// the list stable when a single yoke changes state.
    /// </summary>
    private void ResetYokeListInfo()
    {
        GameObject trans = null;
        for (int i = 0; i < m_YokeGrid.transform.childCount; i++)
        {
            trans = m_YokeGrid.transform.GetChild(i).gameObject;
            int nHunJiangJiBanId = -1;
            if (!int.TryParse(trans.name, out nHunJiangJiBanId))
            {
                continue;
            }
            // The first "-1" row ends the pass, because all later rows are hidden surplus.
            if (nHunJiangJiBanId == -1)
            {
                break;
            }
            Tab_HunJiangJiBanBase vData = DataInstance<Tab_HunJiangJiBanBase>.Instance.GetDataById(nHunJiangJiBanId);
            if (vData == null) continue;
            SetYokeUnit(trans.transform, vData);
        }
    }

    /// <summary>
    /// A missing player unit means the yoke is locked. Locked rows show the lock icon and an
    /// equipped/total HunJiang count; unlocked rows show "Lv.N" and the all-battle marker when
    /// IsYokeAllBattle holds.
    /// </summary>
    private void SetYokeUnit(Transform trans, Tab_HunJiangJiBanBase vData)
    {
        if (vData == null) return;
        UILabel label = null;
        SMDHunJiangJiBanUnit vYokeUnit = m_HunJiangData.GetYokeUnit(vData.ID);

        Transform transItem = trans.Find("AllBattle");
        if (transItem != null)
        {
            if (vYokeUnit != null)
            {
                transItem.gameObject.SetActive(m_HunJiangData.IsYokeAllBattle(vData.ID));
            }
            else
            {
                transItem.gameObject.SetActive(false);
            }
        }

        // name
        transItem = trans.Find("Name");
        if (transItem != null)
        {
            label = transItem.GetComponent<UILabel>();
            string szColor = Utils.GetItemNameColor(vData.Quality);
            // The name is wrapped in an NGUI colour tag chosen by the row's quality.
            UIManager.SetLabel(label, string.Format("[{0}]{1}",szColor, vData.Name));
        }

        // lock
        transItem = trans.Find("Lock");
        if (transItem != null)
        {
            if (vYokeUnit != null)
            {
                transItem.gameObject.SetActive(false);
            }
            else
            {
                transItem.gameObject.SetActive(true);
            }
        }

        transItem = trans.Find("Num");
        if (transItem != null)
        {
            label = transItem.GetComponent<UILabel>();

            if (vYokeUnit != null)
            {
                transItem.gameObject.SetActive(false);
            }
            else
            {
                transItem.gameObject.SetActive(true);
                int nEquipNum = 0;
                int nTotalNum = 0;
                // Both counts are filled by reference from the player data for the yokes' required
                // HunJiang, e.g. "2/4".
                m_HunJiangData.CountYokeUnlockHunJiangUnit(vData, ref nEquipNum, ref nTotalNum);
                UIManager.SetLabel(label, nEquipNum + "/" + nTotalNum);
            }
        }

        transItem = trans.Find("Level");
        if (transItem != null)
        {
            label = transItem.GetComponent<UILabel>();

            if (vYokeUnit != null)
            {
                transItem.gameObject.SetActive(true);
                UIManager.SetLabel(label, "Lv." + vYokeUnit.Level);
            }
            else
            {
                transItem.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Toggles the row's Select and UnSelect children as opposites; rows without a Button child are
    /// left alone.
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect)
    {
        Transform transButton = trans.Find("Button");
        if (transButton != null)
        {
            Transform transSelect = transButton.Find("Select");
            if (transSelect != null)
            {
                transSelect.gameObject.SetActive(bSelect);
            }

            Transform transUnSelect = transButton.Find("UnSelect");
            if (transUnSelect != null)
            {
                transUnSelect.gameObject.SetActive(!bSelect);
            }
        }
    }

    private void ClearAllButtonSelect()
    {
        for (int i = 0; i < m_YokeGrid.transform.childCount; i++)
        {
            Transform trans = m_YokeGrid.transform.GetChild(i);
            SetButtonSelect(trans, false);
        }
    }

    /// <summary>
    /// Each row is 58 units tall. Index 3 moves the panel's clip offset to y = -174 and the scroll
    /// view to y = +174, so row 3 reaches the top. RestrictWithinBounds then pulls the view back if
    /// that would scroll past the end of the list.
    /// </summary>
    private void SetYokeUnitPosition(int nIndex)
    {
        m_YokeScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, (-58) * nIndex);
        m_YokeScrollView.gameObject.transform.localPosition = new Vector3(0, (58) * nIndex);
        m_YokeScrollView.RestrictWithinBounds(true);
    }

    /// <summary>
    /// A row's red point shows when it can be unlocked or upgraded.
    /// </summary>
    private void SetYokeUnitRedPoint()
    {
        GameObject trans = null;
        for (int i = 0; i < m_YokeGrid.transform.childCount; i++)
        {
            trans = m_YokeGrid.transform.GetChild(i).gameObject;
            int nHunJiangJiBanId = -1;
            if (!int.TryParse(trans.name, out nHunJiangJiBanId))
            {
                // A non-numeric row name ends the whole pass, while "-1" rows are only skipped.
                return;
            }
            if (nHunJiangJiBanId < 0) continue;

            Transform transRedPoint = trans.transform.Find("RedPoint");
            if (transRedPoint != null)
            {
                transRedPoint.gameObject.SetActive(m_HunJiangData.CanShowYokeUnitUnlockRedPoint(nHunJiangJiBanId) || m_HunJiangData.CanShowYokeUnitUpRedPoint(nHunJiangJiBanId));
            }
        }
    }

    /// <summary>
    /// Shows "unlocked/total" using the full table size as the total. It hides the unlocked-only
    /// filter button while nothing is unlocked, since that filter would show an empty list.
    /// </summary>
    private void SetUnlockLabel()
    {
        int nUnlockCount = 0;
        int nTotalCount = 0;
        m_HunJiangData.CountUnlockYokeUnit(ref nUnlockCount);
        if (nUnlockCount == 0)
        {
            m_HideYokeBtn.SetActive(false);
        }
        else
        {
            m_HideYokeBtn.SetActive(true);
        }
        Dictionary<int, Tab_HunJiangJiBanBase> data = DataInstance<Tab_HunJiangJiBanBase>.Instance.GetData();
        nTotalCount = data.Count;
        UIManager.SetLabel(m_UnlockYokeNum, nUnlockCount + "/" + nTotalCount);
    }

    /// <summary>
    /// Fills the HunJiang grid from the selected yoke's HunJiangIDList, reusing children by index.
    /// New children are only instantiated for positive IDs, so a non-positive ID past the existing
    /// children ends the list.
    /// </summary>
    private void SetHunJiangList()
    {
        if (CurSelectId < 0) return;
        Tab_HunJiangJiBanBase vData = DataInstance<Tab_HunJiangJiBanBase>.Instance.GetDataById(CurSelectId);
        if (vData == null) return;

        int nCount = 0;
        for (int i = 0; i < vData.HunJiangIDList.Count; i++)
        {
            GameObject trans = null;
            if (nCount < m_HunJiangGrid.transform.childCount)
            {
                trans = m_HunJiangGrid.transform.GetChild(nCount).gameObject;
            }
            else if( vData.HunJiangIDList[i] > 0)
            {
                trans = GameObject.Instantiate(m_HunJiangUnit, m_HunJiangGrid.transform);
            }
            else
            {
                break;
            }
            Tab_StarSoulUnitBase vSimpleData = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(vData.HunJiangIDList[i]);
            // IDs with no StarSoulUnit row are skipped without taking a child, so the next valid
            // ID reuses the same slot.
            if (vSimpleData == null) continue;
            nCount++;
            trans.name = vSimpleData.ID.ToString();
            trans.SetActive(true);
            // The child name becomes the StarSoulUnit ID that OnYokeHunJiangBtnClick parses.
            UIEventListener.Get(trans).onClick = OnYokeHunJiangBtnClick;
            SetHunJiangUnit(trans.transform, vSimpleData);
        }

        for (int i = nCount; i < m_HunJiangGrid.transform.childCount; i++)
        {
            Transform child = m_HunJiangGrid.transform.GetChild(i);
            child.gameObject.SetActive(false);
            child.name = "-1";
        }
        m_HunJiangGrid.Reposition();
    }

    /// <summary>
    /// Draws one HunJiang slot. The star number is shown and the black overlay hidden only when the
    /// player owns that unit.
    /// </summary>
    private void SetHunJiangUnit(Transform trans, Tab_StarSoulUnitBase vData)
    {
        if (vData == null) return;
        UILabel label = null;
        SMDStarSoulDataUnit vHunJiangUnit = m_HunJiangData.GetHunJiangUnit(vData.ID);

        Transform HunJiangIcon = trans.Find("Icon");
        if (HunJiangIcon != null)
        {
            UIManager.SetItemIcon(HunJiangIcon.GetComponent<UISprite>(), vData.ItemIcon);
        }

        Transform HunJiangQuality = trans.Find("QualityIcon");
        if (HunJiangQuality != null)
        {
            string szQuality = Utils.GetItemQualityContent(vData.Quality);
            UIManager.SetSprite(HunJiangQuality.GetComponent<UISprite>(), szQuality);
        }

        Transform HunJiangName = trans.Find("Name");
        if (HunJiangName != null)
        {
            label = HunJiangName.GetComponent<UILabel>();
            UIManager.SetLabel(label, vData.Name);
        }

        Transform HunJiangLevel = trans.Find("StarNum");
        if (HunJiangLevel != null)
        {
            label = HunJiangLevel.GetComponent<UILabel>();
            if (vHunJiangUnit == null)
            {
                HunJiangLevel.gameObject.SetActive(false);
            }
            else
            {
                HunJiangLevel.gameObject.SetActive(true);
                UIManager.SetLabel(label, vHunJiangUnit.Level.ToString());
            }
        }

        Transform HunJiangBlack = trans.Find("Black");
        if (HunJiangBlack != null)
        {
            if (vHunJiangUnit != null)
            {
                HunJiangBlack.gameObject.SetActive(false);
            }
            else
            {
                HunJiangBlack.gameObject.SetActive(true);
            }
        }

        Transform HunJiangQualityEffect = trans.Find("QualityEffect");
        if (HunJiangQualityEffect != null)
        {
            for (int i = 0; i < HunJiangQualityEffect.childCount; i++)
            {
                // Quality effects are indexed from quality 4: quality 4 lights child 0 and quality
                // 5 lights child 1. Lower qualities light none.
                HunJiangQualityEffect.GetChild(i).gameObject.SetActive(vData.Quality - 4 == i);
            }
        }
    }

    /// <summary>
    /// Fills the current and next-level attribute panels. A locked yoke shows level 1 values. The
    /// level-up row ID is yoke ID * 100 + level, e.g. yoke 12 at level 3 reads row 1203, so levels
    /// must stay below 100.
    /// </summary>
    private void SetYokeAttr()
    {
        if (CurSelectId < 0) return;
        int nLevel = 1;
        SMDHunJiangJiBanUnit vYokeUnit = m_HunJiangData.GetYokeUnit(CurSelectId);
        bool bAllIn = false;
        Tab_HunJiangJiBanBase vHunJiangJiBanData = null;
        if (vYokeUnit != null)
        {
            // All-in is read only for unlocked yokes; it adds the base table's
            // ShangZhenAttrValList bonus to each attribute (skipping -1 entries) and raises the
            // shown effect level by 5.
            if (vYokeUnit.IsAllIn)
            {
                vHunJiangJiBanData = DataInstance<Tab_HunJiangJiBanBase>.Instance.GetDataById(CurSelectId);
                bAllIn = true;
            }
            nLevel = vYokeUnit.Level;
            UIManager.SetLabel(m_YokeAttrTitle, StrDictionary.GetClientDictionaryString(4598));
        }
        else
        {
            UIManager.SetLabel(m_YokeAttrTitle, StrDictionary.GetClientDictionaryString(2001052));
        }

        Tab_HunJiangJiBanLevelUp vData = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(CurSelectId * 100 + nLevel);
        if (vData == null) return;

        for (int i = 0; i < m_YokeAttrList.Length; i++)
        {
            m_YokeAttrList[i].gameObject.SetActive(true);
            m_YokeNextAttrValueList[i].gameObject.SetActive(true);
        }
        // Slot 0 holds the level; attribute i goes to slot i + 1, and the list ends at the first
        // negative attribute ID, so at most five attributes fit in the six slots.
        UIManager.SetLabel(m_YokeAttrValueList[0], nLevel.ToString());
        int nIndex = 1;
        for (int i = 0; i < vData.AttrIdList.Count; i++)
        {
            int nValue = 0;
            string value = null;
            if (vData.AttrIdList[i] < 0)
            {
                break;
            }
            nValue = vData.AttrValueList[i];
            if (bAllIn)
            {
                if (vHunJiangJiBanData.ShangZhenAttrValList[i] != -1)
                {
                    nValue += vHunJiangJiBanData.ShangZhenAttrValList[i];
                }
            }
            value = UIManager.GetAttrValueTxt(nValue, (EPropertyType)vData.AttrIdList[i]);

            UIManager.SetLabel(m_YokeAttrValueList[i + 1], value);
            nIndex++;
        }

        // After the attributes, the next free slot shows the effect level. For example, with 3
        // attributes, nIndex is 4, and an all-in yoke at level 2 shows 7 there. Slot 5 is then
        // hidden.
        if (nIndex < m_YokeAttrList.Length)
        {
            int nNextAttrEffectLevel = nLevel;
            if (bAllIn) nNextAttrEffectLevel += 5;
            UIManager.SetLabel(m_YokeAttrValueList[nIndex], nNextAttrEffectLevel.ToString());
        }
        for (int i = nIndex + 1; i < m_YokeAttrList.Length; i++)
        {
            m_YokeAttrList[i].gameObject.SetActive(false);
        }

        Tab_HunJiangJiBanLevelUp vNextData = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(CurSelectId * 100 + nLevel + 1);
        // The next-level panel is hidden for locked yokes, for level 10, and when the table has no
        // row for level + 1.
        if (vNextData == null || vYokeUnit == null || vYokeUnit.Level == 10)
        {
            m_YokeNextAttr.SetActive(false);
            return;
        }
        else
        {
            m_YokeNextAttr.SetActive(true);
            UIManager.SetLabel(m_YokeNextAttrValueList[0], (nLevel + 1).ToString());
        }
        int nNextIndex = 1;
        for (int i = 0; i < vNextData.AttrIdList.Count; i++)
        {
            int nValue = 0;
            int nValueAdd = 0;
            string value = null;
            if (vNextData.AttrIdList[i] < 0)
            {
                break;
            }
            nValue = vNextData.AttrValueList[i];
            // Each next-level row shows only the increase over the current level. With values 120
            // now and 150 next, it shows "+30"; a zero or negative difference hides that row.
            nValueAdd = nValue - vData.AttrValueList[i];
            value = UIManager.GetAttrValueTxt(nValueAdd, (EPropertyType)vNextData.AttrIdList[i]);
            m_YokeNextAttrValueList[i + 1].gameObject.SetActive(nValueAdd > 0);
            if (nValueAdd > 0)
            {
                UIManager.SetLabel(m_YokeNextAttrValueList[i + 1], "+" + value);
            }

            nNextIndex++;
        }

        // The slot after the attributes shows "+1", matching the level slot. nNextAttrAddCount
        // counts up to and including it.
        UIManager.SetLabel(m_YokeNextAttrValueList[nNextIndex], "+1");
        nNextAttrAddCount = nNextIndex + 1;

        for (int i = nNextIndex + 1; i < m_YokeNextAttrValueList.Length; i++)
        {
            m_YokeNextAttrValueList[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Builds one skill widget per skill ID, stopping at the first negative ID. The widget level is
    /// the yoke level (+5 when all-in), or 0 when locked; level 0 or less is passed as the locked
    /// flag.
    /// </summary>
    private void SetYokeSkill()
    {
        if (CurSelectId < 0) return;
        Tab_HunJiangJiBanBase vData = DataInstance<Tab_HunJiangJiBanBase>.Instance.GetDataById(CurSelectId);
        if (vData == null) return;

        int nCount = 0;
        for (int i = 0; i < vData.SkillIDList.Count; i++)
        {
            if (vData.SkillIDList[i] < 0)
            {
                break;
            }

            GameObject trans = null;
            if (nCount < m_YokeSkillGrid.transform.childCount)
            {
                trans = m_YokeSkillGrid.transform.GetChild(nCount).gameObject;
            }
            if (trans == null)
            {
                trans = GameObject.Instantiate(m_YokeSkillUnit, m_YokeSkillGrid.transform);
            }
            nCount++;
            trans.SetActive(true);
            trans.name = vData.SkillIDList[i].ToString();
            Tab_HunJiangJiBanSkill vSkillData = DataInstance<Tab_HunJiangJiBanSkill>.Instance.GetDataById(vData.SkillIDList[i]);
            // A skill with no skill row or passive row ends the method immediately.
            if (vSkillData == null) return;
            Tab_PassiveSkillBase vPassSkillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vSkillData.PassiveSkillID);
            if (vPassSkillData == null) return;
            SMDHunJiangJiBanUnit vYokeUnit = m_HunJiangData.GetYokeUnit(vData.ID);

            int nLevel = 0;
            if (vYokeUnit != null)
            {
                if (vYokeUnit.IsAllIn)
                {
                    nLevel = vYokeUnit.Level + 5;
                }
                else
                {
                    nLevel = vYokeUnit.Level;
                }
            }
            JiBanSkill jiBanSkill = this.CheckAndAddComp<JiBanSkill>(trans);
            jiBanSkill.InitSkill(vPassSkillData.Icon, nLevel <= 0, CurSelectId, vPassSkillData.Name, nLevel);
        }
        for (int i = nCount; i < m_YokeSkillGrid.transform.childCount; i++)
        {
            Transform child = m_YokeSkillGrid.transform.GetChild(i);
            child.gameObject.SetActive(false);
            child.name = "-1";
        }
        m_YokeSkillGrid.Reposition();
    }

    /// <summary>
    /// Switches the bottom area among three states: locked (unlock button and lock label), level 10
    /// (max marker), and upgradable (star requirement, item cost and level-up button).
    /// </summary>
    private void SetYokeItem()
    {
        if (CurSelectId < 0) return;
        SMDHunJiangJiBanUnit vYokeUnit = m_HunJiangData.GetYokeUnit(CurSelectId);
        if (vYokeUnit == null)
        {
            UIManager.SetLabel(m_YokeItemTitle, StrDictionary.GetClientDictionaryString(2030021));
            m_YokeStar.gameObject.SetActive(false);
            m_YokeItem.SetActive(false);
            m_YokeBtn.SetActive(false);
            m_IsMaxLv.SetActive(false);
            m_YokeUnlockBtn.SetActive(true);
            m_YokeUnlockBtnRedPoint.SetActive(m_HunJiangData.CanShowYokeUnitUnlockRedPoint(CurSelectId));
            // The unlock button's glow follows the same condition as its red point.
            BtnEffect.SetActive(m_HunJiangData.CanShowYokeUnitUnlockRedPoint(CurSelectId));
            m_LockLabel.gameObject.SetActive(true);
            m_IconBG.gameObject.SetActive(false);
        }
        else
        {
            UIManager.SetLabel(m_YokeItemTitle, StrDictionary.GetClientDictionaryString(2001055));
            m_YokeUnlockBtn.SetActive(false);
            m_LockLabel.gameObject.SetActive(false);
            if (vYokeUnit.Level == 10)
            {
                m_YokeStar.gameObject.SetActive(false);
                m_YokeItem.SetActive(false);
                m_YokeBtn.SetActive(false);
                m_IsMaxLv.SetActive(true);
                m_IconBG.gameObject.SetActive(false);
            }
            else
            {
                m_IconBG.gameObject.SetActive(true);
                m_YokeStar.gameObject.SetActive(true);
                m_YokeItem.SetActive(true);
                m_YokeBtn.SetActive(true);
                m_IsMaxLv.SetActive(false);
                // Uses the current level's row, so its StarCount and ItemCount are the
                // requirements for going from this level to the next.
                Tab_HunJiangJiBanLevelUp vData = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(CurSelectId * 100 + vYokeUnit.Level);
                if (vData == null) return;
                Tab_HunJiangJiBanBase vHunJiangJiBanData = DataInstance<Tab_HunJiangJiBanBase>.Instance.GetDataById(CurSelectId);
                if (vHunJiangJiBanData == null) return;

                // 星级需求
                int nStarNum = m_HunJiangData.CountYokeStarNum(vHunJiangJiBanData);
                // String 2001079 is used when the star total falls short and 2001080 when it is
                // met; both take the current and required counts.
                if (nStarNum < vData.StarCount)
                {
                    UIManager.SetLabel(m_YokeStar, StrDictionary.GetClientDictionaryString(2001079, nStarNum.ToString(), vData.StarCount.ToString()));
                }
                else
                {
                    UIManager.SetLabel(m_YokeStar, StrDictionary.GetClientDictionaryString(2001080, nStarNum.ToString(), vData.StarCount.ToString()));
                }


                m_IsMaxLv.SetActive(false);
                int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vData.ItemId);
                CItem vItem = m_YokeItemCtrl.Item;
                // The control's existing item object is reused when present; a new CItem is made
                // only on first use.
                if (vItem == null)
                    vItem = new CItem();
                vItem.CleanUp();
                vItem.ItemId = vData.ItemId;
                vItem.ItemCount = nItemCount;
                // 要使用有颜色的Label
                m_YokeItemCtrl.SetNeedCount(vData.ItemCount, true);
                m_YokeItemCtrl.ChangeItem(vItem, m_BitNum);
                m_YokeItemCtrl.SetBtnOnClickNoneBtn();
                string szNum;
                // The level-up red point needs both enough items and enough stars. A shortfall in
                // items also colours the owned count, e.g. own 3 of 5 shows a coloured "3"
                // followed by "/5".
                if (nItemCount < vData.ItemCount)
                {
                    szNum = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], nItemCount.ToString());
                    m_YokeBtnRedPoint.SetActive(false);
                }
                else
                {
                    szNum = nItemCount.ToString();
                    if (nStarNum < vData.StarCount)
                    {
                        m_YokeBtnRedPoint.SetActive(false);
                    }
                    else
                    {
                        m_YokeBtnRedPoint.SetActive(true);
                    }
                }
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append(szNum);
                sb.Append("/");
                sb.Append(vData.ItemCount);
                string szFinal = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_YokeItemCtrl.SetCountLabel(szFinal);
            }
        }
    }

    /// <summary>
    /// Plays the refresh effects. It must run after SetYokeAttr and SetYokeItem, because it reads
    /// nNextAttrAddCount and the max-level marker's visibility that they set.
    /// </summary>
    private void SetYokeEffect()
    {
        SetAttrEffect();
        SetSkillEffect();
        SetUnlockYokeEffect();
    }

    private void SetAttrEffect()
    {
        // Whether the max marker is visible, as just set by SetYokeItem, decides whether the
        // item-use effect plays.
        bMax = m_IsMaxLv.activeSelf;
        if (!bMax)
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", ItemEffect01, 0, "SkillEffect", 1000);
        }

        // One attribute effect plays per next-level row written; this depends on nNextAttrAddCount
        // never exceeding the six effect parents.
        for (int i = 0; i < nNextAttrAddCount; i++)
        {
            EffectManager.Instance.CreateEffect(m_AttrEffectPrefab, m_AttrEffectParent[i].gameObject, 0, "AttrEffect", 1000);
        }
    }

    /// <summary>
    /// Plays the skill effect on every child of the skill grid, including children hidden as
    /// surplus.
    /// </summary>
    private void SetSkillEffect()
    {
        for (int i = 0; i < m_YokeSkillGrid.transform.childCount; i++)
        {
            GameObject go = m_YokeSkillGrid.transform.GetChild(i).gameObject;

            EffectManager.Instance.CreateEffect(m_SkillEffectPrefab, go, 0, "SkillEffect", 1000);
        }
    }

    private void SetUnlockYokeEffect()
    {
        SMDHunJiangJiBanUnit vYokeUnit = m_HunJiangData.GetYokeUnit(CurSelectId);
        if (vYokeUnit == null) return;

        // Level 1 on an existing unit is treated as just unlocked, so the unlock effect plays only
        // then.
        if (vYokeUnit.Level == 1)
        {
            EffectManager.Instance.CreateEffect(m_UnlockYokeEffectPrefab, m_UnlockYokeEffectParent.gameObject, 0, "BattleEffect", 1000);
        }
    }

    /// <summary>
    /// Handler for the int form of Event_UpdateStarSoulInfo. It selects the given yoke and
    /// refreshes the rows in place without resorting. It does not rebuild the HunJiang grid or the
    /// row selection highlight. The order of calls matters because SetYokeEffect depends on
    /// SetYokeAttr and SetYokeItem.
    /// </summary>
    private void UpdateHunJiangYokeInfo(int nId)
    {
        BtnEffect.gameObject.SetActive(false);

        CurSelectId = nId;
        ResetYokeListInfo();
        SetUnlockLabel();
        SetYokeAttr();
        SetYokeSkill();
        SetYokeItem();
        SetSelectItemState();
        SetYokeUnitRedPoint();
        SetYokeEffect();
    }

    /// <summary>
    /// Handles a row click. Names that are not numbers or are "-1" are ignored. After updating the
    /// details, it stores the packed type/quality/ID value that OnShow decodes to restore this
    /// selection.
    /// </summary>
    private void OnYokeUnitBtnClick(GameObject go)
    {
        int nHunJiangJiBanId = -1;
        if (!int.TryParse(go.name, out nHunJiangJiBanId))
        {
            return;
        }
        if (nHunJiangJiBanId < 0)
        {
            return;
        }
        CurSelectId = nHunJiangJiBanId;
        ClearAllButtonSelect();
        SetButtonSelect(go.transform, true);
        SetHunJiangList();
        SetYokeAttr();
        SetYokeSkill();
        SetYokeItem();
        SetSelectItemState();

        Tab_HunJiangJiBanBase vData = DataInstance<Tab_HunJiangJiBanBase>.Instance.GetDataById(nHunJiangJiBanId);
        if (vData != null)
        {
            UIManager.AddCacheUIInfo((int)EUITYPE.SMDHunJiangJiBan + vData.Quality * 100 + vData.ID * 100000);
        }
    }

    /// <summary>
    /// Click handler attached to each row: plays the click sound, then selects the row.
    /// </summary>
    private void OnYokeUnitBtnSound(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        OnYokeUnitBtnClick(go);
    }

    /// <summary>
    /// The button's first child image marks the filter state: active means only unlocked yokes are
    /// listed. Each click flips the filter, rebuilds the list, and selects the first row.
    /// </summary>
    private void OnHideYokeBtnClick()
    {
        GameObject btnImage = m_HideYokeBtn.transform.GetChild(0).gameObject;
        if (btnImage.activeSelf)
        {
            btnImage.SetActive(false);
            SetYokeList();
            SetYokeUnitRedPoint();
        }
        else
        {
            btnImage.SetActive(true);
            SetUnlockYokeList();
            SetYokeUnitRedPoint();
        }
        SetDefaultUnit();
    }

    /// <summary>
    /// Opens the HunJiang select panel for the clicked slot, using the StarSoulUnit ID stored in
    /// the slot's name.
    /// </summary>
    private void OnYokeHunJiangBtnClick(GameObject go)
    {
        int nHunJiangId = -1;
        if (!int.TryParse(go.name, out nHunJiangId))
        {
            return;
        }
        if (nHunJiangId < 0)
        {
            return;
        }
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_OpenStarSoulPanel, (int)EUITYPE.SMDHunJiangSelect, nHunJiangId);
    }

    /// <summary>
    /// Sends the level-up request for the selected yoke; it changes no local state itself.
    /// </summary>
    private void OnYokeUpBtnClick()
    {
        if (CurSelectId < 0) return;
        CG_HunJiangJiBanLevelUp_Ask hMessage = new CG_HunJiangJiBanLevelUp_Ask();
        hMessage.Id = CurSelectId;
        NetworkSystem.Instance.SendMessage(hMessage);
    }

    /// <summary>
    /// Sends the unlock request for the selected yoke; it changes no local state itself.
    /// </summary>
    private void OnYokeUnlockBtnClick()
    {
        if (CurSelectId < 0) return;
        CG_UnLockHunJiangJiBan_Ask hMessage = new CG_UnLockHunJiangJiBan_Ask();
        hMessage.Id = CurSelectId;
        NetworkSystem.Instance.SendMessage(hMessage);
    }
}
