/*
 * Awake must run before FillPanelAttr, since it caches both labels from GetAttrList; Init and
 * FillPanelAttr then rewrite both labels from the button's m_tb row.
 */
using System.Text;
using Shark;

/// <summary>
/// The right side of the title window for one title: its name (label 0) and the attributes
/// owning it gives (label 1), one a line.
/// </summary>
public class TitleSubRightPanel : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_AttrLabel;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_NameLabel = attr.m_lstLabel[0];
        m_AttrLabel = attr.m_lstLabel[1];
    }

    public void Init(SubTitleTableItemBtn stti, SubTitleTableItemBtn currentItem, UIGrid subTypeGrid)
    {
        // The given button wins; currentItem is the fallback when it is null.
        SubTitleTableItemBtn item = stti != null ? stti : currentItem;
        FillPanelAttr(item);
    }

    public void FillPanelAttr(SubTitleTableItemBtn item)
    {
        Tab_TitleBase tb = item != null ? item.m_tb : null;
        // No button or no row blanks both labels rather than leaving the previous title shown.
        if (tb == null)
        {
            UIManager.SetLabel(m_NameLabel, "");
            UIManager.SetLabel(m_AttrLabel, "");
            return;
        }
        UIManager.SetLabel(m_NameLabel, tb.Name);
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < tb.OwnAttrIDList.Count; i++)
        {
            // Ids of 0 or below are skipped, while values still pair by index: ids [3, 0, 5] with
            // values [10, 20] give id 3 with 10 and id 5 with 0, since the value list runs out.
            if (tb.OwnAttrIDList[i] <= 0)
            {
                continue;
            }
            int nValue = i < tb.OwnAttrValueList.Count ? tb.OwnAttrValueList[i] : 0;
            if (sb.Length > 0)
            {
                sb.Append("\n");
            }
            sb.Append(UIManager.GetAttrNameById(tb.OwnAttrIDList[i])).Append(" +")
              .Append(UIManager.GetAttrValueTxt(nValue, (EPropertyType)tb.OwnAttrIDList[i]));
        }
        UIManager.SetLabel(m_AttrLabel, sb.ToString());
    }
}
