/*
 * Moves one scene camera through timed blends between poses around a centre point, with user orbit
 * and zoom in the free states. Callers set the destination with SetCameraPos (an instant snap) or
 * ChangeTarget, then start a blend with ChangeState; Update runs the method for the current state
 * each frame. Each state method advances a shared progress value by deltaTime/duration and
 * evaluates inspector curves to blend FOV, position and rotation away from the pose captured when
 * the blend started. SelectTarget toggles a sideways yaw offset, which has its own timer, and the
 * blur effect. Orbit and zoom input only take effect in the three free states.
 */
using UnityEngine;

public class DestinyCamera : MonoBehaviour
{
    #region

    /// <summary>
    /// Set in Awake with no duplicate check, so the last DestinyCamera to wake is the one reachable
    /// here.
    /// </summary>
    public static DestinyCamera Instance;
    /// <summary>
    /// Update dispatches on this value; Default does nothing, so the camera stays still until
    /// SetCameraPos or ChangeState moves it out of Default.
    /// </summary>
    public enum CameraState
    {
        Default = 0,
        Free = 1,
        Fixed = 2,
        FixedToFree = 3,
        FreeSupplement = 4,
        FixedSupplement = 5,
        FreeExtraSupplement = 6,
        // The natal chart's names: the free view with nothing chosen, and the view fixed on the
        // chosen node.
        Normal = Free,
        MainViewSelect = Fixed,
    }

    public Camera m_Camera;
    /// <summary>
    /// Optional component on m_Camera; it is switched on and off together with the selection flag
    /// and stays off when no target is selected.
    /// </summary>
    private ImageEffect_BlurAndHollow m_ImageEffect;
    private Transform cameraT;
    private CameraState state = CameraState.Default;

    //Fov
    private float inputS = 0f;
    /// <summary>
    /// The FOV the camera currently uses, in degrees; each state method writes it to
    /// m_Camera.fieldOfView every frame it runs.
    /// </summary>
    private float offsetS = 25f;
    /// <summary>
    /// FOV that the curve-driven blends move offsetS toward; it is replaced by every SetCameraPos
    /// and ChangeTarget call.
    /// </summary>
    private float defaultOffsetS = 25f;
    [Header("Fov:速度-停止-最小-最大")]
    [SerializeField] private float offsetSRate = 2f;
    [SerializeField] private float stopSSmooth = 0.2f;
    [SerializeField] private float viewMin = 15f;
    [SerializeField] private float viewMax = 35f;
    /// <summary>
    /// Extra yaw in degrees added to half the FOV when the selection offset is built; Awake
    /// overwrites this from the screen aspect ratio.
    /// </summary>
    private float viewOffset = -1.5f;

    //Camera
    private float inputTX = 0f;
    private float inputTY = 0f;
    /// <summary>
    /// Yaw and pitch of the orbit in degrees, rebuilt from the camera position each frame that
    /// orbit input is active.
    /// </summary>
    private float offsetTX = 0f;
    private float offsetTY = 0f;
    [Header("旋转:速度-停止-仰角-俯角")]
    [SerializeField] private float offsetTRate = 0.1f;
    [SerializeField] private float stopTSmooth = 0.2f;
    /// <summary>
    /// Pitch limits, where 180 is level with the centre: 130 puts the camera 50 degrees below it
    /// and 240 puts it 60 degrees above it.
    /// </summary>
    [SerializeField] private float viewYMin = 130f;
    [SerializeField] private float viewYMax = 240f;

    //Target
    private Vector3 rotateCenter;
    /// <summary>
    /// Orbit radius that the blends reach at the end; startDis holds the radius they begin from.
    /// </summary>
    private float rotateDis;
    private Vector3 fixedPos = Vector3.zero;
    private bool selectTarget = false;

    //Interpolation
    private float duration = 1f;
    /// <summary>
    /// Main blend progress from 0 to 1; isFinish turns true on the frame its raw sum passes 1,
    /// before it is clamped.
    /// </summary>
    private float factorX = 0f;
    /// <summary>
    /// Progress of the selection yaw offset; SelectTarget sets it back to 0 and durationArray[5]
    /// sets how fast it refills.
    /// </summary>
    private float factorXX = 1f;
    /// <summary>
    /// Progress of the direction sweep in FixedSupplement, timed by durationArray[6]; the other
    /// states only reset it to 0 or 1.
    /// </summary>
    private float factorXXX = 0f;
    private bool isFinish = true;
    private float startDis = 0f;
    [Header("时间:上下的切换-命盘切换1-命盘切换2-血脉切换1-血脉切换2-选中偏移")]
    [SerializeField] private float[] durationArray;
    private Vector3 startPosition;
    private Quaternion startRotation;
    private Vector3 oldDir;
    private Vector3 targetPos;

    //Curve
    [Header("Fov-位置-旋转-偏移")]
    public AnimationCurve animationCurve1 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve2 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve3 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve4 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });

    [Header("Fov-位置-旋转")]
    public AnimationCurve animationCurve10 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve20 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve30 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });

    [Header("Fov-位置-旋转")]
    public AnimationCurve animationCurve100 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve200 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve300 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });

    [Header("Fov-位置-旋转-偏移")]
    public AnimationCurve animationCurve1000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve2000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve3000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve4000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });

    [Header("Fov-位置-偏移-特殊")]
    public AnimationCurve animationCurve10000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve20000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve30000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve40000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });

    [Header("Fov-位置-旋转-偏移 命盘切到星阵")]
    public AnimationCurve animationCurve100000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve200000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve300000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve400000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });

    /// <summary>
    /// True once any call has moved the state off Default.
    /// </summary>
    public bool Init
    {
        get { return state != CameraState.Default; }
    }
    #endregion

    #region Interface

    /// <summary>
    /// m_Camera must be assigned in the inspector, because its transform and FOV are read here with
    /// no null check.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        cameraT = m_Camera.transform;
        offsetS = m_Camera.fieldOfView;

        // The aspect ratio is clamped to 1–1.8 before the quadratic. Worked example: 16:9 gives r
        // ≈ 1.7778, so 31.958 − 8.028 − 25.447 ≈ −1.52; r = 1 gives about −10.01.
        float ratio = NGUITools.screenSize.x / NGUITools.screenSize.y;
        ratio = Mathf.Clamp(ratio, 1f, 1.8f);
        viewOffset = (float)(17.976 * ratio - 2.54 * ratio * ratio - 25.447);

        //View
        m_ImageEffect = m_Camera.GetComponent<ImageEffect_BlurAndHollow>();
        if (m_ImageEffect != null)
            m_ImageEffect.enabled = false;
    }

    /// <summary>
    /// Places the camera at fixedPos, looking at rotateCenter, with no animation and the state set
    /// to Free. All progress values are set to 1 and the start pose equals the target, so the Free
    /// blend has nothing left to play. The selection offset is cleared without a fade.
    /// </summary>
    public void SetCameraPos(Vector3 rotateCenter, float rotateDis, Vector3 fixedPos, int durationIndex, float defaultOffsetS)
    {
        inputS = 0f;
        inputTX = 0f;
        inputTY = 0f;

        this.rotateCenter = rotateCenter;
        this.rotateDis = rotateDis;
        this.fixedPos = fixedPos;
        // An index outside durationArray throws here.
        this.duration = durationArray[durationIndex];
        this.defaultOffsetS = defaultOffsetS;

        this.oldDir = fixedPos - rotateCenter;
        this.targetPos = fixedPos;

        this.cameraT.position = fixedPos;
        this.cameraT.rotation = Quaternion.LookRotation(rotateCenter - fixedPos);

        this.state = CameraState.Free;
        this.startDis = rotateDis;

        // Start pose and target are the same point, so evaluating the curves at 1 keeps the camera
        // exactly where it was placed.
        this.startPosition = cameraT.position;
        this.startRotation = cameraT.rotation;
        this.factorX = 1f;
        this.factorXXX = 1f;
        this.isFinish = true;

        this.selectTarget = false;
        this.factorXX = 1f;

        if (m_ImageEffect != null)
            m_ImageEffect.enabled = false;
    }

    /// <summary>
    /// Only stores the new centre, radius, pose and timing. The blend itself restarts only when
    /// ChangeState is called. ChangeState measures startDis against the current rotateCenter, so
    /// calling ChangeTarget first makes the radius blend start from the camera's distance to the
    /// new centre.
    /// </summary>
    public void ChangeTarget(Vector3 rotateCenter, float rotateDis, Vector3 fixedPos, int durationIndex, float defaultOffsetS)
    {
        inputS = 0f;
        inputTX = 0f;
        inputTY = 0f;

        if (isFinish)
        {
            if (this.rotateCenter == Vector3.zero)
                oldDir = cameraT.position - rotateCenter;
            else
                oldDir = cameraT.position - this.rotateCenter;
        }

        this.rotateCenter = rotateCenter;
        this.rotateDis = rotateDis;
        this.fixedPos = fixedPos;
        this.duration = durationArray[durationIndex];
        this.defaultOffsetS = defaultOffsetS;

        this.targetPos = fixedPos;
    }

    /// <summary>
    /// Captures the camera's current pose and distance to rotateCenter as the blend start, and
    /// resets the main and direction progress to 0. The next Update then animates from here toward
    /// the stored target in the new state.
    /// </summary>
    public void ChangeState(CameraState state)
    {
        this.state = state;

        Vector3 dir = rotateCenter - cameraT.position;
        startDis = dir.magnitude;
        startPosition = cameraT.position;
        startRotation = cameraT.rotation;
        factorX = 0f;
        factorXXX = 0f;

        isFinish = false;
    }

    /// <summary>
    /// Does nothing if the value is unchanged. Otherwise the yaw-offset fade restarts from 0 in the
    /// new direction and the blur follows the flag.
    /// </summary>
    public void SelectTarget(bool value)
    {
        if (selectTarget != value)
        {
            selectTarget = value;
            factorXX = 0f;

            if (m_ImageEffect != null)
                m_ImageEffect.enabled = value;
        }
    }
    #endregion
    /// <summary>
    /// Exactly one state method runs per frame; FixedToFree can switch the state to Free from
    /// inside its own method.
    /// </summary>
    private void Update()
    {
        switch (state)
        {
            case CameraState.Default:
                break;
            case CameraState.Free:
                Free();
                break;
            case CameraState.Fixed:
                Fixed();
                break;
            case CameraState.FixedToFree:
                FixedToFree();
                break;
            case CameraState.FreeSupplement:
                FreeSupplement();
                break;
            case CameraState.FixedSupplement:
                FixedSupplement();
                break;
            case CameraState.FreeExtraSupplement:
                FreeExtraSupplement();
                break;
        }
    }

    /// <summary>
    /// Replaces, rather than adds to, the pending orbit input. Worked example: v.x = 50 at rate 0.1
    /// gives 5 degrees. With 0.2 smoothing and no further input, the added yaw runs 5, 4, 3.2… and
    /// totals about 25 degrees.
    /// </summary>
    public void SetInputT(Vector2 v)
    {
        if (state == CameraState.Free || state == CameraState.FreeSupplement||state== CameraState.FreeExtraSupplement)
        {
            inputTX = v.x * offsetTRate;
            inputTY = v.y * offsetTRate;
        }
    }

    /// <summary>
    /// Zoom input scaled by offsetSRate. s = 1 gives 2 FOV degrees on the first frame, decaying by
    /// the stop smoothing after that, and the result is clamped to viewMin–viewMax.
    /// </summary>
    public void SetInputS(float s)
    {
        if (state == CameraState.Free || state == CameraState.FreeSupplement || state == CameraState.FreeExtraSupplement)
        {
            inputS = s * offsetSRate;
        }
    }

    /// <summary>
    /// Free view: blends toward the stored target pose, or orbits around rotateCenter when there is
    /// orbit input. The main progress keeps running, so after a blend ends the curves are evaluated
    /// at 1 every frame.
    /// </summary>
    private void Free()
    {
        factorX = factorX + Time.deltaTime / duration;
        isFinish = factorX > 1f;
        factorX = Mathf.Clamp01(factorX);

        float value = 0f;
        // With no zoom input the FOV is pulled toward defaultOffsetS. Once the curve reaches 1,
        // offsetS equals defaultOffsetS exactly, so a zoom snaps back as soon as inputS reaches
        // exactly 0.
        if (inputS == 0f)
        {
            value = animationCurve1.Evaluate(factorX);
            // offsetS feeds back into itself each frame, so the approach is compounded rather than
            // a straight interpolation between two fixed values.
            offsetS = offsetS * (1f - value) + defaultOffsetS * value;
            m_Camera.fieldOfView = offsetS;
        }
        else
        {
            offsetS += inputS;
            offsetS = Mathf.Clamp(offsetS, viewMin, viewMax);
            m_Camera.fieldOfView = offsetS;
            // Multiplies the pending zoom by 1 − stopSSmooth each frame (0.8 by default), so it
            // eases out.
            inputS = Mathf.Lerp(inputS, 0f, stopSSmooth);
        }

        // Orbit input is compared with exactly 0f, so any nonzero value, including the 0.01 left
        // by the fixed states, selects the orbit branch below.
        if (inputTX == 0f && inputTY == 0f)
        {
            value = animationCurve2.Evaluate(factorX);
            cameraT.position = startPosition * (1f - value) + targetPos * value;

            // The final look direction is taken from the target point, not from the moving camera,
            // so the rotation goal stays the same during the position blend.
            Quaternion rot2 = Quaternion.LookRotation(rotateCenter - targetPos);

            factorXX = factorXX + Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);

            // Yaw of half the FOV plus viewOffset around world up. Worked example: FOV 25 and
            // offset −1.5 give 11 degrees.
            Quaternion rot3 = Quaternion.AngleAxis(offsetS / 2f + viewOffset, Vector3.up);
            // Selected: the offset fades from none to full. Deselected: it fades from full to
            // none. Both follow the same curve over durationArray[5].
            if (selectTarget)
            {
                float factorXXX = animationCurve4.Evaluate(factorXX);
                rot3 = Quaternion.Slerp(Quaternion.identity, rot3, factorXXX);
            }
            else
            {
                float factorXXX = animationCurve4.Evaluate(factorXX);
                rot3 = Quaternion.Slerp(rot3, Quaternion.identity, factorXXX);
            }
            rot2 = rot2 * rot3;

            value = animationCurve3.Evaluate(factorX);
            // The rotation is blended from the start rotation captured by ChangeState or
            // SetCameraPos, so a new ChangeState restarts the turn from the current view.
            cameraT.rotation = Quaternion.Slerp(startRotation, rot2, value);
        }
        else
        {
            // Orbit branch. It recovers yaw and pitch from the current camera-to-centre vector,
            // adds the input, and rebuilds the position. Only the radius comes from the blend, so
            // the camera is not pulled back toward targetPos.
            Vector3 originalDir = rotateCenter - cameraT.position;
            Vector3 projectDir = Vector3.ProjectOnPlane(originalDir, Vector3.up);

            //X
            offsetTX = Vector3.SignedAngle(Vector3.forward, projectDir, Vector3.up);
            // Maps SignedAngle's −180..180 result to 0..360; an exact 0 becomes 360.
            offsetTX = offsetTX > 0f ? offsetTX : (offsetTX + 360f);
            //Y
            offsetTY = Vector3.Angle(Vector3.up, originalDir) + 90f;

            // Yaw wraps at 360 while pitch is clamped, so horizontal orbit is unlimited and
            // vertical orbit stops at viewYMin/viewYMax.
            offsetTX += inputTX;
            offsetTY -= inputTY;
            offsetTX %= 360f;
            offsetTY = Mathf.Clamp(offsetTY, viewYMin, viewYMax);
            // Worked example: pitch 180 with yaw 0 turns forward into −Z. The camera then sits
            // targetDis behind the centre along −Z and looks back along +Z.
            Quaternion rot = Quaternion.Euler(offsetTY, offsetTX, 0f);

            value = animationCurve2.Evaluate(factorX);
            // The radius goes from startDis to rotateDis along the position curve.
            float targetDis = startDis * (1f - value) + rotateDis * value;
            Vector3 targetDir = Vector3.forward * targetDis;
            cameraT.position = rotateCenter + rot * targetDir;

            // Orbit input eases out by the same factor-per-frame decay as zoom.
            inputTX = Mathf.Lerp(inputTX, 0f, stopTSmooth);
            inputTY = Mathf.Lerp(inputTY, 0f, stopTSmooth);

            //Rotation
            rot = Quaternion.LookRotation(rotateCenter - cameraT.position);

            // The selection fade advances here too, so toggling selection during orbit fades the
            // offset the same way.
            factorXX = factorXX + Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);

            Quaternion rot3 = Quaternion.AngleAxis(offsetS / 2f + viewOffset, Vector3.up);
            if (selectTarget)
            {
                float factorXXX = animationCurve4.Evaluate(factorXX);
                rot3 = Quaternion.Slerp(Quaternion.identity, rot3, factorXXX);
            }
            else
            {
                float factorXXX = animationCurve4.Evaluate(factorXX);
                rot3 = Quaternion.Slerp(rot3, Quaternion.identity, factorXXX);
            }
            rot = rot * rot3;

            value = animationCurve3.Evaluate(factorX);
            // Same blend from the start rotation as the branch above, now toward the orbit's look
            // rotation plus offset.
            cameraT.rotation = Quaternion.Slerp(startRotation, rot, value);
        }
    }

    /// <summary>
    /// Fixed view: moves the camera from the start pose to fixedPos once, then leaves it still.
    /// Input is not accepted in this state.
    /// </summary>
    private void Fixed()
    {
        if(!isFinish)
        {
            // Same progress step as Free, but it stops once isFinish is set, so the last frame's
            // pose is kept.
            factorX = factorX + Time.deltaTime / duration;
            isFinish = factorX > 1f;
            factorX = Mathf.Clamp01(factorX);

            float value = 0f;
            value = animationCurve10.Evaluate(factorX);
            offsetS = offsetS * (1f - value) + defaultOffsetS * value;
            m_Camera.fieldOfView = offsetS;

            value = animationCurve20.Evaluate(factorX);
            // Here the position is a straight blend from startPosition to fixedPos, not an orbit
            // around the centre.
            cameraT.position = startPosition * (1f - value) + fixedPos * value;

            value = animationCurve30.Evaluate(factorX);
            // Looks from the blended position, so the rotation goal follows the camera along the
            // path.
            Quaternion rot = Quaternion.LookRotation(rotateCenter - cameraT.position);

            Quaternion rot2 = Quaternion.AngleAxis(offsetS / 2f + viewOffset, Vector3.up);
            // The selection yaw is applied in full, with no fade, only while a target is selected.
            if (selectTarget)
                rot *= rot2;

            cameraT.rotation = Quaternion.Slerp(startRotation, rot, value);

            // Leaves a nonzero orbit input, so the next free state takes its orbit branch and
            // continues from where the camera is instead of blending back from the old start
            // position.
            inputTX = 0.01f;

            // Setting every progress value to 1 means a later free state begins already finished.
            if (isFinish)
            {
                factorX = 1f;
                factorXX = 1f;
                factorXXX = 1f;
            }
        }
    }

    /// <summary>
    /// Blends to fixedPos without any selection yaw, then switches to Free.
    /// </summary>
    private void FixedToFree()
    {
        if (!isFinish)
        {
            factorX = factorX + Time.deltaTime / duration;
            isFinish = factorX > 1f;
            factorX = Mathf.Clamp01(factorX);

            float value = 0f;
            value = animationCurve100.Evaluate(factorX);
            offsetS = offsetS * (1f - value) + defaultOffsetS * value;
            m_Camera.fieldOfView = offsetS;

            value = animationCurve200.Evaluate(factorX);
            cameraT.position = startPosition * (1f - value) + fixedPos * value;

            value = animationCurve300.Evaluate(factorX);
            Quaternion rot = Quaternion.LookRotation(rotateCenter - cameraT.position);

            // No selection yaw here, unlike Fixed.
            cameraT.rotation = Quaternion.Slerp(startRotation, rot, value);

            inputTX = 0.01f;

            if (isFinish)
            {
                // ChangeState resets progress to 0 and captures the current pose, and the lines
                // after it set progress back to 1. So Free starts finished from the pose just
                // reached, and its next step sets isFinish again.
                ChangeState(CameraState.Free);
                factorX = 1f;
                factorXX = 1f;
                factorXXX = 1f;
            }
        }
    }

    /// <summary>
    /// Works like Free but uses the 1000-series curves for FOV, position, rotation and the
    /// selection offset.
    /// </summary>
    private void FreeSupplement()
    {
        factorX = factorX + Time.deltaTime / duration;
        isFinish = factorX > 1f;
        factorX = Mathf.Clamp01(factorX);

        float value = 0f;
        if (inputS == 0f)
        {
            value = animationCurve1000.Evaluate(factorX);
            offsetS = offsetS * (1f - value) + defaultOffsetS * value;
            m_Camera.fieldOfView = offsetS;
        }
        else
        {
            offsetS += inputS;
            offsetS = Mathf.Clamp(offsetS, viewMin, viewMax);
            m_Camera.fieldOfView = offsetS;
            inputS = Mathf.Lerp(inputS, 0f, stopSSmooth);
        }

        if (inputTX == 0f && inputTY == 0f)
        {
            value =  animationCurve2000.Evaluate(factorX);
            cameraT.position = startPosition * (1f - value) + targetPos * value;

            Quaternion rot2 = Quaternion.LookRotation(rotateCenter - targetPos);

            factorXX = factorXX + Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);

            Quaternion rot3 = Quaternion.AngleAxis(offsetS / 2f + viewOffset, Vector3.up);
            if (selectTarget)
            {
                float factorXXX = animationCurve4000.Evaluate(factorXX);
                rot3 = Quaternion.Slerp(Quaternion.identity, rot3, factorXXX);
            }
            else
            {
                float factorXXX = animationCurve4000.Evaluate(factorXX);
                rot3 = Quaternion.Slerp(rot3, Quaternion.identity, factorXXX);
            }
            rot2 = rot2 * rot3;

            value = animationCurve3000.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, rot2, value);
        }
        else
        {
            Vector3 originalDir = rotateCenter - cameraT.position;
            Vector3 projectDir = Vector3.ProjectOnPlane(originalDir, Vector3.up);

            //X
            offsetTX = Vector3.SignedAngle(Vector3.forward, projectDir, Vector3.up);
            offsetTX = offsetTX > 0f ? offsetTX : (offsetTX + 360f);
            //Y
            offsetTY = Vector3.Angle(Vector3.up, originalDir) + 90f;

            offsetTX += inputTX;
            offsetTY -= inputTY;
            offsetTX %= 360f;
            offsetTY = Mathf.Clamp(offsetTY, viewYMin, viewYMax);
            Quaternion rot = Quaternion.Euler(offsetTY, offsetTX, 0f);

            value = animationCurve2000.Evaluate(factorX);
            float targetDis = startDis * (1f - value) + rotateDis * value;
            Vector3 targetDir = Vector3.forward * targetDis;
            cameraT.position = rotateCenter + rot * targetDir;

            inputTX = Mathf.Lerp(inputTX, 0f, stopTSmooth);
            inputTY = Mathf.Lerp(inputTY, 0f, stopTSmooth);

            //Rotation
            rot = Quaternion.LookRotation(rotateCenter - cameraT.position);

            factorXX = factorXX + Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);

            Quaternion rot3 = Quaternion.AngleAxis(offsetS / 2f + viewOffset, Vector3.up);
            if (selectTarget)
            {
                float factorXXX = animationCurve4000.Evaluate(factorXX);
                rot3 = Quaternion.Slerp(Quaternion.identity, rot3, factorXXX);
            }
            else
            {
                float factorXXX = animationCurve4000.Evaluate(factorXX);
                rot3 = Quaternion.Slerp(rot3, Quaternion.identity, factorXXX);
            }
            rot = rot * rot3;

            value = animationCurve3000.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, rot, value);
        }
    }

    /// <summary>
    /// Fixed transition that sweeps around the centre. The direction is blended from its start
    /// angles to those of fixedPos, and the radius from startDis to rotateDis, so the camera arcs
    /// instead of moving in a straight line.
    /// </summary>
    private void FixedSupplement()
    {
        if (!isFinish)
        {
            factorX = factorX + Time.deltaTime / duration;
            isFinish = factorX > 1f;
            factorX = Mathf.Clamp01(factorX);

            float value = 0f;
            value = animationCurve10000.Evaluate(factorX);
            offsetS = offsetS * (1f - value) + defaultOffsetS * value;
            m_Camera.fieldOfView = offsetS;

            //From Dir
            Vector3 originalDir1 = rotateCenter - startPosition;
            // Horizontal and vertical angles of the start direction, measured the same way as the
            // orbit angles in Free.
            Vector3 projectDir1 = Vector3.ProjectOnPlane(originalDir1, Vector3.up);

            float tempX = Vector3.SignedAngle(Vector3.forward, projectDir1, Vector3.up);
            tempX = tempX > 0f ? tempX : (tempX + 360f);
            float tempY = Vector3.Angle(Vector3.up, originalDir1) + 90f;

            tempY %= 360f;
            Quaternion rot1 = Quaternion.Euler(tempY, tempX, 0f);

            //To Dir
            Vector3 originalDir2 = rotateCenter - fixedPos;
            // The same angles for the final direction, toward fixedPos.
            Vector3 projectDir2 = Vector3.ProjectOnPlane(originalDir2, Vector3.up);

            //X
            tempX = Vector3.SignedAngle(Vector3.forward, projectDir2, Vector3.up);
            tempX = tempX > 0f ? tempX : (tempX + 360f);
            //Y
            tempY = Vector3.Angle(Vector3.up, originalDir2) + 90f;

            tempY %= 360f;
            Quaternion rot2 = Quaternion.Euler(tempY, tempX, 0f);

            //Dir
            factorXXX = factorXXX + Time.deltaTime / durationArray[6];
            // The state finishes only once both the main progress and the direction progress have
            // passed 1.
            isFinish = isFinish && factorXXX > 1f;
            factorXXX = Mathf.Clamp01(factorXXX);
            float value2 = animationCurve40000.Evaluate(factorXXX);
            // The sweep direction comes from the direction curve on its own timer, so it can run
            // faster or slower than the radius blend.
            Quaternion rot = Quaternion.Slerp(rot1, rot2, value2);


            value = animationCurve20000.Evaluate(factorX);
            float targetDis = startDis * (1f - value) + rotateDis * value;
            Vector3 targetDir = Vector3.forward * targetDis;
            // The camera is placed on the swept direction at the blended radius.
            cameraT.position = rotateCenter + rot * targetDir;

            //Rotation
            rot = Quaternion.LookRotation(rotateCenter - cameraT.position);

            //Rotation
            Quaternion rot3 = Quaternion.AngleAxis(offsetS / 2f + viewOffset, Vector3.up);
            // When no target is selected, both blend ends are the plain look rotation, so no yaw
            // is added.
            rot3 = selectTarget ? (rot * rot3) : rot;

            factorXX = factorXX + Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);

            value = animationCurve30000.Evaluate(factorXX);
            // The rotation always looks at the centre; only the selection yaw is faded in, using
            // the factorXX timer.
            cameraT.rotation = Quaternion.Slerp(rot, rot3, value);

            // As in Fixed, this leaves a nonzero orbit input for whichever free state runs next.
            inputTX = 0.01f;

            if (isFinish)
            {
                factorX = 1f;
                factorXX = 1f;
                factorXXX = 1f;
            }
        }
    }

    /// <summary>
    /// Works like Free but uses the 100000-series curves, which the header ties to the switch from
    /// the natal chart to the star array.
    /// </summary>
    private void FreeExtraSupplement()
    {
        factorX = factorX + Time.deltaTime / duration;
        isFinish = factorX > 1f;
        factorX = Mathf.Clamp01(factorX);

        float value = 0f;
        if (inputS == 0f)
        {
            // The FOV returns to default along this state's own FOV curve.
            value = animationCurve100000.Evaluate(factorX);
            offsetS = offsetS * (1f - value) + defaultOffsetS * value;
            m_Camera.fieldOfView = offsetS;
        }
        else
        {
            offsetS += inputS;
            offsetS = Mathf.Clamp(offsetS, viewMin, viewMax);
            m_Camera.fieldOfView = offsetS;
            inputS = Mathf.Lerp(inputS, 0f, stopSSmooth);
        }

        if (inputTX == 0f && inputTY == 0f)
        {
            value = animationCurve200000.Evaluate(factorX);
            cameraT.position = startPosition * (1f - value) + targetPos * value;

            Quaternion rot2 = Quaternion.LookRotation(rotateCenter - targetPos);

            factorXX = factorXX + Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);

            Quaternion rot3 = Quaternion.AngleAxis(offsetS / 2f + viewOffset, Vector3.up);
            if (selectTarget)
            {
                float factorXXX = animationCurve400000.Evaluate(factorXX);
                rot3 = Quaternion.Slerp(Quaternion.identity, rot3, factorXXX);
            }
            else
            {
                float factorXXX = animationCurve400000.Evaluate(factorXX);
                rot3 = Quaternion.Slerp(rot3, Quaternion.identity, factorXXX);
            }
            rot2 = rot2 * rot3;

            value = animationCurve300000.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, rot2, value);
        }
        else
        {
            Vector3 originalDir = rotateCenter - cameraT.position;
            Vector3 projectDir = Vector3.ProjectOnPlane(originalDir, Vector3.up);

            //X
            offsetTX = Vector3.SignedAngle(Vector3.forward, projectDir, Vector3.up);
            offsetTX = offsetTX > 0f ? offsetTX : (offsetTX + 360f);
            //Y
            offsetTY = Vector3.Angle(Vector3.up, originalDir) + 90f;

            offsetTX += inputTX;
            offsetTY -= inputTY;
            offsetTX %= 360f;
            offsetTY = Mathf.Clamp(offsetTY, viewYMin, viewYMax);
            Quaternion rot = Quaternion.Euler(offsetTY, offsetTX, 0f);

            value = animationCurve200000.Evaluate(factorX);
            float targetDis = startDis * (1f - value) + rotateDis * value;
            Vector3 targetDir = Vector3.forward * targetDis;
            cameraT.position = rotateCenter + rot * targetDir;

            inputTX = Mathf.Lerp(inputTX, 0f, stopTSmooth);
            inputTY = Mathf.Lerp(inputTY, 0f, stopTSmooth);

            //Rotation
            rot = Quaternion.LookRotation(rotateCenter - cameraT.position);

            factorXX = factorXX + Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);

            Quaternion rot3 = Quaternion.AngleAxis(offsetS / 2f + viewOffset, Vector3.up);
            if (selectTarget)
            {
                float factorXXX = animationCurve400000.Evaluate(factorXX);
                rot3 = Quaternion.Slerp(Quaternion.identity, rot3, factorXXX);
            }
            else
            {
                float factorXXX = animationCurve400000.Evaluate(factorXX);
                rot3 = Quaternion.Slerp(rot3, Quaternion.identity, factorXXX);
            }
            rot = rot * rot3;

            value = animationCurve300000.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, rot, value);
        }
    }
}
