/*
 * One member row in a guild battle list. Awake caches the name and position labels, and
 * SetGuildBattleMember fills them and stores the member guid that GetMemberGuid returns.
 */
using UnityEngine;
using Shark;

public class GuildBattleMemberUnit : ComponentBase
{
	public UILabel m_NameLabel;
	public UILabel m_PositionLabel;

	private long m_MemberGuid = 0;

    public override void Awake()
    {
		AttributeList component = transform.GetComponent<AttributeList>();

		m_NameLabel = component.m_lstGameObj[0].GetComponent<UILabel>();
		m_PositionLabel = component.m_lstGameObj[1].GetComponent<UILabel>();
    }

	public void SetGuildBattleMember(string name, int position, long guid)
	{
		m_NameLabel.text = name;

		// If the position id has no Tab_GuildPermission row, the position label keeps its previous
		// text.
		var tabData = DataInstance<Tab_GuildPermission>.Instance.GetDataById(position);
		if(tabData != null)
			m_PositionLabel.text = tabData.Name;

		m_MemberGuid = guid;
	}

	public long GetMemberGuid()
	{
		return m_MemberGuid;
	}
}
