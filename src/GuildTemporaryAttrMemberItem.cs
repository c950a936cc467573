/*
 * Shows one SMDGuildMember as a row. Awake must run before SetGuildMemberListItem, which writes
 * into the label and marker references that Awake cached.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 帮会临时祝福统计栏的一行成员：名字、等级、本次捐献次数/累计捐献次数、请求次数与在线状态。
/// AttributeList：标签 0 名字，1 等级，2 本次捐献，3 累计捐献，4 请求次数；物体 0 在线标记。
/// </summary>
public class GuildTemporaryAttrMemberItem : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private UILabel m_NowDonationLabel;
    private UILabel m_AllDonationLabel;
    private UILabel m_RequestLabel;
    private GameObject m_OnlineObj;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_LevelLabel = attrList.m_lstLabel[1];
        m_NowDonationLabel = attrList.m_lstLabel[2];
        m_AllDonationLabel = attrList.m_lstLabel[3];
        m_RequestLabel = attrList.m_lstLabel[4];
        m_OnlineObj = attrList.m_lstGameObj[0];
    }

    public void SetGuildMemberListItem(SMDGuildMember vMember)
    {
        // A null member returns at once and leaves the row showing whatever it showed before.
        if (vMember == null)
        {
            return;
        }
        UIManager.SetLabel(m_NameLabel, vMember.CharName);
        UIManager.SetLabel(m_LevelLabel, vMember.CharLevel.ToString());
        // The donation and request counts appear as plain integer text.
        UIManager.SetLabel(m_NowDonationLabel, vMember.NowDonationNum.ToString());
        UIManager.SetLabel(m_AllDonationLabel, vMember.AllDonationNum.ToString());
        UIManager.SetLabel(m_RequestLabel, vMember.NowRequestNum.ToString());
        // The marker is set on every call, so a reused row follows the new member's online state.
        m_OnlineObj.SetActive(vMember.IsOnline);
    }
}
