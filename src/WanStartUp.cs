/*
 * Wraps an imported native game-platform library that is used through the static Instance. Init
 * starts the library with gkey and a window handle, reads the launch command line through
 * GetParama, and splits it into the public login fields. The Pay overloads open the library's
 * payment windows using those fields. WanPay downloads a payment image over HTTP and places it on
 * a UITexture. ExitGame releases the native object. Native calls depend on Init having set IsInit
 * and m_pNativeObject first.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Collections;
using UnityEngine;
using System.Text;
using UnityEngine.Networking;
/// <summary>
/// 360  wan 玩平台
/// 直接使用 dll 
/// </summary>
public class WanStartUp
{
    /// <summary>
    /// This must be non-empty for Init to call the native init. Init may overwrite it with a gkey
    /// value found in the command line.
    /// </summary>
    public string gkey { get; private set; } = "YOUR_GKEY";
    /// <summary>
    /// Selects what GetParama reads. An empty key fetches the whole command line, and any other
    /// text fetches only that key's value.
    /// </summary>
    public string key = string.Empty;   
    /// <summary>
    /// Only the four-argument mini pay overload uses this, passing it as the last native argument.
    /// </summary>
    string WanPayKey = "YOUR_PAY_KEY";

    public static readonly WanStartUp Instance = new WanStartUp();

    /// <summary>
    /// WanPay appends "?" and its query string to this address.
    /// </summary>
    const string payURL = "https://iap.g.360-api.cn/mini.html";
    #region dll   
    [DllImport("360GameEngine")]
    public static extern bool GameEngine_Init_f(String chGkey, int gType, IntPtr hWndGameHwnd);
    [DllImport("360GameEngine")]
    public static extern IntPtr GameEngine_GetInterface_f();
    /// <summary>
    /// Get 360GameEngine.dll启动参数
    /// </summary>
    /// <param name="ge"></param>
    /// <param name="chParam"></param>
    /// <param name="iSize"></param>
    /// <returns></returns>
    [DllImport("360GameEngine")]
    public static extern int IGetGameParam_f(IntPtr ge, StringBuilder chParam, int iSize);

    /// <summary>
    /// Get 360GameEngine.dll指定参数值
    /// </summary>
    /// <param name="ge"></param>
    /// <param name="chKey"></param>
    /// <param name="chParam"></param>
    /// <param name="iSize"></param>
    /// <returns></returns>
    [DllImport("360GameEngine")]
    public static extern int IGetGameParamByKey_f(IntPtr ge, string chKey, StringBuilder chParam, int iSize);

    [DllImport("360GameEngine")]
    public static extern bool BShowIapPayWnd_f(IntPtr ge, string chUserID, string chSkey, string chAmount);

    [DllImport("360GameEngine")]
    public static extern bool BShowMiniPayWnd_f(IntPtr ge, string chUserID, string chSkey, string chAmount, string chRid, string chPid, string strExtscp, string strPayKey);

    [DllImport("360GameEngine")]
    public static extern bool BSetPayWndSize_f(IntPtr ge, int w, int h);

    [DllImport("360GameEngine")]
    public static extern bool GameEngine_Release_f(IntPtr ge);
    #endregion


    #region param
    /// <summary>
    /// True only after native init succeeded and returned a non-zero interface pointer. GetParama
    /// and both Pay overloads do nothing while it is false.
    /// </summary>
    public bool IsInit { get; private set; }
    public string pargma { get; private set; }//命令行
    public string msetip { get; private set; }//当前用设置的DNS通道ip
    public string msetport { get; private set; }//当前用设置的DNS通道port
    public string uid { get; private set; }
    public string paltform { get; private set; }
    public string skey { get; private set; }
    public string time { get; private set; }
    public string is_adult { get; private set; }//是否是成年人
    public string exts { get; private set; }
    public string game_channel { get; private set; }
    public string os_type { get; private set; }
    public string back_url { get; private set; }
    public string browser { get; private set; }
    public string ieptmode { get; private set; }
    /// <summary>
    /// 是否是来自客户端的登录
    /// </summary>
    public bool IsLoginFromClient { get; private set; }

    #endregion

    /// <summary>
    /// ExitGame resets this back to zero.
    /// </summary>
    IntPtr m_pNativeObject = IntPtr.Zero;

    public void Init(IntPtr Handle)
    {
        try
        {
            if (gkey.Length > 0)
            {
                // Cleared first so that a failed call leaves IsInit false.
                IsInit = false;
                var bOp = GameEngine_Init_f(gkey, 2, Handle);
                if (bOp)
                {
                    m_pNativeObject = GameEngine_GetInterface_f();
                    if (m_pNativeObject != IntPtr.Zero)
                        IsInit = true;
                }
            }
            else
            {
                Debug.LogError("### 360 请先填写游戏gkey");
                return;
            }

            if (IsInit)
            {
                pargma = GetParama();
                if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                {
                    Debug.Log("### 360 CommandLine:" + pargma);
                }
                // An empty command line ends Init here, skipping the result logs below.
                if (string.IsNullOrEmpty(pargma))
                {
                    Debug.Log("### 360 启动命令行参数为空! 请检查测试环境");
                    return;
                }
                // Pairs are split on '&' and then on '='. For example, "uid=42&skey=ab" sets uid
                // to "42" and skey to "ab". A pair without '=' makes value[1] throw, which the
                // catch below logs, and any later pairs are not read.
                string[] param = pargma.Split('&');
                for (int i = 0; i < param.Length; i++)
                {
                    string[] value = param[i].Split('=');
                    if (value[0].Equals("gkey"))
                    {
                        gkey = value[1];
                    }
                    // The gkey test sits outside the else-if chain, so a gkey pair is also checked
                    // against the keys below, none of which match it.
                    if (value[0].Equals("msetip"))
                    {
                        msetip = value[1];
                    }
                    else
                    if (value[0].Equals("msetport"))
                    {
                        msetport = value[1];
                    }
                    else if (value[0].Equals("uid"))
                    {
                        uid = value[1];
                    }
                    else if (value[0].Equals("platform"))
                    {
                        paltform = value[1];
                    }
                    else if (value[0].Equals("skey"))
                    {
                        skey = value[1];
                    }
                    else if (value[0].Equals("time"))
                    {
                        time = value[1];
                    }
                    else if (value[0].Equals("is_adult"))
                    {
                        is_adult = value[1];
                    }
                    else if (value[0].Equals("exts"))
                    {
                        exts = value[1];

                        // Splitting "exts=client=pc" on '=' gives three parts. That sets exts to
                        // "client" and IsLoginFromClient to true.
                        IsLoginFromClient = value.Length >= 3 && "client" == value[1] && "pc" == value[2];
                    }
                    else if (value[0] == "client")
                    {
                        // A separate "client=pc" pair sets the same flag. Whichever of the two
                        // pairs comes later in the line decides the value.
                        IsLoginFromClient = "pc" == value[1];
                    }
                    else if (value[0].Equals("game_channel"))
                    {
                        game_channel = value[1];
                    }
                    else if (value[0].Equals("os_type"))
                    {
                        os_type = value[1];
                    }
                    else if (value[0].Equals("back_url"))
                    {
                        back_url = value[1];
                    }
                    else if (value[0].Equals("browser"))
                    {
                        browser = value[1];
                    }
                    else if (value[0].Equals("ieptmode"))
                    {
                        ieptmode = value[1];
                    }
                }
            }
            string sInit = "### 360 初始化" + (IsInit ? "成功" : "失败");
            Debug.LogError(sInit);
            if (EnvUtils.IsDEVELOPMENT_BUILD())
            {
                Debug.LogError(sInit);
            }
            // This is also logged when init failed or the command line was empty of a uid pair.
            if (string.IsNullOrEmpty(uid))
            {
                Debug.LogError("### 360 uid Is Null");
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }
    /// <summary>
    /// Returns an empty string before Init succeeds. If the interface pointer was cleared, it
    /// fetches the pointer again.
    /// </summary>
    public string GetParama()
    {
        if (!IsInit)
            return string.Empty;
        if (m_pNativeObject == IntPtr.Zero)
        {
            m_pNativeObject = GameEngine_GetInterface_f();
        }

        if (m_pNativeObject != IntPtr.Zero)
        {
            if (key.Length <= 0)//获取全部
            {
                StringBuilder sb = null;
                // This first call passes no buffer and a size of 0. Its result becomes the buffer
                // capacity for the second call, whose returned count is ignored.
                int len = IGetGameParam_f(m_pNativeObject, sb, 0);
                sb = new StringBuilder(len);
                int nCount = IGetGameParam_f(m_pNativeObject, sb, len);
                return sb.ToString();
            }
            else
            {
                StringBuilder sb = null;
                int len = IGetGameParamByKey_f(m_pNativeObject, key, sb, 0);
                sb = new StringBuilder(len);
                int nCount = IGetGameParamByKey_f(m_pNativeObject, key, sb, len);
                return sb.ToString();
            }
        }
        return string.Empty;
    }

    public void Pay(string uid, string skey, string amount)
    {
        if (!IsInit)
            return;
        // Uses the user id and skey passed in by the caller, not the ones parsed by Init.
        BShowIapPayWnd_f(m_pNativeObject,uid, skey, amount);
    }

    public void Pay(string rid, string pid, string extscp, string amount)
    {
        if (!IsInit)
            return;
        // Uses uid and skey as parsed from the command line by Init, together with the stored pay
        // key.
        BShowMiniPayWnd_f(m_pNativeObject, uid, skey, amount, rid, pid, extscp, WanPayKey);
    }

    public void WanPay(string url, UITexture texture)
    {
        // Runs the download as a coroutine on a host from StartCoroutineManager, because this
        // class is not a MonoBehaviour.
        StartCoroutineManager.inst.StartCoroutine(ReqPayCo(payURL + "?" + url, texture));
    }

    public void ExitGame()
    {
        // Resetting both fields makes later Pay and GetParama calls return early until Init runs
        // again.
        if (this.IsInit)
        {
            WanStartUp.GameEngine_Release_f(this.m_pNativeObject);
            this.IsInit = false;
            this.m_pNativeObject = IntPtr.Zero;
        }
    }

    IEnumerator ReqPayCo(string url, UITexture tex)
    {
        Debug.LogError("ReqPayCo: " + url);
        UnityWebRequest req = UnityWebRequest.Get(url);
        // DownloadHandlerTexture decodes the response body as an image, so the URL must return
        // image data for the texture to be set.
        req.downloadHandler = new DownloadHandlerTexture();
        
        yield return req.SendWebRequest();
        if (req.isDone)
        {
            // On failure, the target texture keeps its previous mainTexture.
            if (string.IsNullOrEmpty(req.error))
            {
                DownloadHandlerTexture handler = req.downloadHandler as DownloadHandlerTexture;
                tex.mainTexture = handler.texture;
            }
            else
            {
                string errorInfo = string.Format("flashPay: error:{0}, url:{1}", req.error, req.uri);
                Debug.LogError(errorInfo);
                if (EnvUtils.IsDEVELOPMENT_BUILD())
                {
                    Debug.LogError(errorInfo);
                }
            }
        }
    }

}
