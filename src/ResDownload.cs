using System.Collections;
using UnityEngine;

/// <summary>
/// The resource update behind the update screen: it checks the resource version and, when the
/// resources the game has are current, hands on to the server-list request. Its steps and progress
/// are read by UpdateUILogic each tick.
/// </summary>
public class ResDownload
{
    private UpdateUILogic m_Logic;

    public UpdateStep CurUpdateStep = UpdateStep.None;
    public HttpDownLoad.DownloadStep CurDownloadStep = HttpDownLoad.DownloadStep.None;
    public MyZipTool.UnZipStep CurUnZipStep = MyZipTool.UnZipStep.None;
    public float AlreadyDownloadSize = 0f;
    public float TotolDownloadSize = 0f;
    public float CurDownloadProgress = 0f;
    public string CurDownloadNetSpd = null;
    public string DownloadErrorTip = null;
    public float CurUnZipProgress = 0f;
    public float lastReportProgress = 0f;
    public string UnzipTip = null;
    public string errorMsg = "";

    private bool m_Stopped = false;

    public ResDownload(UpdateUILogic logic)
    {
        m_Logic = logic;
    }

    /// <summary>
    /// Version strings are dot-separated numbers. True when appVer is not older than remoteVer, so
    /// what the app carries can be used.
    /// </summary>
    public static bool IsNewResVersion(string remoteVer, string appVer)
    {
        string[] remote = (remoteVer ?? "").Trim().Split('.');
        string[] app = (appVer ?? "").Trim().Split('.');
        int count = Mathf.Max(remote.Length, app.Length);
        for (int i = 0; i < count; i++)
        {
            int r = 0, a = 0;
            if (i < remote.Length) int.TryParse(remote[i], out r);
            if (i < app.Length) int.TryParse(app[i], out a);
            if (a != r)
            {
                return a > r;
            }
        }
        return true;
    }

    /// <summary>
    /// The game carries its resources, so no patch is due: the update is finished and the server
    /// list is requested.
    /// </summary>
    public IEnumerator CheckResVersion()
    {
        m_Stopped = false;
        CurUpdateStep = UpdateStep.None;
        yield return null;
        if (m_Stopped)
        {
            yield break;
        }
        CurUpdateStep = UpdateStep.Finish;
        m_Logic.BeginRequestServerLst();
    }

    public void ReCheckResVersion()
    {
        m_Logic.StartCoroutine(CheckResVersion());
    }

    public void ReCompairUpdateInfo()
    {
        ReCheckResVersion();
    }

    public void CheckUpdateBasePatch()
    {
        CurDownloadStep = HttpDownLoad.DownloadStep.None;
        ReCheckResVersion();
    }

    public void StopDownloadBasePatch()
    {
        m_Stopped = true;
        CurDownloadStep = HttpDownLoad.DownloadStep.None;
    }

    /// <summary>
    /// With no base package downloaded there is nothing to unzip: the unzip step ends at once.
    /// </summary>
    public void BeginUnZip()
    {
        CurUpdateStep = UpdateStep.UnZipBaseRes;
        CurUnZipProgress = 1f;
        CurUnZipStep = MyZipTool.UnZipStep.Finish;
    }
}
