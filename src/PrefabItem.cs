using System;
using UnityEngine;

/// <summary>
/// One prefab of a prefab collection: the prefab, how many copies to keep ready, the component
/// class the copies get (by name), and the node the copies are parked under.
/// </summary>
[Serializable]
public class PrefabItem
{
    public GameObject mPrefab;
    public Transform mRootTr;
    public string compName;
    public int nCount;
}
