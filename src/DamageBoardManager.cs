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

    /// <summary>Adds nDamage to what object nObjId has taken and returns the total.</summary>
    public static long AddDamage(int nObjId, long nDamage)
    {
        long total;
        s_DamageDict.TryGetValue(nObjId, out total);
        total += nDamage;
        s_DamageDict[nObjId] = total;
        return total;
    }

    public static void ClearDamageDictionary()
    {
        s_DamageDict.Clear();
    }

    public void AddAttr(int nAttrId, long nValue)
    {
        m_AttrList.Add(new KeyValuePair<int, long>(nAttrId, nValue));
    }

    public void ClearAttrList()
    {
        m_AttrList.Clear();
    }
}
