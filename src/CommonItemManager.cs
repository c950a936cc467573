using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the shared item-slot prefabs (e.g. the big square item, "SquareItemBig") that the
/// screens instantiate for their item lists. Init loads them once when the main UI starts.
/// </summary>
public class CommonItemManager
{
    private static CommonItemManager s_Instance;

    public static CommonItemManager Instacne
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new CommonItemManager();
            }
            return s_Instance;
        }
    }

    private readonly Dictionary<CommonItemType, GameObject> m_Prefabs = new Dictionary<CommonItemType, GameObject>();

    /// <summary>Prefab path of each kind of item slot.</summary>
    public static string GetPrefabPath(CommonItemType type)
    {
        switch (type)
        {
            case CommonItemType.Square_Big:
                return "Prefab/UI/CommonItem/SquareItemBig";
        }
        return null;
    }

    public void Init()
    {
        foreach (CommonItemType type in System.Enum.GetValues(typeof(CommonItemType)))
        {
            LoadPrefab(type);
        }
    }

    private GameObject LoadPrefab(CommonItemType type)
    {
        GameObject prefab;
        if (m_Prefabs.TryGetValue(type, out prefab) && prefab != null)
        {
            return prefab;
        }
        string path = GetPrefabPath(type);
        prefab = string.IsNullOrEmpty(path) ? null : Resources.Load<GameObject>(path);
        if (prefab != null)
        {
            prefab.name = System.IO.Path.GetFileName(path);
            m_Prefabs[type] = prefab;
        }
        return prefab;
    }

    /// <summary>The prefab of this kind of item slot (loaded on first use if Init has not run).</summary>
    public GameObject GetCommonItemByCommonItemType(CommonItemType type)
    {
        return LoadPrefab(type);
    }
}
