/*
 * Fills a fixed grid of attribute rows on an item tip with legend-style or XiLian entries for
 * several kinds of equipment, and totals the combat power those entries add. Each public Init
 * method resets the heights and combat totals, looks up table rows by ids it computes from the
 * item, and hands each grid row to one of the Set helpers, which show or hide the row, write its
 * text and grow LegendAttrHeight or XiLianAttrHeight. Only after the rows are filled does the Init
 * method move m_Line, and usually m_HideLine, to the negative of the accumulated height, so the
 * helpers must run before that step. InitAttr binds the grid labels once; most Init methods call
 * it, but the two methods taking Tab_OldGodItemBase and SMDOldGodItemUnit rely on Awake having
 * done so.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using Games.Item;
using System.Text; 

/// <summary>
/// 传奇词条或洗练词条数据显示
/// </summary>
public class LegendOrXiLianTips : ComponentBase
{
    /// <summary>
    /// Parent whose children are the attribute rows; each child is expected to hold a child named
    /// "value" and one named "range", both looked up by name here and in SetZhanJiaAttr.
    /// </summary>
    private GameObject m_Grid;
    private Transform m_GridTr;
    /// <summary>
    /// Divider moved below the last shown row; most Init methods move m_HideLine to the same spot,
    /// while HideLine only deactivates this one.
    /// </summary>
    private GameObject m_Line;
    private GameObject m_HideLine;
    /// <summary>
    /// Section heading; m_RandomTitle is a second heading that only the random-preview methods
    /// switch on.
    /// </summary>
    private UILabel m_TitleLab;
    private UILabel m_RandomTitle;
    /// <summary>
    /// Row labels in grid-child order; the code indexes both lists with the same i, so each grid
    /// child is expected to carry both a value and a range label, or rows would pair up wrongly.
    /// </summary>
    private List<UILabel> m_AttrList;
    private List<UILabel> m_RangeList;
    /// <summary>
    /// Also acts as the done flag for InitAttr: once it is set, later InitAttr calls do nothing.
    /// </summary>
    private AttributeList attriList;

    /// <summary>
    /// Hex color strings that SetLabelColor picks from for qualities 1 to 5.
    /// </summary>
    private const string AttrQuality_1 = "4263DC";
    private const string AttrQuality_2 = "AB3CDA";
    private const string AttrQuality_3 = "EF7725";
    private const string AttrQuality_4 = "D9BB00";
    private const string AttrQuality_5 = "F93F4C";

    /// <summary>
    /// Running layout height of the legend section: each Init sets a start value, each shown row
    /// adds 25 or 28, and the negated result becomes the y position of the divider lines.
    /// </summary>
    public int LegendAttrHeight
    {
        get;
        set;
    }

    /// <summary>
    /// Same role as LegendAttrHeight for the XiLian section; InitXiLianAttr starts it and SetAttr
    /// grows it when bIsLegend is false.
    /// </summary>
    public int XiLianAttrHeight
    {
        get;
        set;
    }

    /// <summary>
    /// Sum of CalcCombatPowerByAdd over the shown base attributes; every Init method sets it back
    /// to zero first.
    /// </summary>
    public float BaseCombatPower
    {
        get;
        set;
    }

    /// <summary>
    /// Combat power from extras: refinement bonuses found in SetZhanJiaAttr and the XiLian rows in
    /// InitXiLianAttr.
    /// </summary>
    public float AddCombatPower
    {
        get;
        set;
    }

    /// <summary>
    /// Binds the grid labels when the component wakes; the two OldGod Init methods depend on this
    /// because they do not call InitAttr themselves.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
    }

    /// <summary>
    /// Reads the bound objects by fixed position: game objects 0 to 2 are the grid, the line and
    /// the hidden line, and labels 0 and 1 are the two headings.
    /// </summary>
    private void InitAttr()
    {
        if (attriList == null)
        {
            attriList = GetAttrList();
            m_AttrList = new List<UILabel>();
            m_RangeList = new List<UILabel>();
            m_Grid = attriList.m_lstGameObj[0];
            m_GridTr = m_Grid.transform;
            m_Line = attriList.m_lstGameObj[1];
            m_HideLine = attriList.m_lstGameObj[2];
            m_TitleLab = attriList.m_lstLabel[0];
            m_RandomTitle = attriList.m_lstLabel[1];
            
            // Collects one value label and one range label per grid child, in child order; a child
            // whose found object has no UILabel is left out of that list only.
            for (int i = 0; i < m_GridTr.childCount; i++)
            {
                UILabel titlable = m_GridTr.GetChild(i).Find("value").GetComponent<UILabel>();
                if (titlable != null)
                {
                    m_AttrList.Add(titlable);
                }

                titlable = m_GridTr.GetChild(i).Find("range").GetComponent<UILabel>();
                if (titlable != null)
                {
                    m_RangeList.Add(titlable);
                }
                               
            }
        }
    }

    /// <summary>
    /// Fills grid rows from the legend attribute table for a ZhanJia equipment in a season, adding
    /// refinement text from the equipment's current level. Unlike most methods here it drives the
    /// grid children directly through SetZhanJiaAttr instead of going through m_AttrList.
    /// </summary>
    public void InitZhanJiaMiracleAttr(SMDShenWangEquip vEquipItem, int seasonId)
    {        
        InitAttr();
        AddCombatPower = 0.0f;
        BaseCombatPower = 0.0f;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        // Start height before any row; each row that SetZhanJiaAttr shows adds 25.
        LegendAttrHeight = 28;
        m_Line.SetActive(true);

        // A null item returns before the divider is moved, so both lines keep their previous
        // position.
        if (vEquipItem == null)
        {
            return;
        }

        Tab_ShenWangZhanJiaEquip tabLegend = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vEquipItem.TabId);
        if (tabLegend == null)
        {
            return;
        }
        // The legend row id packs season and table id: season 2 with TabId 305 gives 200305, so
        // TabId has to stay below 100000 to keep clear of the season digits.
        int nZhanJiaLegendId = seasonId * 100000 + vEquipItem.TabId;
        Tab_ShenWangZhanJiaLegendAttr zhanJiaLegendAttr = DataInstance<Tab_ShenWangZhanJiaLegendAttr>.Instance.GetDataById(nZhanJiaLegendId);
        if (zhanJiaLegendAttr == null)
        {
            // The debug line is written only in development builds or in the editor.
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                LogModule.DebugLog("vEquipItem.Component * 10000 + vEquipItem.TabId: " + (vEquipItem.Component * 10000 + vEquipItem.TabId));
            }
            // With no legend row every grid row is hidden and the height ends at 28 - 7 + 10 = 31,
            // so the lines sit at y -31.
            for (int i = 0; i < m_GridTr.childCount; i++)
            {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }
            LegendAttrHeight -= 7;


            LegendAttrHeight += 10;
            m_Line.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
            m_HideLine.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
            return;
        }

        int mqhlvl = -1;

        ZhanJiaData zhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;

        // The refinement level comes from the player's record for this equipment's Guid; with no
        // record the level is 0, which makes SetZhanJiaAttr leave every range label empty.
        SMDSeasonData seasonData = zhanJiaData.GetSMDSeasonDataByGuid(vEquipItem.Guid);
        if (seasonData == null)
        {//没有战袍数据
            mqhlvl = 0;
        }
        else
        {
            mqhlvl = zhanJiaData.GetLevelByComponent(seasonData.SeasonId,2, vEquipItem.Component); //获得强化等级
        }

            // Row i uses the i-th id and value of the legend row, so AttrValueList must be at
            // least as long as AttrIdList. The season passed on is the equipment's own season when
            // a record exists, otherwise the caller's seasonId, and it only affects the refinement
            // lookup.
            for (int i = 0; i < m_GridTr.childCount; i++)
            {
                int nId = -1;
                int nValue = -1;
                if (i < zhanJiaLegendAttr.AttrIdList.Count)
                {
                    nId = zhanJiaLegendAttr.AttrIdList[i];
                    nValue = zhanJiaLegendAttr.AttrValueList[i];
                    SetZhanJiaAttr(m_GridTr.GetChild(i).gameObject, nId, nValue, vEquipItem.Component, mqhlvl, seasonData != null ? seasonData.SeasonId : seasonId, tabLegend.Quality);
                }
                else
                {
                    m_GridTr.GetChild(i).gameObject.SetActive(false);
                }
            }




        // Net +3 on top of 28 plus 25 per row: three shown rows give 28 + 75 - 7 + 10 = 106, so
        // both lines sit at y -106.
        LegendAttrHeight -= 7;
        LegendAttrHeight += 10;
        m_Line.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
        m_HideLine.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
    }

    /// <summary>
    /// Same flow as InitZhanJiaMiracleAttr for display without a player's refinement: the level
    /// handed to SetZhanJiaAttr is 0 on both branches below, so range labels stay empty and
    /// AddCombatPower stays 0.
    /// </summary>
    public void InitZhanJiaMiracleAttrOnlyShow(SMDShenWangEquip vEquipItem, int seasonId)
    {
        InitAttr();
        AddCombatPower = 0.0f;
        BaseCombatPower = 0.0f;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        LegendAttrHeight = 28;
        m_Line.SetActive(true);

        if (vEquipItem == null)
        {
            return;
        }

        Tab_ShenWangZhanJiaEquip tabLegend = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vEquipItem.TabId);
        if (tabLegend == null)
        {
            return;
        }
        // The legend row is keyed by the caller's seasonId, not by the current season read further
        // down.
        int nZhanJiaLegendId = seasonId * 100000 + vEquipItem.TabId;
        Tab_ShenWangZhanJiaLegendAttr zhanJiaLegendAttr = DataInstance<Tab_ShenWangZhanJiaLegendAttr>.Instance.GetDataById(nZhanJiaLegendId);
        if (zhanJiaLegendAttr == null)
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                LogModule.DebugLog("vEquipItem.Component * 10000 + vEquipItem.TabId: " + (vEquipItem.Component * 10000 + vEquipItem.TabId));
            }
            for (int i = 0; i < m_GridTr.childCount; i++)
            {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }
            LegendAttrHeight -= 7;


            LegendAttrHeight += 10;
            m_Line.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
            m_HideLine.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
            return;
        }

        int mqhlvl = -1;

        ZhanJiaData zhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;

        // currSeasonId is only forwarded to SetZhanJiaAttr, where it feeds the refinement lookup
        // that a level of 0 skips.
        int currSeasonId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId;
        if (currSeasonId < 1)
        {
            //-1没选择赛季 0还没有开始
            currSeasonId = 1;
            mqhlvl = 0;
        }
        else
        {
            mqhlvl = 0;
        }

        for (int i = 0; i < m_GridTr.childCount; i++)
        {
            int nId = -1;
            int nValue = -1;
            if (i < zhanJiaLegendAttr.AttrIdList.Count)
            {
                nId = zhanJiaLegendAttr.AttrIdList[i];
                nValue = zhanJiaLegendAttr.AttrValueList[i];
                SetZhanJiaAttr(m_GridTr.GetChild(i).gameObject, nId, nValue, vEquipItem.Component, mqhlvl, currSeasonId, tabLegend.Quality);
            }
            else
            {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }
        }




        // Same height arithmetic as InitZhanJiaMiracleAttr: 28, plus 25 per shown row, plus 3.
        LegendAttrHeight -= 7;
        LegendAttrHeight += 10;
        m_Line.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
        m_HideLine.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
    }

    /// <summary>
    /// Shows a ShenShou item's rolled attributes, coloring the first StarCount rows apart from the
    /// rest; vEquipItem must not be null.
    /// </summary>
    public void InitMiracleAttr(SMDShenShouItem vEquipItem)
    {
        InitAttr();
        AddCombatPower = 0.0f;
        BaseCombatPower = 0.0f;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        LegendAttrHeight = 28;
        m_Line.SetActive(true);

        // A missing base row returns before the divider is moved.
        Tab_ShenShouEquipBase tabBase = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vEquipItem.Id);
        if (tabBase == null)
        {
            return;
        }

        // Range-table id for SetAttr is quality plus 1000, with quality 0 lifted to 1001, so
        // qualities 0 and 1 share 1001 and quality 4 gives 1004.
        int equipQuality = tabBase.Quality + 1000;
        if (tabBase.Quality == 0)
        {
            equipQuality += 1;
        }

        // Turns false as soon as one grid row has an attribute, that is whenever both the label
        // list and the item's list are non-empty.
        bool isEquipAttrAllNoShow = true;
        for (int i = 0; i < m_AttrList.Count; i++)
        {
            if (i < vEquipItem.AttrAndValue.Count)
            {
                isEquipAttrAllNoShow = false;
            }
        }


        for (int i = 0; i < m_AttrList.Count; i++)
        {
            if (i < vEquipItem.AttrAndValue.Count)
            {
                // Each packed entry holds the attribute id in its last four digits and the value
                // above them: 1230005 gives id 5 and value 123 for combat power, while SetAttr
                // receives the whole packed number to format.
                SetAttr(m_AttrList[i], m_RangeList[i], vEquipItem.AttrAndValue[i] % 10000, vEquipItem.AttrAndValue[i], false, true, equipQuality);

                // Star rows come first: with StarCount 2 and four attributes, rows 0 and 1 take
                // the c042dc color and rows 2 and 3 take 399ff6; setting color after SetAttr makes
                // it the final one.
                if (i < vEquipItem.StarCount)
                {
                    m_AttrList[i].color = Utils.GetColorByString("c042dc");
                }
                else
                {
                    m_AttrList[i].color = Utils.GetColorByString("399ff6");
                }
                BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.AttrAndValue[i] / 10000, vEquipItem.AttrAndValue[i] % 10000);
            }
            else
            {
                // Rows past the item's attributes are hidden and add no height.
                SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, false, true, equipQuality);
            }
        }

        // With nothing shown the height drops to 28 - 10 = 18 and the whole component is
        // deactivated; the lines are still moved afterwards.
        if (isEquipAttrAllNoShow)
        {//如果神兽装备全部词条不显示，则属性栏也需要全部去除
            LegendAttrHeight -= 10;
            gameObject.SetActive(false);
        }

        m_Line.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
        m_HideLine.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
    }

    /// <summary>
    /// Previews the possible attributes of a ShenShou equipment from Tab_EquipTips before they are
    /// rolled. Only the first three rows are filled, through SetAttr's random path, which prints
    /// the prefix and name and appends a value only when the range minimum equals the maximum.
    /// </summary>
    public void InitRandomMiracleAttr(Tab_ShenShouEquipBase vShenShouData)
    {
        InitAttr();
        AddCombatPower = 0.0f;
        BaseCombatPower = 0.0f;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        LegendAttrHeight = 28;
        m_Line.SetActive(true);
        if (vShenShouData == null)
        {
            return;
        }

        // Tips id: Component 3 and Quality 4 give (13 * 100) + 4 = 1304.
        int nEquipAttrTabId = ((vShenShouData.Component + 10) * 100) + vShenShouData.Quality;

        Tab_EquipTips tabEquipattrValue = DataInstance<Tab_EquipTips>.Instance.GetDataById(nEquipAttrTabId);

        int equipQuality = vShenShouData.Quality + 1000;
        if (vShenShouData.Quality == 0)
        {
            equipQuality += 1;
        }

        // A missing tips row leaves every row as it was and puts the lines at y -28.
        if (tabEquipattrValue != null)
        {
            // Quality 5 passes both the title check and the first branch below; only qualities
            // above 5 get the text replacement.
            if (vShenShouData.Quality >= 5)
            {
                m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662201);
            }
            if (vShenShouData.Quality <= 5)
            {
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    // Entries 0 to 2 of AttrValueList are read, so the tips row needs at least
                    // three; the bracketed color string is applied after SetAttr.
                    if (i < 3)
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], tabEquipattrValue.AttrValueList[i] % 10000, tabEquipattrValue.AttrValueList[i], true, true, equipQuality);
                        UIManager.SetLabelColor(m_AttrList[i], "[5fffb9ff]");
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, equipQuality);
                    }
                }
            }
            else
            {
                // Same as the branch above, plus swapping dictionary text 1662202 for 1662203
                // inside each filled row.
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < 3)
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], tabEquipattrValue.AttrValueList[i] % 10000, tabEquipattrValue.AttrValueList[i], true, true, equipQuality);
                        UIManager.SetLabelColor(m_AttrList[i], "[5fffb9ff]");
                        m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, equipQuality);
                    }
                }
            }
        }

        m_Line.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
        m_HideLine.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
    }

    /// <summary>
    /// Shows a WarPet equipment's attributes for its star level from the star level-up table; at
    /// star level 0 nothing is shown and the component is hidden.
    /// </summary>
    public void InitMiracleAttr(SMDWarPetEquipData vEquipItem)
    {
        InitAttr();
        AddCombatPower = 0.0f;
        BaseCombatPower = 0.0f;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        LegendAttrHeight = 28;
        m_Line.SetActive(true);

        Tab_WarPetEquip tabLegend = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vEquipItem.TabId);
        if (tabLegend == null)
        {
            return;
        }
        bool isAllAttrNoShow = true;
        if (vEquipItem.StarLevel > 0)
        {
            isAllAttrNoShow = false;
            // Star row id: Component 2 at star 5 gives 2005. A missing row returns before the
            // lines move.
            Tab_WarPetEquipStarLevelUp warPetEquipStarTab = DataInstance<Tab_WarPetEquipStarLevelUp>.Instance.GetDataById(vEquipItem.Component * 1000 + vEquipItem.StarLevel);
            if (warPetEquipStarTab == null)
            {
                return;
            }

            for (int i = 0; i < m_AttrList.Count; i++)
            {
                if (i < warPetEquipStarTab.AttrIdList.Count)
                {
                    // These values are raw rather than packed, so SetWarPetEquipAttr formats them
                    // with the attribute type instead of the packed formatter.
                    SetWarPetEquipAttr(m_AttrList[i], m_RangeList[i], warPetEquipStarTab.AttrIdList[i], warPetEquipStarTab.AttrValList[i]);

                    // Color by star level: up to 3 every row gets 399ff6, 6 or more every row gets
                    // c042dc, and at 4 or 5 the first StarLevel % 3 rows get c042dc, so star 4
                    // colors one row that way and star 5 colors two.
                    if (vEquipItem.StarLevel <= 3)
                    {
                        m_AttrList[i].color = Utils.GetColorByString("399ff6");
                    }
                    else
                    {
                        if (vEquipItem.StarLevel >= 6)
                        {
                            m_AttrList[i].color = Utils.GetColorByString("c042dc");
                        }
                        else
                        {//3-6星
                            if (i < vEquipItem.StarLevel % 3)
                            {
                                m_AttrList[i].color = Utils.GetColorByString("c042dc");
                            }
                            else
                            {
                                m_AttrList[i].color = Utils.GetColorByString("399ff6");
                            }
                        }
                    }


                    BaseCombatPower += MyUtility.CalcCombatPowerByAdd(warPetEquipStarTab.AttrValList[i], warPetEquipStarTab.AttrIdList[i]);
                }
                else
                {
                    SetWarPetEquipAttr(m_AttrList[i], m_RangeList[i], -1, -1);
                }
            }
        }


        // Same collapse as the ShenShou case: height 18 and the component deactivated.
        if (isAllAttrNoShow)
        {//如果装备全部词条不显示，则属性栏也需要全部去除
            LegendAttrHeight -= 10;
            gameObject.SetActive(false);
        }

        m_Line.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
        m_HideLine.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
    }

    /// <summary>
    /// WarPet version of the ShenShou preview above; only the tips id formula differs.
    /// </summary>
    public void InitRandomMiracleAttr(Tab_WarPetEquip vShenShouData)
    {
        InitAttr();
        AddCombatPower = 0.0f;
        BaseCombatPower = 0.0f;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        LegendAttrHeight = 28;
        m_Line.SetActive(true);
        if (vShenShouData == null)
        {
            return;
        }

        // Tips id: Component 2 and Quality 4 give 30000 + 2000 + 4 = 32004.
        int nEquipAttrTabId = 30000 + (vShenShouData.Component * 1000) + vShenShouData.Quality;

        Tab_EquipTips tabEquipattrValue = DataInstance<Tab_EquipTips>.Instance.GetDataById(nEquipAttrTabId);

        int equipQuality = vShenShouData.Quality + 1000;
        if (vShenShouData.Quality == 0)
        {
            equipQuality += 1;
        }

        if (tabEquipattrValue != null)
        {


            if (vShenShouData.Quality >= 5)
            {
                m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662201);
            }
            if (vShenShouData.Quality <= 5)
            {
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < 3)
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], tabEquipattrValue.AttrValueList[i] % 10000, tabEquipattrValue.AttrValueList[i], true, true, equipQuality);
                        UIManager.SetLabelColor(m_AttrList[i], "[5fffb9ff]");
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, equipQuality);
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < 3)
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], tabEquipattrValue.AttrValueList[i] % 10000, tabEquipattrValue.AttrValueList[i], true, true, equipQuality);
                        UIManager.SetLabelColor(m_AttrList[i], "[5fffb9ff]");
                        m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, equipQuality);
                    }
                }
            }
        }

        m_Line.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
        m_HideLine.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
    }

    /// <summary>
    /// Shows the artifact attributes of a CItem equipment. ShenZhuang items skip the leading
    /// entries of ArtifactAttrList and read a three-digit id, other items show every entry with a
    /// four-digit id and a quality-based range id.
    /// </summary>
    public void Init(CItem vEquipItem, bool bIsEnd)
    {
        InitAttr();
        AddCombatPower = 0.0f;
        BaseCombatPower = 0.0f;        
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.gameObject.SetActive(false);
        LegendAttrHeight = 28;
        m_Line.SetActive(true);


        // With no item or no artifact list, the rows keep their previous state and the lines go to
        // y -28.
        if(vEquipItem != null && vEquipItem.ArtifactAttrList != null)
        {
            int nArtifactListCount = vEquipItem.ArtifactAttrList.Count;
            if (vEquipItem.GetEquipAttrTab.IsShenZhuang)
            {
                // ShenZhuang of quality 6 or more read entries 3 to 5, lower qualities entries 2
                // to 4; a row is shown only while its shifted index is inside the list.
                if(vEquipItem.GetQuality() >= 6)
                {                  
                    for (int i = 0; i < m_AttrList.Count; i++)
                    {
                        if (i < 3 && i + 3 < nArtifactListCount)
                        {
                            // Here the id is the last three digits and the combat-power value the
                            // part above four digits: 1500012 gives id 12 and value 150. No range
                            // id is passed, so SetAttr looks up Tab_EquipAttrValue with -1.
                            SetAttr(m_AttrList[i], m_RangeList[i], vEquipItem.ArtifactAttrList[i + 3] % 1000, vEquipItem.ArtifactAttrList[i + 3], false, true);

                            UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetShenZhuangMiracleAttrColor(vEquipItem, i));
                            BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[i + 3] / 10000, vEquipItem.ArtifactAttrList[i + 3] % 1000);
                        }
                        else
                        {
                            SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, false, true);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < m_AttrList.Count; i++)
                    {
                        if (i < 3 && i + 2 < nArtifactListCount)
                        {
                            SetAttr(m_AttrList[i], m_RangeList[i], vEquipItem.ArtifactAttrList[i + 2] % 1000, vEquipItem.ArtifactAttrList[i + 2], false, true);

                            UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetShenZhuangMiracleAttrColor(vEquipItem, i));
                            BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[i + 2] / 10000, vEquipItem.ArtifactAttrList[i + 2] % 1000);
                        }
                        else
                        {
                            SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, false, true);
                        }                          
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_AttrList.Count; i++)
                {
                    if (i < nArtifactListCount)
                    {
                        // Range-table id is quality * 100 + JieLvl: quality 5 at JieLvl 3 gives
                        // 503. Both labels of the row are then recolored by index.
                        SetAttr(m_AttrList[i], m_RangeList[i], vEquipItem.ArtifactAttrList[i] % 10000, vEquipItem.ArtifactAttrList[i], false, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                        UIManager.SetEquipExAttrColorByQuality(m_AttrList[i], vEquipItem, i);
                        UIManager.SetEquipExAttrColorByQuality(m_RangeList[i], vEquipItem, i);
                        BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[i] / 10000, vEquipItem.ArtifactAttrList[i] % 10000);
                    }
                    else
                    {
                        SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, false, true);
                    }
                }
            }
        }
        m_Line.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
        m_HideLine.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
    }

    /// <summary>
    /// Previews the random attributes of a CItem from Tab_EquipTips, with separate id formulas and
    /// layouts for ShenZhuang and other equipment. It shows m_RandomTitle but neither sets
    /// m_TitleLab nor reactivates m_Line, and vEquipItem must not be null.
    /// </summary>
    public void InitRandomMiracleAttr(CItem vEquipItem)
    {
        InitAttr();
        AddCombatPower = 0.0f;
        BaseCombatPower = 0.0f;
        m_RandomTitle.gameObject.SetActive(true);
        LegendAttrHeight = 28;
        int nEquipAttrTabId = -1;
        if (vEquipItem.GetEquipAttrTab.IsShenZhuang)
        {            
            // ShenZhuang tips ids: quality 6 at JieLvl 3 with Component 4 gives 160304; quality 4
            // with Component 4 gives 140004.
            if (vEquipItem.GetQuality() >= 6)
            {
                nEquipAttrTabId = (vEquipItem.GetQuality() + 10) * 10000 + vEquipItem.GetEquipAttrTab.JieLvl * 100 + vEquipItem.GetEquipAttrTab.Component;
            }
            else
            {
                nEquipAttrTabId = ((vEquipItem.GetQuality() + 10) * 10000) + vEquipItem.GetEquipAttrTab.Component;
            }

            Tab_EquipTips tabEquipattrValue = DataInstance<Tab_EquipTips>.Instance.GetDataById(nEquipAttrTabId);
            if (tabEquipattrValue != null)
            {
                m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662206);

                // The branches test the common item table's Quality while the id uses
                // GetQuality(); 6 and up reads entries 3 to 5, 3 to 5 reads entries 2 to 4, and
                // below 3 no row is filled.
                if (vEquipItem.GetCommonItemTab.Quality >= 6)
                {

                    // StarCount 3 or more picks fc70ff for both labels of a row, fewer picks
                    // 5FFFB9.
                    if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                    {
                        for (int i = 0; i < m_AttrList.Count; i++)
                        {
                            if (i < 3)
                            {
                                // Range id for ShenZhuang previews is 30000 + quality * 100 +
                                // JieLvl, for example 30603 for quality 6 at JieLvl 3; hidden rows
                                // pass no range id.
                                SetAttr(m_AttrList[i], m_RangeList[i], tabEquipattrValue.AttrValueList[i + 3] % 1000, tabEquipattrValue.AttrValueList[i + 3], true, true, 30000 + vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                UIManager.SetLabelColor(m_AttrList[i], "[fc70ffff]");
                                UIManager.SetLabelColor(m_RangeList[i], "[fc70ffff]");
                                m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            }
                            else
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < m_AttrList.Count; i++)
                        {
                            if (i < 3)
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], tabEquipattrValue.AttrValueList[i + 3] % 1000, tabEquipattrValue.AttrValueList[i + 3], true, true, 30000 + vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                                UIManager.SetLabelColor(m_RangeList[i], "[5FFFB9ff]");
                                m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            }
                            else
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true);
                            }
                        }
                    }
                }
                else if (vEquipItem.GetCommonItemTab.Quality >= 3)
                {
                    if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                    {
                        for (int i = 0; i < m_AttrList.Count; i++)
                        {
                            if (i < 3)
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], tabEquipattrValue.AttrValueList[i + 2] % 1000, tabEquipattrValue.AttrValueList[i + 2], true, true, 30000 + vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                UIManager.SetLabelColor(m_AttrList[i], "[fc70ffff]");
                                UIManager.SetLabelColor(m_RangeList[i], "[fc70ffff]");

                                // This second call replaces the color just set on the value label,
                                // so only the range label keeps fc70ff.
                                UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetShenZhuangMiracleAttrColor(vEquipItem, i));

                                m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            }
                            else
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < m_AttrList.Count; i++)
                        {
                            if (i < 3)
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], tabEquipattrValue.AttrValueList[i + 2] % 1000, tabEquipattrValue.AttrValueList[i + 2], true, true, 30000 + vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                                UIManager.SetLabelColor(m_RangeList[i], "[5FFFB9ff]");

                                if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                                {
                                    m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                }
                            }
                            else
                            {
                                SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true);
                            }
                        }
                    }
                }
            }
        }
        else
        {            
            // Other equipment: quality 6 at JieLvl 3 with Component 7 gives 60307; quality 4 with
            // Component 7 gives 407.
            if (vEquipItem.GetQuality() >= 6)
            {
                nEquipAttrTabId = vEquipItem.GetQuality() * 10000 + vEquipItem.GetEquipAttrTab.JieLvl * 100 + vEquipItem.GetEquipAttrTab.Component;
            }
            else
            {
                nEquipAttrTabId = vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.Component;
            }

            Tab_EquipTips tabEquipattrValue = DataInstance<Tab_EquipTips>.Instance.GetDataById(nEquipAttrTabId);
            if(tabEquipattrValue != null)
            {
                // Qualities outside 3 to 9 set no heading here and fill no rows in the switch
                // below, so the previous text stays.
                switch (vEquipItem.GetCommonItemTab.Quality)
                {
                    case 3:
                        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662204);
                        break;
                    case 4:
                        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662205);
                        break;
                    case 5:
                        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662201);
                        break;
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(1662207);
                        break;
                }
                switch (vEquipItem.GetCommonItemTab.Quality)
                {
                    case 3:
                    case 4:
                    case 5:
                        if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                        {
                            for (int i = 0; i < m_AttrList.Count; i++)
                            {
                                if (i < 3)
                                {
                                    // Range id is quality * 100 + JieLvl, for example 503 for
                                    // quality 5 at JieLvl 3.
                                    SetAttr(m_AttrList[i], m_RangeList[i], tabEquipattrValue.AttrValueList[i] % 10000, tabEquipattrValue.AttrValueList[i], true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                    UIManager.SetLabelColor(m_AttrList[i], "[FC70FFff]");
                                    UIManager.SetLabelColor(m_RangeList[i], "[FC70FFff]");

                                    if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                                    {
                                        m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                    }
                                }
                                else
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < m_AttrList.Count; i++)
                            {
                                if (i < 3)
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], tabEquipattrValue.AttrValueList[i] % 10000, tabEquipattrValue.AttrValueList[i], true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                    UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                                    UIManager.SetLabelColor(m_RangeList[i], "[5FFFB9ff]");

                                    if (vEquipItem.GetEquipAttrTab.StarCount >= 3)
                                    {
                                        m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                    }
                                }
                                else
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                }
                            }
                        }
                        break;
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        // Qualities 6 to 9 put entry 3 in row 0 with its own color and entries 0
                        // to 2 in rows 1 to 3, so the tips row needs at least four entries; rows
                        // from 4 on are hidden.
                        if(vEquipItem.GetEquipAttrTab.StarCount >= 3)
                        {
                            SetAttr(m_AttrList[0], m_RangeList[0], tabEquipattrValue.AttrValueList[3] % 10000, tabEquipattrValue.AttrValueList[3], true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                            UIManager.SetLabelColor(m_AttrList[0], "[ECD77Bff]");
                            UIManager.SetLabelColor(m_RangeList[0], "[ECD77Bff]");
                            m_AttrList[0].text = m_AttrList[0].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            for (int i = 1; i < m_AttrList.Count; i++)
                            {
                                if (i < 4)
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], tabEquipattrValue.AttrValueList[i - 1] % 10000, tabEquipattrValue.AttrValueList[i - 1], true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                    UIManager.SetLabelColor(m_AttrList[i], "[FC70FFff]");
                                    UIManager.SetLabelColor(m_RangeList[i], "[FC70FFff]");
                                    m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                }
                                else
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                }
                            }
                        }
                        else
                        {
                            SetAttr(m_AttrList[0], m_RangeList[0], tabEquipattrValue.AttrValueList[3] % 10000, tabEquipattrValue.AttrValueList[3], true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                            UIManager.SetLabelColor(m_AttrList[0], "[ECD77Bff]");
                            UIManager.SetLabelColor(m_RangeList[0], "[ECD77Bff]");

                            m_AttrList[0].text = m_AttrList[0].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            for (int i = 1; i < m_AttrList.Count; i++)
                            {
                                if (i < 4)
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], tabEquipattrValue.AttrValueList[i - 1] % 10000, tabEquipattrValue.AttrValueList[i - 1], true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                    UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                                    UIManager.SetLabelColor(m_RangeList[i], "[5FFFB9ff]");
                                    m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                }
                                else
                                {
                                    SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, true, true, vEquipItem.GetQuality() * 100 + vEquipItem.GetEquipAttrTab.JieLvl);
                                }
                            }
                        }
                        break;
                }
            }
        }
        m_Line.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
        m_HideLine.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
    }

    /// <summary>
    /// Writes one ZhanJia legend row on grid child vBaseObj and adds its combat power; with a
    /// positive refinement level the matching bonus from the level-up table becomes the range text.
    /// </summary>
    private void SetZhanJiaAttr(GameObject vBaseObj, int nId, int nValue, int nComponent, int nQHLvl, int seasonId, int quality)
    {
        if (nId < 0)
        {
            vBaseObj.SetActive(false);
        }
        else
        { 
            vBaseObj.SetActive(true);
            // 25 per shown row, against 28 in SetAttr.
            LegendAttrHeight += 25;
            UILabel valueLabel = vBaseObj.transform.Find("value").GetComponent<UILabel>();
            UILabel rangeLabel = vBaseObj.transform.Find("range").GetComponent<UILabel>();


            valueLabel.color = Utils.GetColorByString(null, true, quality);
            // The pooled builder is turned into a string before Recycle; after Recycle it must not
            // be reused, which is why a fresh one is fetched for the range text.
            StringBuilder txt = MyStrBuilder.Get();
            txt.Append(StrDictionary.GetClientDictionaryString(nId));
            txt.Append("+");
            txt.Append(UIManager.GetAttrValueTxt(nValue, (EPropertyType)nId));

            string showTxt = txt.ToString();
            MyStrBuilder.Recycle(txt);
            UIManager.SetLabel(valueLabel, showTxt);
            BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nValue, nId);

            bool isLevelUp = false;
            if (nQHLvl<=0)
            {//取消强化词条显示
                rangeLabel.text = string.Empty;
            }
            else
            {
                // Level-up id: season 2, component 3 and level 15 give 200000 + 3000 + 15 =
                // 203015.
                Tab_ShenWangZhanJiaPracticeLevelUp levelupTab = DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(seasonId * 100000 + nComponent * 1000 + nQHLvl);
                if (levelupTab != null)
                {
                    // Every entry whose id matches adds its combat power; with several matches the
                    // last one's text stays on the label.
                    for (int i = 0; i < levelupTab.LegendAttrIdList.Count; i++)
                    {
                        if (nId == levelupTab.LegendAttrIdList[i])
                        {
                            string value = UIManager.GetAttrValueTxt(levelupTab.LegendAttrValueList[i], (EPropertyType)levelupTab.LegendAttrIdList[i]);
                            AddCombatPower += MyUtility.CalcCombatPowerByAdd(levelupTab.LegendAttrValueList[i], nId);

                            txt = MyStrBuilder.Get();
                            txt.Append("[");
                            //这个值不能用tab表，不然2个词条就变成浅色，后面的tab都会变色
                            txt.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0,6));
                            txt.Append("]");
                            txt.Append("(精煉+");
                            txt.Append(value);
                            txt.Append(")");

                            showTxt = txt.ToString();
                            MyStrBuilder.Recycle(txt);
                            UIManager.SetLabel(rangeLabel, showTxt);
                            isLevelUp = true;
                        }
                    }
                    
                    // A level whose row holds no matching attribute shows no range text.
                    if (!isLevelUp)
                    {
                        rangeLabel.text = string.Empty;
                    }
                }
                else
                {
                    rangeLabel.text = string.Empty;
                }
            }


        }
    }

    /// <summary>
    /// 设置label
    /// </summary>
    /// <param name="vLabel">装备属性名的显示label</param>
    /// <param name="vRange">装备属性范围值的显示label</param>
    /// <param name="nAttrId">装备属性ID</param>
    /// <param name="nAttrValue">装备属性值</param>
    private void SetAttr(UILabel vLabel, UILabel vRange, int nAttrId, int nAttrValue, bool bIsRandom = false, bool bIsLegend = true, int nEquipAttrValueId = -1)
    {
        // A negative id hides both labels and adds no height; callers pass -1 for rows past the
        // data.
        if (nAttrId < 0)
        {
            vLabel.gameObject.SetActive(false);
            vRange.gameObject.SetActive(false);
        }
        else
        {
            vLabel.gameObject.SetActive(true);
            vRange.gameObject.SetActive(true);

            // Each shown row adds 28 to the legend or XiLian height, chosen by bIsLegend.
            if (bIsLegend)
            {
                LegendAttrHeight += 28;
            }
            else
            {
                XiLianAttrHeight += 28;
            }


            StringBuilder strBuilderTxt = MyStrBuilder.Get();
            // The range text is cleared first so a row reused from an earlier item does not keep
            // an old range.
            vRange.text = "";

            // Random previews prefix dictionary text 1662209 and skip the value here; it may be
            // appended below when the range holds a single value.
            if (bIsRandom)
            {
                strBuilderTxt.Append(StrDictionary.GetClientDictionaryString(1662209));
            }

            strBuilderTxt.Append(StrDictionary.GetClientDictionaryString(nAttrId));

            if (!bIsRandom)
            {

                // HitReduce is written with a minus sign, every other attribute with a plus;
                // nAttrValue is the packed number the caller passed.
                if (nAttrId == (int)EPropertyType.HitReduce)
                {
                    strBuilderTxt.Append("-");
                    strBuilderTxt.Append(UIManager.GetAttrValueTxtByAttrAndValue(nAttrValue));
                }
                else
                {
                    strBuilderTxt.Append("+");
                    strBuilderTxt.Append(UIManager.GetAttrValueTxtByAttrAndValue(nAttrValue));
                }
            }
            // Looks up the possible range by nEquipAttrValueId; callers that pass none use -1.
            Tab_EquipAttrValue attrValueInfo = DataInstance<Tab_EquipAttrValue>.Instance.GetDataById(nEquipAttrValueId);
            string showTxt;
            if (attrValueInfo != null)
            {
                for (int i = 0; i < attrValueInfo.AttrIdList.Count; i++)
                {
                    // Only the first entry with this attribute id is used. Min 50 and max 80 for
                    // id 7 are formatted from 500007 and 800007 and shown as " (min~max)"; equal
                    // bounds show no range, and random rows get the fixed value instead; a max
                    // below the min shows nothing.
                    if (attrValueInfo.AttrIdList[i] == nAttrId)
                    {
                        if (attrValueInfo.MaxAttrValueList[i] > attrValueInfo.AttrValueList[i])
                        {
                            vRange.text = string.Format(" ({0}~{1})", UIManager.GetAttrValueTxtByAttrAndValue(attrValueInfo.AttrValueList[i] * 10000 + attrValueInfo.AttrIdList[i]), UIManager.GetAttrValueTxtByAttrAndValue(attrValueInfo.MaxAttrValueList[i] * 10000 + attrValueInfo.AttrIdList[i]));
                        }
                        else if(attrValueInfo.MaxAttrValueList[i] == attrValueInfo.AttrValueList[i])
                        { 
                            if (bIsRandom)
                            {
                                if (nAttrId == (int)EPropertyType.HitReduce)
                                {
                                    strBuilderTxt.Append("-");
                                    strBuilderTxt.Append(UIManager.GetAttrValueTxtByAttrAndValue(nAttrValue));
                                }
                                else
                                {
                                    strBuilderTxt.Append("+");
                                    strBuilderTxt.Append(UIManager.GetAttrValueTxtByAttrAndValue(nAttrValue));
                                }
                            }
                        }
                        break;
                    }
                }
            }
            showTxt = strBuilderTxt.ToString();
            MyStrBuilder.Recycle(strBuilderTxt);

            vLabel.text = showTxt;
        }
    }

    /// <summary>
    /// Same show, hide and height rules as SetAttr, but values are raw and formatted by attribute
    /// type, and there is no range lookup, so the range label stays empty.
    /// </summary>
    private void SetWarPetEquipAttr(UILabel vLabel, UILabel vRange, int nAttrId, int nAttrValue, bool bIsRandom = false, bool bIsLegend = true)
    {
        if (nAttrId < 0)
        {
            vLabel.gameObject.SetActive(false);
            vRange.gameObject.SetActive(false);
        }
        else
        {
            vLabel.gameObject.SetActive(true);
            vRange.gameObject.SetActive(true);

            if (bIsLegend)
            {
                LegendAttrHeight += 28;
            }
            else
            {
                XiLianAttrHeight += 28;
            }


            string param = "#{" + nAttrId + "}";
            string showTxt = "";
            vRange.text = "";

            if (bIsRandom)
            {
                showTxt += StrDictionary.GetClientDictionaryString(1662209);
            }

            showTxt += StrDictionary.GetClientDictionaryString(nAttrId);

            if (!bIsRandom)
            {

                if (nAttrId == (int)EPropertyType.HitReduce)
                {
                    showTxt += "-" + UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId);
                }
                else
                {
                    showTxt += "+" + UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId);
                }
            }
            vLabel.text = showTxt;
        }
    }

    /// <summary>
    /// 设置属性颜色
    /// </summary>
    private void SetLabelColor(UILabel vLabel, int nQuality)
    {
        // Maps quality 1 to 5 onto the AttrQuality colors; any other value leaves the color
        // unchanged.
        switch (nQuality)
        {
            case 1:
                vLabel.color = Utils.GetColorByString(AttrQuality_1);
                break;
            case 2:
                vLabel.color = Utils.GetColorByString(AttrQuality_2);
                break;
            case 3:
                vLabel.color = Utils.GetColorByString(AttrQuality_3);
                break;
            case 4:
                vLabel.color = Utils.GetColorByString(AttrQuality_4);
                break;
            case 5:
                vLabel.color = Utils.GetColorByString(AttrQuality_5);
                break;
        }
    }

    /// <summary>
    /// Hides only m_Line; m_HideLine keeps its state.
    /// </summary>
    public void HideLine()
    {
        m_Line.SetActive(false);
    }

    /// <summary>
    /// Fills the XiLian section from packed long values; its combat power goes to AddCombatPower
    /// and its height to XiLianAttrHeight, while LegendAttrHeight and m_Line's active state are
    /// left alone.
    /// </summary>
    public void InitXiLianAttr(List<long> vAttrList)
    {
        InitAttr();
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662208);
        m_RandomTitle.gameObject.SetActive(false);
        XiLianAttrHeight = 28;
        AddCombatPower = 0.0f;
        BaseCombatPower = 0.0f;
        
        for (int i = 0; i < m_AttrList.Count; i++)
        {
            if (i < vAttrList.Count)
            {
                // Packing: the last digit is the quality, the next two digits the id, and dropping
                // the last digit gives the value passed on. 12340052 gives quality 2, id 5,
                // nAttrValue 1234005, and 12340 for combat power after dividing by 100.
                int nQuality = (int)(vAttrList[i] % 10);
                int nAttrId = (int)(vAttrList[i] % 1000 / 10);
                int nAttrValue = (int)(vAttrList[i] / 10);
                // Colors are set before SetAttr, which does not recolor, so they stay.
                m_AttrList[i].color = Utils.GetColorByString("34BA45");
                m_RangeList[i].color = Utils.GetColorByString("34BA45");
                SetAttr(m_AttrList[i], m_RangeList[i], nAttrId, nAttrValue, false, false);
                AddCombatPower += MyUtility.CalcCombatPowerByAdd(nAttrValue / 100, nAttrId);
            }
            else
            {
                SetAttr(m_AttrList[i], m_RangeList[i], -1, -1, false, false);
            }
        }
        // These cancel out, so the lines sit at 28 plus 28 per shown row: two rows give y -84.
        XiLianAttrHeight -= 10;
        XiLianAttrHeight += 10;
        m_Line.transform.localPosition = new Vector3(0, -XiLianAttrHeight, 0.0f);
        m_HideLine.transform.localPosition = new Vector3(0, -XiLianAttrHeight, 0.0f);
    }

    /// <summary>
    /// Previews an OldGod item's attributes from Tab_EquipTips with thousand-based values. It does
    /// not call InitAttr, so Awake must already have run; only m_Line is moved, and it is hidden
    /// when isCoompound is true.
    /// </summary>
    public void InitRandomMiracleAttr(Tab_OldGodItemBase vItemBase, bool isCoompound = false)
    {

        AddCombatPower = 0.0f;
        BaseCombatPower = 0.0f;
        m_RandomTitle.gameObject.SetActive(true);
        // Starts at 40 rather than 28; each row adds 25 in SetThousandAttr.
        LegendAttrHeight = 40;
        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);
        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(430046);

        // Tips id: GodId 3, Component 2 and Quality 5 give 403000 + 200 + 5 = 403205.
        int nEquipAttrTabId = (400 + vItemBase.GodId) * 1000 + vItemBase.Component * 100 + vItemBase.Quality;

        Tab_EquipTips tabEquipattrValue = DataInstance<Tab_EquipTips>.Instance.GetDataById(nEquipAttrTabId);
        if (tabEquipattrValue != null)
        {
            for (int i = 0; i < m_AttrList.Count; i++)
            {
                // Entries of -1 or less hide their row, so the table can leave gaps; the id is the
                // last three digits of the packed entry.
                if (i < tabEquipattrValue.AttrValueList.Count && tabEquipattrValue.AttrValueList[i] > -1)
                {
                    SetThousandAttr(m_AttrList[i], i, tabEquipattrValue.AttrValueList[i] % 1000, tabEquipattrValue.AttrValueList[i], true, true);
                    UIManager.SetLabelColor(m_AttrList[i], "[34BA45]");

                    // Quality 6 and up swaps dictionary text 1662202 for 1662203 in each shown
                    // row.
                    if (vItemBase.Quality >= 6)
                    {
                        m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                    }
                }
                else
                {
                    SetThousandAttr(m_AttrList[i], i, -1, -1, true, true);
                }
            }
        }


        m_Line.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
        m_Line.SetActive(!isCoompound);

    }

    /// <summary>
    /// Shows an OldGod item's own attributes with per-row colors from the color manager; like the
    /// preview above it relies on Awake for InitAttr and moves only m_Line.
    /// </summary>
    public void InitMiracleAttr(SMDOldGodItemUnit vEquipItem, bool isCoompound = false)
    {
        AddCombatPower = 0.0f;
        BaseCombatPower = 0.0f;
        LegendAttrHeight = 40;
        m_RandomTitle.gameObject.SetActive(false);

        // A missing base row returns before the heading and line are set; vEquipItem must not be
        // null.
        Tab_OldGodItemBase tabBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vEquipItem.Id);
        if (tabBase == null)
        {
            return;
        }
        int nAttrId = 0;
        int nAttrValue = 0;


        GuShenData guShenData = GameManager.gameManager.PlayerDataPool.GuShenData;

        m_TitleLab.text = StrDictionary.GetClientDictionaryString(1662199);

        for (int i = 0; i < m_AttrList.Count; i++)
        {
            if (vEquipItem.AttrAndValue.Count > i)
            {
                // The last three digits are the id and the rest the value: 45006 gives id 6 and
                // value 45.
                nAttrId = vEquipItem.AttrAndValue[i] % 1000;
                nAttrValue = vEquipItem.AttrAndValue[i] / 1000;
                SetAttrXingZhang(m_AttrList[i], i, nAttrId, nAttrValue, true, false);
                UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetGuShenMiracleAttrColor(vEquipItem, i));
                BaseCombatPower += MyUtility.CalcCombatPowerByAdd(nAttrValue, nAttrId);
            }
            else
            {
                SetAttrXingZhang(m_AttrList[i], i, -1, -1, true, false);
            }
        }

        m_Line.transform.localPosition = new Vector3(0.0f, -LegendAttrHeight, 0.0f);
        m_Line.SetActive(!isCoompound);
    }

    /// <summary>
    /// 设置label
    /// </summary>
    /// <param name="vLabel">装备属性名的显示label</param>
    /// <param name="index">属性行索引</param>
    /// <param name="nAttrId">装备属性ID</param>
    /// <param name="nAttrValue">装备属性值</param>
    private void SetThousandAttr(UILabel vLabel, int index, int nAttrId, int nAttrValue, bool bIsMiracle, bool bIsRandom = false)
    {
        // A negative id hides the value label and the range label at index. A shown row activates
        // only the value label, adds 25 to the legend or XiLian height by bIsMiracle, and appends
        // a sign and a thousand-based value even when bIsRandom adds the prefix.
        if (nAttrId < 0)
        {
            vLabel.gameObject.SetActive(false);
            m_RangeList[index].gameObject.SetActive(false);
        }
        else
        {
            vLabel.gameObject.SetActive(true);
            if (bIsMiracle)
            {
                LegendAttrHeight += 25;
            }
            else
            {
                XiLianAttrHeight += 25;
            }

            string strBuilderTxt = "";
            if (bIsRandom)
            {
                strBuilderTxt += StrDictionary.GetClientDictionaryString(1662209);
            }
            strBuilderTxt += StrDictionary.GetClientDictionaryString(nAttrId);

            if (nAttrId == (int)EPropertyType.HitReduce)
            {
                strBuilderTxt += "-";
                strBuilderTxt += UIManager.GetThousandAttrValueTxtByAttrAndValue(nAttrValue);
            }
            else
            {
                strBuilderTxt += "+";
                strBuilderTxt += UIManager.GetThousandAttrValueTxtByAttrAndValue(nAttrValue);
            }

            vLabel.text = strBuilderTxt;
        }
    }

    /// <summary>
    /// 设置label
    /// </summary>
    /// <param name="vLabel">装备属性名的显示label</param>
    /// <param name="index">属性行索引</param>
    /// <param name="nAttrId">装备属性ID</param>
    /// <param name="nAttrValue">装备属性值</param>
    private void SetAttrXingZhang(UILabel vLabel, int index, int nAttrId, int nAttrValue, bool bIsMiracle, bool bIsRandom = false)
    {
        // Same as SetThousandAttr except that the value is raw and formatted by attribute type;
        // the range label is never activated here.
        if (nAttrId < 0)
        {
            vLabel.gameObject.SetActive(false);
            m_RangeList[index].gameObject.SetActive(false);
        }
        else
        {
            vLabel.gameObject.SetActive(true);
            if (bIsMiracle)
            {
                LegendAttrHeight += 25;
            }
            else
            {
                XiLianAttrHeight += 25;
            }

            string strBuilderTxt = "";
            if (bIsRandom)
            {
                strBuilderTxt += StrDictionary.GetClientDictionaryString(1662209);
            }
            strBuilderTxt += StrDictionary.GetClientDictionaryString(nAttrId);

            if (nAttrId == (int)EPropertyType.HitReduce)
            {
                strBuilderTxt += "-";
                strBuilderTxt += UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId);
            }
            else
            {
                strBuilderTxt += "+";
                strBuilderTxt += UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId);
            }

            vLabel.text = strBuilderTxt;
        }
    }
}
