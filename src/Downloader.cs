/// <summary>Settings of the resource downloader, taken from the client config at start.</summary>
public static class Downloader
{
    /// <summary>How many downloads may run at once.</summary>
    public static int MAX_LOADER = 5;
    /// <summary>Download through UnityWebRequest rather than the old WWW path.</summary>
    public static bool IsUseUnityWebRequest = true;
    /// <summary>Write downloaded files on a worker thread (DownloadThread).</summary>
    public static bool IsUseThread = false;
}
