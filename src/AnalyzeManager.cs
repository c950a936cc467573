using System.Collections.Generic;
using Shark;

/// <summary>
/// The "become stronger" analysis: one AnalyzeLogic per Tab_StrengthenBase row, made by
/// InitLogics when the game starts.
/// </summary>
public class AnalyzeManager
{
    private Dictionary<int, AnalyzeLogic> m_Logics = new Dictionary<int, AnalyzeLogic>();

    public void InitLogics()
    {
        m_Logics.Clear();
        foreach (var pair in DataInstance<Tab_StrengthenBase>.Instance.GetData())
        {
            m_Logics[pair.Key] = new AnalyzeLogic(pair.Key);
        }
    }

    public AnalyzeLogic GetLogic(int nId)
    {
        AnalyzeLogic logic;
        if (!m_Logics.TryGetValue(nId, out logic))
        {
            logic = new AnalyzeLogic(nId);
            m_Logics[nId] = logic;
        }
        return logic;
    }
}
