/*
 * Builds a read-only panel that lists the player's summed attribute bonuses from JieYuan items.
 * Awake wires the inspector references and then runs Init straight away. Init first runs four
 * accumulators into the shared nAttrDic, keyed by attribute id: equipped items' base, special and
 * level-up attributes; set bonuses; one slot-resonance tier picked from the summed strengthen
 * level; and soul stones scaled by their level. It then writes one label per attribute into the
 * grid, with ids 0, 30 and 31 first and the rest in ascending order.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using FieldAttr = System.Int32;

public class JieYuanAttrSource : ComponentBase
{
    /// <summary>
    /// Running total per attribute id, shared by every Calc method and read by Init. It is cleared
    /// only in OnDestroy, so each further Init call on the same instance adds on top of the
    /// existing totals.
    /// </summary>
    private Dictionary<int, int> nAttrDic = new Dictionary<int, int>();
    private JieYuanData JieYuanData
    {
        // Looked up on every access instead of cached, so each Calc method reads the pool's
        // current JieYuan state.
        get { return GameManager.gameManager.PlayerDataPool.JieYuanData; }
    }

    private GameObject m_AttrLabelGo;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;

    /// <summary>
    /// Start is called directly, so the panel is filled during Awake. InitInspector must run first
    /// because Init writes into m_Grid and clones m_AttrLabelGo.
    /// </summary>
    public override void Awake()
    {
        this.InitInspector();
        this.Start();
    }

    private void Start()
    {
        this.Init();
    }

    public override void OnDestroy()
    {
        this.m_AttrLabelGo = null;
        this.m_ScrollView = null;
        this.m_Grid = null;

        this.nAttrDic.Clear();
    }

    /// <summary>
    /// Slots in the attribute list are fixed by index: game object 0 is the scroll view, 1 is the
    /// grid and 2 is the label template; button 0 closes the panel.
    /// </summary>
    private void InitInspector()
    {
        var list = this.GetAttrList();
        var goList = list.m_lstGameObj;
        var btnList = list.m_lstUIButton;

        this.m_ScrollView = goList[0].GetComponent<UIScrollView>();
        this.m_Grid = goList[1].GetComponent<UIGrid>();
        this.m_AttrLabelGo = goList[2];

        //Close
        btnList[0].onClick.Add(new EventDelegate(CloseUI));
    }

    #region Calc
    /// <summary>
    /// For each equipped unit, adds the attributes from its base row and from the level-up row that
    /// matches its component's strengthen level. Id and value lists are read in parallel by index.
    /// An item is skipped as a whole if its base row or its level-up row is missing, so it then
    /// adds no base or special attributes either.
    /// </summary>
    private void CalcJieYuanAttr()
    {
        var list = this.JieYuanData.EquipList;
        for (int i = 0; i < list.Count; ++i)
        {
            var unit = list[i];
            if (unit == null)
            {
                continue;
            }

            var tab = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
            if (tab == null)
            {
                continue;
            }

            var component = this.JieYuanData.GetJieYuanStrengthenLevel(tab.Component);
            // Level-up rows are keyed by component times 1000 plus strengthen level. For example,
            // component 3 at level 12 gives id 3012.
            var ID = tab.Component * 1000 + component;
            var tabUp = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(ID);
            if (tabUp == null)
            {
                continue;
            }

            for (int j = 0; j < tab.BaseAttrIdList.Count; j++)
            {
                FieldAttr nAttr = tab.BaseAttrIdList[j];
                int nValue = tab.BaseAttrValueList[j];
                // Entries with a negative id or value are skipped, so they add nothing to the
                // totals.
                if (nAttr < 0 || nValue < 0)
                {
                    continue;
                }

                // Add-or-accumulate, so an attribute granted by several items or sources ends up
                // as one summed entry.
                if (!this.nAttrDic.ContainsKey(nAttr))
                {
                    this.nAttrDic.Add(nAttr, nValue);
                }
                else
                {
                    this.nAttrDic[nAttr] += nValue;
                }
            }

            for (int j = 0; j < tab.SpecialAttrIdList.Count; j++)
            {
                FieldAttr nAttr = tab.SpecialAttrIdList[j];
                int nValue = tab.SpecialAttrValueList[j];
                if (nAttr < 0 || nValue < 0)
                {
                    continue;
                }

                if (!this.nAttrDic.ContainsKey(nAttr))
                {
                    this.nAttrDic.Add(nAttr, nValue);
                }
                else
                {
                    this.nAttrDic[nAttr] += nValue;
                }
            }

            for (int j = 0; j < tabUp.AttrIdList.Count; ++j)
            {
                var nAttr = tabUp.AttrIdList[j];
                var nValue = tabUp.AttrValueList[j];
                if (nAttr < 0 || nValue < 0)
                {
                    continue;
                }

                if (!this.nAttrDic.ContainsKey(nAttr))
                {
                    this.nAttrDic.Add(nAttr, nValue);
                }
                else
                {
                    this.nAttrDic[nAttr] += nValue;
                }
            }
        }
    }

    /// <summary>
    /// For each suit id in JieYuanSuitDict, the size of its collection picks how many leading
    /// SuitIDList entries apply, cumulatively. A size of 2–3 applies the first entry, 4–5 the first
    /// two, 6–7 three, 8–9 four, and exactly 10 five. Sizes below 2 or above 10 add nothing. For
    /// example, a size of 5 calls AddSuitAttr for SuitIDList[0] and SuitIDList[1].
    /// </summary>
    private void CalcSuitAttr()
    {
        var dict = this.JieYuanData.JieYuanSuitDict;
        foreach (var nKey in dict.Keys)
        {
            var tab = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(nKey);
            if (tab == null)
            {
                continue;
            }

            var count = dict[nKey].Count;
            if (count >= 2 && count < 4)
            {
                var nSuitAttrId = tab.SuitIDList[0];
                this.AddSuitAttr(nSuitAttrId, this.nAttrDic);
            }
            else if (count >= 4 && count < 6)
            {
                var nSuitAttrId = tab.SuitIDList[0];
                var nSuitAttrId_2 = tab.SuitIDList[1];

                this.AddSuitAttr(nSuitAttrId, this.nAttrDic);
                this.AddSuitAttr(nSuitAttrId_2, this.nAttrDic);
            }
            else if (count >= 6 && count < 8)
            {
                var nSuitAttrId = tab.SuitIDList[0];
                var nSuitAttrId_2 = tab.SuitIDList[1];
                var nSuitAttrId_3 = tab.SuitIDList[2];

                this.AddSuitAttr(nSuitAttrId, this.nAttrDic);
                this.AddSuitAttr(nSuitAttrId_2, this.nAttrDic);
                this.AddSuitAttr(nSuitAttrId_3, this.nAttrDic);
            }
            else if (count >= 8 && count < 10)
            {
                var nSuitAttrId = tab.SuitIDList[0];
                var nSuitAttrId_2 = tab.SuitIDList[1];
                var nSuitAttrId_3 = tab.SuitIDList[2];
                var nSuitAttrId_4 = tab.SuitIDList[3];

                this.AddSuitAttr(nSuitAttrId, this.nAttrDic);
                this.AddSuitAttr(nSuitAttrId_2, this.nAttrDic);
                this.AddSuitAttr(nSuitAttrId_3, this.nAttrDic);
                this.AddSuitAttr(nSuitAttrId_4, this.nAttrDic);
            }
            else if (count == 10)
            {
                var nSuitAttrId = tab.SuitIDList[0];
                var nSuitAttrId_2 = tab.SuitIDList[1];
                var nSuitAttrId_3 = tab.SuitIDList[2];
                var nSuitAttrId_4 = tab.SuitIDList[3];
                var nSuitAttrId_5 = tab.SuitIDList[4];

                this.AddSuitAttr(nSuitAttrId, this.nAttrDic);
                this.AddSuitAttr(nSuitAttrId_2, this.nAttrDic);
                this.AddSuitAttr(nSuitAttrId_3, this.nAttrDic);
                this.AddSuitAttr(nSuitAttrId_4, this.nAttrDic);
                this.AddSuitAttr(nSuitAttrId_5, this.nAttrDic);
            }
        }
    }

    /// <summary>
    /// Looks up one suit attribute row and adds its non-negative id/value pairs into the given
    /// dictionary. A missing row adds nothing.
    /// </summary>
    private void AddSuitAttr(int nSuitAttrId, Dictionary<int, int> nAttrDic)
    {
        var tab = DataInstance<Tab_JieYuanSuit>.Instance.GetDataById(nSuitAttrId);
        if (tab == null)
        {
            return;
        }

        for (int i = 0; i < tab.AttrIdList.Count; ++i)
        {
            var nAttr = tab.AttrIdList[i];
            var nValue = tab.AttrValueList[i];
            if (nAttr < 0 || nValue < 0)
            {
                continue;
            }

            if (!nAttrDic.ContainsKey(nAttr))
            {
                nAttrDic.Add(nAttr, nValue);
            }
            else
            {
                nAttrDic[nAttr] += nValue;
            }
        }
    }

    /// <summary>
    /// Sums the strengthen levels of the components that hold equipped items. The array is indexed
    /// by component minus 1, so components are 1-based here. The resulting total picks one
    /// resonance tier, whose attributes are then added.
    /// </summary>
    private void CalcSlotResonanceAttr()
    {
        var level = 0;
        for (int i = 0; i < this.JieYuanData.EquipList.Count; ++i)
        {
            var unit = this.JieYuanData.EquipList[i];
            if (unit == null)
            {
                continue;
            }

            var tab = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
            if (tab == null)
            {
                continue;
            }

            level += this.JieYuanData.StrengthenLevel[tab.Component - 1];
        }

        // Walks the table in list order and stops at the first row whose MinLevel is above the
        // total; with no such row, tabCur ends on the last row. If the total reaches
        // tabCur.MinLevel, that row is used, otherwise the row whose ID is one lower. For example,
        // with rows ID 1/Min 0, ID 2/Min 10 and ID 3/Min 20, a total of 15 stops at ID 3 and uses
        // ID 2, while a total of 25 uses ID 3.
        var listTab = DataInstance<Tab_JieYuanSlotResonance>.Instance.ListData;
        Tab_JieYuanSlotResonance tabCur = null;
        if (listTab != null)
        {
            for (int i = 0; i < listTab.Count; ++i)
            {
                tabCur = listTab[i];
                if (tabCur != null)
                {
                    if (level < tabCur.MinLevel)
                    {
                        break;
                    }
                }
            }
            if (tabCur == null)
            {
                return;
            }

            var tabResult = DataInstance<Tab_JieYuanSlotResonance>.Instance.GetDataById(tabCur.ID - 1);
            if (level >= tabCur.MinLevel)
            {
                tabResult = tabCur;
            }

            if (tabResult != null)
            {
                for (int j = 0; j < tabResult.AttrIDList.Count; j++)
                {
                    var nAttr = tabResult.AttrIDList[j];
                    var nValue = tabResult.AttrValueList[j];
                    // Only the id is checked here, so unlike the other sources, negative values
                    // from this table are still added.
                    if (nAttr < 0)
                    {
                        continue;
                    }

                    if (!this.nAttrDic.ContainsKey(nAttr))
                    {
                        this.nAttrDic.Add(nAttr, nValue);
                    }
                    else
                    {
                        this.nAttrDic[nAttr] += nValue;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Every stone in the player's soul stone list adds each per-level attribute value times the
    /// stone's level. For example, a value of 15 at level 4 adds 60. A level-0 stone still creates
    /// the key, with 0.
    /// </summary>
    private void CalcJieSoulAttr()
    {
        Tab_JieSoulStone tabJeSoulStone = null;
        var jieSoulStoneList = GameManager.gameManager.PlayerDataPool.JieSoulStoneData.JieSoulStoneList;
        for (int i = 0; i < jieSoulStoneList.Count; ++i)
        {
            var jieSoulStone = jieSoulStoneList[i];
            tabJeSoulStone = DataInstance<Tab_JieSoulStone>.Instance.GetDataById(jieSoulStone.Id);
            if (tabJeSoulStone == null)
            {
                continue;
            }

            for (int j = 0; j < tabJeSoulStone.AttrIDList.Count; j++)
            {
                var nAttr = tabJeSoulStone.AttrIDList[j];
                var nValue = tabJeSoulStone.AttrList[j];
                if (nAttr < 0 || nValue < 0)
                {
                    continue;
                }

                if (!nAttrDic.ContainsKey(nAttr))
                {
                    nAttrDic.Add(nAttr, nValue * jieSoulStone.Level);
                }
                else
                {
                    nAttrDic[nAttr] += nValue * jieSoulStone.Level;
                }
            }
        }
    }

    /// <summary>
    /// The Calc methods only add, so their order does not change the totals. After them, lstAttr is
    /// filled in display order: ids 0, 30 and 31 if present, then every other id in ascending
    /// order. Its keys are then walked to make one label each.
    /// </summary>
    private void Init()
    {
        this.CalcJieYuanAttr();
        this.CalcSuitAttr();
        this.CalcSlotResonanceAttr();
        this.CalcJieSoulAttr();

        Dictionary<int, int> lstAttr = new Dictionary<int, int>();
        List<int> lstId = new List<int>();
        foreach (var nId in nAttrDic.Keys)
        {
            // Ids 0, 30 and 31 are held out of the sort so that they are inserted ahead of the
            // others, in that order.
            if (nId != 0
                && nId != 30
                && nId != 31)
            {
                lstId.Add(nId);
            }
        }

        // CompareTo gives ascending order, so for example ids 12, 4 and 7 come out as 4, 7, 12.
        lstId.Sort(CompareTo);

        if (this.nAttrDic.ContainsKey(0)) lstAttr.Add(0, this.nAttrDic[0]);
        if (this.nAttrDic.ContainsKey(30)) lstAttr.Add(30, this.nAttrDic[30]);
        if (this.nAttrDic.ContainsKey(31)) lstAttr.Add(31, this.nAttrDic[31]);

        for (int i = 0; i < lstId.Count; i++)
        {
            var nId = lstId[i];
            lstAttr.Add(nId, nAttrDic[nId]);
        }

        var nIndex = 0;
        foreach (var nId in lstAttr.Keys)
        {
            var strText = StrDictionary.GetClientDictionaryString(nId);
            var nAttr = lstAttr[nId];
            // The attribute id is cast to EPropertyType so that its value is formatted by
            // attribute type.
            var strNum = UIManager.GetAttrValueTxt(nAttr, (EPropertyType)nId);

            GameObject go = null;
            // The first row reuses the grid's existing child 0, so the grid must already hold one
            // label. Every later row is a new clone of m_AttrLabelGo.
            if (nIndex == 0)
            {
                var childWraper = this.m_Grid.GetChild(0);
                go = childWraper.gameObject;
            }
            else
            {
                go = NGUITools.AddChild(this.m_Grid.gameObject, m_AttrLabelGo);
            }

            var uiLabel = go.GetComponent<UILabel>();
            // Produces the name, then an NGUI colour tag, then "+value"; for example "name
            // [5fffb9ff]+120".
            uiLabel.text = string.Format("{0} [5fffb9ff]+{1}", strText, strNum);

            ++nIndex;
        }

        // The grid is laid out only after all rows exist, then the scroll view is snapped back to
        // its start.
        this.m_Grid.Reposition();
        this.m_ScrollView.ResetPosition();
    }
    #endregion

    /// <summary>
    /// Plain ascending integer comparison that uses branches rather than subtraction, so no
    /// overflow can occur at extreme ids.
    /// </summary>
    private int CompareTo(int nId1, int nId2)
    {
        if (nId1 == nId2)
        {
            return 0;
        }

        return nId1 < nId2 ? -1 : 1;
    }

    /// <summary>
    /// Closes through UIManager using this panel's own UIInfo entry.
    /// </summary>
    public void CloseUI()
    {
        UIManager.CloseUI(UIInfo.JieYuanAttrSource);
    }
}
