/*
 * Plain holder pairing a GameObject, an AssetBundleLoader and a path string.
 */
using UnityEngine;
using GameFramework;

public class LoadTask
{
    public GameObject InstGO;
    public AssetBundleLoader ABLoader;
    public string Path;
}
