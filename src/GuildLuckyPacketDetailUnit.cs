/*
 * Fills one entry of a lucky-packet detail list. Awake binds the head icon, name, amount and
 * currency sprite from AttributeList object slots 0 to 3, and SetGuildLuckyPacketDetailUnit writes
 * a player's icon, name and amount into them.
 */
using Shark;
using UnityEngine;

public class GuildLuckyPacketDetailUnit : ComponentBase
{
    public UISprite m_HeadIcon;
    public UILabel m_NameLabel;
    public UILabel m_ShowLabel;
    public UISprite m_ShowSprite;

    public override void Awake()
    {
        var ls = transform.GetComponent<AttributeList>();
        m_HeadIcon = ls.m_lstGameObj[0].GetComponent<UISprite>();
        m_NameLabel = ls.m_lstGameObj[1].GetComponent<UILabel>();
        m_ShowLabel = ls.m_lstGameObj[2].GetComponent<UILabel>();
        m_ShowSprite = ls.m_lstGameObj[3].GetComponent<UISprite>();
    }
    public void SetGuildLuckyPacketDetailUnit(int menPai, string name, int money, int moneyType, long guild, int sex)//0男，，1女
    {
        GameManager.Instance.SetHeadIcon(m_HeadIcon, menPai, sex);
        // The name gets one color tag when guild equals the main player's GUID and another
        // otherwise.
        if (guild == Singleton<ObjManager>.Instance.MainPlayer.GUID)
        {
            m_NameLabel.text = "[34BA45]" + name;
        }
        else
        {
            m_NameLabel.text = "[D9BB00]" + name;
        }
        m_ShowLabel.text = money.ToString();
        // moneyType 1 selects "gold_new_003"; any other value selects "gold_new_001".
        m_ShowSprite.spriteName = moneyType == 1 ? "gold_new_003" : "gold_new_001";
    }    
}
