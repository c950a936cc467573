/*
 * Drives a singleton camera between focus targets. Callers give a rotation center, a resting
 * position and rotation, and an index into durationArray; each frame the camera then eases there
 * along inspector curves. In Free state, drag and zoom input from SetInputT and SetInputS orbits
 * the camera around the center and changes FOV, and that input decays each frame. In Fixed state
 * the camera only plays the transition. ChangeState records the start pose and resets progress, so
 * it must follow SetCameraPos or ChangeTarget for a move to animate. Finishing a transition fires
 * Gfx_OnShenWangDianCameraFinish.
 */
using UnityEngine;

public class ShenWangDianCamera : MonoBehaviour
{
    [Header("Fov:速度-停止-最小-最大")]
    [SerializeField] private float offsetSRate = 2f;
    [SerializeField] private float stopSSmooth = 0.2f;
    /// <summary>
    /// FOV limits, applied only while zoom input is active.
    /// </summary>
    [SerializeField] private float viewMin = 15f;
    [SerializeField] private float viewMax = 35f;
    [Header("旋转:速度-停止-仰角-俯角")]
    [SerializeField] private float offsetTRate = 0.1f;
    [SerializeField] private float stopTSmooth = 0.2f;
    /// <summary>
    /// Pitch limits in the offsetTY convention, where 180 is level with the center; the defaults
    /// allow roughly 50 degrees below to 60 degrees above it.
    /// </summary>
    [SerializeField] private float viewYMin = 130f;
    [SerializeField] private float viewYMax = 240f;


    [Header("时间:上下的切换-命盘切换1-命盘切换2-血脉切换1-血脉切换2-选中偏移")]
    [SerializeField] private float[] durationArray;
	
    [Header("Fov-位置-旋转-偏移")]
    public AnimationCurve animationCurve1 =  new AnimationCurve (new Keyframe(0,0,0,1),new Keyframe(1,1,1,0));
    public AnimationCurve animationCurve2 =  new AnimationCurve (new Keyframe(0,0,0,1),new Keyframe(1,1,1,0));
    public AnimationCurve animationCurve3 =  new AnimationCurve (new Keyframe(0,0,0,1),new Keyframe(1,1,1,0));
    public AnimationCurve animationCurve4 =  new AnimationCurve (new Keyframe(0,0,0,1),new Keyframe(1,1,1,0));
    
    [Header("Fov-位置-旋转-偏移")]
    public AnimationCurve animationCurve1000 =  new AnimationCurve (new Keyframe(0,0,0,1),new Keyframe(1,1,1,0));
    public AnimationCurve animationCurve2000 =  new AnimationCurve (new Keyframe(0,0,0,1),new Keyframe(1,1,1,0));
    public AnimationCurve animationCurve3000 =  new AnimationCurve (new Keyframe(0,0,0,1),new Keyframe(1,1,1,0));
    public AnimationCurve animationCurve4000 =  new AnimationCurve (new Keyframe(0,0,0,1),new Keyframe(1,1,1,0));
    
    [Header("Fov-位置-旋转")]
    public AnimationCurve animationCurve10 =  new AnimationCurve (new Keyframe(0,0,0,1),new Keyframe(1,1,1,0));
    public AnimationCurve animationCurve20 =  new AnimationCurve (new Keyframe(0,0,0,1),new Keyframe(1,1,1,0));
    public AnimationCurve animationCurve30 =  new AnimationCurve (new Keyframe(0,0,0,1),new Keyframe(1,1,1,0));

    public enum SWDCameraState
    {
        Default,
        Free,
        Fixed
    }
    public static ShenWangDianCamera Instance;
    public Camera m_Camera;
    private ImageEffect_BlurAndHollow m_ImageEffect;
    private Transform cameraT;
    private Vector3 rotateCenter;
    private float rotateDis;
    private SWDCameraState state = SWDCameraState.Default;
    // Fov
    private float inputS = 0;
    /// <summary>
    /// Current FOV: Awake seeds it from the camera, zoom input adds to it, and transitions blend it
    /// toward defaultOffsetS.
    /// </summary>
    private float offsetS = 25;
    private float defaultOffsetS = 25;
    private float viewOffset = -1.5f;
    // Tra
    private float inputTX = 0;
    private float inputTY = 0;
    private float offsetTX = 0;
    private float offsetTY = 0;

    private Vector3 fixedPos = Vector3.zero;
    private bool selectTarget = false;

    private float duration = 1;
    /// <summary>
    /// Transition progress from 0 to 1, advanced by deltaTime / duration each frame; ChangeState
    /// resets it to 0.
    /// </summary>
    private float factorX = 0;
    private float factorXX = 1;
    private float factorXXX = 0;
    /// <summary>
    /// False while a transition started by ChangeState is running; the finish event fires when it
    /// turns true.
    /// </summary>
    private bool isFinish = true;

    /// <summary>
    /// Pose captured when a transition starts; the blends run from here toward the target.
    /// </summary>
    private float startDis = 0;
    private Vector3 startPosition;
    private Quaternion startRotation;

    private Vector3 oldDir;
    private Vector3 targetPos;
    private Quaternion targetRot;

    public bool Init
    {
        // True once ChangeState has moved out of Default, which Update skips entirely.
        get { return state != SWDCameraState.Default; }
    }

    void Awake()
    {
        Instance = this;
        cameraT = m_Camera.transform;
        offsetS = m_Camera.fieldOfView;
        // viewOffset is a quadratic in the aspect ratio clamped to [1, 1.8]: 1.0 gives about
        // -10.01 and 1.8 about -1.32.
        float rate = NGUITools.screenSize.x / NGUITools.screenSize.y;
        rate = Mathf.Clamp(rate, 1f, 1.8f);
        viewOffset = (float)(17.976 * rate - 2.54 * rate * rate - 25.447);
        m_ImageEffect = m_Camera.GetComponent<ImageEffect_BlurAndHollow>();
        if (m_ImageEffect != null)
            m_ImageEffect.enabled = false;
    }

    public void SetCameraPos(Vector3 rotateCenter, Quaternion tarRrotate, Vector3 fixedPos, int durationIndex, float defaultOffsetS)
    {
        inputS = 0;
        inputTX = 0;
        inputTY = 0;
        this.rotateCenter = rotateCenter;
        rotateDis = Vector3.Distance(rotateCenter, fixedPos);
        this.fixedPos = fixedPos;
        // durationIndex must be a valid index into durationArray.
        duration = durationArray[durationIndex];
        this.defaultOffsetS = defaultOffsetS;
        oldDir = fixedPos - rotateCenter;

        targetPos = fixedPos;
        targetRot = tarRrotate;

        // Snaps straight to the target pose and marks the transition done, so nothing animates
        // until ChangeState starts a new one.
        cameraT.position = fixedPos;
        cameraT.rotation = tarRrotate;
        startDis = rotateDis;
        startPosition = cameraT.position;
        startRotation = cameraT.rotation;
        factorX = 1f;
        factorXXX = 1;
        isFinish = true;
        selectTarget = false;
        factorXX = 1;
        if (m_ImageEffect != null)
            m_ImageEffect.enabled = false;

    }

    public void ChangeTarget(Vector3 rotateCenter, Quaternion tarRrotate, Vector3 fixedPos, int durationIndex, float defaultOffsetS)
    {
        inputS = 0;
        inputTX = 0;
        inputTY = 0;
        if (isFinish)
        {
            if (this.rotateCenter == Vector3.zero)
                oldDir = cameraT.position - rotateCenter;
            else
                oldDir = cameraT.position - this.rotateCenter;
        }
        // Only the destination changes here; the current pose and progress stay, so a ChangeState
        // call is needed to restart the ease from where the camera is.
        this.rotateCenter = rotateCenter;
        rotateDis = Vector3.Distance(rotateCenter, fixedPos);
        this.fixedPos = fixedPos;
        duration = durationArray[durationIndex];
        this.defaultOffsetS = defaultOffsetS;

        targetPos = fixedPos;
        targetRot = tarRrotate;
    }


    public void ChangeState(SWDCameraState state)
    {
        this.state = state;
        // Start distance and pose come from the camera's current place relative to the current
        // center, and progress restarts at 0.
        Vector3 s = rotateCenter - cameraT.position;
        startDis = s.magnitude;
        startPosition = cameraT.position;
        startRotation = cameraT.rotation;
        factorX = 0;
        factorXXX = 0;
        isFinish = false;
    }

    public void SelectTarget(bool value)
    {
        // Repeated calls with the same value do nothing; a change toggles the image effect, if the
        // camera has one.
        if (selectTarget == value) return;
        selectTarget = value;
        factorXX = 0;
        if (m_ImageEffect != null)
            m_ImageEffect.enabled = value;
    }

    void Update()
    {
        // Default does nothing; Free runs FreeSupplement and Fixed runs Fixed.
        switch (state)
        {
            case SWDCameraState.Default:
                break;
            case SWDCameraState.Free:
                FreeSupplement();
                break;
            case SWDCameraState.Fixed:
                Fixed();
                break;
        }
    }

    public void SetInputT(Vector2 v)
    {
        if (state == SWDCameraState.Free)
        {
            // Ignored outside Free. With offsetTRate 0.1, an input of 20 becomes 2 degrees of yaw
            // on the next frame.
            inputTX = v.x * offsetTRate;
            inputTY = v.y * offsetTRate;
        }
    }

    public void SetInputS(float s)
    {
        if (state == SWDCameraState.Free)
        {
            // With offsetSRate 2, s = 0.5 adds 1 degree of FOV on the next frame, then decays.
            inputS = s * offsetSRate;
        }
    }

    private void Free()
    {
        factorX += Time.deltaTime / duration;
        isFinish = factorX > 1;
        factorX = Mathf.Clamp01(factorX);
        float a = 0;
        if (inputS == 0)
        {
            a = animationCurve1.Evaluate(factorX);
            offsetS = offsetS * (1 - a) + defaultOffsetS * a;
            m_Camera.fieldOfView = offsetS;
        }
        else
        {
            offsetS += inputS;
            offsetS = Mathf.Clamp(offsetS, viewMin, viewMax);
            m_Camera.fieldOfView = offsetS;
            inputS = Mathf.Lerp(inputS, 0, stopSSmooth);
        }
		
        if (inputTX == 0 && inputTY == 0)
        {
			a = animationCurve2.Evaluate(factorX);
			cameraT.position =startPosition * (1 - a)  + targetPos * a;
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            a = animationCurve3.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, targetRot, a);
        }
        else
        {
            Vector3 dir = rotateCenter - cameraT.position;
            Vector3 projectPos = Vector3.ProjectOnPlane(dir, Vector3.up);
            offsetTX = Vector3.SignedAngle(Vector3.forward, projectPos, Vector3.up);
            offsetTX = (offsetTX > 0 ? offsetTX : offsetTX + 360);
            offsetTY = Vector3.Angle(Vector3.up, dir) + 90;
            offsetTX += inputTX;
            offsetTY -= inputTY;
            offsetTX %= 360;
            offsetTY = Mathf.Clamp(offsetTY, viewYMin, viewYMax);
            Quaternion offsetRot = Quaternion.Euler(offsetTY, offsetTX, 0);

            a = animationCurve2.Evaluate(factorX);
            float dis = startDis * (1 - a) + rotateDis * a;
            Vector3 offsetPos = Vector3.forward * dis;
            cameraT.position = rotateCenter + offsetRot * offsetPos;
            inputTX = Mathf.Lerp(inputTX, 0, stopTSmooth);
            inputTY = Mathf.Lerp(inputTY, 0, stopTSmooth);

            offsetRot = Quaternion.LookRotation(rotateCenter - cameraT.position);
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            a = animationCurve3.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, offsetRot, a);

        }
    }

    private void FreeSupplement()
    {
        // With duration 1 and deltaTime 0.02, the transition takes 50 frames.
        factorX += Time.deltaTime / duration;
        // The finish event fires only on the frame progress first passes 1 after ChangeState;
        // after that, isFinish just stays true.
        if (!isFinish)
        {
            isFinish = factorX > 1;
            if (isFinish)
            {
                GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnShenWangDianCameraFinish);
            }
        }
        else
        {
            isFinish = factorX > 1;
        }
        // Clamped so the curves are sampled only within [0, 1].
        factorX = Mathf.Clamp01(factorX);
        float a = 0;
        if (inputS == 0)
        {
            a = animationCurve1000.Evaluate(factorX);
            // Blends from the current FOV, not the starting one, every frame; once the curve
            // reaches 1, the FOV equals defaultOffsetS.
            offsetS = offsetS * (1 - a) + defaultOffsetS * a;
            m_Camera.fieldOfView = offsetS;
        }
        else
        {
            // Zoom: add the input, keep FOV within viewMin..viewMax, then shrink the input by
            // stopSSmooth (0.2 leaves 80%) so zoom coasts to a stop.
            offsetS += inputS;
            offsetS = Mathf.Clamp(offsetS, viewMin, viewMax);
            m_Camera.fieldOfView = offsetS;
            inputS = Mathf.Lerp(inputS, 0, stopSSmooth);
        }

        // No drag: move and turn along the straight blend from the start pose to the target pose.
        if (inputTX == 0 && inputTY == 0)
        {
            a = animationCurve2000.Evaluate(factorX);
            cameraT.position = startPosition * (1 - a) + targetPos * a;
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            a = animationCurve3000.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, targetRot, a);
        }
        else
        {
            // Drag: read the camera's current yaw and pitch around the center, add the input, and
            // rebuild the position on a sphere around rotateCenter.
            Vector3 dir = rotateCenter - cameraT.position;
            Vector3 projectPos = Vector3.ProjectOnPlane(dir, Vector3.up);
            // Yaw of the horizontal direction to the center; values at or below 0 get 360 added.
            offsetTX = Vector3.SignedAngle(Vector3.forward, projectPos, Vector3.up);
            offsetTX = (offsetTX > 0 ? offsetTX : offsetTX + 360);
            // Pitch is 90 plus the angle from up, so a level camera gets 180. With the center
            // straight along world forward, Euler(180, 360, 0) maps forward to back, which puts
            // the camera at the center minus forward times the distance, exactly where it already
            // is.
            offsetTY = Vector3.Angle(Vector3.up, dir) + 90;
            offsetTX += inputTX;
            offsetTY -= inputTY;
            // Keeps yaw below 360 after the input is added.
            offsetTX %= 360;
            offsetTY = Mathf.Clamp(offsetTY, viewYMin, viewYMax);
            Quaternion offsetRot = Quaternion.Euler(offsetTY, offsetTX, 0);

            a = animationCurve2000.Evaluate(factorX);
            // Orbit radius eases from the distance captured at ChangeState to the target distance.
            float dis = startDis * (1 - a) + rotateDis * a;
            Vector3 offsetPos = Vector3.forward * dis;
            cameraT.position = rotateCenter + offsetRot * offsetPos;
            // Drag input coasts to a stop the same way as zoom.
            inputTX = Mathf.Lerp(inputTX, 0, stopTSmooth);
            inputTY = Mathf.Lerp(inputTY, 0, stopTSmooth);

            // Face the center; until the rotation curve reaches 1, the result still partly keeps
            // the start rotation.
            offsetRot = Quaternion.LookRotation(rotateCenter - cameraT.position);
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
           a = animationCurve3000.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, offsetRot, a);
        }
    }

    private void Fixed()
    {
        // Animates only until the transition finishes; after that, the camera is left alone.
        if (!isFinish)
        {
			factorX += Time.deltaTime / duration;
			isFinish = factorX > 1;
			factorX = Mathf.Clamp01(factorX);
			float a = animationCurve10.Evaluate(factorX);
			offsetS = offsetS * (1 - a) + defaultOffsetS * a;
			m_Camera.fieldOfView = offsetS;
			a = animationCurve20.Evaluate(factorX);
			// Position and rotation blend from the start pose to fixedPos and targetRot.
			cameraT.position = startPosition * (1 - a) + fixedPos * a;
			a = animationCurve30.Evaluate(factorX);
            Quaternion rot = Quaternion.LookRotation(rotateCenter - cameraT.position);
            cameraT.rotation = Quaternion.Slerp(startRotation, targetRot, a);
            inputTX = 0.01f;
            // On the finishing frame, progress is pinned to 1 and the finish event fires once.
            if (isFinish)
            {
                factorX = 1;
                factorXX = 1;
                factorXXX = 1;
                GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnShenWangDianCameraFinish);
            }
        }
    }
}
