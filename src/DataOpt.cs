/*
 * Builds in-memory lookup indexes from loaded data tables once per process. Init runs each builder
 * in a fixed order; each builder reads one table's ListData and fills one public static
 * collection, keyed by a field of the rows, which callers then read directly. The tables must be
 * loaded before Init runs. The world-boss list also depends on the player's function-open flags at
 * that moment, because Init does nothing once IsInit is true.
 */
using Shark;
using System.Collections.Generic;

public static class DataOpt
{
    public static void Init()
    {
        // IsInit is set only after every builder has run. The builders only add to the static
        // collections and never clear them.
        if (IsInit) return;
        InitCopySceneTowerData();
        InitKaiFuPaiHangData();
        InitCCBoss();
        InitDGXZhen();
        InitFittingBaseDict();
        InitAtalsDict();
        InitTypeToFittingBaseDict();
        IsInit = true;
    }

    /// <summary>
    /// Indexes tower rows by LevelLimit and then by ConditionType, keeping the first row for each
    /// pair. For example, rows (10, 1, A) then (10, 1, B) leave CSTDataLst[10][1] == A.
    /// </summary>
    private static void InitCopySceneTowerData()
    {
        List<Tab_CopySceneTower> lst = DataInstance<Tab_CopySceneTower>.Instance.ListData;
        for (int i = 0; i < lst.Count; ++i)
        {
            Tab_CopySceneTower data = lst[i];
            Dictionary<int, Tab_CopySceneTower> dict = null;
            if (!CSTDataLst.TryGetValue(data.LevelLimit, out dict))
            {
                dict = new Dictionary<int, Tab_CopySceneTower>();
                CSTDataLst[data.LevelLimit] = dict;
            }
            if (!dict.ContainsKey(data.ConditionType))
            {
                dict[data.ConditionType] = data;
            }
        }
    }
    private static void InitKaiFuPaiHangData()
    {
        // If bit 522 of FunctionOpen is not set, KFPHDLst stays empty for the rest of the process,
        // because Init will not run again.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 522)) return;
        List <Tab_WorldBoss> lst = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < lst.Count; ++i)
        {
            // Integer division keeps classes 100 to 199: 150 / 100 == 1 is kept, while 99 / 100 ==
            // 0 and 250 / 100 == 2 are skipped.
            if (lst[i].Class / 100 != 1) continue;
            if (!lst[i].IsFirstKillShow) continue;
            KFPHDLst.Add(lst[i]);
        }
    }

    /// <summary>
    /// Groups chapter card rows by ChapterID; each list keeps the rows in table order.
    /// </summary>
    private static void InitCCBoss()
    {
        List<Tab_ChapterCardBase> lst = DataInstance<Tab_ChapterCardBase>.Instance.ListData;
        for (int i = 0; i < lst.Count; ++i)
        {
            Tab_ChapterCardBase data = lst[i];
            List<Tab_ChapterCardBase> _lst = null;
            if (!CCBChapterIdDict.TryGetValue(data.ChapterID, out _lst))
            {
                _lst = new List<Tab_ChapterCardBase>();
                CCBChapterIdDict[data.ChapterID] = _lst;
            }
            _lst.Add(data);
        }
    }

    /// <summary>
    /// Groups resonance rows by Lv, in table order; every row is kept.
    /// </summary>
    private static void InitDGXZhen()
    {
        List<Tab_DiamondGongZhen> lst = DataInstance<Tab_DiamondGongZhen>.Instance.ListData;
        for (int i = 0; i < lst.Count; ++i)
        {
            Tab_DiamondGongZhen data = lst[i];
            List<Tab_DiamondGongZhen> _lst = null;
            if (!DiamondGZLvlToDataDict.TryGetValue(data.Lv, out _lst))
            {
                _lst = new List<Tab_DiamondGongZhen>();
                DiamondGZLvlToDataDict[data.Lv] = _lst;
            }
            _lst.Add(data);
        }
    }
    /// <summary>
    /// Two-level index, Type then ItemID, where each leaf list keeps every matching row in table
    /// order, duplicates included. Add is safe here because TryGetValue has just ruled out the key.
    /// </summary>
    private static void InitFittingBaseDict()
    {
        List<Tab_FittingBase> lst = DataInstance<Tab_FittingBase>.Instance.ListData;
        for(int i = 0; i < lst.Count; ++i)
        {
            Tab_FittingBase data = lst[i];
            Dictionary<int, List<Tab_FittingBase>> dict = null;
            if(!FittingBaseDict.TryGetValue(data.Type, out dict))
            {
                dict = new Dictionary<int, List<Tab_FittingBase>>();
                FittingBaseDict.Add(data.Type, dict);
            }

            List<Tab_FittingBase> sglst = null;
            if(!dict.TryGetValue(data.ItemID, out sglst))
            {
                sglst = new List<Tab_FittingBase>();
                dict.Add(data.ItemID, sglst);
            }
            sglst.Add(data);
        }
    }
    /// <summary>
    /// Groups atlas rows by Type in table order.
    /// </summary>
    private static void InitAtalsDict()
    {
        List<Tab_Atlas> lst = DataInstance<Tab_Atlas>.Instance.ListData;
        for(int i = 0; i < lst.Count; i++)
        {
            Tab_Atlas data = lst[i];
            if(!AtlasDict.ContainsKey(data.Type))
            {
                AtlasDict[data.Type] = new List<Tab_Atlas>();
            }
            AtlasDict[data.Type].Add(data);
        }
    }

    /// <summary>
    /// Holds only rows with Appearance set, grouped by Type, so each list is a subset of the rows
    /// found under that Type in FittingBaseDict.
    /// </summary>
    private static void InitTypeToFittingBaseDict()
    {
        List<Tab_FittingBase> lst = DataInstance<Tab_FittingBase>.Instance.ListData;
        for(int i = 0; i < lst.Count; i++)
        {
            Tab_FittingBase data = lst[i];
            if(!data.Appearance)
            {
                continue;
            }
            if(!TypeToFilttingBaseDict.ContainsKey(data.Type))
            {
                TypeToFilttingBaseDict[data.Type] = new List<Tab_FittingBase>();
            }
            TypeToFilttingBaseDict[data.Type].Add(data);
        }
    }

    /// <summary>
    /// Public and writable: setting it back to false makes the next Init append to the collections
    /// again.
    /// </summary>
    public static bool IsInit = false;

    /// <summary>
    /// Outer key is LevelLimit and inner key is ConditionType, each pair holding one row.
    /// </summary>
    public static Dictionary<int, Dictionary<int, Tab_CopySceneTower>> CSTDataLst = new Dictionary<int, Dictionary<int, Tab_CopySceneTower>>();
    public static List<Tab_WorldBoss> KFPHDLst = new List<Tab_WorldBoss>();
    public static Dictionary<int, List<Tab_ChapterCardBase>> CCBChapterIdDict = new Dictionary<int, List<Tab_ChapterCardBase>>();
    public static Dictionary<int, List<Tab_DiamondGongZhen>> DiamondGZLvlToDataDict = new Dictionary<int, List<Tab_DiamondGongZhen>>();

    public static Dictionary<int, Dictionary<int, List<Tab_FittingBase>>> FittingBaseDict = new Dictionary<int, Dictionary<int, List<Tab_FittingBase>>>();

    public static Dictionary<int, List<Tab_Atlas>> AtlasDict = new Dictionary<int, List<Tab_Atlas>>();

    public static Dictionary<int, List<Tab_FittingBase>> TypeToFilttingBaseDict = new Dictionary<int, List<Tab_FittingBase>>();
}
