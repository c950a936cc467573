/*
 * Fills one team member row with the member's profession icon, name, level and a leader marker
 * shown only when the member's Guid matches the leader Guid.
 */
using Shark;
using UnityEngine;

public class TeamMemberItem : ComponentBase
{
    public UISprite m_MenPaiIcon;
    public UILabel m_MemberName;
    public UILabel m_MemberLevel;
    public GameObject m_Leader;
    public GameObject m_Select;

    string[] m_professionIcons = { "Create-role_icon_occupation_10_on", "Create-role_icon_occupation_20_on", "Create-role_icon_occupation_30_on", "Create-role_icon_occupation_40_on" };

    public void InitItem(TeamMemberInfo vData, long lLeaderGuid)
    {
        // MenPai is mapped to an icon by tens, e.g. 30 gives index 2 and the "_30_on" sprite.
        m_MenPaiIcon.spriteName = m_professionIcons[vData.MenPai / 10 - 1];
        m_MemberName.text = vData.UserName;
        m_MemberLevel.text = vData.Level.ToString() + Utils.Ji;

        if (vData.UserGuid == lLeaderGuid)
        {
            m_Leader.SetActive(true);
        }
        else
        {
            m_Leader.SetActive(false);
        }
    }
}
