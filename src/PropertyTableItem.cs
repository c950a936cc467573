/*
 * Binds a name label and a value label from the first two attribute-list objects on Awake and
 * exposes them for callers to fill.
 */
using UnityEngine;

public class PropertyTableItem : ComponentBase
{
	public UILabel m_nameLabel;
	public UILabel m_valueLabel;

	public override void Awake()
	{
		SetAttributes();
	}

	private void SetAttributes()
	{
		AttributeList attrList = GetAttrList();
		m_nameLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
		m_valueLabel = attrList.m_lstGameObj[1].GetComponent<UILabel>();
	}
}
