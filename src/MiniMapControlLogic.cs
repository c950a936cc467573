/*
 * Manages the top-right HUD corner: it switches between a minimap and a scene-specific ranking
 * panel, and keeps a bottom-right menu's open flag in step with that menu's tweens. Awake binds
 * child objects and buttons, chooses the first layout from the current scene class, and registers
 * the event handlers. Each layout Show method then resets the shared flags and snaps the tweens so
 * the right panel is in front. IsShowCopyScenePanel and IsHideMiniMap record which panel the scene
 * put in front, IsNormalState records whether the change button has swapped away from it, and
 * m_bIsOpen mirrors the menu. Each update, a click or new touch that hits nothing tagged
 * FunctionMenu or Guide runs the menu button action, provided the menu flag is set and no sub-UI
 * is open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MiniMapControlLogic : ComponentBase
{
    // 小地图UI
    GameObject MiniMapPanel = null;
    // 副本排名UI
    CopySceneRankUILogic CopyScenePanel = null;
    // 倒计时UI
    GameObject CountDownPanel = null;

    //右上角的切换按钮打开状态
    GameObject ChangeBtnOpen = null;
    //右上角的切换按钮关闭状态
    GameObject ChangeBtnClose = null;

    /// <summary>
    /// These tweens are always played in opposite directions: OpenMiniMap plays MiniMapTweenTop in
    /// reverse and both copy-scene tweens forward, and OpenCopyScene does the mirror. The "from"
    /// end of each tween is therefore where its panel sits when that panel is in front.
    /// </summary>
    TweenPosition MiniMapTweenTop;
    /// <summary>
    /// MiniMapTweenRight moves together with m_MenuTweenRotation whenever the menu opens or closes,
    /// and plays forward when m_bIsOpen becomes true.
    /// </summary>
    TweenPosition MiniMapTweenRight;
    TweenPosition CopySceneTweenTop;
    TweenPosition CopySceneTweenRight;

    TweenRotation m_MenuTweenRotation;

    GameObject ArtifactEffectPrefab = null;
    Transform ArtifactEffectParent = null;

    GameObject MapBtn = null;

    /// <summary>
    /// True while a ranking panel (copy scene, marriage, guild or boss) owns the corner.
    /// ChangeMiniMapPanel hides or shows the minimap directly only when this is false.
    /// </summary>
    bool IsShowCopyScenePanel = false;
    /// <summary>
    /// True when the scene layout puts the ranking panel in front of the minimap. SetState reads it
    /// to decide which panel to swap to.
    /// </summary>
    bool IsHideMiniMap = false;
    /// <summary>
    /// False after the change button swaps away from the scene's default panel. SetState flips it,
    /// and the layout Show methods and the show path of SetMiniMap set it back to true.
    /// </summary>
    bool IsNormalState = true;

    GameObject ArtifactEffect = null;
    /// <summary>
    /// While true, ShowCountDown ignores hide requests. The guild-battle and boss layouts set it,
    /// unless the boss layout hands over to ShowGuildGasRefining, which clears it again.
    /// </summary>
    bool IsGuildBattle = false;

    Vector3 artifactEffectPosition = Vector3.zero;

    private GameObject m_ChangeLineBtn = null;
    private bool m_bIsSpecial = true;
    private PhysicHelper m_PhysicHelper;
    private GameObject m_RedPoint;

    /// <summary>
    /// Every change to this flag here is paired with playing m_MenuTweenRotation and
    /// MiniMapTweenRight in the matching direction. The exception is SetMenuOpenState, which only
    /// records a state set elsewhere.
    /// </summary>
    private bool m_bIsOpen = false;
    /// <summary>
    /// Reused holders for the per-frame input queries in CheckToClose.
    /// </summary>
    Touch[] touches;
    RaycastHit[] hitList;
    RaycastHit[] hitList2;

    public override void Awake()
    {
        // InitAttr must run first, because the layout choice below and every handler registered by
        // OnEnable use the panels and tweens it looks up.
        InitAttr();
        m_PhysicHelper = GameManager.gameManager.PhysicHelper;


        // The first layout comes from the scene class table. World boss scenes and scene types 3
        // and 9 start on the boss ranking panel; every other case, including a class id with no
        // table row, starts on the minimap.
        int classId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        Shark.Tab_SceneClass dataById = Shark.DataInstance<Shark.Tab_SceneClass>.Instance.GetDataById(classId);
        if (dataById != null && ((Utils.IsInWorldBossScene(classId) || dataById.Type == 3) || dataById.Type == 9))
        {
            ShowBossScenePanel();
        }
        else
        {
            ShowMiniMapPanel();
        }

        // OnEnable and Start are called directly so the handlers are registered and the menu red
        // point is refreshed by the end of Awake.
        OnEnable();
        Start();

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Binds children in two ways: by fixed hierarchy paths through transform.Find, and by position
    /// in the attribute list (objects 0–9, buttons 0–2). Reordering that list shifts every index
    /// used below. A missing path throws here, when .gameObject is read on the null result.
    /// </summary>
    void InitAttr()
    {
        MiniMapPanel = transform.Find("MiniMapPanel").gameObject;

        CountDownPanel = transform.Find("CopySceneRankUI/TopRight/Top/CopySceneRank/CopySceneCountDown").gameObject;

        ChangeBtnOpen = transform.Find("ChangePanel/OpenBtn").gameObject;
        ChangeBtnClose = transform.Find("ChangePanel/CloseBtn").gameObject;

        m_RedPoint = transform.Find("MenuBtn/RedPoint").gameObject;

        AttributeList allAttr = GetAttrList();
        List<GameObject> objList = allAttr.m_lstGameObj;

        CopyScenePanel = CheckAndAddComp<CopySceneRankUILogic>(objList[0]);

        ArtifactEffectPrefab = objList[1];
        ArtifactEffectParent = objList[2].transform;
        artifactEffectPosition = ArtifactEffectParent.transform.localPosition;

        MiniMapTweenTop = objList[3].GetComponent<TweenPosition>();
        MiniMapTweenRight = objList[4].GetComponent<TweenPosition>();
        CopySceneTweenTop = objList[5].GetComponent<TweenPosition>();
        CopySceneTweenRight = objList[6].GetComponent<TweenPosition>();
        m_MenuTweenRotation = objList[7].GetComponent<TweenRotation>();
        m_ChangeLineBtn = objList[9];
        List<UIButton> uiBtnList = allAttr.m_lstUIButton;
        // Both change-panel buttons run the same toggle, so the click does the same thing
        // whichever of the two is visible.
        BtnAddClick(uiBtnList[0], OnChangeBtnClick);
        BtnAddClick(uiBtnList[1], OnChangeBtnClick);
        uiBtnList[2].ClickTime = 0.05f;
        BtnAddClick(uiBtnList[2], MenuBtnOnClick);
        // The minimap's own behaviour lives on object 8 and is attached here rather than
        // configured in this class.
        CheckAndAddComp<MiniMapLogic>(objList[8]);
    }

    /// <summary>
    /// Appends a new EventDelegate to the button's onClick list, so each call adds another handler
    /// instead of replacing one.
    /// </summary>
    private void BtnAddClick(UIButton btn, EventDelegate.Callback call)
    {
        btn.onClick.Add(new EventDelegate(call));
    }

    /// <summary>
    /// Every registration here has a matching UnRegisterEvent in OnDisable with the same event
    /// type, generic argument and method. Keep the two lists in step when adding an event.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenMiniMapPanel, ShowMiniMapPanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ChangeMinMapPanel, ChangeMiniMapPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenCSRankUI, ShowNormalCopyScene);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenGBRankUI, ShowGuildBattle);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenMarrySceneUI, ShowMarryScenePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenMiniMapBossScene, ShowBossScenePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenGuildDefenceUI, ShowGuildDefence);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenGuildGasRefiningUI, ShowGuildGasRefining);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenGuildDinnerUI, ShowGuildDinner);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_CsCountDownControl, ShowCountDown);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CsCountDownOpen, OpenCountDown);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowArtifactUIEffect, SetArtifactEffectActive);
        // A finished copy scene and the auto-exit prompt both restore the normal layout through
        // OnCopySceneEnd.
        CEventManager.Instance.RegisterEvent(EEventType.Event_CopySceneFinish, OnCopySceneEnd);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnAutoExitShow, OnCopySceneEnd);
        CEventManager.Instance.RegisterEvent(EEventType.Event_Update_Common_FunctionOpen, Update_Common_FunctionOpen);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowRedPointOnSwitchUI, ShowTotalRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBottomRightMenuByFly, CloseBottomRightMenuByFly);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss, CloseBottomRightMenuByWorldBoss);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetMenuOpenState, SetMenuOpenState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowQianFaSceneUI, ShowQianFaMoKuPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenMiniMapPanel, ShowMiniMapPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ChangeMinMapPanel, ChangeMiniMapPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenCSRankUI, ShowNormalCopyScene);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenGBRankUI, ShowGuildBattle);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenMarrySceneUI, ShowMarryScenePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenMiniMapBossScene, ShowBossScenePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenGuildDefenceUI, ShowGuildDefence);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenGuildGasRefiningUI, ShowGuildGasRefining);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenGuildDinnerUI, ShowGuildDinner);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_CsCountDownControl, ShowCountDown);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CsCountDownOpen, OpenCountDown);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowArtifactUIEffect, SetArtifactEffectActive);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CopySceneFinish, OnCopySceneEnd);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnAutoExitShow, OnCopySceneEnd);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_Update_Common_FunctionOpen, Update_Common_FunctionOpen);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowRedPointOnSwitchUI, ShowTotalRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBottomRightMenuByFly, CloseBottomRightMenuByFly);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss, CloseBottomRightMenuByWorldBoss);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetMenuOpenState, SetMenuOpenState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowQianFaSceneUI, ShowQianFaMoKuPanel);
    }

    public override void OnDestroy()
    {
        // Unregisters through OnDisable so the event manager keeps no handlers pointing at this
        // destroyed component.
        OnDisable();
    }

    /// <summary>
    /// Records a menu state reported by another component, without playing any tween or firing an
    /// event.
    /// </summary>
    private void SetMenuOpenState(bool bState)
    {
        m_bIsOpen = bState;

    }

    //右上角小地图切换按钮点击
    public void OnChangeBtnClick()
    {
        // After the click sound, SetState toggles between the scene's default panel and the other
        // one.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        SetState();
    }

    public void OnChangeEnd()
    {
        // The close flag is true only when the minimap is in front and no ranking panel is shown,
        // as after ShowMiniMapPanel. The event then turns back on the menu effect that SetState
        // and SetMiniMap switch off.
        var isClose = IsHideMiniMap == false && IsShowCopyScenePanel == false;
        SetChangeBtn(IsNormalState, isClose);
        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect, true);
    }
    private void OnCopySceneEnd()
    {
        // Restores the normal layout only when the player had swapped away, the current copy scene
        // has a limit row, and its CopySceneType is not 1. With no row nothing happens, unlike
        // ChangeMiniMapPanel, which swaps back in that case.
        if (IsNormalState == false)
        {
            var data = Shark.DataInstance<Shark.Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
            if (data != null)
            {
                if (data.CopySceneType != 1)
                {
                    SetState();
                }
            }
        }
    }
    void SetChangeBtn(bool bOpen, bool bClose = false)
    {
        // m_bIsSpecial takes bClose: true from ShowMiniMapPanel and from the show path of
        // SetMiniMap, the computed close flag from OnChangeEnd, and false from every other caller.
        m_bIsSpecial = bClose;

    }

    void ChangeMiniMapPanel(bool bShowMiniMap)
    {
        // There are three cases. If a ranking panel owns the corner, the player has swapped to the
        // minimap, and the caller asks to hide it, SetState swaps back unless CopySceneType is 1;
        // a missing limit row also swaps back. If no ranking panel is shown, the request goes
        // straight to SetMiniMap. Any other combination, such as a ranking panel in its normal
        // state, is ignored.
        if (IsShowCopyScenePanel == true && bShowMiniMap == false && IsNormalState == false)
        {
            var data = Shark.DataInstance<Shark.Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
            if (data != null)
            {
                if (data.CopySceneType != 1)
                {
                    SetState();
                }
            }
            else
            {
                SetState();
            }
        }
        else
        {
            if (IsShowCopyScenePanel == false)
            {
                SetMiniMap(!bShowMiniMap);
            }
        }

    }

    /// <summary>
    /// Reached only when no ranking panel owns the corner. Hiding runs OpenCopyScene and leaves
    /// IsNormalState as it was; showing brings the minimap back and forces IsNormalState to true.
    /// </summary>
    void SetMiniMap(bool bHide)
    {
        IsHideMiniMap = bHide;
        if (IsHideMiniMap)
        {
            OpenCopyScene();
            SetChangeBtn(true, false);
        }
        else
        {
            OpenMiniMap();
            IsNormalState = true;
            SetChangeBtn(true, true);
        }

        // IsNormalState can still be false here only on the hide path, because the show path has
        // just set it to true.
        if (IsNormalState == false)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect, false);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CloseAllCSRankPanel);
    }

    /// <summary>
    /// IsHideMiniMap names the scene's default panel. From normal state the opposite panel opens;
    /// from the swapped state the default reopens. For example, in a copy scene (IsHideMiniMap
    /// true) the first click opens the minimap and the second reopens the ranking panel. Leaving
    /// normal state also opens a closed menu, and returning closes an open one; each of these fires
    /// Event_BottomRightBtnOnClick.
    /// </summary>
    void SetState()
    {
        if (IsNormalState)
        {
            IsNormalState = false;
            if (IsHideMiniMap)
            {
                OpenMiniMap();
            }
            else
            {
                // OpenCopyScene may close an open menu first. The m_bIsOpen check below then sees
                // it closed and opens it again.
                OpenCopyScene();
            }
            SetChangeBtn(false, false);

            if (m_bIsOpen == false)
            {
                m_bIsOpen = true;
                m_MenuTweenRotation.PlayForward();
                MiniMapTweenRight.PlayForward();

                CEventManager.Instance.FireEvent(EEventType.Event_BottomRightBtnOnClick);
            }
        }
        else
        {
            IsNormalState = true;
            if (IsHideMiniMap)
            {
                OpenCopyScene();
            }
            else
            {
                OpenMiniMap();
            }
            SetChangeBtn(true, false);

            if (m_bIsOpen == true)
            {
                m_bIsOpen = false;
                m_MenuTweenRotation.PlayReverse();
                MiniMapTweenRight.PlayReverse();

                CEventManager.Instance.FireEvent(EEventType.Event_BottomRightBtnOnClick);
            }
        }
        // Both paths end with the menu effect switched off and all rank sub-panels closed.
        // OnChangeEnd fires the effect event with true.
        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseAllCSRankPanel);
    }

    /// <summary>
    /// Brings the minimap to the front and records the choice in PlayerDataPool.IsCopySceneUI,
    /// which OpenCopyScene sets back to true.
    /// </summary>
    void OpenMiniMap()
    {
        MiniMapTweenTop.PlayReverse();
        CopySceneTweenTop.PlayForward();
        CopySceneTweenRight.PlayForward();

        GameManager.gameManager.PlayerDataPool.IsCopySceneUI = false;
    }

    void OpenCopyScene()
    {
        // An open menu is closed first, but only when the current copy scene has a limit row whose
        // CopySceneType is not 1. Otherwise the menu keeps its state.
        if (m_bIsOpen)
        {
            var data = Shark.DataInstance<Shark.Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
            if (data != null)
            {
                if (data.CopySceneType != 1)
                {
                    m_bIsOpen = false;
                    m_MenuTweenRotation.PlayReverse();
                    MiniMapTweenRight.PlayReverse();

                    CEventManager.Instance.FireEvent(EEventType.Event_BottomRightBtnOnClick);
                }
            }
        }

        MiniMapTweenTop.PlayForward();
        CopySceneTweenTop.PlayReverse();
        CopySceneTweenRight.PlayReverse();

        GameManager.gameManager.PlayerDataPool.IsCopySceneUI = true;
    }

    /// <summary>
    /// Moves MiniMapTweenTop without animating it. The play direction is set first so that
    /// ResetToBeginning jumps to that direction's starting end; the tween is then disabled so it
    /// stays there. Passing true also closes an open menu.
    /// </summary>
    void SetMiniMapTween(bool end)
    {
        if (end)
        {
            MiniMapTweenTop.PlayReverse();

            if (m_bIsOpen)
            {
                m_bIsOpen = false;
                m_MenuTweenRotation.PlayReverse();
                MiniMapTweenRight.PlayReverse();

                CEventManager.Instance.FireEvent(EEventType.Event_BottomRightBtnOnClick);
            }
        }
        else
        {
            MiniMapTweenTop.PlayForward();
        }

        MiniMapTweenTop.ResetToBeginning();
        MiniMapTweenTop.enabled = false;
    }

    /// <summary>
    /// The minimap tweens animate in reverse when bHide is true and forward otherwise. Both
    /// copy-scene tweens are snapped to their forward start and disabled, which is the same
    /// position OpenCopyScene's reverse play leads to.
    /// </summary>
    void ResetCopySceneTween(bool bHide)
    {
        if (bHide)
        {
            MiniMapTweenTop.PlayReverse();
            MiniMapTweenRight.PlayReverse();
        }
        else
        {
            MiniMapTweenTop.PlayForward();
            MiniMapTweenRight.PlayForward();
        }

        CopySceneTweenTop.PlayForward();
        CopySceneTweenTop.ResetToBeginning();
        CopySceneTweenTop.enabled = false;

        CopySceneTweenRight.PlayForward();
        CopySceneTweenRight.ResetToBeginning();
        CopySceneTweenRight.enabled = false;
    }

    void ShowMiniMapPanel()
    {
        // Resets every layout flag to the plain minimap case and snaps the minimap into place
        // without animation.
        SetMiniMapTween(false);

        CopyScenePanel.SetRootObjActive(false);
        if (CountDownPanel.activeSelf == true)
            CountDownPanel.SetActive(false);
        SetChangeBtn(true, true);
        IsShowCopyScenePanel = false;
        IsHideMiniMap = false;
        IsNormalState = true;
        IsGuildBattle = false;
        GameManager.gameManager.PlayerDataPool.IsCopySceneUI = false;
    }

    void ShowMarryScenePanel()
    {
        // The marriage layout applies only while RunningScene is 116. In any other scene the event
        // is ignored and the flags keep their previous values.
        if (GameManager.gameManager.RunningScene == 116)
        {
            SetMiniMapTween(true);

            CopyScenePanel.SetRootObjActive(true);
            ResetCopySceneTween(false);

            CopyScenePanel.InitMarryInfo();
            if (CountDownPanel.activeSelf == false)
                CountDownPanel.SetActive(true);

            SetChangeBtn(true, false);
            IsShowCopyScenePanel = true;
            IsHideMiniMap = true;
            IsNormalState = true;
            IsGuildBattle = false;
        }
    }

    //谦法谷特殊处理
    private void ShowQianFaMoKuPanel()
    {
        // Shows the countdown only in scene 601, leaving the panel layout and flags untouched.
        if(GameManager.gameManager.RunningScene == 601)
        {
            if (CountDownPanel.activeSelf == false)
                CountDownPanel.SetActive(true);
        }
    }

    void ShowNormalCopyScene(int nCopySceneId)
    {
        SetMiniMapTween(true);

        CopyScenePanel.SetRootObjActive(true);
        ResetCopySceneTween(false);

        // The id is passed to the rank panel but not stored here, so OnCopySceneEnd and
        // ChangeMiniMapPanel read PlayerDataPool.CopySceneId instead.
        CopyScenePanel.InitCSRankUI(nCopySceneId);

        SetChangeBtn(true, false);
        IsShowCopyScenePanel = true;
        IsHideMiniMap = true;
        IsNormalState = true;
        IsGuildBattle = false;
    }

    void ShowGuildBattle()
    {
        SetMiniMapTween(true);

        CopyScenePanel.SetRootObjActive(true);
        ResetCopySceneTween(false);

        CopyScenePanel.InitGBRankUI();
        // The countdown is hidden once here, and IsGuildBattle below stops later ShowCountDown
        // calls from changing it while this layout is active.
        if (CountDownPanel.activeSelf == true)
            CountDownPanel.SetActive(false);

        SetChangeBtn(true, false);
        IsShowCopyScenePanel = true;

        IsHideMiniMap = true;
        IsNormalState = true;
        IsGuildBattle = true;

    }

    void ShowBossScenePanel()
    {
        SetMiniMapTween(true);

        CopyScenePanel.SetRootObjActive(true);
        ResetCopySceneTween(false);

        CopyScenePanel.InitBossScenePanel();
        // The countdown is shown in scenes that Utils.IsInZhanJiaCS accepts and hidden otherwise.
        // In class 100 during activity 31, the layout is then replaced by ShowGuildGasRefining,
        // which reinitialises the rank panel and clears IsGuildBattle.
        if (Utils.IsInZhanJiaCS(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            if (CountDownPanel.activeSelf == false)
            {
                CountDownPanel.SetActive(true);
            }
        }
        else if (CountDownPanel.activeSelf == true)
        {
            CountDownPanel.SetActive(false);
        }

        SetChangeBtn(true, false);
        IsShowCopyScenePanel = true;

        IsHideMiniMap = true;
        IsNormalState = true;
        IsGuildBattle = true;
        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 100 && ActivityUtils.IsActivityTime(31))
        {
            ShowGuildGasRefining();
        }
    }


    void ShowGuildDefence()
    {
        // Follows the same sequence as the other ranking layouts, but leaves the countdown panel
        // in whatever state it had.
        SetMiniMapTween(true);

        CopyScenePanel.SetRootObjActive(true);
        ResetCopySceneTween(false);

        CopyScenePanel.InitGuildDefenceUI();
        SetChangeBtn(true, false);

        IsShowCopyScenePanel = true;
        IsHideMiniMap = true;
        IsNormalState = true;
        IsGuildBattle = false;
    }

    void ShowGuildGasRefining()
    {
        SetMiniMapTween(true);

        CopyScenePanel.SetRootObjActive(true);
        ResetCopySceneTween(false);

        CopyScenePanel.InitGuildRefineForceUI();
        SetChangeBtn(true, false);

        IsShowCopyScenePanel = true;
        IsHideMiniMap = true;
        IsNormalState = true;
        IsGuildBattle = false;
    }

    void ShowGuildDinner()
    {
        // Unlike the other ranking layouts, this one does not snap the minimap away and leaves the
        // flags in minimap mode. ChangeMiniMapPanel and SetState therefore treat this scene like
        // the plain minimap case.
        CopyScenePanel.SetRootObjActive(true);
        ResetCopySceneTween(true);

        CopyScenePanel.InitGuildDinnerUI();
        if (CountDownPanel.activeSelf == true)
            CountDownPanel.SetActive(false);
        SetChangeBtn(true, false);
        IsShowCopyScenePanel = false;

        IsHideMiniMap = false;
        IsNormalState = true;
        IsGuildBattle = false;
    }

    void OpenCountDown()
    {
        if (CountDownPanel.activeSelf == false)
            CountDownPanel.SetActive(true);
    }

    void ShowCountDown(bool bShow)
    {
        // This method can only hide the countdown: a true argument does nothing, and nothing
        // changes during the guild-battle or boss layouts. OpenCountDown is the path that shows
        // it.
        if (IsGuildBattle == false)
        {
            if (bShow == false)
            {
                if (CountDownPanel.activeSelf != bShow)
                    CountDownPanel.SetActive(bShow);
            }
        }
    }
    void SetArtifactEffectActive(bool bActive)
    {
        // The effect is instantiated under ArtifactEffectParent on the first true request and
        // reused afterwards. Its renderers are moved to sorting layer TYPE_BASE only once, at
        // creation. A false request before any creation does nothing.
        if (bActive)
        {
            if (ArtifactEffect == null)
            {
                ArtifactEffect = GameObject.Instantiate(ArtifactEffectPrefab, ArtifactEffectParent);

                var renders = ArtifactEffect.GetComponentsInChildren<Renderer>();
                for (int i = 0; i < renders.Length; i++)
                {
                    renders[i].sortingLayerName = "TYPE_BASE";
                }
            }

            if (ArtifactEffect.activeSelf == false)
                ArtifactEffect.SetActive(true);
        }
        else
        {
            if (ArtifactEffect != null)
            {
                if (ArtifactEffect.activeSelf == true)
                    ArtifactEffect.SetActive(false);
            }
        }
    }

    void Start()
    {
        // This only turns the red point on; when the list is empty the point keeps its current
        // active state.
        if (GameManager.gameManager.UpAndRedPointManager.OtherRedPointList.Count > 0)
        {
            ShowTotalRedPoint(true);
        }
    }

    public override void Update()
    {
        CheckToClose();
    }

    void ShowTotalRedPoint(bool isShow)
    {
        var redList = GameManager.gameManager.m_UpAndRedPointManager.m_OtherRedPointList;
        // The argument is overwritten. The point shows when the list is non-empty, unless its only
        // entry is 118: for example, [118] hides it, [7] and [118, 7] show it, and [] hides it.
        isShow = (redList.Count > 0 && (redList.Count != 1 || redList[0] != 118));
        if (isShow)
        {
            if (m_RedPoint.activeSelf == false)
            {
                m_RedPoint.SetActive(true);
            }
        }
        else
        {
            if (m_RedPoint.activeSelf == true)
            {
                m_RedPoint.SetActive(false);
            }
        }
    }

    void CloseBottomRightMenuByWorldBoss()
    {
        // Runs the menu button action only while the menu flag is set; this method does not clear
        // m_bIsOpen itself.
        if (m_bIsOpen == true)
        {
            MenuBtnOnClick();
        }
    }
    void OnChangeFlyUI()
    {

    }
    void CloseBottomRightMenuByFly()
    {
        // Clears the flag and plays the menu tweens back even if the menu was already closed.
        // Unlike SetState, it does not fire Event_BottomRightBtnOnClick.
        m_bIsOpen = false;
        m_MenuTweenRotation.PlayReverse();
        MiniMapTweenRight.PlayReverse();
    }

    public void MenuBtnOnClick()
    {
        // CheckToClose and CloseBottomRightMenuByWorldBoss both route their closing through this
        // method.
        UIManager.ShowUI(eUIID.Auspicious_UI); //右下角菜单
    }
    void Update_Common_FunctionOpen()
    {
    }
    public void CheckToClose()
    {
        // Editor and standalone builds check a left mouse press; other builds check touches. In
        // both, any raycast hit tagged FunctionMenu or Guide cancels the close. The close also
        // requires m_bIsOpen and no open sub-UI.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if ((GameManager.gameManager.PhysicHelper.GetMouseButtonDown(0)))
            {
                bool isGuide = true;
                hitList = GameManager.gameManager.PhysicHelper.RaycastAll(Input.mousePosition);
                for (int i = 0; i < hitList.Length; ++i)
                {
                    if (hitList[i].collider.gameObject.tag.Equals("FunctionMenu"))
                    {
                        isGuide = false;
                        break;
                    }
                    if (hitList[i].collider.gameObject.tag.Equals("Guide"))
                    {
                        isGuide = false;
                        break;
                    }
                }
                if (isGuide)
                {
                    if (m_bIsOpen == true && UIManager.Instance().SubUICount() == 0)
                    {
                        MenuBtnOnClick();
                    }
                }
            }
        }
        else
        {
            touches = GameManager.gameManager.PhysicHelper.GetTouchs();
            // With no touches, nothing is checked this frame.
            if (touches.Length != 0)
            {
                bool isGuide = true;
                for (int i = 0; i < touches.Length; ++i)
                {
                    // A touch in phase Ended, Stationary or Moved stops the scan at once, so the
                    // close can happen only when every touch is Began or Canceled. For example,
                    // touches [Began on empty space, Moved] do nothing, because the second touch
                    // stops the loop.
                    if (touches[i].phase == TouchPhase.Ended || touches[i].phase == TouchPhase.Stationary || touches[i].phase == TouchPhase.Moved)
                    {
                        isGuide = false;
                        break;
                    }
                    // Each touch is raycast after its phase check, and a tagged hit on any touch
                    // cancels the close.
                    hitList2 = GameManager.gameManager.PhysicHelper.RaycastAll(touches[i].position);
                    for (int j = 0; j < hitList2.Length; ++j)
                    {
                        if (hitList2[j].collider.gameObject.tag.Equals("FunctionMenu"))
                        {
                            isGuide = false;
                            break;
                        }
                        if (hitList2[j].collider.gameObject.tag.Equals("Guide"))
                        {
                            isGuide = false;
                            break;
                        }
                    }
                    if (!isGuide)
                    {
                        break;
                    }
                }
                if (isGuide)
                {
                    if (m_bIsOpen == true && UIManager.Instance().SubUICount() == 0)
                    {
                        MenuBtnOnClick();
                    }
                }
            }          
        }
    }
}
