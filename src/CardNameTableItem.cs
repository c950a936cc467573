/*
 * Holds the name label that it takes from the first game-object slot of its attribute list when it
 * wakes.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 卡牌名item
/// </summary>
public class CardNameTableItem : ComponentBase
{
    public UILabel m_nameLabel;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList al = GetAttrList();
        m_nameLabel = al.m_lstGameObj[0].GetComponent<UILabel>();
    }
}
