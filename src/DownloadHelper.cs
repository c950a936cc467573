using System;
using System.Collections;
using UnityEngine.Networking;

/// <summary>Fetching files from the CDN.</summary>
public static class DownloadHelper
{
    /// <summary>Adds a time stamp query so a cache between the client and the CDN never answers with an old copy.</summary>
    public static string AddTimestampToUrl(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return url;
        }
        string sep = url.Contains("?") ? "&" : "?";
        return url + sep + "t=" + DateTime.UtcNow.Ticks;
    }

    /// <summary>
    /// Fetches a CDN file and hands the finished request to onCompleted (its error set on
    /// failure). With compareVer the URL gets a time stamp so the latest copy is fetched;
    /// doNotDelete keeps the request alive for the caller instead of disposing it afterwards.
    /// </summary>
    public static IEnumerator GetCDNWWW(string path, Action<UnityWebRequest> onCompleted, bool compareVer = false, bool doNotDelete = false)
    {
        string url = compareVer ? AddTimestampToUrl(path) : path;
        UnityWebRequest request = UnityWebRequest.Get(url);
        yield return request.SendWebRequest();
        if (onCompleted != null)
        {
            onCompleted(request);
        }
        if (!doNotDelete)
        {
            request.Dispose();
        }
    }
}
