/*
 * Implements IPlatformWrapper for Android by passing a subset of calls into Java through
 * AndroidFuction, either to the channel object (CallChannelMethod) or to the Unity player activity
 * (CallUnityPlayerActivityMethod). Most lifecycle, login, payment, analytics and event methods
 * have empty bodies, so callers can invoke them here without effect. Several bridges are gated:
 * some run only when IsYSDKChannel() reports true, others only when ChanConnector.GetChannelId()
 * or ChanConnector's package and bundle checks match specific values. Apart from the connector
 * handed to the constructor, no state is kept, so every query makes a fresh Java round trip.
 */
using System;

using UnityEngine;

public class AndroidPlatformWrapper :IPlatformWrapper
{
    const string PrintMethodName = "submitExtraData";
    ChanConnector m_ChanConnector = null;
   

    public AndroidPlatformWrapper(ChanConnector cnt)
    {
        m_ChanConnector = cnt;
    }

    /// <summary>
    /// Empty, like most of the SDK, lifecycle and analytics hooks in this class: the call returns
    /// at once without reaching Java.
    /// </summary>
    public void initChannelSDK ()
    {

    }

    public void releaseChannelSDK()
    {

    }

    public void showToolBar()
    {

    }

    public void hideToolBar()
    {

    }

    public void setDebugMode(bool nFlag)
    {

    }

    public void enterUserCenter()
    {

    }

    public void showCallCenter()
    {

    }

    public void enterBBS()
    {

    }

    public void showRechargeRecord()
    {

    }

    public void checkAppUpdate()
    {

    }

    public void startLogin()
    {

    }

    public void startLogout()
    {
    }

    public void onBackToLoginEnd()
    {
    }

    public void showSwitchAndBindDialog()
    {
        
    }

    public void showTransferCustomDialog(string roleID, string level)
    {

    }

    public void startPaymentWithGoodInfo(BGPayGoodInfo goodInfo)
    {

    }

    public void startPaymentWithRoleID(string roleID, string groupID)
    {

    }

    public void startPaymentWithGroupID(string roleID, string groupID)
    {

    }

    public void reqPaymentGoodsList()
    {

    }

    public void onActivate()
    {

    }

    public void onFinishLoaded(long duration)
    {

    }

    public void onEnterRegisterPage()
    {

    }

    public void onEnterLoginPage()
    {

    }

    public void onLoginSuccess(string userId)
    {
    }

    public void updateRoleInfo(string serverName, string roleName, string serverId, string gameRoleID, string gameUserBalance, string vipLevel, string gameUserLevel, String partyName, String creatTime, string partyId, string infoType)
    {
    }

    public void updateRoleInfoOnCreate(string serverName, string roleName, string serverId, string gameRoleID, string gameUserBalance, string vipLevel, string gameUserLevel, string partyName, string creatTime, string fightPower)
    {
    }

    public void onEnterBackground()
    {

    }

    public void setAccountInfo(String userId, String userName, String roleId, String roleName, int roleLevel, int gender, int age, String gameServer)
    {

    }

    public void onEvent(String eventName, String dict)
    {
    }

    public void onMissionCallBack(String missionId, int state)
    {
    }

    public void onEnterChargePage(String eventSource)
    {
    }

    public void onChargeCallBack(String orderId, String iapId, int currencyAmount, String currencyType, double virtualCurrencyAmount, String paymentType, int state)
    {
    }

    public void onReward(double virtualCurrencyAmount, String reason)
    {
    }

    public void onPurchase(String item, int number, double price)
    {

    }

    public void onUse(String item, int number, double price)
    {

    }

    public void onPause()
    {

    }

    public void onResume()
    {

    }

    public void onDestroy()
    {

    }

    public int getPlatformId()
    {
        // Fixed value 1 for this wrapper, unlike YSDKGetPlatformId, which asks the channel side.
        return 1;
    }

    public string getChannelData()
    {
        // Channel IDs "1207" and "1316" select the first branch and any other ID selects the else
        // branch; ChanConnector.GetChannelId() may be called twice per check.
        if (ChanConnector.GetChannelId().Equals("1207") || ChanConnector.GetChannelId().Equals("1316"))
            return string.Format("{0}", "CHANNEL_DATA_PLACEHOLDER");
        else
            return string.Format("{0}", "CHANNEL_DATA_PLACEHOLDER");
    }

    public string getGameId()
    {
        // With channel "1316" the first test fails and the second matches, giving
        // "GAME_ID_PLACEHOLDER_1"; with "1219" both fail and "GAME_ID_PLACEHOLDER_2" is returned.
        if (ChanConnector.GetChannelId().Equals("1207") || ChanConnector.GetChannelId().Equals("1316"))
            return string.Format("{0}", "GAME_ID_PLACEHOLDER_1");
        else
            return string.Format("{0}", "GAME_ID_PLACEHOLDER_2");
    }

    public string getGameKey()
    {
        // Same two-ID test as getGameId, choosing between the two key strings.
        if (ChanConnector.GetChannelId().Equals("1207") || ChanConnector.GetChannelId().Equals("1316"))
            return string.Format("{0}", "GAME_KEY_PLACEHOLDER_1");
        else
            return string.Format("{0}", "GAME_KEY_PLACEHOLDER_2");
    }

    public string pay(string orderData)
    {
        // The order data is logged only in development builds, so release logs do not carry it.
        // The string is then passed unchanged to the channel's pay method, and that method's
        // string result is returned.
        if (EnvUtils.IsDEVELOPMENT_BUILD())
        {
            Debug.Log("orderData=" + orderData);
        }
        return AndroidFuction.CallChannelMethod<string>("pay", orderData);
    }

    public void exitGame()
    {

    }

    public string GetDeviceId()
    {
        // Asks the Unity player activity, not the channel object, for the device ID.
        return AndroidFuction.CallUnityPlayerActivityMethod<string>("GetDeviceId");
    }

    public string GetChannelType()
    {
        // Calls the same Java method as GetChannelId, so both return the same value.
        return AndroidFuction.CallChannelMethod<string>("getCurrChannel");
    }

    public string GetDeviceVendor()
    {
        // No vendor lookup is made on Android; an empty string is always returned.
        return "";
    }

    public string GetPlatformEnName()
    {
        return "android";
    }

    public string GetPlatformCnName()
    {
        return "安卓混服";
    }

    public string GetChannelId()
    {
        // Unlike the static ChanConnector.GetChannelId() used elsewhere in this class, this asks
        // the channel object directly on every call.
        return AndroidFuction.CallChannelMethod<string>("getCurrChannel");
    }

    public string GetChannelName()
    {
        string platformName = "安卓";
        // GetChannelId is called once per lookup. An ID with no matching case, such as "5", leaves
        // the default "安卓" in place.
        switch (GetChannelId())
        {
            case "0": platformName = "安卓母包"; break;
            case "19": platformName = "木蚂蚁"; break;
            case "29": platformName = "联想"; break;
            case "52": platformName = "果盘（XX助手）"; break;
            case "90": platformName = "TT语音"; break;
            case "102": platformName = "虫虫"; break;
            case "313": platformName = "便宜玩"; break;
            case "386": platformName = "3733"; break;
            case "425": platformName = "5535（爱趣）"; break;
            case "524": platformName = "麦游"; break;
            case "531": platformName = "八门助手"; break;
            case "605": platformName = "闪趣"; break;
            case "664": platformName = "曼巴游戏"; break;
            case "716": platformName = "紫霞游戏"; break;
            case "804": platformName = "BTGO"; break;
            case "811": platformName = "梨子手游"; break;
            case "900": platformName = "一牛"; break;
            case "926": platformName = "游戏FAN（新）"; break;
            case "1202": platformName = "可盘游戏"; break;
            case "1319": platformName = "233乐园"; break;
            case "1492": platformName = "277游戏"; break;
            case "1497": platformName="V游平台SDK(乐澄)"; break;
            case "1518": platformName = "重庆星游"; break;
            case "1604": platformName = "果玩游戏"; break;
            case "1649": platformName = "Game8U"; break;
            case "1720": platformName = "游戏兔"; break;
            case "1778": platformName = "9917游戏"; break;
            case "1789": platformName = "触点"; break;
            case "1825": platformName = "火山游戏"; break;
            case "1921": platformName = "40029游戏"; break;
            case "1924": platformName = "司墨simo"; break;
            case "1957": platformName = "朋克游戏"; break;
            case "1964": platformName = "游戏友"; break;
            case "2020": platformName = "术游游戏"; break;
            case "2083": platformName = "红果游戏"; break;
            case "2153": platformName = "游戏狗"; break;
            case "2130": platformName = "冰火手游(新)"; break;
            case "25950": platformName = "图币科技"; break;
            case "2259": platformName = "九狐游戏"; break;
            case "27": platformName = "4399"; break;
            case "1484": platformName = "小智手游"; break;
            case "1659": platformName = "5144Wan"; break;
            case "916": platformName = "爱吾"; break;
        }
        return platformName;
    }

    public string GetServerId()
    {
        return "";
    }

    public string GetServerName()
    {
        return "";
    }

    public void BatchPaymentVerify()
    {
        // The payment record calls reach Java only when the activity reports the YSDK channel; on
        // other channels they return silently.
        if (IsYSDKChannel())
        {
            AndroidFuction.CallChannelMethod("batchPaymentVerify");
        }
    }

    public void RemovePaymentRecord(string orderId)
    {
        if (IsYSDKChannel())
        {
            AndroidFuction.CallChannelMethod("removePaymentRecord", orderId);
        }
    }

    public bool IsYSDKChannel()
    {
        // Queried from the activity on every call, so each method gated on it makes an extra Java
        // call.
        return AndroidFuction.CallUnityPlayerActivityMethod<bool>("isYSDKChannel");
    }

    public void YSDKStartLogin(int platformId)
    {
        // The platformId argument is forwarded only on the YSDK channel; elsewhere the call is
        // dropped.
        if (IsYSDKChannel())
            AndroidFuction.CallChannelMethod("ysdkStartLogin", platformId);
    }

    public void YSDKSetOrderId(string orderId)
    {
        // Unlike its neighbours, this is not gated by IsYSDKChannel, so the channel call is made
        // on every channel.
        AndroidFuction.CallChannelMethod("setOrderId", orderId);
    }

    public void SetTradeInfo(string tradeInfo)
    {
        AndroidFuction.CallChannelMethod("setTradeInfo", tradeInfo);
    }

    public int YSDKGetPlatformId()
    {
        // Returns 0 when not on the YSDK channel, without calling the channel's getPlatformId.
        if (IsYSDKChannel())
            return AndroidFuction.CallChannelMethod<int>("getPlatformId");
        else
            return 0;
    }

    public string GetIdfa()
    {
        return "";
    }

    public string GetDeviceSN()
    {
        return AndroidFuction.CallUnityPlayerActivityMethod<string>("getSn");
    }

    public string GetMacAddr()
    {
        return AndroidFuction.CallUnityPlayerActivityMethod<string>("getMacAddr");
    }

    public string GetPackageName()
    {
        var s = AndroidFuction.CallUnityPlayerActivityMethod<string>("getPackageName");
        return s;
    }

    public void YSDKPerformFeature(string type)
    {
        AndroidFuction.CallChannelMethod("performFeature", type);
    }

    public void RequestOppoVipInfo()
    {
        // Runs only when ChanConnector.GetChannelId() equals "1219"; other channels skip the call.
        if (ChanConnector.GetChannelId().Equals("1219"))
        {
            AndroidFuction.CallChannelMethod("requestOppoVipInfo");
        }
    }

    public bool IsFromOppoGameCenter()
    {
        // Reports false on any channel other than "1219" without querying Java.
        if (ChanConnector.GetChannelId().Equals("1219"))
        {
            return AndroidFuction.CallChannelMethod<bool>("isFromOppoGameCenter");
        }
        return false;
    }

    public void LaunchOppoGameCenter()
    {
        if (ChanConnector.GetChannelId().Equals("1219"))
        {
            AndroidFuction.CallChannelMethod("launchOppoGameCenter");
        }
    }

    public void LaunchOppoForum()
    {
        if (ChanConnector.GetChannelId().Equals("1219"))
        {
            AndroidFuction.CallChannelMethod("launchOppoForum");
        }
    }

    public void LaunchVivoForum()
    {
        // Gated on channel "1216", not on the "1219" used by the three methods above.
        if (ChanConnector.GetChannelId().Equals("1216"))
        {
            AndroidFuction.CallChannelMethod("launchVivoForum");
        }
    }

    public string GetUUIDInKeyChain()
    {
        return "";
    }

    public void ShowHudTips(string tips)
    {
        // Tips are shown only when IsOneStoreByPacketName, IsVietnamByBundleId or
        // IsVietnamLiteByBundleId matches; on other builds the text is dropped.
        if(ChanConnector.IsOneStoreByPacketName() || ChanConnector.IsVietnamByBundleId() || ChanConnector.IsVietnamLiteByBundleId())
        {
            AndroidFuction.CallChannelMethod("showHudTips", tips);
        }
    }

    public void CloseHudTips()
    {
        // Uses the same three checks as ShowHudTips, so a close is sent only on builds where a
        // show could have been sent.
        if(ChanConnector.IsOneStoreByPacketName() || ChanConnector.IsVietnamByBundleId() || ChanConnector.IsVietnamLiteByBundleId())
        {
            AndroidFuction.CallChannelMethod("closeHudTips");
        }
    }

    public void RequestRealNameInfo()
    {
        // Not gated and returns nothing, so no real-name result comes back through this method.
        AndroidFuction.CallChannelMethod("getRealNameInfo");
    }

    public void RoleCreatePageEvent()
    {

    }

    public void GameUnionUserJoinedEventAndAfCustomerUserId(string rold)
    {

    }

    public void GameTaskMovedEvent(string gameTaskStr, string rold)
    {

    }

    public void GameLevelChangedEvent(string level,string rold)
    {
    }

    public void GameRealmLevelEvent(string level, string rold)
    {
    }

    public void GameChooseProfessionEvent(string jobName)
    {
    }

    public void GameVIPLevelEvent(string vipLevel)
    {
        // An exception from the Java call is caught and logged together with the VIP level, so a
        // failing bridge does not reach the caller. Most other bridge methods here let exceptions
        // propagate.
        try
        {
            AndroidFuction.CallChannelMethod("vipLevelChange", vipLevel);
        }
        catch (Exception e)
        {
            Debug.LogError(string.Format("{0} {1}", vipLevel, e));
        }
    }

    public long getAvaliableStorageSize()
    {
        try
        {
            // On an exception the error is logged and 0 is returned, so callers cannot tell a
            // failed query from zero free space.
            return AndroidFuction.CallChannelMethod<long>("getAvaliableStorageSize");
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
        return 0;
    }

    public void requestPermission(string permission)
    {
        try
        {
            // Failures are logged with the permission name and then swallowed, as in
            // GameVIPLevelEvent.
            AndroidFuction.CallChannelMethod("requestPermission", permission);
        }
        catch (Exception e)
        {
            Debug.LogError(string.Format("{0} {1}", permission, e));
        }
    }

    public void getEventData(string jsonStr)
    {

    }

    public bool IsSDKBind()
    {
        // Neither gated nor wrapped in try, so an exception from Java reaches the caller.
        return AndroidFuction.CallChannelMethod<bool>("isSDKBind");
    }

    public void SetFiveStarDialogListener(string roleId, string serverId)
    {

    }

    public void InitProduct(string jsonStr)
    {

    }
    
    public void ShowQuestion()
    {
    }

    public void getVerifyCodeCheck(string areaCode, string phone)
    {
    }

    public void getBindPhoneAccount(string areaCode, string phone, string smsCode)
    {
    }

    public void getAreaCodeList()
    {
    }

    public void getBindCheck()
    {
    }

    public void RecordDot(string eventCode)
    {

    }

    public void ResourceServerVisit(string url,string resourceId)
    {

    }

    public void CustomizedEvent(string name, string key, string value)
    {

    }

    public void RoleLoggedin(string result)
    {
        
    }

    public void RoleCreated(string result)
    {
        
    }

    public void AppVersionCheck(string version)
    {
        
    }

    public void ResourceLoading(string resourceId)
    {
        
    }

    public void ResourceUpdateStart(string resourceId)
    {
        
    }

    public void ResourceUpdate(string resourceId, string result)
    {
        
    }

    public void GameServerListed(string daquId, string qufuId, string result)
    {
        
    }

    public void GameServerLoggedin(string result)
    {
        
    }

    public void RoleLoginRequested(string roleID, string serverID)
    {
        
    }

    public void JoinUnion()
    {

    }

    public void GameTaskMoveEvent(string desc)
    {

    }

    public void OnFirstPurchase()
    {

    }

    public void ShowUserCenter()
    {

    }

    /// <summary>
    /// The codes fall into three bands: 1 to 5, 100 to 104, and 900. Members without a value count
    /// up from the one before, so DT_ExitGame is 5 and DT_PaySuccess is 104.
    /// </summary>
    public  enum EDataType
    {
        DT_SelectServer = 1,
        DT_CreateRole,
        DT_EnterGame,
        DT_LevelUp,
        DT_ExitGame,

        DT_ActivateGame = 100,
        DT_LoadOver,
        DT_LoginSuccess,
        DT_SaveUserData,
        DT_PaySuccess,

        DT_Logout = 900
    };

    
}
