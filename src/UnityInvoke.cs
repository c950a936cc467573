/*
 * Connects Unity's per-object callbacks and named message handlers to the rest of the game. The
 * instance records itself as Instance in Start and survives scene loads. Other code attaches the
 * Act* delegates, which run on the matching Unity callback, and LateUpdate also drives
 * JGGame.YGame's update each frame. Most of the remaining handlers take one string, the shape
 * Unity's SendMessage delivers, and then fire a GfxEventManager event with it, store it on
 * GfxLogicBrige.Instance or show a tip. Parse failures in the tip handlers are caught and dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;


public class UnityInvoke : MonoBehaviour
{
    /// <summary>
    /// Each hook is a single delegate field that may stay null and is null-checked before every
    /// call, so an unset hook costs nothing. Assigning with = replaces any earlier subscriber,
    /// while += adds to it.
    /// </summary>
    public System.Action ActUpdate = null;
    public System.Action ActLateUpdate = null;
    public System.Action ActOnApplicationQuit = null;
    public System.Action ActPreUPdate = null;
    public System.Action<bool> ActOnApplicationPause = null;
    /// <summary>
    /// Holds whichever UnityInvoke ran Start last, so a second component would overwrite the first.
    /// </summary>
    private static UnityInvoke m_sInstance = null;
    public static UnityInvoke Instance
    {
        get
        {
            return m_sInstance;
        }
    }

    void Start()
    {
        // This is set in Start, not Awake, so code that reads Instance before this Start has run
        // sees null.
        m_sInstance = this;
        // Keeps the host GameObject alive across scene loads so the hooks and handlers persist.
        DontDestroyOnLoad(this.gameObject);
    }
    /// <summary>
    /// Unity does not call this static entry point itself; other code calls it to run the
    /// pre-update hook. It does nothing when no instance has started yet or no hook is set.
    /// </summary>
    public static void PreUpdate()
    {
        if (null != UnityInvoke.Instance && null != UnityInvoke.Instance.ActPreUPdate)
        {
            UnityInvoke.Instance.ActPreUPdate();
        }
    }
    [Beebyte.Obfuscator.SkipRename]
    void Update()
    {
        if (null != ActUpdate)
        {
            ActUpdate();
        }
    }

    [Beebyte.Obfuscator.SkipRename]
    void LateUpdate()
    {
        if (null != ActLateUpdate)
        {
            ActLateUpdate();
        }
        // Runs after ActLateUpdate every frame. Because it is in LateUpdate, the game update sees
        // the results of all Update calls made that frame.
        JGGame.YGame.Inst.Update();
    }

    [Beebyte.Obfuscator.SkipRename]
    void OnApplicationQuit()
    {
        if (null != ActOnApplicationQuit)
        {
            ActOnApplicationQuit();
        }
    }

    [Beebyte.Obfuscator.SkipRename]
    void OnApplicationPause(bool pause)
    {
        // The pause hook gets true when the app pauses and false when it resumes.
        if (null != ActOnApplicationPause)
            ActOnApplicationPause(pause);
        if (!pause)
        {
            JsonData jsonData = ChanConnector.GetJsonData();
            jsonData["event_type"] = Game_Event.EVENT_NAME_GAME_RESUME;
        }
    }

    [Beebyte.Obfuscator.SkipRename]
    private void SDKLoginSuccess(string jsonMsg)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_SDKLoginSuccess, jsonMsg);
    }

    [Beebyte.Obfuscator.SkipRename]
    private void SDKLoginFail(string jsonMsg)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_SDKLoginFail, jsonMsg);      
    }

    [Beebyte.Obfuscator.SkipRename]
    private void SDKLoginUserRealNameInfoWithUserType(string jsonMsg)
    {
        // The event type carries an extra CpdPi suffix that the handler name lacks, so listeners
        // must subscribe to that exact type.
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_SDKLoginUserRealNameInfoWithUserTypeAndCpdPi, jsonMsg);
    }

    [Beebyte.Obfuscator.SkipRename]
    private void onEndOfSpeech(string jsonStr)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnEndOfSpeech, jsonStr);
    }

    [Beebyte.Obfuscator.SkipRename]
    private void onSavePhotoFinished(string result)
    {
        // A null or empty result shows no tip.
        if (String.IsNullOrEmpty(result))
            return;
        try
        {
            // Convert.ToBoolean accepts "true" or "false" in any letter case: "True" shows tip
            // 15000 and "false" shows tip 15001. Other text such as "1" throws, the empty catch
            // swallows it, and no tip is shown.
            bool bSave = Convert.ToBoolean(result);
            GfxLogicBrige.Instance.ShowTips(bSave ? 15000 : 15001);
        }
        catch (Exception)
        {
        }
    }

    [Beebyte.Obfuscator.SkipRename]
    private void onRequestJPushRegistrationID(string registrationID)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnRequestJPushId, registrationID);
    }

    [Beebyte.Obfuscator.SkipRename]
    private void OnJPushTagOperateResult(string strJson)
    {
    }
    [Beebyte.Obfuscator.SkipRename]
    public void onShareToWeiXinResp(string strRespCode)
    {
        if (String.IsNullOrEmpty(strRespCode))
            return;
        try
        {
            // "0" shows tip 15006. Any other number, for example "-2", shows nothing, and
            // non-numeric text throws a FormatException that the catch drops.
            int retCode = Convert.ToInt32(strRespCode);
            if (retCode == 0)
                GfxLogicBrige.Instance.ShowTips(15006);
        }
        catch (Exception)
        {
        }
    }

    [Beebyte.Obfuscator.SkipRename]
    public void onGetDeviceId(string strDeviceId)
    {
        GfxLogicBrige.Instance.DeviceId = strDeviceId;
    }

    [Beebyte.Obfuscator.SkipRename]
    public void onGetChannelType(string strChannelType)
    {
        GfxLogicBrige.Instance.ChannelType = strChannelType;
    }

    [Beebyte.Obfuscator.SkipRename]
    public void onGetIdfa(string idfa)
    {
        GfxLogicBrige.Instance.Idfa = idfa;
    }

    [Beebyte.Obfuscator.SkipRename]
    public void onGetDeviceSN(string sn)
    {

    }

    [Beebyte.Obfuscator.SkipRename]
    public void onGetUUIDInKeyChain(string uuid)
    {
        // The same value is stored both as UUIDInKeyChain and as DeviceSN, and only then is the
        // activation monitor called.
        GfxLogicBrige.Instance.UUIDInKeyChain = uuid;
        GfxLogicBrige.Instance.DeviceSN = uuid;
        GameStatics.DeviceActivationMonitor(100);
    }


    [Beebyte.Obfuscator.SkipRename]
    private void UpdateOppoLaunchState(string strEmpty)
    {
        // The string argument is ignored; only the event type is fired.
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_UpdateOppoLaunchStat);
    }

    [Beebyte.Obfuscator.SkipRename]
    private void OnRequestOrderId(string param)
    {
        // The parameter is ignored here as well, and the event carries no payload.
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnRequestOrderId);
    }

    [Beebyte.Obfuscator.SkipRename]
    private void IccGameGetTradeInfo(string param)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_IccGameGetTradeInfo, param);
    }

    [Beebyte.Obfuscator.SkipRename]
    private void OnOppoVipInfo(string jsonStr)
    {
        if (String.IsNullOrEmpty(jsonStr))
            return;
        JsonData jsonData = LitJson.JsonMapper.ToObject(jsonStr);
        // The IDictionary view supplies Contains, which lets each field be checked for presence
        // before it is cast. If the view is null, nothing fires.
        IDictionary d = jsonData as IDictionary;
        if (null == d) 
            return;
        string vipName = string.Empty;
        int vipLevel = 0;
        int result = 0;
        if (d.Contains("result"))
            result = (int)jsonData["result"];
        if (d.Contains("vipName"))
            vipName = (string) jsonData["vipName"];
        if (d.Contains("vipLevel"))
            vipLevel = (int) jsonData["vipLevel"];
        // Missing keys keep their defaults, and only a result of exactly 1 counts as success. For
        // example, {"result":1,"vipLevel":3} fires (true, 3, ""), while {} fires (false, 0, "").
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnOppoVipInfo, result == 1, vipLevel, vipName);
    }

    [Beebyte.Obfuscator.SkipRename]
    private void OnPayCallBack(string strProductId)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnPayCallBack, strProductId);
    }

    [Beebyte.Obfuscator.SkipRename]
    private void OnSdkExitGameCallBack(string strProductId)
    {
        //玩家在SDK退出界面退出游戏
        ChanConnector.RealExitGameFromSDK();
    }

    [Beebyte.Obfuscator.SkipRename]
    private void OnNoGameCenterCallBack()
    {
        // This handler takes no argument, unlike its neighbours.
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnNoGameCenterCallBack);
    }

    [Beebyte.Obfuscator.SkipRename]
    private void OnRequestPaymentVerify(string payInfoJson)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnRequestPaymentVerify, payInfoJson);
    }

    [Beebyte.Obfuscator.SkipRename]
    void OnBatteryStateChange(string sState)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_UpdateBatteryStateNow, sState);
    }

    [Beebyte.Obfuscator.SkipRename]
    void ShowExitGameMsgBox(string param)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_ShowExitGameMsgBox , param);
    }

    [Beebyte.Obfuscator.SkipRename]
    void AndroidBackToLogin(string param)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_AndroidBackToLogin, param);
    }

    [Beebyte.Obfuscator.SkipRename]
    void onRequestRealNameInfo(string underAge)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_RequestRealNameInfo, underAge);
    }
    [Beebyte.Obfuscator.SkipRename]
    void onSwitchAccountSuccess(string strEmpty)
    {
        // The string is ignored, and the player is sent back to the login UI.
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_BackToLoginUI);
    }

    [Beebyte.Obfuscator.SkipRename]
    void OnVerifyCodeCheck(string json)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnVerifyCodeCheck, json);
    }

    [Beebyte.Obfuscator.SkipRename]
    void OnBindPhoneAccount(string json)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnBindPhoneAccount, json);
    }

    [Beebyte.Obfuscator.SkipRename]
    void OnGetBindCheck(string json)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnPhoneBindCheck, json);
    }

    [Beebyte.Obfuscator.SkipRename]
    void OnGetPhoneAreaCode(string json)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnGetPhoneAreaCode, json);
    }
}
