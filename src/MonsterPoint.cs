/*
 * Holds a point marker's main sprite, red sprite, name label and effect object, which Awake fills
 * from the attribute list before any other code uses them.
 */
using UnityEngine;
using Shark;

public class MonsterPoint : ComponentBase
{
    public UISprite m_mainPointSprite;
    public UISprite m_redPointSprite;
    public UILabel m_nameLabel;
    public GameObject m_effect;
    public string effectName = "";
    public Tab_MiniMap m_data;
    // Use this for initialization
    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList component = GetAttrList();
        // Object slots 0 to 3 must stay in this order.
        m_mainPointSprite = component.m_lstGameObj[0].GetComponent<UISprite>();
        m_redPointSprite = component.m_lstGameObj[1].GetComponent<UISprite>();
        m_nameLabel = component.m_lstGameObj[2].GetComponent<UILabel>();
        m_effect = component.m_lstGameObj[3];
    }

}
