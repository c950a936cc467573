/// <summary>
/// Watches for player input on each fixed step and counts idle time from the last input or reset
/// event. While the player is idle, it can fire events that start main-mission path search or auto
/// combat. After Duration seconds without input, it enters power saving: it saves and dims the
/// brightness and fires an enter event. Any key then leaves power saving, restores the saved
/// brightness and fires an exit event. StartTime and IsInPowerSavingModel are shared by every timer
/// and decide which of the two update methods acts in a step.
/// </summary>
public class PowerSavingModel : UnityEngine.MonoBehaviour
{
    const string PLUGIN_NAME = "brightness";    // 插件名称不要随意修改，否则影响外部获取接口
    float Brightness = 1f;  // 屏幕亮度（0~1）
    bool IsInPowerSavingModel = false;  // 目前是否处于省电模式
    public bool IsAnyInput = false; // 玩家是否有输入操作
    public float SceneWaitTime = -1f;   //进本场景至自动战斗的停留时间（-1 的时候不自动切换至自动战斗）
    /// <summary>
    /// All idle timers compare Time.time against this value; input, Start and the reset event move
    /// it forward.
    /// </summary>
    float StartTime = 0;//玩家进出自动战斗的时间
    float Duration = 300; // 300秒之后自动进入省电模式
    public float NovicePlayerAutoOnMainMissonTime = 15f;
    void Start()
    {
        Brightness = 0;
        StartTime = UnityEngine.Time.time;
        IsInPowerSavingModel = false;
    }
    private void OnEnable()
    {
        // Pairing this registration with the removal in OnDisable keeps the event from calling a
        // disabled component.
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_ResetStartTime, ResetStartTime);
    }
    private void OnDisable()
    {
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_ResetStartTime, ResetStartTime);
    }
    void FixedUpdate()
    {
        // Order matters: when input ends power saving, the next call runs in the same step, sees
        // the input and resets StartTime, so idle counting restarts at once.
        this.UpdatePowerSavingModel();
        this.UpdateAllPowerModel();
    }

    /// <summary>
    /// 设置系统屏幕亮度
    /// </summary>
    /// <param name="fBrightness">需要设置的屏幕亮度（0~1）</param>
    void SetScreenBrightness(float fBrightness)
    {
    }

    /// <summary>
    /// 获取系统屏幕亮度
    /// </summary>
    /// <returns>当前屏幕亮度（0~1）</returns>
    float GetScreenBrightness()
    {
        return 0;
    }
    #region SetCameraPowerSaving
    public void SetCameraPowerSaving(bool bUp)
    {
        if (CameraLogic.Instance == null)
        {
            return;
        }
        if (!CameraLogic.Instance.Inited)
        {
            return;
        }
        // The current distance is passed back so that only the rotation changes.
        float fDistance = CameraLogic.Instance.GetDistance();
        float v = bUp ? -70 : 65;
        CameraLogic.Instance.SetCameraAutoRoate(v, 0, fDistance);
    }
    public void ResetCamera()
    {
        if (CameraLogic.Instance == null)
        {
            return;
        }
        if (!CameraLogic.Instance.Inited)
        {
            return;
        }
        CameraLogic.Instance.RecoverCamera();
    }
    #endregion
    public void UpdatePowerSavingModel()
    {
        if (!IsInPowerSavingModel)
        {
            return;
        }
        IsAnyInput = false;
        if (UnityEngine.Input.anyKeyDown || UnityEngine.Input.anyKey)
        {
            IsAnyInput = true;
        }
        if (IsAnyInput)
        {
            ExitPowerSavingModel();
        }
    }
    public void UpdateAllPowerModel()
    {
        if (IsInPowerSavingModel)
        {
            return;
        }

        IsAnyInput = false;
        if (UnityEngine.Input.anyKeyDown || UnityEngine.Input.anyKey)
        {
            IsAnyInput = true;
        }
        if (IsAnyInput)
        {
            StartTime = UnityEngine.Time.time;
        }
       // With Duration 300, 300 seconds with no key held or pressed trigger power saving; after
       // that this method returns early, so the auto-combat checks stop.
       if ((UnityEngine.Time.time - StartTime) >= Duration)
        {
            EnterPowerSavingModel();
        }
        if (!IsAnyInput)
        {
            EnterAutoCombatTempLeave();
        }
    }

    void EnterPowerSavingModel()
    {
        IsInPowerSavingModel = true;
        // The brightness saved here is what exit and pause later restore.
        Brightness = GetScreenBrightness();
        SetScreenBrightness(0);
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_EnterPowerSave);
    }


    void ExitPowerSavingModel()
    {
        IsInPowerSavingModel = false;
        SetScreenBrightness(Brightness);
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_ExitPowerSave);
    }

    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            if (IsInPowerSavingModel)
            {
                SetScreenBrightness(Brightness);    // 如果退后台之前是退出省电模式状态，则需要将亮度提升到全亮状态
            }
        }
        else
        {
            if (IsInPowerSavingModel)
            {
                SetScreenBrightness(0);    // 如果退出省电模式状态返回到游戏中，则需要将亮度降低，保留之前的省电效果
            }
        }
    }

    void ResetStartTime()
    {
        StartTime = UnityEngine.Time.time;
    }

    /// <summary>
    /// 场景停留时间可能配置为0（表里面还没有配置）
    /// </summary>
    void EnterAutoCombatTempLeave()
    {
        if (GfxLogicBrige.Instance.GoMainPlayer == null)
        {
            return;
        }
        if (GfxLogicBrige.Instance.IsAutocombat)
        {
            return;
        }
        // Fires on every fixed step once 15 idle seconds have passed, until auto combat starts or
        // input resets StartTime.
        if ((UnityEngine.Time.time - StartTime) >= NovicePlayerAutoOnMainMissonTime)
        {
            if (!GfxLogicBrige.Instance.OutOfAutoOnMainMissionLevel)
            {
                GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_BeginAutoOnMainMissionPathSearch);
            }
        }

        if (SceneWaitTime < 0)
            return;
        // Example: with SceneWaitTime 10, the event fires on each step from 10 to just under 15
        // idle seconds.
        if (((UnityEngine.Time.time - StartTime) >= SceneWaitTime)
            && ((UnityEngine.Time.time - StartTime) < (SceneWaitTime + 5f)))
        {
            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_BeginAutoCombat);
        }
    }    
}
