/*
 * Boots the hot-fix game layer, then either shows the login screen or auto-logs into a server.
 * Start binds input and resource-load delegates, builds the managers through Init and runs the
 * StartGame coroutine. StartGame waits in stages for remote config, tables and asset loads while
 * one closure moves the progress bar toward a target that each stage raises. It then requests
 * server and notice lists with retries, copies them into tables through OverWriteServerLst and
 * shows the login UI. On the auto-login path it starts AutoLogin, which connects and sends the
 * login request through BeginLoginServer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using ProtoBuf;
using Shark;
using UnityEngine;
using Games.GlobeDefine;

public class HotFixStart
{
    /// <summary>
    /// Within this class it is only ever cleared, by AutoLogin before each attempt; AutoLogin then
    /// polls it to tell whether the login reply arrived.
    /// </summary>
    public static bool LoginSuccess = false;

    public HotFixStart()
    {
    }

    public static void Start()
    {
        UnityEngine.Debug.Log("### HotFixStart.Start");
        QKDot.Instance.RecordDot("HotFixCodeLoaded");

        // These delegates are assigned before Init and StartGame, so input and load tasks have
        // handlers before any manager or UI that uses them exists.
        JoyStickLogic._DragInSky = GfxEventHandler.OnJoyStickDragFly;
        JoyStickLogic._DragOnLand = GfxEventHandler.OnJoyStickDragMove;
        JoyStickLogic._DragStopNextSkill = GfxEventHandler.OnJoyStickDragStopNextSkill;
        UILoadTask._actExecute = ResourceLoadDel.OnLoadUI;
        CharModelLoadTask._actExecute = ResourceLoadDel.OnLoadModel;
        StoryAnimationLoadTask._actExecute = ResourceLoadDel.OnLoadStoryAnimation;
        SoundLoadtask._actExecute = ResourceLoadDel.OnLoadSound;

        HotFixStart instance = new HotFixStart();
        instance.Init();

        // Runs after instance.Init, so the GameManager built there exists before the resource-load
        // helper is initialised.
        ResourceLoadDel.Init();

        // A plain instance cannot run a coroutine itself, so StartGame runs on the shared
        // coroutine host.
        StartCoroutineManager.inst.StartCoroutine(instance.StartGame(false));
    }

    public void Init()
    {
        var projMgr = GameObject.Instantiate(Resources.Load("Prefab/Logic/CameraEffectManager") as GameObject);
        GfxLogicBrige.Instance.CameraEffectManager = projMgr.GetComponent<CameraEffectManager>();

        Shader.DisableKeyword("ClipSelf");
        GfxLogicBrige.Instance.SetIsDynamicBone(true);

        var ins = GameObject.Instantiate(Resources.Load("Prefab/Logic/Projector") as GameObject);
        ProjectorManager projectorManager = ins.GetComponent<ProjectorManager>();

        // Awake runs only after the projector manager is set, and the quit and pause hooks below
        // are bound only after Awake.
        GameManager gamemgr = new GameManager();
        gamemgr.SetProjectManager(projectorManager);
        gamemgr.Awake();

        UnityInvoke.Instance.ActOnApplicationQuit = GameManager.gameManager.OnApplicationQuit;
        UnityInvoke.Instance.ActOnApplicationPause = GameManager.gameManager.OnApplicationPause;

        // Proto registration comes last in Init.
        this.InitProto();
    }

    public IEnumerator StartGame(bool isReTry = false)
    {
        // The closure captures these locals, so later changes to toProgress and step change how
        // far and how fast it moves the bar.
        float curProgress = 0.2f;
        float toProgress = 0.3f;
        int step = 5;
        Action UpdateProgress = () =>
        {
            if (curProgress < toProgress)
            {
                // Speed is deltaTime times 0.01 times step per frame, about 0.05 per second at
                // step 5 and 0.5 at step 50. From 0.7 to 1.0 at step 50 takes about 0.6 s. The
                // bound is checked before the addition, so the value can end slightly above
                // toProgress.
                curProgress += Time.deltaTime*0.01f*step;
                // The same value is passed as both current and target progress.
                this.SetUpdateTargetPorgress(curProgress, curProgress);
            }
        };
        // A retry from the failed server-list prompt skips all of this and resumes at the
        // server-list request, because tables and managers were already set up on the first run.
        if (!isReTry)
        {
            if (Utils.IsCollectDataTb())
            {
                ResourceManager.CollectDataTypeStage1();
            }

            if (Utils.IsCollectLostData())
            {
                ResourceManager.RegisterHanderForNoData();
            }

            ChanConnector.CustomizedEvent("HotFixStart.StartGame_1");

            using (var watchDog = new Shark.OcWatchDog("GetHotfixCfgFromCDN"))
            {
                // Outside the editor, StartGame waits each frame until the remote hot-fix config
                // is ready, with no time limit; in the editor this wait is skipped.
                if (!EnvUtils.IsUnity_Editor())
                {
                    HotfixCfgMgr.Instance.GetHotfixCfgFromCDN();
                    while (!HotfixCfgMgr.Instance.IsInit())
                    {
                        UpdateProgress();
                        yield return new WaitForEndOfFrame();
                    }
                }
            }

            Shark.DataProvider.IsDelayLoad = true;
            Shark.DataProvider.UseThreadleep = false;

            // Each phase sits in an OcWatchDog scoped to its using block, which ends when the
            // phase's wait loop finishes.
            using (var watchDog = new Shark.OcWatchDog("BeginLoadPreGameTxt1"))
            {
                ResourceManager.BeginLoadPreGameTxt1();
                toProgress = 0.5f;
                while (!GameManager.IsPreGameTxt1Finish)
                {
                    UpdateProgress();
                    yield return new WaitForEndOfFrame();
                }
            }

            using (var watchDog = new Shark.OcWatchDog("BeginLoadPreGameTxt2"))
            {
                ResourceManager.BeginLoadPreGameTxt2();
                // This wait does not call UpdateProgress, so the bar holds still while the
                // remaining tables are read.
                while (!GameManager.IsFinishReadTables)
                {
                    yield return new WaitForEndOfFrame();
                }

                // The IsCommonInit flag keeps the post-table setup and loading preload from
                // running twice on the same GameManager.
                if (!GameManager.gameManager.IsCommonInit)
                {
                    GameManager.gameManager.IsCommonInit = true;
                    GameManager.gameManager.InitAfterLoadPublicTxt();
                    GameManager.gameManager.PreLoadMgr.PreloadInLoading();
                }
                DataOpt.Init();
            }

            GameManager.gameManager.PreLoadMgr.PrelaodBeforeLogin();
            GameStatics.DeviceActivationMonitor(320);
            GameManager.gameManager.InitManagerScript();
            GameManager.gameManager.InitGame(UnityInvoke.Instance.gameObject);
            // Update and LateUpdate are forwarded only after InitGame, so per-frame logic never
            // runs on an uninitialised game.
            UnityInvoke.Instance.ActUpdate = GameManager.gameManager.Update;
            UnityInvoke.Instance.ActLateUpdate = GameManager.gameManager.LateUpdate;
        }

        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_RefreshUpdateChangeIsFrame);

        yield return new WaitForEndOfFrame();
        toProgress = 0.6f;

        #region 请求服务器列表和公告信息
        int nCount = 0;
        LogModule.ErrorLog(string.Format("<color=orange>### fwqlist:{0} Notice:{1} maintain:{2}</color>", string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtServerList), string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtNoticeList), string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtMaintainInfo)));
        // When the CDN cannot be reached, no request is made and startup continues with whatever
        // list text is already present.
        if (UpdateUILogic.CanVisitCDN())
        {
            // Makes at most 3 requests, 1 second apart, stopping early once all three texts are
            // present. A thrown request is logged and counts as one attempt.
            while (nCount < 3 && (string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtServerList) || string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtNoticeList) || string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtMaintainInfo)))
            {
                nCount++;
                try
                {
                    UpdateUILogic.RequestConfig();
                    UpdateProgress();
                }
                catch (Exception e)
                {
                    LogModule.ErrorLog(string.Format("### {0} {1}", nCount, e));
                }
                yield return new WaitForSeconds(1.0f);
            }
            if (string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtServerList) || string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtNoticeList) || string.IsNullOrEmpty(GfxLogicBrige.Instance.TxtMaintainInfo))
            {
                // If any text is still empty, OK starts a new StartGame(true) coroutine and Cancel
                // exits the game; yield break ends this run either way.
                MessageBoxLogic.OpenOKCancelBox("区服列表载失败，是否重试?", "提示", () =>
                {
                    StartCoroutineManager.inst.StartCoroutine(StartGame(true));
                }
                , () =>
                {
                    SdkEvent.Dot("EVENT_EXIT");
                    ChanConnector.ExitGame();
                });
                yield break;
            }
        }
        #endregion

        toProgress = 0.7f;

        // Waits for the current asset-bundle load to finish, then raises step to 50 so the bar
        // runs quickly to 1.0.
        while (GameManager.gameManager.ABManager.isCurrentLoading)
        {
            UpdateProgress();
            yield return new WaitForEndOfFrame();
        }
        step = 50;

        GameManager.gameManager.PreLoadMgr.PreloadbAterLogin();

        toProgress = 1.0f;
        while (curProgress < toProgress)
        {
            UpdateProgress();
            yield return new WaitForEndOfFrame();
        }

        // Hands label code a string-table lookup. A missing id gives a placeholder, for example id
        // 42 yields "42 not found".
        UILabelStrDicDataProvider.GetStrDictionFromHotFix = (id) =>
        {
            var strDictionary = Shark.DataInstance<Tab_StrDictionary>.Instance.GetDataById(id);
            if (strDictionary != null)
            {
                return Shark.DataInstance<Tab_StrDictionary>.Instance.GetDataById(id).StrDictionary;
            }
            else
            {
                return $"{id} not found";
            }
        };

        QKDot.Instance.RecordDot("ConfigReq");
        
        // 从补丁的表中 获取区服列表
        OverWriteServerLst();

        // 后台加载等级调低 配表加载等待过程 优化加载速度
        Application.backgroundLoadingPriority = ThreadPriority.BelowNormal;
        ChanConnector.CustomizedEvent("HotFixStart.BeginShowLoginUI");

        GameManager.Instance.PreLoadMgr.PreLoadUILoading();

        // The quit callback is registered before either login path starts.
        AspectRatioController.Inst.RegQuitFunction(() =>
        {
            UIManager.ShowUI(UIInfo.ExitUI);
        });

        // Auto-login is used only without a custom account on the 360 environment; every other
        // case shows the login UI and closes the update UI once it loads.
        if (!EnvUtils.IsCustomAccout() && EnvUtils.Is360())
        {
            StartCoroutineManager.inst.StartCoroutine(AutoLogin());
        }
        else
        {

            UIManager.ShowUI(UIInfo.UILoginInfo, (bLoadFinish, param) => {
                ChanConnector.CustomizedEvent("HotFixStart.BeginShowLoginUI_True");
                GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_CloseUpdateUI);
            });
        }
    }
    
    void SetUpdateTargetPorgress(float fCur, float fTo)
    {
        GfxLogicBrige.GfxEventManager.FireEvent<float, float>(GfxEventType.Gfx_RefreshUpdateUIProgress, fCur, fTo);
    }

    /// <summary>
    /// 从补丁的表中 获取区服列表
    /// </summary>
    void OverWriteServerLst()
    {
        // The outer catch only logs, so a throw part way leaves earlier steps applied and skips
        // later ones; for example, a failing main-list load leaves notices unloaded.
        try
        {
            string fwqlist = GfxLogicBrige.Instance.TxtSecServerList;
            if (!string.IsNullOrEmpty(fwqlist))
            {
                try
                {
                    // The secondary list is loaded through the shared server table and each row is
                    // copied into SecServerList by Id. Any throw from the load or the copy reports
                    // a failed listing to the channel SDK.
                    DataInstance<Tab_fwqlist>.Instance.GetData().Clear();
                    DataInstance<Tab_fwqlist>.Instance.Load(fwqlist);
                    var List = DataInstance<Tab_fwqlist>.Instance.ListData;
                    for (int i = 0; i < List.Count; i++)
                    {
                        var item = List[i];
                        GameManager.Instance.LoginInfo.SecServerList.Add(item.Id, item);
                    }

                    // Each source text is nulled once consumed, so a second call does not reload
                    // it.
                    GfxLogicBrige.Instance.TxtSecServerList = null;

                    // send the server list result to the native SDK
                    ChanConnector.GameServerListed("null", "null", "succ");
                    ChanConnector.CustomizedEvent("HotFixStart.OverWriteServerLstTrue");
                }
                catch (Exception e)
                {
                    ChanConnector.CustomizedEvent("HotFixStart.OverWriteServerLstFalse");
                    ChanConnector.GameServerListed("null", "null", "fail");
                    LogModule.ErrorLog(e.ToString() + " " + fwqlist);
                }
            }

            fwqlist = GfxLogicBrige.Instance.TxtServerList;
            if (!string.IsNullOrEmpty(fwqlist))
            {
                // Clearing and reloading the table here replaces the secondary rows, so afterwards
                // the table holds the main list while SecServerList keeps the secondary one.
                DataInstance<Tab_fwqlist>.Instance.GetData().Clear();
                DataInstance<Tab_fwqlist>.Instance.Load(fwqlist);

                GfxLogicBrige.Instance.TxtServerList = null;
            }

            string serverTimeStr = HotfixCfgMgr.Instance.GetMainSvrTime();
            if (!string.IsNullOrEmpty(serverTimeStr))
            {
                long mainSvrTime = 0;
                var isOk = long.TryParse(serverTimeStr, out mainSvrTime);
                if (isOk)
                {
                    var serverList = DataInstance<Tab_fwqlist>.Instance.ListData;
                    for (int i = 0; i < serverList.Count; i++)
                    {
                        var item = serverList[i];
                        // Each server start time is raised to at least the main server time. With
                        // mainSvrTime 1000, a row at 800 becomes 1000 and a row at 1200 stays. An
                        // unparsable time string changes nothing.
                        if (item.ServerStartTime < (long)mainSvrTime)
                        {
                            item.ServerStartTime = mainSvrTime;
                        }
                    }

                }
            }

            fwqlist = GfxLogicBrige.Instance.TxtNoticeList;
            if (!string.IsNullOrEmpty(fwqlist))
            {
                DataInstance<Tab_gonggao>.Instance.GetData().Clear();
                DataInstance<Tab_gonggao>.Instance.Load(fwqlist);
                
                GfxLogicBrige.Instance.TxtNoticeList = null;
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    public void InitProto()
    {
        // Registration is done only when running as a hot fix; otherwise InitProto returns at
        // once.
        if (!EnvUtils.IsHotFix())
        {
            return;
        }
        List<Type> protoTypes = GfxLogicBrige.Instance.GetHotfixTypes();
        for (int i = 0; i < protoTypes.Count; ++i)
        {
            Type type = protoTypes[i];
            // Types without ProtoContractAttribute are skipped; inherited attributes are not
            // looked at, because inherit is false.
            object[] pcAttrs =
                type.GetCustomAttributes(typeof(ProtoContractAttribute), false);
            if (pcAttrs.Length == 0)
            {
                continue;
            }
            string fullname = type.FullName;
            // When the short name has no '/', the registered name is "Shark." plus the short name,
            // whatever the real namespace; a type Foo in namespace X registers as Shark.Foo.
            // Otherwise the full name is used.
            if (!type.Name.Contains("/"))
            {
                fullname = "Shark." + type.Name;
            }
            PType.RegisterType(fullname, type);
        }
        // Called only after every proto type has been registered.
        GfxLogicBrige.Instance.ResetAppDomin();
    }

    public static IEnumerator AutoLogin()
    {
        while (true)
        {
            LoginSuccess = false;
            // Resets network state and the success flag before the attempt, so a stale connection
            // or earlier result cannot pass the checks below.
            NetworkSystem.Instance.Reset(true);
            string skey = WanStartUp.Instance.skey;
            if (EnvUtils.IsUnity_Editor())
            {
                // In the editor the stored last server wins; with none stored, "S14" is used and
                // 14 is saved. A stored value has no S prefix, which TrimStart below handles.
                if (PlayerPreferenceData.LastServer <= 0)
                {
                    skey = "S14";
                    PlayerPreferenceData.LastServer = int.Parse(skey.TrimStart('S'));
                }
                else
                {
                    skey = PlayerPreferenceData.LastServer.ToString();
                }
            }

            if (string.IsNullOrEmpty(skey))
            {
                OutLog.Log(123, "SKEY:null");
                yield break;
            }

            int tabId;
            // For "S14", tabId is 14. The table is searched by row Id first, then by WorldId.
            if (int.TryParse(skey.TrimStart('S'), out tabId))
            {
                var vServerInfo = DataInstance<Tab_fwqlist>.Instance.GetDataById(tabId);
                if (vServerInfo == null)
                {
                    foreach (Tab_fwqlist svrInfo in DataInstance<Tab_fwqlist>.Instance.ListData)
                    {
                        if (svrInfo.WorldId == tabId)
                        {
                            vServerInfo = svrInfo;
                            break;
                        }
                    }
                }
                // When the key does not parse or no server matches, nothing is connected, yet the
                // method still waits out the connect timeout and shows the connection-failure tip.
                if (vServerInfo != null)
                {
                    NetworkSystem.Instance.ConnectServer(vServerInfo.Ip, vServerInfo.Port);
                }
                else
                {
                    OutLog.Log(123, string.Format("SKEY:[{0}]不存在", tabId));
                }
            }

            var dog = new System.Diagnostics.Stopwatch();
            dog.Start();
            // The limits are raw Stopwatch ticks (1e8 here, 6e8 for the login reply), so the
            // wall-clock time depends on Stopwatch.Frequency. The connection is polled every
            // frame, the login reply once a second.
            while (!NetworkSystem.Instance.IsConnected && dog.ElapsedTicks < 1e8)
            {
                yield return new WaitForEndOfFrame();
            }

            if (!NetworkSystem.Instance.IsConnected)
            {
                string tip = "连接服务器失败，，请检查网络后重启";
                GfxLogicBrige.Instance.ShowTipsForScriptMain(tip);
                yield break;
            }

            BeginLoginServer();
            dog.Restart();
            while (!LoginSuccess && dog.ElapsedTicks < 6e8)
            {
                yield return new WaitForSeconds(1f);
            }

            if (LoginSuccess)
            {
                yield break;
            }

            string tip2 = "登录服务器未得到回复，请检查网络后重启";
            GfxLogicBrige.Instance.ShowTipsForScriptMain(tip2);
            yield break;
            
            
        }
    }

    /// <summary>
    /// Fills the account from the SDK uid, or in the editor from a stored or newly generated one,
    /// then sends one login message if connected and not already sent.
    /// </summary>
    static void BeginLoginServer()
    {
        string fuid = WanStartUp.Instance.uid;
        if (EnvUtils.IsUnity_Editor())
        {
            // In the editor an account id is made from the current DateTime ticks once and reused
            // on later runs; on devices the SDK uid always overwrites the stored account.
            if (string.IsNullOrEmpty(PlayerPreferenceData.LastAccount))
            {
                fuid = System.DateTime.Now.Ticks.ToString();
                PlayerPreferenceData.LastAccount = fuid;
            }
        }
        else
        {
            PlayerPreferenceData.LastAccount = fuid;
        }
        var loginData = GameManager.gameManager.LoginInfo;
        loginData.AccData.m_account = PlayerPreferenceData.LastAccount;
        
        while (NetWorkHelper.Instance.IsConnected && !NetworkSystem.Instance.IsSendLogin)
        {
            ChanConnector.CustomizedEvent("LoginUI.Msg_CS_Ask_Login");
            Debug.Log("Msg_CS_Ask_Login .........");
            // The flag is set before the message is built, so the loop condition fails on the next
            // check unless something clears the flag meanwhile.
            NetworkSystem.Instance.IsSendLogin = true;


            Msg_CS_Ask_Login msg = new Msg_CS_Ask_Login();

            msg.strAccount = loginData.AccData.m_account;
            msg.channelId = loginData.AccData.m_nIdChannel;
            msg.strSign = loginData.AccData.m_strSign;
            msg.sessionId = loginData.AccData.m_strSession;
            msg.token = loginData.AccData.m_strToken;
            msg.verifyUrl = loginData.AccData.m_strVerifyUrl;
            msg.channelData = loginData.AccData.m_strChannelData;
            msg.strGameId = loginData.AccData.m_strGameId;
            msg.strGameKey = loginData.AccData.m_strGameKey;
            msg.pf = loginData.AccData.m_pf;
            msg.pfKey = loginData.AccData.m_pfkey;
            msg.accessToken = loginData.AccData.m_accessToken;
            msg.isYSDK = ChanConnector.IsYSDKChannel();
            msg.ysdkLoginType = loginData.AccData.ysdkLoginType;
            // On PC logic the Unity device identifier is sent as IMEI; otherwise the stored umid
            // is sent.
            msg.IMEI = EnvUtils.IsPCLogic() ? UnityEngine.SystemInfo.deviceUniqueIdentifier
                  : GameManager.gameManager.LoginInfo.AccData.m_strUmid;

            msg.DeviceSN = GfxLogicBrige.Instance.DeviceSN;
            msg.IDFA = GfxLogicBrige.Instance.Idfa;
            msg.sdkUserId = ChanConnector.GetChannelId();
            msg.Umid = GameManager.gameManager.LoginInfo.AccData.m_strUmid;

            // Platform string, device id and name follow the runtime platform; the ARM type field
            // is set only on Android, 2 for IL2CPP ARM64 and 1 otherwise.
            if (Application.platform == RuntimePlatform.Android)
            {
                msg.strPlatform = "android";
                msg.deviceId = "3";
                msg.deviceName = "android device";
                msg.aosARMType = EnvUtils.IsIl2CPP_ARM64() ? 2 : 1;
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                msg.strPlatform = "iOS";
                msg.deviceId = "4";
                msg.deviceName = "iOS device";
            }
            else
            {
                msg.strPlatform = "other";
                msg.deviceId = "5";
                msg.deviceName = "other device";
            }
            //获取平台名称
            msg.platformId = ChanConnector.GetPlatformEnName();  //获取平台英文别名
            msg.platformName = ChanConnector.GetPlatformCnName();//获取平台中文别名
            msg.channelId2 = ChanConnector.GetChannelId();
            msg.channelName = ChanConnector.GetChannelName();
            msg.provinceId = "";
            msg.provinceName = "";
            msg.cityId = "";
            msg.cityName = "";

            msg.UnderAge = loginData.AccData.m_nUnderAge;
            msg.OAID = loginData.AccData.m_strOaid;
            msg.zxpi = loginData.AccData.m_CpdPi;
            msg.ustp = loginData.AccData.m_IsVisitor;

            // Editor and custom-account logins override the SDK user id and session id set above
            // with "0" and an empty string.
            if (EnvUtils.IsUnity_Editor() || EnvUtils.IsCustomAccout())
            {
                msg.sdkUserId = "0";
                msg.sessionId = "";
            }

            NetworkSystem.Instance.SendMessage(msg);
        }
    }
}
