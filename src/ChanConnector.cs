/*
 * Hides a platform-specific channel SDK behind static methods, so game code can log in, pay,
 * report events and read device and channel data without knowing which platform it runs on. Awake
 * puts one IPlatformWrapper into the static m_PlatformWrapper: a fake wrapper for direct login, PC
 * logic or desktop players, otherwise the Android or iOS one. It then starts the channel, checks
 * for app updates, sets up BuglyAgent crash reporting and copies device identifiers into
 * GfxLogicBrige.Instance. Most other methods pass their call to that shared wrapper, or do nothing
 * and return a default (empty string, false, 0 or -1) when it is null. The channel-group
 * predicates parse the wrapper's channel id and test it against the inclusive numeric ranges
 * declared as constants near the top. Because the wrapper is static and set only in Awake, calls
 * made before Awake has run fall through to those defaults.
 */
using LitJson;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only Awake, Start and the three lower-case lifecycle forwarders need an instance; everything
/// else is static and shares m_PlatformWrapper, so the Awake of any further ChanConnector replaces
/// the wrapper for every caller.
/// </summary>
public class ChanConnector : MonoBehaviour
{
    // 目前市面上Android渠道
    public const string CHAN_ID_CHUJIAN = "1206";
    /// <summary>
    /// Channel ids are strings because the wrapper's GetChannelId returns a string; the group
    /// predicates further down do not compare against these constants but parse the id with
    /// int.TryParse and test numeric ranges.
    /// </summary>
    public const string CHAN_ID_XIAOMI = "1211"; // 小米
    public const string CHAN_ID_YSDK = "1210"; // 应用宝
    public const string CHAN_ID_MEIZU = "1212"; // 魅族
    public const string CHAN_ID_360 = "1213";  // 360
    public const string CHAN_ID_UC = "1214";  // UC
    public const string CHAN_ID_HUAWEI = "1215";  // 华为
    public const string CHAN_ID_VIVO = "1216";  // VIVO
    /// <summary>
    /// Serialized per instance by Unity as a public MonoBehaviour field; when true, Awake picks the
    /// fake wrapper on every platform and marks the session logged in.
    /// </summary>
    public bool m_bDirectLogin = false;
    // 目前市面上Android渠道
    public const string CHAN_ID_BAIDU = "1220"; // 百度
    public const string CHAN_ID_LENOVO = "1217"; // 联想
    public const string CHAN_ID_JINLI = "1218"; // 金立
    public const string CHAN_ID_OPPO = "1219"; // OPPO
    public const string CHAN_ID_KUPAI = "1221"; // 酷派 
    public const string CHAN_ID_NUBIYA = "1225";// nubiya 努比亚
    public const string CHAN_ID_IQIYI = "1226"; // 爱奇艺
    public const string CHAN_ID_YUEWEN = "1228";// 阅文 
    public const string CHAN_ID_SANXING = "1222";// 三星
    public const string CHAN_ID_WUFAN = "1223";// 武帆
    public const string CHAN_ID_4399 = "1229"; // 4399
    /// <summary>
    /// Inclusive bounds read by IsChuJianAnyChannel: 1301 and 1400 both pass, 1401 does not. This
    /// range encloses the White, Android, Apple, Special and Market ranges below, so one id can
    /// satisfy several predicates at once; for example 1350 is both a Chujian and a Special
    /// channel.
    /// </summary>
    public const int ChujianChannelIdBegin = 1301;
    public const int ChujianChannelIdEnd = 1400;
    /// <summary>
    /// Its value equals ToutiaoChannelBegin, so a wrapper reporting "1246" makes IsTouTiaoPlatform
    /// return true.
    /// </summary>
    public const string CHAN_ID_TouTiao_Juhe = "1246"; // 【完全聚合】头条渠道
    public const int ToutiaoChannelBegin = 1246;
    public const int ToutiaoChanneEnd = 1260;
    public const string CHAN_ID_WS_TOUTIAO_1 = "1207"; // 腾讯信息流
    public const string CHAN_ID_WS_TOUTIAO_2 = "1208"; // 腾讯应用宝
    public const string CHAN_ID_WS_TOUTIAO_3 = "1209"; // UC信息流
    public const string CHAN_ID_WS_TOUTIAO_4 = "1241"; // UC应用宝
    /// <summary>
    /// IsChuJianAnyChannel matches this id by string equality before it parses anything.
    /// </summary>
    public const string CHAN_ID_WS_TOUTIAO_5 = "1316"; // UC线下
    /// <summary>
    /// Each Begin/End pair is an inclusive range used by exactly one Is*Platform predicate below.
    /// </summary>
    public const int WhiteChannelBegin = 1317;
    public const int WhiteChanneEnd = 1322;
    public const int YYBChannelBegin = 1286;
    public const int YYBChanneEnd = 1290;
    public const int YingHeChannelBegin = 1270;
    public const int YingHeChannelEnd = 1285;
    public const int SpecialChannelBegin = 1346;
    public const int SpecialChannelEnd = 1370;
    public const int AppleChannelBegin = 1341;
    public const int AppleChannelEnd = 1345;
    public const int AndroidChannelBegin = 1323;
    public const int AndroidChannelEnd = 1340;
    /// <summary>
    /// The JvHe (1261..1269), YingHe (1270..1285) and YYB (1286..1290) ranges, like the Toutiao
    /// one, lie below 1301, so ids in them are never Chujian channels.
    /// </summary>
    public const int JvHeChannelBegin = 1261;
    public const int JvHeChannelEnd = 1269;
    public const int MarketChannelBegin = 1371;
    public const int MarketChannelEnd = 1390;
    /// <summary>
    /// Unlike the const ids, these two are auto-properties whose setters are internal, so code in
    /// the same assembly can change them at run time.
    /// </summary>
    internal static string CHAN_ID_WAN360 { get; set; } = "8322"; // 360玩
    public static string CHAN_ID_QQGAME { get; internal set; } = "8121"; // qq游戏
    /// <summary>
    /// Passed to setDebugMode in InitChannel before the SDK is initialised; because it is const,
    /// changing it needs a rebuild.
    /// </summary>
    private const bool c_IsDebugMode = true;
    /// <summary>
    /// Awake sets this to true only when it chooses the fake wrapper, which has no SDK login flow
    /// to complete.
    /// </summary>
    public static bool s_IsLogined = false;
    public static string s_LoginMsg = string.Empty;
    public delegate void LoginSuccessCallBack(string jsonMsg);
    public delegate void LoginFailCallBack(string jsonMsg);
    public static LoginSuccessCallBack s_LoginSuccessCallBack;
    public static LoginFailCallBack s_LoginFailCallBack; 
    /// <summary>
    /// Shared by all static members and assigned only in Awake; it stays null on any platform where
    /// none of Awake's branches match, and the forwarding methods then return at once.
    /// </summary>
    private static IPlatformWrapper m_PlatformWrapper = null;
    /// <summary>
    /// Read here only through GetAppDownloadUrl; it starts empty.
    /// </summary>
    public static string AppDownloadUrl = string.Empty;
    public static bool IsForceUpdateApp = false;
    /// <summary>
    /// The ResourceLoading and ResourceUpdateStart methods set these two flags to true after the
    /// wrapper call returns, and only when a wrapper exists; nothing in this file resets them.
    /// </summary>
    public static bool bResourceLoading = false;
    public static bool bResourceUpdateStart = false;
    public static bool bGameServerLoggedin = false;
    /// <summary>
    /// Kept as a string; updateRoleInfo and setAccountInfo write it before their wrapper null
    /// check, so it tracks the latest role level even without an SDK.
    /// </summary>
    public static string CacheRoleLevel = "0"; 
    /// <summary>
    /// Shared payload returned by GetJsonData; GameEvent(JsonData) clears whatever object it sends,
    /// which lets this one instance be filled and reused for each event.
    /// </summary>
    static LitJson.JsonData jsonData = new LitJson.JsonData();

    /// <summary>
    /// Of these bundle ids, only PKG_IOS_NATIVE_CJ and PKG_IOS_TChinese are compared in this file,
    /// by IsNativeCJIosByBundleId and IsNativeTaiIosByBundleId against Application.identifier.
    /// </summary>
    public const string PKG_IOS_NATIVE_CJ = "com.obtelix.wushuang";//太古国内iOS包名
    public const string PKG_IOS_ChangWei = "com.jy.tgswcw.quick";//渠道市场iOS
    public const string PKG_IOS_TChinese = "com.i.one.tg";//太古台服苹果包名
    public const string PKG_IOS_LoveFun = "com.shenwan.tgsw1";//太古欧美苹果包名
    public const string PKG_IOS_U1Game = "com.mibenor.bod.en";//太古欧美苹果包名
    public const string PKG_IOS_MiaoLe = "com.jlsyfrxx.sq3dsyw";//太古欧美苹果包名

    /// <summary>
    /// Every id from 1305 to 1315 here lies inside the 1301..1400 Chujian range, so
    /// IsChuJianAnyChannel returns true for each of them.
    /// </summary>
    public const string CHAN_ID_GSApple = "1305";//市场渠道写死的渠道号
    public const string CHAN_ID_TouTiao01 = "1306";
    public const string CHAN_ID_TouTiao02 = "1307";
    public const string CHAN_ID_TouTiao03 = "1308";
    public const string CHAN_ID_TouTiao04 = "1309";
    public const string CHAN_ID_TouTiao05 = "1310";
    public const string CHAN_ID_TouTiao06 = "1311";
    public const string CHAN_ID_KuaiShow = "1312";
    public const string CHAN_ID_TouFangTongYong = "1313";
    public const string CHAN_ID_TenCent01 = "1314";
    public const string CHAN_ID_TenCent02 = "1315";

    /// <summary>
    /// Is9SWeb and IsChangWei compare CHAN_ID_TChinese9S and CHAN_ID_CHANGWEI by exact string
    /// equality rather than by parsed ranges.
    /// </summary>
    public const string CHAN_ID_TChineseGP = "7711";//台服安卓
    public const string CHAN_ID_TChineseIOS = "7712";//台服IOS
    public const string CHAN_ID_TChinese9S = "7713";//台服9S web
    public const string CHAN_ID_CHANGWEI = "7806";//三端web

    /// <summary>
    /// The order matters: the wrapper must be chosen first, because InitChannel, CheckAppUpdate and
    /// the device getters all do nothing, or write only defaults, while m_PlatformWrapper is null.
    /// </summary>
    void Awake()
    {
        // m_bDirectLogin and EnvUtils.IsPCLogic are checked before the platform, so either one
        // forces the fake wrapper even on Android or iOS; Windows and macOS players always get it.
        if (m_bDirectLogin || EnvUtils.IsPCLogic() || (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer))
        {
            m_PlatformWrapper = new FakePlatformWrapper(this);

            // The fake wrapper has no SDK login step, so the session is marked logged in right
            // away.
            s_IsLogined = true;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            m_PlatformWrapper = new AndroidPlatformWrapper(this);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            m_PlatformWrapper = new IOSPlatformWrapper(this);
        }
        // setDebugMode and initChannelSDK both run inside InitChannel; any exception they throw is
        // swallowed, so a failed SDK start leaves no trace here.
        InitChannel();

        CheckAppUpdate(); 

        // 机器人模式帮助服务器输出崩溃信息方便定位问题
        if (IsTempShutDownGuoNeiIp())
        { 
            // This condition and the one below are complementary, so exactly one BuglyAgent call
            // runs; with IsTempShutDownGuoNeiIp returning false as written, the exception handler
            // is enabled and debug mode is not.
            BuglyAgent.ConfigDebugMode(true);
        }

        // 开启bugly捕捉当前bug
        if (!IsTempShutDownGuoNeiIp())
        { 
            BuglyAgent.EnableExceptionHandler();
        }

        // These getters fill GfxLogicBrige.Instance from the now-chosen wrapper; GetPackageName's
        // return value is discarded here.
        GetDeviceId();
        GetChannelType();
        GetIdfa();
        GetUUIDInKeyChain();
        GetDeviceSN();
        GetPackageName();

    }
    /// <summary>
    /// Runs after every Awake, so GetChannelId sees the chosen wrapper: it passes "0" when the SDK
    /// reports an empty id and an empty string when there is no wrapper.
    /// </summary>
    void Start()
    {
        // The device activation step is passed to BuglyAgent as its string form; the final
        // argument is passed as 0 unchanged.
        BuglyAgent.ConfigDefault(ChanConnector.GetChannelId(), null, GfxPlayerPrefsData.DeviceActivationStep.ToString(), 0);
    }

    /// <summary>
    /// Goes straight to BuglyAgent, so it works even when no platform wrapper exists.
    /// </summary>
    public static void SetUserId(string userId)
    {
        BuglyAgent.SetUserId(userId);
    }
    /// <summary>
    /// setDebugMode is called before initChannelSDK so the SDK starts up with the debug flag
    /// already set.
    /// </summary>
    public static void InitChannel()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.setDebugMode(c_IsDebugMode);
            m_PlatformWrapper.initChannelSDK();
        }
        catch
        {
        }
    }
    public static void ReleaseChannel()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.releaseChannelSDK();
        }
        catch
        {
        }
    }
    /// <summary>
    /// Awake calls this right after InitChannel; exceptions from the wrapper are swallowed without
    /// a log, as in most forwarders that follow.
    /// </summary>
    public static void CheckAppUpdate()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.checkAppUpdate();
        }
        catch
        {
        }
    }
    /// <summary>
    /// A null wrapper or an exception from startLogin both leave this method quietly, with nothing
    /// logged.
    /// </summary>
    public static void StartLogin()
    {
        try
        {
            if (m_PlatformWrapper == null)
            {
                return;
            }

            m_PlatformWrapper.startLogin();
        }
        catch
        {
        }
    }
    public static void RoleCreatePageEvent()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.RoleCreatePageEvent();
        }
        catch
        {

        }
    }

    public static void ShowToolBar()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.showToolBar();
        }
        catch
        {
        }
    }
    public static void HideToolBar()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.hideToolBar();
        }
        catch
        {
        }
    }
    /// <summary>
    /// The JsonData is turned into a JSON string before it reaches the wrapper; a null argument
    /// throws inside the try, and that exception is logged with its stack trace instead of being
    /// raised.
    /// </summary>
    public static void Pay(LitJson.JsonData data)
    {
        try
        {
            if (m_PlatformWrapper == null)
            {
                return;
            }
            m_PlatformWrapper.pay(data.ToJson());

        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("pay [Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }
    /// <summary>
    /// On iOS builds that are not U1Game, the app quits directly and the wrapper's exitGame is
    /// never reached; all other builds hand the exit to the wrapper.
    /// </summary>
    public static void ExitGame()
    {
        try
        {
            if (!IsU1GameIosByBundleId())
            {
                if (EnvUtils.IsUNITY_IOS())
                {
                    Application.Quit();
                    return;
                }
            }
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.exitGame();

        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }
    /// <summary>
    /// Quits at once without consulting the wrapper; an exception from Application.Quit is logged,
    /// not raised.
    /// </summary>
    public static void RealExitGameFromSDK()
    {
        try
        {
            Application.Quit();
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }
    /// <summary>
    /// All values are strings and are passed to the wrapper in the same order; infoType is passed
    /// through unchanged.
    /// </summary>
    public static void updateRoleInfo(string serverName, string roleName, string serverId, string gameRoleID,
       string gameUserBalance,
       string vipLevel, string gameUserLevel, string partyName, string creatTime, string partyId, string infoType)
    {
        try
        {
            // Cached before the wrapper check, so the level is kept even when no SDK is present.
            CacheRoleLevel = gameUserLevel;
            if (m_PlatformWrapper == null)
                return;
            m_PlatformWrapper.updateRoleInfo(serverName, roleName, serverId, gameRoleID, gameUserBalance,
                vipLevel, gameUserLevel, partyName, creatTime, partyId, infoType);

        }
        catch
        {
        }
    }

    public static void StartLogout()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.startLogout();
        }
        catch
        {
        }
    }


    public static void OnBackToLoginEnd()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onBackToLoginEnd();
        }
        catch
        {

        }
    }

    public static void ShowSwitchAndBindDialog()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.showSwitchAndBindDialog();
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.ToString());
        }
    }

    /// <summary>
    /// Failures here go to Debug.Log together with the role id and level, not to the error log.
    /// </summary>
    public static void ShowTransferCustomDialog(string roleID, string level)
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.showTransferCustomDialog(roleID, level);
        }
        catch (Exception e)
        {
            Debug.Log(string.Format("### ShowTransferCustomDialog roleID:{0} level:{1}  {2}", roleID, level, e));

        }
    }

    public static void ReqPaymentGoodsList()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.reqPaymentGoodsList();
        }
        catch
        {

        }
    }

    /// <summary>
    /// The wrapper is checked before goodInfo; a null item returns silently and is never passed on.
    /// </summary>
    public static void StartPaymentWithGoodInfo(BGPayGoodInfo goodInfo)
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;


            if (goodInfo == null)
                return;

            m_PlatformWrapper.startPaymentWithGoodInfo(goodInfo);
        }
        catch
        {


        }

    }

    public static void EnterUserCenter()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.enterUserCenter();
        }
        catch
        {

        }

    }

    public static void ShowCallCenter()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.showCallCenter();
        }
        catch
        {
        }
    }

    public static void EnterBBS()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;


            m_PlatformWrapper.enterBBS();
        }
        catch
        {


        }

    }

    public static void onFinishLoaded(long duration)
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onFinishLoaded(duration);
        }
        catch
        {


        }

    }

    public static void onActivate()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onActivate();
        }
        catch
        {
        }
    }

    public static void onEnterRegisterPage()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onEnterRegisterPage();
        }
        catch
        {
        }
    }

    public static void onEnterLoginPage()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onEnterLoginPage();
        }
        catch
        {

        }

    }

    public static void onLoginSuccess(string userId)
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onLoginSuccess(userId);
        }
        catch
        {

        }

    }

    public static void onEnterBackground()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onEnterBackground();
        }
        catch
        {

        }
    }

    /// <summary>
    /// roleLevel arrives as an int and is passed to the wrapper as an int, but it is cached as a
    /// string.
    /// </summary>
    public static void setAccountInfo(string userId, string userName, string roleId, string roleName, int roleLevel, int gender, int age, string gameServer)
    {
        try
        {
            // Concatenating with an empty string turns the int into text: a roleLevel of 35 caches
            // "35".
            CacheRoleLevel = roleLevel + "";
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.setAccountInfo(userId, userName, roleId, roleName, roleLevel, gender, age, gameServer);
        }
        catch
        {
        }
    }

    public static void onEvent(string eventName, string dict)
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onEvent(eventName, dict);
        }
        catch
        {

        }
    }

    public static void onMissionCallBack(string missionId, int state)
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onMissionCallBack(missionId, state);
        }
        catch
        {

        }
    }

    public static void onEnterChargePage(string eventSource)
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onEnterChargePage(eventSource);
        }
        catch
        {

        }
    }

    public static void onChargeCallBack(string orderId, string iapId, int currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType, int state)
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onChargeCallBack(orderId, iapId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType, state);
        }
        catch
        {
        }
    }

    public static void onReward(double virtualCurrencyAmount, string reason)
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onReward(virtualCurrencyAmount, reason);
        }
        catch
        {
        }
    }

    public static void onPurchase(string item, int number, double price)
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onPurchase(item, number, price);
        }
        catch
        {

        }
    }

    public static void onUse(string item, int number, double price)
    {
        try
        {
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onUse(item, number, price);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Instance methods, unlike the static forwarders, so callers need a ChanConnector reference;
    /// they still act on the shared static wrapper.
    /// </summary>
    public void onPause()
    {
        try
        {
          
           
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onPause();
        }
        catch
        {

        }
    }

    public void onResume()
    {
        try
        {
           
           
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onResume();
        }
        catch
        {

        }
    }

    public void onDestroy()
    {
        try
        {
           
            if (m_PlatformWrapper == null)
                return;

            m_PlatformWrapper.onDestroy();
        }
        catch
        {

        }
    }

    /// <summary>
    /// Returns -1 in three cases: no wrapper, a custom account according to
    /// EnvUtils.IsCustomAccout, or an exception from the wrapper.
    /// </summary>
    public static int GetPlatformId()
    {
        try
        {

            // A custom account gives -1 even when a wrapper exists, so the SDK is not asked at
            // all.
            if (m_PlatformWrapper == null || EnvUtils.IsCustomAccout())
                return -1;

            return m_PlatformWrapper.getPlatformId();
        }
        catch
        {
            return -1;
        }
    }

    /// <summary>
    /// Both a missing wrapper and an exception yield an empty string, so callers can't tell them
    /// apart; getGameId and getGameKey below follow the same pattern.
    /// </summary>
    public static string getChannelData()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return string.Empty;

            return m_PlatformWrapper.getChannelData();
        }
        catch
        {
            return string.Empty;
        }
    }

    public static string getGameId()
    {
        try
        {
            if (m_PlatformWrapper == null)
                return string.Empty;

            return m_PlatformWrapper.getGameId();
        }
        catch
        {
            return string.Empty;
        }
    }

    public static string getGameKey()
    {
        try
        {

            if (m_PlatformWrapper == null)
                return string.Empty;

            return m_PlatformWrapper.getGameKey();

        }
        catch
        {
            return string.Empty;
        }
    }
    /// <summary>
    /// Only Android stores a value here; the iOS call's result is not kept by this method, and
    /// every other platform clears DeviceId to an empty string.
    /// </summary>
    public static void GetDeviceId()
    {
        // 根据市场需求IOS退回原生
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (m_PlatformWrapper != null)
            {
                m_PlatformWrapper.GetDeviceId();
            }
        }
        // 安卓走SDK
        else if (Application.platform == RuntimePlatform.Android)
        {
            if (m_PlatformWrapper != null)
            {
                // The Android device id is read from the wrapper's GetDeviceSN, not GetDeviceId,
                // and SystemInfo.deviceUniqueIdentifier is used when that is null or empty.
                GfxLogicBrige.Instance.DeviceId = m_PlatformWrapper.GetDeviceSN();
                if (string.IsNullOrEmpty(GfxLogicBrige.Instance.DeviceId)) 
                    GfxLogicBrige.Instance.DeviceId = SystemInfo.deviceUniqueIdentifier;
            }
        }
        // PC弃用
        else
        {
            // On any platform other than iOS and Android, DeviceId is cleared whether or not a
            // wrapper exists.
            GfxLogicBrige.Instance.DeviceId = "";
        }
    }

    /// <summary>
    /// Neither mobile branch stores the channel type here; only the branch for other platforms
    /// assigns GfxLogicBrige.Instance.ChannelType, setting it to an empty string.
    /// </summary>
    public static void GetChannelType()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (m_PlatformWrapper != null)
            {
                m_PlatformWrapper.GetChannelType();
            }
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            if (m_PlatformWrapper != null)
            {
                Debug.LogError("======GetChannelType========="+ m_PlatformWrapper.GetChannelType());
                m_PlatformWrapper.GetChannelType();
            }
        }else
        {
            GfxLogicBrige.Instance.ChannelType = "";
        }
    }
    /// <summary>
    /// Returns an empty string when there is no wrapper; GetPlatformEnName, GetPlatformCnName and
    /// GetChannelName below behave the same way.
    /// </summary>
    public static string GetDeviceVendor()
    {
        if (m_PlatformWrapper != null)
        {
            return m_PlatformWrapper.GetDeviceVendor();
        }

        return string.Empty;
    }

    /// <summary>
    /// Defaults to "all" and is changed only on the two mobile platforms: an iPhone player gives
    /// "IOS", Android gives "android", and a desktop or editor run keeps "all".
    /// </summary>
    public static string GetSystemName()
    {
        string SystemName = "all";//1 系统平台，独立游戏填all
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            SystemName = "IOS";
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            SystemName =  "android";
        }
        return SystemName;
    }
    public static string GetGameName()
    {
        return "太古神王";
    }

    public static string GetPlatformEnName()
    {
        if (m_PlatformWrapper != null)
        {
            return m_PlatformWrapper.GetPlatformEnName();
        }

        return string.Empty;
    }
    public static string GetPlatformCnName()
    {
        if (m_PlatformWrapper != null)
        {
            return m_PlatformWrapper.GetPlatformCnName();
        }

        return string.Empty;
    }

    /// <summary>
    /// There are three outcomes: the SDK's id; "0" when the wrapper returns null or empty; and an
    /// empty string when there is no wrapper. A caller can therefore tell "no SDK" from "SDK
    /// without an id".
    /// </summary>
    public static string GetChannelId()
    {
        if (m_PlatformWrapper != null)
        {
            string res = m_PlatformWrapper.GetChannelId();

            return string.IsNullOrEmpty(res) ? "0" : res;
        }

        return string.Empty;
    }

    public static string GetAppDownloadUrl()
    {
        return AppDownloadUrl;
    }

    public static string GetChannelName()
    {
        if (m_PlatformWrapper != null)
        {
            return m_PlatformWrapper.GetChannelName();
        }

        return string.Empty;
    }

    public static void BatchPaymentVerify()
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.BatchPaymentVerify();
        }
    }
    public static void RemovePaymentRecord(string orderId)
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.RemovePaymentRecord(orderId);
        }
    }
    public static string GetServerId()
    {
        return GfxLogicBrige.Instance.ServerName;
    }
    public static string GetServerName()
    {
        return GfxLogicBrige.Instance.ServerName;
    }

    /// <summary>
    /// Without a wrapper this returns false, so code that checks for this channel takes the
    /// non-channel path.
    /// </summary>
    public static bool IsYSDKChannel()
    {
        if (m_PlatformWrapper != null)
        {
            return m_PlatformWrapper.IsYSDKChannel();
        }
        return false;
    }

    public static void ysdkStartLogin(int platformId)
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.YSDKStartLogin(platformId);
        }
    }

    public static void YSDKSetOrderId(string orderId)
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.YSDKSetOrderId(orderId);
        }
    }

    public static void SetTradeInfo(string tradeInfo)
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.SetTradeInfo(tradeInfo);
        }
    }
    /// <summary>
    /// Its default is 0, unlike GetPlatformId, which returns -1 when there is no wrapper.
    /// </summary>
    public static int YSDKGetPlatformId()
    {
        if (m_PlatformWrapper != null)
        {
            return m_PlatformWrapper.YSDKGetPlatformId();
        }

        return 0;
    }

    /// <summary>
    /// Same branch structure as GetDeviceId: only Android writes the wrapper's value, into
    /// GfxLogicBrige.Instance.Idfa, and there is no fallback when that value is empty.
    /// </summary>
    public static void GetIdfa()
    {
        // 根据市场需求IOS退回原生
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (m_PlatformWrapper != null)
            {
                m_PlatformWrapper.GetIdfa();
            }
        }
        // 安卓走SDK
        else if (Application.platform == RuntimePlatform.Android)
        {
            if (m_PlatformWrapper != null)
            {
                GfxLogicBrige.Instance.Idfa = m_PlatformWrapper.GetIdfa();
            }
        }
        // PC弃用
        else
        {
            GfxLogicBrige.Instance.Idfa = "";
        }
    }

    /// <summary>
    /// Same structure: on Android the wrapper's value is stored unchanged, even if empty; other
    /// non-iOS platforms get an empty string.
    /// </summary>
    public static void GetUUIDInKeyChain()
    {
        // 根据市场需求IOS退回原生
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (m_PlatformWrapper != null)
            {
                m_PlatformWrapper.GetUUIDInKeyChain();
            }
        }
        // 安卓走SDK
        else if (Application.platform == RuntimePlatform.Android)
        {
            if (m_PlatformWrapper != null)
            {
                GfxLogicBrige.Instance.UUIDInKeyChain= m_PlatformWrapper.GetUUIDInKeyChain();
            }
        }
        // PC弃用
        else
        {
            GfxLogicBrige.Instance.UUIDInKeyChain = "";
        }
    }

    /// <summary>
    /// Uses the same source and fallback as the Android branch of GetDeviceId, so on Android
    /// DeviceSN and DeviceId end up holding the same value.
    /// </summary>
    public static void GetDeviceSN()
    {
        // 根据市场需求IOS退回原生
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (m_PlatformWrapper != null)
            {
                m_PlatformWrapper.GetDeviceSN();
            }
        }
        // 安卓走SDK
        else if (Application.platform == RuntimePlatform.Android)
        {
            if (m_PlatformWrapper != null)
            {
                GfxLogicBrige.Instance.DeviceSN = m_PlatformWrapper.GetDeviceSN();
                if (string.IsNullOrEmpty(GfxLogicBrige.Instance.DeviceSN)) 
                    GfxLogicBrige.Instance.DeviceSN = SystemInfo.deviceUniqueIdentifier;
            }
        }
        // PC弃用
        else
        {
            GfxLogicBrige.Instance.DeviceSN = "";
        }
    }

    /// <summary>
    /// Returns an empty string without a wrapper; Awake calls it and ignores the result.
    /// </summary>
    public static string GetPackageName()
    {
        if (m_PlatformWrapper != null)
        {
            return m_PlatformWrapper.GetPackageName();
        }
        return "";
    }

    public static void YSDKPerformFeature(string type)
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.YSDKPerformFeature(type);
        }
    }

    public static void RequestOppoVipInfo()
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.RequestOppoVipInfo();
        }
    }

    public static bool IsFromOppoGameCenter()
    {
        if (m_PlatformWrapper != null)
        {
            return m_PlatformWrapper.IsFromOppoGameCenter();
        }
        return false;
    }

    public static void LaunchOppoGameCenter()
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.LaunchOppoGameCenter();
        }
    }
    
    public static void LaunchOppoForum()
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.LaunchOppoForum();
        }
    }

    public static void LaunchVivoForum()
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.LaunchVivoForum();
        }
    }

    public static void ShowHudTips(string tips)
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.ShowHudTips(tips);
        }
    }

    public static void CloseHudTips()
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.CloseHudTips();
        }
    }
	/// <summary>
    /// 提交新手礼包礼品码
    /// </summary>
    public static void SubmitGiftCode(string giftCode)
    {
    }
    /// <summary>
    /// 计时打点
    /// </summary>
    public static void OnlineTimePrintPoint(int nHour)
    {
    }

   

    // 玩吧专用不需要醒目
    public static bool IsGames37GM99ByBundleId()
    {
        return false;
    }


    //---------------韩国渠道One_store的内购支付需要返回韩币---------------
    public static bool IsOneStoreByPacketName()
    {
        return false;
    }
    //-------------------------------------------------------------
    // 玩吧-韩国 项目遗留判断 现在已经不使用了
    public static bool IsGames37KoreaByBundleId()
    {
        return false;
    }

    public static bool IsCJIosThaiByBundleId()
    {
        return false;
    }

    public static bool IsVietnamByBundleId()
    {
        return false;
    }

    public static bool IsVietnamLiteByBundleId()
    {
        return false;
    }

    public static bool IsKoreaOneStoreByBundleId()
    {
        return false;
    }

    /// <summary>
    /// Integer division truncates: 1000 gives 5, 399 gives 1, and any value from 0 to 199 gives 0;
    /// negative inputs truncate toward zero.
    /// </summary>
    public static int GetKnbByMoneyForVietnam(int nRealMoney)
    {
        return nRealMoney / 200;
    }

    // 持久止付所有国内SDK使用的接口在这里判断，比如登录
    public static bool IsPermanetShutDownGuoNeiSDK()
    {
        return false;
    }
    // 临时止付国内SDK使用的接口在这里判断，比如上报
    public static bool IsTempShutDownGuoNeiIp()
    {
        return false;
    }
    // 太古正式服对应界面上的IOS
    public static bool IsNativeCJIosByBundleId()
    {
        // An exact, case-sensitive comparison of Application.identifier with the constant; any
        // other bundle id returns false.
        if (Application.identifier == PKG_IOS_NATIVE_CJ)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public static bool IsChangWeiIosByBundleId()
    {
        // By De Morgan's law this is true when any one of IsLYLoveFun, IsLyVietnam, IsLYKorea or
        // IsMultiLang is true, and false only when all four are false.
        if(!(!EnvUtils.IsLYLoveFun()&& !EnvUtils.IsLyVietnam()
            && !EnvUtils.IsLYKorea()) || EnvUtils.IsMultiLang())
        {
            return true;
        }        
        return false;
    }

    public static bool IsLoveFunIosByBundleId()
    {
        if (EnvUtils.IsLYLoveFun() )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// ExitGame reads this to decide whether iOS quits directly or goes through the wrapper's
    /// exitGame.
    /// </summary>
    public static bool IsU1GameIosByBundleId()
    {
        if ( EnvUtils.IsU1Game())
        {
            return true;
        }
        return false;
    }

    public static bool IsMiaoLeIosByBundleId()
    {
        if (EnvUtils.IsMiaoLe())
        {
            return true;
        }
        return false;
    }

    // 判断快手分包
    public static bool IsMLQuickIosByBundleId()
    {
        if (EnvUtils. IsMLQuick())
        {
            return true;
        }
        return false;
    }

    // 判断快手分包
    public static bool IsMLQuickdot1ByBundleId()
    {
        if (EnvUtils.IsMLQuickDOT1())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Like IsNativeCJIosByBundleId, this is a plain equality test on Application.identifier,
    /// against PKG_IOS_TChinese.
    /// </summary>
    public static bool IsNativeTaiIosByBundleId()
    {
        if (Application.identifier == PKG_IOS_TChinese)
        {

            return true;
        }
        else
        {
            return false;
        }
    }

    public static void RequestRealNameInfo()
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.RequestRealNameInfo();
        }
    }

    public static bool IsEnglishAnyChannel()
    {
        return false;
    }

    // Like the English group, this build has no channel id of the IxviVex group.
    public static bool IsIxviVexAnyChannel()
    {
        return false;
    }

    /// <summary>
    /// True for exactly "1316", or for any id that parses to a value from 1301 to 1400. For example
    /// "1350" gives true, "1200" gives false, and "abc" fails to parse and gives false.
    /// </summary>
    public static bool IsChuJianAnyChannel()
    {
        if (m_PlatformWrapper != null)
        {
            string ChannelId = m_PlatformWrapper.GetChannelId();
            if (string.IsNullOrEmpty(ChannelId))
                return false;
            else if (ChannelId == CHAN_ID_WS_TOUTIAO_5)
                return true;
            else
            {
                int chajId = 0;
                // int.TryParse with default settings also accepts surrounding whitespace and a
                // sign, so " 1320 " still counts as 1320.
                if (int.TryParse(ChannelId, out chajId))
                {
                    if (chajId >= ChujianChannelIdBegin && chajId <= ChujianChannelIdEnd)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        else
            return false;
    }

    /// <summary>
    /// 是否为头条渠道
    /// </summary>
    public static bool IsTouTiaoPlatform()
    {
        if (m_PlatformWrapper != null)
        {
            string ChannelId = m_PlatformWrapper.GetChannelId();
            if (string.IsNullOrEmpty(ChannelId))
                return false;
            else
            {
                int chajId = 0;
                if (int.TryParse(ChannelId, out chajId))
                {
                    if (chajId >= ToutiaoChannelBegin && chajId <= ToutiaoChanneEnd)
                    {
                        return true;
                    }
                }
                return false;
            }

        }
        else
            return false;
    }

    /// <summary>
    /// 是否为白区五渠道
    /// </summary>
    public static bool IsWhitePlatform()
    {
        if (m_PlatformWrapper != null)
        {
            string ChannelId = m_PlatformWrapper.GetChannelId();
            if (string.IsNullOrEmpty(ChannelId))
                return false;
            else
            {
                int chajId = 0;
                if (int.TryParse(ChannelId, out chajId))
                {
                    if (chajId >= WhiteChannelBegin && chajId <= WhiteChanneEnd)
                    {
                        return true;
                    }
                }
                return false;
            }

        }
        else
            return false;
    }

    /// <summary>
    /// 是否为应用宝相关渠道
    /// </summary>
    public static bool IsYYBPlatform()
    {
        if (m_PlatformWrapper != null)
        {
            string ChannelId = m_PlatformWrapper.GetChannelId();
            if (string.IsNullOrEmpty(ChannelId))
                return false;
            else
            {
                int chajId = 0;
                if (int.TryParse(ChannelId, out chajId))
                {
                    if (chajId >= YYBChannelBegin && chajId <= YYBChanneEnd)
                    {
                        return true;
                    }
                }
                return false;
            }

        }
        else
            return false;
    }

    /// <summary>
    /// 是否为应合相关渠道（ios）
    /// </summary>
    public static bool IsYingHePlatform()
    {
        if (m_PlatformWrapper != null)
        {
            string ChannelId = m_PlatformWrapper.GetChannelId();
            if (string.IsNullOrEmpty(ChannelId))
                return false;
            else
            {
                int chajId = 0;
                if (int.TryParse(ChannelId, out chajId))
                {
                    if (chajId >= YingHeChannelBegin && chajId <= YingHeChannelEnd)
                    {
                        return true;
                    }
                }
                return false;
            }

        }
        else
            return false;
    }

    /// <summary>
    /// 是否为硬核相关渠道（ios）
    /// </summary>
    public static bool IsSpecialPlatform()
    {
        if (m_PlatformWrapper != null)
        {
            string ChannelId = m_PlatformWrapper.GetChannelId();
            if (string.IsNullOrEmpty(ChannelId))
                return false;
            else
            {
                int chajId = 0;
                if (int.TryParse(ChannelId, out chajId))
                {
                    if (chajId >= SpecialChannelBegin && chajId <= SpecialChannelEnd)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        else
            return false;
    }
    /// <summary>
    /// 是否为苹果相关渠道（ios）
    /// </summary>
    public static bool IsApplePlatform()
    {
        if (m_PlatformWrapper != null)
        {
            string ChannelId = m_PlatformWrapper.GetChannelId();
            if (string.IsNullOrEmpty(ChannelId))
                return false;
            else
            {
                int chajId = 0;
                if (int.TryParse(ChannelId, out chajId))
                {
                    if (chajId >= AppleChannelBegin && chajId <= AppleChannelEnd)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        else
            return false;
    }
    /// <summary>
    /// 是否为安卓相关渠道
    /// </summary>
    public static bool IsAndroidPlatform()
    {
        if (m_PlatformWrapper != null)
        {
            string ChannelId = m_PlatformWrapper.GetChannelId();
            if (string.IsNullOrEmpty(ChannelId))
                return false;
            else
            {
                int chajId = 0;
                if (int.TryParse(ChannelId, out chajId))
                {
                    if (chajId >= AndroidChannelBegin && chajId <= AndroidChannelEnd)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        else
            return false;
    }
    /// <summary>
    /// 是否为聚合渠道
    /// </summary>
    public static bool IsJvhePlatform()
    {
        if (m_PlatformWrapper != null)
        {
            string ChannelId = m_PlatformWrapper.GetChannelId();
            if (string.IsNullOrEmpty(ChannelId))
                return false;
            else
            {
                int chajId = 0;
                if (int.TryParse(ChannelId, out chajId))
                {
                    if (chajId >= JvHeChannelBegin && chajId <= JvHeChannelEnd)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        else
            return false;
    }
    /// <summary>
    /// 是否为市场渠道
    /// </summary>
    public static bool IsMarketPlatform()
    {
        if (m_PlatformWrapper != null)
        {
            string ChannelId = m_PlatformWrapper.GetChannelId();
            if (string.IsNullOrEmpty(ChannelId))
                return false;
            else
            {
                int chajId = 0;
                if (int.TryParse(ChannelId, out chajId))
                {
                    if (chajId >= MarketChannelBegin && chajId <= MarketChannelEnd)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        else
            return false;
    }

    //------------------------------------------------------------------------
    /// <summary>
    /// 是否台服渠道
    /// </summary>
    public static bool Is9SWeb()
    { 
        // Exact string equality with no parsing, so "07713" does not match, although the range
        // predicates would parse it as 7713.
        if (m_PlatformWrapper != null)
        {
            string ChannelId = m_PlatformWrapper.GetChannelId();
            if (string.IsNullOrEmpty(ChannelId))
                return false;
            else
                return ChannelId == CHAN_ID_TChinese9S;
        }
        else
            return false;
    }
    //统一三端
    //国内，欧版都用这同一个渠道
    public static bool IsChangWei()
    {
        // Also an exact string match, against CHAN_ID_CHANGWEI.
        if (m_PlatformWrapper != null)
        {
            string ChannelId = m_PlatformWrapper.GetChannelId();
            if (string.IsNullOrEmpty(ChannelId))
                return false;
            else
                return ChannelId == CHAN_ID_CHANGWEI;
        }
        else
            return false;
    }

    // 游戏本身中文语言，但是要判断是否是以 ios_en_ 开头的统计标识
    public static bool IsCJIosEnglishByBundleId()
    {
        return false;
    }

    /// <summary>
    /// 显示用户中心
    /// </summary>
    public static void ShowUserCenter()
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.ShowUserCenter();
        }
    }

    // 资源服务器访问记录【1016】（1016）调用时机说明：开始访问补丁服务器
    public static void ResourceServerVisit(string url,string resourceId) 
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.ResourceServerVisit(url,resourceId);
        }
    }

    // App版本检查【1017】（1017）调用时机说明：开始版本校验
    public static void AppVersionCheck(string version)
    {
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.AppVersionCheck(version);
        }
    }

    // 资源加载开始计时【1018】（1018）调用时机说明：开始资源加载计时
    public static void ResourceLoading(string resourceId) 
    { 
        // The flag is set only after the wrapper call returns; if that call throws, the exception
        // reaches the caller, because this method has no try block, and the flag stays false.
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.ResourceLoading(resourceId);
            bResourceLoading = true;
        }
    }

    // 资源升级开始计时【1019】（1019）调用时机说明：开始资源加载计时
    public static void ResourceUpdateStart(string resourceId) 
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.ResourceUpdateStart(resourceId);
            bResourceUpdateStart = true;
        }
    }

    // 资源升级结果记录【1003】（1003）调用时机说明：资源升级结果记录
    // result 0成功 1失败
    // resourceId 1007年龄验证成功（资源ID：2） // 1018资源加载开始计时（资源ID：3） //1019资源升级开始计时（资源ID：3）
    public static void ResourceUpdate(string resourceId,string result,string failType)
    { 
        // Only resourceId and result reach the wrapper; failType appears only in the log line
        // written in the editor or in development builds.
        if (m_PlatformWrapper != null)
        {
            // 统一上报资源升级结果文档说明
            m_PlatformWrapper.ResourceUpdate(resourceId,result);
            if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD())
            {
                Debug.Log("##资源升级结果## resourceId：："+ resourceId+"==result==="+result+"====failType==="+failType);
            }
        }
    }

    // 游戏服务器列表【1007】（1021）调用时机说明：游戏服务器列表
    // daquId:当前大区ID（外服SDK可用），如有当前大区ID（外服SDK可用）获取
    // qufuId:当前区服ID 
    // result:0成功 1失败
    public static void GameServerListed(string daquId, string qufuId, string result) 
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.GameServerListed(daquId,qufuId,result);
        }
    }

    // 游戏服务器登录【1008】（1022）调用时机说明：游戏服务器登录
    // result:0成功 1失败【根据进入主场景来判定】
    public static void GameServerLoggedin(string result) { }

    // 自定义打点 
    // bResourceLoading true: 打点时，上报【1010】（1012）客户端关键节点01,0成功或者1失败,耗时时间/毫秒 name=ResourceLoading key=time value=1593749511749 
    // bResourceUpdateStart true: 打点时，上报【1010】（1012）客户端关键节点01,0成功或者1失败,耗时时间/毫秒 name=ResourceUpdateStart key=time value=1593749511749 
    // bGameServerLoggedin true：打点时，上报【1010】（1012）客户端关键节点01,0成功或者1失败,耗时时间/毫秒 name=GameServerLoggedin key=time value=1593749511749 
    public static void CustomizedEvent(string name, string key = "", string value = "")
    { 
        if (m_PlatformWrapper != null)
        { 
        }
    }

    // 角色登录
    public static void RoleLoggedin(string result)
    { 
        if (m_PlatformWrapper != null)
        { 
        }
    }

    // 角色创建
    public static void RoleCreated(string result)
    { 
        if (m_PlatformWrapper != null)
        { 
        }

    }

    /// <summary>
    /// 获取磁盘容量
    /// </summary>
    public static long getAvaliableStorageSize() {

        // Returns 0 when there is no wrapper, the same value a full disk would report.
        if (m_PlatformWrapper != null)
        {
            return m_PlatformWrapper.getAvaliableStorageSize();
        }

        return 0;
    }

    /// <summary>
    /// 统计分析第三期功能
    /// </summary>
    public static void SendGameInfoLog(string classifiedId, string classifiedName, string actId, string actName, string detail = "")
    { 
        if (m_PlatformWrapper != null)
        {
          
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                Debug.Log("##打点## SendKoreaInfoLog:: " + classifiedId + "  " + classifiedName + " " + actId + " " + actName + " " + detail);
            }
        }
    }

    /// <summary>
    /// 请求游戏服登录 (ROLE_LOGIN_REQUESTED) rold roleId serverId
    /// </summary>
    public static void RoleLoginRequested(string roleID, string serverID)
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.RoleLoginRequested(roleID, serverID);
        }
    }
    /// <summary>
    /// 玩家加入联盟 UNION_USER_JOINED rold
    /// </summary>
    public static void JoinUnion()
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.JoinUnion();
        }
    }

    /// <summary>
    /// 玩家创建角色、选择文明、选择主线任务后玩家移动 
    /// （GAME_TASK_MOVED） desc
    /// </summary>
    /// <param name="desc"></param>
    public static void GameTaskMoveEvent(string desc)
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.GameTaskMoveEvent(desc);
        }
    }

    /// <summary>
    /// 充值后给af传送数据
    /// </summary>
    public static void OnFirstPurchase()
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.OnFirstPurchase();
        }
    }



    /// <summary>
    /// GAME_UNION_USER_JOINED
    /// // raw: roleId (上报角色ID) +*+ serverId (上报区服ID)
    /// </summary>
    public static void GameUnionUserJoinedEventAndAfCustomerUserId(string rold)
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.GameUnionUserJoinedEventAndAfCustomerUserId(rold);
        }
    }


    /// <summary>
    /// GAME_TASK_MOVED（上报角色ID）
    /// 玩家创建角色、选择文明、选择主线任务后玩家移动
    /// GAME_TASK_MOVED -- gameTask;rold
    /// </summary>
    public static void GameTaskMovedEvent(string gameTaskStr, string rold)
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.GameTaskMovedEvent(gameTaskStr, rold);
        }
    }

    /// <summary>
    /// GAME_LEVEL_CHANGED
    /// 玩家角色等级事件上报(上报角色等级) -- level;rold
    /// </summary>
    public static void GameLevelChangedEvent(string level, string rold)
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.GameLevelChangedEvent(level, rold);
        }
    }

    /// <summary>
    /// GAME_REALM_LEVEL
    /// 玩家境界等级事件上报(上报玩家阶位等级) -- level;rold
    /// </summary>
    public static void GameRealmLevelEvent(string level, string rold)
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.GameRealmLevelEvent(level, rold);
        }
    }

    /// <summary>
    /// GAME_CHOOSE_PROFESSION
    /// 新增玩家职业选择上报(上报玩家职业信息) -- jobname
    /// </summary>
    public static void GameChooseProfessionEvent(string jobName)
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.GameChooseProfessionEvent(jobName);
        }
    }


    /// <summary>
    /// GAME_VIP_LEVEL
    /// 玩家vip等级 ，玩家vip变动时上报，初始化上报当前玩家的VIP信息(上报玩家VIP等级) -- viplevel
    /// </summary>
    public static void GameVIPLevelEvent(string vipLevel)
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.GameVIPLevelEvent(vipLevel);
        }
    }

    /// <summary>
    /// 权限请求
    /// </summary>
    public static void requestPermission(string permission) 
    { 
        // The permission string is logged only in development builds, not in the editor, before it
        // is passed on.
        if (m_PlatformWrapper != null)
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD())
            {
                Debug.Log("### " + permission);
            }
            m_PlatformWrapper.requestPermission(permission);
        }
    }

    /// <summary>
    /// 初始化商品
    /// </summary>
    public static void InitProduct(string jsonStr)
    { 
        if (m_PlatformWrapper != null)
        {
            // The product JSON is logged in the editor or in development builds and then passed to
            // the wrapper unchanged.
            if (EnvUtils.IsUnity_Editor()|| EnvUtils.IsDEVELOPMENT_BUILD())
            {
                Debug.Log("### " + jsonStr);
            }
            m_PlatformWrapper.InitProduct(jsonStr);
        }
    }

    /// <summary>
    /// 打开问卷调查
    /// </summary>
    public static void ShowQuestion()
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.ShowQuestion();
        }
    }

    /// <summary>
    /// 手机验证
    /// </summary>
    public static void getVerifyCodeCheck(string areaCode, string phone)
    { 
        if (m_PlatformWrapper != null)
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                Debug.Log("### getVerifyCodeCheck areaCode:" + areaCode + " phone:" + phone);
            }
            m_PlatformWrapper.getVerifyCodeCheck(areaCode, phone);
        }
    }
    /// <summary>
    /// 手机账号_手机号验证
    /// </summary>
    public static void getBindPhoneAccount(string areaCode, string phone, string smsCode)
    {
        if (m_PlatformWrapper != null)
        {
            // The log line includes the area code and phone number but leaves out smsCode.
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                Debug.Log("### getBindPhoneAccount areaCode:" + areaCode + " phone:" + phone);
            }
            m_PlatformWrapper.getBindPhoneAccount(areaCode, phone, smsCode);
        }
    }
    /// <summary>
    /// 获取国家区号数据
    /// </summary>
    public static void getAreaCodeList()
    { 
        if (m_PlatformWrapper != null)
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                Debug.Log("### getAreaCodeList");
            }
            m_PlatformWrapper.getAreaCodeList();
        }
    }
    /// <summary>
    /// 获取绑定账号信息
    /// </summary>
    public static void getBindCheck()
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.getBindCheck();
        }
    }

    /// <summary>
    /// 打开脸书粉丝团
    /// </summary>
    public static void OpenFBFanGroup()
    {
        // Opens a fixed URL with Application.OpenURL and never touches the wrapper, so it works
        // even when no SDK is present.
        string url = "https://app.adjust.com/TRACKER_TOKEN_1?redirect=https%3A%2F%2Fwww.facebook.com%2Fexample-fanpage%2F";
        Application.OpenURL(url);
    }

    /// <summary>
    /// 打开lin的社群
    /// </summary>
    public static void OpenLineComunity()
    {
        // Same pattern as OpenFBFanGroup: a hard-coded URL opened with the system handler, with no
        // wrapper check.
        string url = "https://app.adjust.com/TRACKER_TOKEN_2?redirect=https%3A%2F%2Fline.me%2Fti%2Fg2%2Fexample-community";
        Application.OpenURL(url);
    }

    /// <summary>
    /// 台服9S，记录点
    /// </summary>
    /// <param name="eventCode"></param>
    public static void RecordDot(string eventCode)
    { 
        if (m_PlatformWrapper != null)
        {
            m_PlatformWrapper.RecordDot(eventCode);
        }
    }

    /// <summary>
    /// Returns the same static object each time; because GameEvent(JsonData) clears it after
    /// sending, callers fill it again for every event.
    /// </summary>
    public static LitJson.JsonData GetJsonData()
    { //写成static的原因是不想创建太多Gameobject,目前只需发送内容相似的请求
        return jsonData;
    }

    /// <summary>
    /// This private overload is chosen for string arguments; null or empty JSON is dropped and
    /// never reaches getEventData.
    /// </summary>
    static void GameEvent(string jsonStr) {
        if (!string.IsNullOrEmpty(jsonStr))
        {
            m_PlatformWrapper.getEventData(jsonStr);
        }
    }

    // SDK调用----------------------------------
    /// <summary>A tracking event: the track name goes with the payload.</summary>
    public static void GameEvent(LitJson.JsonData jsonData, string trackName)
    {
        // Writes into the caller's object, replacing any existing track_name entry, before it is
        // serialized.
        jsonData["track_name"] = trackName;
        GameEvent(jsonData);
    }

    public static void GameEvent(LitJson.JsonData jsonData)
    {
        // The object is serialized first and cleared afterwards. For example, after setting "lv"
        // to 5 and passing track name "x", the sent JSON has both lv and track_name, and the
        // object is empty when the call returns.
        GameEvent(jsonData.ToJson());
        jsonData.Clear();
    }
    //-----------------------------------------------

    /// <summary>
    /// 是否已绑定
    /// </summary>
    public static bool IsSDKBind()
    { 
        // Without a wrapper this reports not bound.
        if (m_PlatformWrapper == null)
        {
            return false;
        }
        return m_PlatformWrapper.IsSDKBind();
    }

    /// <summary>
    /// 询问评价游戏
    /// </summary>
    public static void SetFiveStarDialogListener(string roleId, string serverId)
    { 
        // Returns without effect when there is no wrapper; otherwise the role and server ids are
        // passed on unchanged.
        if (m_PlatformWrapper == null)
        {
            return;
        }
        m_PlatformWrapper.SetFiveStarDialogListener(roleId, serverId);
    }
}
