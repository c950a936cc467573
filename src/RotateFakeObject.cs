/*
 * Rotates a model that is shown through a UI preview, either as a continuous spin or by mouse or
 * touch drag, and places it on a near/far track for the face-editing view. Something outside this
 * class must call MyUpdate every frame. rotateType selects the mode: NONE does nothing, Manual
 * runs StartRotate, UpdateRotate and StopRotate in that order, and any other value calls
 * AutoRotate. StartRotate sets m_IsBeginRotate only when a press reaches this model's collider;
 * UpdateRotate rotates while the flag is set, and StopRotate clears it. SaveStartState and
 * ResetStartState, which also run from events while the component is enabled, store and restore
 * the camera field of view and the model's local position.
 */
using UnityEngine;
using Games;
using Games.GlobeDefine;
using ILRuntime.CLR.Utils;
using Games.FakeObject;

/// <summary>
/// 3D mini模型旋转脚本
/// </summary>
public class RotateFakeObject : ComponentBase
{
    /// <summary>
    /// 转动的速度参数
    /// </summary>
    public float m_SpeedPercent = 0.9f;
    /// <summary>
    /// Degrees per second for AutoRotate, scaled by Time.deltaTime.
    /// </summary>
    public float m_AutoRotateSpeed = 50.0f;
    /// <summary>
    /// 记录鼠标旧位置
    /// </summary>
    Vector3 m_OldPos = Vector3.zero;

    /// <summary>
    /// 记录鼠标最新位置
    /// 用作比较
    /// </summary>
    Vector3 m_CurPos = Vector3.zero;

    /// <summary>
    /// Set by StartRotate when a press lands on this model and cleared by StopRotate. UpdateRotate
    /// turns the model only while it is true, and StartRotate ignores new presses until it is
    /// cleared.
    /// </summary>
    bool m_IsBeginRotate = false;

    /// <summary>
    /// NONE stops all rotation, Manual uses drag input, and any other value spins at
    /// m_AutoRotateSpeed.
    /// </summary>
    ROTATE_TYPE rotateType = ROTATE_TYPE.NONE;

    /// <summary>
    /// 角色转动的速度
    /// </summary>
    float m_Speed = 1.0f; 

    // 旋转触控点的fingerId
    int m_TouchedFingerId = 0;


    /// <summary>
    /// Renders the model. When camera rendering is off, its targetTexture must be the texture that
    /// the pressed UITexture shows, and its near plane is used to turn a point on that texture into
    /// a world ray.
    /// </summary>
    UnityEngine.Camera m_FakeObjectCamera;
    /// <summary>
    /// Turns screen positions into rays against NGUI widgets. It is fetched again in StartRotate if
    /// it is null.
    /// </summary>
    UnityEngine.Camera m_UICamera;

    /// <summary>
    /// This is the only collider that counts as a hit on the second ray in StartRotate. Awake
    /// disables it, and each press re-enables it before any raycast.
    /// </summary>
    UnityEngine.Collider m_Collider = null;

    /// <summary>
    /// 模型绕的中点
    /// </summary>
    [HideInInspector]
    public Vector3 CenterPosition = Vector3.zero;

    /// <summary>
    /// 到中心点的距离
    /// </summary>
    [HideInInspector]
    public float Distance = 10.0f;
    #region 摄像机缩放相关
    Touch m_OldTouch1;      //上次触摸点1(手指1)
    Touch m_OldTouch2;      //上次触摸点2(手指2)
    /// <summary>
    /// Both values are captured by SaveStartState and written back by ResetStartState.
    /// </summary>
    private Vector3 m_StartPosition = Vector3.zero;
    private float m_FakeObjectFov = 5;        // 记录最始fov

    /// <summary>
    /// Local model positions from the table row. MoveCamera keeps z between their z values and
    /// interpolates x and y linearly between them.
    /// </summary>
    private Vector3 m_NearPos = Vector3.zero;           // 近的摄像机数据
    private Vector3 m_NearRotate = Vector3.zero;         //近的摄像机旋转数据
    private Vector3 m_FarPos = Vector3.zero;             // 远的摄像机数据
    private Vector3 m_FarRotate = Vector3.zero;         //远的摄像机旋转数据

    /// <summary>
    /// Holds the table row for the current player. ResetStartState sets it to null.
    /// </summary>
    private Shark.Tab_KneadFaceFakeObjMovePos m_KneadFaceFakeObjMovePosData;
    #endregion
    public override void Awake()
    {
        // Awake overwrites both public speed fields with their declared values, so values set in
        // the inspector are replaced here.
        m_SpeedPercent = 0.9f;
        m_AutoRotateSpeed = 50.0f;
        m_IsBeginRotate = false;
        m_Speed = 1.0f;
        m_TouchedFingerId = 0;

        m_UICamera = UICamera.mainCamera;

        // SaveStartState reads this camera's fieldOfView at the end of Awake, so the active scene
        // must already provide the camera at this point.
        m_FakeObjectCamera = GameManager.gameManager.ActiveScene.FakeObjCam;


        m_Collider = this.gameObject.GetComponent<Collider>();
        if (null != m_Collider)
        {
            m_Collider.enabled = false;
        }

        // Runs once at wake, and again whenever the save event fires while the component is
        // enabled.
        SaveStartState();
    }

    public override void OnEnable()
    {
        // Each handler registered here is removed in OnDisable, so a disabled object gets no save
        // or reset events.
        CEventManager.Instance.RegisterEvent(EEventType.Event_KneadFaceItemSaveStartState, SaveStartState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_KneadFaceItemResetStartState, ResetStartState);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_KneadFaceItemSaveStartState, SaveStartState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_KneadFaceItemResetStartState, ResetStartState);
    }

    #region
    /// <summary>
    /// Stores the current field of view and position before changing them. If it is called again
    /// before ResetStartState, the values it has already changed (field of view 30 and the near
    /// position) become the stored start state.
    /// </summary>
    private void SaveStartState()
    {
        m_FakeObjectFov = m_FakeObjectCamera.fieldOfView;
        m_StartPosition = this.transform.localPosition;

        if (GameManager.gameManager.PlayerDataPool.KneadFaceData.m_ShowKneadFaceModel)
        {
            m_FakeObjectCamera.fieldOfView = 30;
            // The row id is MenPai * 10 + Sex - 1, so MenPai 3 with Sex 1 gives row 30.
            m_KneadFaceFakeObjMovePosData = Shark.DataInstance<Shark.Tab_KneadFaceFakeObjMovePos>.Instance.GetDataById(GameManager.Instance.PlayerDataPool.AttrData.MenPai * 10 + GameManager.Instance.PlayerDataPool.AttrData.Sex - 1);
            m_NearPos = new Vector3(m_KneadFaceFakeObjMovePosData.NearPosX, m_KneadFaceFakeObjMovePosData.NearPosY, m_KneadFaceFakeObjMovePosData.NearPosZ);
            m_NearRotate = new Vector3(m_KneadFaceFakeObjMovePosData.NearRotateX, m_KneadFaceFakeObjMovePosData.NearRotateY, m_KneadFaceFakeObjMovePosData.NearRotateZ);
            m_FarPos = new Vector3(m_KneadFaceFakeObjMovePosData.FarPosX, m_KneadFaceFakeObjMovePosData.FarPosY, m_KneadFaceFakeObjMovePosData.FarPosZ);
            m_FarRotate = new Vector3(m_KneadFaceFakeObjMovePosData.FarRotateX, m_KneadFaceFakeObjMovePosData.FarRotateY, m_KneadFaceFakeObjMovePosData.FarRotateZ);

            // The model is placed at the near position first, so MoveCamera(0) keeps z at
            // m_NearPos.z. That gives SrcValase 0 and leaves x and y at the near values.
            this.transform.localPosition = m_NearPos;
            MoveCamera(0);
        }
    }
    private void ResetStartState()
    {
        // Undoes SaveStartState. Clearing the row is the marker that the model is no longer on the
        // near/far track.
        m_FakeObjectCamera.fieldOfView = m_FakeObjectFov;
        this.transform.localPosition = m_StartPosition;
        m_KneadFaceFakeObjMovePosData = null;
    }
    #endregion

    /// <summary>
    /// 每帧调用
    /// </summary>
    public void MyUpdate()
    {
        if (rotateType == ROTATE_TYPE.NONE)
            return;

        // All three steps run in one frame. A press that starts and moves in the same frame is
        // rotated at once, and a release still applies that frame's rotation before the flag
        // clears.
        if (rotateType == ROTATE_TYPE.Manual)
        {
            StartRotate();
            UpdateRotate();
            StopRotate();
        }
        else
        {
            AutoRotate();
        }
    }

    /// <summary>
    /// Accepts any mode, including Manual and NONE, not only automatic spinning.
    /// </summary>
    public void SetAutoRotate(ROTATE_TYPE rotate)
    {
        rotateType = rotate;
    }

    public void SetPlayerCtrlRotate()
    {
        // NONE stops both drag and automatic rotation, because MyUpdate returns immediately.
        rotateType = ROTATE_TYPE.NONE;
    }

    /// <summary>
    /// Returns false when there is no active scene. When it is true, StartRotate skips the
    /// UITexture checks and the second raycast, and any press starts a drag.
    /// </summary>
    private bool IsUseCameraRender
    {
        get
        {
            Games.Scene.ActiveScene activeScene = GameManager.gameManager.ActiveScene;
            return (activeScene != null) && (activeScene.FakeObjHelper.IsUseCameraRender);
        }
    }

    /// <summary>
    /// 开始旋转
    /// </summary>
    void StartRotate()
    {
        // The editor reads the left mouse button, and other platforms read touches.
        if (EnvUtils.IsUnity_Editor())
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 position = Input.mousePosition;

                // A press that arrives while a drag is active is ignored.
                if (m_IsBeginRotate)
                    return;

                if (null != m_Collider)
                {
                    m_Collider.enabled = true;
                }

                if (m_UICamera == null)
                {
                    m_UICamera = UICamera.mainCamera;
                }
                if (m_UICamera == null)
                {
                    return;
                }

                // Raycasts through the UI camera. The loop below finds the highest NGUI raycast
                // depth among visible UI hits, and separately the highest depth among hits that
                // carry a UITexture, which becomes the target.
                RaycastHit[] hit = UnityEngine.Physics.RaycastAll(m_UICamera.ScreenPointToRay(position));
                int nCurHitMaxDepth = 0;
                int nTagerMaxDepth = 0;
                UITexture uiTarget = null;
                RaycastHit deepestHit = new RaycastHit();
                for (int i = 0; i < hit.Length; i++)
                {
                    GameObject go = hit[i].collider.gameObject;

                    // Hits that are not visible are skipped. A texture wins only if its depth is
                    // strictly greater than that of earlier textures, so at equal depth the first
                    // one seen is kept.
                    if (go.layer == 5)  // "UI"
                    {
                        if (false == UITool.IsHitVisibal(hit[i].point, go))
                        {
                            continue;
                        }
                        int nCurDepth = NGUITools.CalculateRaycastDepth(go);
                        if (nCurHitMaxDepth < nCurDepth)
                        {
                            nCurHitMaxDepth = nCurDepth;
                        }

                        UITexture uiTexture = hit[i].collider.gameObject.GetComponent<UITexture>();
                        if (uiTexture != null)
                        {
                            if (nTagerMaxDepth < nCurDepth)
                            {
                                nTagerMaxDepth = nCurDepth;
                                uiTarget = uiTexture;
                                deepestHit = hit[i];
                            }
                        }
                    }
                    else if (go.layer == 20 || go.layer == 19)
                    {
                        // A hit on layer 19 or 20 discards any target found so far and ends the
                        // scan, so the press is rejected when camera rendering is off.
                        uiTarget = null;
                        break;
                    }
                }

                if (!IsUseCameraRender)
                {
                    if (uiTarget == null)
                    {
                        return;
                    }
                    // The pressed texture must show this fake-object camera's render texture,
                    // unless fitting is active.
                    if (uiTarget.mainTexture as RenderTexture != m_FakeObjectCamera.targetTexture && !Singleton<FittingManager>.Instance.IsFitting)
                    {
                        return;
                    }
                    // A widget that is drawn above the texture blocks the press. For example, a
                    // texture at depth 3 under a visible panel at depth 5 is rejected.
                    if (nTagerMaxDepth < nCurHitMaxDepth)
                    {
                        return;
                    }
                }
                

                // The second raycast runs only when the model is seen through the render texture
                // and no fitting is active.
                if (!IsUseCameraRender && !Singleton<FittingManager>.Instance.IsFitting)
                {
                    Transform camTransform = m_FakeObjectCamera.transform;

                    float camDis = 0f;
                    float camHarf2Width = 0f;
                    float camHarf2Height = 0f;
                    float camWidthScaler = 0f;
                    float camHeightScaler = 0f;
                    Vector3 camPlanePos = Vector3.zero;
                    Vector3 targetPos = Vector3.zero;


                    camHarf2Height = uiTarget.height / 2f;
                    camHarf2Width = uiTarget.width / 2f;

                    // Divides the hit point, taken in the texture's local space, by the texture's
                    // half size. For example, width 400 with local x 100 gives camWidthScaler 0.5.
                    targetPos = deepestHit.collider.transform.InverseTransformPoint(deepestHit.point);
                    camHeightScaler = targetPos.y / camHarf2Height;
                    camWidthScaler = targetPos.x / camHarf2Width;

                    // camDis is half the height of the near plane: near * tan(fov / 2). For
                    // example, near 0.3 and fov 60 give about 0.173, and the half width is that
                    // value times the aspect ratio.
                    camDis = m_FakeObjectCamera.nearClipPlane * Mathf.Tan(m_FakeObjectCamera.fieldOfView / 2 * Mathf.Deg2Rad);
                    camHarf2Width = camDis * m_FakeObjectCamera.aspect;
                    camPlanePos = camTransform.position + camTransform.forward * m_FakeObjectCamera.nearClipPlane;
                    // Moves the same fraction across the fake camera's near plane, so the ray
                    // passes through the spot that the press covers on the rendered image.
                    Vector3 targetInWorld = camPlanePos + camTransform.up * camHeightScaler * camDis + camTransform.right * camWidthScaler * camHarf2Width;

                    RaycastHit hitA;
                    Ray ray = new Ray(camTransform.position, (targetInWorld - camTransform.position).normalized);
                    if (UnityEngine.Physics.Raycast(ray, out hitA))
                    {
                        // Only this model's collider, as the first thing the ray hits, can start a
                        // drag.
                        if (hitA.collider != m_Collider)
                            return;
                        m_OldPos = position;
                        m_IsBeginRotate = true;
                    }
                    else
                    {
                        return;
                    }
                    
                }
                else
                {
                    m_OldPos = position;
                    m_IsBeginRotate = true;
                }
            }
        }
        else
        {
            // Touch begin
            for (int i = 0; i < Input.touchCount; i++)
            {
                
                // Touches are tested in index order and in any phase. The first touch that passes
                // every check records its finger and ends the method.
                if (m_IsBeginRotate)
                    return;

                if (null != m_Collider)
                {
                    m_Collider.enabled = true;
                }

                if (m_UICamera == null)
                {
                    m_UICamera = UICamera.mainCamera;
                }
                Touch curTouch = Input.GetTouch(i);

                RaycastHit[] hit = UnityEngine.Physics.RaycastAll(m_UICamera.ScreenPointToRay(curTouch.position));
                int nCurHitMaxDepth = 0;
                int nTagerMaxDepth = 0;
                UITexture uiTarget = null;
                RaycastHit deepestHit = new RaycastHit();
                for (int j = 0; j < hit.Length; j++)
                {
                    GameObject go = hit[j].collider.gameObject;

                    if (go.layer == 5)  // "UI"
                    {   
                        if (false == UITool.IsHitVisibal(hit[j].point, go))
                        {
                            continue;
                        }
                        int nCurDepth = NGUITools.CalculateRaycastDepth(go);
                        if (nCurHitMaxDepth < nCurDepth)
                        {
                            nCurHitMaxDepth = nCurDepth;
                        }

                        UITexture uiTexture = hit[j].collider.gameObject.GetComponent<UITexture>();
                        if (uiTexture != null)
                        {
                            if (nTagerMaxDepth < nCurDepth)
                            {
                                nTagerMaxDepth = nCurDepth;
                                uiTarget = uiTexture;
                                deepestHit = hit[j];
                            }
                        }
                    }
                    else if (go.layer == 20 || go.layer == 19)
                    {
                        uiTarget = null;
                        break;
                    }
                }

                if (!IsUseCameraRender)
                {
                    if (uiTarget == null)
                    {
                        return;
                    }
                    if (uiTarget.mainTexture as RenderTexture != m_FakeObjectCamera.targetTexture && !Singleton<FittingManager>.Instance.IsFitting)
                    {
                        return;
                    }
                    if (nTagerMaxDepth < nCurHitMaxDepth)
                    {
                        return;
                    }
                }

                if (!IsUseCameraRender && !Singleton<FittingManager>.Instance.IsFitting)
                {
                    Transform camTransform = m_FakeObjectCamera.transform;

                    float camDis = 0f;
                    float camHarf2Width = 0f;
                    float camHarf2Height = 0f;
                    float camWidthScaler = 0f;
                    float camHeightScaler = 0f;
                    Vector3 camPlanePos = Vector3.zero;
                    Vector3 targetPos = Vector3.zero;


                    camHarf2Height = uiTarget.height / 2f;
                    camHarf2Width = uiTarget.width / 2f;

                    targetPos = deepestHit.collider.transform.InverseTransformPoint(deepestHit.point);
                    camHeightScaler = targetPos.y / camHarf2Height;
                    camWidthScaler = targetPos.x / camHarf2Width;

                    camDis = m_FakeObjectCamera.nearClipPlane * Mathf.Tan(m_FakeObjectCamera.fieldOfView / 2 * Mathf.Deg2Rad);
                    camHarf2Width = camDis * m_FakeObjectCamera.aspect;
                    camPlanePos = camTransform.position + camTransform.forward * m_FakeObjectCamera.nearClipPlane;
                    Vector3 targetInWorld = camPlanePos + camTransform.up * camHeightScaler * camDis + camTransform.right * camWidthScaler * camHarf2Width;

                    RaycastHit hitA;
                    Ray ray = new Ray(camTransform.position, (targetInWorld - camTransform.position).normalized);
                    // When this ray hits nothing, the loop moves on to the next touch instead of
                    // returning.
                    if (UnityEngine.Physics.Raycast(ray, out hitA))
                    {
                        if (hitA.collider != m_Collider)
                            return;
                        m_OldPos = curTouch.position;
                        // Later frames only follow this finger, in UpdateRotate for speed and in
                        // StopRotate for release.
                        m_TouchedFingerId = curTouch.fingerId;
                        m_IsBeginRotate = true;


                        return;
                    }
                }
                else
                {
                    m_OldPos = curTouch.position;
                    m_TouchedFingerId = curTouch.fingerId;
                    m_IsBeginRotate = true;

                    return;
                }

            }
        }
    }

    /// <summary>
    /// 旋转更新
    /// </summary>
    void UpdateRotate()
    {
        if (null == this.gameObject)
            return;

        if (m_IsBeginRotate)
        {
            // The direction comes from Input.mousePosition on every platform, including touch
            // devices.
            m_CurPos = Input.mousePosition;
        }
        else
            return;

        Vector3 rotate = Vector3.zero;
        // Moving right rotates about the local down axis, and moving left or not moving rotates
        // about up. In the editor, x going from 100 to 120 gives Vector3.down at 20 * 0.9 = 18
        // degrees.
        if (m_CurPos.x > m_OldPos.x)
        {
            rotate = Vector3.down;
        }
        else
        {
            rotate = Vector3.up;
        }

        // 编辑器模式下取操作物体的x轴移动距离，手机模式编辑下取操作物体的deltaPosition，用以控制人物转动的速度
        if (EnvUtils.IsUnity_Editor())
        {
            m_Speed = Mathf.Abs(m_OldPos.x - m_CurPos.x) * m_SpeedPercent;
        }
        else
        {
            // 注意：UI摄像机的touches.position是物体的实时位置，主摄像机的touches.position是手指的真实位置
            // GetTouch中的i要取其他下标，否则返回的是默认的初始值
            m_Speed = 0f;
            // On touch devices the speed comes only from the tracked finger's horizontal delta.
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                // Only a moved touch with the tracked finger id updates the speed. Otherwise the
                // speed stays zero for this frame.
                if (touch.phase == TouchPhase.Moved && (m_TouchedFingerId == touch.fingerId))
                {
                    m_Speed = Mathf.Abs(touch.deltaPosition.x) * m_SpeedPercent;
                    break;
                }
            }
        }        
        //站立转动
        transform.Rotate(rotate, m_Speed, Space.Self);
        // The next frame compares its position against this one.
        m_OldPos = m_CurPos;
    }

    /// <summary>
    /// 停止
    /// </summary>
    void StopRotate()
    {
        // 135 的边界条件是指当手机检测到操作点改变另一个操作点继续旋转时，GetTouch(i)不存在
        if (EnvUtils.IsUnity_Editor())
        {
            // up 后复位变量
            if (Input.GetMouseButtonUp(0))
            {
                // A release with no active drag changes nothing.
                if (!m_IsBeginRotate)
                    return;
                m_IsBeginRotate = false;
            }
        }
        else
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                // 135 的边界条件
                if (!m_IsBeginRotate)
                {
                    return;
                }
               

                Touch curTouch = Input.GetTouch(i);

                // Only the finger that started the drag can end it by lifting or cancelling.
                if ((curTouch.phase == TouchPhase.Canceled || curTouch.phase == TouchPhase.Ended) && (m_TouchedFingerId == curTouch.fingerId))
                {
                    m_IsBeginRotate = false;
                    return;
                }
            }
            
            // When no touches remain, the flag is cleared whatever finger id was recorded. This
            // covers frames where the tracked finger's end phase was never seen.
            if (Input.touchCount <= 0)
            {
                // 手机状态下没有控制器而是手指，停止条件：该帧的检测不到任何操作点和上一帧检测到操作点时，还原标志位，防止从135处返回后仍然没有还原
                // 135通过，表明后续操作点，停止条件：该帧的检测不到任何操作点和上一帧检测到操作点时，还原标志位
                    m_IsBeginRotate = false;
                
            }
        }        
    }

   
    /// <summary>
    /// 自动旋转
    /// </summary>
    void AutoRotate()
    {
        // Uses the default Space.Self. At 50 degrees per second and a 0.02 second frame, the model
        // turns 1 degree about its local down axis.
        transform.Rotate(Vector3.down * m_AutoRotateSpeed * Time.deltaTime);        
    }

    #region 相机缩放相关
    /// <summary>
    /// 调整相机的位置以及镜头
    /// </summary>
    /// <param name="ChangeValue">滚轮增量</param>
    void MoveCamera(float ChangeValue)
    {
        // Moves the model, not a camera. Each unit of ChangeValue moves z by 3, toward the near z
        // for positive values.
        float ResultValue = transform.localPosition.z;
        ResultValue -= ChangeValue * 3;

        // The result is clamped into [m_NearPos.z, m_FarPos.z]. For example, with near (0,1,2),
        // far (0,0,6) and z 4, SrcValase is (4 - 2) / 4 = 0.5, so y = 1 - 0.5 * 1 = 0.5.
        ResultValue = Mathf.Clamp(ResultValue, m_NearPos.z, m_FarPos.z);

        float YawA = m_FarPos.z - m_NearPos.z;
        // Equal near and far z would divide by zero. Since the clamp then yields that same z,
        // SrcValase becomes 0 and x and y stay at the near values.
        if (YawA == 0)
        {
            YawA = 0.0001f;
        }
        float SrcValase = (ResultValue - m_NearPos.z) / YawA;

        float ResultPosX = m_NearPos.x - SrcValase * (m_NearPos.x - m_FarPos.x);
        float ResultPosY = m_NearPos.y - SrcValase * (m_NearPos.y - m_FarPos.y);
        float ResultPosZ = ResultValue;

        transform.localPosition = new Vector3(ResultPosX, ResultPosY, ResultPosZ);
    }
    #endregion
}
