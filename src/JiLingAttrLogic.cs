/*
 * Lists the JiLing QiLing attribute bonuses in a scrolling grid. Awake first fills three index
 * lists. count1 holds the type indices 0 to 2 whose level-up level is above zero, and count2 those
 * whose resonance level is above zero. count3 holds the bonus table rows whose type and level
 * requirement the player meets. UpdateEffect then builds one row per entry: level groups first,
 * then resonance groups, then bonus rows, filled by SetGroupAttr, SetGroupAttr2 and SetGroupAttr3,
 * with values formatted by SetPersentStr.
 */
using System.Collections.Generic;
using UnityEngine;

public class JiLingAttrLogic : ComponentBase
{
    /// <summary>
    /// Index i stands for QiLing type i + 1. These lists are filled once in Awake and never
    /// cleared.
    /// </summary>
    private List<int> count1 = new List<int>();
    private List<int> count2 = new List<int>();
    private List<int> count3 = new List<int>();


    #region Prop
    public UIScrollView m_EffectScrollView;
    public UIGrid m_EffectGrid;
    public GameObject m_StoneEffectItemObj;
    private GameObject itemRoot01;
    #endregion Prop

    #region Field
    private float m_TmpHeight = 0.0f;
    #endregion Field
    #region Property
    private JiLingData mJiLingData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.JiLingData;
        }
    }
    #endregion Property
    #region Method
    public override void Awake()
    {
        // When a current UI item exists, the anchor's container is set to that item's object.
        if (UIManager.Instance().CurUIItem != null)
        {
            UIAnchor comp = gameObject.GetComponent<UIAnchor>();
            if (comp != null)
                comp.container = UIManager.Instance().CurUIItem.gameObject;
        }
        // The index lists must be filled before UpdateEffect, which only walks them.
        LevelCount();
        GongMingCount();
        GongMingJiaChengCount();
        AttributeList attrList = GetAttrList();
        m_EffectScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_EffectGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_StoneEffectItemObj = attrList.m_lstGameObj[3];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
        // itemRoot01 is created once under this object and handed to NGUITools with the grid
        // whenever rows are hidden or fetched.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        UpdateEffect();
    }

    void UpdateEffect()
    {
        // Rows under the grid are hidden first. Then one row is fetched from the template
        // m_StoneEffectItemObj for each list entry, in list order.
        NGUITools.HideChildren(m_EffectGrid, itemRoot01, 0);
        for (int i = 0; i < count1.Count; i++)
        {
            GameObject goParent = NGUITools.GetChild(m_EffectGrid.gameObject, itemRoot01, m_StoneEffectItemObj);
            SetGroupAttr(goParent, count1[i]);
        }

        for (int i = 0; i < count2.Count; i++)
        {
            GameObject goParent = NGUITools.GetChild(m_EffectGrid.gameObject, itemRoot01, m_StoneEffectItemObj);
            SetGroupAttr2(goParent, count2[i]);
        }

        for (int i = 0; i < count3.Count; i++)
        {
            GameObject goParent = NGUITools.GetChild(m_EffectGrid.gameObject, itemRoot01, m_StoneEffectItemObj);
            // This pass takes its values from count3, the indices of the matching bonus table rows.
            SetGroupAttr3(goParent, count3[i]);
        }

        // The separator line of the grid's first child is hidden. Reposition lays the rows out and
        // ResetPosition returns the scroll view to its start.
        if (m_EffectGrid.transform.childCount > 0)
        {
            HideLine(m_EffectGrid.GetChild(0));
        }
        m_EffectGrid.Reposition();
        m_EffectScrollView.ResetPosition();
    }

    void LevelCount()
    {
        // Type numbers passed to JiLingData are 1-based, so loop index i covers types 1 to 3.
        for (int i = 0; i < 3; i++)
        {
            if (mJiLingData.GetQLLevelUpLevel(i + 1) > 0)
            {
                count1.Add(i);
            }
        }
    }

    void GongMingCount()
    {
        for (int i = 0; i < 3; i++)
        {
            if (mJiLingData.GetQLGongMingLevel(i + 1) > 0)
            {
                count2.Add(i);
            }
        }
    }

    void GongMingJiaChengCount()
    {
        List<Shark.Tab_JiLingQiLingGongMingAddAttr> data = Shark.DataInstance<Shark.Tab_JiLingQiLingGongMingAddAttr>.Instance.ListData;
        for (int i = 0; i < data.Count; i++)
        {
            // Row i is kept only when its QiLingType is i + 1 and its GongMingLevel does not
            // exceed the player's resonance level for that type. For example, row 0 needs type 1
            // and, with resonance level 4, a GongMingLevel of at most 4.
            if (data[i].GongMingLevel <= mJiLingData.GetQLGongMingLevel(i + 1) && data[i].QiLingType == i + 1)
            {
                count3.Add(i);
            }
        }
    }


    void SetGroupAttr(GameObject root, int i)
    {
        string index1 = ""; string index2 = "";
        List<string> attr = new List<string>();
        List<string> attrNum = new List<string>();
        // Row ID is (index + 1) * 10000 + current level, so index 1 at level 7 looks up 20007.
        // Only the first two attributes of the row are shown, so the Children node needs at least
        // two labels.
        Shark.Tab_JiLingQiLingLevelUp data = Shark.DataInstance<Shark.Tab_JiLingQiLingLevelUp>.Instance.GetDataById((i + 1) * 10000 + mJiLingData.GetQLLevelUpLevel(i + 1));
        if (data != null)
        {
            // Title strings step by 2 per index from 30050074, while SetGroupAttr2 steps from
            // 30050075, so level and resonance titles alternate.
            index1 = StrDictionary.GetClientDictionaryString(30050074 + 2 * i);
            index2 = mJiLingData.GetQLLevelUpLevel(i + 1).ToString();
            for (int j = 0; j < 2; j++)
            {
                attr.Add(StrDictionary.GetClientDictionaryString(data.AttrIDList[j]));
                attrNum.Add(SetPersentStr(data.AttrValueList[j], data.AttrIDList[j]));
            }
        }
        root.transform.Find("Title").GetComponent<UILabel>().text = index1;
        root.transform.Find("Num").GetComponent<UILabel>().text = index2;
        UILabel[] array = root.transform.Find("Children").GetComponentsInChildren<UILabel>();
        for (int j = 0; j < 2; j++)
        {
            array[j].text = attr[j] + "   " + attrNum[j];
        }
    }

    void SetGroupAttr2(GameObject root, int i)
    {
        string index1 = ""; string index2 = "";
        List<string> attr = new List<string>();
        List<string> attrNum = new List<string>();
        // Same ID scheme as SetGroupAttr, but against the resonance table and the resonance level.
        Shark.Tab_JiLingQiLingGongMing data = Shark.DataInstance<Shark.Tab_JiLingQiLingGongMing>.Instance.GetDataById((i + 1) * 10000 + mJiLingData.GetQLGongMingLevel(i + 1));
        if (data != null)
        {
            index1 = StrDictionary.GetClientDictionaryString(30050075 + 2 * i);
            index2 = mJiLingData.GetQLGongMingLevel(i + 1).ToString();
            for (int j = 0; j < 2; j++)
            {
                attr.Add(StrDictionary.GetClientDictionaryString(data.AttrIDList[j]));
                attrNum.Add(SetPersentStr(data.AttrValueList[j], data.AttrIDList[j]));
            }
        }
        root.transform.Find("Title").GetComponent<UILabel>().text = index1;
        root.transform.Find("Num").GetComponent<UILabel>().text = index2;
        UILabel[] array = root.transform.Find("Children").GetComponentsInChildren<UILabel>();
        for (int j = 0; j < 2; j++)
        {
            array[j].text = attr[j] + "   " + attrNum[j];
        }
    }

    void SetGroupAttr3(GameObject root, int i)
    {
        string index1 = ""; string index2 = "";
        List<string> attr = new List<string>();
        List<string> attrNum = new List<string>();
        int count = -1;
        List<Shark.Tab_JiLingQiLingGongMingAddAttr> data = Shark.DataInstance<Shark.Tab_JiLingQiLingGongMingAddAttr>.Instance.ListData;
        for (int m = 0; m < data.Count; m++)
        {
            // Only row m == i is used, with the same conditions as GongMingJiaChengCount checked
            // again. If the row does not qualify, count stays -1 and no attribute label is
            // written.
            if (m == i && data[m].GongMingLevel <= mJiLingData.GetQLGongMingLevel(m + 1) && data[m].QiLingType == m + 1)
            {
                index1 = StrDictionary.GetClientDictionaryString(30050071 + i);
                index2 = data[m].GongMingLevel.ToString();
                for (int j = 0; j < data[m].AttrIDList.Count; j++)
                {
                    attr.Add(StrDictionary.GetClientDictionaryString(data[m].AttrIDList[j]));
                    attrNum.Add(SetPersentStr(data[m].AttrValueList[j], data[m].AttrIDList[j]));
                }
                // count is the attribute count of the row that matched.
                count = data[m].AttrIDList.Count;
            }
        }
        root.transform.Find("Title").GetComponent<UILabel>().text = index1;
        root.transform.Find("Num").GetComponent<UILabel>().text = index2;
        // Attr_2 is switched on only for rows with more than two attributes; otherwise it keeps
        // the template's state.
        if (count > 2)
            root.transform.Find("Children/Attr_2").gameObject.SetActive(true);
        UILabel[] array = root.transform.Find("Children").GetComponentsInChildren<UILabel>();
        for (int j = 0; j < count; j++)
        {
            array[j].text = attr[j] + "   " + attrNum[j];
        }
    }

    string SetPersentStr(int i, int j)
    {
        string str = "";
        // Values for attribute IDs 206 to 208 are divided by 10000 and multiplied by 100, so 250
        // becomes 2.5%. Any other ID shows the raw integer.
        if (j >= 206 && j <= 208)
        {
            str = (i / 10000f * 100) + "%";
        }
        else
        {
            str = i.ToString();
        }
        return str;
    }

    void HideLine(Transform root)
    {
        root.Find("Line").gameObject.SetActive(false);
    }

    public void CloseUIBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Utils.SoundId.SoundCancel, 1.0f);
        UIManager.CloseUI(UINameConst.jilingAttr);
    }
    #endregion Method
}
