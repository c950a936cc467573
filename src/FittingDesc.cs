using System;
using Shark;

/// <summary>
/// The description box of the fitting room: the chosen piece's name and how long it is held
/// (not owned, permanent, or until when).
/// </summary>
public class FittingDesc : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_TimeLabel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_TimeLabel = attrList.m_lstLabel[1];
    }

    public void Init(FittingNode vNode)
    {
        if (vNode == null)
        {
            return;
        }
        Tab_FittingBase vData = DataInstance<Tab_FittingBase>.Instance.GetDataById(vNode.Id);
        m_NameLabel.text = vData != null ? vData.Name : string.Empty;
        if (vNode.UnGet)
        {
            m_TimeLabel.text = "--";
        }
        else if (vNode.Time == -1)
        {
            m_TimeLabel.text = "∞";
        }
        else
        {
            // Time is the end of the hold in server seconds.
            DateTime end = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(vNode.Time).ToLocalTime();
            m_TimeLabel.text = end.ToString("yyyy-MM-dd HH:mm");
        }
    }
}
