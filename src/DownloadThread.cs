/// <summary>Settings of the threaded downloader.</summary>
public static class DownloadThread
{
    /// <summary>How many worker downloads may run at once.</summary>
    public static int MAX_CO = 5;
}
