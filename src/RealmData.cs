using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's realm: big level (its Tab_AdvancedBase row has the big level as id), small level
/// (1 to 9 within a big level), realm exp, the practice entries, and the promote item picked in the
/// bag.
/// </summary>
public class RealmData
{
    public const int SmallLevelCount = 9;

    public eBigLevel BigLevel = eBigLevel.Level1;
    public eSmallLevel SmallLevel = eSmallLevel.Level1;
    public long Exp = 0;
    public long AddExp = 0;
    public int ItemSelectId = -1;
    public List<SMDRealmPracticeData> RealmPracticeData = new List<SMDRealmPracticeData>();


    /// <summary>
    /// The overall level: 9 a big level, plus the small level.
    /// </summary>
    public int Level
    {
        get { return ((int)BigLevel - 1) * SmallLevelCount + (int)SmallLevel; }
    }

    public Tab_AdvancedBase AdvancedData
    {
        get { return GetAdvancedDataByLevel(BigLevel); }
    }

    public static Tab_AdvancedBase GetAdvancedDataByLevel(eBigLevel bigLevel)
    {
        return DataInstance<Tab_AdvancedBase>.Instance.GetDataById((int)bigLevel);
    }

    public static Tab_AdvancedBase GetAdvancedDataByLevel(int bigLevel, int smallLevel)
    {
        return GetAdvancedDataByLevel((eBigLevel)bigLevel);
    }

    public void CleanUp()
    {
        BigLevel = eBigLevel.Level1;
        SmallLevel = eSmallLevel.Level1;
        Exp = 0;
        AddExp = 0;
        ItemSelectId = -1;
        RealmPracticeData.Clear();
    }

    public void UpdateData(bool bInit, eBigLevel bigLevel, eSmallLevel smallLevel, long exp, long addExp)
    {
        BigLevel = bigLevel;
        SmallLevel = smallLevel;
        Exp = exp;
        AddExp = addExp;
    }

    public void UpdateRealmPracticeData(int practiceId, int practiceLevel)
    {
        for (int i = 0; i < RealmPracticeData.Count; i++)
        {
            if (RealmPracticeData[i].RealmPracticeId == practiceId)
            {
                RealmPracticeData[i].RealmPracticeLevel = practiceLevel;
                return;
            }
        }
        SMDRealmPracticeData data = new SMDRealmPracticeData();
        data.RealmPracticeId = practiceId;
        data.RealmPracticeLevel = practiceLevel;
        RealmPracticeData.Add(data);
    }

    /// <summary>
    /// The bag changed: the promote item picked may be gone.
    /// </summary>
    public void OnItemChange()
    {
        if (ItemSelectId != -1 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ItemSelectId) <= 0)
        {
            ItemSelectId = -1;
        }
    }

    /// <summary>
    /// The last small level of a big level is reached and a next big level exists.
    /// </summary>
    public bool IsCanPromote()
    {
        return (int)SmallLevel >= SmallLevelCount && GetAdvancedDataByLevel(BigLevel + 1) != null;
    }

    public bool IsCanFinish()
    {
        return IsCanPromote();
    }
}
