/*
 * Drives a status bar that shows ping, network type, battery level, a charging icon and the server
 * clock. Awake binds the widgets from the AttributeList and runs Start to paint the first network
 * and battery values. It then registers UpdateMessage as a timer callback. From then on,
 * UpdateMessage decides on each call which readings to refresh: ping and network use countdown
 * fields, while clock and battery use server-minute checks. Ping values arrive through
 * Event_UpdatePing and are drawn only after SetPing has raised RefreshPing; battery values come
 * from a helper on iOS, from Java calls on Android, and are zero in the editor.
 */
using Shark;
using System;
using UnityEngine;

public class PhoneInfoLogic : ComponentBase
{
    private const int PingLimit = 200;

    #region 信号强度和电量值值

    /// <summary>
    /// Raw iOS battery level from the helper, or 0 while m_Helper is still null (before Awake has
    /// created it); GetBatteryPower divides it by 100.
    /// </summary>
    private float iOSBatteryLevel
    {
        get
        {
            if (m_Helper != null)
            {
                return m_Helper.GetiOSBatteryLevel();
            }

            return 0;
        }
    }
    /// <summary>
    /// Raw iOS battery state from the helper, or 0 while m_Helper is null; UpdateBatteryState
    /// compares the cached value with BatteryState.CHARGING.
    /// </summary>
    private int iOSBatteryState
    {
        get
        {
            if (m_Helper != null)
            {
                return m_Helper.GetiOSBatteryState();
            }

            return 0;
        }
    }

    #endregion

    #region 公开变量

    #region 信号强度相关

    /// <summary>
    /// Ping值显示
    /// </summary>
    public UILabel m_PingLabel;

    /// <summary>
    /// 网络状态
    /// </summary>
    public UILabel m_NetLabel;

    /// <summary>
    /// 电池显示
    /// </summary>
    public UISlider m_BatterSlider;

    /// <summary>
    /// 显示时间
    /// </summary>
    public UILabel m_Time;

    #endregion

    #endregion

    #region 私有变量

    #region 电量显示

    /// <summary>
    /// 上次刷新的电池电量
    /// </summary>
    private float mLatstBatteryPower = 0f;

    #endregion

    #region 时间显示

    /// <summary>
    /// Result of the last TimeHaveChange call; UpdateTime clears it.
    /// </summary>
    private bool mHaveChangeTime = false;

    /// <summary>
    /// Last clock text in HH:mm form. It is null until the first TimeHaveChange, and
    /// Convert.ToDateTime turns null into DateTime.MinValue, so the first comparison counts as a
    /// change.
    /// </summary>
    private string mLastTime = null;

    #endregion

    #region 计算网络是否改变包括Ping值

    /// <summary>
    /// 显示间隔
    /// </summary>
    private float mPingRefreshFrequency = 0f;

    /// <summary>
    /// 是否刷新Ping值
    /// </summary>
    private bool RefreshPing = false;

    /// <summary>
    /// 刷新网络状态的时间
    /// </summary>
    private float mNetRefreshFrequency = 30f;

    /// <summary>
    /// 是否刷新当前网络状态
    /// </summary>
    private bool RefreshNet = false;

    /// <summary>
    /// 上次的网络状态
    /// </summary>
    private NetworkReachability netWorkType;

    #endregion

    #region 电量图标

    /// <summary>
    /// 充电
    /// </summary>
    private GameObject mBatteryStateIcon;

    /// <summary>
    /// 0(Android 和 iOS不相同)(Android：如果当前的状态是剩余的电量有多少，如果是插拔电源线等情况的话，就不是
    /// 电池的状态) 默认状态
    /// 1 代表正在充电
    /// 2 代表已经充满电
    /// </summary>
    private int mLastBatteryStatus = -1;

    #endregion

    //网络信号LIST
    public UISprite mSignalSprite;
    /// <summary>
    /// UpdatePing indexes this array with (int)SignalLevelType - 1, so each SignalLevelType used
    /// there must have a value from 1 to 4.
    /// </summary>
    private string[] signalLst = new string[] {
        "wifi_1",
        "wifi_2",
        "wifi_3",
        "wifi_4"
    };


    #region 上次的刷新时间

    /// <summary>
    /// Minute of the day (hour*60+minute) at which CheckRefreshTime last returned true for TIME;
    /// each refresh type keeps its own field, so one type firing never blocks another in the same
    /// minute.
    /// </summary>
    private int nLastRefreshTime = 0;

    private int nLastRefreshBatteryPower = 0;

    private int nLastRefreshBatterState = 0;

    #endregion

    #endregion

    #region MonoBehaviour

    /// <summary>
    /// Created in Awake after Start but before the timer is registered, because only
    /// CheckRefreshTime, called from UpdateMessage, uses it.
    /// </summary>
    ServerTimeHelper m_ServerTimeHelper;
    /// <summary>
    /// Created at the top of Awake, before Start runs, because the battery getters read it.
    /// </summary>
    PhoneInfoLogicHelper m_Helper;

    /// <summary>
    /// Paints the network label once and takes the first battery readings, so the bar is filled
    /// before the first timer call.
    /// </summary>
    private void Start()
    {
        SetStartNet();
        CheckBatteryPower();
        CheckBatteryState();
    }

    public override void Awake()
    {
        m_Helper = new PhoneInfoLogicHelper();
        mBatteryStateIcon = transform.Find("bg/BatteryStateIcon").gameObject;

        // The AttributeList order is fixed: labels 0, 1 and 2 are ping, network and time, game
        // object 0 carries the slider, and sprite 0 is the signal icon.
        var List = GetAttrList();
        var LabelList = List.m_lstLabel;
        m_PingLabel = LabelList[0];
        m_NetLabel = LabelList[1];
        m_BatterSlider = List.m_lstGameObj[0].GetComponent<UISlider>();
        m_Time = LabelList[2];

        mSignalSprite = List.m_lstSprite[0];

        // OnEnable registers the ping listener; Start needs m_Helper and the widgets bound above.
        OnEnable();
        Start();

        m_ServerTimeHelper = new ServerTimeHelper();

        // UpdateMessage is the periodic entry point for every refresh in this class except the
        // ping label, which the event drives.
        CreateAndAddTimer(0, 0.2f, -1, false, UpdateMessage, null, null, null);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePing, UpdatePing);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePing, UpdatePing);
    }

    public override void OnDestroy()
    {
        // Unregisters the ping listener so the event no longer calls into a destroyed component.
        OnDisable();
    }

    #endregion

    #region 刷新电池显示

    private void CheckBatteryPower()
    {
        if (BattertyPowerHaveChange())
        {
            UpdateBatterPower();
        }
    }

    private void CheckBatteryState()
    {
        if (BatteryStateHaveChange())
        {
            UpdateBatteryState();
        }
    }

    #endregion

    #region 更新信息

    /// <summary>
    /// 计算是否刷新Ping值
    /// </summary>
    private void UpdateMessage(object o)
    {

        /*
         *  ping值
         */
        SetPing();

        /*
         *  动态计算网络状态
         */
        SetNet();
        // Called on every tick but returns at once unless RefreshNet is set and the reachability
        // differs from netWorkType.
        UpdateNet();

        // With a trigger of 1 this fires at most once per new server minute; TimeHaveChange then
        // confirms that the HH:mm text moved forward.
        if (CheckRefreshTime(1, BatteryRefreshType.TIME))
        {
            if(TimeHaveChange())
                UpdateTime();
        }

        //刷新电池能量
        if (GameManager.gameManager.IsUpdateBatteryStateNow ||CheckRefreshTime(3, BatteryRefreshType.BATTERYPOWER))
        {
            // Runs when IsUpdateBatteryStateNow is set, or once in each minute of the day
            // divisible by 3, e.g. 10:06 (606). When the flag is set, the || short-circuits and
            // CheckRefreshTime is not called, so its stored minute stays unchanged.
            CheckBatteryPower();
        }

        //刷新电池是否在充电
        if (GameManager.gameManager.IsUpdateBatteryStateNow || CheckRefreshTime(1, BatteryRefreshType.BATTERYSTATE)) 
        {
            CheckBatteryState();
        }
        // Cleared after both battery checks, so one request forces a single refresh of each.
        GameManager.gameManager.IsUpdateBatteryStateNow = false;
    }
    #region 检查是否达到刷新时间

    /// <summary>
    /// Returns true the first time it is called in a server minute whose minute-of-day count is
    /// divisible by nTriggerTime. Example: at 10:06 nowTime is 606, so CheckRefreshTime(3,
    /// BATTERYPOWER) returns true once and stores 606, then returns false until 10:09 (609). A
    /// trigger of 0 or an unmatched type returns false.
    /// </summary>
    public bool CheckRefreshTime(int nTriggerTime, int type)
    {
        bool bResult = false;

        int nowTime = m_ServerTimeHelper.GetCurHour() * 60 + m_ServerTimeHelper.GetCurMinute();

        if (nTriggerTime != 0 && nowTime % nTriggerTime == 0)
        {
            if (type == BatteryRefreshType.TIME)
            {
                if (nowTime == nLastRefreshTime)
                {
                }
                else
                {
                    nLastRefreshTime = nowTime;
                    bResult = true;
                }
            }

            if (type == BatteryRefreshType.BATTERYPOWER)
            {
                if (nowTime == nLastRefreshBatteryPower)
                {
                }
                else
                {
                    nLastRefreshBatteryPower = nowTime;
                    bResult = true;
                }
            }

            if (type == BatteryRefreshType.BATTERYSTATE)
            {
                if (nowTime == nLastRefreshBatterState)
                {
                }
                else
                {
                    nLastRefreshBatterState = nowTime;
                    bResult = true;
                }
            }
        }

        return bResult;
    }
    #endregion

    #region Ping值
    /// <summary>
    /// 设置是否刷新Ping值
    /// </summary>
    private void SetPing()
    {
        // Counts down by the frame delta. Below zero it raises RefreshPing and restarts the
        // one-second countdown; starting at 0 lets the first call with a positive delta enable the
        // ping display.
        mPingRefreshFrequency -= UnityEngine.Time.deltaTime;
        if (mPingRefreshFrequency < 0)
        {
            RefreshPing = true;
            mPingRefreshFrequency = 1f;
        }
    }

    #endregion

    #region 网络信号
    /// <summary>
    /// 设置是否刷新网络状态
    /// </summary>
    private void SetNet()
    {
        // Same countdown with a 30-second period; the field starts at 30, and SetStartNet covers
        // the first display.
        mNetRefreshFrequency -= UnityEngine.Time.deltaTime;
        if (mNetRefreshFrequency < 0)
        {
            RefreshNet = true;
            mNetRefreshFrequency = 30f;
        }
    }

    /// <summary>
    /// 刷新Ping值显示
    /// </summary>
    private void UpdatePing(int pingTime)
    {
        // Ping events that arrive before SetPing has first raised RefreshPing are ignored.
        if (!RefreshPing)
            return;
        //Ping时间
        int m_Ping = pingTime;
        m_PingLabel.text = string.Format("[ffffff]{0}ms", m_Ping);
        //信号强弱
        SignalLevelType sig;
        // Bands are 0–50 ms Full, 51–100 Good, 101–150 Mid and above 150 Low; for example, 120 ms
        // selects Mid.
        if (m_Ping <= 50)
        {
            sig = SignalLevelType.Full;
        }
        else if (m_Ping > 50 && m_Ping <= 100)
        {
            sig = SignalLevelType.Good;
        }
        else if (m_Ping > 100 && m_Ping <= 150)
        {
            sig = SignalLevelType.Mid;
        }
        else
        {
            sig = SignalLevelType.Low;
        }
        mSignalSprite.spriteName = signalLst[(int)sig - 1];
    }

    /// <summary>
    /// Start时候先初始换一次网络状态
    /// </summary>
    private void SetStartNet()
    {
        // Forces RefreshNet so the first UpdateNet is not held back by the 30-second countdown.
        RefreshNet = true;
        UpdateNet();
    }

    /// <summary>
    /// 刷新网络状态显示
    /// </summary>
    private void UpdateNet()
    {
        if (!RefreshNet)
            return;

        // Skips the label write when reachability equals the type already shown.
        if (netWorkType == Application.internetReachability)
            return;

        // Each case stores the new state before writing the label, so the next call with the same
        // reachability returns early.
        switch (Application.internetReachability)
        {
            case NetworkReachability.NotReachable:
                netWorkType = NetworkReachability.NotReachable;
                m_NetLabel.text = "None";
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                netWorkType = NetworkReachability.ReachableViaLocalAreaNetwork;
                m_NetLabel.text = "Wifi";
                break;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                netWorkType = NetworkReachability.ReachableViaCarrierDataNetwork;
                m_NetLabel.text = "4G";
                break;
        }
    }

    #endregion

    #region 电量
    /// <summary>
    /// 返回当前的电池状态是否改变
    /// </summary>
    private bool BatteryStateHaveChange()
    {
        // Caches the new status whenever it differs from the last one; GetBatteryState is read
        // twice here.
        if (mLastBatteryStatus != GetBatteryState())
        {
            mLastBatteryStatus = GetBatteryState();
            return true;
        }
        return false;
    }

    /// <summary>
    /// 保证精确到小数点后面第二位，观察电池值有没有改变,相比调用Mathf.Round(x*100)/100
    /// 效率高一点
    /// </summary>
    private bool BattertyPowerHaveChange()
    {
        // Truncating both values to hundredths means, for example, that 0.571 and 0.579 both give
        // 57 and count as unchanged, while 0.58 gives 58 and is cached as the new level.
        if ((int)(mLatstBatteryPower * 100) != (int)(GetBatteryPower() * 100))
        {
            mLatstBatteryPower = GetBatteryPower();
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获取电池状态
    /// </summary>
    private int GetBatteryState()
    {
        if (EnvUtils.IsUnity_Editor())
        {
            return 0;
        }


        if (EnvUtils.IsUNITY_IPHONE() || EnvUtils.IsUNITY_IOS())
        {
            return iOSBatteryState;
        }

        return GetAndroidBatteryState();
    }

    /// <summary>
    /// 返回电池电量
    /// </summary>
    private float GetBatteryPower()
    {
        // Both platform paths treat their source as a percentage and scale it to 0..1 for the
        // slider; the editor gives 0.
        float result = 0;
        if (EnvUtils.IsUnity_Editor())
        {
            return result;
        }
        if (EnvUtils.IsUNITY_IPHONE() || EnvUtils.IsUNITY_IOS())
        {

            result = (float)(iOSBatteryLevel / 100f);
            return result;
        }

        // If the Java call throws, GetBatteryLevel returns -1, which makes this -0.01.
        result = GetBatteryLevel() / 100f;
        return result;
    }

    /// <summary>
    /// 获取电池的状态如：是否正在充电中
    /// </summary>
    private int GetAndroidBatteryState()
    {
        // Off Android or in the editor the Java call is skipped and 0 is returned; an exception
        // from the call is swallowed and also yields 0.
        try
        {
            int batteryStatus = 0;//1代表正在冲电中2代表充满电
            if (EnvUtils.IsUNITY_ANDROID() && !EnvUtils.IsUnity_Editor())
            {
                batteryStatus = AndroidFuction.CallUnityPlayerActivityMethod<int>("getBatteryState");
            }

            return batteryStatus;

        }
        catch (Exception)
        {
        }

        return 0;
    }

    /// <summary>
    /// 获取电池的电量
    /// </summary>
    private float GetBatteryLevel()
    {
        // Returns 0 off Android or in the editor, and -1 if the Java call throws.
        try
        {
            int batteryLev = 0;
            if (EnvUtils.IsUNITY_ANDROID() && !EnvUtils.IsUnity_Editor())
            {
                batteryLev = AndroidFuction.CallUnityPlayerActivityMethod<int>("getBatteryPercent");
            }

            return batteryLev;
        }
        catch (Exception)
        {
        }
        return -1;
    }

    /// <summary>
    /// 刷新电池电量
    /// </summary>
    private void UpdateBatterPower()
    {
        // Shows the level cached by BattertyPowerHaveChange rather than reading the device again.
        float power = mLatstBatteryPower;
        m_BatterSlider.value = power;
    }

    /// <summary>
    /// 刷新电池显示状态
    /// </summary>
    private void UpdateBatteryState()
    {
        // The charging icon is visible only while the cached status equals BatteryState.CHARGING.
        mBatteryStateIcon.gameObject.SetActive(mLastBatteryStatus == (int)BatteryState.CHARGING);
    }

    #endregion

    /// <summary>
    /// 判断是否改变时间
    /// </summary>
    private bool TimeHaveChange()
    {
        // DateTime ticks are 100 ns, so multiplying by 10000 treats CurServerTime as milliseconds
        // since DateTime's zero point.
        long lTime = ServerTimeHelper.CurServerTime * 10000;
        DateTime dt = new DateTime(lTime);
        string nowTime = dt.ToString("HH:mm");
        // Both strings parse to today's date at the given clock time, so the comparison is by time
        // of day only; mLastTime is overwritten in either case.
        DateTime nTime = Convert.ToDateTime(nowTime);
        DateTime oTime = Convert.ToDateTime(mLastTime);
        if (nTime > oTime)
        {
            mHaveChangeTime = true;
        }
        else
        {
            mHaveChangeTime = false;
        }

        mLastTime = nowTime;

        return mHaveChangeTime;
    }

    /// <summary>
    /// 刷新时间显示
    /// </summary>
    private void UpdateTime()
    {
        // Recomputes the text from the server time, stores it as mLastTime, writes the label and
        // clears the change flag.
        long lTime = ServerTimeHelper.CurServerTime * 10000;
        DateTime dt = new DateTime(lTime);
        mLastTime = dt.ToString("HH:mm");
        m_Time.text = dt.ToString("HH:mm");
        mHaveChangeTime = false;
    }

    #endregion
}
