/// <summary>
/// HTTP download of the base resource package. DownloadStep is the state the update screen reads
/// each tick: None before a download, Progress while bytes arrive, Fail on an error, Finish when
/// the file is complete, End once the screen has handled the finish.
/// </summary>
public class HttpDownLoad
{
    public enum DownloadStep
    {
        None = 0,
        Progress,
        Fail,
        Finish,
        End,
    }
}
