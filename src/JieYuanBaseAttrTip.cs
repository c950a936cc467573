/*
 * Fills a tip panel of ten fixed attribute rows with one item's base and special attributes.
 * InitJieYuanBaseAttr resets the accumulated height and combat power, then calls SetBaseAttr.
 * SetBaseAttr reads the item's strengthening level from the player's data, looks up the matching
 * level-up row and writes each row's name, value and strengthening bonus. Base attributes fill the
 * first rows and special ones follow; rows past the combined count are hidden. BaseAttrHeight and
 * BaseCombatPower keep growing as SetBaseAttr runs, so they hold correct totals only after a reset
 * through InitJieYuanBaseAttr.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Shark;

/// <summary>
/// 转生基础属性Tip
/// </summary>
public class JieYuanBaseAttrTip : ComponentBase
{
    /// <summary>
    /// The ten row objects in child-name order; entry i of the merged attribute lists is written
    /// into row i.
    /// </summary>
    private List<GameObject> m_AttrList;

    #region Property

    public int BaseAttrHeight;        //基础属性Item高度
    public float BaseCombatPower;     //基础属性战力
    #endregion

    #region Private Method
    void InitAttr()
    {
        // The child lookups run only while the list is null or empty; later calls reuse the cached
        // rows.
        if (m_AttrList == null || !(m_AttrList.Count > 0))
        {
            m_AttrList = new List<GameObject>();

            m_AttrList.Add(transform.Find("AttrList/BaseAttr_0").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_1").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_2").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_3").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_4").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_5").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_6").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_7").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_8").gameObject);
            m_AttrList.Add(transform.Find("AttrList/BaseAttr_9").gameObject);
        }
    }
    #endregion

    #region Public Method

    /// <summary>
    /// 初始化转生基础属性
    /// </summary>
    public void InitJieYuanBaseAttr(Tab_JieYuanBase vData, SMDJieYuanItemUnit vEquip, bool bIsCompare = false)
    {
        // InitAttr must come before SetBaseAttr, because SetBaseAttr walks m_AttrList.
        InitAttr();
        BaseCombatPower = 0;
        // Starting height is 40 and each filled row adds 25, so three attributes give a final
        // height of 115.
        BaseAttrHeight = 40;
        SetBaseAttr(vData, vEquip, bIsCompare);
    }

    /// <summary>
    /// 设置转生基础属性
    /// </summary>
    /// <param name="vData"></param>
    /// <param name="vEquip"></param>
    public void SetBaseAttr(Tab_JieYuanBase vData, SMDJieYuanItemUnit vEquip, bool bIsCompare)
    {
        // Stays 0 when vEquip is null, so no strengthening bonus text appears.
        int iStrengthenVal = 0;
        if(vEquip != null)
        {
            iStrengthenVal = GameManager.gameManager.PlayerDataPool.JieYuanData.GetJieYuanStrengthenLevel(vData.Component);
        }    
        // Compare mode always uses level 0 and ignores the owned item's strengthening level.
        if(bIsCompare)
        {
            iStrengthenVal = 0;
        }
        // The row id packs component and level: component 3 at level 5 gives 3005, and compare
        // mode gives 3000. With no such row the method returns early, and the rows keep their
        // previous text and visibility.
        Tab_JieYuanLevelUp stAttrRowData = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(vData.Component * 1000 + iStrengthenVal);
        if (stAttrRowData == null)
        {
            return;
        }
        // Builds merged lists in which ids of -1 are skipped as empty slots; blaAttrCount counts
        // only the base entries and so marks where the special entries begin.
        List<int> blaAttrIdList = new List<int>();
        List<int> blaAttrValueList = new List<int>();
        int blaAttrCount = 0;
        for (int i = 0; i < vData.BaseAttrIdList.Count; i++)
        {
            if (vData.BaseAttrIdList[i] == -1)
            {
                continue;
            }
            blaAttrIdList.Add(vData.BaseAttrIdList[i]);
            blaAttrValueList.Add(vData.BaseAttrValueList[i]);
            blaAttrCount++;
        }
        //特殊属性和基础属性 共10个
        for (int i = 0; i < vData.SpecialAttrIdList.Count; i++)
        {
            if (vData.SpecialAttrIdList[i] == -1)
            {
                continue;
            }
            blaAttrIdList.Add(vData.SpecialAttrIdList[i]);
            blaAttrValueList.Add(vData.SpecialAttrValueList[i]);
        }
        // Rows are filled by position in the merged lists.
        for (int i = 0; i < m_AttrList.Count; i++)
        {
            GameObject go = m_AttrList[i];
            if (i < blaAttrIdList.Count)
            {
                // Only rows that receive an attribute add to the height.
                this.BaseAttrHeight += 25;
                var attrName = go.transform.Find("AttrName").GetComponent<UILabel>();
                UILabel baseAttr = go.transform.Find("AddValue").GetComponent<UILabel>();

                int rAttrId = blaAttrIdList[i];
                int rAttrValue = blaAttrValueList[i];
                // Base entries are matched to the level-up row by the same index i, not by id.
                if (i < blaAttrCount)
                {
                    int sAttrId = stAttrRowData.AttrIdList[i];
                    int sAttrValue = stAttrRowData.AttrValueList[i];
                    StringBuilder sb = MyStrBuilder.Get();
                    string str = sb.Append(StrDictionary.GetClientDictionaryString(rAttrId))
                        .Append("[5FFFB9FF]+")
                        .Append(UIManager.GetAttrValueTxt(rAttrValue, (EPropertyType)rAttrId, 0))
                        .ToString();
                    MyStrBuilder.Recycle(sb);
                    attrName.text = str;

                    // Only base entries add to BaseCombatPower; special entries in the branch
                    // below do not.
                    BaseCombatPower += MyUtility.CalcCombatPowerByAdd(rAttrValue, rAttrId);

                    // The bonus shows only when the level-up row holds the same attribute id at
                    // this index and the level is above 0. In every other case the value column is
                    // cleared.
                    if (rAttrId == sAttrId)
                    {
                        if (iStrengthenVal > 0)
                        {
                            sb = MyStrBuilder.Get();
                            str = sb
                            .Append(StrDictionary.GetClientDictionaryString(1662179))
                            .Append(UIManager.GetAttrValueTxt(sAttrValue, (EPropertyType)sAttrId, 0))
                            .Append(")")
                            .ToString();
                            MyStrBuilder.Recycle(sb);
                            baseAttr.text = str;
                        }
                        else
                        {
                            baseAttr.text = string.Empty;
                        }
                    }
                    else
                    {
                        baseAttr.text = string.Empty;
                    }
                }
                else
                {
                    //添加特殊属性以及基础属性
                    StringBuilder sb = MyStrBuilder.Get();
                    string str = sb.Append(StrDictionary.GetClientDictionaryString(rAttrId))
                        .Append("[5FFFB9FF]+")
                        .Append(UIManager.GetAttrValueTxt(rAttrValue, (EPropertyType)rAttrId, 0))
                        .ToString();
                    MyStrBuilder.Recycle(sb);
                    attrName.text = str;
                    int sAttrId = -1;
                    int sAttrValue = -1;
                    // Special entries search the level-up row by id. The first match decides the
                    // bonus text, which needs both a level above 0 and a positive value.
                    for (int j = 0; j < stAttrRowData.AttrIdList.Count; j++)
                    {
                        if (rAttrId == stAttrRowData.AttrIdList[j])
                        {
                            sAttrId = stAttrRowData.AttrIdList[j];
                            sAttrValue = stAttrRowData.AttrValueList[j];
                            if (iStrengthenVal > 0 && sAttrValue>0)
                            {
                                sb = MyStrBuilder.Get();
                                str = sb
                                .Append(StrDictionary.GetClientDictionaryString(1662179))
                                .Append(UIManager.GetAttrValueTxt(sAttrValue, (EPropertyType)sAttrId, 0))
                                .Append(")")
                            .ToString();
                                MyStrBuilder.Recycle(sb);
                                baseAttr.text = str;
                            }
                            else
                            {                            
                                baseAttr.text = string.Empty;
                            }
                            break;
                        }
                    }
                    // If no id in the level-up row matches, sAttrId stays -1 and the value column
                    // is cleared.
                    if (sAttrId == -1)
                    {
                        baseAttr.text = string.Empty;
                    }
                }
            }
            else
            {

                // Hidden rows skip the activation at the end of the loop.
                UIChecker.SetActive(go, false);
                continue;
            }
            UIChecker.SetActive(go, true);
        }
    }

    #endregion
}
