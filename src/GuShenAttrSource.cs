/*
 * Adds up the player's GuShen attribute values and shows one coloured label row per attribute in a
 * scrolling grid. Awake binds the widgets. Init then pulls the id-to-value table from GuShenData
 * and adds it into nAttrDic. It copies the entries into nSortDic with five special ids first and
 * the rest ascending, and writes each entry into a label under the grid.
 */
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuShenAttrSource : ComponentBase
{
    /// <summary>
    /// 属性栏
    /// </summary>
    private GameObject m_AttrLabelGo;
    /// <summary>
    /// 所有骨灵属性容器
    /// </summary>
    private UIScrollView m_ScrollView;
    /// <summary>
    /// 所有骨灵属性容器的Grid
    /// </summary>
    private UIGrid m_Grid;

    /// <summary>
    /// 当前装备属性字典
    /// </summary>
    private Dictionary<int, int> nAttrDic;
    // 属性根据id排序后的字典
    private Dictionary<int, int> nSortDic;
    // 骨灵们所有的属性Id
    private List<int> m_EquipAttrIdList;
    // 属性Id key List
    private List<int> nKeyList;

    private GuShenData GuShenData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.GuShenData;
        }
    }

    /// <summary>
    /// Order matters: InitVariables creates the collections and InitInspector binds the grid and
    /// row template, and Init, reached through Start, writes into both.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        Start();
    }

    private void Start()
    {
        Init();
    }

    /*-------------------------------Init---------------------------------*/
    private void InitVariables()
    {
        nAttrDic = new Dictionary<int, int>();
        nSortDic = new Dictionary<int, int>();
        m_EquipAttrIdList = new List<int>();
        nKeyList = new List<int>();
    }

    /// <summary>
    /// Positions in the AttributeList are fixed: object 0 holds the scroll view, 1 the grid, 2 the
    /// row template, and button 0 closes the panel.
    /// </summary>
    private void InitInspector()
    {
        AttributeList list = GetAttrList();
        List<GameObject> temp = list.m_lstGameObj;
        List<UIButton> list2 = list.m_lstUIButton;
        m_ScrollView = temp[0].GetComponent<UIScrollView>();
        m_Grid = temp[1].GetComponent<UIGrid>();
        m_AttrLabelGo = temp[2];
        list2[0].onClick.Add(new EventDelegate(CloseUI));
    }
    /*-------------------------------Init---------------------------------*/

    /// <summary>
    /// 计算一个角色的所有属性
    /// </summary>
    private void CalcGuShenAttr()
    {
        // A null table from GuShenData ends the calculation with nAttrDic unchanged.
        Dictionary<int, int> dict = GuShenData.GetAttrDicByAll();
        if (dict == null)
        {
            return;
        }

        m_EquipAttrIdList.Clear();
        m_EquipAttrIdList.AddRange(dict.Keys);
        if (null == m_EquipAttrIdList)
        {
            return;
        }

        // Each pair goes through ChangeAttrDic, so its value is added onto whatever nAttrDic
        // already holds for that id rather than replacing it.
        for (int i = 0; i < m_EquipAttrIdList.Count; i++)
        {
            int nAttrId = m_EquipAttrIdList[i];
            int nValue = dict[nAttrId];
            ChangeAttrDic(nAttrId, nValue);
        }
    }
    /// <summary>
    /// 主角属性表修改（把这个属性加到主角头上）（没有的话就新建）
    /// </summary>
    private void ChangeAttrDic(int nId, int nValue)
    {
        // Negative ids or negative values are dropped silently; a value of 0 still creates the
        // entry.
        if (null == nAttrDic || nId < 0 || nValue < 0)
        {
            return;
        }

        // Example: adding (7, 30) to an empty table stores 30; adding (7, 20) afterwards makes it
        // 50.
        if (!nAttrDic.ContainsKey(nId))
        {
            nAttrDic.Add(nId, nValue);
        }
        else
        {
            nAttrDic[nId] += nValue;
        }
    }

    private void Init()
    {
        CalcGuShenAttr();
        nSortDic.Clear();
        nKeyList.Clear();

        // Key 0 and the four star-related ids are kept out of nKeyList so they can be placed ahead
        // of the sorted ids below; adding them both ways would make nSortDic.Add throw on a
        // duplicate key.
        foreach (int item in nAttrDic.Keys)
        {
            switch (item)
            {
                case 0://体力
                case (int)EPropertyType.MaxGenJinStar://跟骨星上限
                case (int)EPropertyType.MaxGuKunStar://骨髓星级上限
                case (int)EPropertyType.BackGuStarHpGenJin://返回的跟骨星数
                case (int)EPropertyType.BackGuStarHpGuKun://返回的骨髓星数

                    break;
                default:
                    nKeyList.Add(item);
                    break;

            }
        }
        // CompareTo orders ids ascending, e.g. [12, 3, 7] becomes [3, 7, 12].
        nKeyList.Sort(CompareTo);
        // Entries are added in a fixed order: BackGuStarHpGenJin, BackGuStarHpGuKun, 0,
        // MaxGenJinStar, MaxGuKunStar (each only when present), then every other id ascending. The
        // display loop walks nSortDic's keys to build the rows.
        int nKey = (int)EPropertyType.BackGuStarHpGenJin;
        if (nAttrDic.ContainsKey(nKey))
        {
            nSortDic.Add(nKey, nAttrDic[nKey]);
        }
        nKey = (int)EPropertyType.BackGuStarHpGuKun;
        if (nAttrDic.ContainsKey(nKey))
        {
            nSortDic.Add(nKey, nAttrDic[nKey]);
        }
        if (nAttrDic.ContainsKey(0))
        {
            nSortDic.Add(0, nAttrDic[0]);
        }
        if (nAttrDic.ContainsKey((int)EPropertyType.MaxGenJinStar))
        {
            nSortDic.Add((int)EPropertyType.MaxGenJinStar, nAttrDic[(int)EPropertyType.MaxGenJinStar]);
        }
        if (nAttrDic.ContainsKey((int)EPropertyType.MaxGuKunStar))
        {
            nSortDic.Add((int)EPropertyType.MaxGuKunStar, nAttrDic[(int)EPropertyType.MaxGuKunStar]);
        }
        for (int i = 0; i < nKeyList.Count; i++)
        {
            int nId = nKeyList[i];
            nSortDic.Add(nId, nAttrDic[nId]);
        }

        // nCount only picks out the first row. Row 0 reuses the grid's existing child 0, which
        // must therefore exist, and each later row is a fresh copy of m_AttrLabelGo.
        int nCount = 0;
        foreach (int item in nSortDic.Keys)
        {
            string attrValueName = StrDictionary.GetClientDictionaryString(item);//获取属性名字
            int attrValue = nSortDic[item];//获得这个属性对应的数值
            string attrValueTxt = UIManager.GetAttrValueTxt(attrValue, (EPropertyType)item, 0);
            GameObject obj;
            if (nCount == 0)
            {
                obj = m_Grid.GetChild(0).gameObject;
            }
            else
            {
                obj = NGUITools.AddChild(m_Grid.gameObject, m_AttrLabelGo, false);
            }
            // Attribute id 55 is written with a minus sign and every other id with a plus, both
            // inside the [34BA45] colour tag that the NGUI label reads as a text colour.
            if (item == 55)
            {
                obj.GetComponent<UILabel>().text = string.Format("{0} [34BA45]-{1}"
                    , attrValueName, attrValueTxt);
            }
            else
            {
                obj.GetComponent<UILabel>().text = string.Format("{0} [34BA45]+{1}"
                    , attrValueName, attrValueTxt);
            }
            nCount++;
        }

        // Repositioning after all rows exist lays out the new children, and resetting the scroll
        // view returns it to its start position over the refreshed content.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// 属性比较方法
    /// </summary>
    private int CompareTo(int nId1, int nId2)
    {
        if (nId1 != nId2)
        {
            return nId1 < nId2 ? -1 : 1;
        }
        return 0;
    }

    private void CloseUI()
    {
        UIManager.CloseUI(UIInfo.GuShenAttrSource);
    }
}
