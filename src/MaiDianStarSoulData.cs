/// <summary>
/// Keeps a filtered view of the suit records received for the player. Each suit list passed to Init
/// or UpdateData is stored whole in m_oldSuitList, and m_suitList is rebuilt from it, keeping only
/// the suits whose ids GetOpenSuitId returns. GetOpenSuitId walks the Tab_MaiDianSuit table and
/// opens a suit by its Switch rule (player level, or server-open date against Conditon). Failing
/// that, it opens a suit when the player holds an item for one of its parts or already has a part
/// above level 0. RefreshData repeats the filter against current player state without new data, and
/// the red-point checks and lookups read only the filtered m_suitList, so they see nothing until
/// Init or UpdateData has run.
/// </summary>
public class MaiDianStarSoulData
{
    private System.Collections.Generic.List<int> m_activeList;
    /// <summary>
    /// Init, RefreshData and UpdateData clear and refill this same list object rather than
    /// replacing it.
    /// </summary>
    private System.Collections.Generic.List<Shark.SMDMaiDianSuit> m_suitList;
    /// <summary>
    /// The unfiltered suit list as last received; GetOpenSuitId reads part levels from it, so it
    /// must be set before any filtering.
    /// </summary>
    private System.Collections.Generic.List<Shark.SMDMaiDianSuit> m_oldSuitList;
    public System.Collections.Generic.List<int> ActiveList
    {
        get { return m_activeList; }
        set { m_activeList = value; }
    }
    public System.Collections.Generic.List<Shark.SMDMaiDianSuit> SuitList
    {
        get { return m_suitList; }
        set { m_suitList = value; }
    }
    public System.Collections.Generic.List<Shark.SMDMaiDianSuit> OldSuitList
    {
        get { return m_oldSuitList; }
        set { m_oldSuitList = value; }
    }

    /// <summary>
    /// Starts with empty lists so CleanUp and the filter methods can run before any data arrives.
    /// </summary>
    public MaiDianStarSoulData()
    {
        m_activeList = new System.Collections.Generic.List<int>();
        m_suitList = new System.Collections.Generic.List<Shark.SMDMaiDianSuit>();
        m_oldSuitList = new System.Collections.Generic.List<Shark.SMDMaiDianSuit>();
    }

    /// <summary>
    /// The caller's lists are stored by reference, not copied. m_oldSuitList is assigned before
    /// GetOpenSuitId because that method checks part levels through OldSuitList; assigning it
    /// afterwards would judge openness from the previous data.
    /// </summary>
    public void Init(System.Collections.Generic.List<int> activeList, System.Collections.Generic.List<Shark.SMDMaiDianSuit> suitList)
    {
        CleanUp();
        m_activeList = activeList;
        m_oldSuitList = suitList;
        var openSuitIdList = GetOpenSuitId();
        m_suitList.Clear();
        for (int i = 0; i < suitList.Count; i++)
        {
            if (openSuitIdList.Contains(suitList[i].Id))
            {
                m_suitList.Add(suitList[i]);
            }
        }
    }
    /// <summary>
    /// Re-applies the open filter to the stored list without new data, picking up changes in player
    /// level, date or backpack contents.
    /// </summary>
    public void RefreshData()
    {
        var openSuitIdList = GetOpenSuitId();
        m_suitList.Clear();
        for (int i = 0; i < m_oldSuitList.Count; i++)
        {
            if (openSuitIdList.Contains(m_oldSuitList[i].Id))
            {
                m_suitList.Add(m_oldSuitList[i]);
            }
        }
    }

    /// <summary>
    /// Works like Init but leaves the active list untouched; the stored list is again set first so
    /// GetOpenSuitId sees the new part levels.
    /// </summary>
    public void UpdateData(System.Collections.Generic.List<Shark.SMDMaiDianSuit> suitList)
    {
        m_oldSuitList = suitList;
        var openSuitIdList = GetOpenSuitId();
        m_suitList.Clear();
        for (int i = 0; i < suitList.Count; i++)
        {
            if (openSuitIdList.Contains(suitList[i].Id))
            {
                m_suitList.Add(suitList[i]);
            }
        }
    }

    private System.Collections.Generic.List<int> GetOpenSuitId()
    {
        var suitIdList = new System.Collections.Generic.List<int>();
        suitIdList.Clear();
        // Only rows with System 602 are considered, and rows whose Switch is neither 1 nor 2 are
        // never opened.
        var suitList = Shark.DataInstance<Shark.Tab_MaiDianSuit>.Instance.ListData;
        for (int i = 0; i < suitList.Count; i++)
        {
            if (suitList[i].System == 602)
            {
                switch (suitList[i].Switch)
                {
                    case 1:
                        // Switch 1 opens the suit as soon as the player level reaches Conditon;
                        // continue skips the fallback checks and moves on to the next row.
                        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= suitList[i].Conditon)
                        {
                            suitIdList.Add(suitList[i].ID);
                            continue;
                        }

                        // First fallback: open if the backpack holds any PayItemID of the suit's
                        // parts. Part rows are looked up at the ItemList entry minus one, so entry
                        // 1001 reads part row 1000, and missing rows are skipped.
                        bool isFind = false;
                        for (int j = 0; j < suitList[i].ItemList.Count; j++)
                        {
                            var dataById = Shark.DataInstance<Shark.Tab_MaiDianPart>.Instance.GetDataById(suitList[i].ItemList[j] - 1);
                            if (dataById != null)
                            {
                                var num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.PayItemID);
                                if (num > 0)
                                {
                                    isFind = true;
                                    break;
                                }
                            }
                        }

                        // Second fallback: find the first stored suit with this id and open it if
                        // any of its parts has Level above 0; later entries with the same id are
                        // not checked.
                        if (!isFind)
                        {
                            for (int j = 0; j < OldSuitList.Count; j++)
                            {
                                if (OldSuitList[j].Id == suitList[i].ID)
                                {
                                    for (int k = 0; k < OldSuitList[j].Parts.Count; k++)
                                    {
                                        if (OldSuitList[j].Parts[k].Level > 0)
                                        {
                                            isFind = true;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        if (isFind)
                        {
                            suitIdList.Add(suitList[i].ID);
                        }
                        break;
                    case 2:
                        // Switch 2 cuts the server open date to midnight and passes it with
                        // Conditon to IsAfterDays. On true the suit opens directly; otherwise the
                        // same item and part-level fallbacks as Switch 1 apply.
                        var serverOpenDate = new System.DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
                        if (Shark.TimeCheckHelp.IsAfterDays(serverOpenDate, suitList[i].Conditon))
                        {
                            suitIdList.Add(suitList[i].ID);
                            continue;
                        }

                        bool isFind2 = false;
                        for (int j = 0; j < suitList[i].ItemList.Count; j++)
                        {
                            var dataById = Shark.DataInstance<Shark.Tab_MaiDianPart>.Instance.GetDataById(suitList[i].ItemList[j] - 1);
                            if (dataById != null)
                            {
                                var num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.PayItemID);
                                if (num > 0)
                                {
                                    isFind2 = true;
                                    break;
                                }
                            }
                        }

                        if (!isFind2)
                        {
                            for (int j = 0; j < OldSuitList.Count; j++)
                            {
                                if (OldSuitList[j].Id == suitList[i].ID)
                                {
                                    for (int k = 0; k < OldSuitList[j].Parts.Count; k++)
                                    {
                                        if (OldSuitList[j].Parts[k].Level > 0)
                                        {
                                            isFind2 = true;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }

                        if (isFind2)
                        {
                            suitIdList.Add(suitList[i].ID);
                        }
                        break;
                }
            }
        }
        return suitIdList;
    }

    /// <summary>
    /// Clears contents in place; m_oldSuitList is left as it is, and Init replaces it right after.
    /// </summary>
    private void CleanUp()
    {
        m_activeList.Clear();
        m_suitList.Clear();
    }

    /// <summary>
    /// Returns true at the first open suit that has something to act on. The check reads the part
    /// rows of Tab_MaiDianPart and the backpack counts, and changes no state.
    /// </summary>
    public bool CheckMaiDianStarSoulRedPoint()
    {
        var result = false;
        for (int i = 0; i < m_suitList.Count; i++)
        {
            // For a suit at level 0, red if every part is at least level 1 and the suit has as
            // many parts as its config has positive ItemList entries.
            if (m_suitList[i].Level == 0)
            {
                bool isNeedRed = true;
                for (int j = 0; j < m_suitList[i].Parts.Count; j++)
                {
                    if (m_suitList[i].Parts[j].Level < 1)
                    {
                        isNeedRed = false;
                        break;
                    }
                }
                // If the suit config is missing, the part-count check is skipped, so an
                // all-levelled part list alone triggers red. A suit with no parts passes the first
                // loop trivially and depends only on this count.
                int openCount = 0;
                var suitCfg = Shark.DataInstance<Shark.Tab_MaiDianSuit>.Instance.GetDataById(m_suitList[i].Id);
                if (suitCfg != null)
                {
                    for (int j = 0; j < suitCfg.ItemList.Count; j++)
                    {
                        if (suitCfg.ItemList[j] > 0)
                        {
                            openCount += 1;
                        }
                    }
                    if (m_suitList[i].Parts.Count < openCount)
                    {
                        isNeedRed = false;
                    }
                }

                if (isNeedRed)
                {
                    result = true;
                    break;
                }
                // Otherwise red if some level-0 part's cost is affordable. Id + Level - 1 equals
                // Id - 1 here, so part 1001 reads row 1000, and red needs the backpack count of
                // its PayItemID to be at least PayItem.
                for (int j = 0; j < m_suitList[i].Parts.Count; j++)
                {
                    if (m_suitList[i].Parts[j].Level == 0)
                    {
                        var partCfg = Shark.DataInstance<Shark.Tab_MaiDianPart>.Instance.GetDataById(m_suitList[i].Parts[j].Id + m_suitList[i].Parts[j].Level - 1);

                        if (partCfg != null)
                        {
                            if (partCfg.PayItemID > 0)
                            {
                                var num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(partCfg.PayItemID);
                                if (num >= partCfg.PayItem)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (result)
                {
                    break;
                }
            }
            else
            {
                // For a suit above level 0, each part reads the row at Id + Level and the row one
                // id after it, so part 1001 at level 2 reads rows 1003 and 1004. Red when the
                // current row has a PayItemID, the next row a positive PayItem, and the backpack
                // holds at least that many of the next row's PayItemID.
                for (int j = 0; j < m_suitList[i].Parts.Count; j++)
                {
                    var curPartCfg = Shark.DataInstance<Shark.Tab_MaiDianPart>.Instance.GetDataById(m_suitList[i].Parts[j].Id + m_suitList[i].Parts[j].Level);

                    var nextPartCfg = curPartCfg != null ? Shark.DataInstance<Shark.Tab_MaiDianPart>.Instance.GetDataById(curPartCfg.ID + 1) : null;

                    if (curPartCfg != null && nextPartCfg != null)
                    {
                        if (curPartCfg.PayItemID > 0 && nextPartCfg.PayItem > 0)
                        {
                            var num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nextPartCfg.PayItemID);
                            if (num >= nextPartCfg.PayItem)
                            {
                                result = true;
                                break;
                            }
                        }
                    }

                }
            }

            // Stops at the first suit that sets result; the inner breaks only leave the part
            // loops.
            if (result)
            {
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Searches only the filtered list, so a suit that is not open returns null; the first match
    /// wins.
    /// </summary>
    public Shark.SMDMaiDianSuit GetMaiDianSuitById(int suitId)
    {
        for (int i = 0; i < m_suitList.Count; i++)
        {
            if (m_suitList[i].Id == suitId)
            {
                return m_suitList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns null when the suit is not open or has no part with this id.
    /// </summary>
    public Shark.SMDMaiDianPart GetMaiDianPartById(int suitId, int partId)
    {
        var suitModel = GetMaiDianSuitById(suitId);
        if (suitModel == null)
        {
            return null;
        }

        for (int i = 0; i < suitModel.Parts.Count; i++)
        {
            if (suitModel.Parts[i].Id == partId)
            {
                return suitModel.Parts[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Red only for a part at level 0 or below: it reads part row partId - 1 and compares the
    /// backpack count of its PayItemID with PayItem. Parts above level 0 always return false here,
    /// unlike the suit-wide check, which also reports upgrades.
    /// </summary>
    public bool CheckMaiDianPartRedPoint(int suitId, int partId)
    {
        var partModel = GetMaiDianPartById(suitId, partId);

        if (partModel == null)
        {
            return false;
        }
        else
        {
            if (partModel.Level <= 0)
            {
                var curPartCfg = Shark.DataInstance<Shark.Tab_MaiDianPart>.Instance.GetDataById(partId - 1);

                if (curPartCfg == null)
                {
                    return false;
                }

                if (curPartCfg.PayItemID > 0)
                {
                    var num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curPartCfg.PayItemID);
                    if (num >= curPartCfg.PayItem)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
}
