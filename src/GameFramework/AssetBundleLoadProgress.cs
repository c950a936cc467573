namespace GameFramework
{
    /// <summary>
    /// How far the manager's loading is: loaders finished out of all started.
    /// </summary>
    public class AssetBundleLoadProgress
    {
        public AssetBundleLoader loader;
        public int total;
        public int complete;

        public float percent
        {
            get { return total <= 0 ? 1f : (float)complete / total; }
        }
    }
}
