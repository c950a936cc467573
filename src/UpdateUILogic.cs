/*
 * Runs the startup and update screen and picks the route into the game. Awake builds a shared
 * manager object, registers progress and close events and requests the client config; its callback
 * applies download limits and starts CheckIsTiShenTu, which may fetch a server list and then
 * either sets up JGGame or calls GameActive and SkipVideo. SkipVideo either requests server lists
 * and loads bundles, runs the ResDownload hot update, or loads bundles directly; bundle loading
 * ends in OnABInitFinish and the StartGame coroutine. Setters raise a target progress that
 * LateUpdate animates toward, while a 100 ms timer polls ResDownload's step fields and resets them
 * so each download, unzip or failure event is handled once.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Video;
using System.IO;
using GameFramework;

/// <summary>
/// Scene component; the static Inst points at the instance from the latest Awake so the static
/// GetURL can post tips to its label.
/// </summary>
public class UpdateUILogic : MonoBehaviour
{
    #region PUB

    public Transform m_UIRoot;

    /// <summary>
    /// Read only in SkipVideo's last branch (not JGGame, not the iOS TiShenFu case, bundles not
    /// from CDN): true starts the ResDownload hot update, false goes straight to BeginLoadResource.
    /// </summary>
    public bool m_bOpenUpdate = true;
    /// <summary>
    /// Written by SetProgressTxt with a whole percent and not null-checked there, so it must be
    /// assigned in the scene.
    /// </summary>
    public UILabel m_LblProgress = null;
    public UILabel m_LblTips = null;

    /// <summary>
    /// Tips 2 is changed only when UpdateTips.GetTips returns text; tips 3 carries the detail line
    /// (download speed, unzip text) and is cleared with an empty string.
    /// </summary>
    public UILabel m_LblTips_2 = null;
    public UILabel m_LblTips_3 = null;

    /// <summary>
    /// Message box panel; its OK and Cancel buttons run the actions stored in m_MBOnclickOK and
    /// m_MBOnclickCancel.
    /// </summary>
    public GameObject m_MessageBox = null;

    public UILabel m_lblMessageTips = null;

    public UILabel m_NetTips = null;
    public UILabel errorTipLab = null;

    private ResDownload m_ResDownload = null;

    /// <summary>
    /// Created in SkipVideo with a 100 ms period; while it is null, LateUpdate skips all
    /// ResDownload polling.
    /// </summary>
    private MyTimer m_TimerMS100 = null;

    /// <summary>
    /// During ReTryDownLoadRes, LateUpdate calls ReCompairUpdateInfo on each timer tick once
    /// Time.time has passed this value.
    /// </summary>
    public float m_fTimeReTryDownload = 0f;

    public GameObject m_HideGo = null;
    bool m_bNeedForceSkipVideo = true;

    public UISlider m_ProgressSlider = null;

    bool IsFrame = false;

    /// <summary>
    /// Static, so it stays true if this component is destroyed and created again; a later SkipVideo
    /// then only sets progress and skips the route choice.
    /// </summary>
    static bool m_bVideoFinished = false;

    /// <summary>
    /// Previous speed sample: time in ms from ServerTimeHelperScriptMain.CurLocalTime and
    /// downloaded size. Starting at 0, the first sample divides by the whole CurLocalTime, so the
    /// first speed shown is near zero.
    /// </summary>
    long m_CurTime = 0;
    float m_CurAlreadyDownloadSize = 0f;

    public long updateAllTime = 0; // 更新资源耗时
    public bool canCountUpdateTime = false;


    #endregion

    #region PRI

    /// <summary>
    /// Shown value, target and speed per second of the progress bar; LateUpdate adds speed times
    /// deltaTime until the shown value reaches the target.
    /// </summary>
    private float m_fCurProgress = 0f;
    private float m_fToProgress = 0f;
    private float m_fProgressSpeed = 0f;

    private Action m_MBOnclickOK = null;
    private Action m_MBOnclickCancel = null;

    /// <summary>
    /// Fraction from the previous tick, so each 0.3, 0.6 and 0.9 monitor call fires only on the
    /// tick that crosses it.
    /// </summary>
    private float m_fLastUpdateProgress = 0f;
    #endregion

    /// <summary>
    /// Chooses in DownloadDepInfo between saving the remote dep file to the bundle cache and
    /// loading it from that path (true) or loading it from memory (false).
    /// </summary>
    private bool cacheDep = true;

    private static UpdateUILogic Inst;

    /// <summary>
    /// Unity calls this once at startup without needing any scene object.
    /// </summary>
    [RuntimeInitializeOnLoadMethod]
    private static void RunOnStart()
    {
        AspectRatioController.RegisterQuitEvent();
    }

    private void Awake()
    {
        // Set before anything else so the static GetURL can show error tips through this instance.
        Inst = this;
        // Keeps coroutines and downloads running while the app is unfocused.
        Application.runInBackground = true;
        GfxLogicBrige.Instance.GameStartTime = Time.time;
        // The bar and tip labels stay hidden until CheckIsTiShenTu decides whether to show them.
        ShowProgress(false);
        // Holder for process-wide helpers; StartCoroutineManager lets static code such as
        // RequestConfig run coroutines, and its coroutines keep running after CloseUI destroys
        // this object.
        GameObject gobj = new GameObject();
        gobj.name = "GameManagerObject";
        gobj.AddComponent<StartCoroutineManager>();
        gobj.AddComponent<UnityInvoke>();
        gobj.AddComponent<UnityPlayerInvoke>();
        gobj.AddComponent<CameraLogic>();
        gobj.AddComponent<ChanConnector>();
        gobj.AddComponent<AspectRatioController>();


        URLConfig.Instance.RefixURL();
        // The same manager is later reached both through GfxLogicBrige.Instance.ABManager and
        // AssetBundleManager.Instance.
        GfxLogicBrige.Instance.ABManager = gobj.AddComponent<GameFramework.AssetBundleManager>();
        // Lets other modules push progress or close this screen; both handlers are removed in
        // OnDestroy, while ShowTips from below is removed in OnApplicationQuit.
        GfxLogicBrige.GfxEventManager.RegisterEvent<float, float>(GfxEventType.Gfx_RefreshUpdateUIProgress, SetUpdateTargetPorgress);
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_CloseUpdateUI, CloseUI);

        // Starts a fill from 0 toward 5% at 0.005 per second (0.05 / 10).
        SetUpdateTargetPorgress(0f, 0.05f);
        // Nothing below continues until OnDownloadClientCfgFinish receives a success.
        ClientCfg.GetClientCfg(OnDownloadClientCfgFinish);
        GfxLogicBrige.GfxEventManager.RegisterEvent<string>(GfxEventType.Gfx_ShowTipsForScriptMain, ShowTips);
    }

    /// <summary>
    /// In development builds, IsCustomAccount becomes true when the platform SDK did not initialise
    /// (IsQQ branch) or returned no uid (Is360 branch).
    /// </summary>
    private void Start()
    {        
        if (EnvUtils.IsQQ())
        {//qq对局
            QQGameWebSocket.Instance.Start();
            if (EnvUtils.IsDEVELOPMENT_BUILD())
            {
                GfxLogicBrige.IsCustomAccount = !QQGameWebSocket.Instance.IsInit;
            }
        }
        else if (EnvUtils.Is360())
        {
             WanStartUp.Instance.Init(AspectRatioController.Inst.GetHWnd());
            if (EnvUtils.IsDEVELOPMENT_BUILD())
            {
                 GfxLogicBrige.IsCustomAccount =string.IsNullOrEmpty(WanStartUp.Instance.uid);
            }
        }
        AspectRatioController.Inst.IsCanQuit = true;
        // Only in non-editor release builds of the Is360 variant with an empty uid: both buttons
        // clear QuitBackCall and quit, OK also calling WanStartUp.ExitGame; OnClickCancle may quit
        // again on Android or iOS after the cancel action.
        if(!EnvUtils.IsUnity_Editor() && !EnvUtils.IsDEVELOPMENT_BUILD() && (EnvUtils.Is360()&&string.IsNullOrEmpty(WanStartUp.Instance.uid)))
        {//游戏退出时添加其他方式登录提示:
            ShowMessageBox(UpdateTips.GetTipByID(415),
                delegate()
                {
                    AspectRatioController.Inst.QuitBackCall = null;
                    if (EnvUtils.Is360())
                    {
                        WanStartUp.Instance.ExitGame();
                    }
                    UnityEngine.Application.Quit();
                },
                delegate()
                {
                    AspectRatioController.Inst.QuitBackCall = null;
                    UnityEngine.Application.Quit();
                });
        }
        
    }

    /// <summary>
    /// Does nothing if no message box is assigned; otherwise OK exits through
    /// ChanConnector.ExitGame.
    /// </summary>
    void ShowTips(string tip)
    {
        if(null != m_MessageBox)
        {
            ShowMessageBox(tip,()=> 
            {
                ChanConnector.ExitGame();
            });
        }
    }

    // 下载ClientCfg成功
    private void OnDownloadClientCfgFinish(bool result)
    {
        // On failure it requests the config again with this same callback, so the startup flow
        // continues only after a successful download.
        if (result)
        {
            OutLog.IsEnable = ClientCfg.MyClientCfg.IsFormal();//外网是否关闭日志


            SetUpdateTargetPorgress(0f, 0.06f);
            // Only positive values override the current limits; zero or negative config values
            // leave the defaults in place.
            if (ClientCfg.MyClientCfg.numofrequest > 0)
            {
                // Chained assignment gives Downloader and DownloadThread the same limit.
                Downloader.MAX_LOADER = DownloadThread.MAX_CO = ClientCfg.MyClientCfg.numofrequest;
            }
            if (ClientCfg.MyClientCfg.nofaudodl > 0)
            { AutoDownloadRes.Inst.MAX_REQ = ClientCfg.MyClientCfg.nofaudodl; }
            Downloader.IsUseUnityWebRequest = ClientCfg.MyClientCfg.IsUseUnityWebRequest();
            Downloader.IsUseThread = ClientCfg.MyClientCfg.IsUseThread();

            // _requestRemain is reset together with MAX_REQUEST so the manager's count of free
            // request slots matches the new limit.
            if (ClientCfg.MyClientCfg.IsABFromCDN() && ClientCfg.MyClientCfg.NumOfABLoader > 0)
            {
                AssetBundleManager.MAX_REQUEST = ClientCfg.MyClientCfg.NumOfABLoader;
                GfxLogicBrige.Instance.ABManager._requestRemain = AssetBundleManager.MAX_REQUEST;
            }
            StartCoroutine(CheckIsTiShenTu());
        }
        else
        {
            ClientCfg.GetClientCfg(OnDownloadClientCfgFinish);
        }
    }

    void OnApplicationQuit()
    {
        GfxLogicBrige.GfxEventManager.UnRegisterEvent<string>(GfxEventType.Gfx_ShowTipsForScriptMain, ShowTips);
        // m_ResDownload exists only on the hot update route, so other routes have nothing to stop.
        if (m_ResDownload != null)
        {
            m_ResDownload.StopDownloadBasePatch();
        }
    }

    /// <summary>
    /// True only outside the editor; RequestConfig uses it to skip the three list downloads in the
    /// editor.
    /// </summary>
    public static bool CanVisitCDN()
    {
        if (!EnvUtils.IsUnity_Editor())
        {
            return true;
        }

        return false;
    }

    IEnumerator CheckIsTiShenTu()
    {
        // Must run first because the UseJGGame flag it sets decides the branch at the end of this
        // coroutine and later in SkipVideo and BeginLoadResource.
        CheckCanUseJGG();
        QKDot.Instance.Init(SystemInfo.deviceUniqueIdentifier, SystemInfo.deviceUniqueIdentifier, ChanConnector.GetChannelId());
        QKDot.Instance.RecordDot("CSStartUp");

        SetProgressTips(UpdateTips.GetTipByID(40));

        // Clearing these makes RequestConfig's empty checks fetch all three lists again, unless
        // the TiShen request below fills the server list first.
        GfxLogicBrige.Instance.TxtMaintainInfo = null;
        GfxLogicBrige.Instance.TxtNoticeList = null;
        GfxLogicBrige.Instance.TxtServerList = null;
        SetUpdateTargetPorgress(0f, 0.07f);
        if (ClientCfg.MyClientCfg.IsTiShen())
        {
            // Up to three attempts: e.g. two network errors then success stops on the third; a 404
            // stops at once. With no success IsTiShen ends false and TxtServerList stays null.
            int nTryCount = 3;
            UnityWebRequest wwwSvrLst = null;
            string tishenSvrUrl = URLConfig.Instance.SvrUrlForTishen;
            // The post-decrement test passes for 3, 2 and 1, giving exactly three passes.
            while (nTryCount-- > 0)
            {
                yield return StartCoroutine(DownloadHelper.GetCDNWWW(tishenSvrUrl, delegate(UnityWebRequest value)
                {
                    wwwSvrLst = value;
                }, true));
                // wwwSvrLst is set by the callback before GetCDNWWW's coroutine completes and is
                // read only after the yield.
                if (string.IsNullOrEmpty(wwwSvrLst.error))
                {
                    GfxLogicBrige.Instance.TxtServerList = wwwSvrLst.downloadHandler.text;
                    Debug.LogError("<color=green>######## CheckIsTiShenTu TxtServerList " + GfxLogicBrige.Instance.TxtServerList + "</color>");
                    ChanConnector.GameServerListed("null", "null", "succ");
                    GfxLogicBrige.Instance.IsTiShen = true;
                    TexutrueLoadTask.IsUseChineseTex = LanguageMgr.mCurLang == LANGUAGE.ChineseSimplified;
                    NGUIText.IsChinese = LanguageMgr.mCurLang == LANGUAGE.ChineseSimplified;
                    break;
                }
                // Reset after every failed attempt so a failed run leaves the flag false.
                GfxLogicBrige.Instance.IsTiShen = false;
                if (404 == wwwSvrLst.responseCode)
                {
                    break;
                }
            }
        }

        Debug.Log(string.Format("### CheckIsTiShenTu {0} {1} {2}", GfxLogicBrige.Instance.IsTiShenFu(), EnvUtils.IsUNITY_IOS(), EnvUtils.IsUNITY_IPHONE()));
        if (GfxLogicBrige.Instance.IsTiShenFu() && (EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_IPHONE()))
        {
            //游戏过审后提芯一方不会下发resCfg.json,固隐藏下载进度条
            ShowProgress(false);
        }
        else
        {
            ShowProgress(true);
        }
        // JGGame drives its own steps and calls GameActive from its START_RUN event; otherwise
        // GameActive runs now.
        if (GameFramework.AssetBundleManager.Instance.UseJGGame)
        { InitJGGame(); }
        else
        {
            GameActive();
        }

    }

    /// <summary>
    /// Toggles the slider and the three tip labels but not the percent label; none is null-checked,
    /// so all four must be assigned before Awake calls this.
    /// </summary>
    void ShowProgress(bool show)
    {
        m_ProgressSlider.gameObject.SetActive(show);
        m_LblTips.gameObject.SetActive(show);
        m_LblTips_2.gameObject.SetActive(show);
        m_LblTips_3.gameObject.SetActive(show);
    }

    /// <summary>
    /// Reached from CheckIsTiShenTu or from the JGGame START_RUN step.
    /// </summary>
    void GameActive()
    {
        Application.backgroundLoadingPriority = ThreadPriority.High;
        if (Application.platform == RuntimePlatform.Android)
        {
            GameStatics.DeviceActivationMonitor(100);
        }

        ChanConnector.CustomizedEvent("UpdateUILogic.Start", "", "");

        SkipVideo();
    }

    /// <summary>
    /// Public so other code can enter here; the route choice below runs once per process because of
    /// the static m_bVideoFinished.
    /// </summary>
    public void SkipVideo()
    {
        SetUpdateTargetPorgress(0f, 0.08f);
        if (Application.platform == RuntimePlatform.Android)
        {
            ChanConnector.onActivate();
        }
        if (!m_bVideoFinished)
        {
            m_HideGo.SetActive(true);
            m_bVideoFinished = true;

            // From here LateUpdate starts polling every 100 ms.
            m_TimerMS100 = new MyTimer();
            m_TimerMS100.BeginTimer(100, ServerTimeHelperScriptMain.CurLocalTime);
            // JGGame returns after the timer starts, because its START_UPD and AUTO_DL_FINISH
            // steps call BeginRequestServerLst themselves.
            if (AssetBundleManager.Instance.UseJGGame)
            {
              return;  
            }
            // The iOS TiShenFu case and the CDN bundle case take the same route; only the
            // local-bundle case looks at m_bOpenUpdate.
            if (GfxLogicBrige.Instance.IsTiShenFu() && (EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_IPHONE()))
            {
                BeginRequestServerLst();
            }
            else if (ClientCfg.MyClientCfg.IsABFromCDN())
            {
                BeginRequestServerLst();
            }
            else
            {
                if (m_bOpenUpdate)
                {
                    BeginUpdate();
                }
                else
                {
                    BeginLoadResource();
                }
            }

        }
    }

    /// <summary>
    /// Also runs when CloseUI destroys the object, so the progress and close handlers stop being
    /// called.
    /// </summary>
    void OnDestroy()
    {
        GfxLogicBrige.GfxEventManager.UnRegisterEvent<float, float>(GfxEventType.Gfx_RefreshUpdateUIProgress, SetUpdateTargetPorgress);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_CloseUpdateUI, CloseUI);
    }

    // 设置进度条进度
    public void SetProgress(float fProgress)
    {
        SetProgressTxt(fProgress);
        m_fCurProgress = m_fToProgress = fProgress;
        m_fProgressSpeed = 0f;
    }
    public void SetProgressTxt(float fProgress)
    {
        // Truncates toward zero and caps the text at 100: 0.567 shows 56%, 1.2 shows 100%, while
        // the slider receives the raw value.
        int dwProgress = (int)(fProgress * 100);
        if (dwProgress > 100)
        {
            dwProgress = 100;
        }

        if (m_ProgressSlider != null)
        {
            m_ProgressSlider.value = fProgress;
        }
        m_LblProgress.text = dwProgress + "%";
    }

    // 设置提示语
    public void SetProgressTips(string strTips)
    {
        if (null != m_LblTips)
        {
            m_LblTips.text = strTips;
        }
    }

    /// <summary>
    /// Keeps the previous text when GetTips returns null or empty.
    /// </summary>
    public void SetProgressTips2()
    {
        string str = UpdateTips.GetTips();
        if (!string.IsNullOrEmpty(str))
            m_LblTips_2.text = str;
    }

    /// <summary>
    /// Calling with no argument clears the detail line.
    /// </summary>
    public void SetProgressTips3(string strTips = "")
    {
        m_LblTips_3.text = strTips;
    }


    void BeginUpdate()
    {
        // LateUpdate reads this object's step fields from now on; CheckResVersion runs as a
        // coroutine on this component, so it stops if this object is destroyed.
        m_ResDownload = new ResDownload(this);
        QKDot.Instance.RecordDot("HotfixStart");
        StartCoroutine(m_ResDownload.CheckResVersion());
    }
    /// <summary>
    /// Push notification failures are only logged; RequestConfig starts its downloads without
    /// waiting, and BeginLoadResource runs at once, so the lists may arrive after loading begins.
    /// </summary>
    public void BeginRequestServerLst()
    {
        SetUpdateTargetPorgress(0f, 0.09f);
        try
        {
            PushNotificationConnector.init(false);
        }
        catch (System.Exception ex)
        {
            Debug.LogError(string.Format("### {0}", ex));
        }

        RequestConfig();

        BeginLoadResource();
    }

    /// <summary>
    /// 10 second timeout. The callback gets the request on success and on failure, so each caller
    /// checks result.error itself; the tip appears only if Inst is still set.
    /// </summary>
    static IEnumerator GetURL(string url, Action<UnityWebRequest> OnCallBack)
    {
        UnityWebRequest req = UnityWebRequest.Get(url);
        req.timeout = 10;
        yield return req.SendWebRequest();
        if (OnCallBack != null)
        {
            OnCallBack(req);
        }

        if (!string.IsNullOrEmpty(req.error))
        {
            Debug.LogError("### GetURL:" + url);
            if (null != Inst)
            {
                Inst.SetProgressTips(UpdateTips.GetTipByID(22));
            }
        }
    }

    /// <summary>
    /// Each list is fetched only if still empty, so a server list already set by CheckIsTiShenTu is
    /// not fetched again; the coroutines run on StartCoroutineManager because this method is
    /// static.
    /// </summary>
    public static void RequestConfig()
    {
        if (!CanVisitCDN())
            return;

        if (string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtServerList))
        {
            StartCoroutineManager.inst.StartCoroutine(GetURL(URLConfig.Instance.GetFwqlistURL(), delegate (UnityWebRequest result)
            {
                if (string.IsNullOrEmpty(result.error))
                {
                    GfxLogicBrige.Instance.TxtServerList = result.downloadHandler.text;
                }
            }));
        }
        if (string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtNoticeList))
        {
            StartCoroutineManager.inst.StartCoroutine(GetURL(URLConfig.Instance.GetNoticeURL(), delegate (UnityWebRequest result)
            {
                if (string.IsNullOrEmpty(result.error))
                {
                    GfxLogicBrige.Instance.TxtNoticeList = result.downloadHandler.text;
                }
            }));
        }
        if (string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtMaintainInfo))
        {
            StartCoroutineManager.inst.StartCoroutine(GetURL(URLConfig.Instance.GetMaintainURL(), delegate (UnityWebRequest result)
            {
                if (string.IsNullOrEmpty(result.error))
                {
                    GfxLogicBrige.Instance.TxtMaintainInfo = result.downloadHandler.text;
                }
            }));
        }
    }

    void BeginLoadResource()
    {
        Debug.Log("### BeginLoadResource 1");
        SetProgressTips(UpdateTips.GetTipByID(41));

        ChanConnector.CustomizedEvent("UpdateUILogic.BeginLoadResource", "", "");
        GameStatics.DeviceActivationMonitor(310);

        // Under JGGame the IsABFromCDN flag is left as it was; otherwise it comes from the editor
        // setting or the client config.
        if (!EnvUtils.IsUseJGGame())
        {
            if (EnvUtils.IsUnity_Editor())
            {
                GfxLogicBrige.Instance.ABManager.IsABFromCDN = EnvUtils.IsEDITOR_CDN_ABMOD();
            }
            else
            {
                GfxLogicBrige.Instance.ABManager.IsABFromCDN = ClientCfg.MyClientCfg.IsABFromCDN();
            }
        }

        // Bundle cache directory is persistent path plus resource folder, created if missing so
        // later writes to it have a target.
        GfxLogicBrige.Instance.ABManager.pathResolver.BundleCacheDir = PathConfig.Instance.PersistenPath + PathConfig.Instance.ResFolderPath;
        string bundleCacheDir = GameFramework.AssetBundleManager.Instance.pathResolver.BundleCacheDir;
        if (!Directory.Exists(bundleCacheDir))
        {
            Directory.CreateDirectory(bundleCacheDir);
        }

        if (ClientCfg.MyClientCfg.IsABFromCDN())
        {
            GfxLogicBrige.Instance.ABManager.pathResolver.WEBGL_AB_CDN = URLConfig.Instance.GetCDNABPath();//WWW 加载途径
        }
        SetUpdateTargetPorgress(0f, 0.1f);
        // Four routes, each ending in OnABInitFinish: CDN bundles fetch dep info first; JGGame
        // inits the manager in BeginLoadDep; editor bundle mode waits for ABManager.Init;
        // otherwise it finishes at once.
        if (ClientCfg.MyClientCfg.IsABFromCDN())
        {
            StartCoroutine(DownloadDepInfo());
        }
        else
        {
            if (GameFramework.AssetBundleManager.Instance.UseJGGame)
            {
                BeginLoadDep();
            }
            else
            {
                if (EnvUtils.IsEDITOR_ABMOD())
                {
                    GfxLogicBrige.Instance.ABManager.Init(OnABInitFinish);
                }
                else
                {
                    OnABInitFinish();
                }
            }
        }
    }

    /// <summary>
    /// Shared end point of every loading route; it moves the bar to 15% and starts StartGame.
    /// </summary>
    void OnABInitFinish()
    {
        SetUpdateTargetPorgress(0f, 0.15f);
        QKDot.Instance.RecordDot("ABInitFinish");

        ChanConnector.CustomizedEvent("UpdateUILogic.OnABInitFinish", "", "");
        StartCoroutine(StartGame());
    }

    // 进入游戏
    IEnumerator StartGame()
    {
        Debug.Log("### StartGame 1");
        SetUpdateTargetPorgress(0f, 0.17f);
        Debug.Log("### StartGame 2");
        SetProgressTips(UpdateTips.GetTipByID(26));


        // Letting the frame finish here draws the tip set above before the load work starts.
        yield return new WaitForEndOfFrame();
        GameLoadBase vLoadLogic = GameLoadBase.CreateLoadLogic();
        // CreateLoadLogic may return null, in which case the LoadDll and LoadAssembly steps are
        // skipped.
        if (vLoadLogic != null)
        {
            yield return vLoadLogic.LoadDll();
            yield return vLoadLogic.LoadAssembly();
        }

        SetUpdateTargetPorgress(0f, 0.18f);
        // Only for CDN bundles outside JGGame; DownResCfg needs a positive nofaudodl, and the
        // cleanup coroutine runs on StartCoroutineManager so it outlives this object.
        if (!EnvUtils.IsUseJGGame() && GfxLogicBrige.Instance.ABManager.IsABFromCDN)
        {
            if (ClientCfg.MyClientCfg.nofaudodl > 0)
            {
                GameFramework.AutoDownloadRes.Inst.DownResCfg(URLConfig.Instance.GetCDNResCfg());
            }
            StartCoroutineManager.inst.StartCoroutine(GameFramework.AutoDownloadRes.Inst.CleanDirtyResCo());
        }

        SetUpdateTargetPorgress(0f, 0.2f);


        yield return new WaitForEndOfFrame();
    }


    /// <summary>
    /// Never moves the shown value back, and speed is (fTo - fCur) / 10 per second. Every shown
    /// call passes fCur 0, so the speed is fTo / 10: a call (0, 0.06) while showing 0.04 moves at
    /// 0.006 per second and needs about 3.3 s for the last 0.02. A target below the shown value
    /// leaves the bar still.
    /// </summary>
    private void SetUpdateTargetPorgress(float fCur, float fTo)
    {
        if (fCur > m_fCurProgress)
        {
            m_fCurProgress = fCur;
        }
        m_fToProgress = fTo;
        m_fProgressSpeed = (m_fToProgress - fCur) / 10f;


        SetProgressTxt(m_fCurProgress);
    }

    /// <summary>
    /// Speed covers the remaining gap in about one second: from 0.3 to 0.5 the speed is 0.2 per
    /// second. A lower target gives a negative speed, but LateUpdate then does nothing because
    /// current is not below target.
    /// </summary>
    private void SetUpdateTargetPorgress(float fTo)
    {
        m_fToProgress = fTo;
        m_fProgressSpeed = (m_fToProgress - m_fCurProgress) / 1f;
    }


    void CloseUI()
    {
        // Destroys at once, which runs OnDestroy and stops coroutines started on this component.
        DestroyImmediate(this.gameObject);
    }

    public void ShowMessageBox(string strTips, Action action)
    {
        // Sets only the OK action; any cancel action from an earlier two-argument call stays
        // stored.
        m_lblMessageTips.text = strTips;
        m_MessageBox.SetActive(true);
        m_MBOnclickOK = action;

        SetNetTips();
    }

    public void ShowMessageBox(string strTips, Action okAction, Action cancelAction)
    {
        m_lblMessageTips.text = strTips;
        m_MessageBox.SetActive(true);
        m_MBOnclickOK = okAction;
        m_MBOnclickCancel = cancelAction;
        SetNetTips();
    }


    public void ShowErrorTip(string errorTip)
    {
        // Without a label the tip only goes to the error log.
        if (errorTipLab == null)
        {
            Debug.LogError("errorTipLab Is Null  " + errorTip);
        }
        else
        {
            errorTipLab.text = errorTip;
            errorTipLab.gameObject.SetActive(true);
        }
    }

    public void SetNetTips()
    {
        // No connection and mobile data share tip 32, local network shows tip 31, and any other
        // value leaves the label unchanged.
        switch (Application.internetReachability)
        {
            case NetworkReachability.NotReachable:
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                m_NetTips.text = UpdateTips.GetTipByID(32);
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                m_NetTips.text = UpdateTips.GetTipByID(31);
                break;
            default:
                break;
        }
    }

    public void OnClickOk()
    {
        // The stored action is not cleared, so pressing OK on a later box without a new action
        // runs it again.
        if (m_MBOnclickOK != null)
        {
            m_MBOnclickOK();
        }
        m_MessageBox.SetActive(false);
    }
    public void OnClickCancle()
    {
        // The box is not hidden here; after the cancel action, Android quits through the
        // activity's quit method and iOS through Application.Quit, while other platforms only run
        // the action.
        if (m_MBOnclickCancel != null)
        {
            m_MBOnclickCancel();
        }

        if (EnvUtils.IsUNITY_ANDROID())
        {
            AndroidFuction.CallUnityPlayerActivityMethod<string>("quit");
        }
        else if (EnvUtils.IsUNITY_IOS())
        {
            Application.Quit();
        }
    }

    void LateUpdate()
    {
        if (m_fCurProgress < m_fToProgress)
        {
            // The shown text is capped at the target, but m_fCurProgress itself may overshoot: at
            // 0.049 with speed 0.005 and deltaTime 0.5 it becomes 0.0515, the text shows 5%, and
            // the next frame skips this block.
            m_fCurProgress += m_fProgressSpeed * Time.deltaTime;
            if (m_fCurProgress < m_fToProgress)
            {
                SetProgressTxt(m_fCurProgress);
            }
            else
            {
                SetProgressTxt(m_fToProgress);
            }
        }

        // The polling below runs only when CountingTimer reports for the current local time, and
        // only while a ResDownload exists.
        if (m_TimerMS100 != null && m_TimerMS100.CountingTimer(ServerTimeHelperScriptMain.CurLocalTime))
        {
            if (m_ResDownload != null)
            {
                if (m_ResDownload.CurUpdateStep == UpdateStep.DownloadRes)
                {
                    // Fraction of bytes done; the bar jumps to it each tick through SetProgress.
                    float fProgress = m_ResDownload.AlreadyDownloadSize / m_ResDownload.TotolDownloadSize;

                    // Each threshold fires on the tick where the previous fraction was below and
                    // the new one at or above it, so going from 0.25 to 0.65 in one tick fires
                    // both 220 and 230.
                    if (m_fLastUpdateProgress < 0.3f && fProgress >= 0.3f)
                    {
                        GameStatics.DeviceActivationMonitor(220);
                    }
                    if (m_fLastUpdateProgress < 0.6f && fProgress >= 0.6f)
                    {
                        GameStatics.DeviceActivationMonitor(230);
                    }
                    if (m_fLastUpdateProgress < 0.9f && fProgress >= 0.9f)
                    {
                        GameStatics.DeviceActivationMonitor(240);
                    }
                    m_fLastUpdateProgress = fProgress;
                    SetProgress(fProgress);
                    SetProgressTips(UpdateTips.GetTipByID(10));
                    string progressTips = string.Empty;
                    float download = m_ResDownload.AlreadyDownloadSize;
                    float resSize = m_ResDownload.TotolDownloadSize;
                    // Local time is in milliseconds, so this gives seconds since the last sample;
                    // 2048 more bytes in 0.1 s gives a speed of 20480.
                    float duration = (ServerTimeHelperScriptMain.CurLocalTime - m_CurTime) / 1000.0f;

                    int speed = (int)((m_ResDownload.AlreadyDownloadSize - m_CurAlreadyDownloadSize) / duration);

                    // A smaller size than the last sample would give a negative speed, which is
                    // shown as 0.
                    if (speed < 0)
                    {
                        speed = 0;
                    }
                    // Totals above 1024 are divided by 1024 and use tip 111, so a total of 5000
                    // shows about 4.88; smaller totals use the raw numbers and tip 110.
                    if (m_ResDownload.TotolDownloadSize > 1024.0f)
                    {
                        progressTips = string.Format(UpdateTips.GetTipByID(111), download / 1024.0f, resSize / 1024.0f, speed / 1024.0f, GfxLogicBrige.Instance.GameVersion);
                    }
                    else
                    {
                        progressTips = string.Format(UpdateTips.GetTipByID(110), download, resSize, speed, GfxLogicBrige.Instance.GameVersion);

                    }
                    SetProgressTips3(progressTips);
                    m_CurAlreadyDownloadSize = m_ResDownload.AlreadyDownloadSize;
                    m_CurTime = ServerTimeHelperScriptMain.CurLocalTime;
                }
                else if (m_ResDownload.CurUpdateStep == UpdateStep.ReTryDownLoadRes)
                {
                    if (Time.time > m_fTimeReTryDownload)
                    {
                        m_ResDownload.ReCompairUpdateInfo();
                    }
                }
                else if (m_ResDownload.CurUpdateStep == UpdateStep.DownBaseRes)
                {
                    if (m_ResDownload.CurDownloadStep == HttpDownLoad.DownloadStep.Progress)
                    {
                        // Each progress value and speed text is applied once and then reset, so a
                        // tick without news leaves the display as it is.
                        if (m_ResDownload.CurDownloadProgress - float.Epsilon > 0)
                        {
                            SetProgress(m_ResDownload.CurDownloadProgress);

                            m_ResDownload.CurDownloadProgress = 0;
                        }
                        if (!String.IsNullOrEmpty(m_ResDownload.CurDownloadNetSpd))
                        {
                            SetProgressTips3(m_ResDownload.CurDownloadNetSpd);
                            m_ResDownload.CurDownloadNetSpd = null;
                        }
                    }
                    else if (m_ResDownload.CurDownloadStep == HttpDownLoad.DownloadStep.Fail)
                    {
                        // The error box appears once because the tip is cleared; OK restarts the
                        // base patch via CheckUpdateBasePatch, and setting the step to None keeps
                        // this branch from repeating.
                        if (!String.IsNullOrEmpty(m_ResDownload.DownloadErrorTip))
                        {
                            ShowMessageBox(m_ResDownload.DownloadErrorTip, delegate()
                            {
                                m_ResDownload.CheckUpdateBasePatch();
                            });
                            m_ResDownload.DownloadErrorTip = null;
                        }

                        m_ResDownload.CurDownloadStep = HttpDownLoad.DownloadStep.None;

                    }
                    else if (m_ResDownload.CurDownloadStep == HttpDownLoad.DownloadStep.Finish)
                    {
                        // Moving to End before BeginUnZip keeps the next tick from starting the
                        // unzip again.
                        m_ResDownload.CurDownloadStep = HttpDownLoad.DownloadStep.End;
                        m_ResDownload.BeginUnZip();
                    }
                }
                else if (m_ResDownload.CurUpdateStep == UpdateStep.UnZipBaseRes)
                {

                    if (m_ResDownload.CurUnZipStep == MyZipTool.UnZipStep.Progress)
                    {
                        if (!String.IsNullOrEmpty(m_ResDownload.UnzipTip))
                        {
                            SetProgressTips3(m_ResDownload.UnzipTip);
                            m_ResDownload.UnzipTip = null;
                        }
                        if (m_ResDownload.CurUnZipProgress - 0 > float.Epsilon)
                        {
                            // SetProgressTxt changes only the display, so the animated
                            // m_fCurProgress stays as it was.
                            SetProgressTxt(m_ResDownload.CurUnZipProgress);
                        }

                        // Reports every 20 points: last reported 0.2 and now 0.41 gives 21 and
                        // sends progress 41, then 0.41 becomes the new base.
                        if ((m_ResDownload.CurUnZipProgress - m_ResDownload.lastReportProgress) * 100 >= 20)
                        {
                            ChanConnector.SendGameInfoLog("basezip_uncompress", "basezip_uncompress", string.Format("basezip_uncompress_progress_{0}", Mathf.RoundToInt(m_ResDownload.CurUnZipProgress * 100)),
                                string.Format("basezip_uncompress_progress_{0}", Mathf.RoundToInt(m_ResDownload.CurUnZipProgress * 100)), string.Format("progress:{0}", Mathf.RoundToInt(m_ResDownload.CurUnZipProgress * 100)));
                            m_ResDownload.lastReportProgress = m_ResDownload.CurUnZipProgress;
                        }
                    }
                    else if (m_ResDownload.CurUnZipStep == MyZipTool.UnZipStep.Fail)
                    {
                        ChanConnector.SendGameInfoLog("basezip_uncompress", "basezip_uncompress", "basezip_uncompress_fail", "basezip_uncompress_fail", "fail:" + m_ResDownload.errorMsg);
                        ChanConnector.SendGameInfoLog("basezip_uncompress", "basezip_uncompress", "basezip_uncompress_end", "basezip_uncompress_end", "");
                        // A full disk only shows a notice whose OK does nothing; other errors
                        // delete the cached patch file and offer a retry through
                        // CheckUpdateBasePatch, which also sets the unzip step back to None.
                        if (m_ResDownload.errorMsg.Contains("Disk full"))
                        {
                            SetProgress(1f);
                            SetProgressTips(UpdateTips.GetTipByID(304));
                            ShowMessageBox(UpdateTips.GetTipByID(304), delegate()
                            {

                            });
                        }
                        else
                        {
                            if (File.Exists(PathConfig.Instance.DownLoadCachePath + PathConfig.Instance.BatchPatch))
                            {
                                File.Delete(PathConfig.Instance.DownLoadCachePath + PathConfig.Instance.BatchPatch);
                            }
                            SetProgress(1f);
                            SetProgressTips(UpdateTips.GetTipByID(301));
                            ShowMessageBox(UpdateTips.GetTipByID(302), delegate ()
                            {
                                m_ResDownload.CheckUpdateBasePatch();
                                m_ResDownload.CurUnZipStep = MyZipTool.UnZipStep.None;
                            });
                        }

                        // Set to End at once so this failure is handled on one tick only, before
                        // the user answers the box.
                        m_ResDownload.CurUnZipStep = MyZipTool.UnZipStep.End;
                    }
                    else if (m_ResDownload.CurUnZipStep == MyZipTool.UnZipStep.Finish)
                    {
                        ChanConnector.SendGameInfoLog("basezip_uncompress", "basezip_uncompress", "basezip_uncompress_progress_100", "basezip_uncompress_progress_100", "progress:100");
                        ChanConnector.SendGameInfoLog("basezip_uncompress", "basezip_uncompress", "basezip_uncompress_success", "basezip_uncompress_success", "");
                        ChanConnector.SendGameInfoLog("basezip_uncompress", "basezip_uncompress", "basezip_uncompress_end", "basezip_uncompress_end", "");
                        if (File.Exists(PathConfig.Instance.LocalVersionFilePath))
                        {
                            // File.Move throws if the destination exists, so the old local version
                            // file is deleted first.
                            File.Delete(PathConfig.Instance.LocalVersionFilePath);
                        }
                        File.Move(PathConfig.Instance.PersistenPath + PathConfig.Instance.VersionFileName, PathConfig.Instance.LocalVersionFilePath);
                        if (File.Exists(PathConfig.Instance.DownLoadCachePath + PathConfig.Instance.BatchPatch))
                        {
                            File.Delete(PathConfig.Instance.DownLoadCachePath + PathConfig.Instance.BatchPatch);
                        }
                        SetProgress(1f);
                        m_ResDownload.CurUnZipStep = MyZipTool.UnZipStep.End;
                        // After the new version file is in place, the resource version is checked
                        // again.
                        m_ResDownload.ReCheckResVersion();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds an Inspector context menu item that clears all PlayerPrefs.
    /// </summary>
    [ContextMenu("DelAllPrefKey")]
    public void DelAllPrefKey()
    {
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// 下载依赖包信息.
    /// </summary>
    /// <returns>The dep info.</returns>
    IEnumerator DownloadDepInfo()
    {
        
        using (UnityWebRequest verRequest = UnityWebRequest.Get(URLConfig.Instance.GetVersionInfoURL()))
        {
            yield return verRequest.SendWebRequest();
            // HTTP and network errors retry here. Each retry starts a new coroutine with no delay
            // or limit.
            if (!string.IsNullOrEmpty(verRequest.error) || verRequest.isHttpError)
            {
                OutLog.Log(123, new object[] { "### get remote version info error. \nurl:" + verRequest.url + ",\n " + verRequest.error });
                StartCoroutine(DownloadDepInfo());
                yield break;
            }
            string[] strVec = verRequest.downloadHandler.text.Split('\n');

            if (strVec.Length == 0)
            {
                OutLog.Log(123, new object[] { "remote Version info content Error, \n" + verRequest.downloadHandler.text });
                StartCoroutine(DownloadDepInfo());
                yield break;
            }
            // TrimEnd removes the carriage return of CRLF files, so "1.2.3\r" becomes "1.2.3".
            string remoteResVer = strVec[0].TrimEnd('\r');
            GfxLogicBrige.Instance.GameVersion = remoteResVer;
            string appVerFile = PathConfig.Instance.GetAppDataURL(PathConfig.Instance.VersionFileName);
            UnityWebRequest wwwAppVersion = UnityWebRequest.Get(appVerFile);

            yield return wwwAppVersion.SendWebRequest();
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                Debug.LogError(string.Format("isDOne:{0} error:{1}\n text:{2}", wwwAppVersion.isDone, wwwAppVersion.error, wwwAppVersion.downloadHandler.text));
            }
            if (string.IsNullOrEmpty(wwwAppVersion.error))
            {
                string[] strAppVec = wwwAppVersion.downloadHandler.text.Split('\n');
                // The packaged version line is also trimmed of spaces before the comparison.
                string appResVer = strAppVec[0].TrimEnd('\r').Trim();
                if (ResDownload.IsNewResVersion(remoteResVer, appResVer))
                {
                    GfxLogicBrige.Instance.GameVersion = remoteResVer;
                    string depUrl = PathConfig.Instance.GetAppDataURL("/AssetBundles/" + URLConfig.Instance.GetDebFileNameWhiVer(appResVer));
                    if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                    {
                        Debug.LogError("lcoal depUrl:" + depUrl);
                    }
                    UnityWebRequest packDepReq = UnityWebRequest.Get(depUrl);
                    yield return packDepReq.SendWebRequest();

                    if (packDepReq.isDone)
                    {
                        if (string.IsNullOrEmpty(packDepReq.error))
                        {
                            // A successful packaged dep load ends the coroutine here, so the
                            // remote download below is skipped.
                            GfxLogicBrige.Instance.ABManager.LoadDepInfo(new System.IO.MemoryStream(packDepReq.downloadHandler.data), OnABInitFinish);
                            yield break;
                        }
                    }
                    else
                    {
                        Debug.LogError("pack dep: " + packDepReq.error);
                    }
                }

            }

            // With cacheDep the file is saved under BundleCacheDir with the versioned name and
            // loaded from that path; otherwise it is loaded from memory.
            if (cacheDep)
            {
                GfxLogicBrige.Instance.GameVersion = remoteResVer;
                string savePath = string.Format("{0}/{1}", GameFramework.AssetBundleManager.Instance.pathResolver.BundleCacheDir
               , URLConfig.Instance.GetDebFileNameWhiVer(remoteResVer));
                Action<string, bool> OnCallBack = (string a, bool isHttpError) =>
                {
                    // An HTTP error restarts the whole coroutine, including the version request.
                    if (isHttpError)
                    {
                        var msg = string.Format("### ger remote dep.all. error.url:{0} \nremoteResVer:{1}", isHttpError, URLConfig.Instance.GetDepFileURLWithVersion(remoteResVer));
                        Debug.LogError(msg);
                        OutLog.Log(123, new object[] { msg });
                        StartCoroutine(DownloadDepInfo());
                        return;
                    }
                    GfxLogicBrige.Instance.ABManager.LoadDepInfo(savePath, OnABInitFinish);
                };
                MyUnityWebRequest.Get(URLConfig.Instance.GetDepFileURLWithVersion(remoteResVer),
                savePath, string.Empty, OnCallBack, MyUnityWebRequest.REQ_PRIORITY.HIGHT, false);
            }
            else
            {
                UnityWebRequest request = UnityWebRequest.Get(URLConfig.Instance.GetDepFileURLWithVersion(remoteResVer));
                Debug.Log("### dep.all url: " + request.url + "  " + verRequest.url);
                yield return request.SendWebRequest();
                if (request.isHttpError)
                {
                    Debug.LogError(string.Format("### ger remote dep.all. error.url:{0}  {1}", request.uri, request.error));
                    StartCoroutine(DownloadDepInfo());
                    yield break;
                }
                GfxLogicBrige.Instance.ABManager.LoadDepInfo(request.downloadHandler.data, OnABInitFinish);
            }
        }
    }

    void CheckCanUseJGG()
    {
        // True only with JGGame enabled and either the editor in CDN bundle mode or a player build
        // with PC logic.
        GameFramework.AssetBundleManager.Instance.UseJGGame = EnvUtils.IsUseJGGame() && ((EnvUtils.IsUnity_Editor() && EnvUtils.IsEDITOR_CDN_ABMOD()) || (!EnvUtils.IsUnity_Editor() && EnvUtils.IsPCLogic()));
    }

    /// <summary>
    /// Registers log, progress and step handlers before YGame.Init runs in the LoadClientResCo
    /// callback, so they are in place before Init is called.
    /// </summary>
    void InitJGGame()
    {
        JGGame.LogUtil.RegisterLogHandler((msg, lvl) =>
        {
            if (lvl == JGGame.LogType.ERR || lvl == JGGame.LogType.ASSERT)
            {
                Debug.LogError(msg);
                // While YGame is not yet initialised, errors also log its current step to OutLog.
                if (!JGGame.YGame.Inst.IsInit)
                {
                   OutLog.Log(123, new object[] { string.Format("{0}", JGGame.YGame.Inst.GetStep()) });
                }
            }
            else
            {
                Debug.Log(msg);
            }
        });

        JGGame.YGame.Inst.RegProgressChangeEvent((f) =>
        {
            // This handler moves the bar only during the UPD_RES step, with the one-second fill of
            // the single-argument overload.
            if (JGGame.YGame.Inst.GetStep() == JGGame.JG_STEP.UPD_RES)
            {
                SetUpdateTargetPorgress(f);
            }
        }, true);

        // Captured by the download handler below and kept between its calls to measure speed.
        float lastDLSize = 0;
        float lastTIme = Time.time;
        JGGame.YGame.Inst.RegProgressChangeEvent((f, downloadSize, allSize) =>
        {
            if (JGGame.YGame.Inst.IsInUpdate)
            {
                SetProgressTips(UpdateTips.GetTipByID(10));
                SetProgress(f);
                int speed = (int)((downloadSize - lastDLSize) / (Time.time - lastTIme));
                lastDLSize = downloadSize;
                lastTIme = Time.time;
                if (speed < 0)
                {
                    speed = 0;
                }
                string progressTips = string.Empty;
                // Totals above 1 MB use tip 111 in MB, so 3,145,728 shows 3.0; smaller totals use
                // tip 110 in KB.
                int b2MB = 1048576;
                int b2KB = 1024;
                if (allSize > b2MB)
                {
                    progressTips = string.Format(UpdateTips.GetTipByID(111), downloadSize * 1.0f / b2MB, allSize * 1.0f / b2MB, speed * 1.0f / b2MB, GfxLogicBrige.Instance.GameVersion);
                }
                else
                {
                    progressTips = string.Format(UpdateTips.GetTipByID(110), downloadSize * 1.0f / b2KB, allSize * 1.0f / b2KB, speed * 1.0f / b2KB, GfxLogicBrige.Instance.GameVersion);
                }

                SetProgressTips3(progressTips);
            }
        }, true);

        JGGame.YGame.Inst.RegStepChangeEvent((step) =>
        {
            JGGame.LogUtil.Log(step.ToString());
            if (step == JGGame.JG_STEP.SHOW_UI)
            {
                SetProgressTips(UpdateTips.GetTipByID(0));
                SetProgressTips3("");
            }
            else if (step == JGGame.JG_STEP.START_RUN)
            {
                // START_RUN records the JGGame resource version and enters the normal GameActive
                // path; SkipVideo then returns early for JGGame.
                SetUpdateTargetPorgress(0f, 0.07f);
                GfxLogicBrige.Instance.GameVersion = JGGame.YGame.Inst.CurrentResVersion;
                GameActive();
            }
            else if(step == JGGame.JG_STEP.UPD_FINISH)
            {
                SetProgressTips(UpdateTips.GetTipByID(13));
            }
            else if (step == JGGame.JG_STEP.NEED_ALL_PKG)
            {
                SetProgressTips(UpdateTips.GetTipByID(0));
                SetProgressTips3("");
            }
            else if(step == JGGame.JG_STEP.NET_CANCEL)
            {
                SetProgressTips(UpdateTips.GetTipByID(7));
            }
            else if (step == JGGame.JG_STEP.NET_RETRY)
            {
                SetProgressTips(UpdateTips.GetTipByID(3));
            }
            else if (step == JGGame.JG_STEP.QUIT)
            {
                SetProgressTips(UpdateTips.GetTipByID(5));
            }
            else if (step == JGGame.JG_STEP.START_AUTO_DL)
            {
                // Auto download starts the resource download directly, and its finish arrives as
                // AUTO_DL_FINISH below.
                JGGame.YGame.Inst.StartUpdateResDL();
            }
            else if (step == JGGame.JG_STEP.START_UPD || step == JGGame.JG_STEP.AUTO_DL_FINISH)
            {
                SetProgress(0.08f);
                //进度条条显示8%，剩余为下载serverlist及notice;
                SetProgressTips(UpdateTips.GetTipByID(8));
                // Leads to BeginLoadResource, which for JGGame reaches BeginLoadDep.
                BeginRequestServerLst();
                SetProgressTips3("");
            }
        }, true);
     
        // Client resources must finish loading before the package paths are set and YGame.Init is
        // called.
        StartCoroutine(LoadClientResCo(() =>
        {
            string serverUrl = URLConfig.Instance.GetPkgInfoUrl();
            GfxLogicBrige.Instance.ABManager.pathResolver.PkgBundleCacheDir = PathConfig.Instance.PkgResPath + PathConfig.Instance.ResFolderPath;
            string updateServerUrl = URLConfig.Instance.GetUpdPkgInfoUrl();
            string updateCacheDir = PathConfig.Instance.PersistenPath + PathConfig.Instance.ResFolderPath;
            string pkgInfoUrl = URLConfig.Instance.GetPkgInfoUrl();
            string pkgBundleCacheDir = GameFramework.AssetBundleManager.Instance.pathResolver.PkgBundleCacheDir;
            // The pack asset check is handed over before Init.
            JGGame.YGame.Inst.SetPackAssetAction(GameFramework.AssetBundleManager.Instance.IsPackAsset);
            JGGame.YGame.Inst.Init(updateServerUrl, updateCacheDir, pkgInfoUrl, pkgBundleCacheDir);
        }));
    }

    IEnumerator LoadClientResCo(System.Action OnFinish)
    {
        yield return GameFramework.AssetBundleManager.Instance.LoadClientRes();
        // OnFinish is optional; null just ends the coroutine.
        if (OnFinish != null) { OnFinish(); }
    }


    void BeginLoadDep()
    {
        // ABManager.Init ends in OnABInitFinish, then the JGGame background download is started.
        GfxLogicBrige.Instance.ABManager.Init(OnABInitFinish);
        JGGame.YGame.Inst.StartBgDL();
    }
}
