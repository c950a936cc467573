namespace DG.Tweening.Plugins.Options
{
    /// <summary>
    /// Common interface for plugin options
    /// </summary>
    public interface IPlugOptions
    {
        /// <summary>Sets all the options back to their default value</summary>
        void Reset();
    }
}
