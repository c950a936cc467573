namespace GameFramework
{
    /// <summary>
    /// Loads one bundle for the AssetBundleManager and holds a reference to it until Release.
    /// </summary>
    public class AssetBundleLoader
    {
        public string bundleName;
        public AssetBundleInfo bundleInfo;
        public bool isComplete = false;

        public AssetBundleLoader(string name)
        {
            bundleName = name;
        }

        public void Release()
        {
            if (bundleInfo != null)
            {
                bundleInfo.Release();
                bundleInfo = null;
            }
        }
    }
}
