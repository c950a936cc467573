/*
 * Fills one lucky-packet notice. Awake binds the time, sender and content labels from
 * AttributeList object slots 0 to 2. SetGuildLuckyPacketNoticeUnit formats the packet's time and
 * builds the content text from a client dictionary string whose id is the Announcement string.
 */
using System;
using System.Text;
using Shark;
using UnityEngine;

public class GuildLuckyPacketNoticeUnit : ComponentBase
{
    public UILabel m_TimeLabel;
    public UILabel m_NameLabel;
    public UILabel m_ContentLabel; 

    public override void Awake()
    {
        var ls = transform.GetComponent<AttributeList>();
        m_TimeLabel = ls.m_lstGameObj[0].GetComponent<UILabel>();
        m_NameLabel = ls.m_lstGameObj[1].GetComponent<UILabel>();
        m_ContentLabel = ls.m_lstGameObj[2].GetComponent<UILabel>();
    }
    public void SetGuildLuckyPacketNoticeUnit(SMDGuildLuckyPacket LuckyPacket)
    {
        // Time is read as DateTime ticks and written as year-month-day hour:minute with only the
        // minute zero-padded: minute 5 becomes "05" while hour 9 stays "9".
        DateTime dt = new DateTime(LuckyPacket.Time);
        StringBuilder SB = MyStrBuilder.Get(); 
        SB.Append(dt.Year);
        SB.Append("-");
        SB.Append(dt.Month);
        SB.Append("-");
        SB.Append(dt.Day);
        SB.Append(" ");
        SB.Append(dt.Hour);
        SB.Append(":");
        if (dt.Minute < 10)
        {
            SB.Append("0");
        }

        SB.Append(dt.Minute);
        string s = SB.ToString();
        MyStrBuilder.Recycle(SB);
        m_TimeLabel.text = s;
        m_NameLabel.text = LuckyPacket.SenderName;
        string param = string.Format("#{{{0}}}", LuckyPacket.Announcement);
        // Announcement must parse as an int for types 1, 2 and 4, or int.Parse throws. Type 1
        // passes Recharge before MoneyNum only when RechargeSpecified is set, and any other type
        // leaves the content label unchanged.
        if (LuckyPacket.Type == 1)
        {
            if (LuckyPacket.RechargeSpecified)
            {
                m_ContentLabel.text = StrDictionary.GetClientDictionaryString(int.Parse(LuckyPacket.Announcement), LuckyPacket.Recharge, LuckyPacket.MoneyNum);
            }
            else
            {
                m_ContentLabel.text = StrDictionary.GetClientDictionaryString(int.Parse(LuckyPacket.Announcement), LuckyPacket.MoneyNum);
            }
        }
        else if (LuckyPacket.Type == 2)
        {
            m_ContentLabel.text = StrDictionary.GetClientDictionaryString(int.Parse(LuckyPacket.Announcement), LuckyPacket.Content);
        }
        else if (LuckyPacket.Type == 4)
        {
            m_ContentLabel.text = StrDictionary.GetClientDictionaryString(int.Parse(LuckyPacket.Announcement), LuckyPacket.Recharge);
        }
    }
}
