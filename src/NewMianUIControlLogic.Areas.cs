/*
 * Runs the main game HUD, which is split into anchored regions: top, top-right, top-left, bottom,
 * bottom-left, bottom-right, center and left. Each region keeps a dictionary from an integer id to
 * a panel object, and the Init methods request panels by id through OnDemandLoading. Show and
 * Close handlers are registered on CEventManager and removed again in OnDisable. They move panels
 * to Vector3.zero or m_ClosePos, toggle active state, or play TweenPosition forward or in reverse,
 * often firing follow-up events. InitAnchor enables the region anchors and starts InitTween, which
 * later captures root positions as tween start points. Fade coroutines step m_Panel.alpha by
 * m_CloseDuration each frame toward 0 or 1, then run a callback or close the loading effect.
 */
using Games;
using Games.GlobeDefine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class NewMianUIControlLogic : ComponentBase
{
    /// <summary>
    /// Removes every handler this class holds on CEventManager and on
    /// GfxLogicBrige.GfxEventManager. Each removal must use the same event type, generic argument
    /// and method group as its registration, or that handler stays subscribed and keeps firing on a
    /// disabled component.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainUIRideBtnState, UpdateMainUIRideBtnState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainUIFlyBtnState, UpdateMainUIFlyBtnState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShouHuInfo, RefreshShouHu);
        CEventManager.Instance.UnRegisterEvent<Action>(EEventType.Event_MainUIMaskFaceOut, MainUIMaskFaceOut);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MainUIMaskFaceIn, MainUIMaskFaceIn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowSkillRoot, ShowSkillRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseSkillRoot, CloseSkillRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowFlyRoot, ShowFlyRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseFlyRoot, CloseFlyRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowFlyTakeOff, ShowFlyTakeOff);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseFlyTakeOff, CloseFlyTakeOff);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAutoFindWay, ShowAutoFindWay);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseAutoFindWay, CloseAutoFindWay);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowTargetInfoBoard_Player, ShowTargetInfoBoard_Player);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseTargetInfoBoard_Player, CloseTargetInfoBoard_Player);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowTargetBossBoard, ShowTargetBossBoard);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseTargetBossBoard, CloseTargetBossBoard);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAutoEquipUI, ShowAutoEquip);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseAutoEquipUI, CloseAutoEquip);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowBossAttentionUI, ShowBossAttention);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBossAttentionUI, CloseBossAttention);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MoveSpecialForMainUI, MoveSpecialForMainUI);
        // MoveSpecialForMainUI is removed a second time here through its int overload, which is
        // bound to a different event type; ResetSpecialForMainUI follows the same pattern two
        // lines below.
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime, MoveSpecialForMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetSpecialForMainUI, ResetSpecialForMainUI);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ResetSpecialForMainUICanSetTime, ResetSpecialForMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowLadderMainUI, ShowLadderMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseLadderMainUI, CloseLadderMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenMarrySceneUI, UpdateMarryUI);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetProgressBarShowByDestinyCopyScene, DisposeProgressBarIsShow);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime_DestinyCopyScene, MoveSpecialForMainUI_CopyScene);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MoveSpecialForMainUIEnd_DestinyCopyScene, OnDestinyCopySceneCollectEnd);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowKuaFuActivityMainUI, ShowKuaFuActivityMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseKuaFuActivityMainUI, CloseKuaFuActivityMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseNpcPaoPaoUi, CloseNpcPaoPao);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowOfflineCompetitionMainUI, ShowOfflineCompetionMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseOfflineCompetitionMainUI, CloseOfflineCompetionMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RestAllMainUIOnDebugGM, ResetAllUIOnMainUIDebug);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBaseUIOnMainUIDebugGM, CloseBaseUIOnMainUIDebug);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent<string>(GfxEventType.Gfx_OnVerifyCodeCheck, OnVerifyCodeCheck);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent<string>(GfxEventType.Gfx_OnBindPhoneAccount, OnBindPhoneAccount);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent<string>(GfxEventType.Gfx_OnPhoneBindCheck, OnPhoneBindCheck);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent<string>(GfxEventType.Gfx_OnGetPhoneAreaCode, OnGetPhoneAreaCode);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_BackToLoginUI, OnBackLoginUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EquipCollMainUIBtnUpdate, UpdateNewChangeBtnState);
    }

    /// <summary>
    /// Calls OnDisable first, so the event handlers are removed even when the component is
    /// destroyed without a separate disable.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        // The top tween's finish listeners are cleared while the reference is still valid, so this
        // has to stay ahead of the line that nulls m_TopTweenPosition. The other tweens are only
        // dropped, not cleared.
        m_TopTweenPosition.onFinished.Clear();
        // After these references are nulled, any method here that reads a root or tween throws
        // NullReferenceException, for example SetAnchorPosition or the fade coroutines through
        // m_TopTweenPosition.
        m_TopRoot = null;
        m_TopRightRoot = null;
        m_TopLeftRoot = null;
        m_BottomRoot = null;
        m_BottomLeftRoot = null;
        m_BottomRightRoot = null;
        m_CenterRoot = null;
        m_LeftRoot = null;
        m_TopTweenPosition = null;
        m_TopRightTweenPosition = null;
        m_TopLeftTweenPosition = null;
        m_BottomTweenPosition = null;
        m_BottomLeftTweenPosition = null;
        m_BottomRightTweenPosition = null;
        m_LeftTweenPostion = null;
    }

    /// <summary>
    /// 五个RootUI同步摇杆飞行动画
    /// </summary>
    /// <returns></returns>
    IEnumerator InitTween()
    {
        // Yields one frame before reading anything. The anchors enabled in InitAnchor therefore
        // get a frame to run before SetAnchorPosition samples the root positions.
        yield return null;
        // If the main player is dead, MoveUIByDead runs first. All seven anchors are then enabled
        // again and the coroutine waits 0.2 seconds, so the positions are sampled 0.2 s after the
        // re-enable.
        if (Singleton<ObjManager>.Instance.MainPlayer.IsDie())
        {
            MoveUIByDead();

            m_TopRootAnchor.enabled = true;
            m_TopRightRootAnchor.enabled = true;
            m_TopLeftRootAnchor.enabled = true;
            m_BottomRootAnchor.enabled = true;
            m_BottomLeftRootAnchor.enabled = true;
            m_BottomRightRootAnchor.enabled = true;
            m_LeftRootAnchor.enabled = true;
            yield return new WaitForSeconds(0.2f);
        }
        // Both paths reach this call; the alive path gets here after only the one-frame wait.
        SetAnchorPosition();
    }

    /// <summary>
    /// 动态计算五个节点的移动坐标
    /// </summary>
    private void SetAnchorPosition()
    {
        // Each root's current local position becomes its tween's from value, and to scales one
        // axis outward. For top and bottom, y is doubled; for top-right, x is multiplied by 2.5;
        // for top-left and left, by 2.1; for bottom-left and bottom-right, by 2. Example: a top
        // root at (0, 300, 0) gets to = (0, 600, 0), and a top-right root at (200, 100, 0) gets to
        // = (500, 100, 0).
        var tmpTopPos = m_TopRoot.transform.localPosition;                         //上
        m_TopTweenPosition.from = tmpTopPos;
        // Because the target is a product, a root sitting at 0 on its scaled axis gets to equal to
        // from and does not move.
        m_TopTweenPosition.to = new Vector3(tmpTopPos.x, tmpTopPos.y * 2, tmpTopPos.z);

        var tmpTopRightPos = m_TopRightRoot.transform.localPosition;               //右上
        m_TopRightTweenPosition.from = tmpTopRightPos;
        m_TopRightTweenPosition.to = new Vector3(tmpTopRightPos.x * 2.5f, tmpTopRightPos.y, tmpTopRightPos.z);

        var tmpTopLeftPos = m_TopLeftRoot.transform.localPosition;                 //左上
        m_TopLeftTweenPosition.from = tmpTopLeftPos;
        m_TopLeftTweenPosition.to = new Vector3(tmpTopLeftPos.x * 2.1f, tmpTopLeftPos.y, tmpTopLeftPos.z);

        var tmpBottomPos = m_BottomRoot.transform.localPosition;                   //下
        m_BottomTweenPosition.from = tmpBottomPos;
        m_BottomTweenPosition.to = new Vector3(tmpBottomPos.x, tmpBottomPos.y * 2, tmpBottomPos.z);

        var tmpBottomLeftPos = m_BottomLeftRoot.transform.localPosition;           //左下
        m_BottomLeftTweenPosition.from = tmpBottomLeftPos;
        m_BottomLeftTweenPosition.to = new Vector3(tmpBottomLeftPos.x * 2, tmpBottomLeftPos.y, tmpBottomLeftPos.z);

        var tmpBottomRightPos = m_BottomRightRoot.transform.localPosition;         //右下
        m_BottomRightTweenPosition.from = tmpBottomRightPos;
        m_BottomRightTweenPosition.to = new Vector3(tmpBottomRightPos.x * 2, tmpBottomRightPos.y, tmpBottomRightPos.z);

        var tmpLeftPos = m_LeftRoot.transform.localPosition;                       //左
        m_LeftTweenPostion.from = tmpLeftPos;
        m_LeftTweenPostion.to = new Vector3(tmpLeftPos.x * 2.1f, tmpLeftPos.y, tmpLeftPos.z);
    }

    /// <summary>
    /// 飞行动画播放结束通知
    /// </summary>
    public void OnTweenEnd()
    {
        // Forces alpha to exactly 1, so any fade still stepping toward it ends at full opacity.
        // m_bIsTweenEnd is set before Event_OpenSkillEffectRoot is fired.
        m_Panel.alpha = 1;
        m_bIsTweenEnd = true;
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_OpenSkillEffectRoot, true);
    }

    /// <summary>
    /// 初始化播放动画的Anchor节点
    /// </summary>
    private void InitAnchor()
    {
        // All seven anchors are enabled before InitTween is queued. Because InitTween yields
        // before calling SetAnchorPosition, the tween from and to values are not yet set when
        // InitAnchor returns.
        m_TopRootAnchor.enabled = true;
        m_TopRightRootAnchor.enabled = true;
        m_TopLeftRootAnchor.enabled = true;
        m_BottomRootAnchor.enabled = true;
        m_BottomLeftRootAnchor.enabled = true;
        m_BottomRightRootAnchor.enabled = true;
        m_LeftRootAnchor.enabled = true;
        AddAndProcessCoroutine(InitTween());
    }

    /// <summary>
    /// Calls InitDependicesUI first, then applies one of two mutually exclusive layouts based on
    /// MainPlayer.IsFlying. ShowFlyRoot checks IsFlying again itself, and CloseFlyTakeOff only
    /// moves button 215 to m_ClosePos.
    /// </summary>
    private void InitMainUI()
    {
        InitDependicesUI();
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            // 坐骑飞行状态，则隐藏技能栏，显示坐骑栏
            ShowFlyRoot();
            CloseSkillRoot();
            CloseFlyTakeOff();
        }
        else
        {
            // 打开技能栏及摇杆栏
            CloseFlyRoot();
            ShowSkillRoot();
            ShowFlyTakeOff();
        }
    }

    /// <summary>
    /// Removes every "(Clone)" occurrence from the name. For example, "SkillBar(Clone)" becomes
    /// "SkillBar". string.Replace returns a new string, so the result must be assigned back to
    /// name.
    /// </summary>
    private void ResetObjName(GameObject vObj)
    {
        string tmpName = vObj.name;
        vObj.name = tmpName.Replace("(Clone)", "");
    }

    /// <summary>
    /// Synchronous lookup: selects the region dictionary that matches eType and returns the panel
    /// stored under nId. A missing key never throws, because TryGetValue reports absence and the
    /// case falls through to break.
    /// </summary>
    public GameObject GetObjByAnchor(EMainUIAchorType eType, int nId)
    {
        GameObject tmpObj = null;
        switch(eType)
        {
            case EMainUIAchorType.Type_Top:
                if (m_TopDict.TryGetValue(nId, out tmpObj))
                {
                    return tmpObj;
                }
                break;
            case EMainUIAchorType.Type_TopRight:
                if (m_TopRightDict.TryGetValue(nId, out tmpObj))
                {
                    return tmpObj;
                }
                break;
            case EMainUIAchorType.Type_TopLeft:
                if (m_TopLeftDict.TryGetValue(nId, out tmpObj))
                {
                    return tmpObj;
                }
                break;
            case EMainUIAchorType.Type_Bottom:
                if (m_BottomDict.TryGetValue(nId, out tmpObj))
                {
                    return tmpObj;
                }
                break;
            case EMainUIAchorType.TYpe_BottomRight:
                if (m_BottomRightDict.TryGetValue(nId, out tmpObj))
                {
                    return tmpObj;
                }
                break;
            case EMainUIAchorType.Type_BottomLeft:
                if (m_BottomLeftDict.TryGetValue(nId, out tmpObj))
                {
                    return tmpObj;
                }
                break;
            case EMainUIAchorType.Type_Center:
                if (m_CenterDict.TryGetValue(nId, out tmpObj))
                {
                    return tmpObj;
                }
                break;
            case EMainUIAchorType.Type_Left:
                if (m_LeftDict.TryGetValue(nId, out tmpObj))
                {
                    return tmpObj;
                }
                break;
        }

        // Reached both for an anchor type with no case and for an id not in the dictionary, so a
        // caller cannot tell these two apart.
        return null;
    }

    /// <summary>
    /// Goes through the callback overload of GetObjByAnchor for bottom-left panel 188. It activates
    /// that panel's first child only when the child is inactive and leaves the panel's own active
    /// state unchanged.
    /// </summary>
    public void UpdateMainUIRideBtnState()
    {
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 188, vObj =>
        {
            // The lambda checks for a null object itself before reading the child.
            if (vObj != null)
            {
                GameObject tmpBtnRoot = vObj.transform.GetChild(0).gameObject;
                if (!tmpBtnRoot.activeSelf)
                {
                    tmpBtnRoot.SetActive(true);
                }
            }
        });
    }

    /// <summary>
    /// 更新FlyButton状态
    /// </summary>
    public void UpdateMainUIFlyBtnState()
    {
        // Same pattern as UpdateMainUIRideBtnState, but for panel 215, the same id that
        // ShowFlyTakeOff and CloseFlyTakeOff move.
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215, vObj =>
        {
            if (vObj != null)
            {
                GameObject tmpBtnRoot = vObj.transform.GetChild(0).gameObject;
                if (!tmpBtnRoot.activeSelf)
                {
                    tmpBtnRoot.SetActive(true);
                }
            }
        });
    }

    /// <summary>
    /// The top region requests its two panels by UIInfo entry instead of an integer id, which uses
    /// a different OnDemandLoading overload from the other Init methods.
    /// </summary>
    private void InitTop()
    {
        OnDemandLoading(EMainUIAchorType.Type_Top, UIInfo.TopShouMessageUI);
        OnDemandLoading(EMainUIAchorType.Type_Top, UIInfo.TopSystemShoutMessageUI);
    }

    /// <summary>
    /// Shows panel 219 at Vector3.zero and sends Event_ChangeMinMapPanel with false.
    /// CloseTargetBossBoard reverses both, using m_ClosePos and true, so the minimap event tracks
    /// the board's state.
    /// </summary>
    private void ShowTargetBossBoard()
    {
        ShowObj(EMainUIAchorType.Type_Top, 219, true, Vector3.zero, 0);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChangeMinMapPanel, false);
    }

    private void CloseTargetBossBoard()
    {
        ShowObj(EMainUIAchorType.Type_Top, 219, false, m_ClosePos, 0);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChangeMinMapPanel, true);
    }

    /// <summary>
    /// Same top-region show and close pattern for panel 203, with no minimap event.
    /// </summary>
    private void ShowTargetInfoBoard_Player()
    {
        ShowObj(EMainUIAchorType.Type_Top, 203, true, Vector3.zero, 0);
    }

    private void CloseTargetInfoBoard_Player()
    {
        ShowObj(EMainUIAchorType.Type_Top, 203, false, m_ClosePos, 0);
    }

    private void InitTopRight()
    {
        OnDemandLoading(EMainUIAchorType.Type_TopLeft, 205);
    }

    private void InitTopLeft()
    {

    }

    /// <summary>
    /// Requests five left-region panels by integer id, in this order.
    /// </summary>
    private void InitLeft()
    {
        OnDemandLoading(EMainUIAchorType.Type_Left, 197);
        OnDemandLoading(EMainUIAchorType.Type_Left, 486);
        OnDemandLoading(EMainUIAchorType.Type_Left, 570);
        OnDemandLoading(EMainUIAchorType.Type_Left, 818);
        OnDemandLoading(EMainUIAchorType.Type_Left, 9999);
    }

    /// <summary>
    /// Requests five bottom-region panels, including 199, which ShowAutoFindWay and
    /// CloseAutoFindWay toggle below.
    /// </summary>
    private void InitBottom()
    {
        OnDemandLoading(EMainUIAchorType.Type_Bottom, 185);
        OnDemandLoading(EMainUIAchorType.Type_Bottom, 186);
        OnDemandLoading(EMainUIAchorType.Type_Bottom, 324);
        OnDemandLoading(EMainUIAchorType.Type_Bottom, 359);
        OnDemandLoading(EMainUIAchorType.Type_Bottom, 199);
    }

    /// <summary>
    /// 显示AutoFindWayButton
    /// </summary>
    private void ShowAutoFindWay()
    {
        // Show and close pairs in this class pass true with Vector3.zero and false with
        // m_ClosePos, so a closed panel is also sent to the close position.
        ShowObj(EMainUIAchorType.Type_Bottom, 199, true, Vector3.zero, 0);
    }

    /// <summary>
    /// 关闭AutoFindWayButton
    /// </summary>
    private void CloseAutoFindWay()
    {
        ShowObj(EMainUIAchorType.Type_Bottom, 199, false, m_ClosePos, 0);
    }

    /// <summary>
    /// Branches on the running scene id. Only in scene 116 is bottom panel 402 set up; in any other
    /// scene it is closed through ShowObj at m_ClosePos.
    /// </summary>
    public void UpdateMarryUI()
    {
        if (GameManager.gameManager.RunningScene == 116)
        {
            // Inside the callback, child 0 is activated and Event_ChangeTelvarelXiXianGouYPos is
            // fired before CenterMarryUI initializes its panel. The child is then zeroed and the
            // object activated before InitCenterMarryPos runs, and the take-off button is moved
            // away last.
            GetObjByAnchor(EMainUIAchorType.Type_Bottom, 402, vObj =>
                {
                    vObj.transform.GetChild(0).gameObject.SetActive(true);
                    CEventManager.Instance.FireEvent(EEventType.Event_ChangeTelvarelXiXianGouYPos);
                    CheckAndAddComp<CenterMarryUI>(vObj).InItPanel();
                    vObj.transform.GetChild(0).localPosition = Vector3.zero;
                    vObj.SetActive(true);
                    // CheckAndAddComp<CenterMarryUI> is called a second time after the position
                    // reset, so InitCenterMarryPos sees the child already at Vector3.zero and the
                    // object active.
                    CheckAndAddComp<CenterMarryUI>(vObj).InitCenterMarryPos();
                    CloseFlyTakeOff();
                });
        }
        else
        {
            ShowObj(EMainUIAchorType.Type_Bottom, 402, false, m_ClosePos, 0);
        }
    }

    /// <summary>
    /// Bottom-left ids 188 and 215 are the panels whose first child UpdateMainUIRideBtnState and
    /// UpdateMainUIFlyBtnState activate.
    /// </summary>
    private void InitBottomLeft()
    {
        OnDemandLoading(EMainUIAchorType.Type_BottomLeft, 188);
        OnDemandLoading(EMainUIAchorType.Type_BottomLeft, 215);
    }

    /// <summary>
    /// 显示起飞按钮
    /// </summary>
    private void ShowFlyTakeOff()
    {
        // Brings panel 215 back to Vector3.zero and fires Event_FlyShowLandUI. When RunningScene
        // is 55 nothing happens, and the button stays wherever CloseFlyTakeOff last put it.
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215, vObj =>
           {
               if (vObj != null)
               {
                   if (GameManager.gameManager.RunningScene != 55)
                   {
                       vObj.transform.localPosition = Vector3.zero;
                       CEventManager.Instance.FireEvent(EEventType.Event_FlyShowLandUI);
                   }
               }
           });
    }

    /// <summary>
    /// 关闭起飞按钮
    /// </summary>
    private void CloseFlyTakeOff()
    {
        // Only moves button 215 to m_ClosePos through ChangePos; ShowFlyTakeOff is what returns it
        // to Vector3.zero.
        ChangePos(EMainUIAchorType.Type_BottomLeft, 215, m_ClosePos);
    }

    /// <summary>
    /// Panel 906, requested here, is the one whose child tween ShowSkillRoot and CloseSkillRoot
    /// play.
    /// </summary>
    private void InitBottomRight()
    {
        OnDemandLoading(EMainUIAchorType.TYpe_BottomRight, 583);
        OnDemandLoading(EMainUIAchorType.TYpe_BottomRight, 906);
    }

    /// <summary>
    /// 显示飞行状态下的右侧按钮
    /// </summary>
    private void ShowFlyRoot()
    {
        // IsFlying is checked again, so a show-fly-root event that arrives while the player is
        // grounded closes the fly panel instead.
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            // 如果角色处于坐骑飞行状态，则显示飞行状态下的战斗界面，隐藏技能栏
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 189, vObj =>
            {
                var tmpTweenPos = vObj.GetComponent<TweenPosition>();
                if (tmpTweenPos != null)
                {
                    // With NGUI tweens, calling PlayReverse before ResetToBeginning makes the
                    // reset snap to the tween's to end. The panel therefore starts from there and
                    // runs back toward from each time.
                    tmpTweenPos.PlayReverse();
                    tmpTweenPos.ResetToBeginning();
                }
                CEventManager.Instance.FireEvent(EEventType.Event_FlyShowSkyUI);
            });
        }
        else
        {
            CloseFlyRoot();
        }
    }

    /// <summary>
    /// 关闭飞行状态下右侧按钮
    /// </summary>
    private void CloseFlyRoot()
    {
        // Disables the tween so it stops driving the position, then parks panel 189 at (400, 0, 0)
        // instead of m_ClosePos. If the object has no TweenPosition, its position is left as it
        // is.
        GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 189, vObj =>
        {
            if (vObj != null)
            {
                var tmpTweenPos = vObj.GetComponent<TweenPosition>();
                if (tmpTweenPos != null)
                {
                    tmpTweenPos.enabled = false;
                    vObj.transform.localPosition = new Vector3(400, 0, 0);
                }
            }
        });
    }

    /// <summary>
    /// 显示技能栏
    /// </summary>
    private void ShowSkillRoot()
    {
        // Fires the blood-effect control with true, then plays panel 906's child tween in reverse
        // and panel 190's forward. This mirrors CloseSkillRoot, which fires false, plays 906
        // forward and 190 in reverse.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, true);

        {
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 906, vObj =>
              {
                  // Here the reset comes before the play, the opposite order to ShowFlyRoot. The
                  // end the tween snaps to therefore depends on the direction it last played.
                  var tmpTweenPos = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                  if (tmpTweenPos != null)
                  {
                      tmpTweenPos.ResetToBeginning();
                      tmpTweenPos.PlayReverse();
                  }
              });
        }

        {
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190, vObj =>
              {
                  var tmpTweenPos = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                  if (tmpTweenPos != null)
                  {
                      tmpTweenPos.ResetToBeginning();
                      tmpTweenPos.PlayForward();
                  }
              });
        }
    }

    /// <summary>
    /// 关闭技能栏
    /// </summary>
    private void CloseSkillRoot()
    {
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, false);

        {
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 906, vObj =>
              {
                  if (vObj != null)
                  {
                      var tmpTweenPos = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                      if (tmpTweenPos != null)
                      {
                          // Resets only when the tween's value differs from from, so a panel
                          // already resting at its from position is not snapped before playing.
                          // The != on Vector3 is Unity's approximate comparison, so tiny float
                          // drift still counts as equal.
                          if (tmpTweenPos.value != tmpTweenPos.from)
                          {
                              tmpTweenPos.ResetToBeginning();
                          }
                          tmpTweenPos.PlayForward();
                      }
                  }
              });
        }

        {
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190, vObj =>
              {
                  if (vObj != null)
                  {
                      var tmpTweenPos = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                      if (tmpTweenPos != null)
                      {
                          if (tmpTweenPos.value != tmpTweenPos.from)
                          {
                              tmpTweenPos.ResetToBeginning();
                          }
                          // Panel 190 uses the same guard, followed by a reverse play, the
                          // opposite direction to panel 906 above.
                          tmpTweenPos.PlayReverse();
                      }
                  }
              });
        }
    }

    /// <summary>
    /// 显示快捷使用栏（药剂、HP条）
    /// </summary>
    private void ShowJoyStickRoot()
    {
        // Uses the synchronous lookup, so if panel 187 is not yet in m_BottomLeftDict, nothing
        // happens. activeSelf is checked so SetActive runs only on an actual change.
        GameObject tmpObj = GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 187);
        if (tmpObj != null)
        {
            if (!tmpObj.activeSelf) tmpObj.SetActive(true);
        }
    }

    /// <summary>
    /// 关闭快捷使用栏
    /// </summary>
    private void CloseJoyStickRoot()
    {
        // Counterpart of ShowJoyStickRoot: deactivates panel 187 only if it is present and
        // currently active.
        GameObject tmpObj = GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 187);
        if (tmpObj != null)
        {
            if (tmpObj.activeSelf) tmpObj.SetActive(false);
        }
    }

    /// <summary>
    /// 显示自动穿装备栏
    /// </summary>
    private void ShowAutoEquip()
    {
        // Runs only while IsMainUIShowing is true. Child 0's scale and alpha tweens are each
        // enabled, reset and played forward, so the pop-in restarts from the beginning on every
        // show. The object is then zeroed and activated before ShowEffect and Event_InitAutoEquip.
        if (IsMainUIShowing())
        {
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 91, vObj =>
            {
                var tmpTrans = vObj.transform.GetChild(0);
                tmpTrans.GetComponent<TweenScale>().enabled = true;
                tmpTrans.GetComponent<TweenScale>().ResetToBeginning();
                tmpTrans.GetComponent<TweenScale>().PlayForward();
                tmpTrans.GetComponent<TweenAlpha>().enabled = true;
                tmpTrans.GetComponent<TweenAlpha>().ResetToBeginning();
                tmpTrans.GetComponent<TweenAlpha>().PlayForward();
                vObj.transform.localPosition = Vector3.zero;
                vObj.SetActive(true);
                CheckAndAddComp<AutoEquipLogic>(vObj).ShowEffect();
                CEventManager.Instance.FireEvent(EEventType.Event_InitAutoEquip);
            });
        }
    }

    /// <summary>
    /// 关闭自动穿装备栏
    /// </summary>
    private void CloseAutoEquip()
    {
        // Unlike ShowAutoEquip, this is not gated by IsMainUIShowing. Disabling the two tweens
        // freezes them at their current frame, and the object is parked at m_ClosePos and
        // deactivated after HideEffect.
        GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 91, vObj =>
        {
            var tmpTrans = vObj.transform.GetChild(0);
            tmpTrans.GetComponent<TweenScale>().enabled = false;
            tmpTrans.GetComponent<TweenAlpha>().enabled = false;
            CheckAndAddComp<AutoEquipLogic>(vObj).HideEffect();
            vObj.transform.localPosition = m_ClosePos;
            vObj.SetActive(false);
        });
    }

    /// <summary>
    /// 显示跨服Boss的boss关注面板
    /// </summary>
    private void ShowBossAttention()
    {
        // Gated by IsMainUIShowing like ShowAutoEquip. Event_InitBossAttention is fired only after
        // panel 240 has been shown.
        if (IsMainUIShowing())
        {
            ShowObj(EMainUIAchorType.TYpe_BottomRight, 240, true, Vector3.zero);
            CEventManager.Instance.FireEvent(EEventType.Event_InitBossAttention);
        }
    }

    /// <summary>
    /// 关闭跨服Boss的boss关注面板
    /// </summary>
    private void CloseBossAttention()
    {
        ShowObj(EMainUIAchorType.TYpe_BottomRight, 240, false, m_ClosePos);
    }

    /// <summary>
    /// Of these six center ids, 193, 307, 339 and 475 are the panels toggled by the event queue,
    /// bottom mission, NPC bubble and passive skill methods below.
    /// </summary>
    private void InitCenter()
    {
        OnDemandLoading(EMainUIAchorType.Type_Center, 191);
        OnDemandLoading(EMainUIAchorType.Type_Center, 193);
        OnDemandLoading(EMainUIAchorType.Type_Center, 196);
        OnDemandLoading(EMainUIAchorType.Type_Center, 307);
        OnDemandLoading(EMainUIAchorType.Type_Center, 339);
        OnDemandLoading(EMainUIAchorType.Type_Center, 475);
    }

    /// <summary>
    /// MainUI遮罩透明渐变
    /// </summary>
    private void MainUIMaskFaceOut(Action vAction)
    {
        // vAction is passed into the coroutine and runs only after m_Panel.alpha has reached 0.
        AddAndProcessCoroutine(MaskFaceOutIEnumerator(vAction));
    }

    /// <summary>
    /// MainUI透明逻辑
    /// </summary>
    /// <param name="vAction"></param>
    /// <returns></returns>
    IEnumerator MaskFaceOutIEnumerator(Action vAction)
    {
        // At the end of each frame, m_CloseDuration is subtracted from alpha, and the result is
        // clamped at 0. The step is per frame, not per second, so the fade length depends on frame
        // rate. For example, with m_CloseDuration 0.1 and alpha 1 it takes about ten frames. The
        // loop only finishes when m_CloseDuration is greater than 0.
        while (m_Panel.alpha > 0)
        {
            yield return new WaitForEndOfFrame();
            m_Panel.alpha -= m_CloseDuration;
            if (m_Panel.alpha < 0)
            {
                m_Panel.alpha = 0;
            }
        }
        // Runs once the panel is fully transparent.
        vAction();
    }

    /// <summary>
    /// 主包资源加载完成黑转特效
    /// </summary>
    private void MainUIMaskFaceIn()
    {
        // Handles the mask-face-in event by starting the fade back to full opacity through
        // OnShowLoadingFaceOut.
        OnShowLoadingFaceOut();
    }

    private void OnShowLoadingFaceOut()
    {
        AddAndProcessCoroutine(MaskIEnumerator());
    }

    IEnumerator MaskIEnumerator()
    {
        // Mirror of MaskFaceOutIEnumerator: adds m_CloseDuration per frame and clamps at 1. Only
        // after alpha reaches 1 is the loading effect closed and WarmPvpScene queued.
        while (m_Panel.alpha < 1)
        {
            yield return new WaitForEndOfFrame();
            m_Panel.alpha += m_CloseDuration;
            if (m_Panel.alpha > 1)
            {
                m_Panel.alpha = 1;
            }
        }
        UIManager.CloseUI(UIInfo.LoadingEffect);
        AddAndProcessCoroutine(WarmPvpScene());
    }

    IEnumerator WarmPvpScene()
    {
        // Here m_CloseDuration is used as seconds rather than as an alpha step. With 0.1,
        // Event_InitMiniMapTip fires 0.1 s after the loading effect closes.
        yield return new WaitForSeconds(m_CloseDuration);
        CEventManager.Instance.FireEvent(EEventType.Event_InitMiniMapTip);
    }

    /// <summary>
    /// 显示事件队列
    /// </summary>
    private void ShowEventQueue()
    {
        // Center panel 193 is shown at Vector3.zero here and sent to m_ClosePos by
        // CloseEventQueue.
        ShowObj(EMainUIAchorType.Type_Center, 193, true, Vector3.zero);
    }

    /// <summary>
    /// 关闭事件队列
    /// </summary>
    private void CloseEventQueue()
    {
        ShowObj(EMainUIAchorType.Type_Center, 193, false, m_ClosePos);
    }

    private void ShowNpcPaoPao()
    {
        ShowObj(EMainUIAchorType.Type_Center, 339, true, Vector3.zero);
    }

    /// <summary>
    /// Of this pair, only CloseNpcPaoPao is bound to an event, Event_CloseNpcPaoPaoUi.
    /// </summary>
    private void CloseNpcPaoPao()
    {
        ShowObj(EMainUIAchorType.Type_Center, 339, false, m_ClosePos);
    }

    private void ShowBottomMission()
    {
        ShowObj(EMainUIAchorType.Type_Center, 307, true, Vector3.zero);
    }

    private void CloseBottomMission()
    {
        ShowObj(EMainUIAchorType.Type_Center, 307, false, m_ClosePos);
    }


    /// <summary>
    /// Resets the position to Vector3.zero on every call, but asks PassiveSkillPanelLogic to
    /// activate the root only when the object is inactive. An already active panel is therefore
    /// only moved.
    /// </summary>
    private void ShowPassiveSkillPanel()
    {
        GetObjByAnchor(EMainUIAchorType.Type_Center, 475, vObj =>
            {
                if (vObj != null)
                {
                    vObj.transform.localPosition = Vector3.zero;
                    if (!vObj.activeSelf) CheckAndAddComp<PassiveSkillPanelLogic>(vObj).SetRootObjActive(true);
                }
            });
    }

    /// <summary>
    /// Mirror of ShowPassiveSkillPanel: always parks the panel at m_ClosePos, and deactivates it
    /// through PassiveSkillPanelLogic only when it is active.
    /// </summary>
    private void ClosePassiveSkillPanel()
    {
        GetObjByAnchor(EMainUIAchorType.Type_Center, 475, vObj =>
            {
                if (vObj != null)
                {
                    vObj.transform.localPosition = m_ClosePos;
                    if (vObj.activeSelf) CheckAndAddComp<PassiveSkillPanelLogic>(vObj).SetRootObjActive(false);
                }
            });
    }
}
