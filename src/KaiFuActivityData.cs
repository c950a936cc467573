using System.Collections.Generic;

/// <summary>
/// The opening (KaiFu) activities by tab type: the stage each tab's activity is in (used to sort
/// the tabs: 0 running, 1 opens tomorrow, 2 locked, 3 over), which tabs have rewards to take,
/// and the opening ranking's own red point.
/// </summary>
public class KaiFuActivityData
{
    public const int StageRunning = 0;
    public const int StageTomorrow = 1;
    public const int StageLocked = 2;
    public const int StageOver = 3;

    private Dictionary<int, int> m_TabStage = new Dictionary<int, int>();
    private HashSet<int> m_TabRed = new HashSet<int>();
    public bool PaiHangRedPoint = false;

    public void SetTabRedPoint(int nType, bool bRed)
    {
        if (bRed) m_TabRed.Add(nType); else m_TabRed.Remove(nType);
    }

    public int GetSortActivityTagStage(int nType)
    {
        int stage;
        return m_TabStage.TryGetValue(nType, out stage) ? stage : StageLocked;
    }

    public bool IsLock(int nType)
    {
        return GetSortActivityTagStage(nType) == StageLocked;
    }

    public bool IsTomorrowDayOpen(int nType)
    {
        return GetSortActivityTagStage(nType) == StageTomorrow;
    }

    public bool CheckTabRedPoint(int nType)
    {
        return m_TabRed.Contains(nType) && GetSortActivityTagStage(nType) == StageRunning;
    }

    public bool CheckKaiFuPaiHangRedPoint()
    {
        return PaiHangRedPoint;
    }
}
