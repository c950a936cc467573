/*
 * Shows a decompose panel of backpack equipment, lets the player pick items singly or all at once,
 * totals their FenJieCount into a label, and sends the picked GUIDs to the server. Awake resolves
 * UI references, sets up lists, binds buttons and then runs Start, which builds the item grid and
 * reads the tier filter config. The choice is kept in two parallel lists, m_DecomposeList (items)
 * and m_DecomposeGuidList (GUIDs); each toggle path adds to and removes from both together.
 * SetDecomposeBag clears both before every rebuild, so changing the tier filter drops the current
 * choice.
 */
using System.Collections.Generic;
using System.Linq;
using Games;
using Games.Item;
using Shark;
using UnityEngine;

public class ShenZhuangEquipDecomposeLogic : ComponentBase
{
    UIScrollView m_Scroll_EquipList;
    UIGrid m_Grid_EquipList;

    UIScrollView m_Scroll_FliterList;
    UIGrid m_Grid_FliterList;

    //用来加载物件的空物体结点
    GameObject itemRoot01 = null;

    /// <summary>
    /// Maps a filter tier key to the client dictionary string id of its label; key 0 means no tier
    /// limit, because GetBagListNoOrder skips the tier test when CurSelectJieLv is 0.
    /// </summary>
    private Dictionary<int, int> m_FliterLvnameStrs;
    /// <summary>
    /// Passed with every non-empty cell to UIItemCtrl.ChangeItem, derived once from the SZDecompose
    /// show type.
    /// </summary>
    private int m_EquipItemCtrlBitNum;

    /// <summary>
    /// Read through GameManager on each access, so each rebuild sees the backpack as it is at that
    /// moment.
    /// </summary>
    private CItemContainer m_BackPack
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.BackPack;
        }
    }

    /// <summary>
    /// 需要分解的列表
    /// </summary>
    private List<CItem> m_DecomposeList;

    //显示装备的列表，这个需要做排序
    private List<CItem> m_ShowEquipList;

    //保存需要分解装备的GUID列表
    private List<long> m_DecomposeGuidList;

    // 背包格子数量        
    const int BAGCOUNT = 60;

    int m_Exp = 0;
    /// <summary>
    /// Highest tier to list; set from the name of the clicked filter row, and 0 lists all tiers.
    /// </summary>
    private int CurSelectJieLv;
    /// <summary>
    /// Decides whether Btn_All selects everything or clears the choice.
    /// </summary>
    private bool CurIsSelectAll;
    private int CurSelectPreExp;

    private GameObject m_Panel_ItemScroll;
    private GameObject m_Panel_ItemList;

    private GameObject m_Panel_Fliter;
    private GameObject m_Item_FliterItem;
    private GameObject m_Panel_FliterScroll;
    private GameObject m_Panel_FliterList;
    private GameObject m_Obj_FliterArrowClosed;
    private GameObject m_Obj_FliterArrowOpened;

    private GameObject m_Obj_AllTrue;
    private GameObject m_Obj_UICommonTitle7;
    private GameObject m_Obj_EffectPoint;

    private GameObject m_SquareItemBig;

    private UILabel m_Lb_Fliter;
    private UILabel m_Lb_AddExp;

    private UIButton m_Btn_FliterClose;
    private UIButton m_Btn_Fliter;
    private UIButton m_Btn_All;
    private UIButton m_Btn_Decompose;
    private UIButton m_Btn_Close;

    /// <summary>
    /// Order matters: InitData reads components from the panels InitAttributes assigns, BindEvents
    /// needs the buttons, and Start needs the lists InitData creates.
    /// </summary>
    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();
        OnEnable();
        Start();
    }

    private void InitData()
    {
        m_EquipItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList((uint)EnumItemShowTypeList.SZDecompose);

        m_Scroll_EquipList = m_Panel_ItemScroll.GetComponent<UIScrollView>();
        m_Grid_EquipList = m_Panel_ItemList.GetComponent<UIGrid>();

        m_Scroll_FliterList = m_Panel_FliterScroll.GetComponent<UIScrollView>();
        m_Grid_FliterList = m_Panel_FliterList.GetComponent<UIGrid>();

        m_DecomposeList = new List<CItem>();
        m_ShowEquipList = new List<CItem>();
        m_DecomposeGuidList = new List<long>();

        m_FliterLvnameStrs = new Dictionary<int, int>();

        // Empty node handed to NGUITools.HideChildren and GetChild when cells are reused;
        // OnDestroy destroys its children.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        CurSelectJieLv = 0;
    }
    void Start()
    {
        UpdateView();
        InitFliter();
    }

    void UpdateView()
    {
        SetDecomposeBag();
        GetShowEquipList();
        UpdateEquipList();
    }

    void InitFliter()
    {
        // StringParam holds '#'-separated entries of the form key_stringId; for example
        // "0_100#3_101" gives {0: 100, 3: 101}.
        Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(40001);
        string[] paramData = config.StringParam.Split('#');
        for (int i = 0; i < paramData.Length; i++)
        {
            var data0 = paramData[i].Split('_');
            var id = 0;
            if (data0.Length == 0) continue;

            // int.Parse throws on a non-numeric key, which stops the rest of the parsing.
            id = int.Parse(data0[0]);

            // A repeated key keeps its first string id, and an entry with no '_' part adds
            // nothing.
            if (!m_FliterLvnameStrs.ContainsKey(id))
            {
                if (data0.Length > 1)
                {
                    m_FliterLvnameStrs.Add(id, int.Parse(data0[1]));
                }
            }
        }

        UIChecker.SetActive(m_Obj_FliterArrowClosed, true);
        UIChecker.SetActive(m_Obj_FliterArrowOpened, false);
        UpdateFliterShowValue();
    }

    /// <summary>
    /// If the current tier has no entry, the label keeps whatever text it already had.
    /// </summary>
    void UpdateFliterShowValue()
    {
        if (m_FliterLvnameStrs.ContainsKey(CurSelectJieLv))
            m_Lb_Fliter.text = StrDictionary.GetClientDictionaryString(m_FliterLvnameStrs[CurSelectJieLv]);
    }

    /// <summary>
    /// Built once, on the first open of the filter panel; the early return stops rows being added
    /// twice.
    /// </summary>
    void InitFliterListItem()
    {
        if (m_Grid_FliterList.transform.childCount > 0)
            return;

        var customSort = m_FliterLvnameStrs.Keys.ToList();
        customSort.Sort();
        // Keys are sorted ascending and walked from the end, so rows appear highest tier first;
        // each row's name is its key, which OnFliterItemClick parses back.
        for (int i = customSort.Count - 1; i >= 0; i--)
        {
            var go = NGUITools.AddChild(m_Grid_FliterList.gameObject, m_Item_FliterItem, false);
            var item = StrDictionary.GetClientDictionaryString(m_FliterLvnameStrs[customSort[i]]);

            go.name = customSort[i].ToString();
            go.transform.GetChild(0).GetComponent<UILabel>().text = item;

            UIEventListener.Get(go).onClick = OnFliterItemClick;

            UIChecker.SetActive(go, true);
        }

        m_Grid_FliterList.Reposition();
        m_Scroll_FliterList.ResetPosition();
    }

    /// <summary>
    /// A row name that is not an integer is ignored. Otherwise the grid is rebuilt with the choice
    /// cleared, the total drops to 0 (disabling the decompose button), the panel closes and the
    /// label shows the new tier.
    /// </summary>
    void OnFliterItemClick(GameObject go)
    {
        int value = 0;
        if (!int.TryParse(go.name, out value))
        {
            return;
        }

        CurSelectJieLv = value;
        UpdateView();
        UpdateSelectMoney();
        Btn_FliterClose_OnClick();

        UpdateFliterShowValue();
    }

    /// <summary>
    /// Resets the select-all flag and its indicator and empties both selection lists.
    /// </summary>
    void SetDecomposeBag()
    {
        SetIsSelectAll(false);

        m_DecomposeList.Clear();
        m_DecomposeGuidList.Clear();

        CurSelectPreExp = 0;
    }

    /// <summary>
    /// Replaces m_ShowEquipList with a new sorted list rather than filling the cleared one.
    /// </summary>
    void GetShowEquipList()
    {
        m_ShowEquipList.Clear();
        var customSort = new List<CItem>();

        customSort.AddRange(GetBagListNoOrder());
        customSort.Sort(CompareBagUnit);
        m_ShowEquipList = customSort;
    }

    /// <summary>
    /// 只需要2003类型的装备
    /// </summary>
    /// <returns></returns>
    private List<CItem> GetBagListNoOrder()
    {
        var ret = new List<CItem>();
        List<CItem> itemList = m_BackPack.ItemList;
        int itemCount = itemList.Count;
        for (int idx = 0; idx < itemCount; ++idx)
        {
            var item = itemList[idx];
            // Items with no EquipAttr row are never listed.
            Tab_EquipAttr equipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
            if (equipAttr == null)
                continue;

            // Keeps only items whose row is not IsShenZhuang and for which
            // IsShenZhuangStrengthenEquip returns true.
            if (equipAttr.IsShenZhuang || !item.IsShenZhuangStrengthenEquip())
                continue;

            // Keeps tiers up to the chosen one: with 5 chosen, tiers 3 and 5 stay and tier 6 is
            // dropped.
            if (CurSelectJieLv != 0 && CurSelectJieLv < equipAttr.JieLvl)
                continue;

            ret.Add(item);
        }

        return ret;
    }

    /// <summary>
    /// Orders by ascending JieLvl, then by descending Component; for example tier 2 comes before
    /// tier 4, and within one tier Component 3 comes before 1. An item with no row sorts after one
    /// that has a row.
    /// </summary>
    private int CompareBagUnit(CItem x, CItem y)
    {
        Tab_EquipAttr item01 = DataInstance<Tab_EquipAttr>.Instance.GetDataById(x.ItemId);
        if (item01 == null)
            return 1;

        Tab_EquipAttr item02 = DataInstance<Tab_EquipAttr>.Instance.GetDataById(y.ItemId);
        if (item02 == null)
            return -1;

        if (item01.JieLvl != item02.JieLvl)
        {
            return item01.JieLvl - item02.JieLvl;
        }

        if (item01.Component != item02.Component)
        {
            return item02.Component - item01.Component;
        }

        return 0;
    }
    /// <summary>
    /// Always walks BAGCOUNT (60) slots: the first itemCount get items and click handlers, the rest
    /// are emptied, and items beyond 60 are not shown.
    /// </summary>
    void UpdateEquipList()
    {
        //判断选中状态
        var bagList = m_ShowEquipList;

        NGUITools.HideChildren(m_Grid_EquipList, itemRoot01);

        int itemCount = bagList.Count;

        int index = 0;

        for (int idx = 0; idx < BAGCOUNT; idx++)
        {
            GameObject itemObject = NGUITools.GetChild(m_Panel_ItemList, itemRoot01, m_SquareItemBig);

            UIItemCtrl item = CheckAndAddComp<UIItemCtrl>(itemObject);

            if (idx < itemCount)
            {
                item.ChangeItem(bagList[idx], m_EquipItemCtrlBitNum);
                UIEventListener.Get(itemObject).onClick = OnSelectItem;
                // Marks cells whose GUID is already in the choice.
                if (m_DecomposeGuidList.Contains(bagList[idx].ItemGuid))
                {
                    item.SetSelect(true);
                }
            }
            else
            {
                item.ChangeItem(null);
            }

            index++;
        }

        //隐藏多余的格子
        if (index < m_Grid_EquipList.transform.childCount)
        {
            for (int i = index; i < m_Grid_EquipList.transform.childCount; i++)
            {
                UIChecker.SetActive(m_Grid_EquipList.transform.GetChild(i).gameObject, false);
            }
        }

        m_Grid_EquipList.Reposition();

        m_Scroll_EquipList.ResetPosition();
    }

    /// <summary>
    /// Syncs the selected look of every active cell with m_DecomposeGuidList, skipping empty cells
    /// and negative GUIDs.
    /// </summary>
    void UpdateAllEquipSelectState()
    {
        GameObject go;

        for (int i = 0; i < m_Grid_EquipList.transform.childCount; i++)
        {
            go = m_Grid_EquipList.transform.GetChild(i).gameObject;

            if (!go.activeSelf)
                continue;

            UIItemCtrl item = CheckAndAddComp<UIItemCtrl>(go);

            if (item == null)
                continue;

            if (item.Item == null)
                continue;

            if (item.Item.ItemGuid < 0)
                continue;

            if (m_DecomposeGuidList.Contains(item.Item.ItemGuid))
            {
                item.SetSelect(true);
            }
            else
            {
                item.SetSelect(false);
            }
        }
    }

    /// <summary>
    /// The click sound plays before any checks, so empty cells play it too.
    /// </summary>
    void OnSelectItem(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        UIItemCtrl item = CheckAndAddComp<UIItemCtrl>(go);
        if (item == null)
            return;

        if (item.Item == null)
        {
            return;
        }

        if (item.Item.ItemGuid < 0)
        {
            return;
        }

        //判断选择与取消

        if (item.IsSelect)
        {
            m_DecomposeGuidList.Remove(item.Item.ItemGuid);
            m_DecomposeList.Remove(item.Item);
            item.SetSelect(false);
        }
        else
        {
            if (!m_DecomposeGuidList.Contains(item.Item.ItemGuid))
            {
                m_DecomposeGuidList.Add(item.Item.ItemGuid);
            }
            if (!m_DecomposeList.Contains(item.Item))
            {
                m_DecomposeList.Add(item.Item);
            }
            item.SetSelect(true);
        }

        //处理全选

        bool nIsFullSelect = true;

        // Compares counts only: the indicator shows once as many GUIDs are chosen as items are
        // listed.
        if (m_DecomposeGuidList.Count < m_ShowEquipList.Count)
        {
            nIsFullSelect = false;
        }

        UIChecker.SetActive(m_Obj_AllTrue, nIsFullSelect);

        UpdateSelectMoney();
    }

    /// <summary>
    /// Sums FenJieCount over the chosen items, skipping any without a row; for example picks worth
    /// 30 and 20 give 50, which the label shows as "50".
    /// </summary>
    void UpdateSelectMoney()
    {
        var cnt = 0;

        for (int i = 0; i < m_DecomposeList.Count; ++i)
        {
            var item = m_DecomposeList[i];
            var equipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
            if (equipAttr != null)
            {
                cnt += equipAttr.FenJieCount;
            }
        }

        m_Lb_AddExp.text = GetMoneyBigCount(cnt);

        //多选框内如果没有分解装备 则分解按钮无法点击
        m_Btn_Decompose.isEnabled = cnt > 0;
    }

    /// <summary>
    /// Picks the largest unit whose whole quotient is above zero and truncates. For example
    /// 2,500,000 is at least a million, so it shows 2,500,000 / 10,000 = 250 with the wan string,
    /// while 999,999 is returned as plain digits. Negative values fall through to plain digits,
    /// since their quotients are not above zero.
    /// </summary>
    public static string GetMoneyBigCount(long nMoney)
    {
        const long unitTelvarel = 10000000000000000L;
        const long unitZhao = 1000000000000L;
        const long unitYi = 100000000L;
        const long unitBaiWan = 1000000L;
        const long unitWan = 10000L;

        if (nMoney / unitTelvarel > 0)
            return (nMoney / unitTelvarel).ToString() + StrDictionary.GetClientDictionaryString(1663030);

        if (nMoney / unitZhao > 0)
            return (nMoney / unitZhao).ToString() + StrDictionary.GetClientDictionaryString(1663031);

        if (nMoney / unitYi > 0)
            return (nMoney / unitYi).ToString() + StrDictionary.GetClientDictionaryString(1663032);

        //超过百万才按万显示
        if (nMoney / unitBaiWan > 0)
            return (nMoney / unitWan).ToString() + StrDictionary.GetClientDictionaryString(1663033);

        return nMoney.ToString();
    }

    void SetIsSelectAll(bool bIsSelect)
    {
        CurIsSelectAll = bIsSelect;
        UIChecker.SetActive(m_Obj_AllTrue.gameObject, CurIsSelectAll);
    }

    /// <summary>
    /// Destroys the cells under the item root before dropping references.
    /// </summary>
    public override void OnDestroy()
    {
        NGUITools.DestroyChildren(itemRoot01.transform);

        itemRoot01 = null;

        PartMemberDispose();
        OnDisable();
    }
    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    #region 按钮函数

    void Btn_FliterClose_OnClick()
    {
        UIChecker.SetActive(m_Panel_Fliter, false);
    }

    /// <summary>
    /// Builds the filter rows lazily on first open.
    /// </summary>
    void Btn_Fliter_OnClick()
    {
        if (m_Grid_FliterList.transform.childCount == 0)
        {
            InitFliterListItem();
        }

        UIChecker.SetActive(m_Panel_Fliter, true);
    }

    void Btn_All_OnClick()
    {
        // When all are already selected, a second click clears the whole choice.
        if (CurIsSelectAll)
        {
            SetDecomposeBag();
        }
        else
        {
            SetIsSelectAll(true);

            for (int i = 0; i < m_ShowEquipList.Count; i++)
            {
                var item = m_ShowEquipList[i];
                // Items with a negative GUID are left out, matching the checks in OnSelectItem and
                // UpdateAllEquipSelectState.
                if (item.ItemGuid < 0)
                    continue;

                if (!m_DecomposeGuidList.Contains(item.ItemGuid))
                {
                    m_DecomposeGuidList.Add(item.ItemGuid);
                }

                if (!m_DecomposeList.Contains(item))
                {
                    m_DecomposeList.Add(item);
                }
            }
        }

        // Both branches end by refreshing cell visuals and the total, so the button state follows
        // the new choice.
        UpdateAllEquipSelectState();
        UpdateSelectMoney();
    }

    void Btn_Decompose_OnClick()
    {
        // With nothing chosen, a tip is shown and the panel stays open.
        if (m_DecomposeGuidList.Count == 0)
        {
            MessageTipManager.ShowTips(7230);
            return;
        }

        CG_EquipFenJie_Ask msg = new CG_EquipFenJie_Ask();

        // All chosen GUIDs go in one CG_EquipFenJie_Ask, and the panel closes right after sending
        // without waiting for a reply.
        msg.FenJieList.AddRange(m_DecomposeGuidList);

        NetworkSystem.Instance.SendMessage(msg);

        Btn_Close_OnClick();
    }

    void Btn_Close_OnClick()
    {
        UIManager.CloseUI(UIInfo.SZDecrmposeUI);
    }

    #endregion

    /// <summary>
    /// Reads fixed positions from the AttributeList on this object, so the indices must match the
    /// list order set on the prefab; a shorter list throws.
    /// </summary>
    void InitAttributes()
    {
        var attr = transform.GetComponent<AttributeList>();

        m_Panel_ItemScroll = attr.m_lstGameObj[0];
        m_Panel_ItemList = attr.m_lstGameObj[1];

        m_Panel_Fliter = attr.m_lstGameObj[2];
        m_Item_FliterItem = attr.m_lstGameObj[3];
        m_Panel_FliterScroll = attr.m_lstGameObj[4];
        m_Panel_FliterList = attr.m_lstGameObj[5];
        m_Obj_FliterArrowClosed = attr.m_lstGameObj[6];
        m_Obj_FliterArrowOpened = attr.m_lstGameObj[7];

        m_Obj_AllTrue = attr.m_lstGameObj[8];
        m_Obj_UICommonTitle7 = attr.m_lstGameObj[9];
        m_Obj_EffectPoint = attr.m_lstGameObj[10];

        m_SquareItemBig = attr.m_lstGameObj[11];

        m_Lb_Fliter = attr.m_lstLabel[0];
        m_Lb_AddExp = attr.m_lstLabel[1];

        m_Btn_FliterClose = attr.m_lstUIButton[0];
        m_Btn_Fliter = attr.m_lstUIButton[1];
        m_Btn_All = attr.m_lstUIButton[2];
        m_Btn_Decompose = attr.m_lstUIButton[3];
        m_Btn_Close = attr.m_lstUIButton[4];
    }

    /// <summary>
    /// Handlers are appended to each button's onClick, so binding again would run each handler
    /// twice.
    /// </summary>
    void BindEvents()
    {
        m_Btn_FliterClose.onClick.Add(new EventDelegate(Btn_FliterClose_OnClick));

        m_Btn_Fliter.onClick.Add(new EventDelegate(Btn_Fliter_OnClick));
        m_Btn_All.onClick.Add(new EventDelegate(Btn_All_OnClick));
        m_Btn_Decompose.onClick.Add(new EventDelegate(Btn_Decompose_OnClick));
        m_Btn_Close.onClick.Add(new EventDelegate(Btn_Close_OnClick));
    }

    /// <summary>
    /// Called from OnDestroy after the cells are destroyed.
    /// </summary>
    void PartMemberDispose()
    {
        m_Panel_ItemScroll = null;
        m_Panel_ItemList = null;


        m_Panel_Fliter = null;
        m_Item_FliterItem = null;
        m_Panel_FliterScroll = null;
        m_Panel_FliterList = null;
        m_Obj_FliterArrowClosed = null;
        m_Obj_FliterArrowOpened = null;

        m_Obj_AllTrue = null;
        m_Obj_UICommonTitle7 = null;
        m_Obj_EffectPoint = null;
        m_SquareItemBig = null;

        m_Lb_Fliter = null;
        m_Lb_AddExp = null;

        m_Btn_FliterClose = null;
        m_Btn_Fliter = null;
        m_Btn_All = null;
        m_Btn_Decompose = null;
        m_Btn_Close = null;
    }
}
