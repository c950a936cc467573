/// <summary>
/// One entry per file. FileSize is an int, so sizes must stay below 2 GiB.
/// </summary>
internal class UpdateFileInfo
{
    /// <summary>
    /// 文件
    /// </summary>
    public string FileName;

    public string MD5;

    public int FileSize;
}
