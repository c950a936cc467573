/*
 * Fills one ranking row from a GuildTotalPointData and a zero-based position. Awake must run
 * first, because InitItem writes to the label and sprite references that Awake takes from the
 * attribute list.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 帮会炼气排行的一行：名次（前三名显示名次图标，其余显示数字）、帮会名与总积分。
/// AttributeList：标签 0 名次，1 帮会名，2 积分；精灵 0 名次图标。
/// </summary>
public class GuildGasRefiningRankItem : ComponentBase
{
    private UILabel m_RankLabel;
    private UILabel m_NameLabel;
    private UILabel m_PointLabel;
    private UISprite m_RankSprite;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_RankLabel = attrList.m_lstLabel[0];
        m_NameLabel = attrList.m_lstLabel[1];
        m_PointLabel = attrList.m_lstLabel[2];
        m_RankSprite = attrList.m_lstSprite[0];
    }

    // index 从 0 开始，显示为名次 index + 1
    public void InitItem(GuildTotalPointData vData, int index)
    {
        int rank = index + 1;
        bool bTopThree = rank <= 3;
        // The sprite and the rank label are switched as a pair, so only one shows. Index 2 gives
        // rank 3 and sprite "Rank_3"; index 3 gives rank 4 as text.
        m_RankSprite.gameObject.SetActive(bTopThree);
        m_RankLabel.gameObject.SetActive(!bTopThree);
        if (bTopThree)
        {
            m_RankSprite.spriteName = "Rank_" + rank;
        }
        else
        {
            UIManager.SetLabel(m_RankLabel, rank.ToString());
        }
        // A null vData still blanks the name and shows 0 points, so a reused row keeps nothing
        // from the previous guild.
        UIManager.SetLabel(m_NameLabel, vData != null ? vData.GuildName : string.Empty);
        UIManager.SetLabel(m_PointLabel, vData != null ? vData.TotalPoint.ToString() : "0");
    }
}
