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
}
