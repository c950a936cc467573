using System.Collections.Generic;
using Shark;

/// <summary>
/// The treasure hunt boards (ancient seal searches), one per Tab_ActivityAncientSealSearch row in
/// table order (hunt index 1, 2, ...), with which board and square the UI has selected and the
/// "don't ask again" choices of its four confirm boxes. A board the server has not opened
/// (lock bit set) has progress -1.
/// </summary>
public class AcTreasureHuntDataList
{
    private List<int> m_HuntIds = new List<int>();
    private Dictionary<int, AcTreasureHuntData> m_Datas = new Dictionary<int, AcTreasureHuntData>();
    private int m_LockStatus = -1;
    private int m_LastOpenHuntId = -1;

    public int CurSelectedIndex = -1;
    public int CurSelectedHuntItemIndex = -1;
    public bool IsCheckSelected = false;
    public bool IsCheckSelected2 = false;
    public bool IsCheckSelected3 = false;
    public bool IsCheckSelected4 = false;

    private List<int> HuntIds
    {
        get
        {
            if (m_HuntIds.Count == 0)
            {
                foreach (var pair in DataInstance<Tab_ActivityAncientSealSearch>.Instance.GetData())
                {
                    m_HuntIds.Add(pair.Key);
                }
                m_HuntIds.Sort();
            }
            return m_HuntIds;
        }
    }

    /// <summary>Takes all boards from the server (unit i is hunt index i + 1).</summary>
    public void SetData(SMDAncientSealData data)
    {
        m_LockStatus = data.LockStatus;
        for (int i = 0; i < data.AncientSealUnits.Count && i < HuntIds.Count; i++)
        {
            AcTreasureHuntData huntData = GetHuntDataById(HuntIds[i], true);
            huntData.SetData(data.AncientSealUnits[i]);
            if (!IsLocked(i + 1))
            {
                m_LastOpenHuntId = HuntIds[i];
            }
        }
    }

    /// <summary>Hunt index (from 1) of a hunt id, 0 when unknown.</summary>
    public int GetHuntIndex(int nHuntId)
    {
        return HuntIds.IndexOf(nHuntId) + 1;
    }

    /// <summary>Hunt id of a hunt index (from 1), -1 when out of range.</summary>
    public int GetHuntId(int nIndex)
    {
        return nIndex >= 1 && nIndex <= HuntIds.Count ? HuntIds[nIndex - 1] : -1;
    }

    private bool IsLocked(int nIndex)
    {
        return m_LockStatus < 0 || BitOperator.GetBitFlag(m_LockStatus, nIndex - 1);
    }

    public AcTreasureHuntData GetHuntDataById(int nHuntId, bool bCreate)
    {
        AcTreasureHuntData data;
        if (!m_Datas.TryGetValue(nHuntId, out data) && bCreate)
        {
            data = new AcTreasureHuntData(nHuntId);
            m_Datas[nHuntId] = data;
        }
        return data;
    }

    /// <summary>Progress in percent of a hunt, -1 while it is locked.</summary>
    public float GetHuntPro(int nHuntId)
    {
        int index = GetHuntIndex(nHuntId);
        if (index <= 0 || IsLocked(index))
        {
            return -1f;
        }
        AcTreasureHuntData data = GetHuntDataById(nHuntId, false);
        return data != null ? data.Progress : 0f;
    }

    /// <summary>The last hunt the player has opened, -1 when none.</summary>
    public int GetHuntEnterLastOpen()
    {
        return m_LastOpenHuntId;
    }

    public bool IsRedCanShowMainItem(int nHuntId)
    {
        AcTreasureHuntData data = GetHuntDataById(nHuntId, false);
        return data != null && GetHuntPro(nHuntId) >= 0 && data.HasRewardToTake();
    }

    public bool IsRedCanShowMain()
    {
        for (int i = 0; i < HuntIds.Count; i++)
        {
            if (IsRedCanShowMainItem(HuntIds[i]))
            {
                return true;
            }
        }
        return false;
    }
}
