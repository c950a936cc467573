/*
 * Hides and restores the main-screen HUD by tweening its anchor groups out and back, rearranges it
 * for ladder and cross-server activity layouts, and also toggles the main UI and sets up
 * offline-helper and guardian displays. Hide paths play the first TweenAlpha on this object and
 * seven anchor TweenPositions forward, close side panels and fire events. Restore plays the second
 * TweenAlpha and reverses the same tweens. m_bIsClose is the shared state: every hide method
 * except MoveUIByDead returns when it is set, and restore returns when it is clear.
 */
using UnityEngine;
using UnityEngine.UI;
using Games.GlobeDefine;
using Games.Mission;
using Games;
using Games.Item;
public partial class NewMianUIControlLogic : ComponentBase
{
    #region MoveUIByDead
    /// <summary>
    /// 死亡时收起UI
    /// </summary>
    private void MoveUIByDead()
    {
        //关闭释放一些技能特效。
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_OpenSkillEffectRoot, false);

        // Setting m_bIsClose marks the HUD as hidden. ResetSpecialForMainUI only restores when
        // this flag is set, so it is set here even though this method never checks it first.
        m_bIsTweenEnd = false;
        m_bIsClose = true;
        // GetComponents returns the TweenAlpha components in component order. Index 0 is the fade
        // used by every hide path and index 1 the fade used by restore, so restore needs at least
        // two on this GameObject.
        TweenAlpha[] vTweenAlpha = this.gameObject.GetComponents<TweenAlpha>();

        // ResetToBeginning rewinds the fade before playing, so it starts from its first value even
        // when an earlier hide left it at the end.
        vTweenAlpha[0].enabled = true;
        vTweenAlpha[0].ResetToBeginning();
        vTweenAlpha[0].PlayForward();

        // No duration is assigned on this path. Each position tween runs with whatever duration
        // the last hide or restore call left on it.
        m_TopTweenPosition.enabled = true;
        m_TopTweenPosition.PlayForward();

        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.PlayForward();

        m_TopLeftTweenPosition.enabled = true;
        m_TopLeftTweenPosition.PlayForward();

        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.PlayForward();

        m_BottomLeftTweenPosition.enabled = true;
        m_BottomLeftTweenPosition.PlayForward();

        m_BottomRightTweenPosition.enabled = true;
        m_BottomRightTweenPosition.PlayForward();
        // Clearing the finished callbacks drops the ShowAutoEquip handler that restore attaches,
        // so finishing this slide-out cannot reopen auto-equip; CloseAutoEquip below closes it at
        // once.
        m_BottomRightTweenPosition.onFinished.Clear();         

        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.PlayForward();

        // Side panels are closed outright rather than tweened. Restore reopens them with the
        // matching Show calls unless the cross-server layout is active.
        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();

        // Other UI parts hide their own pieces through these events: menu effects off, progress
        // slider closed and chat window off. Unlike the other hide paths, this one does not fire
        // Event_OnMainChatClose.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect,false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseProgresSlider);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChatWindowControl,false);

        // The DanMuUI window is moved to m_ClosePos rather than hidden, and restore puts it back
        // at local zero.
        if (UIManager.GetUIByUIInfo(UIInfo.DanMuUI) != null)
        {
            UIManager.GetUIByUIInfo(UIInfo.DanMuUI).transform.localPosition = m_ClosePos;
        }
    }
    #endregion

    //根据场景跳转需要控制技能栏的 可见性

    private void DisposeProgressBarIsShow(bool isShow)
    {
        // When true, m_progressBarGo moves under the UI root transform; when false, it moves back
        // under m_CenterRoot. Each branch acts only when the parent actually differs, so repeated
        // calls with the same flag do nothing.
        if (isShow)
        {
            // If no UI root is available, the bar stays where it is.
            var r1 = UIManager.Instance().GetUIRootTransform();

            if (r1 != null)
            {
                if (m_progressBarGo.transform.parent != r1)
                {
                    // Assigning transform.parent keeps the world position, so the bar is not
                    // repositioned in this branch.
                    m_progressBarGo.transform.parent = r1;
                    // Deactivating and reactivating right after reparenting makes the bar's
                    // components run their disable and enable handling again under the new parent.
                    m_progressBarGo.SetActive(false);
                    m_progressBarGo.SetActive(true);
                }
            }
        }
        else
        {
            if (m_progressBarGo.transform.parent != m_CenterRoot.transform)
            {
                m_progressBarGo.transform.parent = m_CenterRoot.transform;
                // The local position is zeroed so the bar sits on the center root, not at the
                // world position it kept through the reparent.
                m_progressBarGo.transform.localPosition = Vector3.zero;

                m_progressBarGo.SetActive(false);
                m_progressBarGo.SetActive(true);
            }
        }
    }

    #region MoveUIByCinematic
    /// <summary>
    /// 电影播放时收起UI
    /// </summary>
    private void MoveSpecialForMainUI()
    {
        {
            // Returns while already hidden, so a second request does not rewind and restart the
            // fade.
            if (m_bIsClose)
            {
                return;
            }
            //关闭释放一些技能特效。
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_OpenSkillEffectRoot, false);

            m_bIsTweenEnd = false;
            m_bIsClose = true;
            TweenAlpha[] vTweenAlpha = this.gameObject.GetComponents<TweenAlpha>();

            vTweenAlpha[0].enabled = true;
            vTweenAlpha[0].ResetToBeginning();
            vTweenAlpha[0].PlayForward();

            m_TopTweenPosition.enabled = true;
            // Each position tween gets m_CloseDuration. The value stays on the tween, so a later
            // MoveUIByDead also runs with it.
            m_TopTweenPosition.duration = m_CloseDuration;
            m_TopTweenPosition.PlayForward();

            m_TopRightTweenPosition.enabled = true;
            m_TopRightTweenPosition.duration = m_CloseDuration;
            m_TopRightTweenPosition.PlayForward();

            m_TopLeftTweenPosition.enabled = true;
            m_TopLeftTweenPosition.duration = m_CloseDuration;
            m_TopLeftTweenPosition.PlayForward();

            m_BottomTweenPosition.enabled = true;
            m_BottomTweenPosition.duration = m_CloseDuration;
            m_BottomTweenPosition.PlayForward();

            m_BottomLeftTweenPosition.enabled = true;
            m_BottomLeftTweenPosition.duration = m_CloseDuration;
            m_BottomLeftTweenPosition.PlayForward();

            // Callbacks are cleared before playing, so the ShowAutoEquip handler attached by
            // restore cannot fire at the end of this slide-out.
            m_BottomRightTweenPosition.onFinished.Clear();
            m_BottomRightTweenPosition.enabled = true;
            m_BottomRightTweenPosition.duration = m_CloseDuration;
            m_BottomRightTweenPosition.PlayForward();

            m_LeftTweenPostion.enabled = true;
            m_LeftTweenPostion.duration = m_CloseDuration;
            m_LeftTweenPostion.PlayForward();

            CloseAutoEquip();
            CloseBossAttention();

            CloseEventQueue();
            CloseBottomMission();
            ClosePassiveSkillPanel();
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect, false);
            CEventManager.Instance.FireEvent(EEventType.Event_CloseProgresSlider);
            CEventManager.Instance.FireEvent(EEventType.Event_OnMainChatClose);
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChatWindowControl, false);
            if (UIManager.GetUIByUIInfo(UIInfo.DanMuUI) != null)
            {
                UIManager.GetUIByUIInfo(UIInfo.DanMuUI).transform.localPosition = m_ClosePos;
            }

            // The cross-server activity prefab is fetched through the callback form of
            // GetObjByAnchor. Its four extra tweens play only when the object exists and is
            // active, so that overlay leaves together with the HUD.
            GetObjByAnchor(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.KuaFuActivity, (vKuaFuActivityUI) =>
            {
                if (vKuaFuActivityUI != null && vKuaFuActivityUI.activeSelf)
                {
                    // 退出跨服活动的界面
                    m_KuaFuActivityLeftTween.PlayForward();
                    m_KuaFuActivityTopRightTween.PlayForward();
                    m_KuaFuActivityBottomTween.PlayForward();
                    m_KuaFuActivityBottomRightTween.PlayForward();
                }
            });
        }
    }

    /// <summary>
    /// 脚本释放相机时，收起UI
    /// </summary>
    private void OnDestinyCopySceneCollectEnd()
    {  
        // Only configures the hide fade, with linear easing and m_CloseDuration, and does not play
        // it. The settings stay on that component, so later hides through index 0 use them;
        // MoveSpecialForMainUI_CopyScene overwrites both.
        TweenAlpha[] vTweenAlpha = this.gameObject.GetComponents<TweenAlpha>();
        vTweenAlpha[0].method = UITweener.Method.Linear;
        vTweenAlpha[0].duration = m_CloseDuration;
    }

    /// <summary>
    /// Hides the HUD over time milliseconds, applied to the fade and to every position tween.
    /// Unlike the other timed hide, it leaves the cross-server overlay in place.
    /// </summary>
    private void MoveSpecialForMainUI_CopyScene(int time)
    {
        if (m_bIsClose)
        {
            return;
        }

        // The skill check below runs only when a UIPanel is present and the panel is not fully
        // opaque. At alpha 1 the hide goes ahead even while a skill is in progress.
        UIPanel vUIPanel = this.gameObject.GetComponent<UIPanel>();
        if (vUIPanel != null)
        {
            // The hide is refused only when all of these hold: alpha not 1, a destiny manager
            // exists and reports the running scene as a destiny copy scene, and the main player
            // exists with a skill in progress.
            if ((vUIPanel.alpha != 1.0f) && (GameManager.gameManager.TheDestinyManager != null) && (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene)) && (Singleton<ObjManager>.Instance.MainPlayer != null) && (Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing))
            {
                //正在释放技能的时候 如果已经隐藏主界面了 
                //这时候收到主界面的回复 需要拒绝回主界面 以免打断释放技能
                return;
            }
        }

        // The int is cast to float before dividing, so 250 becomes 0.25 seconds instead of
        // truncating to 0.
        float vTime = ((float)time) / 1000.0f;
        //关闭释放一些技能特效。
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_OpenSkillEffectRoot, false);

        m_bIsTweenEnd = false;
        m_bIsClose = true;
        TweenAlpha[] vTweenAlpha = this.gameObject.GetComponents<TweenAlpha>();

        // Linear easing and this duration persist on the fade component for later hides that do
        // not set them.
        vTweenAlpha[0].method = UITweener.Method.Linear;
        vTweenAlpha[0].duration = vTime;
        vTweenAlpha[0].enabled = true;
        vTweenAlpha[0].ResetToBeginning();
        vTweenAlpha[0].PlayForward();

        m_TopTweenPosition.enabled = true;
        m_TopTweenPosition.duration = vTime;
        m_TopTweenPosition.PlayForward();

        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.duration = vTime;
        m_TopRightTweenPosition.PlayForward();

        m_TopLeftTweenPosition.enabled = true;
        m_TopLeftTweenPosition.duration = vTime;
        m_TopLeftTweenPosition.PlayForward();

        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.duration = vTime;
        m_BottomTweenPosition.PlayForward();

        m_BottomLeftTweenPosition.enabled = true;
        m_BottomLeftTweenPosition.duration = vTime;
        m_BottomLeftTweenPosition.PlayForward();

        m_BottomRightTweenPosition.onFinished.Clear();
        m_BottomRightTweenPosition.enabled = true;
        m_BottomRightTweenPosition.duration = vTime;
        m_BottomRightTweenPosition.PlayForward();

        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.duration = vTime;
        m_LeftTweenPostion.PlayForward();

        CloseAutoEquip();
        CloseBossAttention();

        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseProgresSlider);
        CEventManager.Instance.FireEvent(EEventType.Event_OnMainChatClose);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChatWindowControl, false);
        if (UIManager.GetUIByUIInfo(UIInfo.DanMuUI) != null)
        {
            UIManager.GetUIByUIInfo(UIInfo.DanMuUI).transform.localPosition = m_ClosePos;
        }

    }


    /// <summary>
    /// Timed version of the cinematic hide. It has the same guard and steps, but time in
    /// milliseconds goes only to the position tweens; the fade keeps its current duration and
    /// easing.
    /// </summary>
    private void MoveSpecialForMainUI(int time)
    {
        if (m_bIsClose)
        {
            return;
        }

        float vTime = ((float)time) / 1000.0f;
        //关闭释放一些技能特效。
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_OpenSkillEffectRoot, false);

        m_bIsTweenEnd = false;
        m_bIsClose = true;
        TweenAlpha[] vTweenAlpha = this.gameObject.GetComponents<TweenAlpha>();

        vTweenAlpha[0].enabled = true;
        vTweenAlpha[0].ResetToBeginning();
        vTweenAlpha[0].PlayForward();

        m_TopTweenPosition.enabled = true;
        m_TopTweenPosition.duration = vTime;
        m_TopTweenPosition.PlayForward();

        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.duration = vTime;
        m_TopRightTweenPosition.PlayForward();

        m_TopLeftTweenPosition.enabled = true;
        m_TopLeftTweenPosition.duration = vTime;
        m_TopLeftTweenPosition.PlayForward();

        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.duration = vTime;
        m_BottomTweenPosition.PlayForward();

        m_BottomLeftTweenPosition.enabled = true;
        m_BottomLeftTweenPosition.duration = vTime;
        m_BottomLeftTweenPosition.PlayForward();

        m_BottomRightTweenPosition.onFinished.Clear();
        m_BottomRightTweenPosition.enabled = true;
        m_BottomRightTweenPosition.duration = vTime;
        m_BottomRightTweenPosition.PlayForward();

        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.duration = vTime;
        m_LeftTweenPostion.PlayForward();

        CloseAutoEquip();
        CloseBossAttention();

        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseProgresSlider);
        CEventManager.Instance.FireEvent(EEventType.Event_OnMainChatClose);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChatWindowControl, false);
        if (UIManager.GetUIByUIInfo(UIInfo.DanMuUI) != null)
        {
            UIManager.GetUIByUIInfo(UIInfo.DanMuUI).transform.localPosition = m_ClosePos;
        }

        // As in the untimed version, an active cross-server overlay slides out with its own
        // tweens.
        GetObjByAnchor(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.KuaFuActivity, (vKuaFuActivityUI) =>
        {
            if (vKuaFuActivityUI != null && vKuaFuActivityUI.activeSelf)
            {
                // 退出跨服活动的界面
                m_KuaFuActivityLeftTween.PlayForward();
                m_KuaFuActivityTopRightTween.PlayForward();
                m_KuaFuActivityBottomTween.PlayForward();
                m_KuaFuActivityBottomRightTween.PlayForward();
            }
        });
    }
    #endregion

    #region ResetUI
    /// <summary>
    /// Restores using m_ShowDuration, which the int overload treats as milliseconds.
    /// </summary>
    private void ResetSpecialForMainUI()
    {
        ResetSpecialForMainUI(m_ShowDuration);
    }

    private void ResetSpecialForMainUI(int time)
    {   
        // For time 500, this passes 0.5 seconds to the float overload.
        this.ResetSpecialForMainUI(((float)time)/1000.0f);
    }

    /// <summary>
    /// The order is: guards, flag reset, fade-in through the second TweenAlpha, ResetAnchor, every
    /// position tween reversed over dTime, then panels, events and the cross-server overlay.
    /// </summary>
    private void ResetSpecialForMainUI(float dTime)
    {

        // While GameManager.IsShowMain is false nothing is restored and m_bIsClose stays set, so a
        // later call can still restore.
        if (!GameManager.IsShowMain)
        {
            return;
        }
        {
            // Only a hidden HUD is restored. This keeps a repeated call from reversing tweens that
            // are already back at their start.
            if (!m_bIsClose)
            {
                return;
            }

            // Same destiny copy scene skill check as the copy-scene hide, but without the alpha
            // condition.
            if ((GameManager.gameManager.TheDestinyManager != null) && (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene)) && (Singleton<ObjManager>.Instance.MainPlayer != null) && (Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing))
            {
                //正在释放技能的时候 如果已经隐藏主界面了 
                //这时候收到主界面的回复 需要拒绝回主界面 以免打断释放技能
                return;
            }
            // The skill-effect root event is sent with false here as well as on hide.
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_OpenSkillEffectRoot, false);

            m_bIsTweenEnd = false;
            // Clearing m_bIsClose lets the hide methods run again.
            m_bIsClose = false;
            TweenAlpha[] vTweenAlpha = this.gameObject.GetComponents<TweenAlpha>();

            // The fade-out at index 0 is not touched here, so its easing and duration carry over
            // to the next hide.
            vTweenAlpha[1].enabled = true;
            vTweenAlpha[1].ResetToBeginning();
            vTweenAlpha[1].PlayForward();

            ResetAnchor();

            m_TopTweenPosition.enabled = true;
            m_TopTweenPosition.duration = dTime;
            // PlayReverse runs each tween from its current point back toward its from value,
            // undoing the forward play of the hide.
            m_TopTweenPosition.PlayReverse();

            m_TopRightTweenPosition.enabled = true;
            m_TopRightTweenPosition.duration = dTime;
            m_TopRightTweenPosition.PlayReverse();

            m_TopLeftTweenPosition.enabled = true;
            m_TopLeftTweenPosition.duration = dTime;
            m_TopLeftTweenPosition.PlayReverse();

            m_BottomTweenPosition.enabled = true;
            m_BottomTweenPosition.duration = dTime;
            m_BottomTweenPosition.PlayReverse();

            m_BottomLeftTweenPosition.enabled = true;
            m_BottomLeftTweenPosition.duration = dTime;
            m_BottomLeftTweenPosition.PlayReverse();

            m_BottomRightTweenPosition.onFinished.Clear();
            // ShowAutoEquip is attached only here, so auto-equip appears once the bottom-right
            // group finishes sliding in. Every hide path clears it again.
            m_BottomRightTweenPosition.SetOnFinished(this.ShowAutoEquip);
            m_BottomRightTweenPosition.enabled = true;
            m_BottomRightTweenPosition.duration = dTime;
            m_BottomRightTweenPosition.PlayReverse();

            m_LeftTweenPostion.enabled = true;
            m_LeftTweenPostion.duration = dTime;
            m_LeftTweenPostion.PlayReverse();

            // While the cross-server layout is active, these panels stay closed to match what
            // ShowKuaFuActivityMainUI closed. Auto-equip is still shown through the tween callback
            // above.
            if (!m_IsShowKuaFuUI)
            {
                ShowBossAttention();
                ShowEventQueue();
                ShowBottomMission();
                ShowPassiveSkillPanel();
                ShowNpcPaoPao();
            }
            
            // Menu effects and the chat window are turned back on. The progress slider closed on
            // hide is not reopened here.
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect,true);

            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChatWindowControl, true);
            if (UIManager.GetUIByUIInfo(UIInfo.DanMuUI) != null)
            {
                UIManager.GetUIByUIInfo(UIInfo.DanMuUI).transform.localPosition = Vector3.zero;
            }

            // The cross-server overlay slides back only when it is present and active, mirroring
            // the hide.
            GetObjByAnchor(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.KuaFuActivity, (vKuaFuActivityUI) =>
            {
                if (vKuaFuActivityUI != null && vKuaFuActivityUI.activeSelf)
                {
                    m_KuaFuActivityLeftTween.PlayReverse();
                    m_KuaFuActivityTopRightTween.PlayReverse();
                    m_KuaFuActivityBottomTween.PlayReverse();
                    m_KuaFuActivityBottomRightTween.PlayReverse();
                }
            });

            UpdateNewChangeBtnState();

        }
    }
    #endregion

    #region 主界面动效
    //p判断主界面是否有东西在显示，排除有些界面需要推出主界面，比如跨服活动等
    private bool IsMainUIShowing()
    {
        // The Personal panel at the top-left anchor is the marker, and the result is true only
        // when it exists and sits at local zero. The ladder layout moves it to m_LeftOut, giving
        // false; the cross-server layout keeps it at zero, giving true.
        GameObject vObj = GetObjByAnchor(EMainUIAchorType.Type_TopLeft, (int)EMainUILoadPrefabType.Personal);
        // Unity's Vector3 equality is approximate, so tiny floating offsets from zero still count
        // as showing.
        if (null != vObj && vObj.transform.localPosition == Vector3.zero)
        {
            return true;
        }
        return false;
    }

    //点击天梯跳到战斗地图，UI改变
    private void ShowLadderMainUI()
    {
        // Each ChangePos places one prefab under its anchor at the given offset, here the m_*Out
        // offset for its side. CloseLadderMainUI sets the same list back to Vector3.zero.
        ChangePos(EMainUIAchorType.Type_TopRight, (int)EMainUILoadPrefabType.Menu, m_RightOut);
        ChangePos(EMainUIAchorType.Type_TopLeft, (int)EMainUILoadPrefabType.Personal, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Top, (int)EMainUILoadPrefabType.BossAttention, m_TopOut);

        ChangePos(EMainUIAchorType.Type_Top, (int)EMainUILoadPrefabType.ManorWarStatus, m_TopOut);
        ChangePos(EMainUIAchorType.Type_TopRight, (int)EMainUILoadPrefabType.MiniMap, m_RightOut);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.EventQuesen, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.Chat, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.SelectTarget, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.RunningMap, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.LordSkillPanel, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.BottomMission, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.HeroSkill, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.ExpProgressBar, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, (int)EMainUILoadPrefabType.Mission, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, (int)EMainUILoadPrefabType.RoleHead, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Bottom, (int)EMainUILoadPrefabType.StallUI, m_BottomOut);

        // These Close calls are undone by the Show calls in CloseLadderMainUI.
        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();

        // 副本场景备战时要显示气泡
        ShowObj(EMainUIAchorType.Type_Top, (int)EMainUILoadPrefabType.OpenWorldBubble, true, Vector3.zero);

        //----------------------蛋疼的显示部分-------------------    
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillPanel);
        // Expects a main player. When it is flying, the fly root is closed, the blood menu effect
        // is turned off and the fly button's tweens are rewound before ShowFlyTakeOff runs.
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            CloseFlyRoot();
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, false);
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, (int)EMainUILoadPrefabType.FlyButton, delegate (GameObject vObj)
            {
                if (vObj == null)
                    return;
                // The position tween sits on the fly button's first child and the fade on the
                // button itself; either may be absent.
                TweenPosition vTweenPosition = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                if (vTweenPosition != null)
                {
                    // PlayForward enables the tween, and ResetToBeginning then returns it to its
                    // start so it plays from the first frame.
                    vTweenPosition.PlayForward();
                    vTweenPosition.ResetToBeginning();
                }
                TweenAlpha vTweenAlpha = vObj.GetComponent<TweenAlpha>();
                if (vTweenAlpha != null)
                {
                    vTweenAlpha.PlayForward();
                    vTweenAlpha.ResetToBeginning();
                }
                ShowFlyTakeOff();
            });
        }
    }

    //点击天梯跳到战斗地图，UI改变
    private void CloseLadderMainUI()
    {
        // Returns every panel moved by ShowLadderMainUI to local zero, then reopens the panels
        // that layout closed.
        ChangePos(EMainUIAchorType.Type_TopRight, (int)EMainUILoadPrefabType.Menu, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopLeft, (int)EMainUILoadPrefabType.Personal, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, (int)EMainUILoadPrefabType.BossAttention, Vector3.zero);

        ChangePos(EMainUIAchorType.Type_Top, (int)EMainUILoadPrefabType.ManorWarStatus, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopRight, (int)EMainUILoadPrefabType.MiniMap, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.EventQuesen, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.Chat, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.SelectTarget, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.RunningMap, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.LordSkillPanel, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.BottomMission, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.HeroSkill, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.ExpProgressBar, Vector3.zero);
        //飞行特殊处理
        ChangePos(EMainUIAchorType.Type_BottomLeft, (int)EMainUILoadPrefabType.Mission, Vector3.zero);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, (int)EMainUILoadPrefabType.RoleHead, Vector3.zero);
        }
        else
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, (int)EMainUILoadPrefabType.RoleHead, Vector3.zero);
        }
        ChangePos(EMainUIAchorType.Type_Bottom, (int)EMainUILoadPrefabType.StallUI, Vector3.zero);
        // Unlike restore, ShowAutoEquip is called directly here rather than through a tween
        // callback.
        ShowAutoEquip();
        ShowBossAttention();
        ShowEventQueue();
        ShowBottomMission();
        ShowPassiveSkillPanel();
        ShowNpcPaoPao();
        //关闭伙伴栏新出现的气泡，修复来电打架后气泡一直在的Bug：DRB2-32421
        ShowObj(EMainUIAchorType.Type_Top, (int)EMainUILoadPrefabType.OpenWorldBubble, false, m_TopOut);
    }

    //跨服活动UI展开时主UI的变化
    private void ShowKuaFuActivityMainUI()
    {
        // Set first so that a restore during the cross-server layout skips reopening the side
        // panels.
        m_IsShowKuaFuUI = true;

        // Menu, Personal and BossAttention stay at local zero, which keeps IsMainUIShowing true.
        // The rest move out, including CommandPlayerZoom and PassiveSkillPanelMiddle, which the
        // ladder layout leaves in place.
        ChangePos(EMainUIAchorType.Type_TopRight, (int)EMainUILoadPrefabType.Menu, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopLeft, (int)EMainUILoadPrefabType.Personal, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, (int)EMainUILoadPrefabType.BossAttention, Vector3.zero);

        ChangePos(EMainUIAchorType.Type_Top, (int)EMainUILoadPrefabType.ManorWarStatus, m_TopOut);
        ChangePos(EMainUIAchorType.Type_TopRight, (int)EMainUILoadPrefabType.MiniMap, m_RightOut);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.EventQuesen, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.Chat, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.SelectTarget, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.RunningMap, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.LordSkillPanel, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.BottomMission, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.HeroSkill, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.ExpProgressBar, m_BottomOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, (int)EMainUILoadPrefabType.Mission, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_BottomLeft, (int)EMainUILoadPrefabType.RoleHead, m_LeftOut);
        ChangePos(EMainUIAchorType.Type_Bottom, (int)EMainUILoadPrefabType.StallUI, m_BottomOut);
        ChangePos(EMainUIAchorType.TYpe_BottomRight, (int)EMainUILoadPrefabType.CommandPlayerZoom, m_RightOut);
        ChangePos(EMainUIAchorType.Type_Bottom, (int)EMainUILoadPrefabType.PassiveSkillPanelMiddle, m_BottomOut);

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();

        // 2017.3.31 跨服UI更新成两层UI
        ShowObj(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.KuaFuActivity, true, Vector3.zero);

        //----------------------蛋疼的显示部分-------------------    
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillPanel);

        // Listeners are told the cross-server UI opened; CloseKuaFuActivityMainUI fires the
        // matching close event.
        CEventManager.Instance.FireEvent(EEventType.Event_OpenKuaFuUI);

        // Same flying handling as the ladder layout: close the fly root, turn off the blood effect
        // and rewind the fly button tweens.
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            CloseFlyRoot();
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, false);
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, (int)EMainUILoadPrefabType.FlyButton, delegate (GameObject vObj)
            {
                TweenPosition vTweenPosition = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                if (vTweenPosition != null)
                {
                    vTweenPosition.PlayForward();
                    vTweenPosition.ResetToBeginning();
                }
                TweenAlpha vTweenAlpha = vObj.GetComponent<TweenAlpha>();
                if (vTweenAlpha != null)
                {
                    vTweenAlpha.PlayForward();
                    vTweenAlpha.ResetToBeginning();
                }
                ShowFlyTakeOff();
            });
        }
    }

    //跨服活动UI关闭时主UI的变化
    private void CloseKuaFuActivityMainUI()
    {
        // Cleared first so later restores reopen the side panels again.
        m_IsShowKuaFuUI = false;

        ChangePos(EMainUIAchorType.Type_TopRight, (int)EMainUILoadPrefabType.Menu, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopLeft, (int)EMainUILoadPrefabType.Personal, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, (int)EMainUILoadPrefabType.BossAttention, Vector3.zero);

        ChangePos(EMainUIAchorType.Type_Top, (int)EMainUILoadPrefabType.ManorWarStatus, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopRight, (int)EMainUILoadPrefabType.MiniMap, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.EventQuesen, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.Chat, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.SelectTarget, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.RunningMap, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, (int)EMainUILoadPrefabType.LordSkillPanel, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.BottomMission, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.HeroSkill, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.ExpProgressBar, Vector3.zero);
        //飞行特殊处理
        ChangePos(EMainUIAchorType.Type_BottomLeft, (int)EMainUILoadPrefabType.Mission, Vector3.zero);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, (int)EMainUILoadPrefabType.RoleHead, Vector3.zero);
        }
        else
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, (int)EMainUILoadPrefabType.RoleHead, Vector3.zero);
        }
        ChangePos(EMainUIAchorType.Type_Bottom, (int)EMainUILoadPrefabType.StallUI, Vector3.zero);
        // The two extra panels that only the cross-server layout moves out are returned here too.
        ChangePos(EMainUIAchorType.TYpe_BottomRight, (int)EMainUILoadPrefabType.CommandPlayerZoom, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Bottom, (int)EMainUILoadPrefabType.PassiveSkillPanelMiddle, Vector3.zero);

        ShowAutoEquip();
        ShowBossAttention();
        ShowEventQueue();
        ShowBottomMission();
        ShowPassiveSkillPanel();
        ShowNpcPaoPao();

        // 2017.3.31 跨服UI更新成两层UI
        ShowObj(EMainUIAchorType.Type_Center, (int)EMainUILoadPrefabType.KuaFuActivity, false, m_TopOut);

        CEventManager.Instance.FireEvent(EEventType.Event_CloseKuaFuUI);
    }
    #endregion
    #region ButtonEvent
    /// <summary>
    /// Toggles on m_bIsShow: when it is set, the main UI is closed through UIManager; otherwise it
    /// is shown.
    /// </summary>
    public void MainUIBtnOnClick()
    {
        if (m_bIsShow)
        {
            UIManager.CloseMainUI();
        }
        else
        {
            UIManager.ShowMainUI();
        }
    }
    #endregion
    #region 离线挂机
    //判断当前系统开关是否开启以及判断玩家离线时间是否不足1小时，来决定是否需要主UI上提示自动小助手btn
    private void InitOfflineOnHook()
    {
        //离线时间
        int totalMinOffLine = GameManager.Instance.PlayerDataPool.OCMinutes;
        // Integer division means 59 offline minutes gives 0 and passes, while 60 gives 1 and
        // fails. The prompt is registered only for under an hour offline, and only when the
        // AutoEatHP function bit is set.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)ETypeFunctionOpen.AutoEatHP) && ((totalMinOffLine / 60) < 1))
        {
            // The delegate registered under this special id opens UI_OffLine_AutoHelper when the
            // AutoEquip data invokes it.
            GameManager.gameManager.PlayerDataPool.AutoEquip.AddOtherSpecialId(102400001, delegate ()
            {
                UIManager.ShowUI(EUIID.UI_OffLine_AutoHelper);
            });
        }
    }
    #endregion
    #region 守护
    private void InitShouHu()
    {
        // For each id, the lookup without the flag is tried first and the flagged lookup only if
        // that returns null, so each id reaches ShowShouHu at most once.
        int[] shouHuIds = new int[] { 110010043, 110010053, 110010063, 110010073 };
        CItem item = null;
        for (int i = 0; i < shouHuIds.Length; i++)
        {
            item = GetCItemById(shouHuIds[i]);
            if (item != null)
                ShowShouHu(item);
            else
            {
                item = GetCItemById(shouHuIds[i], true);
                if (item != null)
                    ShowShouHu(item);
            }
        }
    }

    /// <summary>
    /// Refreshes from m_ShouHuIds using only the flagged lookup; ids with no item are skipped.
    /// </summary>
    private void RefreshShouHu()
    {
        CItem item = null;
        for (int i = 0; i < m_ShouHuIds.Length; i++)
        {
            item = GetCItemById(m_ShouHuIds[i], true);
            if (item != null)
                ShowShouHu(item);
        }
    }
    #endregion
}
