/*
 * Runs the status panel for a destiny copy scene. On first entry it plays a scripted camera
 * fly-in: it parents the main camera under a cloned, tweened rig, then restores the follow camera
 * and fills the panel. On a reconnect or a later enable it fills the panel directly. While the
 * player is in the scene, a progress-bar event starts a second camera tween that plays forward and
 * then in reverse, and the break and exit events end it early through the same restore routine.
 * The title, passive skill and rendered fake model all come from the Tab_DestinyBase row whose id
 * is the first copy-scene user parameter.
 */
using System.Collections;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using UnityEngine;

internal class DestinytCopySceneStateUILogic : ComponentBase
{
    private UILabel Title;
    private UILabel SkillName;
    private UISprite SkillIcon;
    private GameObject FakeObjEffect = null;
    private Transform FakeObjRoot;
    private Transform FakeObjParent;
    private UITexture FakeTexture;
    /// <summary>
    /// Built once and reused: UpdateCopySceneStage only re-shows it once FakeObjectById is set,
    /// instead of building it again.
    /// </summary>
    private Games.FakeObject.FakeObject FakeObj = new Games.FakeObject.FakeObject();
    private TweenPosition m_FakeTween;
    private GameObject m_cameraMoveAnimGo;
    private GameObject m_cameraMoveRoot;
    private GameObject m_cameraMove_collect;
    private GameObject m_cameraMoveAnimGo_Galaxy;
    private GameObject m_cameraMove_collect_Galaxy;
    private GameObject m_cameraMoveAnimGo_Spirit;
    private GameObject m_cameraMoveAnimGo_collect_Spirit;
    /// <summary>
    /// -1 means no destiny row is loaded. The id is read again from CopySceneUserParam[0] on each
    /// refresh, and any value &lt;= 0 stops the refresh.
    /// </summary>
    private int m_Id = -1;
    /// <summary>
    /// Captured with its field of view before each camera tween so OnFinish and
    /// OnCollectCameraAnimReverseFinish can put them back.
    /// </summary>
    private Camera _camera = null;
    private float fieldOfView = 0;
    /// <summary>
    /// Id of the repeating sound timer created by PlayKunSound; OnDisable and OnCopySceneExit
    /// remove it.
    /// </summary>
    private int timeID = -1;

    public override void Awake()
    {
        // Entries are bound by their position in the prefab's attribute list, so reordering that
        // list breaks every lookup below.
        AttributeList attrList = GetAttrList();
        var objs = attrList.m_lstGameObj;
        Title = objs[0].GetComponent<UILabel>();
        SkillName = objs[1].GetComponent<UILabel>();
        SkillIcon = objs[2].GetComponent<UISprite>();
        FakeObjRoot = objs[3].transform;
        FakeObjParent = objs[4].transform;
        FakeTexture = objs[5].GetComponent<UITexture>();
        m_FakeTween = FakeTexture.GetComponent<TweenPosition>();

        m_cameraMoveAnimGo = objs[8];
        m_cameraMove_collect = objs[9];
        FakeObjEffect = objs[10];
        m_cameraMoveAnimGo_Galaxy = objs[11];
        m_cameraMove_collect_Galaxy = objs[12];
        m_cameraMoveAnimGo_Spirit = objs[13];
        m_cameraMoveAnimGo_collect_Spirit = objs[14];

        // The click passes SkillIcon's game object, whose name ResetSkill sets to the skill id
        // that OnSkillBtnClick parses.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(OnSkillBtnClick), SkillIcon.gameObject));

        // Events are registered once here and removed only in OnDestroy, so they stay live while
        // the panel is disabled; each handler checks the scene itself.
        HandlerOnEnable();

        // Called directly so the entry logic runs during Awake.
        OnEnable();
    }

    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnHideFakeObj, OnHideFakeObj);
        // The progress-bar arguments are ignored; any progress bar starts the collect camera
        // tween.
        CEventManager.Instance.RegisterEvent<int, string, string>(EEventType.Event_SetProgressBar, PlayCollectCameraAnim);
        // A broken progress bar jumps straight to the camera restore without playing the reverse
        // tween.
        CEventManager.Instance.RegisterEvent(EEventType.Event_BreakProgressBar, OnCollectCameraAnimReverseFinish);
        CEventManager.Instance.RegisterEvent(EEventType.Event_BreakDestinyCopySceneCollectCameraAnim, OnCopySceneExit);
    }

    public override void OnEnable()
    {
        // Reconnect path: the fly-in is skipped, the first-entry flag is consumed, the animation
        // is marked done and the panel is filled at once.
        if (GameManager.gameManager.PlayerDataPool.IsDestinyCopySceneReconnect)
        {
            GameManager.gameManager.PlayerDataPool.IsFirstEnterDestinyCopyScene = false;
            GameManager.gameManager.PlayerDataPool.IsOverDestinyCopySceneCameraAnim = true;

            UpdateCopySceneStage(true);
        }
        else
        {
            // Cleared at once so every later enable takes the OnFirstShowPanelDisappear branch.
            if (GameManager.gameManager.PlayerDataPool.IsFirstEnterDestinyCopyScene)
            {
                GameManager.gameManager.PlayerDataPool.IsFirstEnterDestinyCopyScene = false;
                GameManager.gameManager.PlayerDataPool.IsOverDestinyCopySceneCameraAnim = false;
                // Name boards stay hidden for the fly-in; OnShowUI shows them again.
                Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.NameBoard, true, false);

                FakeObjEffect.SetActive(false);

                _camera = GameManager.gameManager.ActiveScene.MainCamera.GetComponent<Camera>();
                // Saved so OnFinish can restore the field of view after the tween.
                fieldOfView = _camera.fieldOfView;

                // The running scene id chooses which rig prefab to clone; each rig carries its own
                // TweenPosition and TweenRotation.
                if (GameManager.gameManager.RunningScene == 998)
                {
                    m_cameraMoveRoot = GameObject.Instantiate(m_cameraMoveAnimGo);
                    m_cameraMoveRoot.name = "CameraMoveAnimGo";
                }
                else if (GameManager.gameManager.RunningScene == 997)
                {
                    m_cameraMoveRoot = GameObject.Instantiate(m_cameraMoveAnimGo_Galaxy);
                    m_cameraMoveRoot.name = "CameraMoveAnimGoGalaxy";
                }
                else if (GameManager.gameManager.RunningScene == 996)
                {
                    m_cameraMoveRoot = GameObject.Instantiate(m_cameraMoveAnimGo_Spirit);
                    m_cameraMoveRoot.name = "CameraMoveAnimGoSpirit";
                }

                // With a zeroed local transform under the rig, the camera follows the rig's
                // tweened position and rotation exactly; OnFinish detaches it again.
                Transform camTranform = _camera.gameObject.transform;
                camTranform.transform.parent = m_cameraMoveRoot.transform;
                camTranform.localPosition = Vector3.zero;
                camTranform.localRotation = Quaternion.identity;
                camTranform.localScale = Vector3.one;

                CameraLogic.Instance.m_bIsLock = true;
                // Locks the camera and sets the unlock time 5 seconds ahead (Time.time 100 gives
                // 105). OnFinish clears both when the tween ends.
                CameraLogic.Instance.SetUnlockTime(Time.time + 5);

                TweenPosition posTween = m_cameraMoveRoot.GetComponent<TweenPosition>();
                // Only the position tween's finish drives OnFinish.
                posTween.SetOnFinished(OnFinish);
                TweenRotation rotTween = m_cameraMoveRoot.GetComponent<TweenRotation>();

                posTween.PlayForward();
                rotTween.PlayForward();

                GameManager.gameManager.SoundManager.PlaySoundEffect(23036, 1f);
                // Runs on StartCoroutineManager, not on this component.
                StartCoroutineManager.inst.StartCoroutine(PlayKunSound());
            }
            else OnFirstShowPanelDisappear();
        }
    }

    private IEnumerator PlayKunSound()
    {
        yield return new WaitForSeconds(2f);

        // Stored so the timer can be removed on disable or scene exit.
        timeID = TimerManager.Inst.CreateTimer(0f, 20f, -1, false, PlayKun, null, null, null);
    }

    private void PlayKun(object obj)
    {
        // The timer can outlive the scene, so the sound plays only while a destiny copy scene is
        // still running.
        if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23037, 1f);
        }
    }

    #region 镜头拉近、拉远功能
    private void PlayCollectCameraAnim(int a, string b, string c)
    {
        // Skipped outside a destiny copy scene and while fitting is active.
        if (!GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene)
            || Singleton<FittingManager>.Instance.IsFitting)
            return;

        // These flags and the hidden main UI are all undone by OnCollectCameraAnimReverseFinish.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetProgressBarShowByDestinyCopyScene, true);

        UIManager.CloseMainUI_DestinyCopyScene(600);
        UIManager.Instance().ShowNoLimitUI(false);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_PlayDestinyCopySceneCameraEffect, true);

        _camera = GameManager.gameManager.ActiveScene.MainCamera.GetComponent<Camera>();
        fieldOfView = _camera.fieldOfView;

        // Same scene-id choice as the fly-in, but it clones the collect rigs.
        if (GameManager.gameManager.RunningScene == 998)
        {
            m_cameraMoveRoot = GameObject.Instantiate(m_cameraMove_collect);
            m_cameraMoveRoot.name = "CollectCameraMoveAnimGo";
        }
        else if (GameManager.gameManager.RunningScene == 997)
        {
            m_cameraMoveRoot = GameObject.Instantiate(m_cameraMove_collect_Galaxy);
            m_cameraMoveRoot.name = "CollectCameraMoveAnimGoGalaxy";
        }
        else if (GameManager.gameManager.RunningScene == 996)
        {
            m_cameraMoveRoot = GameObject.Instantiate(m_cameraMoveAnimGo_collect_Spirit);
            m_cameraMoveRoot.name = "CollectCameraMoveAnimGoSpirit";
        }

        Transform camTranform = _camera.gameObject.transform;
        camTranform.transform.parent = m_cameraMoveRoot.transform;
        camTranform.localPosition = Vector3.zero;
        camTranform.localRotation = Quaternion.identity;
        camTranform.localScale = Vector3.one;

        CameraLogic.Instance.m_bIsLock = true;
        CameraLogic.Instance.SetUnlockTime(Time.time + 5);
        // Stays true until the restore runs.
        CameraLogic.Instance.IsCameraMoving = true;

        TweenPosition posTween = m_cameraMoveRoot.GetComponent<TweenPosition>();
        // When the forward tween ends, CollectCameraOnFinish plays the same rig in reverse.
        posTween.SetOnFinished(CollectCameraOnFinish);
        TweenRotation rotTween = m_cameraMoveRoot.GetComponent<TweenRotation>();

        posTween.PlayForward();
        rotTween.PlayForward();
    }

    public void CollectCameraOnFinish()
    {
        if (m_cameraMoveRoot != null)
        {
            TweenPosition posTween = m_cameraMoveRoot.GetComponent<TweenPosition>();
            // The callback is swapped before reversing so the end of the reverse tween runs the
            // restore instead of re-entering this method.
            posTween.SetOnFinished(OnCollectCameraAnimReverseFinish);
            TweenRotation rotTween = m_cameraMoveRoot.GetComponent<TweenRotation>();

            posTween.PlayReverse();
            rotTween.PlayReverse();
        }
    }

    /// <summary>
    /// Also reached directly from the break and exit events, so it can run with no tween in
    /// progress.
    /// </summary>
    private void OnCollectCameraAnimReverseFinish()
    {
        if (!GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene)) return;

        UIManager.Instance().ShowNoLimitUI(true);

        if (CameraLogic.Instance.IsCameraMoving)
        {
            CameraLogic.Instance.IsCameraMoving = false;
        }

        // _camera stays null until some tween has captured it, so the restore of the field of view
        // and parent is skipped in that case.
        if (_camera != null)
        {
            _camera.fieldOfView = fieldOfView;
            _camera.gameObject.transform.parent = null;
        }

        // Unlocks the camera, aims it at the main player and resets its position with the same
        // arguments OnFinish uses.
        CameraLogic.Instance.SetUnlockTime(0);
        CameraLogic.Instance.m_bIsLock = false;
        Singleton<DialogCore>.Instance.IsShow = true;
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
        CameraLogic.Instance.SetTarget(mainPlayer.ObjTransform);
        CameraLogic.Instance.ResetCameraPosition(mainPlayer.ObjTransform.position, true, 7f);

        CameraLogic.Instance.IsCameraMoving = false;

        // Turns off the progress-bar display and camera effect that were switched on when the
        // tween started.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetProgressBarShowByDestinyCopyScene, false);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_PlayDestinyCopySceneCameraEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_MoveSpecialForMainUIEnd_DestinyCopyScene);
    }

    private void OnCopySceneExit()
    {
        // The restore runs first, then the sound timer stops, then listeners are told the
        // animation has ended.
        OnCollectCameraAnimReverseFinish();

        TimerManager.Inst.RemoveTimer(timeID);

        CEventManager.Instance.FireEvent(EEventType.Event_DestinyCopySceneCollectCameraAnimOnEnd);
    }
    #endregion

    private bool CheckIsReconnect()
    {
        bool isReconnect = false;
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        long endTime = data.CurCopySceneEndTime;

        Tab_DestinyBase desData = DataInstance<Tab_DestinyBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneUserParam[0]);
        Tab_CopySceneLimit limitData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(desData.CopySceneID);

        // A stored end time of 0 or less never counts as a reconnect.
        if (endTime > 0)
        {
            // The stored end time is divided by 10000 before it is compared with server time. For
            // example, 17000000000000 gives 1700000000; with a server time of 1699999000 the
            // difference is 1000, which is a reconnect if LogicTime is above 1000.
            if ((endTime / 10000) - ServerTimeHelper.CurServerTime < limitData.LogicTime)
                isReconnect = true;
        }

        return isReconnect;
    }

    /// <summary>
    /// End of the fly-in: it restores the camera like the collect path, but leaves IsCameraMoving
    /// alone and then brings the UI back.
    /// </summary>
    public void OnFinish()
    {
        _camera.fieldOfView = fieldOfView;
        _camera.gameObject.transform.parent = null;
        CameraLogic.Instance.SetUnlockTime(0);
        CameraLogic.Instance.m_bIsLock = false;
        Singleton<DialogCore>.Instance.IsShow = true;
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
        CameraLogic.Instance.SetTarget(mainPlayer.ObjTransform);
        CameraLogic.Instance.ResetCameraPosition(mainPlayer.ObjTransform.position, true, 7f);

        OnShowUI();
    }

    private void OnShowUI()
    {
        UIManager.ShowMainUI();
        Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.NameBoard, false, false);
        UpdateCopySceneStage(true);
        // Set only here and in the reconnect path, once the panel has been filled.
        GameManager.gameManager.PlayerDataPool.IsOverDestinyCopySceneCameraAnim = true;
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }

    public override void OnDisable()
    {
        // In running scene 1350 nothing is torn down, including the sound timer.
        if (GameManager.gameManager.RunningScene == 1350) return;

        TimerManager.Inst.RemoveTimer(timeID);

        // The fake model is hidden and released only while the first-entry flag is still set.
        if (GameManager.gameManager.PlayerDataPool.IsFirstEnterDestinyCopyScene)
        {
            if (FakeObj != null)
            {
                FakeObj.HideFakeObj(true);
                FakeObj.CleanUp();
            }
            m_Id = -1;
        }
    }

    public override void OnDestroy()
    {
        // Reuses the disable teardown, then removes the same four event handlers HandlerOnEnable
        // registered.
        OnDisable();

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnHideFakeObj, OnHideFakeObj);
        CEventManager.Instance.UnRegisterEvent<int, string, string>(EEventType.Event_SetProgressBar, PlayCollectCameraAnim);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BreakProgressBar, OnCollectCameraAnimReverseFinish);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BreakDestinyCopySceneCollectCameraAnim, OnCopySceneExit);
    }

    public void OnFirstShowPanelDisappear()
    {
        FakeTexture.gameObject.SetActive(true);

        // Moves the model texture under FakeObjParent and shrinks it to 0.65 of its size.
        SetParent(FakeTexture.transform, FakeObjParent);
        FakeTexture.transform.localScale = new Vector3(0.65f, 0.65f, 1f);

        m_Id = -1;
        if (GameManager.gameManager.PlayerDataPool.CopySceneUserParam.Count > 0)
        {
            m_Id = GameManager.gameManager.PlayerDataPool.CopySceneUserParam[0];
        }
        // Leaves the panel unchanged when there is no user parameter or the id is not positive.
        if (m_Id <= 0) return;
        Tab_DestinyBase desData = DataInstance<Tab_DestinyBase>.Instance.GetDataById(m_Id);
        if (desData == null) return;

        // A MainLand destiny turns the texture tween off, and any other class turns it on. For
        // example, MainLand gives true, so an enabled tween (enabled == true) is set to false.
        bool isActiveCollectEffect = desData.Class == (int)DestinyTpye.MainLand;
        // Re-activates the effect object that the fly-in turned off.
        if (!FakeObjEffect.activeSelf) FakeObjEffect.SetActive(true);

        if (m_FakeTween != null && m_FakeTween.enabled == isActiveCollectEffect) m_FakeTween.enabled = !isActiveCollectEffect;
    }

    public void OnSkillBtnClick(GameObject go)
    {
        int skillID = -1;
        // A non-numeric name, before ResetSkill has renamed the icon, shows no tip.
        if (!int.TryParse(go.name, out skillID)) return;

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        // Converts the icon's world position into the first UIRoot's local space to place the tip.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, pos, skillID, -1, 1, false, "");
    }

    private void UpdateCopySceneStage(bool isInit)
    {
        m_Id = -1;

        if (GameManager.gameManager.PlayerDataPool.CopySceneUserParam.Count > 0)
        {
            m_Id = GameManager.gameManager.PlayerDataPool.CopySceneUserParam[0];
        }
        if (m_Id <= 0) return;
        Tab_DestinyBase desData = DataInstance<Tab_DestinyBase>.Instance.GetDataById(m_Id);
        if (desData == null) return;

        // The title is set before the skill and the model are loaded.
        UIManager.SetLabel(Title, desData.GetpathName);
        ResetSkill(m_Id);

        // A missing scene-group row only skips the group-point setup; the model still loads.
        Tab_SceneGroupPoint gd = DataInstance<Tab_SceneGroupPoint>.Instance.GetDataById(desData.SceneGroupPointId);
        if (gd != null)
        {
            GameManager.gameManager.GroupPointsManager.InitGroupPoint(gd.GroupPointID, gd.Id, 0, 0, -1, false);
        }

        // The panel texture shows the render target of the fake-object camera.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        if (FakeObj.FakeObjectById != null) FakeObj.ShowFakeObj();
        else
        {
            bool initSuccess = FakeObj.initFakeObject(desData.FakeobjID,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer,
                -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                Games.FakeObject.MODEL_BG_TYPE.NONE, Games.FakeObject.RENDER_MODE.RDTEX, Games.FakeObject.ROTATE_TYPE.NONE);

            //移除之前的特效
            EffectManager.Instance.RemoveByGroupName("DestinyCopySceneUIEffect");

            //添加延山特效
            if (desData.Class == (int)DestinyTpye.Spirit && initSuccess)
            {
                // The created model is found as a child named after FakeobjID.
                var fakeObjTransform = GameManager.gameManager.ActiveScene.FakeObjTrans.transform.Find(desData.FakeobjID.ToString());
                if (fakeObjTransform != null)
                {
                    Transform tranEffectPointParant = fakeObjTransform.Find("EffectPoint");
                    if (tranEffectPointParant != null)
                    {
                        // The effect path ends in the destiny id modulo 100. For example, id 3105
                        // gives suffix 5 and id 3112 gives suffix 12.
                        EffectManager.Instance.CreateEffect("WSScene/2_tianming_xinghun_qi_cz_0" + (desData.Id % 100), tranEffectPointParant.gameObject, strGroupName: "DestinyCopySceneUIEffect");
                    }
                }
            }
            // Set only after a fresh model build; OnHideFakeObj sets the same value when it
            // re-shows the model.
            GameManager.gameManager.ActiveScene.FakeObjCam.fieldOfView = 60.0f;
        }

        FakeTexture.gameObject.SetActive(true);

        // Finishes the texture layout and the effect and tween state.
        OnFirstShowPanelDisappear();
    }

    private void ResetSkill(int nId)
    {
        Tab_DestinyBase desData = DataInstance<Tab_DestinyBase>.Instance.GetDataById(nId);
        if (desData == null) return;
        // Only the first passive skill is shown. A missing row anywhere in the three-table chain
        // leaves the old labels in place.
        Tab_DestinySkill destinySkillData = DataInstance<Tab_DestinySkill>.Instance.GetDataById(desData.PassiveSkillList[0]);
        if (destinySkillData == null) return;
        Tab_PassiveSkillBase skillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(destinySkillData.PassiveSkillId);
        if (skillData == null) return;

        UIManager.SetLabel(SkillName, skillData.Name);
        UIManager.SetSkillIcon(SkillIcon, skillData.Icon, 0);
        // Renaming the icon to the skill id is what lets OnSkillBtnClick find the skill.
        SkillIcon.name = skillData.ID.ToString();
    }

    private void SetParent(Transform child, Transform parent)
    {
        child.parent = parent;
        child.localPosition = Vector3.zero;
        child.localRotation = Quaternion.Euler(0, 0, 0);
        // Scale is reset only when the parent's name matches FakeObjRoot's; otherwise the child
        // keeps its scale, which the caller then sets.
        if (parent.name.Equals(FakeObjRoot.name))
            child.localScale = Vector3.one;
        // Turning the object off and on fires its disable and enable callbacks so it refreshes
        // under the new parent.
        child.gameObject.SetActive(false);
        child.gameObject.SetActive(true);
    }

    /// <summary>
    /// Despite the event name, this shows the fake model again and resets the fake camera's field
    /// of view.
    /// </summary>
    private void OnHideFakeObj()
    {
        if (!GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene)) return;
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
            GameManager.gameManager.ActiveScene.FakeObjCam.fieldOfView = 60.0f;
        }
    }
}
