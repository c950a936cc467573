/*
 * Fills a tooltip's attribute grid with base and strengthen values for several kinds of equipment,
 * and measures how tall the filled panel is. Each public Init method walks the grid's child rows
 * and hands each row an attribute id and value. A matching private Set method shows or hides that
 * row, writes its name, base value and strengthen labels, adds 25 to BaseDataPanelHeight, and adds
 * to BaseCombatPower and AddCombatPower. The Init method then moves the separator line or lines to
 * the final height. Awake must run before any Init call because it caches the line and grid
 * objects, and callers read the height and power totals after an Init call returns.
 */
using Games;
using Games.Item;
using Games.LogicObj;
using Games.GlobeDefine;
using Shark;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;


/// <summary>
/// Holds the cached tooltip objects and the running height and power totals. The Init methods set
/// these totals and the Set helpers add to them, so the helpers give sensible totals only when
/// called from an Init method.
/// </summary>
public class BaseDataTips : ComponentBase
{
    /// <summary>
    /// Separator placed under the last row; the Init methods show or hide it and move it to the
    /// panel height.
    /// </summary>
    GameObject m_Line = null;
    /// <summary>
    /// Parent of the attribute rows; each child must have a UILabel for the name and children named
    /// BaseValue and QHValue.
    /// </summary>
    GameObject m_Grid = null;
    Transform m_GridTr = null;
    /// <summary>
    /// Second line object, moved to the same height as m_Line by most Init methods but never shown
    /// or hidden here.
    /// </summary>
    GameObject m_HideLine = null;
    AttributeList attriList;

    /// <summary>
    /// Set by the preview Init methods and Init; when true, the separator line ends hidden.
    /// </summary>
    private bool m_isHeChengUI = false;
    /// <summary>
    /// Running panel height in UI units: a start value, plus 25 for each shown row, plus a net 3
    /// added by most Init methods at the end.
    /// </summary>
    public int BaseDataPanelHeight { get; set; }
    /// <summary>
    /// Sum of CalcCombatPowerByAdd over the base values of the shown rows.
    /// </summary>
    public float BaseCombatPower { get; set; }
    /// <summary>
    /// Sum of CalcCombatPowerByAdd over the strengthen values that matched a shown row.
    /// </summary>
    public float AddCombatPower { get; set; }

    public override void Awake()
    {
        // The attribute list's object slots are read by position, so its order must be line, grid,
        // hidden line.
        attriList = this.GetAttrList();
		m_Line = attriList.m_lstGameObj[0];
        m_Grid = attriList.m_lstGameObj[1];
        m_GridTr = m_Grid.transform;
        m_HideLine = attriList.m_lstGameObj[2];
    }

    /// <summary>
    /// 展现战甲基础属性
    /// </summary>
    /// <param name="vEquipItem"></param>
    public void InitZhanJiaEquipBaseAttr(SMDShenWangEquip vEquipItem)
    {
        // The line is shown before the null check, so it stays visible even when the item is null
        // and the method returns with an empty height of 28.
        m_Line.SetActive(true);
        // Start height of 28; each shown row adds 25. For example, three shown rows give 28 + 75 =
        // 103, and the final -7 + 10 step makes it 106.
        BaseDataPanelHeight = 28;
        BaseCombatPower = 0f;
        AddCombatPower = 0f;
        // The strengthen level passed to each row; it stays -1 only on the null-item path, which
        // returns before it is used.
        int qhLvl = -1;
        if (null == vEquipItem)
        {
            return;
        }
        else
        {
            ZhanJiaData data = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
            // Season record for this equip; when none is found, the strengthen level is 0 and the
            // current season's base table is used instead.
            SMDSeasonData smd = data.GetSMDSeasonDataByGuid(vEquipItem.Guid);
            if (null == smd)
            {
                qhLvl = 0;
            }
            else
            {
                // Strengthen level is read for this season and the item's component slot.
                qhLvl = data.GetLevelByComponent(smd.SeasonId, 1, vEquipItem.Component);
            }

            // The season decides the attribute ratio, so the same equip can show different base
            // values in different seasons.
            Tab_ShenWangZhanJiaBase zhanjiaTab = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(null == smd ? data.CurrSeasonId : smd.SeasonId);
            if (null == zhanjiaTab)
                return;

            // The ratio is divided by 10000. For example, AttrRatio 12000 gives 1.2, so a listed
            // value of 500 is shown as (int)(500 * 1.2) = 600.
            float attrTimies = zhanjiaTab.AttrRatio / 10000f;
            var zhanjiaEquipTab = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vEquipItem.TabId);
            if (null == zhanjiaEquipTab)
            {
                return;
            }

            // Rows are written at activeChildCount rather than i, so hidden attributes do not
            // leave gaps. With ids [A, HPPercent, B], A fills child 0, HPPercent hides child 1
            // without advancing, and B then reuses child 1.
            int activeChildCount = 0;
            for (int i = 0; i < m_GridTr.childCount; i++)
            {
                int baseId = -1;
                int baseValue = -1;
                if (i < zhanjiaEquipTab.AttrIdList.Count)
                {
                    baseId = zhanjiaEquipTab.AttrIdList[i];
                    // The scaled value is truncated toward zero by the int cast, not rounded.
                    baseValue = (int)((float)zhanjiaEquipTab.AttrValueList[i] * attrTimies);
                    SetZhanJiaEquipBaseAttr(m_GridTr.GetChild(activeChildCount).gameObject, 
                        baseId, 
                        baseValue, 
                        zhanjiaEquipTab.Component, 
                        qhLvl);

                    // These are the same ids that SetZhanJiaEquipBaseAttr hides, so only rows it
                    // actually showed move the write position forward.
                    if (baseId != (int)EPropertyType.HPPercent && baseId != (int)EPropertyType.EnergyPercent && baseId != -1)
                    {
                        ++activeChildCount;
                    }
                }
                else
                {
                    // Rows past the end of the attribute list are hidden here. The loop after this
                    // one also hides every row from activeChildCount onward.
                    m_GridTr.GetChild(i).gameObject.SetActive(false);
                }
            }

            // Hides every row past the last one filled, including a slot that was last used for a
            // hidden attribute and rows still showing from a previous call.
            for (int i = activeChildCount; i < m_GridTr.childCount; ++i)
            {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }

            // Together with the next line, this adds a net 3 units below the last row before the
            // lines are placed.
            BaseDataPanelHeight -= 7;
            BaseDataPanelHeight += 10;
            // Local y is the negative height, so both lines sit just under the last shown row.
            m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
            m_HideLine.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        }
    }

    /// <summary>
    /// 展现战甲基础属性 只显示当前赛季战甲
    /// </summary>
    /// <param name="vEquipItem"></param>
    public void InitZhanJiaEquipBaseAttrOnlyShow(SMDShenWangEquip vEquipItem)
    {
        // Same flow as InitZhanJiaEquipBaseAttr, except that the season is always the current one
        // and the strengthen level is always 0, so every QHValue label is cleared.
        m_Line.SetActive(true);
        BaseDataPanelHeight = 28;
        BaseCombatPower = 0f;
        AddCombatPower = 0f;
        int qhLvl = -1;
        if (null == vEquipItem)
        {
            return;
        }
        else
        {
            ZhanJiaData data = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
            int curZhanJiaSeasonId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId;

            qhLvl = 0;
            // Values are scaled by the current season's ratio, whatever season the equip came
            // from.
            Tab_ShenWangZhanJiaBase zhanjiaTab = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(curZhanJiaSeasonId);
            if (null == zhanjiaTab)
                return;

            // The same division by 10000 as in InitZhanJiaEquipBaseAttr; for example, a ratio of
            // 8000 shows a listed value of 500 as 400.
            float attrTimies = zhanjiaTab.AttrRatio / 10000f;
            var zhanjiaEquipTab = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vEquipItem.TabId);
            if (null == zhanjiaEquipTab)
            {
                return;
            }

            // Compacts shown rows in the same way as InitZhanJiaEquipBaseAttr, writing at
            // activeChildCount so hidden ids leave no gaps.
            int activeChildCount = 0;
            for (int i = 0; i < m_GridTr.childCount; i++)
            {
                int baseId = -1;
                int baseValue = -1;
                if (i < zhanjiaEquipTab.AttrIdList.Count)
                {
                    baseId = zhanjiaEquipTab.AttrIdList[i];
                    baseValue = (int)((float)zhanjiaEquipTab.AttrValueList[i] * attrTimies);
                    SetZhanJiaEquipBaseAttr(m_GridTr.GetChild(activeChildCount).gameObject,
                        baseId,
                        baseValue,
                        zhanjiaEquipTab.Component,
                        qhLvl);

                    if (baseId != (int)EPropertyType.HPPercent && baseId != (int)EPropertyType.EnergyPercent && baseId != -1)
                    {
                        ++activeChildCount;
                    }
                }
                else
                {
                    m_GridTr.GetChild(i).gameObject.SetActive(false);
                }
            }

            for (int i = activeChildCount; i < m_GridTr.childCount; ++i)
            {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }

            BaseDataPanelHeight -= 7;
            BaseDataPanelHeight += 10;
            m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
            m_HideLine.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        }
    }

    /// <summary>
    /// Preview of an equip table row: the listed values are shown without the season ratio, and the
    /// strengthen level is 0.
    /// </summary>
    public void InitZhanJiaEquipBaseAttr_Preview(Tab_ShenWangZhanJiaEquip vZhanJiaTab, bool isHeChengUI = false)
    {
        if(null == vZhanJiaTab)
        {
            return;
        }
        // Write position for the compacted rows, following the same rules as in
        // InitZhanJiaEquipBaseAttr.
        int activeChildCount = 0;
        m_isHeChengUI = isHeChengUI;
        // The preview starts from 40 rather than 28 and does not reset BaseCombatPower or
        // AddCombatPower, so row powers are added to whatever totals are already held.
        BaseDataPanelHeight = 40;
        for (int i = 0; i < m_GridTr.childCount; i++)
        {
            int baseId = -1;
            int baseValue = -1;
            if (i < vZhanJiaTab.AttrIdList.Count)
            {
                baseId = vZhanJiaTab.AttrIdList[i];
                baseValue = vZhanJiaTab.AttrValueList[i];
                SetZhanJiaEquipBaseAttr(m_GridTr.GetChild(activeChildCount).gameObject, 
                    baseId, 
                    baseValue,
                    vZhanJiaTab.Component,
                    0);

                if (baseId != (int)EPropertyType.HPPercent && baseId != (int)EPropertyType.EnergyPercent && baseId != -1)
                {
                    ++activeChildCount;
                }
            }
            else
            {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }
        }

        for (int i = activeChildCount; i < m_GridTr.childCount; ++i)
        {
            m_GridTr.GetChild(i).gameObject.SetActive(false);
        }

        BaseDataPanelHeight -= 7;
        BaseDataPanelHeight += 10;
        m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        // In the synthesis layout the line is hidden after placement. Otherwise its active state
        // is left as it was, because this method never shows it.
        if (m_isHeChengUI)
            m_Line.SetActive(false);
    }

    /// <summary>
    /// 设置显示战甲基础属性
    /// </summary>
    /// <param name="vBaseObj"></param>
    /// <param name="nId"></param>
    /// <param name="nValue"></param>
    private void SetZhanJiaEquipBaseAttr(GameObject vBaseObj, int nId, int nValue, int nComponent, int nQHLvl)
    {
        // Percent HP and energy attributes are never shown in this grid; the caller's compaction
        // relies on this same rule.
        if (nId == (int)EPropertyType.HPPercent || nId == (int)EPropertyType.EnergyPercent)
        {
            vBaseObj.SetActive(false);
            return;
        }
        else if (nId < 0)
        {
            vBaseObj.SetActive(false);
            return;
        }

        vBaseObj.SetActive(true);
        // Every shown row adds 25 to the height, whatever its attribute.
        BaseDataPanelHeight += 25;
        UILabel nameLabel = vBaseObj.GetComponent<UILabel>();
        // Find returns null when no child has that name, and GetComponent would then fail, so
        // every row needs BaseValue and QHValue children.
        UILabel baseValueLabel = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
        UILabel qhValueLabel = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();
        // MakeLevel rows show only the name text, with no colon and an empty base value, but their
        // value still counts toward combat power below.
        if (nId == (int)EPropertyType.MakeLevel)
        {
            UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(nId));
            baseValueLabel.text = string.Empty;
        }
        else
        {
            UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(nId) + "：");
            UIManager.SetLabel(baseValueLabel, "+" + UIManager.GetAttrValueTxt(nValue, (EPropertyType)nId));
        }
        // Base power is added for every shown row, including MakeLevel rows.
        BaseCombatPower += nValue.CalcCombatPowerByAdd(nId);

        bool attrSame = false;
        // Strengthen text appears only for a positive level; a level of 0 or -1 clears the QHValue
        // label.
        if (nQHLvl > 0)
        {
            Tab_ShenWangZhanJiaMakeLevelUp strengTab
                = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(nComponent * 1000 + nQHLvl);
            if (null != strengTab)
            {
                // There is no break, so if the id appears more than once, each match adds power
                // and the last match sets the label.
                for (int i = 0; i < strengTab.AttrIdList.Count; i++)
                {
                    if (nId == strengTab.AttrIdList[i])
                    {
                        attrSame = true;
                        string attrValue = strengTab.AttrValueList[i].ToString();
                        AddCombatPower += strengTab.AttrValueList[i].CalcCombatPowerByAdd(nId);
                        // The pooled builder is returned right after ToString, so the text must be
                        // taken from it before the recycle call.
                        StringBuilder sb = MyStrBuilder.Get();
                        sb.Append("[");
                        // 这边直接把 禁忌大陆复古神域金 的颜色拿过来用了，也可以写死啊，方便点吧
                        sb.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
                        sb.Append("]");
                        sb.Append(StrDictionary.GetClientDictionaryString(1662179));
                        sb.Append(attrValue);
                        sb.Append(")");
                        string txt = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        UIManager.SetLabel(qhValueLabel, txt);
                    }
                }
                // Clears text left over from a previous item when this level grants nothing for
                // the row's attribute.
                if (!attrSame)
                {
                    qhValueLabel.text = string.Empty;
                }
            }
            else
            {
                qhValueLabel.text = string.Empty;
            }
        }
        else
        {
            qhValueLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// 展现神兽装备基础属性
    /// </summary>
    /// <param name="vEquipItem"></param>
    public void InitPetEquipBaseAttr(SMDShenShouItem vEquipItem)
    {
        m_Line.SetActive(true);
        BaseDataPanelHeight = 28;
        BaseCombatPower = 0f;
        AddCombatPower = 0f;
        //锻造等级
        int qhLvl = -1;
        if (null == vEquipItem)
        {
            return;
        }
        else
        {
            // The item's Level is used as the forge level that selects the level-up row.
            qhLvl = vEquipItem.Level;

            // Looked up by the item's Id, not by a table id field.
            Tab_ShenShouEquipBase tab = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vEquipItem.Id);
            if (null == tab)
            {
                return;
            }
            // Unlike the war armor path, rows map one to one to attribute positions, so an
            // attribute with a negative id leaves its row hidden in place.
            for (int i = 0; i < m_GridTr.childCount; i++)
            {
                int baseId = -1;
                int baseValue = -1;
                if (i < tab.AttrIdList.Count)
                {
                    baseId = tab.AttrIdList[i];
                    baseValue = tab.AttrValueList[i];
                    // The table's Component together with the item level forms the level-up key
                    // inside SetPetEquipBaseAttr.
                    SetPetEquipBaseAttr(m_GridTr.GetChild(i).gameObject, baseId, baseValue, tab.Component, qhLvl);
                }
                else
                {
                    m_GridTr.GetChild(i).gameObject.SetActive(false);
                }
            }

            // The same net +3 finish as the other Init methods, before both lines are positioned.
            BaseDataPanelHeight -= 7;
            BaseDataPanelHeight += 10;
            m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
            m_HideLine.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        }
    }

    /// <summary>
    /// 神兽装备 预览界面
    /// </summary>
    /// <param name="vShenShouTab"></param>
    /// <param name="isHeChengUI"></param>
    public void InitPetEquipBaseAttr_Preview(Tab_ShenShouEquipBase vShenShouTab, bool isHeChengUI = false)
    {
        // Preview of a table row at forge level 0; like the other previews, it starts at height 40
        // and does not reset the power totals.
        if (null == vShenShouTab)
        {
            return;
        }
        m_isHeChengUI = isHeChengUI;
        BaseDataPanelHeight = 40;
        for (int i = 0; i < m_GridTr.childCount; i++)
        {
            int baseId = -1;
            int baseValue = -1;
            if (i < vShenShouTab.AttrIdList.Count)
            {
                baseId = vShenShouTab.AttrIdList[i];
                baseValue = vShenShouTab.AttrValueList[i];
                SetPetEquipBaseAttr(m_GridTr.GetChild(i).gameObject, baseId, baseValue, vShenShouTab.Component, 0);
            }
            else
            {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }
        }

        BaseDataPanelHeight -= 7;
        BaseDataPanelHeight += 10;
        m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        // The line is only hidden here, never shown, so its earlier active state carries over
        // otherwise.
        if (m_isHeChengUI)
            m_Line.SetActive(false);
    }

    /// <summary>
    /// 设置显示神兽装备基础属性
    /// </summary>
    /// <param name="vBaseObj"></param>
    /// <param name="nId"></param>
    /// <param name="nValue"></param>
    private void SetPetEquipBaseAttr(GameObject vBaseObj, int nId, int nValue, int nComponent, int nQHLvl)
    {
        // Only negative ids are hidden here; percent HP and energy attributes are shown, unlike on
        // the war armor path.
        if (nId < 0)
        {
            vBaseObj.SetActive(false);
            return;
        }
        vBaseObj.SetActive(true);
        BaseDataPanelHeight += 25;
        UILabel nameLabel = vBaseObj.GetComponent<UILabel>();
        UILabel baseValueLabel = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
        UILabel qhValueLabel = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();
        if (nId == (int)EPropertyType.MakeLevel)
        {
            UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(nId));
            baseValueLabel.text = string.Empty;
        }
        else
        {
            UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(nId) + "：");
            UIManager.SetLabel(baseValueLabel, "+" + UIManager.GetAttrValueTxt(nValue, (EPropertyType)nId));
        }

        BaseCombatPower += nValue.CalcCombatPowerByAdd(nId);

        if (nQHLvl > 0)
        {
            Tab_ShenShouEquipLevelUp strengTab
                = DataInstance<Tab_ShenShouEquipLevelUp>.Instance.GetDataById(nComponent * 1000 + nQHLvl);
            if (null != strengTab)
            {
                // Only the first id in the level-up row is compared, so an attribute listed later
                // in that row never shows strengthen text.
                if (nId == strengTab.AttrIdList[0])
                {
                    string attrValue = strengTab.AttrValueList[0].ToString();
                    // Strengthen power is counted only when the first id matches the row.
                    AddCombatPower += strengTab.AttrValueList[0].CalcCombatPowerByAdd(nId);
                    StringBuilder sb = MyStrBuilder.Get();
                    sb.Append("[");
                    // 这边直接把 禁忌大陆复古神域金 的颜色拿过来用了，也可以写死啊，方便点吧
                    sb.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
                    sb.Append("]");
                    sb.Append(StrDictionary.GetClientDictionaryString(1662179));
                    sb.Append(attrValue);
                    sb.Append(")");
                    string txt = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    UIManager.SetLabel(qhValueLabel, txt);
                }
                else
                {
                    // Cleared when the first level-up id does not match the row's attribute.
                    qhValueLabel.text = string.Empty;
                }
            }
            else
            {
                qhValueLabel.text = string.Empty;
            }
        }
        else
        {
            qhValueLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// 展现战宠装备基础属性
    /// </summary>
    /// <param name="vEquipItem"></param>
    public void InitWarPetEquipBaseAttr(SMDWarPetEquipData vEquipItem)
    {
        m_Line.SetActive(true);
        BaseDataPanelHeight = 28;
        BaseCombatPower = 0f;
        AddCombatPower = 0f;
        //强化等级
        int warPetStengLvl = -1;
        if (null == vEquipItem)
        {
            return;
        }
        else
        {
            // The strengthen level is taken from the item and applies to every row of this equip.
            warPetStengLvl = vEquipItem.StrengthenLevel;

            // Looked up by TabId; when no row exists, the method returns after the line is already
            // shown and the height has been reset to 28.
            Tab_WarPetEquip tab = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vEquipItem.TabId);
            if (null == tab)
            {
                return;
            }
            // Rows map one to one to attribute positions, with no compaction.
            for (int i = 0; i < m_GridTr.childCount; i++)
            {
                int baseId = -1;
                int baseValue = -1;
                if (i < tab.AttrIdList.Count)
                {
                    baseId = tab.AttrIdList[i];
                    baseValue = tab.AttrValueList[i];
                    SetWarPetEquipBaseAttr(m_GridTr.GetChild(i).gameObject, baseId, baseValue, tab.Component, warPetStengLvl);
                }
                else
                {
                    m_GridTr.GetChild(i).gameObject.SetActive(false);
                }
            }

            // Adds the usual net 3 below the last row before both lines are placed.
            BaseDataPanelHeight -= 7;
            BaseDataPanelHeight += 10;
            m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
            m_HideLine.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        }
    }

    /// <summary>
    /// 战宠装备 预览界面
    /// </summary>
    /// <param name="vShenShouTab"></param>
    /// <param name="isHeChengUI"></param>
    public void InitWarPetEquipBaseAttr_Preview(Tab_WarPetEquip vShenShouTab, bool isHeChengUI = false)
    {
        // Preview at strengthen level 0, starting at height 40; the parameter name is used as it
        // stands even though it holds a war pet table row.
        if (null == vShenShouTab)
        {
            return;
        }
        m_isHeChengUI = isHeChengUI;
        BaseDataPanelHeight = 40;
        for (int i = 0; i < m_GridTr.childCount; i++)
        {
            int baseId = -1;
            int baseValue = -1;
            if (i < vShenShouTab.AttrIdList.Count)
            {
                baseId = vShenShouTab.AttrIdList[i];
                baseValue = vShenShouTab.AttrValueList[i];
                SetWarPetEquipBaseAttr(m_GridTr.GetChild(i).gameObject, baseId, baseValue, vShenShouTab.Component, 0);
            }
            else
            {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }
        }

        BaseDataPanelHeight -= 7;
        BaseDataPanelHeight += 10;
        m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        // Hides the line only in the synthesis layout; otherwise its active state is left
        // unchanged.
        if (m_isHeChengUI)
            m_Line.SetActive(false);
    }

    /// <summary>
    /// 设置显示战宠装备基础属性
    /// </summary>
    /// <param name="vBaseObj"></param>
    /// <param name="nId"></param>
    /// <param name="nValue"></param>
    private void SetWarPetEquipBaseAttr(GameObject vBaseObj, int nId, int nValue, int nComponent, int nQHLvl)
    {
        // Only negative ids hide a row; every other id, including percent ids, is shown.
        if (nId < 0)
        {
            vBaseObj.SetActive(false);
            return;
        }
        vBaseObj.SetActive(true);
        BaseDataPanelHeight += 25;
        UILabel nameLabel = vBaseObj.GetComponent<UILabel>();
        UILabel baseValueLabel = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
        UILabel qhValueLabel = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();
        if (nId == (int)EPropertyType.MakeLevel)
        {
            UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(nId));
            baseValueLabel.text = string.Empty;
        }
        else
        {
            UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(nId) + "：");
            UIManager.SetLabel(baseValueLabel, "+" + UIManager.GetAttrValueTxt(nValue, (EPropertyType)nId));
        }

        BaseCombatPower += nValue.CalcCombatPowerByAdd(nId);

        if (nQHLvl > 0)
        {
            Tab_WarPetEquipLevelUp strengTab
                = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById(nComponent * 1000 + nQHLvl);
            if (null != strengTab)
            {
                bool isHasAttr = false;
                // The first matching id wins: the break stops further power from being added for
                // the same attribute.
                for (int i = 0; i < strengTab.AttrIdList.Count; i++)
                {
                    if (nId == strengTab.AttrIdList[i])
                    {
                        // This table names its value list AttrValList rather than AttrValueList.
                        string attrValue = strengTab.AttrValList[i].ToString();
                        AddCombatPower += strengTab.AttrValList[i].CalcCombatPowerByAdd(nId);
                        StringBuilder sb = MyStrBuilder.Get();
                        sb.Append("[");
                        // 这边直接把 禁忌大陆复古神域金 的颜色拿过来用了，也可以写死啊，方便点吧
                        sb.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
                        sb.Append("]");
                        sb.Append(StrDictionary.GetClientDictionaryString(1662179));
                        sb.Append(attrValue);
                        sb.Append(")");
                        string txt = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        UIManager.SetLabel(qhValueLabel, txt);
                        isHasAttr = true;
                        break;
                    }
                }
                // Without a match, stale text from a previous item is cleared.
                if (!isHasAttr)
                {
                    qhValueLabel.text = string.Empty;
                }
            }
            else
            {
                qhValueLabel.text = string.Empty;
            }
        }
        else
        {
            qhValueLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// 初始化装备基础属性
    /// </summary>
    /// <param name="vEquip"></param>
    /// <param name="bIsOther">是否查看他人</param>
    public void Init(Games.Item.CItem vEquip, bool bIsOther, bool bIsEnd, ShowItem nOtherEquip, bool isHeChengUI = false)
    {
        // The flag is stored so later calls see the same layout, and the line is shown only
        // outside the synthesis layout.
        m_isHeChengUI = isHeChengUI;
        m_Line.SetActive(!m_isHeChengUI);
        // Unlike the previews, this resets the height to 28 and both power totals to zero.
        BaseDataPanelHeight = 28;
        BaseCombatPower = 0f;
        AddCombatPower = 0f;
        int qhLvl = 0;
        // vEquip and its attribute table must be non-null; the component selects the strengthen
        // slot and the special colouring in SetBaseData.
        int component = vEquip.GetEquipAttrTab.Component;
        // When viewing another player, the strengthen level comes from nOtherEquip, which must
        // then be non-null.
        if (bIsOther)
        {
            qhLvl = nOtherEquip.EquipQHLevel;
        }
        else
        {
            // A component of -1 has no strengthen slot, so the level stays 0.
            if (-1 == component)
            {
                qhLvl = 0;
            }
            else
            {
                // Slot strengthen applies only if this exact item, matched by guid, is in the
                // equip pack; otherwise the level stays 0.
                bool bhave = false;
                List<CItem> aucList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
                for (int i = 0; i < aucList.Count; i++)
                {
                    CItem equip = aucList[i];
                    if (equip.ItemGuid == vEquip.ItemGuid)
                    {
                        bhave = true;
                        break;
                    }
                }
                if (bhave)
                {
                    // The level is stored per component slot, not per item, so it is indexed by
                    // component.
                    qhLvl = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[component];
                }
            }
        }

        for (int i = 0; i < m_GridTr.childCount; i++)
        {
            int baseId = -1;
            int baseValue = -1;
            // Rows 0 to 5 read the six fixed attribute columns; any further row keeps id -1 and is
            // hidden by SetBaseData.
            switch (i)
            {
                case 0:
					baseId = vEquip.GetEquipAttrTab.Attribute0ID;
					baseValue = vEquip.GetEquipAttrTab.Attribute0Value;
                    break;
                case 1:
					baseId = vEquip.GetEquipAttrTab.Attribute1ID;
					baseValue = vEquip.GetEquipAttrTab.Attribute1Value;
                    break;
                case 2:
					baseId = vEquip.GetEquipAttrTab.Attribute2ID;
					baseValue = vEquip.GetEquipAttrTab.Attribute2Value;
                    break;
                case 3:
					baseId = vEquip.GetEquipAttrTab.Attribute3ID;
					baseValue = vEquip.GetEquipAttrTab.Attribute3Value;
                    break;
                case 4:
					baseId = vEquip.GetEquipAttrTab.Attribute4ID;
					baseValue = vEquip.GetEquipAttrTab.Attribute4Value;
                    break;
                case 5:
					baseId = vEquip.GetEquipAttrTab.Attribute5ID;
					baseValue = vEquip.GetEquipAttrTab.Attribute5Value;
                    break;
                default:
                    break;
            }
            // Rows map one to one to attribute columns, so a negative id leaves its slot hidden in
            // place.
            SetBaseData(m_GridTr.GetChild(i).gameObject, baseId, baseValue, qhLvl, component);
        }

        // The usual net +3 finish; for example, four shown rows give 28 + 100 + 3 = 131.
        BaseDataPanelHeight -= 7;
        BaseDataPanelHeight += 10;
        m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        m_HideLine.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
    }

    /// <summary>
    /// 设置显示基础属性
    /// </summary>
    /// <param name="vBaseObj"></param>
    /// <param name="nId"></param>
    /// <param name="nValue"></param>
    private void SetBaseData(GameObject vBaseObj, int nId, int nValue, int nQHLvl, int nComponent)
    {
        if (nId < 0)
        {
            vBaseObj.SetActive(false);
            return;
        }
        vBaseObj.SetActive(true);
        BaseDataPanelHeight += 25;
        UILabel nameLabel = vBaseObj.GetComponent<UILabel>();
        UILabel baseValueLabel = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
        UILabel qhValueLabel = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();
        //神兵特殊处理
        if(nComponent == 10)
        {
            if(nId == (int)EPropertyType.Defence|| nId == (int)EPropertyType.ExtraDamage)
            {
                nameLabel.color = Utils.GetColorByString("F93F4C");
                baseValueLabel.color = Utils.GetColorByString("F93F4C");
            }
        }
        //护腰特殊处理
        if(nComponent == 8 || nComponent == 9)
        {
            if (nId == (int)EPropertyType.Life)
            {
                nameLabel.color = Utils.GetColorByString("F93F4C");
                baseValueLabel.color = Utils.GetColorByString("F93F4C");
            }
        }
        if (nId == (int)EPropertyType.MakeLevel)
        {
            UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(nId));
            baseValueLabel.text = string.Empty;
        }
        else
        {
            UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(nId) + "：");
            UIManager.SetLabel(baseValueLabel, "+" +UIManager.GetAttrValueTxt(nValue,(EPropertyType)nId));
        }
        BaseCombatPower += nValue.CalcCombatPowerByAdd(nId);
        // Component 10 never shows strengthen text, whatever the level.
        if(nComponent == 10)
        {
            qhValueLabel.text = string.Empty;
        }
        else if (nQHLvl <= 0)
        {
            qhValueLabel.text = string.Empty;
        }
        else
        {
            // In an auction tip that is not a self-comparison, the method returns here and leaves
            // the QHValue label as it was.
            if(GameManager.gameManager.PlayerDataPool.IsAuctionTip && !GameManager.gameManager.PlayerDataPool.IsComareSelf)
            {
                return;
            }
            Tab_EquipSlotStrengthen strengTab
                = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nComponent * 1000 + nQHLvl);
            if (null != strengTab)
            {
                for (int i = 0; i < strengTab.AttrIDList.Count; i++)
                {
                    string attrValue = strengTab.AttrValueList[i].ToString();
                    int strengId = strengTab.AttrIDList[i];
                    // An entry of -1 directly after a PhysicalAttack entry is read as MagicAttack;
                    // any other -1 entry clears the label and moves on, so a later entry can still
                    // set it.
                    if (-1 == strengId)
                    {
                        if (strengTab.AttrIDList[i - 1] == (int)EPropertyType.PhysicalAttack)
                        {
                            strengId = (int)EPropertyType.MagicAttack;
                            attrValue = strengTab.AttrValueList[i - 1].ToString();
                        }
                        else
                        {
                            qhValueLabel.text = string.Empty;
                            continue;
                        }
                    }
                    // A PhysicalAttack strengthen entry is made to match a PhysicalDefence row by
                    // renaming the entry.
                    if (strengId == (int)EPropertyType.PhysicalAttack)
                    {
                        if (nId == (int)EPropertyType.MagicAttack)
                        {
                            nId = (int)EPropertyType.MagicAttack;
                        }
                        else if (nId == (int)EPropertyType.PhysicalDefence)
                        {
                            strengId = (int)EPropertyType.PhysicalDefence;
                        }
                    }
                    //神兵特殊处理
                    switch (nId)
                    {
                        case (int)EPropertyType.DamageReturnHpPercent:
                            nId = (int)EPropertyType.Defence;
                            break;
                        case (int)EPropertyType.DamageReturnForceHpValue:
                            nId = (int)EPropertyType.ExtraDamgeRe;
                            break;
                        case (int)EPropertyType.RestoreHitEnergyProb:
                            nId = (int)EPropertyType.RestoreHitEnergy;
                            break;
                        case (int)EPropertyType.RestoreHitEnergyValue:
                            nId = (int)EPropertyType.RestoreHitEnergyConstant;
                            break;
                        case (int)EPropertyType.PhysicsAttackDamage:
                            break;
                        case (int)EPropertyType.PhysicalNDefence:
                            break;

                    }
                    // The first matching entry sets the label and ends the loop.
                    if (nId == strengId)
                    {
                        // Power is computed with the possibly remapped id.
                        AddCombatPower += strengTab.AttrValueList[i].CalcCombatPowerByAdd(nId);
                        StringBuilder sb = MyStrBuilder.Get();
                        sb.Append("[");
                        // 这边直接把 禁忌大陆复古神域金 的颜色拿过来用了，也可以写死啊，方便点吧
                        sb.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
                        sb.Append("]");
                        sb.Append(StrDictionary.GetClientDictionaryString(1662179));
                        // Unlike the other Set methods, the value is formatted through
                        // GetTeQuanAttrValue with the QiangHua tag rather than printed raw.
                        sb.Append(Utils.GetTeQuanAttrValue((EPropertyType)strengId, strengTab.AttrValueList[i], EPrivilegeTagType.QiangHua));
                        sb.Append(")");
                        string txt = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        UIManager.SetLabel(qhValueLabel, txt);
                        break;
                    }
                }
            }
            else
            {
                qhValueLabel.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// 隐藏分割线 神兵鉴宝暂时用到
    /// </summary>
    public void HideLine()
    {
        // Hides only m_Line; the hidden line object is not touched.
        m_Line.SetActive(false);
    }

    #region 古神

    /// <summary>
    /// Fills rows from the item's base attribute lists, resets both power totals and starts the
    /// height at 40. Unlike the other Init methods, it skips the final -7 + 10 step.
    /// </summary>
    public void InitGuShenBaseAttr(int nItemId, long nItemGuid, bool nIsBaseAttr, bool nIsEquip)
    {
        BaseCombatPower = 0f;
        AddCombatPower = 0f;
        BaseDataPanelHeight = 40;
        var gsItemTab = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId);
        if (null == gsItemTab)
        {
            return;
        }
        GuShenData data = GameManager.gameManager.PlayerDataPool.GuShenData;
        // Each row with a matching list index is handed to SetGuShenBaseAttr; extra rows are
        // hidden, and negative ids are hidden inside the helper.
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            if (i < gsItemTab.BaseAttrIdList.Count)
            {
                SetGuShenBaseAttr(m_Grid.transform.GetChild(i).gameObject, i, gsItemTab, nIsEquip, nItemGuid);
            }
            else
            {
                m_Grid.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        // The line sits at 40 + 25 per shown row; for example, two rows put it at y = -90.
        // m_HideLine is not moved.
        m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        m_Line.SetActive(true);

    }

    private void SetGuShenBaseAttr(GameObject vBaseObj, int nIndex, Tab_OldGodItemBase vData, bool isEquip, long nGuid)
    {
        // The row is hidden first and shown again only when the id is valid, so a negative id
        // leaves it hidden.
        vBaseObj.SetActive(false);
        int id = vData.BaseAttrIdList[nIndex];
        int value = vData.BaseAttrValueList[nIndex];
        if (id < 0)
        {
            return;
        }
        vBaseObj.SetActive(true);
        BaseDataPanelHeight += 25;
        UILabel nameLabel = vBaseObj.GetComponent<UILabel>();
        UILabel baseValueLabel = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
        UILabel qhValueLabel = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();
        // Cleared up front, so the strengthen label is empty unless a positive level-up value is
        // found below.
        qhValueLabel.text = string.Empty;
        UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(id) + "：");
        UIManager.SetLabel(baseValueLabel, "+" + UIManager.GetAttrValueTxt(value, (EPropertyType)id));
        if (isEquip)
        {
            GuShenData data = GameManager.gameManager.PlayerDataPool.GuShenData;
            // The level-up row is chosen from the base config by the player's GuShen data; the
            // guid parameter does not take part.
            int levelUpId = data.GetLevelUpIdByBaseConfig(vData);
            var itemLevelUpData = DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(levelUpId);
            if (null != itemLevelUpData)
            {
                int attrValue1 = 0;
                // When the id appears more than once, the last matching value wins.
                if (itemLevelUpData.BaseAttrIdList.Contains(id))
                {
                    for (int j = 0; j < itemLevelUpData.BaseAttrIdList.Count; j++)
                    {
                        if (itemLevelUpData.BaseAttrIdList[j] == id)
                        {
                            attrValue1 = itemLevelUpData.BaseAttrValueList[j];
                        }
                    }
                }
                // Only a positive level-up value is shown, formatted into dictionary entry 410043.
                // It is not added to AddCombatPower.
                if (attrValue1 > 0)
                {
                    string str = UIManager.GetAttrValueTxt(attrValue1,(EPropertyType)id);
                    UIManager.SetLabel(qhValueLabel, StrDictionary.GetClientDictionaryString(410043, str));
                }
            }
        }
        // Only the base value counts toward BaseCombatPower.
        BaseCombatPower += value.CalcCombatPowerByAdd(id);
    }
    #endregion

    #region 古神刻印
    /// <summary>
    /// Same flow as InitGuShenBaseAttr for engraving items, but with no level-up lookup, and the
    /// line always ends hidden.
    /// </summary>
    public void InitGuShenDiamondBaseAttr(int nItemId, bool nIsBaseAttr, bool nIsEquip)
    {
        BaseCombatPower = 0f;
        AddCombatPower = 0f;

        BaseDataPanelHeight = 40;
        var gsItemTab = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(nItemId);
        if (null == gsItemTab)
        {
            return;
        }
        GuShenData data = GameManager.gameManager.PlayerDataPool.GuShenData;
        for (int i = 0; i < m_Grid.transform.childCount; i++)
        {
            if (i < gsItemTab.BaseAttrIdList.Count)
            {
                SetGuShenDiamondBaseAttr(m_Grid.transform.GetChild(i).gameObject, i, gsItemTab, nIsEquip);
            }
            else
            {
                m_Grid.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        m_Line.transform.localPosition = new Vector3(0, -BaseDataPanelHeight, 0);
        // The line is positioned at 40 + 25 per shown row and then hidden.
        m_Line.SetActive(false);
    }

    private void SetGuShenDiamondBaseAttr(GameObject vBaseObj, int nIndex, Tab_OldGodDiamondBase vData, bool isEquip)
    {
        // Hidden first and shown again only when the id is not negative.
        vBaseObj.SetActive(false);
        var id = vData.BaseAttrIdList[nIndex];
        var value = vData.BaseAttrValueList[nIndex];
        if (id < 0)
        {
            return;
        }
        vBaseObj.SetActive(true);
        vBaseObj.SetActive(true);
        BaseDataPanelHeight += 25;
        UILabel nameLabel = vBaseObj.GetComponent<UILabel>();
        UILabel baseValueLabel = vBaseObj.transform.Find("BaseValue").GetComponent<UILabel>();
        UILabel qhValueLabel = vBaseObj.transform.Find("QHValue").GetComponent<UILabel>();
        // Engravings never show strengthen text, so the label is always cleared.
        qhValueLabel.text = string.Empty;
        UIManager.SetLabel(nameLabel, StrDictionary.GetClientDictionaryString(id) + "：");
        UIManager.SetLabel(baseValueLabel, "+" + UIManager.GetAttrValueTxt(value, (EPropertyType)id));
        // Adds only the base value's power; AddCombatPower stays at the zero set by
        // InitGuShenDiamondBaseAttr.
        BaseCombatPower += value.CalcCombatPowerByAdd(id);
    }
    #endregion




}
