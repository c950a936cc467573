/*
 * Implements IPlatformWrapper with no channel SDK behind it. Nearly every call only logs its name
 * and arguments through Log. Queries answer with fixed values: platform id 0, channel names "PC",
 * channel id "0", empty game id, key and channel data, and false for every yes/no check. Device
 * queries read this machine. pay is the one call that answers back: it builds a reply and sends it
 * to UnityInvoke's OnPayCallBack, and exitGame is the one that acts, quitting the application. The
 * constructor runs before anything else, so the device id that three getters share is already set
 * when they are called.
 */
using System;
using UnityEngine;

/// <summary>
/// The channel SDK on the desktop player: there is no channel, so login is the account the player
/// types (ChanConnector marks the SDK side as logged in), payments are never made (pay answers
/// through its callback into UnityInvoke, as the SDK does, that the order is not paid), and every
/// call is written to the log. Device facts come from this machine.
/// </summary>
public class FakePlatformWrapper : IPlatformWrapper
{
    private ChanConnector m_Connector;
    /// <summary>
    /// Returned unchanged by GetDeviceId, GetDeviceSN and GetUUIDInKeyChain, so all three report
    /// the same value.
    /// </summary>
    private string m_DeviceId;

    /// <summary>
    /// The connector passed in is kept in m_Connector, and the device id is read once here, before
    /// any getter can run.
    /// </summary>
    public FakePlatformWrapper(ChanConnector cnt)
    {
        m_Connector = cnt;
        m_DeviceId = SystemInfo.deviceUniqueIdentifier;
    }

    /// <summary>
    /// Every stub writes one line: the tag, the call name, a space, then detail; when detail is
    /// empty the line ends in that space.
    /// </summary>
    private void Log(string call, string detail = "")
    {
        Debug.Log("[FakePlatformWrapper] " + call + " " + detail);
    }

    public void initChannelSDK()
    {
        Log("initChannelSDK", "");
    }

    public void releaseChannelSDK()
    {
        Log("releaseChannelSDK", "");
    }

    public void showToolBar()
    {
        Log("showToolBar", "");
    }

    public void hideToolBar()
    {
        Log("hideToolBar", "");
    }

    public void setDebugMode(bool nFlag)
    {
        // string.Join over an object[] turns each argument into text with ToString, so this bool
        // is logged as True or False.
        Log("setDebugMode", string.Join(" ", new object[] { nFlag }));
    }

    public void enterUserCenter()
    {
        Log("enterUserCenter", "");
    }

    public void showCallCenter()
    {
        Log("showCallCenter", "");
    }

    public void enterBBS()
    {
        Log("enterBBS", "");
    }

    public void checkAppUpdate()
    {
        Log("checkAppUpdate", "");
    }

    public void startLogin()
    {
        // No login screen opens and no account is created; the call reaches only the log.
        Log("startLogin", "");
    }

    public void startLogout()
    {
        Log("startLogout", "");
    }

    public void onBackToLoginEnd()
    {
        Log("onBackToLoginEnd", "");
    }

    public void showSwitchAndBindDialog()
    {
        Log("showSwitchAndBindDialog", "");
    }

    public void showTransferCustomDialog(string roleID, string level)
    {
        Log("showTransferCustomDialog", string.Join(" ", new object[] { roleID, level }));
    }

    public void startPaymentWithGoodInfo(BGPayGoodInfo goodInfo)
    {
        // goodInfo is logged through its own ToString, and nothing is bought.
        Log("startPaymentWithGoodInfo", string.Join(" ", new object[] { goodInfo }));
    }

    public void reqPaymentGoodsList()
    {
        Log("reqPaymentGoodsList", "");
    }

    public void onActivate()
    {
        Log("onActivate", "");
    }

    public void onFinishLoaded(long duration)
    {
        // The load duration is only logged and is sent nowhere.
        Log("onFinishLoaded", string.Join(" ", new object[] { duration }));
    }

    public void onEnterRegisterPage()
    {
        Log("onEnterRegisterPage", "");
    }

    public void onEnterLoginPage()
    {
        Log("onEnterLoginPage", "");
    }

    public void onLoginSuccess(string userId)
    {
        Log("onLoginSuccess", string.Join(" ", new object[] { userId }));
    }

    public void updateRoleInfo(string serverName, string roleName, string serverId, string gameRoleID, string gameUserBalance, string vipLevel, string gameUserLevel, String partyName, String creatTime, string partyId, string infoType)
    {
        // The eleven values are logged in parameter order, separated by single spaces, so an empty
        // value shows as two spaces in a row and each field is read by its position.
        Log("updateRoleInfo", string.Join(" ", new object[] { serverName, roleName, serverId, gameRoleID, gameUserBalance, vipLevel, gameUserLevel, partyName, creatTime, partyId, infoType }));
    }

    public void onEnterBackground()
    {
        Log("onEnterBackground", "");
    }

    public void setAccountInfo(String userId, String userName, String roleId, String roleName, int roleLevel, int gender, int age, String gameServer)
    {
        Log("setAccountInfo", string.Join(" ", new object[] { userId, userName, roleId, roleName, roleLevel, gender, age, gameServer }));
    }

    public void onEvent(String eventName, String dict)
    {
        Log("onEvent", string.Join(" ", new object[] { eventName, dict }));
    }

    public void onMissionCallBack(String missionId, int state)
    {
        Log("onMissionCallBack", string.Join(" ", new object[] { missionId, state }));
    }

    public void onEnterChargePage(String eventSource)
    {
        Log("onEnterChargePage", string.Join(" ", new object[] { eventSource }));
    }

    public void onChargeCallBack(String orderId, String iapId, int currencyAmount, String currencyType, double virtualCurrencyAmount, String paymentType, int state)
    {
        // Charge reports, like the analytics calls around them, reach only the log, with the seven
        // values in parameter order.
        Log("onChargeCallBack", string.Join(" ", new object[] { orderId, iapId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType, state }));
    }

    public void onReward(double virtualCurrencyAmount, String reason)
    {
        Log("onReward", string.Join(" ", new object[] { virtualCurrencyAmount, reason }));
    }

    public void onPurchase(String item, int number, double price)
    {
        Log("onPurchase", string.Join(" ", new object[] { item, number, price }));
    }

    public void onUse(String item, int number, double price)
    {
        Log("onUse", string.Join(" ", new object[] { item, number, price }));
    }

    public void onPause()
    {
        Log("onPause", "");
    }

    public void onResume()
    {
        Log("onResume", "");
    }

    public void onDestroy()
    {
        Log("onDestroy", "");
    }

    public int getPlatformId()
    {
        // This zero is also the channelType that pay puts in its reply.
        return 0;
    }

    public string getChannelData()
    {
        // getChannelData, getGameId and getGameKey all return the empty string.
        return string.Empty;
    }

    public string getGameId()
    {
        return string.Empty;
    }

    public string getGameKey()
    {
        return string.Empty;
    }

    public string pay(string orderData)
    {
        // Nothing is ever charged here: the SDK's order is answered as not paid.
        Log("pay", orderData);
        // orderData must be a JSON object that holds productId; malformed text or a missing key
        // makes LitJson throw here, before any reply is sent.
        LitJson.JsonData order = LitJson.JsonMapper.ToObject(orderData);
        LitJson.JsonData channelParams = new LitJson.JsonData();
        // Only productId is carried over from the order; every other field is dropped.
        channelParams["productId"] = order["productId"];
        channelParams["result"] = "not paid";
        LitJson.JsonData payResult = new LitJson.JsonData();
        // Ticks of the current UTC time give each call a fresh long orderId, unless two calls fall
        // in the same tick.
        payResult["orderId"] = DateTime.UtcNow.Ticks;
        payResult["channelType"] = getPlatformId();
        // channelParams is stored as serialized text rather than as a nested object, so in the
        // reply's JSON it is a quoted string holding productId and result, and the receiver must
        // parse it a second time.
        payResult["channelParams"] = channelParams.ToJson();
        Log("pay", "answered " + payResult.ToJson());
        // SendMessage runs OnPayCallBack on UnityInvoke's GameObject synchronously, so the reply
        // is handled before pay returns; if no component there has that method, Unity logs an
        // error.
        UnityInvoke.Instance.gameObject.SendMessage("OnPayCallBack", payResult.ToJson());
        // The return value carries nothing; the reply travels only through the message above.
        return string.Empty;
    }

    public void exitGame()
    {
        // The channel's exit ends the application.
        Log("exitGame", "");
        // Application.Quit is ignored inside the Unity editor, so there only the log line appears.
        UnityEngine.Application.Quit();
    }

    public string GetDeviceId()
    {
        return m_DeviceId;
    }

    public string GetChannelType()
    {
        return "PC";
    }

    public string GetDeviceVendor()
    {
        // Reports the PlatformID enum name, for example Win32NT on Windows.
        return Environment.OSVersion.Platform.ToString();
    }

    public string GetPlatformEnName()
    {
        return "PC";
    }

    public string GetPlatformCnName()
    {
        return "PC";
    }

    public string GetChannelId()
    {
        // A string zero, matching the numeric id from getPlatformId.
        return "0";
    }

    public string GetChannelName()
    {
        return "PC";
    }

    public void BatchPaymentVerify()
    {
        // This class keeps no payment records, so this method and RemovePaymentRecord only log.
        Log("BatchPaymentVerify", "");
    }

    public void RemovePaymentRecord(string orderId)
    {
        Log("RemovePaymentRecord", string.Join(" ", new object[] { orderId }));
    }

    public bool IsYSDKChannel()
    {
        // Answers no, as IsFromOppoGameCenter and IsSDKBind also do.
        return false;
    }

    public void YSDKStartLogin(int platformId)
    {
        Log("YSDKStartLogin", string.Join(" ", new object[] { platformId }));
    }

    public void YSDKSetOrderId(string orderId)
    {
        Log("YSDKSetOrderId", string.Join(" ", new object[] { orderId }));
    }

    public void SetTradeInfo(string tradeInfo)
    {
        Log("SetTradeInfo", string.Join(" ", new object[] { tradeInfo }));
    }

    public int YSDKGetPlatformId()
    {
        // The same zero as getPlatformId.
        return 0;
    }

    public string GetIdfa()
    {
        return string.Empty;
    }

    public string GetDeviceSN()
    {
        return m_DeviceId;
    }

    public string GetPackageName()
    {
        // The application identifier from the player settings.
        return Application.identifier;
    }

    public void YSDKPerformFeature(string type)
    {
        Log("YSDKPerformFeature", string.Join(" ", new object[] { type }));
    }

    public void RequestOppoVipInfo()
    {
        Log("RequestOppoVipInfo", "");
    }

    public bool IsFromOppoGameCenter()
    {
        return false;
    }

    public void LaunchOppoGameCenter()
    {
        Log("LaunchOppoGameCenter", "");
    }

    public void LaunchOppoForum()
    {
        Log("LaunchOppoForum", "");
    }

    public void LaunchVivoForum()
    {
        Log("LaunchVivoForum", "");
    }

    public string GetUUIDInKeyChain()
    {
        return m_DeviceId;
    }

    public void ShowHudTips(string tips)
    {
        Log("ShowHudTips", string.Join(" ", new object[] { tips }));
    }

    public void CloseHudTips()
    {
        Log("CloseHudTips", "");
    }

    public void RequestRealNameInfo()
    {
        Log("RequestRealNameInfo", "");
    }

    public void RoleCreatePageEvent()
    {
        Log("RoleCreatePageEvent", "");
    }

    public void GameUnionUserJoinedEventAndAfCustomerUserId(string rold)
    {
        Log("GameUnionUserJoinedEventAndAfCustomerUserId", string.Join(" ", new object[] { rold }));
    }

    public void GameTaskMovedEvent(string gameTaskStr, string rold)
    {
        Log("GameTaskMovedEvent", string.Join(" ", new object[] { gameTaskStr, rold }));
    }

    public void GameLevelChangedEvent(string level,string rold)
    {
        Log("GameLevelChangedEvent", string.Join(" ", new object[] { level, rold }));
    }

    public void GameRealmLevelEvent(string level, string rold)
    {
        Log("GameRealmLevelEvent", string.Join(" ", new object[] { level, rold }));
    }

    public void GameChooseProfessionEvent(string jobName)
    {
        Log("GameChooseProfessionEvent", string.Join(" ", new object[] { jobName }));
    }

    public void GameVIPLevelEvent(string vipLevel)
    {
        Log("GameVIPLevelEvent", string.Join(" ", new object[] { vipLevel }));
    }

    public long getAvaliableStorageSize()
    {
        // Bytes free to the current user on the drive whose root holds
        // Application.persistentDataPath, such as C:\ on Windows.
        return new System.IO.DriveInfo(System.IO.Path.GetPathRoot(Application.persistentDataPath)).AvailableFreeSpace;
    }

    public void requestPermission(string permission)
    {
        Log("requestPermission", string.Join(" ", new object[] { permission }));
    }

    public void getEventData(string jsonStr)
    {
        Log("getEventData", string.Join(" ", new object[] { jsonStr }));
    }

    public bool IsSDKBind()
    {
        return false;
    }

    public void SetFiveStarDialogListener(string roleId, string serverId)
    {
        Log("SetFiveStarDialogListener", string.Join(" ", new object[] { roleId, serverId }));
    }

    public void InitProduct(string jsonStr)
    {
        Log("InitProduct", string.Join(" ", new object[] { jsonStr }));
    }

    public void ShowQuestion()
    {
        Log("ShowQuestion", "");
    }

    public void getVerifyCodeCheck(string areaCode, string phone)
    {
        // Nothing is sent; the area code and phone number reach only the log.
        Log("getVerifyCodeCheck", string.Join(" ", new object[] { areaCode, phone }));
    }

    public void getBindPhoneAccount(string areaCode, string phone, string smsCode)
    {
        Log("getBindPhoneAccount", string.Join(" ", new object[] { areaCode, phone, smsCode }));
    }

    public void getAreaCodeList()
    {
        Log("getAreaCodeList", "");
    }

    public void getBindCheck()
    {
        Log("getBindCheck", "");
    }

    public void RecordDot(string eventCode)
    {
        Log("RecordDot", string.Join(" ", new object[] { eventCode }));
    }

    /// <summary>
    /// The url and resource id are logged, and no request is made.
    /// </summary>
    public void ResourceServerVisit(string url,string resourceId)
    {
        Log("ResourceServerVisit", string.Join(" ", new object[] { url, resourceId }));
    }

    public void AppVersionCheck(string version)
    {
        Log("AppVersionCheck", string.Join(" ", new object[] { version }));
    }

    public void ResourceLoading(string resourceId)
    {
        Log("ResourceLoading", string.Join(" ", new object[] { resourceId }));
    }

    public void ResourceUpdateStart(string resourceId)
    {
        Log("ResourceUpdateStart", string.Join(" ", new object[] { resourceId }));
    }

    public void ResourceUpdate(string resourceId, string result)
    {
        Log("ResourceUpdate", string.Join(" ", new object[] { resourceId, result }));
    }

    public void GameServerListed(string daquId, string qufuId, string result)
    {
        Log("GameServerListed", string.Join(" ", new object[] { daquId, qufuId, result }));
    }

    public void RoleLoginRequested(string roleID, string serverID)
    {
        Log("RoleLoginRequested", string.Join(" ", new object[] { roleID, serverID }));
    }

    public void JoinUnion()
    {
        Log("JoinUnion", "");
    }

    public void GameTaskMoveEvent(string desc)
    {
        Log("GameTaskMoveEvent", string.Join(" ", new object[] { desc }));
    }

    public void OnFirstPurchase()
    {
        Log("OnFirstPurchase", "");
    }

    public void ShowUserCenter()
    {
        Log("ShowUserCenter", "");
    }

}
