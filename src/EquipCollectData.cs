using System.Collections.Generic;
using Shark;

/// <summary>
/// The equipment collection: per grade (JieLevel, a Tab_EquipCollectClass row) the pieces the
/// server counts as collected and how far each suit (Tab_EquipCollectSuitInfo) is activated.
/// The collection screen keeps its current selection here (left grade, centre suit) and the
/// lists of the selected grade.
/// </summary>
public class EquipCollectData
{
    /// <summary>The server's collection, one unit per grade.</summary>
    public List<SMDCollectUnit> EquipCollectList = new List<SMDCollectUnit>();

    /// <summary>Collected piece ids of the selected grade.</summary>
    public List<int> m_CollectIDList = new List<int>();
    /// <summary>Activation progress of the selected grade's suits.</summary>
    public List<SMDActivateProcess> m_ProcessList = new List<SMDActivateProcess>();
    /// <summary>Suit id to activated threshold count, for the selected grade.</summary>
    public Dictionary<int, int> CProcessDic = new Dictionary<int, int>();
    /// <summary>Pieces of the selected suit.</summary>
    public List<Tab_EquipCollectBase> CSelectEquipList = new List<Tab_EquipCollectBase>();

    public int LSelectID = -1;
    public int CSelectID = -1;

    private SMDCollectUnit GetUnit(int jieLevel)
    {
        for (int i = 0; i < EquipCollectList.Count; i++)
        {
            if (EquipCollectList[i].JieLevel == jieLevel)
            {
                return EquipCollectList[i];
            }
        }
        return null;
    }

    /// <summary>Thresholds of the suit already activated on the server.</summary>
    private int GetProcessIndex(SMDCollectUnit unit, int suitId)
    {
        if (unit == null || unit.ProcessInfo == null)
        {
            return 0;
        }
        for (int i = 0; i < unit.ProcessInfo.Count; i++)
        {
            if (unit.ProcessInfo[i].ActivateId == suitId)
            {
                return unit.ProcessInfo[i].ProcessIndex;
            }
        }
        return 0;
    }

    /// <summary>A piece counts when a collected piece in the same position is at least as high in grade, quality and star.</summary>
    private static bool IsCollected(SMDCollectUnit unit, Tab_EquipCollectBase piece)
    {
        if (unit == null || unit.CollectedId == null || piece == null)
        {
            return false;
        }
        for (int i = 0; i < unit.CollectedId.Count; i++)
        {
            if (unit.CollectedId[i] <= 0) continue;
            Tab_EquipCollectBase have = DataInstance<Tab_EquipCollectBase>.Instance.GetDataById(unit.CollectedId[i]);
            if (have == null) return false;
            if (have.EquipPos == piece.EquipPos)
            {
                return have.JieLevel >= piece.JieLevel && have.Quality >= piece.Quality && have.Star >= piece.Star;
            }
        }
        return false;
    }

    /// <summary>How many thresholds of the suit the collected pieces reach.</summary>
    private int GetReachedIndex(SMDCollectUnit unit, Tab_EquipCollectSuitInfo suit)
    {
        int hadNum = 0;
        for (int i = 0; i < suit.CollectBaseIDList.Count; i++)
        {
            if (IsCollected(unit, DataInstance<Tab_EquipCollectBase>.Instance.GetDataById(suit.CollectBaseIDList[i])))
            {
                hadNum++;
            }
        }
        int reached = 0;
        for (int i = 0; i < suit.UnLockNumList.Count; i++)
        {
            if (suit.UnLockNumList[i] <= hadNum)
            {
                reached = i + 1;
            }
        }
        return reached;
    }

    /// <summary>The suit can activate a threshold beyond the server's recorded progress.</summary>
    public bool CBottomRedPoint(int suitId, int jieLevel)
    {
        Tab_EquipCollectSuitInfo suit = DataInstance<Tab_EquipCollectSuitInfo>.Instance.GetDataById(suitId);
        if (suit == null) return false;
        SMDCollectUnit unit = GetUnit(jieLevel);
        return GetReachedIndex(unit, suit) > GetProcessIndex(unit, suitId);
    }

    /// <summary>Some suit of the grade can activate a threshold.</summary>
    public bool LTypeRedpoint(int jieLevel)
    {
        Tab_EquipCollectClass cls = DataInstance<Tab_EquipCollectClass>.Instance.GetDataById(jieLevel);
        if (cls == null) return false;
        for (int i = 0; i < cls.SuitInfoIDList.Count; i++)
        {
            if (cls.SuitInfoIDList[i] != -1 && CBottomRedPoint(cls.SuitInfoIDList[i], jieLevel))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Every suit of the grade is activated to its last threshold.</summary>
    public bool AllHasActivity(int jieLevel)
    {
        Tab_EquipCollectClass cls = DataInstance<Tab_EquipCollectClass>.Instance.GetDataById(jieLevel);
        if (cls == null) return false;
        SMDCollectUnit unit = GetUnit(jieLevel);
        bool any = false;
        for (int i = 0; i < cls.SuitInfoIDList.Count; i++)
        {
            if (cls.SuitInfoIDList[i] == -1) continue;
            Tab_EquipCollectSuitInfo suit = DataInstance<Tab_EquipCollectSuitInfo>.Instance.GetDataById(cls.SuitInfoIDList[i]);
            if (suit == null) continue;
            any = true;
            if (GetProcessIndex(unit, suit.ID) < suit.UnLockNumList.Count)
            {
                return false;
            }
        }
        return any;
    }

    /// <summary>The score shown on the screen: every threshold activated, over all grades.</summary>
    public int GetTotleScore()
    {
        int score = 0;
        for (int i = 0; i < EquipCollectList.Count; i++)
        {
            if (EquipCollectList[i].ProcessInfo == null) continue;
            for (int j = 0; j < EquipCollectList[i].ProcessInfo.Count; j++)
            {
                score += EquipCollectList[i].ProcessInfo[j].ProcessIndex;
            }
        }
        return score;
    }

    /// <summary>Which grade row to open on: the kept selection, else the first with a red point, else the first.</summary>
    public int SelectLeftIndex()
    {
        List<Tab_EquipCollectClass> list = DataInstance<Tab_EquipCollectClass>.Instance.ListData;
        int nMyLvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        int first = -1;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].UnLockLevel > nMyLvl) continue;
            if (list[i].ID == LSelectID) return i;
            if (first < 0 && LTypeRedpoint(list[i].ID)) first = i;
        }
        return first >= 0 ? first : 0;
    }

    /// <summary>Which suit of the grade to open on: the kept selection, else the first with a red point, else the first.</summary>
    public int SelectCenterIndex(int jieLevel)
    {
        Tab_EquipCollectClass cls = DataInstance<Tab_EquipCollectClass>.Instance.GetDataById(jieLevel);
        if (cls == null) return 0;
        int first = -1;
        for (int i = 0; i < cls.SuitInfoIDList.Count; i++)
        {
            if (cls.SuitInfoIDList[i] == -1) continue;
            if (cls.SuitInfoIDList[i] == CSelectID) return i;
            if (first < 0 && CBottomRedPoint(cls.SuitInfoIDList[i], jieLevel)) first = i;
        }
        return first >= 0 ? first : 0;
    }
}
