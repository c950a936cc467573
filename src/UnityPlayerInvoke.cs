/*
 * Draws an on-screen debug panel with Unity's immediate-mode GUI for switching game subsystems on
 * and off at run time, and also offers a per-frame ActUpdate hook. The instance records itself as
 * Instance in Start and survives scene loads. Static flags with internal setters, all starting
 * true, hold each subsystem's on/off state. The panel's buttons flip these flags and show their
 * current values, and a few buttons also act at once on UI roots or cameras. Nothing is drawn
 * unless IsOpenDebug is true, and the panel itself appears only after its toggle button has opened
 * it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnityPlayerInvoke : MonoBehaviour
{
    /// <summary>
    /// This is the master switch for OnGUI. It defaults to false, so nothing is drawn until other
    /// code sets it.
    /// </summary>
    public static bool IsOpenDebug = false;
    private static UnityPlayerInvoke m_sInstance = null;
    public static UnityPlayerInvoke Instance
    {
        get
        {
            return m_sInstance;
        }
    }

    void Start()
    {
        // This is set in Start, so Instance is null until that first Start has run.
        m_sInstance = this;
        DontDestroyOnLoad(this.gameObject);
    }

    public System.Action ActUpdate = null;
    /// <summary>
    /// The setters are internal, so only code in this assembly can change these flags. The panel
    /// flips most of them by negating the current value.
    /// </summary>
    public static bool IsPoolUpdate { get; internal set; } = true;
    public static bool IsCameraLateUpdate { get; internal set; } = true;
    public static bool IsWuhunCheck { get; internal set; } = true;
    public static bool IsSoundUpdate { get; internal set; } = true;
    public static bool IsDelaItemDel { get; internal set; } = true;
    public static bool IsProcessInput { get; internal set; } = true;
    public static bool IsAutoPath { get; internal set; } = true;
    public static bool IsMissionUpdate { get; internal set; } = true;
    public static bool IsWeatherUpdate { get; internal set; } = true;
    public static bool IsMapAutoPath { get; internal set; } = true;
    public static bool IsEffectManager { get; internal set; } = true;
    public static bool IsObjUpdate { get; internal set; } = true;
    public static bool IsNetworkTick { get; internal set; } = true;
    public static bool IsActiveScene { get; internal set; } = true;
    public static bool IsRedUpdate { get; internal set; } = true;
    public static bool IsUIUpdate { get; internal set; } = true;
    public static bool IsFrameCheck { get; internal set; } = true;
    public static bool IsShowUI { get; internal set; } = true;
    public static bool IsUseThread { get; internal set; } = true;
    public static bool IsUICamera { get; internal set; } = true;
    public static bool IsMainCamera { get; internal set; } = true;
    public static bool ActSceneLateUpdate { get; internal set; } = true;
    public static bool ObjLateUpdate { get; internal set; } = true;   
    public static bool MoBaiCheck { get; internal set; } = true;
    public static bool DelayOnItemAdd { get; internal set; } = true;
    public static bool DelayOnItemDel { get; internal set; } = true;
    public static bool CacheSEUPdate { get; internal set; } = true;
    public static bool CmpUPdate { get; internal set; } = true;    
    public static bool AppBackCheck { get; internal set; } = true;
    public static bool TimerCheck { get; internal set; } = true;
    /// <summary>
    /// Scroll offset kept between OnGUI calls so the panel stays where the user scrolled it.
    /// </summary>
    private Vector2 scrolPos = Vector2.zero;

    /// <summary>
    /// Each Update_N flag turns on one column of toggle buttons in OnGUI. Update_2 starts false and
    /// the shown code never sets it, so the pool, camera-follow, IsWuhunCheck, sound and
    /// IsDelaItemDel column stays hidden.
    /// </summary>
    private bool Update_0 = true;
    private bool Update_1 = true;
    private bool Update_2 = false;
    private bool Update_3 = true;
    private bool Update_4 = true;

    /// <summary>
    /// Built the first time the panel is drawn open, from the skin's button style with its font
    /// size set to 25.
    /// </summary>
    private GUIStyle btnStyle = null;
    /// <summary>
    /// When true, OnGUI adds a column with area code, phone and SMS code fields and three
    /// phone-binding buttons. Nothing in the shown code sets it to true.
    /// </summary>
    bool TestSdk = false;
    string phone = "";
    string smscode = "";
    string areaCode = "86";

    void Update()
    {
        if (null !=  ActUpdate)
        {
            ActUpdate();
        }
    }

    /// <summary>
    /// Whether the panel is open. It is flipped by the small toggle button, which is drawn whenever
    /// IsOpenDebug is true.
    /// </summary>
    bool bShow = false;

    /// <summary>
    /// Unity may call OnGUI several times per frame, once for layout and once for repaint, so any
    /// state that must persist (bShow, scrolPos, the text fields) lives in fields. Every GUILayout
    /// Begin must be matched by its End within the same pass; both early returns come before
    /// BeginArea, so they leave no group open.
    /// </summary>
    void OnGUI()
    {
        if (!IsOpenDebug) return;

        //点这个出界面
        Rect rect_ = new Rect(150, Screen.height - 100, 100, 100);
        // The toggle button is a fixed 100 px square, 150 px from the left with its top 100 px
        // above the bottom edge, for example at y=980 on a screen 1080 px high.
        if (GUI.Button(rect_, "showtestbutton"))
        {
            bShow = !bShow;
        }

        if (!bShow)
            return;

        //界面按钮
        GUIStyle style = GUI.skin.button;
        // btnStyle is built only once, but it is assigned to the skin on every pass.
        if (null == btnStyle)
        {
            btnStyle = GUI.skin.button;
            btnStyle.fontSize = 25;
        }
        GUI.skin.button = btnStyle;
        // The panel covers 80% of the screen in each direction, offset 8% from the left and 10%
        // from the top. On 1920x1080 that gives x=153.6, y=108 and a size of 1536x864, so each
        // button is 384 wide (a quarter of the width) and 144 high (a sixth of the height).
        Rect debugArea = new Rect(Screen.width * 0.08f, Screen.height * 0.1f,
                                                  Screen.width * 0.8f, Screen.height * 0.8f);
        float buttonWidth = debugArea.width / 4;
        float buttonHight = debugArea.height / 6;
        GUILayout.BeginArea(debugArea);
        // BeginScrollView returns the offset the user has dragged to, and it must be stored back
        // for the next pass.
        scrolPos = GUILayout.BeginScrollView(scrolPos);
        // Sections sit side by side inside this horizontal group, and each enabled section adds
        // one vertical column.
        GUILayout.BeginHorizontal();

            if (TestSdk)
            {
                GUILayout.BeginVertical();
                {

                    GUILayout.BeginHorizontal();

                    GUILayout.Label("地区码:", GUILayout.ExpandWidth(false));
                    areaCode = GUILayout.TextField(areaCode, GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight));
                    GUILayout.EndHorizontal();
                    GUILayout.BeginHorizontal();

                    GUILayout.Label("电话号码::", GUILayout.ExpandWidth(false));
                    phone = GUILayout.TextField(phone, GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight));
                    GUILayout.EndHorizontal();


                    GUILayout.BeginHorizontal();
                    GUILayout.Label("验证码:", GUILayout.ExpandWidth(false));
                    smscode = GUILayout.TextField(smscode, GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight));
                    GUILayout.EndHorizontal();
                    //获取验证码
                    if (GUILayout.Button("获取验证码", GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                    {
                        // Passes the field text exactly as typed, with no check on its format.
                        ChanConnector.getVerifyCodeCheck(areaCode, phone);
                    }

                    // 绑定账号
                    if (GUILayout.Button("绑定手机", GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                    {
                        ChanConnector.getBindPhoneAccount(areaCode, phone, smscode);
                    }

                    // 验证
                    if (GUILayout.Button("检查绑定状态", GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                    {
                        ChanConnector.getBindCheck();
                    }
                }
                GUILayout.EndVertical();
            }
        if (Update_0)
        {
            GUILayout.BeginVertical();
            {
                if (GUILayout.Button(string.Format("UI:{0}", IsShowUI), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    // Hiding records only the UIRoot objects that were active, and showing
                    // re-enables just those, so roots that were already inactive stay inactive.
                    // For example, with root A active and root B inactive, hiding stores [A] and
                    // deactivates A; showing activates A alone and empties the list.
                    IsShowUI = !IsShowUI;
                    if (!IsShowUI)
                    {
                        uiList.Clear();
                        foreach(UIRoot ui in UIRoot.list)
                        {
                            if(!IsShowUI && ui.gameObject.activeSelf)
                            {
                                uiList.Add(ui.gameObject);
                                ui.gameObject.SetActive(IsShowUI);
                            }
                        }
                    }
                    else
                    {
                        foreach(GameObject go in uiList)
                        {
                            go.SetActive(IsShowUI);
                        }
                        uiList.Clear();
                    }
                }
                
                if (GUILayout.Button(string.Format("Thread:{0}", IsUseThread), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsUseThread = !IsUseThread;
                }

                if (GUILayout.Button(string.Format("UICamera:{0}", IsUICamera), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    // The flag flips even when no UI camera is current; in that case no camera
                    // changes, so the flag and the camera's state can differ afterwards.
                    IsUICamera = !IsUICamera;
                    if (null != UICamera.currentCamera)
                    {
                        UICamera.currentCamera.enabled = IsUICamera;
                    }
                }

                if (GUILayout.Button(string.Format("MainCamera:{0}", IsMainCamera), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    // The main camera is looked up by its tag on each click. If no tagged object
                    // or no Camera component is found, only the flag flips.
                    IsMainCamera = !IsMainCamera;
                    GameObject m = GameObject.FindWithTag("MainCamera");
                    if (null != m)
                    {
                        Camera c = m.GetComponent<Camera>();
                        if (null != c)
                        {
                            c.enabled = IsMainCamera;
                        }
                    }
                }
            }
            GUILayout.EndVertical();
        }

        if (Update_1)
        {
            // Each button in this column, and in the columns that follow, only negates its flag
            // and shows the new value on the next pass; it has no other immediate effect.
            GUILayout.BeginVertical();
            {
                if (GUILayout.Button(string.Format("触摸事件:{0}", IsProcessInput), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsProcessInput = !IsProcessInput;
                }

                if (GUILayout.Button(string.Format("自动寻路:{0}", IsAutoPath), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsAutoPath = !IsAutoPath;
                }

                if (GUILayout.Button(string.Format("任务更新:{0}", IsMissionUpdate), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsMissionUpdate = !IsMissionUpdate;
                }

                if (GUILayout.Button(string.Format("对象:{0}", IsObjUpdate), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsObjUpdate = !IsObjUpdate;
                }

                if (GUILayout.Button(string.Format("消息处理:{0}", IsNetworkTick), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsNetworkTick = !IsNetworkTick;
                }
            }
            GUILayout.EndVertical();
        }

        if (Update_2)
        {
            GUILayout.BeginVertical();
            {
                if (GUILayout.Button(string.Format("对象池:{0}", IsPoolUpdate), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsPoolUpdate = !IsPoolUpdate;
                }

                if (GUILayout.Button(string.Format("相机跟随:{0}", IsCameraLateUpdate), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsCameraLateUpdate = !IsCameraLateUpdate;
                }

                if (GUILayout.Button(string.Format("IsWuhunCheck:{0}", IsWuhunCheck), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsWuhunCheck = !IsWuhunCheck;
                }

                if (GUILayout.Button(string.Format("音效更新:{0}", IsSoundUpdate), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsSoundUpdate = !IsSoundUpdate;
                }

                if (GUILayout.Button(string.Format("触发红点检查:{0}", IsDelaItemDel), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsDelaItemDel = !IsDelaItemDel;
                }
            }
            GUILayout.EndVertical();
        }

        if (Update_3)
        {
            GUILayout.BeginVertical();
            {
                if (GUILayout.Button(string.Format("Effect:{0}", IsEffectManager), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsEffectManager = !IsEffectManager;
                }

                if (GUILayout.Button(string.Format("红点刷新:{0}", IsRedUpdate), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsRedUpdate = !IsRedUpdate;
                }

                if (GUILayout.Button(string.Format("UI更新:{0}", IsUIUpdate), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsUIUpdate = !IsUIUpdate;
                }

                if (GUILayout.Button(string.Format("天气更新:{0}", IsWeatherUpdate), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsWeatherUpdate = !IsWeatherUpdate;
                }

                if (GUILayout.Button(string.Format("地图更新:{0}", IsMapAutoPath), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    IsMapAutoPath = !IsMapAutoPath;
                }
            }
            GUILayout.EndVertical();
        }

        if (Update_4)
        {
            GUILayout.BeginVertical();
            {
                // ASLU, ObjLU and CSUpdte are the button labels used for ActSceneLateUpdate,
                // ObjLateUpdate and CacheSEUPdate.
                if (GUILayout.Button(string.Format("ASLU:{0}", ActSceneLateUpdate), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    ActSceneLateUpdate = !ActSceneLateUpdate;
                }

                if (GUILayout.Button(string.Format("ObjLU:{0}", ObjLateUpdate), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    ObjLateUpdate = !ObjLateUpdate;
                }

                if (GUILayout.Button(string.Format("CSUpdte:{0}", CacheSEUPdate), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    CacheSEUPdate = !CacheSEUPdate;
                }

                if (GUILayout.Button(string.Format("CmpUPdate:{0}", CmpUPdate), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    CmpUPdate = !CmpUPdate;
                }

                if (GUILayout.Button(string.Format("TimerCheck:{0}", TimerCheck), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHight)))
                {
                    TimerCheck = !TimerCheck;
                }
            }
            GUILayout.EndVertical();
        }

        // The closing order mirrors the opening order: horizontal group, then scroll view, then
        // area. Mismatched groups make Unity log GUILayout errors.
        GUILayout.EndHorizontal();

        GUILayout.EndScrollView();
        GUILayout.EndArea();
        // Puts back the button style that was on the skin when this OnGUI call began.
        GUI.skin.button = style;
    }

    /// <summary>
    /// Holds the UI roots hidden by the UI toggle so the same ones can be shown again; it is
    /// emptied after each show.
    /// </summary>
    List<GameObject> uiList = new List<GameObject>();
}
