/*
 * Runs a full-screen loading cover. Awake reads a player-data flag once and uses it to pick one of
 * two backdrop objects and one of two effect prefabs. While enabled, the component listens for
 * fade-in, fade-out, loading begin/end and progress events. Fade-in plays tween group 1 and shows
 * the effect. Fade-out plays group 0, and the TweenAlpha finish hooks run the caller's callbacks.
 * When loading ends, the component fades out with CameraIn as the callback, which eases the camera
 * behind the main player before unlocking it and firing the main-UI mask event.
 */
using System.Collections.Generic;
using Games;
using Games.LogicObj;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityObject = UnityEngine.Object;

public class LoadingEffectLogic : ComponentBase
{
    /// <summary>
    /// Becomes true only once OnFadeOutTweenEnd has run; OnEnable and FaceOut reset it, and
    /// OnDisable reads it to decide whether it must release the camera lock itself.
    /// </summary>
    bool m_IsEndCallBack = false;
    // 封面在暗下来后回调
    EventDelegate.Callback m_BeginCallBack = null;    

    // 特效在亮起来后回调
    EventDelegate.Callback m_EndCallBack = null;

    UILabel m_ProgressLabel;
    GameObject m_EffectPrefab1;
    GameObject m_EffectPrefab2;
    GameObject m_Tex1;
    GameObject m_Tex2;
    GameObject m_Effect;
    GameObject m_EffectRoot;

    /// <summary>
    /// Read once in Awake; when true, the component uses the second backdrop and prefab and skips
    /// the camera placement and the easing coroutine.
    /// </summary>
    private bool bSpecChange = false;

    public override void Awake()
    {
        // Kept as a private copy because OnLoadingEnd clears the pool flag while this instance
        // still needs the choice.
        bSpecChange = GameManager.gameManager.PlayerDataPool.FinishSpecMission;

        InitAttr();

        if (bSpecChange)
        {
            m_Tex1.SetActive(false);
            m_Tex2.SetActive(true);        
            UIManager.SetLabelColor(m_ProgressLabel, "[fffffff]");
            m_Effect = NGUITools.AddChild(m_EffectRoot, m_EffectPrefab2);
        }
        else
        {
            m_Tex1.SetActive(true);
            m_Tex2.SetActive(false);
            m_Effect = NGUITools.AddChild(m_EffectRoot, m_EffectPrefab1);
        }        
        // The instance stays hidden until FaceIn shows it.
        m_Effect.SetActive(false);

        m_ProgressLabel.gameObject.SetActive(false);

        // Children inherit this scale, so the instantiated effect is sized by it too.
        Vector3 vAdapterScale = Utils.GetAdapterScale();
        m_EffectRoot.transform.localScale = vAdapterScale;
        // Registers the event handlers and resets callback state as soon as setup is done.
        OnEnable();
    }

    private void InitAttr()
    {
        // The attribute lists are read by fixed position: label 0, and game objects 0 (root), 1
        // and 2 (prefabs), and 3 and 4 (backdrops), so the prefab must keep that order.
        var vAttr = GetAttrList();
        m_ProgressLabel = vAttr.m_lstLabel[0];
        m_EffectRoot = vAttr.m_lstGameObj[0];
        // GetComponents得到的tween的顺序是不固定的，和代码里定义Flag的顺序度相反
        TweenAlpha[] vTweens = vAttr.m_lstGameObj[0].GetComponents<TweenAlpha>();

        // With only one TweenAlpha on the root, only the fade-in hook is attached, and
        // OnFadeOutTweenEnd never runs.
        if (0 < vTweens.Length)
        {
            vTweens[0].onFinished.Add(new EventDelegate(OnFadeInTweenEnd));
        }

        if (1 < vTweens.Length)
        {
            vTweens[1].onFinished.Add(new EventDelegate(OnFadeOutTweenEnd));
        }
        m_EffectPrefab1 = vAttr.m_lstGameObj[1];
        m_EffectPrefab2 = vAttr.m_lstGameObj[2];
        m_Tex1 = vAttr.m_lstGameObj[3];
        m_Tex2 = vAttr.m_lstGameObj[4];
    }

    public override void OnEnable()
    {
        // 打开loading page的过程由其自己管理控制相机拖动，管理完过程由CharControl.UpdateInput()管理。
        GuestureHandler.instance.Dragging = false;

        m_IsEndCallBack = false;
        m_EndCallBack = null;

        CEventManager.Instance.RegisterEvent<EventDelegate.Callback>(EEventType.Event_ShowLoadingFaceIn, FaceIn);
        CEventManager.Instance.RegisterEvent<EventDelegate.Callback>(EEventType.Event_ShowLoadingFaceOut, FaceOut);
        CEventManager.Instance.RegisterEvent(EEventType.Event_LoadingBegin, LoadingBegin);
        CEventManager.Instance.RegisterEvent(EEventType.Event_LoadingEnd, LoadingEnd);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetLoadingProgress, SetLoadingProgress);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<EventDelegate.Callback>(EEventType.Event_ShowLoadingFaceIn, FaceIn);
        CEventManager.Instance.UnRegisterEvent<EventDelegate.Callback>(EEventType.Event_ShowLoadingFaceOut, FaceOut);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LoadingBegin, LoadingBegin);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LoadingEnd, LoadingEnd);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetLoadingProgress, SetLoadingProgress);

        // If the fade-out finish never ran, nothing else in this code clears the camera lock, so
        // it is cleared here.
        if (!m_IsEndCallBack)
        {
            CameraLogic.Instance.m_bIsLock = false;
        }

        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;

        // For a dead player, another loading page is shown and tip UIs are closed; the main UI is
        // closed once that page's show callback fires.
        if (mainPlayer != null && mainPlayer.IsDie())
        {
            UIManager.ShowUI(UIInfo.LueDuoLoadingPage, (bool bSync, object[] vParams) =>
             {
                 // 关掉主界面，清空主界面的遥感事件
                 UIManager.CloseMainUI();
             });
            UIManager.CloseAllTipUI();
        }
    }

    public override void OnDestroy()
    {
        // Calls OnDisable after nulling the references, so handlers are unregistered when the
        // object is destroyed.
        m_ProgressLabel = null;
        m_Effect = null;
        OnDisable();
    }

    public void OnFadeInTweenEnd()
    {
        if (null != m_BeginCallBack)
        {
            m_BeginCallBack();
        }
    }


    public void OnFadeOutTweenEnd()
    {
        if (null != m_EndCallBack)
        {
            m_EndCallBack();
        }
        m_IsEndCallBack = true;
    }

    void LoadingBegin()
    {
        m_ProgressLabel.gameObject.SetActive(true);
       
    }

    void LoadingEnd()
    {
        m_ProgressLabel.gameObject.SetActive(false);

        OnLoadingEnd();
    }

    void OnLoadingEnd()
    {
        // Requires a main player; a null MainPlayer throws here.
        Transform vPlayerTransform = ObjManager.Instance.MainPlayer.gameObject.transform;
        if (bSpecChange)
        {
            
        }
        else
        {
            // Example: a player at the origin facing +z puts the camera at (0, 25, -15), looking
            // at the player.
            Camera.main.transform.position = vPlayerTransform.position - vPlayerTransform.forward * 15f + Vector3.up * 25f;
            Camera.main.transform.LookAt(vPlayerTransform.position);
            GameManager.gameManager.ShowCameraEffect(ECameraEffectType.FadeInOut);
        }        
        GameManager.gameManager.PlayerDataPool.FinishSpecMission = false;
        // CameraIn runs when the fade-out tween finishes, through OnFadeOutTweenEnd.
        FaceOut(CameraIn);
    }

    void SetLoadingProgress(int nProgress)
    {
        // No clamping; 42 shows as "42%".
        m_ProgressLabel.text = string.Format("{0}%", nProgress);
    }

    void FaceIn(EventDelegate.Callback vCallback)
    {
        // Plays the group 1 tweens; the callback stored next runs when the fade-in TweenAlpha
        // finishes.
        FaceCombineCall(1);
        m_BeginCallBack = vCallback;
        m_Effect.SetActive(true);
    }

    void FaceOut(EventDelegate.Callback vCallback)
    {
        // Plays the group 0 tweens, whose TweenAlpha finish triggers m_EndCallBack.
        FaceCombineCall(0);
        m_EndCallBack = vCallback;
        m_IsEndCallBack = false;
    }

    void CameraIn()
    {
        if (bSpecChange)
        {
            m_Effect.SetActive(false);
            CEventManager.Instance.FireEvent(EEventType.Event_MainUIMaskFaceIn);
        }
        else
        {
            // In this branch the camera lock is released only when the coroutine completes.
            AddAndProcessCoroutine(CameraInIEnumerator());
        }
        
    }

    System.Collections.IEnumerator CameraInIEnumerator()
    {
        Transform vPlayerTransform = ObjManager.Instance.MainPlayer.gameObject.transform;
        Camera.main.transform.position = vPlayerTransform.position - vPlayerTransform.forward * 15f + Vector3.up * 25f;
        Camera.main.transform.LookAt(vPlayerTransform.position);

        // The target pose comes from the custom X angle, the player's yaw and 5, computed by
        // CameraLogic.
        Vector3 vDestPosition = CameraLogic.Instance.GetCameraPosition(CameraLogic.Instance.m_CustomXAngle, vPlayerTransform.eulerAngles.y, 5);
        Quaternion vDestQuaternion = Quaternion.Euler(CameraLogic.Instance.m_CustomXAngle, vPlayerTransform.eulerAngles.y, 0);
        float fDelay = 0f;
        Vector3 vStartPos = Camera.main.transform.position;
        Quaternion vStartQuaternion = Camera.main.transform.rotation;
        // Continues only while both the distance and the rotation tests hold. fDelay grows by 1.5
        // per second and Lerp clamps t at 1, so after about 0.67 s the position reaches the target
        // and the loop ends.
        while (Vector3.Distance(Camera.main.transform.position, vDestPosition) > 0.5f
           && Mathf.Abs(Camera.main.transform.rotation.x - CameraLogic.Instance.m_CustomXAngle) > 0.2f)
        {
            fDelay += 1.5f * Time.deltaTime;
            Camera.main.transform.position = Vector3.Lerp(vStartPos, vDestPosition, fDelay);
            Camera.main.transform.rotation = Quaternion.Slerp(vStartQuaternion, vDestQuaternion, fDelay);

            yield return new WaitForEndOfFrame();
        }

        // Snaps to the exact target, since the loop stops within tolerance.
        Camera.main.transform.position = vDestPosition;
        Camera.main.transform.rotation = vDestQuaternion;
        // Copies the final pose into CameraLogic's fields so its own camera control continues from
        // here rather than jumping.
        CameraLogic.Instance.m_fDesiredDistance = CameraLogic.Instance.m_CustomDis;
        CameraLogic.Instance.m_fCurXAngle = CameraLogic.Instance.m_CustomXAngle;

        if (vPlayerTransform)
        {
            CameraLogic.Instance.m_fCurYAngle = vPlayerTransform.eulerAngles.y;
        }

        CameraLogic.Instance.m_fDistance = CameraLogic.Instance.MIN_DISTANCE + 4;
        CameraLogic.Instance.SetLastDistance(CameraLogic.Instance.m_fDistance);

        // Unlocks the camera only after the pose is set, so input cannot move it during the
        // easing.
        CameraLogic.Instance.m_bIsLock = false;
        m_Effect.SetActive(false);
        GameManager.gameManager.HideCameraEffect(ECameraEffectType.FadeInOut);
        CEventManager.Instance.FireEvent(EEventType.Event_MainUIMaskFaceIn);
    }

    void FaceCombineCall(int nGroupId)
    {
        int nCount = 0;
        // Without the include-inactive argument, tweeners on inactive children are not returned
        // and so are not played.
        UITweener [] tweens = this.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < tweens.Length; i++)
        {
            UITweener uiTweener = tweens[i];

            if (uiTweener.tweenGroup != nGroupId)
            {
                continue;
            }
            uiTweener.PlayForward();
            ++nCount;
        }
    }
}
