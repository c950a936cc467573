using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The floating damage numbers of the scene: the board prefab is loaded once when a scene is
/// entered (PreloadDamageBoard), the damage shown per object is kept until the scene is left
/// (ClearDamageDictionary), and the attribute changes waiting to be shown belong to the scene's
/// own manager (ClearAttrList).
/// </summary>
public class DamageBoardManager
{
    private static GameObject s_BoardPrefab = null;
    private static Dictionary<int, long> s_DamageDict = new Dictionary<int, long>();

    private List<KeyValuePair<int, long>> m_AttrList = new List<KeyValuePair<int, long>>();

    public static GameObject BoardPrefab
    {
        get { return s_BoardPrefab; }
    }

    public static void PreloadDamageBoard()
    {
        if (s_BoardPrefab == null)
        {
            s_BoardPrefab = Resources.Load("Prefab/Logic/DamageBoard") as GameObject;
        }
    }

    public static void ClearDamageDictionary()
    {
        s_DamageDict.Clear();
    }

    public void ClearAttrList()
    {
        m_AttrList.Clear();
    }
}
