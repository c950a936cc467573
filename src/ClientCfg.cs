/*
 * Holds the client settings chosen for the running platform and channel, reached through the
 * static MyClientCfg. GetClientCfg downloads JSON from the URL that URLConfig gives, reads its
 * "clientcfg" array into ClientCfg objects and selects one. DefaultCfg instead fills a fixed WebGL
 * configuration with no request. Both report through a callback, and MyClientCfg should be read
 * only after it fires. IsFormal, IsForceUpdate, IsUseUnityWebRequest and IsUseThread treat only
 * the exact text "true" as set, so "True" or a missing value counts as false.
 */
using System;
using System.Collections;

using UnityEngine;
using UnityEngine.Networking;

using LitJson;

public class ClientCfg
{
    public string platform { get; private set; } = null;
    public string channel { get; private set; } = null;
    public string fwqlist { get; private set; } = null;
    public string notice { get; private set; } = null;
    public string maintain { get; private set; } = null;
    public string respath { get; private set; } = null;
    public string versioninfo { get; private set; } = null;
    public string rescfg { get; private set; } = null;
    public int numofrequest { get; private set; } = 0;
    public string isformal { get; private set; } = null;
    public string forceudpate { get; private set; } = null;
    public string verfortishen { get; private set; } = null;
    public string useUnityDL { get; private set; } = null;
    public string useThread { get; private set; } = null;
    public int NumOfABLoader { get; private set; }
    public int nofaudodl { get; private set; } = 0;
    public string ABFromCDN { get; private set; } = null;
    public string pkgInfo { get; private set; } = null;
    public string UpdPkgInfo { get; private set; } = null;

    /// <summary>
    /// Stays null until DefaultCfg or a successful GetClientCfg sets it; a failed or unmatched
    /// download leaves any earlier value in place.
    /// </summary>
    public static ClientCfg MyClientCfg { get; private set; }

    public bool IsFormal()
    {
        return this.isformal == "true";
    }

    public bool IsForceUpdate()
    {
        return this.forceudpate == "true";
    }

    public bool IsUseUnityWebRequest()
    {
        return this.useUnityDL == "true";
    }

    public bool IsUseThread()
    {
        return this.useThread == "true";
    }

    public bool IsABFromCDN()
    {
        return this.ABFromCDN == "true"? false : false;
    }

    public bool IsTiShen()
    {
        // The result is logged at error level on every call. Only Application.version is trimmed,
        // so spaces around verfortishen make the match fail.
        Debug.LogError(string.Format("### IsTiShen:{0} version:{1} verfortishen:{2}", Application.version.Trim() == this.verfortishen, Application.version, this.verfortishen));
        return Application.version.Trim() == this.verfortishen;
    }

    public override string ToString()
    {
        // Used by the success log in GetClientCfg; pkgInfo and UpdPkgInfo are left out.
        return "platform:" + this.platform +
            ",channel:" + this.channel +
            ",fwqlist:" + this.fwqlist +
            ",notice:" + this.notice +
            ",isformal:" + this.isformal +
            ",forceudpate:" + this.forceudpate +
            ",verfortishen:" + this.verfortishen +
            ",maintain:" + this.maintain +
            " respath:" + this.respath +
            "," + string.Format("rescfg:{0},nofaudodl:{1},maxnumofreq:{2},", this.rescfg, this.nofaudodl, this.numofrequest) +
            string.Format("useUnityDL:{0},useUnityDL:{1},NumOfABLoader:{2},", this.IsUseThread(), this.IsUseUnityWebRequest(), this.NumOfABLoader) +
            "ABFromCDN:" + this.ABFromCDN +
            "," + "versioninfo:" + this.versioninfo;
    }


    /// <summary>
    /// Sets MyClientCfg synchronously and calls the callback with true before returning. The
    /// callback is called without a null check, so it must be supplied.
    /// </summary>
    public static void DefaultCfg(Action<bool> onDownloadClientCfgFinish)
    {
        ClientCfg tmp = new ClientCfg();
        MyClientCfg = tmp;
        tmp.platform = "webgl";
        tmp.channel = "default";
        tmp.fwqlist = "Formal/dev/fwqlist.txt";
        tmp.notice = "Formal/dev/PlacardInfo.txt";
        tmp.maintain = "Formal/dev/BaffleNoticeInfo.txt";
        tmp.respath = "StreamingAssets";
        tmp.versioninfo = "VersionInfoDebug.txt";
        tmp.rescfg = "lb_origin_cfg_webgl.txt";
        tmp.numofrequest = 100;
        tmp.isformal = "false";
        tmp.forceudpate = "false";
        tmp.verfortishen = "1.0.0";
        tmp.useUnityDL = "true";
        tmp.useThread = "false";
        tmp.NumOfABLoader = 100;
        tmp.nofaudodl = 1;
        tmp.ABFromCDN = "true";
        tmp.pkgInfo = "31_frxx_1.0.0.1.info";
        tmp.UpdPkgInfo = "37_frxx_1.0.0.4.info";
        onDownloadClientCfgFinish(true);
    }

    /// <summary>
    /// Hands the finished request to the callback even when it failed, so checking request.error is
    /// left to the caller.
    /// </summary>
    private static IEnumerator Download(string url, Action<UnityWebRequest> OnCallBack)
    {
        UnityWebRequest request = UnityWebRequest.Get(url);
        yield return request.SendWebRequest();
        if (OnCallBack != null)
        {
            OnCallBack(request);
        }
    }

    public static void GetClientCfg(Action<bool> OnCallback)
    {
        // The coroutine runs on StartCoroutineManager.inst, so this method returns at once and the
        // result arrives later through OnCallback.
        string url = URLConfig.Instance.GetClientCfgURL();

        Debug.Log("clientCfg:" + url);
        StartCoroutineManager.inst.StartCoroutine(Download(url, (request) =>
        {
            try
            {
                string text = request.downloadHandler.text;
                // A request error skips parsing; only the error and URI are logged, and
                // MyClientCfg keeps its previous value.
                if (string.IsNullOrEmpty(request.error))
                {
                    JsonData root_jd = JsonMapper.ToObject(text);
                    if (root_jd != null)
                    {
                        JsonData clientCfgs = root_jd["clientcfg"];
                        if (clientCfgs != null)
                        {
                            string platform = URLConfig.Instance.GetPlatform();
                            string channel = URLConfig.Instance.GetChannel();
                            // A null channel is compared as "", so it matches an entry whose
                            // channel is the empty string.
                            string my_channel = channel == null ? "" : channel;
                            // The array is turned back into JSON text so JsonMapper can build
                            // typed ClientCfg objects from it.
                            ClientCfg[] tmp_cfg_list = JsonMapper.ToObject<ClientCfg[]>(clientCfgs.ToJson());
                            ClientCfg defCfg_tmp = null;
                            // Only entries for the current platform count. A "default" or empty
                            // channel becomes the fallback, and the last one seen before the loop
                            // stops wins. An exact channel match ends the loop: with channel "x"
                            // and entries webgl/default then webgl/x, the first is kept as the
                            // fallback and the second becomes MyClientCfg.
                            foreach (var tmp in tmp_cfg_list)
                            {
                                if (tmp.platform == platform)
                                {
                                    if (tmp.channel == "default" || string.IsNullOrEmpty(tmp.channel))
                                    {
                                        defCfg_tmp = tmp;
                                    }
                                    if (my_channel == tmp.channel)
                                    {
                                        MyClientCfg = tmp;
                                        break;
                                    }
                                }
                            }
                            // The fallback applies only while MyClientCfg is still null, so a
                            // value left from an earlier call takes precedence over the default
                            // entry.
                            if (MyClientCfg == null)
                            {
                                MyClientCfg = defCfg_tmp;
                            }
                            if (MyClientCfg != null)
                            {
                                Debug.Log("######## MyClientCfg: " + MyClientCfg + " AppVer:" + GfxLogicBrige.Instance.GameVersion);
                            }
                            else
                            {
                                OutLog.Log(123, "### platform:" + platform + " channel:" + my_channel + " MyClientCfg Is Null. " + url + " " + GfxLogicBrige.Instance.GameVersion);
                            }
                        }
                    }
                }
                else
                {
                    OutLog.Log(123, string.Format("### {0} {1}", request.error, request.uri));
                }
            }
            catch (Exception e)
            {
                // Exceptions such as malformed JSON are logged and swallowed, and the finally
                // block still reports.
                Debug.LogException(e);
                OutLog.Log(123, "#### " + e + " " + url);
            }
            finally
            {
                if (OnCallback != null)
                {
                    // Reports true whenever MyClientCfg is non-null, which includes a value kept
                    // from an earlier call even if this download failed.
                    OnCallback(MyClientCfg != null);
                }
            }
        }));
    }
}
