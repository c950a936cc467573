/*
 * Fills one suit-bonus row: a title naming how many pieces unlock the tier, then one label per
 * attribute with its value. The whole row is tinted green when the tier counts as reached and dark
 * otherwise.
 */
using Shark;
using UnityEngine;

public class EquipCollectAttrItem : ComponentBase
{
    public const string m_GreenColor = "[34BA45]";
    public const string m_GrayColor = "[4e3831]";

    private UIGrid m_Grid;
    private GameObject m_Item;

    private UILabel m_TitleName;

    private GameObject itemRoot01;

    #region Frame
    public override void Awake()
    {
        // Created before base.Awake so the root exists before any InitAttr call passes it to
        // HideChildren and GetChild.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        base.Awake();
        InitInspector();
    }
    private void InitInspector()
    {
        AttributeList atList = GetAttrList();

        m_Grid = atList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_Item = atList.m_lstGameObj[1];
        m_TitleName = atList.m_lstLabel[0];
    }


    #endregion


    public void InitAttr(int unlockCount,int unlocakIndex ,Tab_EquipCollectSuit vSuit,int activityCount,bool hasGet)
    {
        if (vSuit == null) return;
        // Green only when hasGet is true and activityCount is greater than the row index. For
        // example, activityCount 2 makes rows 0 and 1 green and row 2 gray.
        string nowType = (activityCount - 1 >= unlocakIndex && hasGet) ? m_GreenColor : m_GrayColor;

        m_TitleName.text = nowType + StrDictionary.GetClientDictionaryString(2000155, unlockCount);

        // Clears the rows shown last time; itemRoot01 is the same root later given to GetChild for
        // each new row.
        NGUITools.HideChildren(m_Grid, this.itemRoot01);


        for (int t = 0; t < vSuit.AttrList.Count; t++)
        {
            // -1 marks an unused attribute slot; AttrValueList is read at the same index for the
            // value.
            if (vSuit.AttrList[t] == -1) continue;

            GameObject gameObject = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
            gameObject.name = vSuit.AttrList[t].ToString();
            UILabel typeLabel = gameObject.GetComponent<UILabel>();
            typeLabel.text = nowType + StrDictionary.GetClientDictionaryString(vSuit.AttrList[t]);
            UILabel numLabel = gameObject.transform.Find("Num").GetComponent<UILabel>();
            numLabel.text = nowType + "+" + vSuit.AttrValueList[t].ToString();
        }


        // Re-lays out the grid after rows have been shown or hidden.
        m_Grid.Reposition();
    }
}
