using System.Collections.Generic;

/// <summary>
/// The "become stronger" missions the player has finished (Tab_StrengthenBase ids), as the
/// server reports them.
/// </summary>
public class CombatUpData
{
    private List<int> m_FinishList = new List<int>();

    public List<int> GetFinishList()
    {
        return m_FinishList;
    }

    public void SetFinishList(List<int> list)
    {
        m_FinishList.Clear();
        if (list != null)
        {
            m_FinishList.AddRange(list);
        }
    }

    public void AddFinish(int nId)
    {
        if (!m_FinishList.Contains(nId))
        {
            m_FinishList.Add(nId);
        }
    }
}
