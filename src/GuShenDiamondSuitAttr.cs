/*
 * Shows one set-bonus block: a title label and one "name+value" label per usable attribute of a
 * suit config row, laid out in a grid.
 */
using Shark;
using UnityEngine;

public class GuShenDiamondSuitAttr : ComponentBase
{
    private UILabel m_NameLabel;
    private UIGrid m_AttrGrid;
    private GameObject m_AttrGo;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attr = GetAttrList();
        m_AttrGrid = attr.m_lstGameObj[0].GetComponent<UIGrid>();
        m_AttrGo = attr.m_lstGameObj[1];
        m_NameLabel = attr.m_lstLabel[0];
    }

    public void OnInitData(int id, int index)
    {
        Tab_OldGodSuitAttr baseConfig = DataInstance<Tab_OldGodSuitAttr>.Instance.GetDataById(id);
        if (baseConfig == null)
        {
            return;
        }
        // Counts only the labels actually written, so skipped attributes leave no gaps; grid
        // children from this count on are turned off below.
        int columns = 0;
        GameObject obj;
        for(int i=0;i<baseConfig.AttrIdList.Count;i++)
        {
            int attrId = baseConfig.AttrIdList[i];
            int attrValue = baseConfig.AttrValueList[i];
            // Negative ids and values of zero or less are skipped; AttrValueList is read at the
            // same index, so it must be at least as long as AttrIdList.
            if(attrId < 0 || attrValue <=0)
            {
                continue;
            }
            obj = UITool.GetOrCreateGo(columns, m_AttrGrid.transform, m_AttrGo);
            string name = StrDictionary.GetClientDictionaryString(attrId);
            string value = UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId);
            UIManager.SetLabel(obj.GetComponent<UILabel>(),name+"+"+value);
            columns++;
        }
        UITool.SetChildActiveFalse(columns, m_AttrGrid.transform);
        m_AttrGrid.Reposition();
        // Title key is offset by index: index 0 uses key 26632 and index 2 uses 26634.
        UIManager.SetLabel(m_NameLabel,StrDictionary.GetClientDictionaryString(26632+index));
    }
}
