/// <summary>
/// Where the resource update stands: nothing yet, downloading the resource patches (or waiting to
/// retry that), downloading the base package, unzipping it, or done.
/// </summary>
public enum UpdateStep
{
    None = 0,
    DownloadRes,
    ReTryDownLoadRes,
    DownBaseRes,
    UnZipBaseRes,
    Finish,
}
