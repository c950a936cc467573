/*
 * Creates the main screen's HUD pieces on demand, one method per piece, each keyed by an ELoadType
 * value. A loader first hands its callback to AddCallBackFunc under that key and returns at once
 * when that call reports true; otherwise it asks UIManager.LoadUIPrefab to instantiate a prefab by
 * resource path. The completion lambda parents the instance under one of the layout roots, resets
 * its local transform, applies the shared defaultVisible flag and, for most pieces, attaches a
 * logic component and calls ResetObjName. It then records the instance in a region dictionary and
 * only afterwards calls InvokeLoadCallBack with the same key, so callbacks see the piece already
 * registered.
 */
using UnityEngine;
using UnityEngine.UI;
using ProtoTable;
using DG.Tweening;
using System.Diagnostics;

using Debug = UnityEngine.Debug;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using LitJson;

public partial class NewMianUIControlLogic :  ComponentBase
{
    public static bool bReset = false;

    #region LeftRoot
    /// <summary>
    /// Loads the chat room panel; the ELoadType key passed to AddCallBackFunc is the same one later
    /// used for m_LeftDict and InvokeLoadCallBack, which is what ties the caller's delegate to this
    /// instance.
    /// </summary>
    void LoadChatRoomRoot(LoadCallBack delfunc)
    {       
        // A true result ends the call without requesting the prefab, so repeated calls for one key
        // do not reach LoadUIPrefab again.
        if (AddCallBackFunc((int)ELoadType.ChatRoomRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/ChatRoomRoot", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            // Assigning Transform.parent keeps the world pose, so the local position, rotation and
            // scale are reset afterwards to seat the instance at the parent's origin at unit
            // scale.
            root.parent = m_LeftRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            // Visibility comes from the shared defaultVisible field rather than the prefab's saved
            // state.
            instGo.SetActive(defaultVisible);

            ResetObjName(instGo);

            // The logic component goes on the "ChatRoom" child, not the root; if that child is
            // absent, Find returns null and the next line throws, so the dictionary entry and the
            // callback are never reached.
            var uiObj = instGo.transform.Find("ChatRoom");
            var chatWindow = CheckAndAddComp<ChatWindow>(uiObj.gameObject, true);

            // Dictionary.Add throws on a key already present, so a second completion for the same
            // key would stop here before InvokeLoadCallBack runs.
            m_LeftDict.Add((int)ELoadType.ChatRoomRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.ChatRoomRoot, instGo);
        }), m_LeftRoot);
    }

    /// <summary>
    /// Mission shortcut loader; unlike the chat room, its MissionCSStage component is attached to
    /// the instantiated root itself.
    /// </summary>
    void LoadMissionShortCut(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.MissionShortCut, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/MissionShortCut", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_LeftRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            var csStage = CheckAndAddComp<MissionCSStage>(instGo, true);
            ResetObjName(instGo);

            m_LeftDict.Add((int)ELoadType.MissionShortCut, instGo);
            InvokeLoadCallBack((int)ELoadType.MissionShortCut, instGo);
        }), m_LeftRoot);
    }

    /// <summary>
    /// Free VIP tip loader, following the left-root sequence with FreeVipTipUI on the root.
    /// </summary>
    void LoadFreeVipTipRoot(LoadCallBack delfunc) {
        if (AddCallBackFunc((int)ELoadType.FreeVipTipRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/FreeVipTipUI", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_LeftRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            var freeVIP = CheckAndAddComp<FreeVipTipUI>(instGo, true);
            ResetObjName(instGo);

            m_LeftDict.Add((int)ELoadType.FreeVipTipRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.FreeVipTipRoot, instGo);
        }), m_LeftRoot);
    }

    /// <summary>
    /// Loads the FindExpBallBtn piece into the left root and m_LeftDict.
    /// </summary>
    void LoadFindExpBallBtn(LoadCallBack delfunc) {
        if (AddCallBackFunc((int)ELoadType.FindExpBallBtn, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/FindExpBallBtn", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_LeftRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            var freeVIP = CheckAndAddComp<FindExpBallBtn>(instGo, true);
            ResetObjName(instGo);

            m_LeftDict.Add((int)ELoadType.FindExpBallBtn, instGo);
            InvokeLoadCallBack((int)ELoadType.FindExpBallBtn, instGo);
        }), m_LeftRoot);
    }

    /// <summary>
    /// Loads the XianShiMiaoSha2UI prefab and attaches XianShiMiaoSha2Enter to its root.
    /// </summary>
    void LoadXianShiMiaoSha2Root(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.XianShiMiaoSha2Root, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/XianShiMiaoSha2UI", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_LeftRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            var XianShiMiaoSha2Enter = CheckAndAddComp<XianShiMiaoSha2Enter>(instGo, true);
            ResetObjName(instGo);

            m_LeftDict.Add((int)ELoadType.XianShiMiaoSha2Root, instGo);
            InvokeLoadCallBack((int)ELoadType.XianShiMiaoSha2Root, instGo);
        }), m_LeftRoot);
    }

    /// <summary>
    /// Unlike the other loaders, this one loads from the "UI/" tree rather than "NewUI/", attaches
    /// no logic component and skips ResetObjName; its behaviour is the click handler wired below.
    /// </summary>
    void LoadChangeCareerBtnRoot(LoadCallBack delfunc) {
        if (AddCallBackFunc((int)ELoadType.newChangeJobBtnRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("UI/MainUIControl/Left/NewChangeJobBtn", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_LeftRoot.transform;
            // Sits 48 units left of the left root's origin instead of at zero.
            root.localPosition = new Vector3(-48.0f, 0, 0);
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            // The prefab must contain a "Btn" child with a UIButton; a missing child or component
            // throws here and the piece is never registered.
            instGo.transform.Find("Btn").GetComponent<UIButton>().onClick.Add(new EventDelegate(()=> {
                // Cache info for the PlayerDiamond UI is stored with argument 0 before the UI is
                // shown.
                UIManager.AddCacheUIInfoToUI((int)EUIID.PlayerDiamond, 0);
                // Once the open completes, the handler fires Event_OnDiamondTabSelect with tab 0;
                // it does not check bSucc first.
                UIManager.ShowUI((int)EUIID.PlayerDiamond, new UILoadTask.OnOpenUIDelegate((bSucc, param) => {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 0);
                }));
                // Each click also records DotType.DarkFestivalOpenDiamond through DotUtil.
                DotUtil.Inst.Dot(DotType.DarkFestivalOpenDiamond);
            }));

            m_LeftDict.Add((int)ELoadType.newChangeJobBtnRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.newChangeJobBtnRoot, instGo);
        }), m_LeftRoot);
    }
    #endregion

    #region BottomRoot
    /// <summary>
    /// The main chat strip is parented under m_BottomLeftRoot, yet its handle goes into
    /// m_BottomDict.
    /// </summary>
    void LoadMainChatUIRoot(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.MainChatUIRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/ChatUI", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_BottomLeftRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            ResetObjName(instGo);
            CheckAndAddComp<MainChatUILogic>(instGo, true);
            m_BottomDict.Add((int)ELoadType.MainChatUIRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.MainChatUIRoot, instGo);
        }), m_BottomLeftRoot);
    }

    /// <summary>
    /// Experience bar loader; parented to m_BottomRoot with PlayerExpLogic attached after renaming.
    /// </summary>
    void LoadPlayerExpUIRoot(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.PlayerExpUIRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/Bottom/PlayerExpRoot", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_BottomRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            ResetObjName(instGo);
            CheckAndAddComp<PlayerExpLogic>(instGo, true);
            m_BottomDict.Add((int)ELoadType.PlayerExpUIRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.PlayerExpUIRoot, instGo);
        }), m_BottomRoot);
    }

    /// <summary>
    /// Here the component is attached before ResetObjName, the reverse of the order in the chat and
    /// experience loaders.
    /// </summary>
    void LoadSystemNoticeRoot(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.SystemNoticeRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/Bottom/SystemNoticeUI", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_BottomRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            CheckAndAddComp<SystemNoticeLogic>(instGo, true);
            ResetObjName(instGo);
            m_BottomDict.Add((int)ELoadType.SystemNoticeRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.SystemNoticeRoot, instGo);
        }), m_BottomRoot);
    }

    /// <summary>
    /// Although the prefab path is under "Top", the instance is parented to m_BottomRoot and stored
    /// in m_BottomDict.
    /// </summary>
    void LoadAutoFindUIRoot(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.AutoFindUIRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/AutoFindWayUI", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_BottomRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            ResetObjName(instGo);
            CheckAndAddComp<Games.AutoFindWayLogic>(instGo, true);
            // This second SetActive overrides defaultVisible, so the auto-find panel always starts
            // hidden once loaded.
            instGo.SetActive(false);
            m_BottomDict.Add((int)ELoadType.AutoFindUIRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.AutoFindUIRoot, instGo);
        }), m_BottomRoot);
    }

    /// <summary>
    /// The panel loaded from AutoCambatPanel is keyed as ELoadType.ShowExpLogic, so callers must
    /// request that key, not an auto-combat one, to receive it.
    /// </summary>
    void LoadAutoCombatRoot(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.ShowExpLogic, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/AutoCambatPanel", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_BottomRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            ResetObjName(instGo);
            CheckAndAddComp<ShowExpLogic>(instGo, true);
            m_BottomDict.Add((int)ELoadType.ShowExpLogic, instGo);
            InvokeLoadCallBack((int)ELoadType.ShowExpLogic, instGo);
        }), m_BottomRoot);
    }

    /// <summary>
    /// One instance carries three logic components: GuildZhaoJiLogic, LimitActivityLogic and
    /// Games.BossFirstKillLike.
    /// </summary>
    void LoadCenterLimitActivityRoot(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.LimitActivityRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/Bottom/LimitActivityRoot", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_BottomRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            // All three are attached to the same root, so they share one active state and one
            // place in the hierarchy.
            CheckAndAddComp<GuildZhaoJiLogic>(instGo, true);
            CheckAndAddComp<LimitActivityLogic>(instGo, true);
            CheckAndAddComp<Games.BossFirstKillLike>(instGo, true);
            ResetObjName(instGo);
            m_BottomDict.Add((int)ELoadType.LimitActivityRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.LimitActivityRoot, instGo);
        }), m_BottomRoot);
    }

    /// <summary>
    /// The only loader here whose prefab lives outside "NewUI/MainUIControl"; it still joins the
    /// bottom root and m_BottomDict.
    /// </summary>
    void LoadCenterMarryRoot(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.CenterMarryRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/Marry/CenterMarryUI", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_BottomRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            CheckAndAddComp<CenterMarryUI>(instGo, true);
            ResetObjName(instGo);
            m_BottomDict.Add((int)ELoadType.CenterMarryRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.CenterMarryRoot, instGo);
        }), m_BottomRoot);
    }
    #endregion

    #region MiddleLeftRoot
    /// <summary>
    /// Despite the region name, the ride panel is parented to m_BottomRoot, while its handle is
    /// stored in m_BottomLeftDict.
    /// </summary>
    void LoadRideUIRoot(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.RideUIRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/Ride", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_BottomRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            ResetObjName(instGo);
            CheckAndAddComp<RideUILogic>(instGo, true);
            m_BottomLeftDict.Add((int)ELoadType.RideUIRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.RideUIRoot, instGo);
        }), m_BottomRoot);
    }

    /// <summary>
    /// Same placement as the ride panel: the transform sits under m_BottomRoot, and the handle goes
    /// in m_BottomLeftDict with FlyTakeOffLogic attached.
    /// </summary>
    void LoadFlyTakeOff(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.FlyTakeOffRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/FlyTakeOff", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_BottomRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            ResetObjName(instGo);
            CheckAndAddComp<FlyTakeOffLogic>(instGo, true);
            m_BottomLeftDict.Add((int)ELoadType.FlyTakeOffRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.FlyTakeOffRoot, instGo);
        }), m_BottomRoot);
    }

    /// <summary>
    /// The joystick gets no ResetObjName and no logic component here; instead the main player is
    /// told after registration.
    /// </summary>
    void LoadJoyStickRoot(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.JoyStickRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/JoyStickRoot", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_BottomLeftRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            
            // The entry and the callbacks come before OnJoystickLoad, so a callback that runs
            // synchronously sees the joystick registered but the player not yet notified.
            m_BottomLeftDict.Add((int)ELoadType.JoyStickRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.JoyStickRoot, instGo);

            // Reached through Singleton<ObjManager>, so MainPlayer must already exist when the
            // prefab finishes loading, or this line throws.
            Singleton<ObjManager>.Instance.MainPlayer.OnJoystickLoad();
            // On PC logic, the editor or standalone builds, the joystick sprite is hidden; on
            // other platforms it keeps defaultVisible.
            if (EnvUtils.IsPCLogic() || EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE() || EnvUtils.IsUNITY_STANDALONE_WIN())
            {
                var value = root.Find("MainPanel/JoySyickSprite");//内部还有个摇杆背景
                // The sprite path is optional; when the child is missing, nothing is hidden and
                // the load still completes.
                if (null != value)
                {
                    UIChecker.SetActive(value.gameObject, false);
                }
            }
        }), m_BottomLeftRoot);

    }
    #endregion

    #region MiddleRightRoot
    /// <summary>
    /// Fly controls go under m_BottomRightRoot and into m_BottomRightDict, with FlyRootLogic
    /// attached.
    /// </summary>
    void LoadFlyRoot(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.FlyRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomRight/FlyRoot", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_BottomRightRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            ResetObjName(instGo);
            CheckAndAddComp<FlyRootLogic>(instGo, true);
            m_BottomRightDict.Add((int)ELoadType.FlyRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.FlyRoot, instGo);
        }), m_BottomRightRoot);
    }

    /// <summary>
    /// The skill bar is parented to m_BottomRoot, yet its handle is stored in m_BottomRightDict, so
    /// its transform parent differs from the dictionary it is found in.
    /// </summary>
    void LoadSkillRoot(LoadCallBack delfunc)
    {
        if (AddCallBackFunc((int)ELoadType.SkillRoot, delfunc))
        {
            return;
        }
        UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomRight/SkillRoot", new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param2, param3, param4) =>
        {
            Transform root = instGo.transform;
            root.parent = m_BottomRoot.transform;
            root.localPosition = Vector3.zero;
            root.localRotation = Quaternion.identity;
            root.localScale = Vector3.one;
            instGo.SetActive(defaultVisible);
            ResetObjName(instGo);
            CheckAndAddComp<SkillBarLogic>(instGo, true);
            m_BottomRightDict.Add((int)ELoadType.SkillRoot, instGo);
            InvokeLoadCallBack((int)ELoadType.SkillRoot, instGo);
        }), m_BottomRoot);
    }
    #endregion

}
