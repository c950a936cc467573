using System.IO;
using Shark;
using UnityEngine;

/// <summary>
/// Loads the tables at start, records which tables and rows were read when the collect switches
/// are on, and makes objects from Resources.
/// </summary>
public class ResourceManager
{
    /// <summary>
    /// The tables the loading screen and the login UI read: the server list, the notices and the
    /// string dictionary.
    /// </summary>
    public static void BeginLoadPreGameTxt1()
    {
        DataProvider.LoadPreGameTables();
        GameManager.IsPreGameTxt1Finish = true;
    }

    /// <summary>
    /// Every other table file that is shipped; a table without a file loads empty on first use.
    /// </summary>
    public static void BeginLoadPreGameTxt2()
    {
        DataProvider.LoadAllTables();
        GameManager.IsFinishReadTables = true;
    }

    public static void CollectDataTypeStage1()
    {
        DataProvider.CollectDataType = true;
    }

    public static void RegisterHanderForNoData()
    {
        DataProvider.CollectLostData = true;
    }

    public static void FlushCollectDataTypeTbToFile()
    {
        File.WriteAllLines(Path.Combine(Application.persistentDataPath, "CollectDataTypeTb.txt"), DataProvider.ReadTables);
    }

    public static void FlushLostDataTbToFile()
    {
        File.WriteAllLines(Path.Combine(Application.persistentDataPath, "LostDataTb.txt"), DataProvider.LostData);
    }

    /// <summary>
    /// The bundle name is kept for the bundle build; this build reads the prefab from Resources.
    /// </summary>
    public static Object InstantiateResource(string path, string bundleName = null)
    {
        return InstantiateResource(path, bundleName, null, Vector3.zero, Quaternion.identity);
    }

    public static Object InstantiateResource(string path, string bundleName, Transform parent, Vector3 position, Quaternion rotation)
    {
        Object prefab = Resources.Load(path);
        if (prefab == null)
        {
            return null;
        }
        return Object.Instantiate(prefab, position, rotation, parent);
    }
}
