using UnityEngine;

/// <summary>
/// A set of prefabs to pool, set up in the UIPrefabCollction prefab.
/// </summary>
public class PrefabCollections : MonoBehaviour
{
    public PrefabItem[] mItems = new PrefabItem[0];
}
