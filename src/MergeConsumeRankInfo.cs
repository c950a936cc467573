/*
 * Fills one row of a rank list: a medal sprite or a numbered label for the place, an optional
 * highlight background, and the entry's name and value. Awake must bind the widgets before
 * OnInitData is called.
 */
using UnityEngine;
using Shark;

public class MergeConsumeRankInfo : ComponentBase
{
    UISprite m_RankNum1;
    UILabel m_RankNum2;
    
    UILabel m_NameLabel;
    UILabel m_ValueLabel;
    UISprite m_Bg;
    UILabel m_VipLabel;
    string[] m_NumIcons;
    string[] m_NumBg;
    
    /// <summary>
    /// 初始化
    /// </summary>
    public override void Awake()
    {
        m_NumIcons = new string[] { "paiming_01", "paiming_02", "paiming_03" };
        m_NumBg = new string[] { "RankTop1", "RankTop2", "RankTop3" };

        AttributeList _AttributeList = GetAttrList();
        // Slots 0 to 3 of the attribute list must hold the sprite and then the three labels in
        // this order; the background comes from a child named Bg.
        m_RankNum1 = _AttributeList.m_lstGameObj[0].GetComponent<UISprite>();
		m_RankNum2 = _AttributeList.m_lstGameObj[1].GetComponent<UILabel>();
        m_NameLabel = _AttributeList.m_lstGameObj[2].GetComponent<UILabel>();
        m_ValueLabel = _AttributeList.m_lstGameObj[3].GetComponent<UILabel>();

        m_Bg = transform.Find("Bg").GetComponent<UISprite>();        
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="rankUnit"></param>
    /// <param name="nIndex"></param>
    public void OnInitData(SMDRankUnit rankUnit, int nIndex, bool isSelf = false)
    {
        if (rankUnit == null)
        {
            return;
        }
		
        // nIndex is zero-based. Values 0 to 2 pick a medal sprite, and any other value shows
        // nIndex + 1 as text, so index 5 shows 6.
        InitRankIcon(nIndex);

		// Rows for the player's own entry keep whatever background they already have.
		if (!isSelf)
		{
			InitItemBg(nIndex);
		}
        

        m_NameLabel.text = rankUnit.StrParam1;
        // StrParam1 is shown as the name and IntParam1 as the value.
        m_ValueLabel.text = rankUnit.IntParam1.ToString();
    }

    /// <summary>
    /// 排名图标
    /// </summary>
    private void InitRankIcon(int nIndex)
    {
        switch (nIndex)
        {
            case 0:
            case 1:
            case 2:

                m_RankNum2.gameObject.SetActive(false);
                m_RankNum1.gameObject.SetActive(true);
                m_RankNum1.spriteName = m_NumIcons[nIndex];
                break;
            default:

                m_RankNum2.gameObject.SetActive(true);
                m_RankNum1.gameObject.SetActive(false);
                m_RankNum2.text = (nIndex + 1).ToString();
                break;
        }
    }

    /// <summary>
    /// 排名背景图
    /// </summary>
    /// <param name="nIndex"></param>
    private void InitItemBg(int nIndex)
    {
        switch (nIndex)
        {
            case 0:
            case 1:
            case 2:
                m_Bg.gameObject.SetActive(true);
                m_Bg.spriteName = m_NumBg[nIndex];
                break;
            default:
                m_Bg.gameObject.SetActive(false);
                break;
        }
    }
    
}
