using UnityEngine;

/// <summary>
/// One row of the star soul resonances: how many spirits of which quality it needs (label 0), lit
/// when reached and grey otherwise, with its active mark (object 0) shown when reached.
/// </summary>
public class StarSoulMutualBenefit : ComponentBase
{
    private UILabel m_DescLabel;
    private GameObject m_ActiveObj;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_DescLabel = attr.m_lstLabel[0];
        m_ActiveObj = attr.m_lstGameObj[0];
    }

    public void UpdateInfo(StarSoulHJGM data)
    {
        if (data == null || data.mData == null)
        {
            return;
        }
        UIManager.SetLabel(m_DescLabel, string.Format("{0} x{1}", data.mQuantityDesc, data.mData.StarCount));
        m_DescLabel.color = data.mIsActive ? Color.white : Color.gray;
        m_ActiveObj.SetActive(data.mIsActive);
    }
}
