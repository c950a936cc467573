/*
 * Shows a popup listing the gem group bonuses the player has reached. Awake binds the scroll view,
 * grid, row template and background, and hooks the close button. It then creates the itemRoot01
 * node once and builds the list right away. UpdateEffect checks six slots, components 1 to 3 at
 * positions 0 and 1. It adds a row only where GetSuitedTab reports a reached tier, so the popup
 * shows between zero and six rows. After filling, it hides the first row's divider and lays out
 * the grid and the scroll view again.
 */
using Games.Item;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class TipStoneEffect : ComponentBase
{
    // 宝石总效果列表
    public UIScrollView m_EffectScrollView;
    public UIGrid m_EffectGrid;
    public GameObject m_StoneEffectItemObj;
    GameObject itemRoot01;
    ///背景icon
    public UISprite m_BgIcon;


    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_EffectScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_EffectGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_StoneEffectItemObj = attrList.m_lstGameObj[2];
        m_BgIcon = attrList.m_lstGameObj[3].GetComponent<UISprite>();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
        // The node is only created when missing, so a second Awake reuses it.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        Dictionary<int, List<EquipSetStone>> stoneDict = GameManager.gameManager.EquipSetStoneManager.GetStoneDict();
        UpdateEffect(stoneDict);
    }

    private void UpdateEffect(Dictionary<int, List<EquipSetStone>> vStoneList)
    {
        NGUITools.HideChildren(m_EffectGrid, itemRoot01, 0);

        for (int component = 1; component <= 3; component++)
        {
            for (int position = 0; position <= 1; position++)
            {
                var tuple = GameManager.gameManager.EquipSetStoneManager.GetSuitedTab(component, position);
                var lastData = tuple.Item1;
                var totalLevel = tuple.Item2;
                if (lastData != null)
                {
                    GameObject go = NGUITools.GetChild(m_EffectGrid.gameObject, itemRoot01, m_StoneEffectItemObj);
                    SetGroupAttr(go, lastData);
                }
            }
        }

        // The guard keeps GetChild(0) from running on an empty grid.
        if (m_EffectGrid.transform.childCount > 0)
        {
            HideLine(m_EffectGrid.GetChild(0));
        }

        m_EffectGrid.Reposition();
        // The scroll view is reset after Reposition so its bounds follow the new row layout.
        m_EffectScrollView.ResetPosition();
    }
    float m_TmpHeight = 0;
    private void SetGroupAttr(GameObject root, Shark.Tab_EquipSetStoneGroupAttr data)
    {
        // The quality color is always used here and there is never a grey state. The heading shows
        // the tier's own level rather than a running total.
        string color = ColorManager.EquipSetStoneColor[data.Quality];
        root.transform.Find("Title").GetComponent<UILabel>().text = EquipSetStoneManager.GetNameOfGroup(data.StoneType, data.EquipType);
        root.transform.Find("Num").GetComponent<UILabel>().text = GameManager.gameManager.EquipSetStoneManager.GetCountStringOfGroup(data.StoneType, data.EquipType);
        root.transform.Find("TotalLevelTitle").GetComponent<UILabel>().text = color + StrDictionary.GetClientDictionaryString("#{1662430}", data.Level);

        // The Children node needs a label for each attribute of the tier, or the indexing throws.
        UILabel[] children = root.transform.Find("Children").GetComponentsInChildren<UILabel>();
        for (int i = 0; i < data.AttrIDList.Count; i++)
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(color);
            sb.Append(StrDictionary.GetClientDictionaryString(data.AttrIDList[i]));
            sb.Append("+");
            sb.Append(UIManager.GetAttrValueTxt(data.AttrValueList[i], (Shark.EPropertyType)data.AttrIDList[i]));
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            children[i].text = str;
        }
    }

    private void HideLine(Transform root)
    {
        // Expects a child named Line, since Find returning null would throw on .gameObject.
        root.Find("Line").gameObject.SetActive(false);
    }

    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.TipStoneEffect);
    }



}
