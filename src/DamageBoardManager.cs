using UnityEngine;

/// <summary>
/// The floating damage numbers of the scene: the board prefab is loaded once when a scene is
/// entered (PreloadDamageBoard). No damage or attribute change is kept for later, so there is
/// nothing to clear (ClearDamageDictionary, ClearAttrList).
/// </summary>
public class DamageBoardManager
{
    private static GameObject s_BoardPrefab = null;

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
    }

    public void ClearAttrList()
    {
    }
}
