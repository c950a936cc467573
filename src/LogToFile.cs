/*
 * Deletes a log file at a fixed relative path, first disposing any open writer so the file handle
 * is released; a missing file is skipped.
 */
using System.IO;

/// <summary>
/// @brief 向文件中输出LOG工具
/// </summary>
public static class LogToFile
{
    #region Fields
    /// <summary>
    /// FileInfo resolves this relative path against the process's current directory.
    /// </summary>
    private static  string          _filePath = "Log/log.txt";          //路径    
    private static  StreamWriter    _outStream = null;                  //打开文件流程

    
    #endregion 
    #region Methods

    /// <summary>
    /// 删除Log
    /// </summary> 
    public static void DelAll()
    {
        if(_outStream!=null)
        {
            _outStream.Dispose();
            _outStream = null;
        }
        FileInfo Info = new FileInfo(_filePath);
        if (Info.Exists)
            Info.Delete();
    }


    #endregion 
}
