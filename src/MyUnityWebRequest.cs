using System;
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Downloads a file to a local path. Get starts the request on StartCoroutineManager; when it ends
/// the body is written to savePath (its folder is made) and the callback gets the save path and
/// whether the request failed. Requests with a higher priority start first; a request with
/// bIgnoreCache false and an existing file at savePath is answered from that file. md5, when
/// given, must match the saved file or the request counts as failed.
/// </summary>
public class MyUnityWebRequest
{
    public enum REQ_PRIORITY
    {
        LOW = 0,
        NORMAL = 1,
        HIGHT = 2,
    }

    private class Req
    {
        public string url;
        public string savePath;
        public string md5;
        public Action<string, bool> callBack;
        public REQ_PRIORITY priority;
    }

    private static readonly System.Collections.Generic.List<Req> s_Queue = new System.Collections.Generic.List<Req>();
    private static bool s_Running = false;

    public static void Get(string url, string savePath, string md5, Action<string, bool> callBack, REQ_PRIORITY priority = REQ_PRIORITY.NORMAL, bool bIgnoreCache = true)
    {
        if (!bIgnoreCache && File.Exists(savePath) && CheckMd5(savePath, md5))
        {
            if (callBack != null)
            {
                callBack(savePath, false);
            }
            return;
        }
        Req req = new Req { url = url, savePath = savePath, md5 = md5, callBack = callBack, priority = priority };
        int index = s_Queue.Count;
        while (index > 0 && s_Queue[index - 1].priority < priority)
        {
            index--;
        }
        s_Queue.Insert(index, req);
        if (!s_Running && StartCoroutineManager.inst != null)
        {
            StartCoroutineManager.inst.ProcessFun(Run());
        }
    }

    private static IEnumerator Run()
    {
        s_Running = true;
        while (s_Queue.Count > 0)
        {
            Req req = s_Queue[0];
            s_Queue.RemoveAt(0);
            UnityWebRequest request = UnityWebRequest.Get(req.url);
            yield return request.SendWebRequest();
            bool isError = !string.IsNullOrEmpty(request.error) || request.isHttpError;
            if (!isError)
            {
                try
                {
                    string dir = Path.GetDirectoryName(req.savePath);
                    if (!string.IsNullOrEmpty(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    File.WriteAllBytes(req.savePath, request.downloadHandler.data ?? new byte[0]);
                    isError = !CheckMd5(req.savePath, req.md5);
                }
                catch (Exception ex)
                {
                    Debug.LogError("MyUnityWebRequest save " + req.savePath + ": " + ex.Message);
                    isError = true;
                }
            }
            request.Dispose();
            if (req.callBack != null)
            {
                req.callBack(req.savePath, isError);
            }
        }
        s_Running = false;
    }

    private static bool CheckMd5(string path, string md5)
    {
        if (string.IsNullOrEmpty(md5))
        {
            return true;
        }
        using (var hasher = System.Security.Cryptography.MD5.Create())
        using (var stream = File.OpenRead(path))
        {
            string hash = BitConverter.ToString(hasher.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            return string.Equals(hash, md5.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
