/*
 * Header entry for one god in the suit list: stores the god id and index, shows the god's name,
 * and turns an arrow to mark open or closed.
 */
using Shark;
using UnityEngine;

public class GuShenDiamondSuitMainInfo : ComponentBase
{
    public UILabel m_nameLabel;
    public GameObject m_arrow;
    public int GodId = 0;
    public int Index;

    private bool m_bSelected;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attr = GetAttrList();
        m_nameLabel = attr.m_lstGameObj[0].GetComponent<UILabel>();
        m_arrow = attr.m_lstGameObj[1];
    }

    public void OnInitData(int godId, int index)
    {
        // Saved even when the lookup below fails, in which case the name label keeps its old text.
        GodId = godId;
        Index = index;
        Tab_OldGodUnitBase godBaseConfig = DataInstance<Tab_OldGodUnitBase>.Instance.GetDataById(godId);
        if (godBaseConfig == null)
        {
            return;
        }

        m_nameLabel.text = godBaseConfig.Name;
    }
    
    /// <summary>
    /// Setter keeps the flag and the arrow together: 180 degrees about z when selected, 0
    /// otherwise.
    /// </summary>
    public bool Selected 
    {    
        get => m_bSelected;        
        set {
            m_bSelected = value;
            if (value)
            {
                m_arrow.transform.rotation = Quaternion.Euler(0f, 0f, 180f);
            }
            else
            {
                m_arrow.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            }
        }
    }
}
