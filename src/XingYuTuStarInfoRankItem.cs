/*
 * Fills one row of the star panel's share ranking from a zero-based rank index, a name and a
 * score.
 */
using UnityEngine;

public class XingYuTuStarInfoRankItem : ComponentBase
{
    private GameObject m_RankNum1;
    private GameObject m_RankNum2;
    private GameObject m_RankNum3;
    private UILabel m_RankNum;
    private UILabel m_RankName;
    private UILabel m_RankScore;

    public override void Awake()
    {
        InitVariables();
        OnEnable();
    }

    private void InitVariables()
    {
        AttributeList attributeList = GetAttrList();
        m_RankNum1 = attributeList.m_lstGameObj[0];
        m_RankNum2 = attributeList.m_lstGameObj[1];
        m_RankNum3 = attributeList.m_lstGameObj[2];
        m_RankNum = attributeList.m_lstLabel[0];
        m_RankName = attributeList.m_lstLabel[1];
        m_RankScore = attributeList.m_lstLabel[2];
    }

    /// <summary>
    /// Indices 0, 1 and 2 each show their own rank object and hide the number. From index 3 on,
    /// only the number label shows, as the index plus one; for example, index 4 shows 5.
    /// </summary>
    public void SetUI(int rankIndex, string rankName, int score)
    {
        m_RankNum1.SetActive(rankIndex == 0);
        m_RankNum2.SetActive(rankIndex == 1);
        m_RankNum3.SetActive(rankIndex == 2);
        m_RankNum.gameObject.SetActive(rankIndex > 2);
        m_RankNum.text = (rankIndex + 1).ToString();
        m_RankName.text = rankName;
        m_RankScore.text = score.ToString();
    }
}
