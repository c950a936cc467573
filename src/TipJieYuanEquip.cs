/*
 * Init looks up the item's row, sets its name, writes one line per positive attribute id and shows
 * the get-path object only when asked for and the row has one; Awake must run first to cache the
 * parts.
 */
using System.Text;
using Shark;
using UnityEngine;

/// <summary>
/// The tip of a JieYuan equipment (Tab_JieYuanBase): its name (label 0), its base attributes one
/// a line (label 1), and the way to get it (object 0) when asked for.
/// </summary>
public class TipJieYuanEquip : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_AttrLabel;
    private GameObject m_GetPathObj;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_NameLabel = attr.m_lstLabel[0];
        m_AttrLabel = attr.m_lstLabel[1];
        m_GetPathObj = attr.m_lstGameObj[0];
    }

    public void Init(SMDJieYuanItemUnit item, bool bIsGetPath)
    {
        Tab_JieYuanBase tab = item != null ? DataInstance<Tab_JieYuanBase>.Instance.GetDataById(item.Id) : null;
        // A null item or a missing row leaves every part as it was.
        if (tab == null)
        {
            return;
        }
        UIManager.SetLabel(m_NameLabel, tab.Name);
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < tab.BaseAttrIdList.Count; i++)
        {
            if (tab.BaseAttrIdList[i] <= 0)
            {
                continue;
            }
            // An id beyond the value list gets 0 instead of throwing.
            int nValue = i < tab.BaseAttrValueList.Count ? tab.BaseAttrValueList[i] : 0;
            // Ids [5, 0, 7] give two lines joined by one newline, with none trailing.
            if (sb.Length > 0)
            {
                sb.Append("\n");
            }
            sb.Append(UIManager.GetAttrNameById(tab.BaseAttrIdList[i])).Append(" +")
              .Append(UIManager.GetAttrValueTxt(nValue, (EPropertyType)tab.BaseAttrIdList[i]));
        }
        UIManager.SetLabel(m_AttrLabel, sb.ToString());
        m_GetPathObj.SetActive(bIsGetPath && tab.GetPathId > 0);
    }
}
