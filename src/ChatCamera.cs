/*
 * Frames an NPC conversation. BeginChat turns the NPC and records its layer, moves its skinned
 * renderers onto layer 6, and calls SetCullingMask(..., false) for six camera layers. It also
 * forces a 50-degree FOV and shows a blur camera. EndChat turns the target, passes true for those
 * layers, restores the renderer layers and the FOV, and hides the blur. Every frame, Update places
 * this object at an offset in the target's own axes and aims the main camera near the target. The
 * blur camera is built once in OnEnable from a Resources prefab and copies the main camera's pose
 * and depth.
 */
using UnityEngine;

public class ChatCamera : MonoBehaviour
{
    //预览模型
    GameObject modelObj;
    LayerMask lmCamMask;
    public GameObject blurCamObj;
    Camera blurCam;
    public float xDis;
    public float zDis;
    public float yDis;
    public float yRota;
    public float xRota;
    public float zRota;
    public Transform mTarget;
    public Camera mainCam;
    Transform _t;
    bool m_IsCloseLerpDiaLog = false;
    /// <summary>
    /// -1 means no FOV recorded yet; BeginChat records the main camera FOV only in that case, so
    /// later chats keep the first recorded value, which EndChat restores.
    /// </summary>
    float mainCamOriginField = -1;
    /// <summary>
    /// Layer of the chat target's root object, or -1 before any chat; ResetActorLayer writes it
    /// back onto renderers that are still on layer 6.
    /// </summary>
    int targetLayer = -1;
    /// <summary>
    /// Eased offsets used when close mode is off; EndChat resets them to these starting values, so
    /// each chat eases in from the same place.
    /// </summary>
    public float lerpzDis = 5; 
    public float lerpyDis = 2.5f;
    public float currentNpcDownValue = 0f;
    public float npcDownValue = 4f;
    
    private void Awake()
    {
        _t = transform;
    }

    private void OnEnable()
    {
        CreateBlurCam();
    }

    public void BeginChat(Transform target, bool IsCloseLerpDiaLog, float fDisX, float fDisZ, float fDisY, float fRotaY, float fRotaX,float modelRot)
    {
        if (target == null)
        {
            return;
        }
        m_IsCloseLerpDiaLog = IsCloseLerpDiaLog;
        //npc朝向
        target.transform.rotation = Quaternion.Euler(0f, modelRot, 0f);
        // Restore the previous target's renderers before SetChatInfo overwrites targetLayer; after
        // that, the old layer value would be lost.
        if (mTarget != null && target != mTarget && targetLayer != -1)
            ResetActorLayer();
        SetTarget(target);
        SetChatInfo(fDisX, fDisY, fDisZ, fRotaX, fRotaY, target.gameObject.layer);
		//设置相机相关参数
		SetCamTransData();
		SetBoxBlurColorValue(true);
		CameraEffectManager.instance.ShowBoxBlur(1);
        SetModelObj(target.gameObject);
        //设置摄像机层级
        SkinnedMeshRenderer[] actorList = modelObj.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < actorList.Length; i++)
        {
            if (actorList[i].gameObject.layer == 3)
                continue;
            actorList[i].gameObject.layer = 6;
        }

        if (mainCamOriginField == -1)
            mainCamOriginField = mainCam.fieldOfView;

        MainCamera.inst.SetCullingMask((int)ECameraLayer.ECL_Main, false);
        MainCamera.inst.SetCullingMask((int)ECameraLayer.ECL_HeightMap, false);
        MainCamera.inst.SetCullingMask((int)ECameraLayer.ECL_TerrainUI, false);
        MainCamera.inst.SetCullingMask((int)ECameraLayer.ECL_SceneAvatarNode, false);
        MainCamera.inst.SetCullingMask((int)ECameraLayer.ECL_HoverNPC, false);
        MainCamera.inst.SetCullingMask((int)ECameraLayer.ECL_Player, false);
        mainCam.fieldOfView = 50;
    }
    public void EndChat(Transform target)
    {
        currentNpcDownValue = 0;
        // Turns mTarget toward target on the horizontal plane: using mTarget's own height and
        // zeroing y gives a yaw-only LookRotation.
        Vector3 tempNpc = new Vector3(target.position.x, mTarget.position.y, target.position.z);
        Vector3 tempNpcDir = tempNpc - mTarget.position;
        tempNpcDir.y = 0;
        mTarget.rotation = Quaternion.LookRotation(tempNpcDir);

        MainCamera.inst.SetCullingMask((int)ECameraLayer.ECL_Main, true);
        MainCamera.inst.SetCullingMask((int)ECameraLayer.ECL_HeightMap, true);
        MainCamera.inst.SetCullingMask((int)ECameraLayer.ECL_TerrainUI, true);
        MainCamera.inst.SetCullingMask((int)ECameraLayer.ECL_SceneAvatarNode, true);
        MainCamera.inst.SetCullingMask((int)ECameraLayer.ECL_HoverNPC, true);
        MainCamera.inst.SetCullingMask((int)ECameraLayer.ECL_Player, true);
        ResetActorLayer();
        if (mainCamOriginField != -1)
        {
            mainCam.fieldOfView = mainCamOriginField;
        }
        SetBoxBlurColorValue(false);
        CameraEffectManager.instance.HideBoxBlur();
        SetBlurCam(false);

        lerpzDis = 5;
        lerpyDis = 2.5f;
    }
    void ResetActorLayer()
    {
        if (mTarget == null)
            return;
        SkinnedMeshRenderer[] actorList = mTarget.GetComponentsInChildren<SkinnedMeshRenderer>();
        for (int i = 0; i < actorList.Length; i++)
        {
            if (actorList[i].gameObject.layer == 6)
            {
                actorList[i].gameObject.layer = targetLayer;
            }
        }
    }
    public void SetChatInfo(float fDisX, float fDisY, float fDisZ, float fRotaX, float fRotaY, int nLayer)
    {
        xDis = fDisX;
        zDis = fDisZ;
        yDis = fDisY;
        yRota = fRotaY;
        xRota = fRotaX;
        targetLayer = nLayer;
        // Also shows the blur camera, which BeginChat relies on.
        SetBlurCam(true);
    }

    void ResetCamData()
    {
        targetLayer = -1;
        mainCamOriginField = -1;
        m_IsCloseLerpDiaLog = false;
    }

    
	void SetBoxBlurColorValue(bool isSet)
	{
	}

    public void SetModelObj(GameObject vGo)
    {
        modelObj = vGo;
    }
    private void Update()
    {
        // Runs every frame; SetCamTransData returns at once while no target is set.
        SetCamTransData();
    }

    private void SetCamTransData()
    {
        if (mTarget == null)
            return;
        
        Vector3 t = Vector3.zero;
        if (m_IsCloseLerpDiaLog)
        {
            // Close mode: jump straight to the offset along the target's right, forward and up
            // axes.
            t = mTarget.position + mTarget.right * xDis
                                  + mTarget.forward * zDis + mTarget.up * yDis;
        }
        else
        {
            // Otherwise ease toward zDis and yDis. At deltaTime 0.02 the factor is 0.06, so
            // lerpzDis 5 with zDis 2 becomes 5 + (2 - 5) * 0.06 = 4.82 this frame.
            lerpzDis = Mathf.Lerp(lerpzDis, zDis, Time.deltaTime * 3);
            lerpyDis = Mathf.Lerp(lerpyDis, yDis, Time.deltaTime * 3);
            t = mTarget.position + mTarget.right * xDis
                          + mTarget.forward * lerpzDis + mTarget.up * lerpyDis;
        }
            
        _t.transform.position = t;
        // Aim point: the target position moved xRota along its right axis and yRota up; zRota is
        // not used here.
        Vector3 length = mTarget.position + mTarget.right * xRota
            + mTarget.up * yRota;
        mainCam.transform.LookAt(length);

		//为了实现镜头中直接出来高斯模糊背景
		if (blurCamObj != null)
		{
			// Copied after LookAt so the blur camera matches this frame's final orientation.
			blurCamObj.transform.position = mainCam.transform.position;
			blurCamObj.transform.rotation = mainCam.transform.rotation;
		}
	}

    void CreateBlurCam()
    {
        if (blurCamObj == null)
        {
            // Created only once; DontDestroyOnLoad keeps it across scene loads, and OnDestroy
            // removes it.
            blurCamObj = Instantiate(Resources.Load("Prefabs/TaskTalkCamera")) as GameObject;
            DontDestroyOnLoad(blurCamObj);
        }
        if (blurCam == null)
        {
            blurCam = blurCamObj.GetComponent<Camera>();
        }
        // Re-read on each enable; the blur camera then starts hidden until SetChatInfo shows it.
        mainCam = MainCamera.inst.cam;
        SetBlurCam(false);
    }

    public void SetBlurCam(bool b)
    {
        // Only toggles on a change; when shown, the blur camera takes the main camera's depth, so
        // blurCam must already exist from CreateBlurCam.
        if (blurCamObj.gameObject.activeSelf != b)
            blurCamObj.gameObject.SetActive(b);
        if (b)
        {
            blurCam.depth = mainCam.depth;
        }
    }

    public void SetTarget(Transform target)
    {
        mTarget = target;
    }
    public void OnDestroy()
    {
        if (blurCamObj)
        {
            DestroyImmediate(blurCamObj);//Mono会缓存料，，需要手动释放
        }
    }
}
