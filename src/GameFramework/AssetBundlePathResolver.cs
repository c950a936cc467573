namespace GameFramework
{
    /// <summary>
    /// Where bundles are found: the downloaded cache, the package's own copy, and the CDN root.
    /// </summary>
    public class AssetBundlePathResolver
    {
        public string BundleCacheDir = string.Empty;
        public string PkgBundleCacheDir = string.Empty;
        public string WEBGL_AB_CDN = string.Empty;
    }
}
