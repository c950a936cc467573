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

        /// <summary>The cached file of a bundle, else the package's copy.</summary>
        public string GetBundlePath(string bundleName)
        {
            string cached = System.IO.Path.Combine(BundleCacheDir, bundleName);
            if (System.IO.File.Exists(cached) || string.IsNullOrEmpty(PkgBundleCacheDir))
            {
                return cached;
            }
            return System.IO.Path.Combine(PkgBundleCacheDir, bundleName);
        }
    }
}
