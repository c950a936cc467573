/*
 * Holds client-wide state in one shared instance, reached through Instance: flags, device and
 * version strings, scene and UI references, and callbacks that other code reads and writes. A few
 * switches and the event manager are static. Most members are stored values with no checks. The
 * members that do more work send tip and auto-combat changes to the GfxEventManager as events,
 * cache Unity yield instructions so coroutines can reuse them, parse a code version from a dotted
 * string, and list the types loaded in the ILRuntime AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ILRuntime.Runtime.Enviorment;

using UnityEngine;

//=======  加系统计划 ： 表中字段命名-> Output(OutputParser.cs文件)类命名->数据项类中(LogicData.cs中)命名->Input->GfxLogicBrige->Gfx = to Gfx.
public class GfxLogicBrige {
    /// <summary>
    /// The single instance, built when the type is first used; the private constructor keeps other
    /// code from making more.
    /// </summary>
    private static readonly GfxLogicBrige _instance = new GfxLogicBrige();

    /// <summary>
    /// Creates the event manager before any event can fire. It also seeds GameVersion from Unity's
    /// Application.version, which SetClientVersion does not touch.
    /// </summary>
    private GfxLogicBrige() {
        _gfxEventManager = new GfxEventManager();
        GameVersion = Application.version;
    }

    public static GfxLogicBrige Instance {
        get { return _instance; }
    }

    /// <summary>
    /// Static shortcut, so callers can fire events without going through Instance first.
    /// </summary>
    public static GfxEventManager GfxEventManager {
        get { return _instance._gfxEventManager; }
    }

    private GfxEventManager _gfxEventManager = null;

    /// <summary>
    /// Starts as true, and only code inside this class can change it.
    /// </summary>
    public static bool IsInDemo {
        get;
        private set;
    } = true;

    private bool _bInSky = false;
    private bool _bMoving = false;
    private bool _bMount = false;
    private bool m_bBloodAwaken = false;
    private bool _bDynamicBone = false;

    public bool IsTiShen = false;
    public bool IsShowGM = false;
    public bool IsAutoShowGongGao = false;
    public bool IsJITOnDemand = false;
    public bool UseAsemblyRelect = false;
    public bool IsUseThread = false;

    public float GameStartTime = 0f;

    public string TxtServerList = "";
    public string TxtNoticeList = "";
    public string TxtMaintainInfo = "";
    public string TxtSecServerList = "";
    public string UMID = "";

    public bool IsSceneLoading = false;
    public bool UseTcp = false;

    private List<float> _SceneCullParams = new List<float>();

    //客户端版本号
    private Int32 _nCodeVersion = 0;
    //客户端版本号:x.x.x.x // 最后一位代表svn
    private string _nClientVersion = "";

    public void SetIsInSky(bool bInSky) {
        _bInSky = bInSky;
    }

    public bool IsInSky() {
        return _bInSky;
    }

    public void SetIsMoving(bool bMoving) {
        _bMoving = bMoving;
    }

    public bool IsMoving() {
        return _bMoving;
    }

    public void SetIsMount(bool bMount) {
        _bMount = bMount;
    }

    public bool IsMount() {
        return _bMount;
    }

    public void SetIsBloodAwaken(bool bBloodAwaken) {
        m_bBloodAwaken = bBloodAwaken;
    }

    public bool IsBloodAwaken() {
        return m_bBloodAwaken;
    }

    public void SetIsDynamicBone(bool bDynamicBone) {
        _bDynamicBone = bDynamicBone;
    }

    public bool IsDynamicBone() {
        return _bDynamicBone;
    }

    public bool IsTiShenFu() {
        return IsTiShen;
    }

    public bool IsShowGMBtn() {
        return IsShowGM;
    }

    public bool IsAutoGongGao() {
        return IsAutoShowGongGao;
    }

    public bool GetJitODemand() {
        return IsJITOnDemand;
    }

    public bool IsUseAssemblyReflect() {
        return UseAsemblyRelect;
    }

    /// <summary>
    /// Static accessor for the IsShowDisconnectLog switch, usable without the instance.
    /// </summary>
    public static bool IsShowDisLog() {
        return IsShowDisconnectLog;
    }

    //Sky
    public string DeviceId {
        get; set;
    }

    public string ChannelType {
        get; set;
    }

    public string Idfa {
        get; set;
    }

    public string DeviceSN {
        get; set;
    }

    public string MacAddr {
        get; set;
    }

    public string UUIDInKeyChain {
        get; set;
    }

    #region Gfx
    public CameraEffectManager CameraEffectManager {
        get; set;
    }

    public GameFramework.AssetBundleManager ABManager {
        get; set;
    }

    public int CurSceneId {
        get; set;
    }

    // 是否主线挂机地图
    public bool OutOfAutoOnMainMissionLevel {
        get; set;
    }

    //游戏版本号
    public string GameVersion {
        get; set;
    }
    #endregion

    #region UI
    //在进入游戏时候，初始化一个临时的主角
    public GameObject GoMainPlayer {
        get; set;
    }

    public int MenPai {
        get; set;
    }
    #endregion 

    #region SceneLogicBrige
    public SceneLogic SceneLogic {
        get; set;
    }

    #endregion 


    /// <summary>
    /// The int and string overloads raise the same Gfx_ShowTips event type and differ only in
    /// payload type.
    /// </summary>
    public void ShowTips(int nId) {
        _gfxEventManager.FireEvent<int>(GfxEventType.Gfx_ShowTips, nId);
    }
    public void ShowTipsForScriptMain(string strTips) {
        _gfxEventManager.FireEvent<string>(GfxEventType.Gfx_ShowTipsForScriptMain, strTips);
    }
    public void ShowTips(string strTips) {
        _gfxEventManager.FireEvent<string>(GfxEventType.Gfx_ShowTips, strTips);
    }

    private bool isAutocombat = false;
    public bool IsAutocombat {
        get {
            return isAutocombat;
        }
        // Fires Gfx_ResetStartTime on every assignment, even when the value does not change.
        set {
            isAutocombat = value;
            GfxEventManager.FireEvent(GfxEventType.Gfx_ResetStartTime);
        }
    }

    //音乐功能的变量
    public string ServerName {
        get; set;
    }

    public string FirstLightMap {
        get; set;
    }

    public string SecLightMap {
        get; set;
    }

    public bool EnableSFX {
        get; set;
    }

    public float ButtonSoundVolume {
        get; set;
    }

    public bool IsFitting {
        get; set;
    }

    public bool IsFittingMount {
        get; set;
    }

    public bool MainPlayerDie {
        get; set;
    }

    public UnityEngine.AI.NavMeshAgent NavAgent {
        get; set;
    }

    public int SceneSpecialEffectState {
        get; set;
    }

    public int SceneSpecialModelAndEffectState {
        get; set;
    }

    /// <summary>
    /// Stays null until some code assigns it, so callers must check before invoking.
    /// </summary>
    public Func<string, float> GetSoundVolume = null;
    public Func<int, bool> GetIsMissionHaveDone = null;

    public int CurMainMissionId {
        get; set;
    }

    /// <summary>
    /// Returns the stored list itself, not a copy, so callers fill and change the cull parameters
    /// in place.
    /// </summary>
    public List<float> SceneCullParams {
        get { return _SceneCullParams; }
    }

    //客户端版本号
    public Int32 GetCodeVersion() {
        return _nCodeVersion;
    }
    //客户端版本号:x.x.x.x
    public string GetClientVersion() {
        return _nClientVersion;
    }

    public void SetCodeVersion(string strCodeVersion) {
        string[] arrVersion = strCodeVersion.Split(new char[] { '.' });
        if(arrVersion.Length == 4) {
            int.TryParse(arrVersion[2], out _nCodeVersion);
        }
    }

    public void SetClientVersion(string strCodeVersion) {
        _nClientVersion = strCodeVersion;
    }

    public const bool IsZiAn = true;
    public static bool IsCustomAccount = false;
    public static bool IsShowDisconnectLog = false;


    public ILRuntime.Runtime.Enviorment.AppDomain appDomain = null;


    /// <summary>
    /// Caches one WaitForSeconds per exact float duration, so repeated yields reuse one object.
    /// Values such as 0.5f and 0.50001f get separate entries, and no entry is ever removed.
    /// </summary>
    Dictionary<float, WaitForSeconds> AllWaitForSecondsDic = new Dictionary<float, WaitForSeconds>();
    public WaitForSeconds GetWaitForSecondsByTime(float time) {
        if(!AllWaitForSecondsDic.ContainsKey(time)) {
            WaitForSeconds wfs = new WaitForSeconds(time);
            AllWaitForSecondsDic.Add(time, wfs);
        }
        return AllWaitForSecondsDic[time];
    }
    /// <summary>
    /// One shared WaitForEndOfFrame handed to every caller.
    /// </summary>
    WaitForEndOfFrame WaitForEndOfFrame = new WaitForEndOfFrame();
    public WaitForEndOfFrame GetWaitForEndOfFrame() {
        return WaitForEndOfFrame; ;
    }


    /// <summary>
    /// Builds a new list on each call from the reflection type of each type the AppDomain has
    /// loaded. With no domain set, or after ResetAppDomin, the list is empty.
    /// </summary>
    public List<Type> GetHotfixTypes()
	{
        if (appDomain == null)
            return new List<Type>();

        return new List<Type>(appDomain.LoadedTypes.Values.Select(x=>x.ReflectionType));
	}

    public void ResetAppDomin() {
        appDomain = null;
    }
}
