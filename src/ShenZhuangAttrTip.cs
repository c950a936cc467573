/*
 * Fills a fixed set of three attribute rows under a title label and places a divider line below
 * them. The height starts at 40 and grows by 28 for each row that is shown, and the line is moved
 * to that height. Awake binds the labels from GetAttrList once. Each public Init method then
 * checks the item, resets BaseCombatPower and the height, fills or hides each row through SetAttr,
 * and moves the line only after that, because SetAttr is what raises the height. The three Init
 * methods differ in where the numbers come from: the item's ArtifactAttrList, a Tab_EquipTips row,
 * or a Tab_ShenZhuangLevelUp row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using Games.Item;
using Shark;

/// <summary>
/// <para>文件名：上仙属性提示框</para>
/// <para>日  期：2021-6-15</para>
/// <para>功  能：上仙属性提示框</para>
/// </summary>
public class ShenZhuangAttrTip : ComponentBase
{
    #region 属性

    //上仙属性高度
    public int ShenZhuangAttrHeight { get; set; }

    /// <summary>
    /// 底层的基础战力加算
    /// </summary>
    public float BaseCombatPower { get; set; }

    /// <summary>
    /// 标题的Label
    /// </summary>
    private UILabel m_TitleLabel;

    /// <summary>
    /// Second label from GetAttrList; only InitRandomShenZhuangAttr turns it on, and its text is
    /// set only for gold, red and silver qualities.
    /// </summary>
    private UILabel m_RandomTitle;


    /// <summary>
    /// 上仙属性的Label列表
    /// </summary>
    private List<UILabel> m_AttrList;

    /// <summary>
    /// 分割线
    /// </summary>
    private GameObject m_Line;

    #endregion

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Awake()
    {
        // InitVariables must run first, because InitInspector adds the three row labels into
        // m_AttrList.
        InitVariables();
        InitInspector();
    }

    /// <summary>
    /// 初始化变量
    /// </summary>
    private void InitVariables()
    {
        m_AttrList = new List<UILabel>();
    }

    /// <summary>
    /// 初始化组件
    /// </summary>
    private void InitInspector()
    {
        // Relies on a fixed order in GetAttrList: game object 0 is the divider, label 0 the title,
        // label 1 the random title and labels 2 to 4 the three rows, so at least five labels are
        // needed.
        AttributeList lAttributeList = GetAttrList();
        List<GameObject> lAttrGameObjList = lAttributeList.m_lstGameObj;
        List<UILabel> lAttrLabelList = lAttributeList.m_lstLabel;

        m_Line = lAttrGameObjList[0];
        m_TitleLabel = lAttrLabelList[0];
        m_RandomTitle = lAttrLabelList[1];
        // Exactly three rows are bound, and every Init method loops over this fixed count.
        for (int index = 0; index < 3; index++)
        {
            m_AttrList.Add(lAttrLabelList[2 + index]);
        }
    }

    /// <summary>
    /// 初始化上仙属性
    /// </summary>
    /// <param name="vEquipItem"></param>
    public void InitShenZhuangAttr(CItem vEquipItem)
    {
        // Items not marked IsShenZhuang leave the tip untouched, including the title.
        if (!vEquipItem.GetEquipAttrTab.IsShenZhuang)
            return;

        // BaseCombatPower is rebuilt below from the rows that are shown.
        BaseCombatPower = 0;
        if (vEquipItem.IsHongMengWeapon())
        {
            UIManager.SetLabel(m_TitleLabel, StrDictionary.GetClientDictionaryString(7247));
        }
        else
        {
            UIManager.SetLabel(m_TitleLabel, StrDictionary.GetClientDictionaryString(7224));
        }

        ShenZhuangAttrHeight = 40; //初始高度为40，因为有上仙属性3个字+分割线的长度

        // When ArtifactAttrList is null, the rows keep whatever state an earlier call left them
        // in, and the line is placed at height 40.
        if (vEquipItem != null && null != vEquipItem.ArtifactAttrList)
        {
            int lAttrLength = vEquipItem.ArtifactAttrList.Count;
            // Only the first Count − 3 entries become rows. With 5 entries, rows 0 and 1 are
            // filled and row 2 is hidden. With 3 or fewer entries, all rows are hidden and the
            // height stays 40.
            for (int i = 0; i < m_AttrList.Count; i++)
            {
                //这个判断很重要，因为客户端Label的个数是定死的，而发过来的Att的数组是动态个数的
                if (i < (lAttrLength - 3))
                {
                    // Each entry packs several numbers. The last three digits are the attribute
                    // ID, and the value divided by 10000 is the first CalcCombatPowerByAdd
                    // argument. For example, 1230045 gives ID 45 and 123. The whole packed number
                    // is passed to SetAttr as the value.
                    this.SetAttr(m_AttrList[i], vEquipItem.ArtifactAttrList[i] % 1000, vEquipItem.ArtifactAttrList[i]);
                    // Row color depends on the item and the row index, through
                    // ColorManager.GetShenZhuangAttrColor.
                    UIManager.SetLabelColor(m_AttrList[i], GameManager.Instance.ColorManager.GetShenZhuangAttrColor(vEquipItem, i));
                    BaseCombatPower += MyUtility.CalcCombatPowerByAdd(vEquipItem.ArtifactAttrList[i] / 10000,
                        vEquipItem.ArtifactAttrList[i] % 1000);
                }
                else
                {
                    // Passing -1 hides the row without adding to the height.
                    this.SetAttr(m_AttrList[i], -1, -1);
                }
            }
        }

        // Set after the rows because SetAttr grows ShenZhuangAttrHeight; for example, two shown
        // rows put the line at y = −(40 + 2 × 28) = −96.
        m_Line.transform.localPosition = new Vector3(0, -ShenZhuangAttrHeight, 0);
    }

    /// <summary>
    /// Shows preset rows for the item from a Tab_EquipTips row instead of the item's own list, and
    /// each row gets the random prefix in SetAttr.
    /// </summary>
    public void InitRandomShenZhuangAttr(CItem vEquipItem)
    {
        if (!vEquipItem.GetEquipAttrTab.IsShenZhuang)
            return;

        // BaseCombatPower is reset here, but nothing in this method adds to it, so it reads 0
        // afterwards.
        BaseCombatPower = 0;

        // The random subtitle is switched on even when no table row is found below.
        UIChecker.SetActive(m_RandomTitle.gameObject, true);
        if (vEquipItem.IsHongMengWeapon())
        {
            UIManager.SetLabel(m_TitleLabel, StrDictionary.GetClientDictionaryString(7247));
        }
        else
        {
            UIManager.SetLabel(m_TitleLabel, StrDictionary.GetClientDictionaryString(7224));
        }

        ShenZhuangAttrHeight = 40; //初始高度为40，因为有上仙属性3个字+分割线的长度

        // The Tab_EquipTips key combines quality, JieLvl and Component, and JieLvl is included
        // only from quality 6 up. Quality 6, JieLvl 3, Component 2 gives 16 × 10000 + 300 + 2 =
        // 160302. Quality 5, Component 2 gives 150002.
        int need_id = -1;
        if (vEquipItem.GetQuality() >= 6)
        {
            need_id = (vEquipItem.GetQuality() + 10) * 10000 + vEquipItem.GetEquipAttrTab.JieLvl * 100 + vEquipItem.GetEquipAttrTab.Component;
        }
        else
        {
            need_id = (vEquipItem.GetQuality() + 10) * 10000 + vEquipItem.GetEquipAttrTab.Component;
        }
        Tab_EquipTips need_tab = Tab_EquipTips.Instance.GetDataById(need_id);
        // Without a matching row, the rows keep their earlier state and the line is placed at
        // height 40.
        if (null != need_tab)
        {
            // This switch only chooses the subtitle text; other qualities leave it as it was.
            switch (vEquipItem.GetCommonItemTab.Quality)
            {
                case (int)EN_WeaponQUalityColor.emGold: //金色装备
                    if (vEquipItem.IsHongMengWeapon())
                    {
                        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(7248);
                    }
                    else
                    {
                        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(7231);
                    }
                    break;
                case (int)EN_WeaponQUalityColor.emRed: //红色装备
                case (int)EN_WeaponQUalityColor.emRedO: //红色装备2
                case (int)EN_WeaponQUalityColor.emRed66: //红色66。
                case (int)EN_WeaponQUalityColor.emYin://银色
                    if (vEquipItem.IsHongMengWeapon())
                    {
                        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(7249);
                    }
                    else
                    {
                        m_RandomTitle.text = StrDictionary.GetClientDictionaryString(7232);
                    }
                    break;
                default:
                    break;
            }
            
            // Gold fills two rows from AttrValueList entries 0 and 1 and hides the third, while
            // red and silver fill all three rows. A StarCount of 5 or more picks the other row
            // color.
            switch (vEquipItem.GetCommonItemTab.Quality)
            {
                case (int)EN_WeaponQUalityColor.emGold: //金色装备
                    if (vEquipItem.GetEquipAttrTab.StarCount >= 5)
                    {
                        for (int i = 0; i < m_AttrList.Count; i++)
                        {
                            //这个判断很重要，因为客户端Label的个数是定死的，而发过来的Att的数组是动态个数的
                            if (i < 2)
                            {
                                // As with the item list, the last three digits of the table value
                                // give the attribute ID, and the full value goes to SetAttr.
                                this.SetAttr(m_AttrList[i], need_tab.AttrValueList[i] % 1000, need_tab.AttrValueList[i], true);
                                UIManager.SetLabelColor(m_AttrList[i], "[FC70FFff]");
                                if (vEquipItem.GetEquipAttrTab.StarCount >= 5)
                                {
                                    // The replacement works on the text SetAttr has just written,
                                    // so it must follow that call.
                                    m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                }

                            }
                            else
                            {
                                this.SetAttr(m_AttrList[i], -1, -1, true);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < m_AttrList.Count; i++)
                        {
                            //这个判断很重要，因为客户端Label的个数是定死的，而发过来的Att的数组是动态个数的
                            if (i < 2)
                            {
                                this.SetAttr(m_AttrList[i], need_tab.AttrValueList[i] % 1000, need_tab.AttrValueList[i], true);
                                UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                                if (vEquipItem.GetEquipAttrTab.StarCount >= 5)
                                {
                                    m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                                }

                            }
                            else
                            {
                                this.SetAttr(m_AttrList[i], -1, -1, true);
                            }
                        }
                    }
                        break;
                case (int)EN_WeaponQUalityColor.emRed: //红色装备
                case (int)EN_WeaponQUalityColor.emRedO: //红色装备2
                case (int)EN_WeaponQUalityColor.emRed66: //红色66。
                case (int)EN_WeaponQUalityColor.emYin://银色
                    if (vEquipItem.GetEquipAttrTab.StarCount >= 5)
                    {
                        // Row 0 has a fixed color, while rows 1 and 2 use the star-dependent
                        // color. Entries 0 to 2 of AttrValueList are read, so the table row needs
                        // at least three values.
                        this.SetAttr(m_AttrList[0], need_tab.AttrValueList[0] % 1000, need_tab.AttrValueList[0],
                               true);
                        UIManager.SetLabelColor(m_AttrList[0], "[ecd77bff]");
                        m_AttrList[0].text = m_AttrList[0].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                        for (int i = 1; i < m_AttrList.Count; i++)
                        {
                            //这个判断很重要，因为客户端Label的个数是定死的，而发过来的Att的数组是动态个数的
                            if (i < 3)
                            {
                                this.SetAttr(m_AttrList[i], need_tab.AttrValueList[i] % 1000, need_tab.AttrValueList[i], true);
                                UIManager.SetLabelColor(m_AttrList[i], "[FC70FFff]");
                                m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            }
                            else
                            {
                                this.SetAttr(m_AttrList[i], -1, -1, true);
                            }
                        }
                    }
                    else
                    {
                        this.SetAttr(m_AttrList[0], need_tab.AttrValueList[0] % 1000, need_tab.AttrValueList[0],
                                           true);
                        UIManager.SetLabelColor(m_AttrList[0], "[ecd77bff]");
                        m_AttrList[0].text = m_AttrList[0].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                        for (int i = 1; i < m_AttrList.Count; i++)
                        {
                            //这个判断很重要，因为客户端Label的个数是定死的，而发过来的Att的数组是动态个数的
                            if (i < 3)
                            {
                                this.SetAttr(m_AttrList[i], need_tab.AttrValueList[i] % 1000, need_tab.AttrValueList[i], true);
                                UIManager.SetLabelColor(m_AttrList[i], "[5FFFB9ff]");
                                m_AttrList[i].text = m_AttrList[i].text.Replace(StrDictionary.GetClientDictionaryString(1662202), StrDictionary.GetClientDictionaryString(1662203));
                            }
                            else
                            {
                                this.SetAttr(m_AttrList[i], -1, -1, true);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        // Runs whether or not a table row was found.
        m_Line.transform.localPosition = new Vector3(0, -ShenZhuangAttrHeight, 0);
    }

    /// <summary>
    /// 初始化强化的上仙装备属性
    /// </summary>
    /// <param name="vEquipItem"></param>
    public void InitShenZhuangStrengthenAttr(CItem vEquipItem)
    {
        // The title is set before the checks, so it changes even when the method returns early.
        UIManager.SetLabel(m_TitleLabel, StrDictionary.GetClientDictionaryString(7225));
        if (!vEquipItem.GetEquipAttrTab.IsShenZhuang || !vEquipItem.IsMyEquip())
            return;
        BaseCombatPower = 0;

        UIManager.SetLabel(m_TitleLabel, StrDictionary.GetClientDictionaryString(7225));

        ShenZhuangAttrHeight = 40; //初始高度为40，因为有上仙属性3个字+分割线的长度

        // Looks up the equipped slot that holds this item; a negative result leaves the level at
        // -1.
        int lEquipId = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipItem.ItemGuid);

        int lShenZhuangLevel = -1;
        if (lEquipId >= 0)
        {
            lShenZhuangLevel = GameManager.gameManager.PlayerDataPool.ShenZhuangData.ShenZhuangLevel[lEquipId];
        }

        // The level-up key is slot × 1000 + level, so slot 4 at level 12 gives 4012. A missing row
        // returns before the line is moved.
        Tab_ShenZhuangLevelUp lTab = Tab_ShenZhuangLevelUp.Instance.GetDataById(lEquipId * 1000 + lShenZhuangLevel);
        if (null == lTab)
        {
            return;
        }

        for (int i = 0; i < m_AttrList.Count; i++)
        {
            // Rows with a negative ID are hidden. Shown rows pass real table values, so SetAttr
            // formats them by attribute type with GetAttrValueTxt.
            if (lTab.AttrIDList[i] >= 0)
            {
                this.SetAttr(m_AttrList[i], lTab.AttrIDList[i], lTab.AttrValueList[i], false, true);
                // Here the value and ID come from separate table lists instead of being unpacked
                // from one number.
                BaseCombatPower += MyUtility.CalcCombatPowerByAdd(lTab.AttrValueList[i],
                    lTab.AttrIDList[i]);
            }
            else
            {
                this.SetAttr(m_AttrList[i], -1, -1);
            }
        }

        m_Line.transform.localPosition = new Vector3(0, -ShenZhuangAttrHeight, 0);
    }

    /// <summary>
    /// Fills one row label, or hides it when nAttrId is negative. A shown row adds 28 to the height
    /// and reads: optional random prefix, the dictionary string for nAttrId, a sign, then the value
    /// text. bIsRealValue picks formatting by attribute type instead of by the packed value.
    /// </summary>
    private void SetAttr(UILabel vLabel, int nAttrId, int nAttrValue, bool bIsRandom = false, bool bIsRealValue = false)
    {
        if (nAttrId < 0)
        {
            UIChecker.SetActive(vLabel.gameObject, false);
        }
        else
        {

            ShenZhuangAttrHeight += 28; //每增加一行，增加28的高度
            StringBuilder lBuilder = MyStrBuilder.Get();
            if (bIsRandom)
            {
                lBuilder.Append( StrDictionary.GetClientDictionaryString(1662209) );
            }
            lBuilder.Append(StrDictionary.GetClientDictionaryString(nAttrId));

            //这里没有属性，只有描述，特殊处理
            if (nAttrId == 55)
            {
                // ID 55 gets a minus sign; every other ID gets a plus.
                lBuilder.Append("-");
            }
            else
            {
                lBuilder.Append("+");
            }
            if (bIsRealValue)
            {
                lBuilder.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
                
            }
            else
            {
                lBuilder.Append(UIManager.GetAttrValueTxtByAttrAndValue(nAttrValue));
            }
            string lTemp = lBuilder.ToString();
            // The text is copied out before the builder goes back to MyStrBuilder, so the builder
            // is not touched after recycling.
            MyStrBuilder.Recycle(lBuilder);

            vLabel.text = lTemp;
            UIChecker.SetActive(vLabel.gameObject, true);
        }
    }

    /// <summary>
    /// 关闭分割
    /// </summary>
    public void CloseLine()
    {
        // Only hides the divider; the Init methods move it but never turn it back on.
        UIChecker.SetActive(m_Line, false);
    }
}
