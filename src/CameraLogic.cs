/*
 * Drives Unity's main camera as an orbit around a look-target point held a fixed offset above the
 * followed character, using a yaw, a pitch and a distance. DoLateUpdate is not a Unity message, so
 * it runs only when called; each call moves the look target, shortens the distance when scene
 * colliders block the view, rotates and places the camera, then advances a small state machine for
 * automatic turns. Swipes and pinches adjust the angles and distance directly. Scripted calls such
 * as StartAutoPathingCamera and SetCameraAutoRoate instead load target deltas, which
 * CheckAutoPathingCamera then plays out at a fixed speed. Init must run first, because it fetches
 * the camera and the target and computes the near-plane sizes used by the obstruction casts.
 * Separate parts add screen shake, a field-of-view zoom pulse for skills, and an NPC dialogue mode
 * with a second blur camera.
 */
#region



using System;







using UnityEngine;



#endregion

public class CameraLogic : MonoBehaviour
{
    /// <summary>
    /// Picks the axis that BeginShakeCamera and UpdateShake move along: Horizontal offsets x only,
    /// vertical offsets y only, and Random sets each axis independently to either 0 or the shake
    /// power.
    /// </summary>
    public enum CameraShakeMode
    {
        Horizontal = 1,
        vertical = 2,
        Random = 3
    }

    #region 单例类

    /// <summary>
    /// Assigned in Awake, so the most recently awoken instance wins; the static wrappers below do
    /// nothing while it is null.
    /// </summary>
    public static CameraLogic Instance = null;

    #endregion

    #region 目标

    /// <summary>
    /// Height of the look target above the character's position, in world units; Init lowers the y
    /// to 1.5 when MenPai is 40.
    /// </summary>
    public Vector3 lktLandOffset = new Vector3(0, 1.83f, 0);
    /// <summary>
    /// Used instead of the land offset whenever IsInSky is true, and in ResetCameraPosition also
    /// while mounted; Init lowers the y to 1.9 when MenPai is 40.
    /// </summary>
    public Vector3 lktSkyOffset = new Vector3(0, 4.2f, 0);
    private bool isOnDragCamera;

    #endregion

    #region 相机旋转调节

    /// <summary>
    /// Pitch limits in degrees on the ground, where a positive Euler X tilts the camera down;
    /// NewSwipe and ClampXAngle keep m_fCurXAngle between -40 and 90.
    /// </summary>
    public float OnLandMaxXAngle = 90f;
    public float OnLandMinXAngle = -40.0f;

    /// <summary>
    /// Pitch limits used while IsInSky is true, giving a symmetric range of -85 to 85 degrees.
    /// </summary>
    public float InSkyMaxXAngle = 85f;
    public float InSkyMinXAngle = -85f;

    #endregion

    #region 引用

    /// <summary>
    /// Created in Init (or lazily in DoLateUpdate) as a bare GameObject; every camera position is
    /// computed as an offset from this point.
    /// </summary>
    private Transform mLookTarget = null; // 角色中心
    private Camera mCamera = null;
    private Transform mCameraTr = null;
    private Transform mTarget = null;

    #endregion

    #region 行为参数

    /// <summary>
    /// Camera-to-look-target distance actually applied this frame; m_fDesiredDistance is the value
    /// it eases toward.
    /// </summary>
    public float m_fDistance = 10.0f;

    /// <summary>
    /// SmoothDamp time, in seconds, that GetInput uses to ease the smoothed angles toward
    /// m_fCurXAngle and m_fCurYAngle.
    /// </summary>
    public float cameraSmoothingFactor = 0.08f;
    /// <summary>
    /// SmoothDamp time for distance changes; the last-shot sequence sets it to 0.6 and then 0.3,
    /// and it returns to 0.7 when that sequence's event fires.
    /// </summary>
    public float camDistanceSpeed = 0.7f;
    public float camBottomDistance = 1.0f;

    /// <summary>
    /// Degrees per second, scaled by m_RotateSpeedRatio and Time.deltaTime, at which
    /// CheckAutoPathingCamera steps pitch and yaw.
    /// </summary>
    public const float AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED = 90.0f;

    /// <summary>
    /// World units per second at which CheckAutoPathingCamera steps the distance toward m_fDisSum.
    /// </summary>
    public const float AUTO_REFIX_CAMERA_MOVE_SPEED = 2.0f;

    /// <summary>
    /// Units per second that NewSwipe moves the distance back toward m_fDesiredDistance when
    /// nothing blocks the view; it has no initializer, so it is 0 until assigned.
    /// </summary>
    public float m_fAutoRegulationSpeed ;

    private Vector3 desiredPosition; // 期望镜头位置。

    /// <summary>
    /// Distance from the previous frame, used as the starting point of each distance SmoothDamp.
    /// </summary>
    private float m_fLastDistance;
    /// <summary>
    /// Velocity state that Mathf.SmoothDamp reads and writes by ref, one for each smoothed
    /// quantity.
    /// </summary>
    private float m_fYAngleVel;
    private float m_fXAngleVel;
    private float distanceVel;
    /// <summary>
    /// True when an obstruction shortened the distance this frame; when it is set and the new
    /// distance is shorter, the pull-in is applied without smoothing.
    /// </summary>
    private bool constraint;

    // 镜头参数。

    private static float halfFieldOfView; // 镜头竖直视野/2。
    /// <summary>
    /// Near-plane extents are static and set in Init, so CheckCameraClipPlane and GetClipPlaneAt
    /// read values fixed at Init time even if the camera's field of view changes later.
    /// </summary>
    private static float planeAspect; // 镜头宽高比。
    private static float halfPlaneHeight; // 镜头近切面半高。
    private static float halfPlaneWidth; // 镜头近切面半宽。

    /// <summary>
    /// Character facing at the start of an automatic turn; IsSavedForwardEqualCurrentForward
    /// compares it with the current facing to decide whether to restart the turn.
    /// </summary>
    private Vector3 savedTargetForward; // 保存转动前角色朝向。

    /// <summary>
    /// Each Sum holds the total change a turn still has to make, and the matching Inc holds how
    /// much has been applied so far; when Inc passes Sum the overshoot is taken back and Sum is set
    /// to 0, which marks that axis as done.
    /// </summary>
    private float m_fXAngleSum;
    private float m_fXAngleInc;
    private float m_fYAngleSum;
    private float m_fYAngleInc;

    /// <summary>
    /// Eased copies of the current angles; GetDesiredPosition builds the camera position from these
    /// rather than from the raw angles.
    /// </summary>
    private float m_fYAngleSmooth = 0f;
    private float m_fXAngleSmooth = 0f;
    private float m_fDisInc = 0f;
    private float m_fDisSum = 0f;

    private Vector3 m_MoveVelocity; // 镜头平移速度。

    #endregion

    #region 震屏相关

    /// <summary>
    /// m_nShakeCount is the total number of swings and m_nLeftCount the number remaining; their
    /// difference is the exponent of the per-swing decay.
    /// </summary>
    private int m_nShakeCount;
    private int m_nLeftCount;
    /// <summary>
    /// m_fShakeStartTime is when shaking begins after any delay, m_fShakPerStartTime is when the
    /// current swing began, and m_fShakTotolTime is the interval multiplied by the count.
    /// </summary>
    private float m_fShakeStartTime;
    private float m_fShakeInterval;
    private float m_fShakTotolTime;
    private float m_fShakPerStartTime;
    private float m_fShakeIntensity;

    private CameraShakeMode m_eShakeMode;

    private bool m_bIsShaking = false;
    /// <summary>
    /// Identifier of the running shake, so CancleShakeCamera stops it only when the caller passes
    /// the same id.
    /// </summary>
    private int m_nIdShake = -1;

    private Vector2 m_ShakeStartPos;
    private Vector2 m_ShakeNextPos;

    /// <summary>
    /// Alternates after every swing so horizontal and vertical shakes flip sign each time.
    /// </summary>
    private bool m_bShakeUpLeft = false;

    #endregion

    #region 角度信息

    /// <summary>
    /// Yaw offset in degrees below which StartAutoPathingCamera does not bother turning; Init also
    /// subtracts it from the starting yaw in scene 55.
    /// </summary>
    public const float DefaultRotateRangeOut = 25.0f;
    /// <summary>
    /// Threshold that the finish test in CheckAutoPathingCamera compares against.
    /// </summary>
    public float m_RotateOutValue = 25.0f;
    /// <summary>
    /// Multiplies the automatic turn speed and is reset to 1 whenever a turn finishes.
    /// </summary>
    public float m_RotateSpeedRatio = 1.0f;
    /// <summary>
    /// Multiplies the distance SmoothDamp time in GetDesiredPosition; a value below 1 gives a
    /// faster approach, and it returns to 1 once a frame's change is under 0.01.
    /// </summary>
    public float m_DistanceSpeedRatio = 1.0f;

    public float FitDownSpeed = 2.0f;
    /// <summary>
    /// Extra vertical offset for the look target; DoLateUpdate eases CurrentFitDownValue toward it
    /// at a rate of Time.deltaTime * 5 each frame.
    /// </summary>
    public float FitDownValue = 0.0f;
    private float CurrentFitDownValue = 0.0f;

    /// <summary>
    /// States of the automatic turn machine in CheckAutoPathingCamera; S_PAUSE has no case there,
    /// so the machine stays paused until some caller sets another state.
    /// </summary>
    private enum ECameraState
    {
        S_IDLE,
        S_ON_ROTATE_AutoSearch,
        S_ON_ROTATE_Once,
        S_CHECK_ARRIVAL,
        S_FINISH,
        S_PAUSE,
        S_CHAT,
    }

    /// <summary>
    /// Starts idle; S_ON_ROTATE_Once marks a scripted move, which StartAutoPathingCamera and the
    /// forward and behind snaps refuse to interrupt.
    /// </summary>
    private ECameraState m_eCameraState = ECameraState.S_IDLE;

    private ECameraState CurCameraState {
        get { return m_eCameraState; }
        set { m_eCameraState = value; }
    }

    #endregion

    /// <summary>
    /// Defaults for the parameterless BeginShakeCamera; with a count of 0, that call returns
    /// without shaking because nCount &lt; 1.
    /// </summary>
    public int m_nShakeCountConfig = 0;
    public float m_fShakeIntervalConfig = 0.02f;
    public float m_fShakePowerConfig = 0.3f;
    public CameraShakeMode m_eShakeModeConfig = CameraShakeMode.vertical;
    public float m_fRateConfig = 0.2f;
    public float m_fDelayConfig = 0.0f;

    // multi touch
    public bool m_bIsLock = false;

    /// <summary>
    /// Becomes true only at the end of Init.
    /// </summary>
    private bool m_bInited = false;
    /// <summary>
    /// Becomes true the first time DoLateUpdate sees an obstruction and stays true until NewSwipe
    /// finds a clear view; while it is set, DoLateUpdate recomputes the distance from
    /// m_fDesiredDistance every frame.
    /// </summary>
    private bool isCollided = false;
    /// <summary>
    /// Time.time before which swipes are ignored and DoLateUpdate skips its second obstruction pass
    /// and the automatic turn step.
    /// </summary>
    private float m_fUnlockTime = 0.0f;

    /// <summary>
    /// Distance saved by MarkDistance; the -1 default makes ResetBloodDistance fall back to
    /// m_CustomDis, because SetCameraDistance treats any negative value that way.
    /// </summary>
    private float BloodActiveLastDestance = -1f;

    /// <summary>
    /// Takes an absolute Time.time value, not a duration.
    /// </summary>
    public void SetUnlockTime(float fTime)
    {
        m_fUnlockTime = fTime;
    }

    /// <summary>
    /// Distance limits in world units for each camera mode; MIN_DISTANCE and MAX_DISTANCE pick
    /// among them.
    /// </summary>
    public float MIN_3D_DISTANCE = 2.5f;
    public float MAX_3D_DISTANCE = 19.0f;
    public float MIN_2D_DISTANCE = 2.5f;
    public float MAX_2D_DISTANCE = 14.0f;
    public float MIN_3DFit_DISTANCE = 1.0f;
    public float MAX_3DFit_DISTANCE = 19.0f;
    /// <summary>
    /// When true, DoLateUpdate returns right after the skill zoom step, so the camera holds its
    /// position.
    /// </summary>
    public bool m_IsJumping = false;

    /// <summary>
    /// m_isOnLastShot is set by SetingCameraOnPlayerBehide and watched in UpdateCameraPosition;
    /// m_isOnLastSHotFinish then stays set until CheckAutoPathingCamera fires Gfx_OnLastShotFinish.
    /// </summary>
    private bool m_isOnLastShot = false;
    private bool m_isOnLastSHotFinish = false;

    public bool IsJumping
    {
        get { return m_IsJumping; }
        set { m_IsJumping = value; }
    }


    /// <summary>
    /// In fit mode the lower limit is MIN_3DFit_DISTANCE, except while IsFittingMount is true;
    /// otherwise it depends on 3D or 2D mode.
    /// </summary>
    public float MIN_DISTANCE
    {
        get
        {
            if (m_isFit && !GfxLogicBrige.Instance.IsFittingMount)
                return MIN_3DFit_DISTANCE;
            return m_b3DMode ? MIN_3D_DISTANCE : MIN_2D_DISTANCE;
        }
    }

    /// <summary>
    /// Fit mode uses MAX_3DFit_DISTANCE whether mounted or not.
    /// </summary>
    public float MAX_DISTANCE
    {
        get
        {
            if (m_isFit)
                return MAX_3DFit_DISTANCE;

            return m_b3DMode ? MAX_3D_DISTANCE : MAX_2D_DISTANCE;
        }
    }

    /// <summary>
    /// BeginChat fills these; the next UpdateCameraPosition sees values other than the defaults,
    /// snaps the rotation instead of slerping, and clears them again.
    /// </summary>
    private Vector3 saveCameraPos = Vector3.zero;
    private Quaternion saveCameraRoto = Quaternion.identity;

    private bool m_IsChating = false;

    public bool IsSetOtherTarget
    {
        get { return m_isSetOtherTarget; }
        set { m_isSetOtherTarget = value; }
    }

    public bool IsCameraMoving
    {
        get
        {
            return m_isCameraMoving;
        }
        set
        {
            m_isCameraMoving = value;
        }
    }

    public bool IsChating
    {
        get
        {
            return m_IsChating;
        }
        set
        {
            m_IsChating = value;
        }
    }

    /// <summary>
    /// Set only for the duration of Set3DMode's ResetCameraPos call, so IsInSky reports true and
    /// the custom angle and distance pick their flying variants during that call.
    /// </summary>
    private static bool IsTryToFly = false;
    public bool IsSpecialFit
    {
        get { return m_IsSpecialFit; }
        set { m_IsSpecialFit = value; }
    }
    /// <summary>
    /// -1 means no field of view was saved, and EndChat then leaves the field of view alone.
    /// </summary>
    private float m_MainCamOriginField = -1f;
    /// <summary>
    /// -1 means SetChatInfo never supplied a layer, and EndChat skips restoring the model's layers.
    /// </summary>
    private int targetLayer = -1;
    private bool m_isCameraMoving = false;
    private bool m_isSetOtherTarget = false;
    private bool m_IsSpecialFit = false;

    /// <summary>
    /// Static, so the mode survives replacing the instance and can be set before one exists.
    /// </summary>
    private static bool m_isFit = false;
    private static bool m_b3DMode = true;

    /// <summary>
    /// Target pitch in degrees; the camera reaches it through smoothing and a slerp rather than
    /// directly.
    /// </summary>
    public float m_fCurXAngle;

    [Header("3D视角参数")]
    public float m_3D_CustomXAngle = 15f;

    public float m_3D_CustomDis = 8;
    public float m_3D_CustomXAngle_fly = 30f;
    public float m_3D_CustomDis_fly_mount = 15f;

    [Header("2D视角参数")]
    public float m_2D_CustomXAngle = 40f;

    public float m_2D_CustomDis = 11;
    public float m_2D_CustomXAngle_fly = 40f;
    public float m_2D_CustomDis_fly_mount = 10f;

    /// <summary>
    /// Default pitch: in 3D the flying value applies only when both in the sky and mounted, while
    /// in 2D it applies whenever mounted, even on land.
    /// </summary>
    public float m_CustomXAngle
    {
        get
        {
            return m_b3DMode
                ? (IsInSky() && IsMount() ? m_3D_CustomXAngle_fly : m_3D_CustomXAngle)
                : (IsMount() ? m_2D_CustomXAngle_fly : m_2D_CustomXAngle);
        }
    }

    /// <summary>
    /// Default distance: both modes use the flying value only when in the sky and mounted; for
    /// example, 2D on land while mounted gives 11.
    /// </summary>
    public float m_CustomDis
    {
        get
        {
            return m_b3DMode
                ? (IsInSky() && IsMount() ? m_3D_CustomDis_fly_mount : m_3D_CustomDis)
                : (IsInSky() && IsMount() ? m_2D_CustomDis_fly_mount : m_2D_CustomDis);
        }
    }

    public bool Inited
    {
        get { return m_bInited; }
    }

    public bool IsLockCamera = false;

    /// <summary>
    /// Unlike Set3DMode, setting this property does not call ResetCameraPos, so the camera keeps
    /// its current angles and distance.
    /// </summary>
    public static bool Is3DMode
    {
        get { return m_b3DMode; }
        set { m_b3DMode = value; }
    }

    public static bool isFit
    {
        get { return m_isFit; }
        set { m_isFit = value; }
    }

    /// <summary>
    /// Reads and writes the camera directly, so it needs Init or DoLateUpdate to have found the
    /// camera first.
    /// </summary>
    public float FieldOfView
    {
        get { return mCamera.fieldOfView; }
        set { mCamera.fieldOfView = value; }
    }

    /// <summary>
    /// Decay base for shake strength: each swing's size is the power times this value raised to the
    /// number of swings done.
    /// </summary>
    private float m_fRate = 0.3f;

    /// <summary>
    /// Registers the singleton only; the camera set-up waits for Init.
    /// </summary>
    void Awake()
    {
        CameraLogic.Instance = this;

        m_bInited = false;
    }

    /// <summary>
    /// Overrides the starting point of the next distance SmoothDamp, so the camera eases from this
    /// value.
    /// </summary>
    public void SetLastDistance(float value)
    {
        m_fLastDistance = value;
    }

    /// <summary>
    /// Being in the sky forces 3D mode; otherwise the saved player preference decides.
    /// </summary>
    public void Init()
    {
        m_b3DMode = IsInSky() || GfxPlayerPrefsData.IsSet3DView;

        if (GfxLogicBrige.Instance.MenPai == 40)
        {
            lktLandOffset = new Vector3(lktLandOffset.x, 1.5f, lktLandOffset.z);
            lktSkyOffset = new Vector3(lktSkyOffset.x, 1.9f, lktSkyOffset.z);
        }

        // GetMainPlayer must return an object here, or reading .transform throws; each call to
        // Init also creates another LookTarget object.
        mTarget = GetMainPlayer().transform;
        mLookTarget = new GameObject("LookTarget").transform;
        mCamera = Camera.main; // 获取镜头。
        mCameraTr = mCamera.transform;
        isOnDragCamera = false;


        // 摄像机转向角
        if (GfxLogicBrige.Instance.CurSceneId == 55)
        {
            m_fCurYAngle = mTarget.eulerAngles.y - DefaultRotateRangeOut;
        }
        else
        {
            m_fCurYAngle = mTarget.eulerAngles.y;
        }
        m_fCurXAngle = m_CustomXAngle;
        m_fDesiredDistance = m_CustomDis;


        // The distance starts at the minimum while the desired distance is m_CustomDis, so later
        // frames ease the camera outward.
        m_fDistance = MIN_DISTANCE;
        m_fLastDistance = m_fDistance;

        // Example with a 60° field of view, near plane 0.3 and aspect 16:9: the half angle is
        // 0.5236 rad, the half height is 0.3 * 0.577 + 0.15 ≈ 0.323, and the half width is 0.323 *
        // 1.778 + 0.15 ≈ 0.724. The 0.15 padding widens the obstruction casts.
        halfFieldOfView = mCamera.fieldOfView/2*Mathf.Deg2Rad;
        planeAspect = mCamera.aspect;
        float extOffsetVal = 0.15f;
        halfPlaneHeight = mCamera.nearClipPlane * Mathf.Tan(halfFieldOfView)+ extOffsetVal;
        halfPlaneWidth = halfPlaneHeight * planeAspect+ extOffsetVal;

        UpdateLookTarget();

        // The rotation is set before DoLateUpdate because UpdateCameraPosition slerps from the
        // current rotation and places the camera along its forward.
        mCameraTr.rotation = Quaternion.Euler(m_fCurXAngle, m_fCurYAngle, 0);
        DoLateUpdate();
        m_bInited = true;
    }

    /// <summary>
    /// A null target is ignored, so the previous target stays.
    /// </summary>
    public void SetTarget(Transform target)
    {
        if (target != null)
        {
            mTarget = target;
        }
    }

    public GameObject GetTarget()
    {
        return mTarget.gameObject;
    }

    public Vector3 GetTargetPos()
    {
        return mTarget.position;
    }

    public bool GetBIsLock()
    {
        return m_bIsLock;
    }

    /// <summary>
    /// The flag is raised only around ResetCameraPos, so the distance and pitch chosen there use
    /// the flying values; it is then cleared.
    /// </summary>
    public static void Set3DMode(bool b3D, bool bToFly)
    {
        m_b3DMode = b3D;
        IsTryToFly = bToFly;

        if (Instance != null)
        {
            Instance.ResetCameraPos();
        }

        IsTryToFly = false;
    }

    public static void Set3DMode(bool b3D)
    {
        Set3DMode(b3D, false);
    }

    /// <summary>
    /// Places the look target without the FitDown offset that DoLateUpdate adds.
    /// </summary>
    public void UpdateLookTarget()
    {
        mLookTarget.position = mTarget.position + (IsInSky() ? lktSkyOffset : lktLandOffset);
    }

    public bool IsOnDragCamera
    {
        set { isOnDragCamera = value; }
        get { return isOnDragCamera; }
    }

    /// <summary>
    /// Start 为角色转向。
    /// </summary>
    public void StartAutoPathingCamera()
    {
        // Sets up a turn toward the character's facing: GfxUtils.GetRotateAngle gives the angle
        // between the camera's horizontal facing and the character's, in radians. It exits early
        // during a scripted move, with no camera or target, or while locked or in fit mode.
        if (CurCameraState == ECameraState.S_ON_ROTATE_Once)
            return;
        
        if (mCamera == null)
        {
            return;
        }
        
        if (IsLockCamera) return;
        if (isFit) return;
        if (mTarget == null) return;
        // 转动方向与距离。
        Vector3 toward = GetToward();

        float yAngleSum = GfxUtils.GetRotateAngle(toward.x, toward.z, mTarget.forward.x, mTarget.forward.z);
        yAngleSum *= Mathf.Rad2Deg;
        // Pitch is clamped to the ground limits even when in the sky.
        if (m_fCurXAngle > OnLandMaxXAngle)
            m_fCurXAngle = OnLandMaxXAngle;
        if (m_fCurXAngle < OnLandMinXAngle)
            m_fCurXAngle = OnLandMinXAngle;

        // C#'s % keeps the sign, so the yaw stays between -360 and 360.
        m_fCurYAngle %= 360;
        //向下
        CurCameraState = ECameraState.S_ON_ROTATE_AutoSearch;
        // Saved so CheckAutoPathingCamera can restart the turn if the character changes direction
        // mid-turn.
        savedTargetForward = mTarget.forward;
        m_fXAngleInc = 0;
        m_fXAngleSum = m_CustomXAngle - m_fCurXAngle;
        
        m_fYAngleInc = 0.0f;
        m_fDisInc = 0.0f;
        m_fDisSum = 0.0f;
        // The yaw delta is the negated angle wrapped into [-180, 180]; for example, an angle of
        // 200° gives -200, which becomes +160.
        m_fYAngleSum = 0 - yAngleSum;
        if (m_fYAngleSum > 180.0f)
        {
            m_fYAngleSum -= 360.0f;
        }
        else if (m_fYAngleSum < -180.0f)
        {
            m_fYAngleSum += 360.0f;
        }

        // Small offsets skip the turn entirely: less than 25° of yaw and 15° of pitch go straight
        // to waiting for the character to stop.
        if (Mathf.Abs(m_fYAngleSum) < DefaultRotateRangeOut && Mathf.Abs(m_fXAngleSum) < 15.0f)
        {
            CurCameraState = ECameraState.S_CHECK_ARRIVAL;
        }
    }

    // 让镜头复位到角色背后
    public static void SetCameraOnPlayerForward()
    {
        // Does nothing before Awake has assigned Instance.
        if (Instance != null)
        {
            Instance.SetingCameraOnPlayerForward();
        }
    }

    public void SetingCameraOnPlayerForward()
    {
        //强制把镜头拨到角色正前方
        if (CurCameraState == ECameraState.S_ON_ROTATE_Once)
            return;
        // Applies the turn at once instead of handing it to CheckAutoPathingCamera; this variant
        // measures the angle against the reversed character forward.
        if (mCamera == null)
        {
            return;
        }

        if (IsLockCamera) return;
        if (isFit) return;

        //限制赋值的x角度 不然镜头会转到限制范围外面
        if (m_fCurXAngle > OnLandMaxXAngle)
            m_fCurXAngle = OnLandMaxXAngle;
        if (m_fCurXAngle < OnLandMinXAngle)
            m_fCurXAngle = OnLandMinXAngle;

        // Adding the full difference leaves the pitch exactly at m_CustomXAngle.
        float xAngleSum = m_CustomXAngle - m_fCurXAngle;

        m_fCurXAngle += xAngleSum;
        mCameraTr.rotation = Quaternion.Euler(m_fCurXAngle, mCameraTr.localEulerAngles.y, 0);

        // 转动方向与距离。
        Vector3 toward = GetToward();
        float yAngleSum = GfxUtils.GetRotateAngle(toward.x, toward.z, -mTarget.forward.x, -mTarget.forward.z);

        yAngleSum *= Mathf.Rad2Deg;

        m_fCurYAngle %= 360;

        float angleTemp = 0 - yAngleSum;
        if (angleTemp > 180.0f)
        {
            angleTemp -= 360.0f;
        }
        else if (angleTemp < -180.0f)
        {
            angleTemp += 360.0f;
        }

        m_fCurYAngle += angleTemp;
        //调用这一句就立刻转动到位
        m_fCurYAngle %= 360;

        mCameraTr.rotation = Quaternion.Euler(m_fCurXAngle, m_fCurYAngle, 0);


        // Each call shortens the desired distance by 2, for example from 10 to 8; only the applied
        // distance is later floored at MIN_DISTANCE in GetDesiredPosition.
        m_fDesiredDistance = m_fDesiredDistance - 2.0f;

        m_fDistance = m_fDesiredDistance;
        m_fLastDistance = m_fDesiredDistance;

        // The position is set directly from the new rotation, so there is no easing for this
        // frame.
        mCameraTr.position = mLookTarget.position - mCameraTr.forward.normalized * m_fDesiredDistance;
    }

    public static void SetCameraOnPlayerBehindNormal()
    {
        if (Instance != null)
        {
            Instance.SetingCameraOnPlayerBehindNormal();
        }
    }

    public void SetingCameraOnPlayerBehindNormal()
    {
        // Unlike the other snap methods, this one cancels a scripted move by marking it finished
        // and then snaps anyway.
        if (CurCameraState == ECameraState.S_ON_ROTATE_Once)
        {
            CurCameraState = ECameraState.S_FINISH;
        }

        if (mCamera == null)
        {
            return;
        }

        if (IsLockCamera) return;
        if (isFit) return;

        //限制赋值的x角度 不然镜头会转到限制范围外面
        if (m_fCurXAngle > OnLandMaxXAngle)
            m_fCurXAngle = OnLandMaxXAngle;
        if (m_fCurXAngle < OnLandMinXAngle)
            m_fCurXAngle = OnLandMinXAngle;

        float xAngleSum = m_CustomXAngle - m_fCurXAngle;

        m_fCurXAngle += xAngleSum;
        mCameraTr.rotation = Quaternion.Euler(m_fCurXAngle, mCameraTr.localEulerAngles.y, 0);

        // 转动方向与距离。
        Vector3 toward = GetToward();
        // Uses the character's own forward, not the reversed forward used by
        // SetingCameraOnPlayerForward.
        float yAngleSum = GfxUtils.GetRotateAngle(toward.x, toward.z, mTarget.forward.x, mTarget.forward.z);

        yAngleSum *= Mathf.Rad2Deg;

        m_fCurYAngle %= 360;

        float angleTemp = 0 - yAngleSum;
        if (angleTemp > 180.0f)
        {
            angleTemp -= 360.0f;
        }
        else if (angleTemp < -180.0f)
        {
            angleTemp += 360.0f;
        }

        m_fCurYAngle += angleTemp;
        //调用这一句就立刻转动到位
        m_fCurYAngle %= 360;

        mCameraTr.rotation = Quaternion.Euler(m_fCurXAngle, m_fCurYAngle, 0);

        m_fDesiredDistance = m_fDesiredDistance - 2.0f;

        m_fDistance = m_fDesiredDistance;
        m_fLastDistance = m_fDesiredDistance;

        mCameraTr.position = mLookTarget.position - mCameraTr.forward.normalized * m_fDesiredDistance;
    }

    // 让镜头复位到角色背后
    public static void SetCameraOnPlayerBehide()
    {
        if (Instance != null)
        {
            Instance.SetingCameraOnPlayerBehide();
        }
    }

    public void SetingCameraOnPlayerBehide()
    {
        //强制把镜头拨到角色正后方
        if (CurCameraState == ECameraState.S_ON_ROTATE_Once)
            return;
        if (mCamera == null)
        {
            return;
        }
        if (IsLockCamera) return;
        if (isFit) return;

        //限制赋值的x角度 不然镜头会转到限制范围外面
        if (m_fCurXAngle > OnLandMaxXAngle)
            m_fCurXAngle = OnLandMaxXAngle;
        if (m_fCurXAngle < OnLandMinXAngle)
            m_fCurXAngle = OnLandMinXAngle;

        float xAngleSum = m_CustomXAngle - m_fCurXAngle;

        m_fCurXAngle += xAngleSum;
        mCameraTr.rotation = Quaternion.Euler(m_fCurXAngle, mCameraTr.localEulerAngles.y, 0);

        // 转动方向与距离。
        Vector3 toward = GetToward();
        float yAngleSum = GfxUtils.GetRotateAngle(toward.x, toward.z, mTarget.forward.x, mTarget.forward.z);

        yAngleSum *= Mathf.Rad2Deg;

        m_fCurYAngle %= 360;

        float angleTemp = 0 - yAngleSum;
        if (angleTemp > 180.0f)
        {
            angleTemp -= 360.0f;
        }
        else if (angleTemp < -180.0f)
        {
            angleTemp += 360.0f;
        }

        m_fCurYAngle += angleTemp;
        //调用这一句就立刻转动到位
        m_fCurYAngle %= 360;

        mCameraTr.rotation = Quaternion.Euler(m_fCurXAngle, m_fCurYAngle, 0);


        m_fDesiredDistance = m_fDesiredDistance - 2.0f;

        m_fDistance = m_fDesiredDistance;
        m_fLastDistance = m_fDesiredDistance;

        mCameraTr.position = mLookTarget.position - mCameraTr.forward.normalized * m_fDesiredDistance;

        // The second reduction makes the per-frame SmoothDamp keep pulling in: a desired distance
        // of 10 is snapped to 8 and then aimed at 6, and UpdateCameraPosition ends the shot once
        // the rounded distance reaches 6 or the minimum.
        m_fDesiredDistance = m_fDesiredDistance - 2.0f;
        m_isOnLastShot = true;

        camDistanceSpeed = 0.6f;
    }

    /// <summary>
    /// Ends the pull-in: it re-aims at the target with a desired distance of 8, then Set3DMode with
    /// the current mode runs ResetCameraPos, restoring the default distance and starting a scripted
    /// turn.
    /// </summary>
    public void OnLastShotCameraFinish()
    {
        m_isOnLastShot = false;
        m_isOnLastSHotFinish = true;
        camDistanceSpeed = 0.3f;
        if (IsOnDragCamera)
        {
            IsOnDragCamera = false;
        }
        Instance.ResetCameraPosition(mTarget.position, true, 8);
        Set3DMode(m_b3DMode);
    }

    //快速恢复运镜 过场动画使用
    public void ResetCameraPos()
    {
        // StartAutoPathingCamera computes the deltas and the state is then relabelled as a
        // scripted move, so a character turn does not restart it and it ends in S_FINISH. If that
        // call exits early, the previous deltas are kept.
        m_fDesiredDistance = m_CustomDis;
        StartAutoPathingCamera();
        CurCameraState = ECameraState.S_ON_ROTATE_Once;
    }

    public void SetCameraPos(float fXAngle, float fYAngel, float fDis)
    {
        // The yaw delta here is not wrapped, so going from 350 to 10 turns through -340 degrees.
        m_fYAngleSum = fYAngel - m_fCurYAngle;
        m_fXAngleSum = fXAngle - m_fCurXAngle;
        m_fDesiredDistance = fDis;
        m_fXAngleInc = 0.0f;
        m_fYAngleInc = 0.0f;
        CurCameraState = ECameraState.S_ON_ROTATE_Once;
    }

    /// <summary>
    /// fYAngel is relative to the character's facing, since the camera-to-character angle is
    /// subtracted; RecoverCamera passes 0 to end up aligned with the character.
    /// </summary>
    public void SetCameraAutoRoate(float fXAngle, float fYAngel, float fDis)
    {
        if (mCamera == null)
        {
            return;
        }

        Vector3 toward = GetToward();

        // % binds tighter than -, so only the converted angle is reduced modulo 360 before it is
        // subtracted.
        m_fYAngleSum = fYAngel - GfxUtils.GetRotateAngle(toward.x, toward.z, mTarget.forward.x, mTarget.forward.z) * Mathf.Rad2Deg % 360;

        if (m_fYAngleSum > 180.0f)
        {
            m_fYAngleSum -= 360.0f;
        }
        else if (m_fYAngleSum < -180.0f)
        {
            m_fYAngleSum += 360.0f;
        }

        m_fXAngleSum = fXAngle - m_fCurXAngle;
        // Unlike SetCameraPos, the distance here is stepped through m_fDisSum; the stepped value
        // becomes m_fLastDistance at the end of DoLateUpdate, which is where the next frame's
        // smoothing starts.
        m_fDisSum = fDis - m_fDistance;
        m_fXAngleInc = 0.0f;
        m_fYAngleInc = 0.0f;
        m_fDisInc = 0.0f;
        CurCameraState = ECameraState.S_ON_ROTATE_Once;
    }

    /// <summary>
    /// Sets the angles and distance directly with no smoothing state and no change to
    /// m_fDesiredDistance, so the next frame eases back toward the desired distance.
    /// </summary>
    public void FastRecoverCamera(float fYAngle = 90f)
    {
        m_fCurXAngle = m_CustomXAngle;
        m_fCurYAngle = fYAngle;
        m_fDistance = m_CustomDis;
    }

    public void RecoverCamera()
    {
        SetCameraAutoRoate(m_CustomXAngle, 0.0f, m_CustomDis);
    }

    /// <summary>
    /// Only an auto-search turn is stopped; scripted moves and waiting states carry on.
    /// </summary>
    public void StopAutoPathingCamera()
    {
        if (CurCameraState == ECameraState.S_ON_ROTATE_AutoSearch)
        {
            CurCameraState = ECameraState.S_IDLE;
        }
    }

    public bool IsPauseAutoPathingCamera()
    {
        return CurCameraState == ECameraState.S_PAUSE;
    }

    public void PauseAutoPathingCamera()
    {
        CurCameraState = ECameraState.S_PAUSE;
    }

    /// <summary>
    /// Counts every state except idle, including paused, waiting and finished.
    /// </summary>
    public bool IsOnAutoPathingCamera()
    {
        return CurCameraState != ECameraState.S_IDLE;
    }

    /// <summary>
    /// Advances one frame of the turn machine. Distance, pitch and yaw each step toward their Sum
    /// at a fixed rate; for example, a pitch Sum of +20 at 90°/s and 60 fps moves 1.5° per frame,
    /// and once Inc passes 20 the excess is taken back and Sum becomes 0.
    /// </summary>
    private void CheckAutoPathingCamera()
    {
        switch (CurCameraState)
        {
            case ECameraState.S_IDLE:
                {
                    break;
                }
            case ECameraState.S_ON_ROTATE_AutoSearch:
            case ECameraState.S_ON_ROTATE_Once:
                {
                    // Distance steps at 2 units per second in the direction of m_fDisSum's sign.
                    if (this.m_fDisSum > 0.0f)
                    {
                        if (this.m_fDisInc < this.m_fDisSum)
                        {
                            m_fDisInc += AUTO_REFIX_CAMERA_MOVE_SPEED * Time.deltaTime;
                            this.m_fDistance += AUTO_REFIX_CAMERA_MOVE_SPEED * Time.deltaTime;
                        }
                        if (this.m_fDisInc > this.m_fDisSum)
                        {
                            this.m_fDistance -= this.m_fDisInc - this.m_fDisSum;
                            this.m_fDisSum = 0.0f;
                        }
                    }
                    if (this.m_fDisSum < 0.0f)
                    {
                        if (m_fDisInc > m_fDisSum)
                        {
                            m_fDisInc -= AUTO_REFIX_CAMERA_MOVE_SPEED * Time.deltaTime;
                            this.m_fDistance -= AUTO_REFIX_CAMERA_MOVE_SPEED * Time.deltaTime;
                        }
                        if (m_fDisInc < m_fDisSum)
                        {
                            this.m_fDistance -= this.m_fDisInc - this.m_fDisSum;
                            m_fDisSum = 0.0f;
                        }
                    }

                    if (this.m_fXAngleSum < 0.0f) // 仰角减小。
                    {
                        if (this.m_fXAngleInc > this.m_fXAngleSum)
                        {
                            this.m_fCurXAngle -= AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * this.m_RotateSpeedRatio * Time.deltaTime;
                            this.m_fXAngleInc -= AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * this.m_RotateSpeedRatio * Time.deltaTime;
                        }
                        if (this.m_fXAngleInc < this.m_fXAngleSum)
                        {
                            this.m_fCurXAngle += this.m_fXAngleSum - this.m_fXAngleInc;
                            this.m_fXAngleSum = 0;
                        }
                    }
                    if (this.m_fXAngleSum > 0.0f) // 仰角增加。
                    {
                        if (this.m_fXAngleInc < this.m_fXAngleSum)
                        {
                            this.m_fCurXAngle += AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * this.m_RotateSpeedRatio * Time.deltaTime;
                            this.m_fXAngleInc += AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * this.m_RotateSpeedRatio * Time.deltaTime;
                        }
                        if (this.m_fXAngleInc > this.m_fXAngleSum)
                        {
                            this.m_fCurXAngle -= this.m_fXAngleInc - this.m_fXAngleSum;
                            this.m_fXAngleSum = 0.0f;
                        }
                    }

                    // 基准前方发生变化，重新寻路。
                    if (CurCameraState == ECameraState.S_ON_ROTATE_AutoSearch && !IsSavedForwardEqualCurrentForward())
                    {
                        StartAutoPathingCamera();
                    }
                    else
                    {
                        if (this.m_fYAngleSum > 0.0f)
                        {
                            if (this.m_fYAngleInc < this.m_fYAngleSum)
                            {
                                this.m_fYAngleInc += AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * this.m_RotateSpeedRatio * Time.deltaTime;
                                this.m_fCurYAngle += AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * this.m_RotateSpeedRatio * Time.deltaTime;
                            }
                            if (this.m_fYAngleInc > this.m_fYAngleSum)
                            {
                                this.m_fCurYAngle -= this.m_fYAngleInc - this.m_fYAngleSum;
                                this.m_fYAngleSum = 0.0f;
                            }
                        }

                        if (this.m_fYAngleSum < 0.0f)
                        {
                            if (this.m_fYAngleInc > this.m_fYAngleSum)
                            {
                                this.m_fYAngleInc -= AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * this.m_RotateSpeedRatio * Time.deltaTime;
                                this.m_fCurYAngle -= AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * this.m_RotateSpeedRatio * Time.deltaTime;
                            }
                            if (this.m_fYAngleInc < this.m_fYAngleSum)
                            {
                                this.m_fCurYAngle -= this.m_fYAngleInc - this.m_fYAngleSum;
                                this.m_fYAngleSum = 0;
                            }
                        }
                        // Because m_fYAngleSum must also equal 0, the first term becomes -|Inc|,
                        // which is below m_RotateOutValue whenever that value is positive; in
                        // effect the turn ends once all three Sums reach 0.
                        if (Mathf.Abs(m_fYAngleSum)- Mathf.Abs(m_fYAngleInc) < m_RotateOutValue && m_fXAngleSum == 0.0f && m_fDisSum == 0.0f &&
                            m_fYAngleSum == 0.0)
                        {
                            // An auto search then waits for the character to stop moving, while a
                            // scripted move finishes straight away.
                            CurCameraState = CurCameraState == ECameraState.S_ON_ROTATE_AutoSearch ? ECameraState.S_CHECK_ARRIVAL : ECameraState.S_FINISH;
                            m_RotateSpeedRatio = 1.0f;
                        }
                        this.m_fCurYAngle %= 360;
                    }
                    break;
                }
            // While the character keeps moving, the camera keeps following its facing; once it
            // stops, the machine finishes.
            case ECameraState.S_CHECK_ARRIVAL:
                {
                    //是否有移动操作.
                    if (IsMoving())
                    {
                        if (!this.IsSavedForwardEqualCurrentForward())
                        {
                            StartAutoPathingCamera();
                        }
                    }
                    else
                    {
                        CurCameraState = ECameraState.S_FINISH;
                        // Whichever of this state and S_FINISH runs first clears the flag, so
                        // Gfx_OnLastShotFinish fires only once per last shot.
                        if (m_isOnLastSHotFinish)
                        {
                            m_isOnLastSHotFinish = false;
                            camDistanceSpeed = 0.7f;
                            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnLastShotFinish);
                        }
                    }
                    break;
                }
            // Finished lasts a single frame before returning to idle.
            case ECameraState.S_FINISH:
                {
                    CurCameraState = ECameraState.S_IDLE;

                    if (m_isOnLastSHotFinish)
                    {
                        m_isOnLastSHotFinish = false;
                        camDistanceSpeed = 0.7f;
                        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnLastShotFinish);
                    }
                    break;
                }
	        // Reached only after the chat ends, because DoLateUpdate skips this method while
	        // m_IsChating is set.
	        case ECameraState.S_CHAT:
		        {
			        CurCameraState = ECameraState.S_IDLE;
			        break;
		        }
        }
    }

    /// <summary>
    /// A dot product of 0.9999 between unit forwards corresponds to about 0.81 degrees, so smaller
    /// facing changes do not restart a turn.
    /// </summary>
    private bool IsSavedForwardEqualCurrentForward()
    {
        return Vector3.Dot(mTarget.forward, savedTargetForward) >= 0.9999f;
    }

    /// <summary>
    /// Runs after the camera has been placed, so the eased angles take effect on the next frame.
    /// </summary>
    private void GetInput()
    {
        m_fYAngleSmooth = Mathf.SmoothDamp(m_fYAngleSmooth, m_fCurYAngle, ref m_fYAngleVel, cameraSmoothingFactor);
        m_fXAngleSmooth = Mathf.SmoothDamp(m_fXAngleSmooth, m_fCurXAngle, ref m_fXAngleVel, cameraSmoothingFactor);
    }

    /// <summary>
    /// Builds this frame's distance: it starts from the desired distance, pulls in to any
    /// obstruction, and eases from last frame's value. With a last distance of 10 and a wall at 4,
    /// the camera jumps straight to 4, then eases back out once the wall is clear.
    /// </summary>
    private void GetDesiredPosition()
    {
        m_fDistance = m_fDesiredDistance;

        desiredPosition = GetCameraPosition(m_fXAngleSmooth, m_fYAngleSmooth, m_fDistance);
        // 获取镜头期望位置。
        constraint = false;
        float dist = CheckCameraClipPlane(mLookTarget.position, desiredPosition);
        if (dist != -1.0f)
        { // 发生遮挡。

            //被遮挡时 镜头快速靠近角色
            m_fDistance = dist;
            desiredPosition = GetCameraPosition(m_fXAngleSmooth, m_fYAngleSmooth, m_fDistance);
            constraint = true;
        }

        // Smoothing is skipped only when an obstruction is pulling the camera closer, so it never
        // lingers behind geometry.
        if (m_fLastDistance < m_fDistance || !constraint)
        {
            m_fDistance = Mathf.SmoothDamp(m_fLastDistance, m_fDistance, ref distanceVel, camDistanceSpeed * m_DistanceSpeedRatio);
            if (Mathf.Abs(m_fDistance - m_fLastDistance) < 0.01f)
            {
                m_DistanceSpeedRatio = 1.0f;
            }
        }

        // The minimum can override the obstruction distance, so a very close wall can still leave
        // the camera inside it.
        if (m_fDistance < MIN_DISTANCE)
            m_fDistance = MIN_DISTANCE;

        m_fLastDistance = m_fDistance;

        desiredPosition = GetCameraPosition(m_fXAngleSmooth, m_fYAngleSmooth, m_fDistance);
    }

    /// <summary>
    /// Rotates a point straight behind the look target by pitch and yaw; for example, pitch 0 and
    /// distance 10 sit 10 units along -Z, and pitch 90 puts the camera 10 units above, looking
    /// down.
    /// </summary>
    public Vector3 GetCameraPosition(float xAxis, float yAxis, float distance)
    {
        if (mLookTarget == null)
            return Vector3.zero;

        Vector3 offsetPos = new Vector3(0, 0, - distance);

        Quaternion Rotation = Quaternion.Euler(xAxis, yAxis, 0);
        return mLookTarget.position + Rotation * offsetPos;
    }

    /// <summary>
    /// Returns -1 when the view from `from` to `to` is clear; otherwise it returns the distance
    /// from `from` at which the camera must stop. Besides the centre line it casts four lines from
    /// the corners of a near-plane-sized rectangle, so edges of the view are also kept out of
    /// walls.
    /// </summary>
    private float CheckCameraClipPlane(Vector3 from, Vector3 to)
    {
        float dist = -1;

        if (m_IsSpecialFit)
        {
            return dist;
        }

        RaycastHit hit;
        ClipPlaneVertexes clipPlane = GetClipPlaneAt(to);

        Transform trans = mCameraTr;
        // Corner offsets use the camera's current right and up axes, not the axes it would have at
        // `to`.
        Vector3 p1 = from - trans.right * halfPlaneWidth + trans.up * halfPlaneHeight;
        Vector3 p2 = from + trans.right * halfPlaneWidth + trans.up * halfPlaneHeight;
        Vector3 p3 = from - trans.right * halfPlaneWidth - trans.up * halfPlaneHeight;
        Vector3 p4 = from + trans.right * halfPlaneWidth - trans.up * halfPlaneHeight;

        // 对四边进行Linecast。
        if (Physics.Linecast(from, to, out hit, GetSceneColliderLayerMask()))
            dist = hit.distance;
        if (Physics.Linecast(p1, clipPlane.UpperLeft, out hit, GetSceneColliderLayerMask()))
        {
            if (hit.distance < dist || dist == -1.0f)
            {
                // A corner hit is moved back by the corner's offset to an equivalent centre point
                // before its distance from `from` is measured.
                dist = Vector3.Distance(hit.point + trans.right * halfPlaneWidth - trans.up * halfPlaneHeight, from);
            }
        }
        if (Physics.Linecast(p2, clipPlane.UpperRight, out hit, GetSceneColliderLayerMask()))
        {
            if (hit.distance < dist || dist == -1.0f)
            {
                dist = Vector3.Distance(hit.point - trans.right * halfPlaneWidth - trans.up * halfPlaneHeight, from);
            }
        }
        if (Physics.Linecast(p3, clipPlane.LowerLeft, out hit, GetSceneColliderLayerMask()))
        {
            if (hit.distance < dist || dist == -1.0f)
            {
                dist = Vector3.Distance(hit.point + trans.right * halfPlaneWidth + trans.up * halfPlaneHeight, from);
            }
        }
        if (Physics.Linecast(p4, clipPlane.LowerRight, out hit, GetSceneColliderLayerMask()))
        {
            if (hit.distance < dist || dist == -1.0f)
            {
                dist = Vector3.Distance(hit.point - trans.right * halfPlaneWidth + trans.up * halfPlaneHeight, from);
            }
        }

        return dist;
    }

    /// <summary>
    /// Obstruction casts only see colliders on these nine layers; anything else never shortens the
    /// camera distance.
    /// </summary>
    private int GetSceneColliderLayerMask()
    {
        return (1 << 9) | (1 << 15) | (1 << 16) | (1 << 17) | (1 << 21) | (1 << 22) | (1 << 23) | (1 << 24) | (1 << 25);
    }

    private float ClampAngle(float angle, float min, float max)
    {
        while (angle < -360 || angle > 360)
        {
            if (angle < -360)
                angle += 360;
            if (angle > 360)
                angle -= 360;
        }
        return Mathf.Clamp(angle, min, max);
    }

    /// <summary>
    /// The four corners of the padded near-plane rectangle placed at a given camera position.
    /// </summary>
    public struct ClipPlaneVertexes
    {
        public Vector3 UpperLeft;
        public Vector3 UpperRight;
        public Vector3 LowerLeft;
        public Vector3 LowerRight;
    }

    /// <summary>
    /// Returns zeroed corners if the camera is missing; otherwise each corner is offset from pos by
    /// the static half sizes and pushed forward by the near clip distance.
    /// </summary>
    public ClipPlaneVertexes GetClipPlaneAt(Vector3 pos)
    {
        ClipPlaneVertexes clipPlane = new ClipPlaneVertexes();

        if (mCamera == null)
            return clipPlane;
        Transform trans = mCameraTr;
        float clipNear = mCamera.nearClipPlane;
        clipPlane.UpperLeft = pos - trans.right * halfPlaneWidth;
        clipPlane.UpperLeft += trans.up * halfPlaneHeight;
        clipPlane.UpperLeft += trans.forward * clipNear;

        clipPlane.UpperRight = pos + trans.right * halfPlaneWidth;
        clipPlane.UpperRight += trans.up * halfPlaneHeight;
        clipPlane.UpperRight += trans.forward * clipNear;

        clipPlane.LowerLeft = pos - trans.right * halfPlaneWidth;
        clipPlane.LowerLeft -= trans.up * halfPlaneHeight;
        clipPlane.LowerLeft += trans.forward * clipNear;

        clipPlane.LowerRight = pos + trans.right * halfPlaneWidth;
        clipPlane.LowerRight -= trans.up * halfPlaneHeight;
        clipPlane.LowerRight += trans.forward * clipNear;

        return clipPlane;
    }

    /// <summary>
    /// Clamps pitch, slerps the rotation toward the target angles, and places the camera at
    /// m_fDistance behind the look target along its actual forward, so position and rotation stay
    /// consistent.
    /// </summary>
    private void UpdateCameraPosition()
    {
        if (mCamera != null)
        {
            ClampXAngle();
            Vector3 euler = mCameraTr.rotation.eulerAngles;
            // In 2D mode pitch is locked to the default, and swipes only change yaw.
            m_fCurXAngle = m_b3DMode ? m_fCurXAngle : m_CustomXAngle;
            if (saveCameraPos != Vector3.zero || saveCameraRoto != Quaternion.identity)
            {
                mCameraTr.rotation = Quaternion.Euler(m_fCurXAngle, m_fCurYAngle, 0);
                saveCameraPos = Vector3.zero;
                saveCameraRoto = Quaternion.identity;
            }
            else
            {
                // The slerp factor is Time.deltaTime * 4, about 0.067 at 60 fps, so each frame
                // closes roughly 6.7% of the remaining rotation; roll is dropped.
                mCameraTr.rotation = Quaternion.Slerp(Quaternion.Euler(euler.x, euler.y, 0), Quaternion.Euler(m_fCurXAngle, m_fCurYAngle, 0), Time.deltaTime * 4.0f);
            }

            Vector3 position = mLookTarget.position - mCameraTr.forward.normalized * m_fDistance;
            mCameraTr.position = position;
            if (m_isOnLastShot)
            {
                // Math.Round lets a distance of 6.4 count as reaching a desired distance of 6.
                if (Mathf.Round(m_fDistance) <= m_fDesiredDistance || m_fDistance <= MIN_DISTANCE)
                {
                    OnLastShotCameraFinish();
                }
            }
        }
    }

    public void DoLateUpdate()
    {
        // ReferenceEquals ignores Unity's overloaded null check, so these only catch fields that
        // were never assigned, not destroyed objects.
        if (ReferenceEquals(mCamera, null))
        {
            mCamera = Camera.main;
        }

        if (ReferenceEquals(mLookTarget, null))
        {
            mLookTarget = new GameObject("LookTarget").transform;
        }

        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            Debug.LogError(m_fDistance);
        }

        // A lock freezes everything, including shake and the skill zoom.
        if (m_bIsLock) return;
        // The skill zoom still runs while jumping, because the jump check comes after it.
        if (m_PlayingSkillAnim)
        {
            UpdateSkillAnim();
        }

        if (IsJumping)
        {
            return;
        }

        //FPS 在对话时调整镜头
        if (m_IsChating)
        {
            SetDialogueCameraPos();
        }
        else
        {
            if (mTarget == null) return;
            // Outside fit mode the camera follows the main player again unless another target was
            // chosen on purpose.
            if (!m_isFit && GetMainPlayer() != null && mTarget != GetMainPlayer().transform && !m_isSetOtherTarget)
            {
                mTarget = GetMainPlayer().transform;
            }

            if (mLookTarget == null)
            {
                return;
            }

            Vector3 pos = mTarget.position + (IsInSky() ? lktSkyOffset : lktLandOffset);


            CurrentFitDownValue = Mathf.Lerp(CurrentFitDownValue, FitDownValue, Time.deltaTime * 5.0f);
            mLookTarget.position = new Vector3(pos.x, pos.y + CurrentFitDownValue, pos.z);

            // Order matters: the distance is computed first, the camera is then placed, and the
            // eased angles update last for the next frame.
            GetDesiredPosition();
            UpdateCameraPosition();

            GetInput();

            // Shake offsets are added after the camera was placed this frame, and the next
            // placement overwrites them, so they never build up.
            if (m_bIsShaking)
            {
                UpdateShake();
            }

            if (Time.time < m_fUnlockTime)
            {
                return;
            }

            // A second obstruction pass uses the raw angles; the first obstruction sets the sticky
            // isCollided, after which the distance is rebuilt from the desired distance each
            // frame.
            if (!IsOnDragCamera)
            {
                desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDistance);
                float dist = CheckCameraClipPlane(mLookTarget.position, desiredPosition);
                if (dist != -1.0f)
                { // 发生遮挡。
                    isCollided = true;
                }

                if (isCollided)
                {
                    m_fDistance = m_fDesiredDistance;
                    desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDistance);
                    constraint = false;
                    dist = CheckCameraClipPlane(mLookTarget.position, desiredPosition);
                    if (dist != -1.0f)
                    { // 发生遮挡。
                        //被遮挡时 镜头快速靠近角色
                        m_fDistance = dist;
                        desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDistance);
                        constraint = true;
                    }

            		// Subtracting the near clip distance keeps the near plane in front of the hit
            		// point.
            		m_fDistance -= mCamera.nearClipPlane;
                    if (m_fLastDistance < m_fDistance || !constraint)
                        m_fDistance = Mathf.SmoothDamp(m_fLastDistance, m_fDistance, ref distanceVel, camDistanceSpeed);
                                
                    if (m_fDistance < MIN_DISTANCE)
                        m_fDistance = MIN_DISTANCE;

                    desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDistance);
                }

                // 处理镜头自动转向。
                CheckAutoPathingCamera();
            }

            // 更新上次镜头。
            m_fLastDistance = m_fDistance;
        }
    }

    /// <summary>
    /// Uses the inspector defaults; see the overload for the conditions under which it does
    /// nothing.
    /// </summary>
    public void BeginShakeCamera()
    {
        BeginShakeCamera(m_nShakeCountConfig, m_fShakeIntervalConfig, m_fShakePowerConfig, m_eShakeModeConfig, m_fRateConfig,
            m_fDelayConfig);
    }

    /// <summary>
    /// Skips the shake when the player preference disables it, while fitting, when nCount is below
    /// 1, or when a stronger shake is already running; a shake of equal or greater power replaces
    /// the current one.
    /// </summary>
    public void BeginShakeCamera(int nCount, float fShakeInterval, float fPower, CameraShakeMode eMode, float fRate, float fDelay, int nIdShake = -1)
    {
        bool isClose = GfxPlayerPrefsData.CombatShakeCamera >= 1;

        if (isClose)
        {
            return;
        }

        if (GfxLogicBrige.Instance.IsFitting)
        {
            return;
        }

        if (nCount < 1)
        {
            return;
        }

        if (m_bIsShaking)
        {
            if (fPower < m_fShakeIntensity)
            {
                return;
            }
        }


        m_fRate = fRate;
        m_bIsShaking = true;
        m_nShakeCount = nCount;
        m_nLeftCount = nCount;
        m_fShakTotolTime = fShakeInterval * nCount;
        m_fShakeInterval = fShakeInterval;
        m_fShakeIntensity = fPower;
        m_eShakeMode = eMode;
        m_nIdShake = nIdShake;
        m_fShakeStartTime = Time.time + fDelay;
        // Starting the swing clock half an interval early means the first lerp begins at its
        // midpoint; for a horizontal power of 0.3 that is halfway between -0.3 and +0.3, so motion
        // starts from the rest position.
        m_fShakPerStartTime = Time.time + fDelay - fShakeInterval * 0.5f;
        m_bShakeUpLeft = true;
        switch (eMode)
        {
            case CameraShakeMode.Horizontal:
                {
                    m_ShakeStartPos = new Vector2(-1.0f * fPower, 0);
                    m_ShakeNextPos = new Vector2(0 + fPower, 0);
                    break;
                }
            case CameraShakeMode.vertical:
                {
                    m_ShakeStartPos = new Vector2(0, fPower);
                    m_ShakeNextPos = new Vector2(0, -1.0f * fPower);
                    break;
                }
            case CameraShakeMode.Random:
                {
                    // Random mode picks each axis as 0 or fPower, so offsets are never negative.
                    m_ShakeStartPos = new Vector2((UnityEngine.Random.Range(-1.0f, 1.0f) > 0 ? 1 : 0), (UnityEngine.Random.Range(-1.0f, 1.0f) > 0 ? 1 : 0)) * fPower;
                    m_ShakeNextPos = new Vector2((UnityEngine.Random.Range(-1.0f, 1.0f) > 0 ? 1 : 0), (UnityEngine.Random.Range(-1.0f, 1.0f) > 0 ? 1 : 0)) * fPower;
                    break;
                }
            default:
                break;
        }
    }

    public void EndShakeCamera()
    {
        m_bIsShaking = false;
        m_nIdShake = -1;
    }

    /// <summary>
    /// A shake started without an id can be cancelled by passing -1.
    /// </summary>
    public void CancleShakeCamera(int nIdShake)
    {
        if (m_bIsShaking == true && m_nIdShake == nIdShake)
        {
            EndShakeCamera();
        }
    }

    /// <summary>
    /// Moves the camera between the swing endpoints. At each interval boundary the next endpoint
    /// shrinks by m_fRate; with a rate of 0.2 and a power of 0.3, later swings reach 0.06 and then
    /// 0.012. The last half interval heads to zero at double speed.
    /// </summary>
    private void UpdateShake()
    {
        if (m_fShakeStartTime > Time.time)
        {
            return;
        }

        if (Time.time - m_fShakeStartTime > m_fShakTotolTime)
        {
            EndShakeCamera();
            return;
        }

        if (Time.time - m_fShakPerStartTime > m_fShakeInterval)
        {
            m_ShakeStartPos = m_ShakeNextPos;
            // Within the final half interval the target becomes zero and the interval halves,
            // which settles the camera back.
            if (Time.time - m_fShakeStartTime > m_fShakTotolTime - m_fShakeInterval * 0.5f)
            {
                m_ShakeNextPos = Vector2.zero;
                m_fShakeInterval *= 0.5f;
            }
            else
            {
                --m_nLeftCount;
                // The exponent is the number of swings done; after the first boundary it is 1,
                // giving a ratio equal to m_fRate.
                float ratio = Mathf.Pow(m_fRate, m_nShakeCount - m_nLeftCount);

                float fintensity = ratio * m_fShakeIntensity;
                switch (m_eShakeMode)
                {
                    case CameraShakeMode.Horizontal:

                        {
                            if (m_bShakeUpLeft)
                            {
                                m_ShakeNextPos = new Vector2(-1.0f * fintensity, 0);
                            }
                            else
                            {
                                m_ShakeNextPos = new Vector2(0 + fintensity, 0);
                            }
                            break;
                        }
                    case CameraShakeMode.vertical:
                        {
                            if (m_bShakeUpLeft)
                            {
                                m_ShakeNextPos = new Vector2(0, 0 + fintensity);
                            }
                            else
                            {
                                m_ShakeNextPos = new Vector2(0, -1.0f * fintensity);
                            }

                            break;
                        }
                    case CameraShakeMode.Random:
                        {
                            // Random swings use the undecayed intensity, so they do not fade like
                            // the other modes.
                            m_ShakeNextPos = new Vector2((UnityEngine.Random.Range(-1.0f, 1.0f) > 0 ? 1 : 0), (UnityEngine.Random.Range(-1.0f, 1.0f) > 0 ? 1 : 0)) * m_fShakeIntensity;
                            break;
                        }
                    default:
                        break;
                }

                m_bShakeUpLeft = !m_bShakeUpLeft;
            }
            m_fShakPerStartTime = Time.time;

            this.mCameraTr.localPosition += new Vector3(m_ShakeStartPos.x, m_ShakeStartPos.y, 0);
        }
        else
        {
            // Between boundaries the offset is interpolated by the elapsed fraction of the current
            // swing.
            float delta = (Time.time - m_fShakPerStartTime) / m_fShakeInterval;
            Vector2 pos = Vector2.Lerp(m_ShakeStartPos, m_ShakeNextPos, delta);

            this.mCameraTr.localPosition += new Vector3(pos.x, pos.y, 0);
        }
    }

    private float m_SkillAnimStartTime;
    private float m_SkillAnimTotleTime;
    private bool m_PlayingSkillAnim;
    private float m_StartView;
    private float m_EndView;
    private float m_CacheView;
    private float m_SkillAnimTime;
    private float m_DelteTime;
    private bool isClose = false;
    private bool isFar = false;

    /// <summary>
    /// Runs the skill zoom in two halves of equal length: the field of view eases toward 20 degrees
    /// narrower, then back to the start, and the cached value is restored exactly at the end.
    /// Because each lerp starts from the current value with a growing factor, both halves ease in.
    /// </summary>
    public void UpdateSkillAnim()
    {
        if (GfxLogicBrige.Instance.IsFitting)
        {
            return;
        }

        if (m_SkillAnimStartTime < 0.0f)
        {
            return;
        }

        if (m_SkillAnimStartTime > Time.time)
        {
            return;
        }

        // Past the total time the zoom ends even if a half is still running.
        if (m_SkillAnimStartTime + m_SkillAnimTotleTime < Time.time)
        {
            EndSkillAnim();
        }
        else
        {
            if (isClose)
            {
                m_DelteTime += Time.deltaTime;
                if (m_DelteTime >= m_SkillAnimTime)
                {
                    isClose = false;
                    isFar = true;
                    m_DelteTime = 0f;
                }
                else
                {
                    mCamera.fieldOfView = Mathf.Lerp(mCamera.fieldOfView, m_EndView, m_DelteTime / m_SkillAnimTime);
                }
            }
            if (isFar)
            {
                m_DelteTime += Time.deltaTime;
                if (m_DelteTime >= m_SkillAnimTime)
                {
                    m_DelteTime = 0f;
                    isFar = false;
                    EndSkillAnim();
                }
                else
                {
                    mCamera.fieldOfView = Mathf.Lerp(mCamera.fieldOfView, m_StartView, m_DelteTime / m_SkillAnimTime);
                }
            }
        }
    }

    private void EndSkillAnim()
    {
        m_PlayingSkillAnim = false;
        m_SkillAnimStartTime = -1.0f;
        mCamera.fieldOfView = m_CacheView;
        isClose = false;
        isFar = false;
    }

    /// <summary>
    /// The zoom starts after fDelayTime; each half lasts half of fTotalTime, for example 0.5 s each
    /// for a total of 1 s.
    /// </summary>
    public void BeginSkillAnim(float fTotalTime, float fDelayTime)
    {
        m_DelteTime = 0f;
        m_CacheView = mCamera.fieldOfView;
        isClose = true;
        isFar = false;

        m_PlayingSkillAnim = true;
        m_StartView = m_CacheView;
        m_EndView = m_CacheView - 20;

        m_SkillAnimStartTime = Time.time + fDelayTime;
        m_SkillAnimTotleTime = fTotalTime;
        m_SkillAnimTime = m_SkillAnimTotleTime / 2.0f;
    }

    /// <summary>
    /// Gates the obstruction handling in NewSwipe.
    /// </summary>
    private bool isCanCheckAutoSkipCollission = true;
    public bool IsCanCheckAutoSkipCollission
    {
        get { return isCanCheckAutoSkipCollission; }
        set { isCanCheckAutoSkipCollission = value; }
    }

    /// <summary>
    /// Flattens the camera's forward onto the horizontal plane; the result is not normalized.
    /// </summary>
    public Vector3 GetToward()
    {
        Vector3 forward = mCameraTr.forward;
        return new Vector3(forward.x, 0, forward.z);
    }

    public float GetDistance()
    {
        return m_fDistance;
    }

    /// <summary>
    /// IsTryToFly makes Set3DMode's reset behave as if the character were flying.
    /// </summary>
    private bool IsInSky()
    {
        return GfxLogicBrige.Instance.IsInSky() || IsTryToFly;
    }

    /// <summary>
    /// While fitting, the fitting-mount flag replaces the normal mount check.
    /// </summary>
    private bool IsMount()
    {
        if (GfxLogicBrige.Instance.IsFitting)
        {
            return GfxLogicBrige.Instance.IsFittingMount;
        }

        return GfxLogicBrige.Instance.IsMount();
    }

    private bool IsMoving()
    {
        return GfxLogicBrige.Instance.IsMoving();
    }

    /// <summary>
    /// Turns a swipe delta in pixels into angles: a full screen height changes pitch by 180 degrees
    /// and a full width changes yaw by 380. For example, 192 pixels on a 1920-wide screen adds 38
    /// degrees of yaw.
    /// </summary>
    public void NewSwipe(Vector2 dir)
    {
        if (IsLockCamera) return;
        if (Time.time < m_fUnlockTime)
        {
            return;
        }

        if (GuestureHandler.instance.Pinching) return;
        m_fCurXAngle += -180.0f * dir.y / Screen.height;
        m_fCurYAngle += 380.0f * dir.x / Screen.width;
        m_fCurYAngle %= 360;

        if (IsInSky())
        {
            if (m_fCurXAngle > InSkyMaxXAngle)
                m_fCurXAngle = InSkyMaxXAngle;
            if (m_fCurXAngle < InSkyMinXAngle)
                m_fCurXAngle = InSkyMinXAngle;
        }
        else
        {
            if (m_fCurXAngle > OnLandMaxXAngle)
                m_fCurXAngle = OnLandMaxXAngle;
            if (m_fCurXAngle < OnLandMinXAngle)
                m_fCurXAngle = OnLandMinXAngle;
        }

        // An automatic turn in progress is recomputed from the new angles so it does not undo the
        // swipe.
        if (IsOnAutoPathingCamera())
        {
            StartAutoPathingCamera();
        }

        //检测到人物时自动跳过碰撞点
        if (isCanCheckAutoSkipCollission)
        {
            // The camera is placed first so the obstruction casts use its updated right and up
            // axes.
            UpdateCameraPosition();
            float dist = 0.0f;
            desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDistance);
            if (mLookTarget != null && mLookTarget.gameObject != null)
                dist = CheckCameraClipPlane(mLookTarget.position, desiredPosition);
            if (dist != -1.0f)
            { // 发生遮挡。
                // A hit pulls the camera in; otherwise the distance moves toward the desired
                // distance at m_fAutoRegulationSpeed and is checked again, and only a clear second
                // check clears isCollided.
                m_fDistance = dist;
            }
            else
            {
                //以下代码只用于风格测试
                if (m_fDistance < m_fDesiredDistance)
                {
                    m_fDistance += m_fAutoRegulationSpeed * Time.deltaTime;
                    if (m_fDistance > m_fDesiredDistance)
                        m_fDistance = m_fDesiredDistance;
                }
                else if (m_fDistance > m_fDesiredDistance)
                {
                    m_fDistance -= m_fAutoRegulationSpeed * Time.deltaTime;
                    if (m_fDistance < m_fDesiredDistance)
                        m_fDistance = m_fDesiredDistance;
                }
                UpdateCameraPosition();
                desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDistance);
                if (mLookTarget.gameObject != null && mLookTarget != null)
                    dist = CheckCameraClipPlane(mLookTarget.position, desiredPosition);
                if (dist != -1.0f)
                { // 发生遮挡。
                    m_fDistance = dist;
                }
                else
                {
                    isCollided = false;
                }
            }

            // Unlike DoLateUpdate, this path also caps the distance at MAX_DISTANCE.
            if (m_fDistance < MIN_DISTANCE)
            {
                m_fDistance = MIN_DISTANCE;
            }
            if (m_fDistance > MAX_DISTANCE)
            {
                m_fDistance = MAX_DISTANCE;
            }
        }

        // With the eased angles set equal to the current ones, the SmoothDamp calls below leave
        // them unchanged, so swipe rotation is not eased.
        m_fYAngleSmooth = m_fCurYAngle;
        m_fXAngleSmooth = m_fCurXAngle;

        m_fYAngleSmooth = Mathf.SmoothDamp(m_fYAngleSmooth, m_fCurYAngle, ref m_fYAngleVel, cameraSmoothingFactor);
        m_fXAngleSmooth = Mathf.SmoothDamp(m_fXAngleSmooth, m_fCurXAngle, ref m_fXAngleVel, cameraSmoothingFactor);
        desiredPosition = GetCameraPosition(m_fXAngleSmooth, m_fYAngleSmooth, m_fDistance);
    }

    /// <summary>
    /// deta 正的拉近镜头 负的拉远镜头
    /// </summary>
    /// <param name="detaDist"></param>
    public void updateDistanceByPinch(float detaDist)
    {
        // Adds detaDist to the desired distance, then limits the result by obstruction and by the
        // mode's minimum and maximum; for example, 10 + 3 becomes 13, or 7 if a wall is 7 away.
        // Pinches are ignored while locked or during joystick movement.
        if (IsLockCamera) return;
        if (JoyStickLogic.Instance().IsOnDragMove) return;

        if (mLookTarget == null)
        {
            return;
        }

        m_fDesiredDistance += detaDist;

        desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDesiredDistance);
        float dist = CheckCameraClipPlane(mLookTarget.position, desiredPosition);

        if (dist != -1.0f)
        { // 发生遮挡。
            m_fDesiredDistance = dist;
        }

        if (m_fDesiredDistance <= MIN_DISTANCE)
            m_fDesiredDistance = MIN_DISTANCE;


        if (m_fDesiredDistance >= MAX_DISTANCE)
            m_fDesiredDistance = MAX_DISTANCE;
    }

    public void SetCameraDistance(float fDestance = -1f)
    {
        // A negative distance, including the default of -1, means the mode's default distance; the
        // result is limited by obstruction and by the minimum and maximum.
        if (IsLockCamera) return;
        if (fDestance < 0.0f)
        {
            fDestance = m_CustomDis;
        }

        m_fDesiredDistance = fDestance;

        desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDesiredDistance);
        // Unlike the pinch handler, there is no null check on mLookTarget here.
        float dist = CheckCameraClipPlane(mLookTarget.position, desiredPosition);

        if (dist != -1.0f)
        { // 发生遮挡。
            m_fDesiredDistance = dist;
        }

        if (m_fDesiredDistance <= MIN_DISTANCE)
            m_fDesiredDistance = MIN_DISTANCE;

        if (m_fDesiredDistance >= MAX_DISTANCE)
            m_fDesiredDistance = MAX_DISTANCE;
    }

    /// <summary>
    /// Only acts when obj is the current target; the ratio of 0.3 cuts the smoothing time from 0.7
    /// to 0.21 seconds until the change settles.
    /// </summary>
    public void SetMainPlayerCameraDistance(float fDestance, GameObject obj)
    {
        if (mTarget == null) return;
        if (obj != mTarget.gameObject)
        {
            return;
        }

        if (IsSpecialFit)
        {
            return;
        }

        m_DistanceSpeedRatio = 0.3f;
        SetCameraDistance(fDestance);
    }

    /// <summary>
    /// Sets the rotation and target angles at once, but the eased angles are left alone, so
    /// GetInput still eases toward the new values.
    /// </summary>
    public void SetImmediateAngle(float fAngleX, float fAngleY)
    {
        mCameraTr.rotation = Quaternion.Euler(fAngleX, fAngleY, 0);

        m_fCurXAngle = fAngleX;
        m_fCurYAngle = fAngleY;
    }
    /// <summary>
    /// Besides clamping, it clears the pitch part of any automatic turn so the turn cannot push
    /// past the limit again.
    /// </summary>
    private void ClampXAngle()
    {
        if (IsInSky())
        {
            if (m_fCurXAngle > InSkyMaxXAngle)
            {
                m_fCurXAngle = InSkyMaxXAngle;
                m_fXAngleInc = 0;
                m_fXAngleSum = 0;
            }
            if (m_fCurXAngle < InSkyMinXAngle)
            {
                m_fCurXAngle = InSkyMinXAngle;
                m_fXAngleInc = 0;
                m_fXAngleSum = 0;
            }
        }
        else
        {
            if (m_fCurXAngle > OnLandMaxXAngle)
            {
                m_fCurXAngle = OnLandMaxXAngle;
                m_fXAngleInc = 0;
                m_fXAngleSum = 0;
            }
            if (m_fCurXAngle < OnLandMinXAngle)
            {
                m_fCurXAngle = OnLandMinXAngle;
                m_fXAngleInc = 0;
                m_fXAngleSum = 0;
            }
        }
    }

    /// <summary>
    /// Pairs with ResetBloodDistance, which restores the saved desired distance through
    /// SetCameraDistance.
    /// </summary>
    public void MarkDistance()
    {//关闭副本摄像机距离保存
        BloodActiveLastDestance = m_fDesiredDistance;
    }

    public void ResetBloodDistance()
    {
        SetCameraDistance(BloodActiveLastDestance);
    }

    /// <summary>
    /// Looked up on each call, so it reflects whichever object the bridge currently reports.
    /// </summary>
    private GameObject GetMainPlayer()
    {
        return GfxLogicBrige.Instance.GoMainPlayer;
    }

    private GameObject modelObj;
    private LayerMask lmCamMask;
    private Transform m_BlurCamTran;
    private float startTime;

    /// <summary>
    /// The light-switch event fires even when target is null, before the early return.
    /// </summary>
    public void BeginChat(Transform target)
    {
        GfxLogicBrige.GfxEventManager.FireEvent<bool>(GfxEventType.Gfx_SwitchLightToSceneOrModel, true);
        if (target == null)
        {
           
            return;
        }

     
        m_IsChating = true;
        SetTarget(target);
        // Setting S_CHAT stops automatic turning, and saving the pose makes the first
        // UpdateCameraPosition after the chat snap rather than slerp.
        m_eCameraState = ECameraState.S_CHAT;
        saveCameraPos = mCameraTr.position;
        saveCameraRoto = mCameraTr.rotation;



        lmCamMask = mCamera.cullingMask;
        m_MainCamOriginField = mCamera.fieldOfView;



        // Hides several layers from the main camera during the chat and fixes the field of view at
        // 50.
        mCamera.cullingMask &= ~(1 << 0);
        mCamera.cullingMask &= ~(1 << 10);
        mCamera.cullingMask &= ~(1 << 11);
        mCamera.cullingMask &= ~(1 << 14);
        mCamera.cullingMask &= ~(1 << 28);

        mCamera.fieldOfView = 50;

        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_UpdateCameraOnChat);
    }

    /// <summary>
    /// Restores the target, layers and field of view, hides the blur effect and camera, and puts
    /// the model back on targetLayer; calling it when no chat is active only fires the light-switch
    /// event.
    /// </summary>
    public void EndChat()
    {
        GfxLogicBrige.GfxEventManager.FireEvent<bool>(GfxEventType.Gfx_SwitchLightToSceneOrModel, false);
        if (!m_IsChating) return;
        m_IsChating = false;

        SetTarget(GetMainPlayer().transform);

        mCamera.cullingMask |= (1 << 0);
        mCamera.cullingMask |= (1 << 10);
        mCamera.cullingMask |= (1 << 11);
        mCamera.cullingMask |= (1 << 14);

        if (m_MainCamOriginField != -1f)
        {
            mCamera.fieldOfView = m_MainCamOriginField;
        }

        CameraEffectManager.instance.HideBoxBlur();

        if (m_BlurCamTran)
            m_BlurCamTran.gameObject.SetActive(false);


        if (targetLayer != -1 && modelObj != null)
        {
            NGUITools.SetChildLayer(modelObj.transform, targetLayer);
            modelObj = null;
        }

        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnCareraFinishChat);
    }


    /// <summary>
    /// zDis and yDis place the camera relative to the NPC, and yRota is the height of the point it
    /// looks at; this also shows the blur and (re)starts the blur-camera animation.
    /// </summary>
    public void SetChatInfo(float fDisZ, float fDisY, float fRotaY, int nLayer)
    {
        zDis = fDisZ;
        yDis = fDisY;
        yRota = fRotaY;
        targetLayer = nLayer;
        CameraEffectManager.instance.ShowBoxBlur(1);
        CreateBlurCam();
    }

    public void SetModelObj(GameObject vGo)
    {
        modelObj = vGo;
    }

    /// <summary>
    /// Without a model the chat flag is dropped, so the next DoLateUpdate resumes normal following,
    /// but none of EndChat's restoration runs.
    /// </summary>
    private void SetDialogueCameraPos()
    {
        if (modelObj == null)
        {
            m_IsChating = false;
            return;
        }

        //将相机指向npc的世界高度偏移点
        Transform npcTransform = modelObj.transform;
        Vector3 worldPos = npcTransform.position + new Vector3(0, yRota, 0);
        mCameraTr.LookAt(worldPos);

        if (m_BlurCamTran != null)
        {
            //npc位置
            Vector3 originPos = npcTransform.position + npcTransform.forward * zDis + npcTransform.up * yDis;
            //相机指向npc的向量
            Vector3 toTarget = (worldPos - originPos).normalized;

            Vector3 animationStart = originPos - toTarget * aniDis;
            Vector3 animationStateEnd = animationStart + npcTransform.TransformDirection(Vector3.left) * deltaDis;
            Vector3 animationTargetPos = originPos + npcTransform.TransformDirection(Vector3.left) * deltaDis;

            Quaternion rotationBegin = mCameraTr.rotation * Quaternion.Euler(modelCamAngle);
            Quaternion rotationEnd = mCameraTr.rotation;

            Quaternion mainCamBeginRotation = mCameraTr.rotation * Quaternion.Euler(mainCamAngle);
            Quaternion mainCamEndRotation = mCameraTr.rotation;

            // The curve maps elapsed time divided by aniTime to a blend ratio; the main camera
            // moves in from aniDis farther back while the blur camera slides deltaDis sideways.
            float ratio = curve.Evaluate((Time.time - startTime) / aniTime);
            m_BlurCamTran.localPosition = Vector3.Slerp(animationStateEnd, animationTargetPos, ratio);
            m_BlurCamTran.localRotation = Quaternion.Slerp(rotationEnd, rotationBegin, ratio);
            mCameraTr.localPosition = Vector3.Slerp(animationStart, originPos, ratio);
            mCameraTr.localRotation = Quaternion.Slerp(mainCamBeginRotation, mainCamEndRotation, ratio);
        }
    }

    [Header("NPC对话镜头动画参数")]
    public float aniDis = 2.0f;

    public float aniTime = 0.5f;
    public float deltaDis = 0.45f;
    public Vector3 modelCamAngle = new Vector3(-5, 0, 0);
    public Vector3 mainCamAngle = new Vector3(5, 0, 0);

    /// <summary>
    /// Loads the blur camera prefab once, copies its animation settings, keeps it across scene
    /// loads, and draws it after the main camera, clearing only depth and showing a single layer;
    /// later calls reactivate it. Each call restarts the animation clock.
    /// </summary>
    public void CreateBlurCam()
    {
        if (m_BlurCamTran == null)
        {
            GameObject blurCameraObj = Instantiate(Resources.Load("Prefab/Blur_Camera")) as GameObject;
            NpcCamera npcCam = blurCameraObj.GetComponent<NpcCamera>();
            if (null != npcCam)
            {
                aniDis = npcCam.aniDis;
                aniTime = npcCam.aniTime;
                modelCamAngle = npcCam.modelCamAngle;
                deltaDis = npcCam.deltaDis;
                mainCamAngle = npcCam.mainCamAngle;
                curve = npcCam.curve;
            }
            else
            {
                Debug.LogError("######### NpcCamera Is Null ########");
            }

            DontDestroyOnLoad(blurCameraObj);
            m_BlurCamTran = blurCameraObj.transform;
            Camera cam = m_BlurCamTran.GetComponent<Camera>();
            if (cam == null)
            {
                cam = m_BlurCamTran.gameObject.AddComponent<Camera>();
            }

            cam.clearFlags = CameraClearFlags.Depth;
            cam.depth = mCamera.depth + 1;
            cam.cullingMask = (1 << 28);
        }
        else
        {
            m_BlurCamTran.gameObject.SetActive(true);
        }

        startTime = Time.time;
    }

    public void ResetCameraPosition(Vector3 pos, bool bDistance = false, float nDistance = 0f)
    {
        // Aims the camera at the new look target from where it already stands, then takes the
        // angles from the resulting rotation so the orbit continues without a jump.
        mLookTarget.position = pos + (IsInSky() || IsMount() ? lktSkyOffset : lktLandOffset);

        //相机设置 创建 + 镜头复位

        mCameraTr.up = Vector3.up;
        //设置相机朝向 用目标位置- 当前位置
        Vector3 pointTotarget = (mLookTarget.position - mCameraTr.position).normalized;
        mCameraTr.forward = pointTotarget;
        //设置相机目标距离 先得到target以摄像机的位置坐标差 取得向量差 然后取它的长度（模）
        if (bDistance)
        {
            // Without bDistance, the current camera-to-target distance becomes the desired
            // distance.
            m_fDesiredDistance = nDistance;
        }
        else
        {
            float distanceToTarget = Vector3.Distance(mCameraTr.position, mLookTarget.position);
        m_fDesiredDistance = distanceToTarget;
        }

        Vector3 CameraEulerAngles = mCameraTr.rotation.eulerAngles;

        m_fCurYAngle = CameraEulerAngles.y;
        // The eased angles are set equal to the new angles so GetDesiredPosition does not ease in
        // from old values.
        m_fYAngleSmooth = m_fCurYAngle;
        m_fCurXAngle = CameraEulerAngles.x;
        m_fXAngleSmooth = m_fCurXAngle;

        GetDesiredPosition();
    }

    /// <summary>
    /// Height above the NPC of the point the dialogue camera looks at.
    /// </summary>
    public float yRota;

    /// <summary>
    /// Dialogue camera offsets from the NPC, along its forward and up axes.
    /// </summary>
    public float zDis;

    public float yDis;

    /// <summary>
    /// Target distance that pinches, snaps and resets set; each frame the applied distance eases
    /// toward it unless an obstruction intervenes.
    /// </summary>
    public float m_fDesiredDistance;

    /// <summary>
    /// Blend curve for the dialogue animation, normally copied from the NpcCamera component in
    /// CreateBlurCam.
    /// </summary>
    public AnimationCurve curve;
    /// <summary>
    /// Target yaw in degrees, usually kept within (-360, 360) by the %= 360 steps.
    /// </summary>
    public float m_fCurYAngle;
}
