/*
 * Keeps one scene-wide camera rig that owns a Unity Camera and three controller components: a 3D
 * RPG camera, a 2D RPG camera and a chat camera. Whichever controller is enabled counts as the
 * current camera type. Awake stores the instance in the static inst, destroying any earlier one,
 * caches the child components and reads the image effects off the Camera; the static helpers all
 * go through inst, so Awake must have run first. BeginChat saves the view and switches to the chat
 * controller, and EndChat restores the rotation and switches back to the 3D controller. The
 * remaining methods drive field of view, culling mask, far clip, fog and blur, tweening the blur
 * values with DOTween.
 */
using UnityEngine;
using System;

using DG.Tweening;

using UnityStandardAssets.ImageEffects;

[ExecuteInEditMode]
public class MainCamera : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the newest instance; every static member below dereferences it, so they need
    /// an instance to have awoken first.
    /// </summary>
    public static MainCamera inst { get; private set; }
    /// <summary>
    /// Camera type active before entering chat or story, recorded on the first switch; -1 until
    /// then.
    /// </summary>
    static int lastCamType = -1;

    public Transform eye;

    static BaseStoryCamera _storyInst;

    /// <summary>
    /// 主摄像机引用的目标
    /// </summary>
    /// <value>The target.</value>
    public GameObject target
    {
        get
        {
            // In chat mode this is whatever the chat camera follows, or null when it follows
            // nothing; in every other mode, including when no controller is enabled, it is the 2D
            // camera's target.
            if (cameraType == (int)CameraType.Chat)
            {
                return this.chatCam.mTarget?.gameObject;
            }
            else
                return this.rpgCam2.target;
        }
        set
        {
            if (cameraType == (int)CameraType.Chat)
            {
                this.chatCam.SetTarget(value.transform);
            }
            else
            {
                // Outside chat mode both RPG controllers get the target, so a later switch between
                // 2D and 3D keeps following the same object; null is written straight to the 3D
                // camera because SetTarget takes a Transform.
                this.rpgCam2.target = value;

                if (value == null)
                {
                    this.rpgCam3D.target = null;
                }    
                else
                {
                    this.rpgCam3D.SetTarget(value.transform);
                }
            }
        }
    }


    public Camera cam { get; private set; }
    public RpgCamera rpgCam2 { get; private set; }
    public SimpleRpgCamera rpgCam3D { get; private set; }
    public ChatCamera chatCam { get; private set; }

    /// <summary>
    /// 取最新的摄像机对象， 
    /// 改写此类后要注意外部是否需要重新取摄像机对象
    /// 
    /// 因为切换摄像机时摄像机对象也会更换，
    /// 而取Camera.main每次都需要找遍场景里的对象
    /// 所以取这里的摄像机对象比较快K
    /// </summary>
    public static Camera camera
    {
        get
        {
            // Unity's bool check on inst treats a destroyed instance as absent, so that case also
            // falls back to Camera.main.
            if (inst && inst.cam != null)
            {
                return inst.cam;
            }
            else
            {
                return Camera.main;
            }
        }
        private set { }
    }

    public static BaseStoryCamera storyInst
    {
        get
        {
            return _storyInst;
        }
        private set { }
    }

    // 第一次被加载时
    void Awake()
    {
        // Only one rig stays alive: a newer instance destroys the whole GameObject of the older
        // one.
        if (inst != null)
            UnityEngine.Object.Destroy(inst.gameObject);
        inst = this;

        // The true argument includes inactive children, so disabled controllers are still found
        // and switchCamera can enable them later.
        cam = transform.GetComponentInChildren<Camera>(true);
        rpgCam2 = this.GetComponentInChildren<RpgCamera>(true);
        rpgCam3D = this.GetComponentInChildren<SimpleRpgCamera>(true);
        chatCam = this.GetComponentInChildren<ChatCamera>(true);

        // Init reads components off cam, so it has to come after cam is cached.
        Init();
    }

	void OnEnable()
	{
	}
	void OnEnable_()
    {
    }


    void OnDisable()
    {
    }

    // note:这里的相机只是我的所用的三种摄像机的类型
    static public int cameraType
    {
        get
        {
            // Checked in this order, so if several controllers are enabled at once, 3D wins over
            // 2D, which wins over chat; -1 means none is enabled.
            if (inst.rpgCam3D.enabled) return (int)CameraType.RPG3D;
            if (inst.rpgCam2.enabled) return (int)CameraType.RPG2D;
            if (inst.chatCam.enabled) return (int)CameraType.Chat;

            return -1;
        }
        set
        {
            switchCamera(value);
        }
    }

    static public void switchCamera(bool isStory)
    {
        if (isStory)
        {
            if (cameraType != (int)CameraType.Story)    //确保之前不是剧情镜头
            {
                //这里一定要记录，不然会使chat摄像机
                lastCamType = cameraType;
                // switchCamera has no Story branch, so this call disables all three controllers.
                switchCamera((int)CameraType.Story);
            }
        }
        else
        {
            switchCamera((int)CameraType.RPG3D);
        }
    }
    static public void switchCamera(int camType)
    {
        Debug.Log("MainCmaera.switchCamera--camType==" + camType);

        // Each controller is set on its own, so only the matching one ends up enabled; a value
        // that matches none, such as Story or -1, disables all three.
        if (camType == (int)CameraType.RPG3D)
            inst.rpgCam3D.enabled = true;
        else
            inst.rpgCam3D.enabled = false;

        if (camType == (int)CameraType.RPG2D)
            inst.rpgCam2.enabled = true;
        else
            inst.rpgCam2.enabled = false;

        if (camType == (int)CameraType.Chat)
            inst.chatCam.enabled = true;
        else
            inst.chatCam.enabled = false;
    }


    /// <summary>
    /// View saved when a chat begins; isSaveCamData lets each save be restored only once.
    /// </summary>
    Vector3 saveCameraPos = Vector3.zero;
    Quaternion saveCameraRoto = Quaternion.identity;
    bool isSaveCamData = false;

    void SaveCamTransData()
    {
        // Position comes from eye, while rotation comes from the Camera's own transform.
        saveCameraPos = eye.position;
        saveCameraRoto = this.cam.transform.rotation;
        isSaveCamData = true;
    }

    void SetCameraTransFromSaveData()
    {
        // With no pending save nothing is restored, so a second EndChat leaves the rotation as it
        // is.
        if (!isSaveCamData)
            return;

        this.cam.transform.rotation = saveCameraRoto;
        isSaveCamData = false;
    }

    /// <summary>
    /// 摄像机注视的地方设置好后使用
    /// </summary>
    /// <param name="target"></param>
    public static void BeginChat(
         Transform target
        , bool IsCloseLerpDiaLog //是否关掉镜头插值不平滑的切换摄像机
        , float fDisX
        , float fDisZ
        , float fDisY
        , float fRotaY
        , float fRotaX
        , float modelRot)
    {

        // Saving and recording happen only on the first switch into chat, so a second BeginChat
        // during a chat keeps the pre-chat view instead of saving the chat view.
        if (MainCamera.cameraType != (int)CameraType.Chat)
        {
            inst.SaveCamTransData();
            lastCamType = cameraType;
            MainCamera.switchCamera((int)CameraType.Chat);
        }

        // Called on every BeginChat, including repeated ones, so a running chat can be retargeted
        // or re-framed.
        inst.chatCam.BeginChat(
            target                //没有目标时会看第一个目标
        , IsCloseLerpDiaLog
            , fDisX
            , fDisZ
            , fDisY
             , fRotaY
             , fRotaX
             , modelRot);
    }

    public static void EndChat(Transform target)
    {
        //只设了旋转 ，下次再设偏移
        MainCamera.inst.SetCameraTransFromSaveData();
        //放前面会有2个画面显示，相机切换对话结束时插到index5层有延时
        MainCamera.switchCamera((int)CameraType.RPG3D);
        inst.rpgCam3D.SetCamFakeDistanceWithOutChat();

        inst.chatCam.EndChat(target);
    }

    FieldOfViewAnim fovAnim;
    UnityStandardAssets.ImageEffects.BlurOptimized blurEff;
    RadialBlurEffect1 radialBlurEff;
    float initCamFar;
    #region ImageEff
    void Init()
    {
        // Stored once here so SetFarClip(true) can restore the far clip after it has been
        // shortened.
        initCamFar = cam.farClipPlane;
        fovAnim = cam.GetComponent<FieldOfViewAnim>();
        blurEff = cam.GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>();
        radialBlurEff = cam.GetComponent<RadialBlurEffect1>();
    }

    public void PlayFovAnim(float dealy, float duration, float fov)
    {

        // Does nothing when the Camera has no FieldOfViewAnim component.
        if (fovAnim != null)
        {
            fovAnim.Play(dealy, duration, fov);
        }
    }

    public void SetCullingMask(int layer, bool value)
    {
        if (layer < 0 || layer > 32) return;
        if (!value)
        {
            // Clearing ANDs with the inverted bit, so for layer 5 only the bit worth 32 is removed
            // and other layers stay as they were; setting ORs the same bit in.
            this.cam.cullingMask &= ~(1 << layer);
        }
        else
        {
            this.cam.cullingMask |= (1 << layer);
        }
    }

    public void SetFarClip(bool open)
    {
        if (cam != null)
        {
            if (open)
            {
                // Open restores the far clip read in Init and turns global fog on; closed shortens
                // the view to 10 units and turns fog off.
                cam.farClipPlane = initCamFar;
                RenderSettings.fog = true;
            }
            else
            {
                cam.farClipPlane = 10;
                RenderSettings.fog = false;
            }
        }
    }

    /// <summary>
    ///径向模糊用于塔防模块
    /// </summary>
    /// <param name="enabled"></param>
    /// <param name="blurFactor"></param>
    /// <param name="centerSize"></param>
    public void SetBlur(bool enabled, float blurFactor, float centerSize)
    {
        if (cam != null)
        {
            // Looks the component up on each call instead of using the cached radialBlurEff.
            RadialBlurEffect1 radial = cam.GetComponent<RadialBlurEffect1>();
            if (radial != null)
            {
                radial.enabled = enabled;
                // Inputs are clamped to 0..1 and then scaled, so blurFactor lands in 0..0.1 and
                // the center size in 0..0.2; for example 0.5 gives 0.05 and 0.1.
                radial.blurFactor = Mathf.Clamp01(blurFactor) * 0.1f;
                radial.blurCenterSize = Mathf.Clamp01(centerSize) * 0.2f;
            }
        }
    }
    public void PlayBlurAnim(float blurFactorStart, float blurFactorEnd, float duration = -1)
    {
        if (cam != null)
        {
            if (radialBlurEff != null)
            {
                // Animates only when the radial blur is already enabled and a positive duration is
                // given, so the default -1 does nothing.
                if (radialBlurEff.enabled && duration > 0)
                {
                    blurFactorStart = Mathf.Clamp01(blurFactorStart) * 0.1f;
                    blurFactorEnd = Mathf.Clamp01(blurFactorEnd) * 0.1f;
                    // Killing with complete set to true jumps any running tween on this effect to
                    // its end first, so two tweens never write blurFactor at once.
                    DOTween.Kill(radialBlurEff, true);
                    DOTween.To(() => blurFactorStart, x =>
                    {
                        if (radialBlurEff != null)
                            radialBlurEff.blurFactor = x;
                    }, blurFactorEnd, duration)
                    .SetEase(Ease.Linear)
                    .OnComplete(() =>
                    {
                        // Writes the exact end value once the tween finishes.
                        if (radialBlurEff != null)
                            radialBlurEff.blurFactor = blurFactorEnd;
                    }).SetTarget(radialBlurEff);
                }
            }
        }
    }
    /// <summary>
    /// 摄像机径向模糊 用于塔防 不扭曲角色
    /// </summary>
    /// <param name="enabled"></param>
    public void SetCamBlur(bool enabled)
    {
        if (cam != null)
        {
            // Acts only on a real change of state, so repeated calls with the same value do not
            // restart the tween.
            if (blurEff != null && blurEff.enabled != enabled)
            {
                DOTween.Kill(blurEff, true);
                if (enabled)
                {
                    // The effect is switched on before blurSize grows from 0 to 2 over 0.8 s; when
                    // disabling, blurSize shrinks from 2 to 0 over 0.3 s and the effect is
                    // switched off only on completion, so the fade-out stays visible.
                    blurEff.enabled = enabled;
                    DOTween.To((v) =>
                    {
                        blurEff.blurSize = v;
                    }, 0f, 2f, 0.8f).SetTarget(blurEff);
                }
                else
                {
                    DOTween.To((v) =>
                    {
                        blurEff.blurSize = v;
                    }, 2f, 0f, 0.3f).SetTarget(blurEff).onComplete = () =>
                    {
                        blurEff.enabled = false;
                    };
                }
            }
        }
    }

    public bool EnableColorGrading(bool enable, bool isReset = false)
    {
        return false;
    }
    public void TweenColorGrading(float exposure, float temperature, float tint
                                , float HUE, float saturation, float contrast, float duration = 1)
    {   
    }
    #endregion
}
