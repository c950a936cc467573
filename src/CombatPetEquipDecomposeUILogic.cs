/*
 * Drives the panel that decomposes combat-pet equipment from the bag. Awake binds widgets by index
 * from the attribute list, restores the two saved filters, then calls OnEnable and Start itself;
 * Start fills the grid and the money label. InitDecomposePanel rebuilds a fixed set of slots from
 * the sorted bag. It pre-selects every unit that CanDecomposeUnit accepts and records selection
 * both by slot index (m_SelectStateDic) and as a list of units (m_SelectItemList), which
 * UpdateMoneyLabel, item clicks and the decompose request all share. When the server reports
 * success, the grid is rebuilt, an effect plays and the UI closes two seconds later.
 */
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CombatPetEquipDecomposeUILogic : ComponentBase
{
    private UILabel m_TipLabel;
    private UILabel m_MoneyLabel;
    private UILabel m_DecomposeMaskLabel;
    private UILabel m_ComponentSelectLabel;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_DecomposeMaskPanel;
    private GameObject m_ComponentSelectPanel;
    /// <summary>
    /// Number of grid slots InitDecomposePanel always builds; slots beyond the bag count are
    /// blanked, and bag entries past index 503 get no slot.
    /// </summary>
    private const int BAGCOUNT = 504;
    private GameObject m_ItemPrefab;
    private UIButton m_DecomposeBtn;
    private GameObject itemRoot01;
    private GameObject m_Arrow;
    private GameObject m_ArrowOpened;
    private GameObject m_Arrow2;
    private GameObject m_ArrowOpened2;
    /// <summary>
    /// Used both as the path suffix under "WSUIeffect/" and as the effect's name when the decompose
    /// effect is created.
    /// </summary>
    private string DECOMPOSE_EFFECT_NAME = "WS_UI_jieyuan_06_fenjie";
    private GameObject m_DecomposeEffectPoint;
    /// <summary>
    /// Reads through to the global player data pool on every access, so it always reflects the
    /// current bag and pets.
    /// </summary>
    private WarPetData WarPetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WarPetData;
        }
    }
    //装备分解面板的品质筛选，注意对应服务器上
    private int MaskQuily = 2;
    //精华筛选
    private int ComponentQuily = -1;
    //装备的选择状态
    private Dictionary<int, bool> m_SelectStateDic = new Dictionary<int, bool>();
    //当前选中的物品
    private List<SMDWarPetEquipData> m_SelectItemList = new List<SMDWarPetEquipData>();
    private bool m_AutoDecomposeFlag;

    #region Init

    /// <summary>
    /// The list indices are fixed by the prefab's attribute list. Game objects 4–7 and 11–13 are
    /// quality-mask options and 15, 16 and 18 are component-filter options; their names must parse
    /// as integers because the click handlers take the filter value from go.name.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> tmpListGo = attrList.m_lstGameObj;
        List<UILabel> tmpListLabel = attrList.m_lstLabel;
        List<UIButton> tmpListBtn = attrList.m_lstUIButton;
        m_TipLabel = tmpListLabel[0];
        m_MoneyLabel = tmpListLabel[1];
        m_DecomposeMaskLabel = tmpListLabel[2];
        m_ComponentSelectLabel = tmpListLabel[3];
        m_ScrollView = tmpListGo[0].GetComponent<UIScrollView>();
        m_Grid = tmpListGo[1].GetComponent<UIGrid>();
        m_DecomposeMaskPanel = tmpListGo[2];
        m_ItemPrefab = tmpListGo[3];
        m_Arrow = tmpListGo[8];
        m_ArrowOpened = tmpListGo[9];
        m_DecomposeEffectPoint = tmpListGo[10];
        m_ComponentSelectPanel = tmpListGo[14];
        m_Arrow2 = tmpListGo[19];
        m_ArrowOpened2 = tmpListGo[20];
        m_DecomposeBtn = tmpListBtn[0];
        // Created only once; it is handed to HideChildren and GetChild whenever the grid's slots
        // are rebuilt.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        // Button order in the list: 0 decompose, 1 close, 2 and 3 show and hide the quality panel,
        // 4 and 5 show and hide the component panel.
        tmpListBtn[0].onClick.Add(new EventDelegate(this.OnDecomposeBtnClick));
        tmpListBtn[1].onClick.Add(new EventDelegate(this.OnCloseBtnClick));
        tmpListBtn[2].onClick.Add(new EventDelegate(this.OnShowDecomposeMaskPanelBtnClick));
        tmpListBtn[3].onClick.Add(new EventDelegate(this.OnCloseDecomposeMaskPanelBtnClick));
        tmpListBtn[4].onClick.Add(new EventDelegate(this.OnShowComponentSelectPanelBtnClick));
        tmpListBtn[5].onClick.Add(new EventDelegate(this.OnCloseComponentSelectPanelBtnClick));

        // Every option routes to one handler, which tells the options apart only by the object's
        // name.
        UIEventListener.Get(tmpListGo[4]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(tmpListGo[5]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(tmpListGo[6]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(tmpListGo[7]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(tmpListGo[11]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(tmpListGo[12]).onClick = OnDecomposeMaskBtnClick;
        UIEventListener.Get(tmpListGo[13]).onClick = OnDecomposeMaskBtnClick;


        UIEventListener.Get(tmpListGo[15]).onClick = OnComponentSelectBtnClick;
        UIEventListener.Get(tmpListGo[16]).onClick = OnComponentSelectBtnClick;
        UIEventListener.Get(tmpListGo[18]).onClick = OnComponentSelectBtnClick;


    }


    #endregion

    #region 继承方法
    /// <summary>
    /// InitInspector must run first because everything below uses the bound panels and labels. The
    /// saved preferences replace the field defaults (2 and -1) before Start builds the grid, so the
    /// first build already uses the player's last filters.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        if (MaskQuily != PlayerPreferenceData.CombatPetEquipDecomposeQualityMask)
        {
            MaskQuily = PlayerPreferenceData.CombatPetEquipDecomposeQualityMask;
        }
        if (ComponentQuily != PlayerPreferenceData.CombatPetEquipDecomposeComponentMask)
        {
            ComponentQuily = PlayerPreferenceData.CombatPetEquipDecomposeComponentMask;
        }
        m_DecomposeMaskPanel.SetActive(false);
        m_ComponentSelectPanel.SetActive(false);
        m_Arrow.SetActive(false);
        m_ArrowOpened.SetActive(true);
        m_Arrow2.SetActive(false);
        m_ArrowOpened2.SetActive(true);
        m_TipLabel.text = StrDictionary.GetClientDictionaryString(30010016);
        // Registers the success event and builds the panel directly from Awake.
        OnEnable();
        Start();
    }
    /// <summary>
    /// The grid is built before the label because UpdateMoneyLabel sums m_SelectItemList, which
    /// InitDecomposePanel fills.
    /// </summary>
    void Start()
    {
        InitDecomposePanel();
        UpdateMoneyLabel();
    }
    public override void OnEnable()
    {
        // Paired with OnDisable so the success handler is not left registered after the panel goes
        // away.
        CEventManager.Instance.RegisterEvent(EEventType.Event_CombatPetEquipDecomposeSuccess, OnDecomposeSuccess);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CombatPetEquipDecomposeSuccess, OnDecomposeSuccess);
    }
    /// <summary>
    /// Drops widget references and selection state, then unregisters the success event through
    /// OnDisable.
    /// </summary>
    public override void OnDestroy()
    {
        m_TipLabel = null;
        m_MoneyLabel = null;
        m_DecomposeMaskLabel = null;
        m_ComponentSelectPanel = null;
        m_ScrollView = null;
        m_Grid = null;
        m_DecomposeMaskPanel = null;
        m_ItemPrefab = null;
        m_DecomposeBtn = null;
        itemRoot01 = null;
        m_SelectStateDic.Clear();
        m_SelectItemList.Clear();
        this.OnDisable();
    }
    #endregion

    #region 消息处理
    /// <summary>
    /// Rebuilds the grid from the current bag, plays the sound, spawns the effect at its anchor
    /// point and starts the delayed close. The money label is not refreshed here.
    /// </summary>
    private void OnDecomposeSuccess()
    {
        InitDecomposePanel();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22023);
        EffectManager.Instance.CreateEffect("WSUIeffect/" + DECOMPOSE_EFFECT_NAME, m_DecomposeEffectPoint,0, DECOMPOSE_EFFECT_NAME);
        AddAndProcessCoroutine(CloseUI());
    }

    /// <summary>
    /// Waits two seconds so the effect can play, then closes through the same path as the close
    /// button, including its sound.
    /// </summary>
    IEnumerator CloseUI()
    {
        yield return new WaitForSeconds(2.0f);
        OnCloseBtnClick();
    }
    #endregion

    #region 装备的初始化

    void InitDecomposePanel()
    {
        // Both selection structures are cleared before the rebuild because ResetDecomposeUnit uses
        // Dictionary.Add, which would throw on an index that is already present.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        m_SelectStateDic.Clear();
        m_SelectItemList.Clear();

        //品质、精华等判断
        List<SMDWarPetEquipData> bagEquipList = GetDecomposeItemList();
        int nBagCount = bagEquipList.Count;
        // Each slot is named after its index, e.g. the third bag unit gets "2";
        // OnDecomposeItemClick parses that name to find the slot's entry in m_SelectStateDic.
        for (int i = 0; i < BAGCOUNT; ++i)
        {
            GameObject go = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemPrefab);
            go.name = i.ToString();
            if (i < nBagCount)
            {
                CombatPetItemCtrl item = CheckAndAddComp<CombatPetItemCtrl>(go);
                if (item != null)
                {
                    SMDWarPetEquipData unit = bagEquipList[i];
                    // CanDecomposeUnit returns -1 to reject and 1 to accept; rejected units are
                    // still shown and clickable, just not pre-selected.
                    int n = CanDecomposeUnit(unit);
                    //可分解默认添加到选中状态中
                    if (n < 0)
                    {
                        ResetDecomposeUnit(i, go.transform, unit, false);
                    }
                    else
                    {
                        ResetDecomposeUnit(i, go.transform, unit, true);
                    }
                    UIEventListener.Get(go).onClick = OnDecomposeItemClick;
                }
            }
            else
            {
                CombatPetItemCtrl item = CheckAndAddComp<CombatPetItemCtrl>(go);
                // If the component cannot be obtained on a blank slot, the method returns here and
                // skips Reposition, the scroll reset and both filter labels.
                if (item == null)
                    return;
                item.SetItem(null, -1, -1);
                item.SetSelect(false);
                item.IsShowBtn(false);
                item.IsEquiped(false);
                item.SetBtnOnCkickNone();
            }
        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
        // -1 means no quality mask; any other value is shown through its quality name.
        if (MaskQuily == -1)
        {
            UIManager.SetLabel(m_DecomposeMaskLabel, StrDictionary.GetClientDictionaryString(1662112));//无屏蔽
        }
        else
        {
            UIManager.SetLabel(m_DecomposeMaskLabel, StrDictionary.GetClientDictionaryString(1663027, Utils.GetQualityName(MaskQuily)));//高于XX屏蔽
        }
        // Only -1, 1 and 3 update the label; any other saved value leaves its previous text.
        switch(ComponentQuily)
        {
            case -1:
                UIManager.SetLabel(m_ComponentSelectLabel, StrDictionary.GetClientDictionaryString(1662112));//无筛选
                break;
            case 1:
                UIManager.SetLabel(m_ComponentSelectLabel, StrDictionary.GetClientDictionaryString(1662151));//有精华的装备
                break;
            case 3:
                UIManager.SetLabel(m_ComponentSelectLabel, StrDictionary.GetClientDictionaryString(2020003));//进阶装备
                break;
        }
    }
    /// <summary>
    /// 更新底部装备分解所获得的货币数量
    /// </summary>
    private void UpdateMoneyLabel()
    {
        // The decompose button is enabled only while at least one unit is selected.
        m_DecomposeBtn.isEnabled = (m_SelectItemList.Count != 0);

        int addScore = 0;
        for (int i = 0; i < m_SelectItemList.Count; ++i)
        {
            SMDWarPetEquipData itemData = m_SelectItemList[i];
            if (itemData == null)
                continue;
            Tab_WarPetEquip tabEquip = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(itemData.TabId);
            if (tabEquip == null)
                continue;
            // A unit whose Exp is negative adds nothing, not even its level-up amounts.
            int exp = tabEquip.Exp;
            if (exp < 0)
                continue;
            addScore += exp;
            if (itemData.StrengthenLevel > 0)
            {
                // Adds LevelUpExp for each level from 1 to StrengthenLevel, looked up by the
                // unit's Component * 1000 + level; e.g. Component 3 at level 2 reads ids 3001 and
                // 3002.
                for (int j = 1; j <= itemData.StrengthenLevel; j++)
                {
                    Tab_WarPetEquipLevelUp tabEquipLevelUp = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById(itemData.Component * 1000 + j);
                    if (tabEquipLevelUp != null)
                    {
                        addScore += tabEquipLevelUp.LevelUpExp;
                    }
                }
            }
        }
        string addScoreStr;
        var context = MyStrBuilder.Get();
        {
            // The "+N" suffix is built only when the sum is positive, so an empty selection shows
            // just the current score.
            if (addScore > 0)
            {
                context.Append("+");
                context.Append(addScore);
            }
            addScoreStr = context.ToString();
        }
        MyStrBuilder.Recycle(context);
        string moneyStr;
        context = MyStrBuilder.Get();
        {
            // Final text is the current strengthen score followed by the green "+N", wrapped in
            // one outer color.
            context.Append(GameManager.gameManager.PlayerDataPool.WarPetData.EquipStrengthenScore);
            context.Append(ChatTool.SetTextColor("[34BA45]", addScoreStr));
            moneyStr = context.ToString();
        }
        MyStrBuilder.Recycle(context);
        UIManager.SetLabel(m_MoneyLabel, ChatTool.SetTextColor("[FBFFFF]", moneyStr));
    }

    /// <summary>
    /// 可分解初始化
    /// 需要根据索引index,选择set enable false
    /// </summary>
    /// <param name="index"></param>
    /// <param name="trans"></param>
    private void ResetDecomposeUnit(int index, Transform trans, SMDWarPetEquipData vUnit, bool bSelect)
    {
        // Binds the unit together with the currently selected pet's guid and the unit's Component.
        // The slot index is recorded with its state, and the unit joins the selection list only
        // when bSelect is true.
        CombatPetItemCtrl item = CheckAndAddComp<CombatPetItemCtrl>(trans.gameObject);
        if (item == null)
            return;
        item.SetItem(vUnit, GameManager.gameManager.PlayerDataPool.WarPetEquipCurSelectPetGuid, vUnit.Component);
        item.SetSelect(bSelect);
        item.IsShowBtn(false);
        item.IsEquiped(false);
        item.SetBtnOnCkickNone();

        m_SelectStateDic.Add(index, bSelect);
        if (bSelect)
        {
            m_SelectItemList.Add(vUnit);
        }
    }
    /// <summary>
    /// 装备是否可以进行分解
    /// </summary>
    /// <param name="vUnit"></param>
    /// <returns></returns>
    private int CanDecomposeUnit(SMDWarPetEquipData vUnit)
    {
        // A unit with no table row is rejected. With filter 3, every unit whose Component is above
        // 0 is rejected. Otherwise, when a mask is set, units above the mask quality that have a
        // Component above 0 are rejected.
        Tab_WarPetEquip tabWarPetEquip = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vUnit.TabId);
        if (tabWarPetEquip == null)
        {
            return -1;
        }
        if (ComponentQuily == 3)
        {
            if (tabWarPetEquip.Component > 0) //有精华的不能进阶
            {
                return -1;
            }
        }
        else
        {
            if (tabWarPetEquip.Quality > MaskQuily && MaskQuily != -1 && tabWarPetEquip.Component > 0) //不分解拥有至少1个精华的不精灵装备
            {
                return -1;
            }
        }

        if (tabWarPetEquip.Component > 0 && tabWarPetEquip.Component < 6 && ComponentQuily == 3) //进阶筛选，只有神器解阶
        {
            return -1;
        }
        // Filter 1 rejects only Component -1, so a Component of 0 still passes.
        if (tabWarPetEquip.Component == -1 && ComponentQuily == 1) //只分解有精华的，没有精华不分解
        {
            return -1;
        }

        // A unit with a Component above 0 is compared with the first item of the same Component
        // equipped on the selected pet. If the pet has none, the unit is rejected. If it is a
        // different item and the bag unit has higher combat (e.g. equipped 500 against bag 600),
        // it is rejected; at 400 it is accepted. If the pet itself is not found, the unit is
        // accepted.
        if (tabWarPetEquip.Component > 0)
        {
            var warpet = WarPetData.GetWarPetUnitByGuid(GameManager.gameManager.PlayerDataPool.WarPetEquipCurSelectPetGuid);
            if (warpet != null)
            {
                SMDWarPetEquipData petEquip = null;
                Tab_WarPetEquip tab = null;
                for (int j = 0; j < warpet.EquipedList.Count; ++j)
                {
                    tab = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(warpet.EquipedList[j].TabId);
                    if (tab == null) 
                        continue;
                    if (tab.Component == tabWarPetEquip.Component) //相同部位，找出最好的精华
                    {
                        petEquip = warpet.EquipedList[j];
                        break;
                    }
                }
                if (petEquip == null)
                {
                    return -1;
                }
                if (petEquip.Guid != vUnit.Guid) //如果分解的是最好的精华，那可幸免于难
                {
                    if (WarPetData.GetEquipCombat(petEquip) < WarPetData.GetEquipCombat(vUnit)) //不分解更强的精华
                    {
                        return -1;
                    }
                }
            }
        }
        return 1;
    }
    #endregion

    #region 装备分解
    /// <summary>
    /// 分解物品
    /// </summary>
    private List<SMDWarPetEquipData> GetDecomposeItemList()
    {
        // Sorting a copy leaves the order of WarPetData.BagEquipList untouched.
        List<SMDWarPetEquipData> vDecomposeItemList = new List<SMDWarPetEquipData>();
        vDecomposeItemList.AddRange(WarPetData.BagEquipList);
        vDecomposeItemList.Sort(SortBagItem);
        return vDecomposeItemList;
    }
    /// <summary>
    /// 分解
    /// </summary>
    public  void OnDecomposeBtnClick()
    {
        if (m_SelectItemList.Count == 0)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // A confirmation is needed only when IsShowMessageBox finds a qualifying unit; OnDecompose
        // is the OK callback, and cancel does nothing.
        if (IsShowMessageBox())
        {
            string strTips = StrDictionary.GetClientDictionaryString(30010017);
            MessageBoxLogic.OpenOKCancelBox(strTips, null, OnDecompose);
        }
        else
        {
            OnDecompose();
        }
    }
    /// <summary>
    /// 稀有度高于或等于蓝色，且有至少1个精华的装备分解时，提示部分装备会被分解
    /// </summary>
    /// <returns></returns>
    private bool IsShowMessageBox()
    {
        // Returns true at the first selected unit whose table Quality is above 3 and Component is
        // above 0.
        for (int i = 0; i < m_SelectItemList.Count; ++i)
        {
            Tab_WarPetEquip tabEquip = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(m_SelectItemList[i].TabId);
            if (tabEquip != null)
            {
                if (tabEquip.Quality > 3 && tabEquip.Component > 0) //稀有度高于或等于蓝，且有至少1个精华的装备
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Sends the guids of every selected unit. Local state stays unchanged until the success event
    /// triggers a rebuild.
    /// </summary>
    private void OnDecompose()
    {
        List<long> guidList = new List<long>();
        for (int i = 0; i < m_SelectItemList.Count; ++i)
        {
            long guid = m_SelectItemList[i].Guid;
            guidList.Add(guid);
        }
        CG_DecomposeWarPetEquip cmd = new CG_DecomposeWarPetEquip();
        cmd.DecomposeList.AddRange(guidList);
        NetworkSystem.Instance.SendMessage(cmd);
    }
    /// <summary>
    /// 关闭面板
    /// </summary>
    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(UIInfo.CombatPetEquipDecomposeUI);

    }
    /// <summary>
    /// 展示选择装备进行分解的马赛克面板
    /// </summary>
    public void OnShowDecomposeMaskPanelBtnClick()
    {
        // m_Arrow and m_ArrowOpened are always set to opposite states as the panel opens and
        // closes.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
        m_DecomposeMaskPanel.SetActive(true);
        m_Arrow.SetActive(true);
        m_ArrowOpened.SetActive(false);
    }
    /// <summary>
    /// 关闭展示选择装备进行分解的马赛克面板（原只需要isActive设置为false）
    /// </summary>
    public void OnCloseDecomposeMaskPanelBtnClick()
    {
        m_DecomposeMaskPanel.SetActive(false);
        m_Arrow.SetActive(false);
        m_ArrowOpened.SetActive(true);
    }
    /// <summary>
    /// 响应关闭点击
    /// </summary>
    public void OnDecomposeMaskBtnClick(GameObject go)
    {
        // The panel closes even when the name does not parse. A parsed value, e.g. an option named
        // "4", becomes MaskQuily and is saved for Awake to restore next time.
        m_DecomposeMaskPanel.SetActive(false);
        m_Arrow.SetActive(false);
        m_ArrowOpened.SetActive(true);

        int maskQuily = -1;
        if (!Int32.TryParse(go.name, out maskQuily))
        {
            return;
        }
        MaskQuily = maskQuily;
        PlayerPreferenceData.CombatPetEquipDecomposeQualityMask = MaskQuily;
        // Rebuilding applies the new mask but discards any manual selections made since the last
        // build.
        InitDecomposePanel();
        UpdateMoneyLabel();
    }


    /// <summary>
    /// Same pattern as the quality panel, using the second arrow pair.
    /// </summary>
    public void OnShowComponentSelectPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
        m_ComponentSelectPanel.SetActive(true);
        m_Arrow2.SetActive(true);
        m_ArrowOpened2.SetActive(false);
    }
    /// <summary>
    /// 关闭展示选择装备进行分解的马赛克面板（原只需要isActive设置为false）
    /// </summary>
    public void OnCloseComponentSelectPanelBtnClick()
    {
        m_ComponentSelectPanel.SetActive(false);
        m_Arrow2.SetActive(false);
        m_ArrowOpened2.SetActive(true);
    }
    /// <summary>
    /// 响应关闭点击
    /// </summary>
    public void OnComponentSelectBtnClick(GameObject go)
    {
        // Same flow as the quality handler, but the parsed value becomes ComponentQuily (-1, 1 or
        // 3 per the label switch) and is saved as the component preference.
        m_ComponentSelectPanel.SetActive(false);
        m_Arrow2.SetActive(false);
        m_ArrowOpened2.SetActive(true);

        int maskQuily = -1;
        if (!Int32.TryParse(go.name, out maskQuily))
        {
            return;
        }
        ComponentQuily = maskQuily;
        PlayerPreferenceData.CombatPetEquipDecomposeComponentMask = ComponentQuily;
        InitDecomposePanel();
        UpdateMoneyLabel();
    }

    /// <summary>
    /// 进行装备的可分解选择
    /// </summary>
    /// <param name="go"></param>
    public void OnDecomposeItemClick(GameObject go)
    {
        int index = -1;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Only slots filled with equipment have an entry in m_SelectStateDic, so clicking a blank
        // slot just plays the sound and refreshes the label.
        if (Int32.TryParse(go.name, out index))
        {
            if (m_SelectStateDic.ContainsKey(index))
            {
                bool isSelected = m_SelectStateDic[index];
                CombatPetItemCtrl comp = CheckAndAddComp<CombatPetItemCtrl>(go);
                if (comp != null)
                {
                    comp.SetSelect(!isSelected);
                    m_SelectStateDic[index] = !isSelected;
                    // Uses the data the slot was bound with in ResetDecomposeUnit, so Remove takes
                    // out that same unit reference from the selection list.
                    SMDWarPetEquipData item = comp.EquipData;
                    if (m_SelectStateDic[index])
                    {
                        m_SelectItemList.Add(item);
                    }
                    else
                    {
                        m_SelectItemList.Remove(item);
                    }
                }
            }
        }

        UpdateMoneyLabel();
    }
    #endregion

    #region 背包物品排序
    /// <summary>
    /// 排序规则
    /// 1. 先按照物品品质排序(品质高的排在前面)
    /// 2. 再按照物品精华排序(精华小的排在前面)
    /// 3. 再按照强化等级排序(等级高的排在前面)
    /// 4. 最后按照表中精华排序(精华小的排在前面)
    /// </summary>
    /// <param name="vItem1"></param>
    /// <param name="vItem2"></param>
    /// <returns></returns>
    int SortBagItem(SMDWarPetEquipData vItem1, SMDWarPetEquipData vItem2)
    {
        // Units with no table row are sorted later. Then: table Quality high to low (5 before 3),
        // the unit's Component low to high, StrengthenLevel high to low, and finally the table's
        // Component low to high.
        Tab_WarPetEquip tabItem1 = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vItem1.TabId);
        if (tabItem1 == null)
            return 1;

        Tab_WarPetEquip tabItem2 = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vItem2.TabId);
        if (tabItem2 == null)
            return -1;

        if (tabItem1.Quality != tabItem2.Quality)
        {
            if (tabItem1.Quality > tabItem2.Quality)
                return -1;
            else
                return 1;
        }

        if (vItem1.Component != vItem2.Component)
        {
            if (vItem1.Component > vItem2.Component)
                return 1;
            else
                return -1;
        }

        if (vItem1.StrengthenLevel != vItem2.StrengthenLevel)
        {
            if (vItem1.StrengthenLevel > vItem2.StrengthenLevel)
                return -1;
            else
                return 1;
        }

        if (tabItem1.Component != tabItem2.Component)
        {
            if (tabItem1.Component > tabItem2.Component)
                return 1;
            else
                return -1;
        }
        return 0;
    }

    #endregion
}
