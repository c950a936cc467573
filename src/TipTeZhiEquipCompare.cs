using Shark;

/// <summary>
/// The compare tip of two XingHun TeZhi (trait) items: the one worn (label 0) beside the one
/// chosen (label 1), by their item names.
/// </summary>
public class TipTeZhiEquipCompare : ComponentBase
{
    private UILabel m_LeftLabel;
    private UILabel m_RightLabel;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_LeftLabel = attr.m_lstLabel[0];
        m_RightLabel = attr.m_lstLabel[1];
    }

    public void InitCompare(SMDTeZhiItem equiped, SMDTeZhiItem selected)
    {
        UIManager.SetLabel(m_LeftLabel, GetItemName(equiped));
        UIManager.SetLabel(m_RightLabel, GetItemName(selected));
    }

    private static string GetItemName(SMDTeZhiItem item)
    {
        if (item == null)
        {
            return "";
        }
        Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.Id);
        return tab != null ? tab.Name : "";
    }
}
