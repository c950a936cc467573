/*
 * Bundle export types valued as bits so that they can be combined.
 */
namespace GameFramework
{
    public enum AssetBundleExportType
    {
        Asset = 1,
        Root = 2,
        Standalone = 4,
        /// <summary>
        /// 3 equals Asset (1) | Root (2).
        /// </summary>
        RootAsset = 3
    }
}
