/*
 * Applies decoded server messages to the client. Each Execute takes an untyped message, casts it
 * with `as`, and returns without doing anything when the cast gives null. The handlers follow one
 * pattern: they first write the new values into GameManager's PlayerDataPool or into scene
 * objects, then fire CEventManager events so listeners read the updated state, and then open or
 * close UI panels. Function-open handling is the largest path. For each function ID it chooses
 * between an immediate prompt and a delayed coroutine prompt, runs a fixed set of per-ID side
 * effects, and then refreshes menus and red points once. The handlers keep no fields, so all
 * shared state lives in GameManager, ObjManager and the data tables.
 */
using Newtonsoft.Json;
using ProtoBuf;
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;
using Shark;
using Games.LogicObj;
using Games.GlobeDefine;

/// <summary>
/// Updates the stored dimension ID and the side effects tied to it: combat state, the gold effect,
/// group-point visibility, auto combat and a camera transition.
/// </summary>
public class GCDimensionIdChangeHandler
{
    public static void Execute(object msg)
    {
        GC_DimensionIdChange cmd = msg as GC_DimensionIdChange;
        if (cmd == null)
        {
            return;
        }
        // The ID is stored before any event fires, so listeners reading PlayerDataPool.DimensionId
        // already see the new value.
        GameManager.gameManager.PlayerDataPool.DimensionId = cmd.DimensionId;
        if (cmd.DimensionId == 0)//天域取消,取消战斗状态
        {
            Obj_Character player = ObjManager.Instance.MainPlayer;
            player.CombatState = ECombatState.Peace;
            // Re-applies the normal animation state only when the player is already in it, after
            // the combat state has changed to Peace. Any other animation state is left as it is.
            if (player.CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR)
                player.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR);
        }
        //天域金光
        CEventManager.Instance.FireEvent(EEventType.Event_ShowDiamondEffect, cmd.DimensionId != 0);

        // An absent MissionEventId is stored as -1. That value falls outside the 200 to 300 range
        // checked below, so the else branch runs and group points are shown.
        if (cmd.MissionEventIdSpecified)
            GameManager.gameManager.PlayerDataPool.MissionEventId = cmd.MissionEventId;
        else
            GameManager.gameManager.PlayerDataPool.MissionEventId = -1;

        //公会气矿和公会气矿采集措施,隐藏队员UI
        if (GameManager.gameManager.PlayerDataPool.MissionEventId >= 200 && GameManager.gameManager.PlayerDataPool.MissionEventId <= 300)
        {
            // ActiveScene and GroupPoints are dereferenced without a check, so this handler
            // expects a loaded scene.
            GameManager.gameManager.ActiveScene.GroupPoints.gameObject.SetActive(false); 
            //隐藏公会气矿精炼按钮
            CEventManager.Instance.FireEvent(EEventType.Event_HideGuildGasRefiningUI);
            Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
            
        }
        else
        {
            GameManager.gameManager.ActiveScene.GroupPoints.gameObject.SetActive(true); 
            //隐藏公会气矿倒计时
            CEventManager.Instance.FireEvent(EEventType.Event_HideGuildGasRefiningCountDown);
        }

        //转场
        GameManager.gameManager.ShowCameraEffect(3);
    }
}
/// <summary>
/// Processes function-unlock notifications. It stores the new open state, shows unlock or guide
/// prompts either at once or after a delay, and fires per-function UI events.
/// </summary>
public class GC_SyncFunctionOpen_Handler
{
    /// <summary>
    /// Reads the function ID from the text form of vDataObj; for example, an object whose ToString
    /// gives "507" looks up row 507. int.Parse throws if the text is not an integer. The guide
    /// panel is opened only when the row's IsGuide flag is set.
    /// </summary>
    public void FunctionOpen(object vDataObj, int nSelectNum = 1)
    {
        int nFuncID = int.Parse(vDataObj.ToString());
        Tab_FunctionBase vData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(nFuncID);
        if (vData.IsGuide)
        {
            UIManager.ShowUI(UIInfo.GuideFuncInitUI, (uiName, para) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OpenFuncInit, vData);
            });
        }
    }

    public static void Execute(object msg)
    {
        GC_SyncFunctionOpen vMsg = msg as GC_SyncFunctionOpen;
        if (vMsg == null)
        {
            return;
        }

        // The open-function data is replaced before any prompt or event runs, so every listener
        // below sees the new unlock state.
        GameManager.gameManager.PlayerDataPool.FunctionOpen = vMsg.FunctionOpenData;

        if (vMsg.IsCloseChangeJobSpecified && vMsg.IsCloseChangeJob)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
        }

        // An empty list skips all per-ID work, but the menu refresh and the red-point check at the
        // end still run.
        if (vMsg.FunctionIdList.Count > 0)
        {
            List<int> vList = vMsg.FunctionIdList;
            for (int i = 0; i < vList.Count; ++i)
            {
                // IDs with no table row are skipped entirely: no prompt, no switch case and no
                // guide notification.
                Tab_FunctionBase vData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(vList[i]);
                if (vData != null)
                {

                    // A DelayTime of -1 means the prompt is shown now. Any other value hands the
                    // prompt to DelayPlay, which waits that many seconds. In both cases the switch
                    // below runs immediately.
                    if (vData.DelayTime == -1)
                    {
                        if (vMsg.SpecialFuncIdSpecified)
                        {
                            // The special case needs both conditions: this ID must equal
                            // SpecialFuncId, and SpecialFuncId must be 1. That entry gets the
                            // star-soul event with IntParam whatever its IsShowUI flag is. Every
                            // other ID falls through to the IsShowUI/IsGuide choice.
                            if (vList[i] == vMsg.SpecialFuncId && vMsg.SpecialFuncId == 1)
                            {
                                // Each callback captures the vData declared inside this loop
                                // iteration, so every deferred event carries its own row and not
                                // the last one in the list.
                                UIManager.ShowUI(UIInfo.FunctionInitUI, (uiName, para) =>
                                {
                                    CEventManager.Instance.FireEvent(EEventType.Event_ShowFunctionInitStarSoul, vData, vMsg.IntParam);
                                });

                            }
                            else
                            {
                                // IsShowUI takes precedence over IsGuide. A row with both flags
                                // set gets only the function-init panel.
                                if (vData.IsShowUI)
                                {
                                    UIManager.ShowUI(UIInfo.FunctionInitUI, (uiName, para) =>
                                    {
                                        CEventManager.Instance.FireEvent(EEventType.Event_ShowFunctionInit, vData);
                                    });
                                }
                                else if (vData.IsGuide)
                                {
                                    UIManager.ShowUI(UIInfo.GuideFuncInitUI, (uiName, para) =>
                                    {
                                        CEventManager.Instance.FireEvent(EEventType.Event_OpenFuncInit, vData);
                                    });
                                }
                            }
                        }
                        else
                        {
                            if (vData.IsShowUI)
                            {
                                // IDs 17 and 10 do nothing in this immediate path, although they
                                // still reach the switch and the guide notification below.
                                if (vData.ID == 17)
                                {
                                    
                                }
                                else if (vData.ID == 10)
                                {
                                    
                                }
                                else
                                {
                                    UIManager.ShowUI(UIInfo.FunctionInitUI, (uiName, para) =>
                                    {
                                        CEventManager.Instance.FireEvent(EEventType.Event_ShowFunctionInit, vData);
                                    });
                                }
                            }
                            else if (vData.IsGuide)
                            {
                                if (vData.ID == 507)
                                {
                                    bool isLimitTime = false;
                                    // Scans every time-limited bag row and stops at the first one
                                    // for which CheckOpenState returns true.
                                    List<Tab_TimeLimitBag> time = DataInstance<Tab_TimeLimitBag>.Instance.ListData;
                                    for (int a = 0; a < time.Count; a++)
                                    {
                                        if (LimitSpecialDiscount.CheckOpenState(time[a]))
                                        {
                                            isLimitTime = true;
                                            break;
                                        }
                                    }
                                    // When no time-limited bag passes CheckOpenState, the rest
                                    // of this ID (prompt and guide notice) is skipped; the other
                                    // IDs and the final refresh still run.
                                    if (!isLimitTime) continue;
                                }
                                UIManager.ShowUI(UIInfo.GuideFuncInitUI, (uiName, para) =>
                                {
                                    CEventManager.Instance.FireEvent(EEventType.Event_OpenFuncInit, vData);
                                });
                            }
                        }
                    }
                    else
                    {
                        
                        // The handler class is not a MonoBehaviour, so the coroutine is hosted on
                        // StartCoroutineManager.inst. It keeps references to vData and vMsg until
                        // it finishes.
                        StartCoroutineManager.inst.StartCoroutine(DelayPlay(vData, vMsg, vList[i]));
                    }

                    // These side effects run for every valid ID whether or not its prompt was
                    // delayed. Any ID without a case here does nothing extra.
                    switch (vData.ID)
                    {
                        case 39:
                            //主界面飞行按钮显示
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainUIFlyBtnState);
                            break;
                        case 38:
                            //主界面骑乘按钮显示
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainUIRideBtnState);
                            break;
                        case 40:
                            //主界面幻化按钮显示
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainUIFuTiBtnState);
                            break;
                        case 140:
                            // Each of IDs 140, 42, 43, 44, 64 and 60 opens the same skill-list
                            // panel and passes its own fixed integer with Event_InitGetSkill.
                            UIManager.ShowUI(UIInfo.GetSkillList, (bSync, vParam) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_InitGetSkill, vData, 1);
                            });
                            break;
                        case 42:
                            UIManager.ShowUI(UIInfo.GetSkillList, (bSync, vParam) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_InitGetSkill, vData, 2);
                            });
                            break;
                        case 43:
                            UIManager.ShowUI(UIInfo.GetSkillList, (bSync, vParam) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_InitGetSkill, vData, 3);
                            });
                            break;
                        case 44:
                            UIManager.ShowUI(UIInfo.GetSkillList, (bSync, vParam) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_InitGetSkill, vData, 5);
                            });
                            break;
                        case 64:
                            UIManager.ShowUI(UIInfo.GetSkillList, (bSync, vParam) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_InitGetSkill, vData, 4);
                            });
                            break;
                        case 51:
                            //显示自动战斗按钮
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoCombatBtn);
                            // After the auto-combat button is revealed, the player is taken out of
                            // auto combat.
                            Singleton<ObjManager>.Instance.MainPlayer.LeaveAutoCombat();
                            break;
                        case 36:
                        case 53:
                        case 54:
                        case 55:
                        case 84:
                        case 85:
                        case 141:
                        case 155:
                        case 162:
                        case 511:
                            // These IDs are added to the top-right first-open list only when the
                            // row's IsShowTips flag is false.
                            if (!vData.IsShowTips)
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_AddTopRightFirstOpenDataId, vData.ID);
                            }
                            break;
                        case 57:
                            // ID 57 reveals several combat controls together and refreshes skill
                            // info with false.
                            CEventManager.Instance.FireEvent(EEventType.Event_GreenHandDone);
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowHpAndSelectTargetBtn);
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowAttackBtn);
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillBtn);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillInfo, false);
                            break;                     
                        case 58:
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowAttackBtn);
                            break;
                        case 59:
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillBtn);
                            break;
                        case 60:
                            UIManager.ShowUI(UIInfo.GetSkillList, (bSync, vParam) =>
                            {
                                 CEventManager.Instance.FireEvent(EEventType.Event_InitGetSkill, vData, 0);
                            });
                            break;                       
                        case 66:
                            //显示召唤师的血池
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowHpUsed);
                            break;
                        case 45:
                        case 159:
                        case 160:
                        case 538:
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
                            break;
                        case 168:
                            break;
                        case 169:
                            CEventManager.Instance.FireEvent(EEventType.Event_ActivityTip,1);                            
                            break;
                        case 170:
                            CEventManager.Instance.FireEvent(EEventType.Event_ActivityTip, 2);
                            break;
                        case 83:
                        case 503:
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
                            break;
                        case 177:
                        case 178:
                            break;
                        case 193:
                            // Sets a static flag on GameManager before the red-point events fire,
                            // so their listeners can read it.
                            GameManager.PeiShiOpRedPoint = true;
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint);
                            CEventManager.Instance.FireEvent(EEventType.Event_AttrTabShowRedPoint, true);
                            break;
                        case 197:
                            CEventManager.Instance.FireEvent(EEventType.Event_OnOpenStarSoulSkill);
                            break;
                        case 505:
                            GameManager.gameManager.PlayerDataPool.IsEquipTreasurePoint = true;
                            break;
                        case 540:
                            CEventManager.Instance.FireEvent(EEventType.Event_SetFindExpBallActive);
                            break;
                        case 631:                        
                            CEventManager.Instance.FireEvent(EEventType.Event_EquipCollectFunctionOpen);
                            break;
                        default:
                            break;
                    }

                    // Tells the guide system this function ID is open. The `continue` above for ID
                    // 507 skips this call as well.
                    GameManager.gameManager.GuideManager.OnGuideLimitChange(Games.GlobeDefine.GameDefine_Globe.EGuideActiveType.GuideActive_Fuction, vData.ID);

                }
            }
        }

        // Runs once per message after all IDs are handled. This keeps the costly red-point check
        // out of the loop.
        CEventManager.Instance.FireEvent(EEventType.Event_CommonUpdateMenuList);
        // !!!*很影响游戏性能*!!! 所有升级功能都会走这支消息，勿随意添加逻辑代码。
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        
    }

    /// <summary>
    /// The third argument is the function ID from the list. It is compared against SpecialFuncId in
    /// the same way as in the immediate path.
    /// </summary>
    private static System.Collections.IEnumerator DelayPlay(Tab_FunctionBase vData, GC_SyncFunctionOpen vMsg ,int nSpecialFuncId)
    {
        // WaitForSeconds takes the row's DelayTime in seconds; for example, 2 shows the prompt two
        // seconds after the message arrived.
        yield return new WaitForSeconds(vData.DelayTime);
        
        if (vMsg.SpecialFuncIdSpecified)
        {
            // Unlike the immediate path, the SpecialFuncId == 1 entry here needs IsShowUI and
            // fires the plain function-init event, with no star-soul event or IntParam.
            if (nSpecialFuncId == vMsg.SpecialFuncId && vMsg.SpecialFuncId == 1)
            {
                if (vData.IsShowUI)
                {
                    UIManager.ShowUI(UIInfo.FunctionInitUI, (uiName, para) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowFunctionInit, vData);
                    });
                }
            }
            else
            {
                if (vData.IsShowUI)
                {
                    UIManager.ShowUI(UIInfo.FunctionInitUI, (uiName, para) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowFunctionInit, vData);
                    });
                }
                else if (vData.IsGuide)
                {
                    UIManager.ShowUI(UIInfo.GuideFuncInitUI, (uiName, para) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OpenFuncInit, vData);
                    });
                }
            }
        }
        else
        {
            // When SpecialFuncId is absent, the choice is the same as in the immediate path but
            // without the ID 17, 10 and 507 exceptions.
            if (vData.IsShowUI)
            {
                UIManager.ShowUI(UIInfo.FunctionInitUI, (uiName, para) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowFunctionInit, vData);
                });
            }
            else if (vData.IsGuide)
            {
                UIManager.ShowUI(UIInfo.GuideFuncInitUI, (uiName, para) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OpenFuncInit, vData);
                });
            }
        }
    }
}

/// <summary>
/// Puts the main player into auto combat or takes it out, following the message's IsAuto flag.
/// </summary>
public class GC_TellAutoCombat_Handler
{
    public static void Execute(object msg)
    {
        GC_TellAutoCombat cmd = msg as GC_TellAutoCombat;
        if (cmd == null)
        {
            return;
        }
        if(cmd.IsAuto)
        {
            Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();          
        }         
        else
        {
            Singleton<ObjManager>.Instance.MainPlayer.LeaveAutoCombat();
        }
    }
}

/// <summary>
/// Revives the main player only when IsReLive is true. A false value leaves the player unchanged.
/// </summary>
public class GC_ReLiveByChangeScene_Handler
{
    public static void Execute(object msg)
    {
        GC_ReLiveByChangeScene cmd = msg as GC_ReLiveByChangeScene;
        if (cmd == null)
        {
            return;
        }
        if (cmd.IsReLive)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnRelife();
        }
    }
}
/// <summary>
/// Reacts to a relive result code with tips, exits, death effects or killer info, and then may
/// report a stage-start event to the SDK for the current scene.
/// </summary>
public class GC_Player_Relive_Handler
{
    public static void Execute(object msg)
    {
        GC_Player_ReLive cmd = msg as GC_Player_ReLive;
        if (cmd == null)
        {
            return;
        }
        // The result checks are separate if statements, so at most one of them matches a given
        // Result value. A code not listed here skips straight to the SDK report.
        if (cmd.Result == 1)
        {
            MessageTipManager.ShowTips(2003088);
        }
        // Results 98 and 63 take the same exit steps with different tip IDs: they fire the exit
        // event, clear cached UI and close the scene UI root.
        if (cmd.Result == 98)
        {
            MessageTipManager.ShowTips(2003089);
            CEventManager.Instance.FireEvent(EEventType.Event_OnExitBtnClick);
            UIManager.ClearAllCacheUI();
            UIManager.CloseUI(UIInfo.SceneUIRoot, true);
        }
        if (cmd.Result == 63)
        {
            MessageTipManager.ShowTips(2003090);
            CEventManager.Instance.FireEvent(EEventType.Event_OnExitBtnClick);
            UIManager.ClearAllCacheUI();
            UIManager.CloseUI(UIInfo.SceneUIRoot, true);
        }
        //替身状态下的倒计时结束，增加死亡特效
        if (cmd.Result == 7)
        {
            // The selected-target board is hidden only when there is a selected target, using that
            // target's server ID.
            if (Singleton<ObjManager>.Instance.MainPlayer.SelectTarget != null)
            {
                int targetID = Singleton<ObjManager>.Instance.MainPlayer.SelectTarget.ServerID;
                Singleton<ObjManager>.Instance.MainPlayer.HideSelectedTargetBoardWhenTargetDead(targetID);
            }
           
            Singleton<ObjManager>.Instance.MainPlayer.PlayEffect(12,null,null);
            //死亡音效
            GameManager.gameManager.SoundManager.PlaySoundEffect(30005, 1f);
            UIManager.ClearAllCacheUI();
            UIManager.CloseUI(UIInfo.SceneUIRoot, true);
        }
        if (cmd.Result ==3)
        {
            // The killer's name and GUID are stored in PlayerDataPool before the chat message is
            // added.
            GameManager.gameManager.PlayerDataPool.KillerName = cmd.KillerName;
            GameManager.gameManager.PlayerDataPool.KillerGuid = cmd.KillerGuid;
            // 消息提示 2015.9.8
            if (cmd.CostTypeSpecified)
            {
                // When CostType is absent, -1 is passed in its place.
                GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.DEATH_ON, cmd.KillerName, cmd.KillerGuid, cmd.CostType);
            }
            else
            {
                GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.DEATH_ON, cmd.KillerName, cmd.KillerGuid, -1);
 
            }
            Singleton<ObjManager>.Instance.MainPlayer.PlayEffect(11,null,null);
            //死亡音效
            GameManager.gameManager.SoundManager.PlaySoundEffect(30005, 1f);
        }

        //通知SDK事件，EventStageStart
        Tab_SceneClass vScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        // Runs for every result code. The stage report is sent only for scenes whose Type is
        // greater than 0, and at most once per message.
        if (vScene.Type > 0)
        {
            List<Tab_WorldBoss> vRaidList = DataInstance<Tab_WorldBoss>.Instance.ListData;
            for (int i = 0; i < vRaidList.Count; i++)
            {
                // A world-boss match sends the report and returns at once, so the copy-scene table
                // is not checked for that scene.
                if (vRaidList[i].SceneID == GameManager.gameManager.RunningScene)
                {
                    JsonData vJD = ChanConnector.GetJsonData();
                    vJD["event_type"] = "EventStageStart";
                    // Concatenating with an empty string turns the scene ID into its decimal text;
                    // for example, scene 1203 is sent as "1203".
                    vJD["StageID"] = "" + GameManager.gameManager.RunningScene;
                    SdkEvent.Dot(vJD);
                    return;
                }
            }
            List<Tab_CopySceneLimit> list = DataInstance<Tab_CopySceneLimit>.Instance.ListData;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].SceneId == GameManager.gameManager.RunningScene)
                {
                    JsonData vJD = ChanConnector.GetJsonData();
                    vJD["event_type"] = "EventStageStart";
                    vJD["StageID"] = "" + GameManager.gameManager.RunningScene;
                    SdkEvent.Dot(vJD);
                    break;
                }
            }
        }
    }
}
/// <summary>
/// Removes a single cooldown entry by its CDTimeId from the player's cooldown data.
/// </summary>
public class GC_RemoveCDTimeHandler
{
    public static void Execute(object msg)
    {
        GC_RemoveCDTime cmd = msg as GC_RemoveCDTime;
        if (cmd == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CoolDownData.RemoveCdTime(cmd.CDTimeId);
    }
}

/// <summary>
/// Stores the change-job progress (level and stage) and notifies the change-job UI.
/// </summary>
public class GC_ActiveChangeJobHandler
{
    public static void Execute(object msg)
    {

        GC_ActiveChangeJob cmd = msg as GC_ActiveChangeJob;
        if (cmd == null)
        {
            return;
        }
        // Both values are written before the events fire, so the listeners read the new progress.
        GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel = cmd.ProcessingLevel;
        GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage = cmd.ProcessingStage;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob);
        CEventManager.Instance.FireEvent(EEventType.Event_NewChangeJobUpdateState);

        // Only the exact pair of level 1 and stage int.MaxValue calls ChangeSTAfterChangeJob. Any
        // other stage at level 1 does not.
        if (cmd.ProcessingLevel == 1 && cmd.ProcessingStage == int.MaxValue)
            ShenTongPlanUI.ChangeSTAfterChangeJob();
    }
}

/// <summary>
/// Opens the end-of-change panel and passes the message's MenPai and Sex values to its OnShowUI
/// callback.
/// </summary>
public class GC_ChangeMenPai_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChangeMenPai_Ret cmd = msg as GC_ChangeMenPai_Ret;
        if (cmd == null)
        {
            return;
        }

        UIManager.ShowUI(UIInfo.ChangeMenPaiEndUI, ChangeMenPaiEndUILogic.OnShowUI, cmd.MenPai, cmd.Sex);
    }
}

/// <summary>
/// Sets both current and maximum HP to the received HpMax, which fills the object to its new
/// maximum.
/// </summary>
public class GC_UpdateObjHpMax_Handler
{
    public static void Execute(object msg)
    {
        GC_UpdateObjHpMax cmd = msg as GC_UpdateObjHpMax;
        if (cmd == null)
        {
            return;
        }
        Obj_Character player = Singleton<ObjManager>.Instance.
            FindObjCharacterInScene(cmd.ObjId);

        // If the object is not in the scene, the pending init data of a showing NPC is updated
        // instead, so the NPC is created with the new values. If neither is found, the message is
        // ignored.
        if (player == null)
        {
            Obj_Init_Data initData = Singleton<ObjManager>.GetInstance().GetInitDataFromShowingNpc(cmd.ObjId);
            if (initData != null)
            {
                initData.m_nCurHp = cmd.HpMax;
                initData.m_nHpMax = cmd.HpMax;
            }
        }
        else
        {
            player.BaseAttr.CurHp = cmd.HpMax;
            player.BaseAttr.HpMax = cmd.HpMax;
        }
    }
}

/// <summary>
/// Shows a floating attribute-change board with a skill name, either on the main player or on
/// another object.
/// </summary>
public class GC_AttributeHint_Handler
{
    public static void Execute(object msg)
    {
        GC_AttributeHint cmd;
        if ((cmd = msg as GC_AttributeHint) != null)
        {
            Obj_Character obj = ObjManager.GetInstance().MainPlayer;
            // By default the board goes on the main player with the SKILL_UPGRADE type. A missing
            // or zero objId keeps that default.
            GameDefine_Globe.DAMAGEBOARD_TYPE type = GameDefine_Globe.DAMAGEBOARD_TYPE.SKILL_UPGRADE;
            if (cmd.objIdSpecified && cmd.objId != 0)
            {
                obj = ObjManager.GetInstance().FindObjCharacterInScene(cmd.objId);
                // An objId that is given but not found in the scene drops the message without
                // showing anything.
                if (obj == null)
                    return;
                if (obj.ServerID != ObjManager.GetInstance().MainPlayer.ServerID)
                    type = GameDefine_Globe.DAMAGEBOARD_TYPE.SKILL_DEBUFF;
            }

            var info = DataInstance<Tab_SkillEx>.Instance.GetDataById(cmd.skillId);
            // The skill name is null when the skill ID has no table row. The board is still shown,
            // without a name.
            string skillName = info?.Name;

            // Integer division truncates toward zero; for example, 250 becomes 2 and -150 becomes
            // -1.
            int value = cmd.attrValue / 100;
            obj.ShowDamageBoard(type, value, skillName);
        }
    }
}

/// <summary>
/// Stores another player's face data before firing the event, so the listener can read it from
/// OtherPlayerData.
/// </summary>
public class GC_RequestPlayerFaceInfoHandler
{
    public static void Execute(object msg)
    {
        GC_RequestPlayerFaceInfo cmd = msg as GC_RequestPlayerFaceInfo;
        if (cmd == null)
        {
            return;
        }
        GameManager.gameManager.OtherPlayerData.KneadFaceData = cmd.KneadFaceFinalData;
        CEventManager.Instance.FireEvent(EEventType.Event_RequestOtherPlayerFaceInfo);
    }
}

/// <summary>
/// Uses the message only for its type check and then asks the gift UI to refresh.
/// </summary>
public class GC_BuyTianYuGift_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_BuyTianYuGift_Ret cmd = msg as GC_BuyTianYuGift_Ret;
        if (cmd == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRMBGift);
    }
}

/// <summary>
/// Applies an equip result. It updates the data and red points, refreshes the views, plays the
/// equip effect for the GUID and closes both the bag and equip panels.
/// </summary>
class GC_EquipBenYuan_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipBenYuan_Ret cmd = msg as GC_EquipBenYuan_Ret;
        if (cmd == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.BenYuanData.EquipRefresh(cmd.Guid);
        GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_BenYuanRefreshEquipAndBag);
        CEventManager.Instance.FireEvent(EEventType.Event_BenYuanEquipEffect, cmd.Guid);
        UIManager.CloseUI(UIInfo.BenYuanBagUI);
        UIManager.CloseUI(UIInfo.BenYuanEquipUI);
    }
}

/// <summary>
/// Mirrors the equip handler, but with the unequip refresh and the unequip effect event.
/// </summary>
class GC_UnEquipBenYuan_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UnEquipBenYuan_Ret cmd = msg as GC_UnEquipBenYuan_Ret;
        if (cmd == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.BenYuanData.UnEquipRefresh(cmd.Guid);
        GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_BenYuanRefreshEquipAndBag);
        CEventManager.Instance.FireEvent(EEventType.Event_BenYuanUnEquipEffect, cmd.Guid);
        UIManager.CloseUI(UIInfo.BenYuanBagUI);
        UIManager.CloseUI(UIInfo.BenYuanEquipUI);
    }
}

/// <summary>
/// Adds the received items to the data, then shows a tip and a chat line with count 1 for each
/// entry in EquipList. Unlike the other handlers here, it fires no refresh event and leaves the
/// panels open.
/// </summary>
public class GC_AddBenYuanItem_Handler
{
    public static void Execute(object msg)
    {
        GC_AddBenYuanItem cmd = msg as GC_AddBenYuanItem;
        if (cmd == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.BenYuanData.AddBenYuanItem(cmd);
        GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
        for (int i = 0; i < cmd.EquipList.Count; i++)
        {
            int id = cmd.EquipList[i].Id;
            MessageTipManager.ShowItemTips(id, 1);
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.GET_ITEM, id, 1);
        }
    }
}

/// <summary>
/// Removes an item by GUID and then refreshes the views and closes both panels.
/// </summary>
class GC_DeleteBenYuanItem_Handler
{
    public static void Execute(object msg)
    {
        GC_DeleteBenYuanItem cmd = msg as GC_DeleteBenYuanItem;
        if (cmd == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.BenYuanData.DeleteBenYuanItem(cmd.ItemGuid);
        GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_BenYuanRefreshEquipAndBag);
        UIManager.CloseUI(UIInfo.BenYuanBagUI);
        UIManager.CloseUI(UIInfo.BenYuanEquipUI);
    }
}

/// <summary>
/// Replaces the stored item with the upgraded one, announces success with that item and then closes
/// both panels.
/// </summary>
class GC_BenYuanItemLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BenYuanItemLevelUp_Ret cmd = msg as GC_BenYuanItemLevelUp_Ret;
        if (cmd == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.BenYuanData.RefreshBenYuanItem(cmd.Item);
        GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_BenYuanRefreshEquipAndBag);
        CEventManager.Instance.FireEvent<SMDBenYuanItemUnit>(EEventType.Event_BenYuanItemLevelUpSuccess, cmd.Item);
        UIManager.CloseUI(UIInfo.BenYuanBagUI);
        UIManager.CloseUI(UIInfo.BenYuanEquipUI);
    }
}

/// <summary>
/// Handles a step-up like a level-up, except that both panels stay open.
/// </summary>
class GC_BenYuanItemStepUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BenYuanItemStepUp_Ret cmd = msg as GC_BenYuanItemStepUp_Ret;
        if (cmd == null)
        {
            return;
        }
        
        GameManager.gameManager.PlayerDataPool.BenYuanData.RefreshBenYuanItem(cmd.Item);
        GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_BenYuanRefreshEquipAndBag);
        CEventManager.Instance.FireEvent<SMDBenYuanItemUnit>(EEventType.Event_BenYuanItemStepUpSuccess, cmd.Item);
    }
}

/// <summary>
/// Updates the item and red points and then fires only the compound refresh event.
/// </summary>
public class GC_BenYuanCompound_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BenYuanCompound_Ret cmd = msg as GC_BenYuanCompound_Ret;
        if (cmd == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.BenYuanData.RefreshBenYuanItem(cmd.Item);
        GameManager.gameManager.UpAndRedPointManager.CheckBenYuanRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_BenYuanCompoundRefresh);
    }
}

/// <summary>
/// Sets the new level and experience and refreshes the level and item-effect views. If there is no
/// blood data, it stops without firing any event.
/// </summary>
public class GC_BloodDecompose_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BloodDecompose_Ret cmd = msg as GC_BloodDecompose_Ret;
        if (cmd == null)
        {
            return;
        }

        Games.Blood.BloodData data = GameManager.gameManager.PlayerDataPool.BloodData;
        if (data == null) { return; }
        data.SetBloodLevelAndExp(cmd.Level, cmd.Exp);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdataBloodLevelUp);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdataItemEff);
    }
}

/// <summary>
/// Records a new mix ID and fires the awaken and mix events. If there is no blood data, it stops
/// without firing any event.
/// </summary>
public class GC_BloodMis_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BloodMis_Ret cmd = msg as GC_BloodMis_Ret;
        if (cmd == null)
        {
            return;
        }

        Games.Blood.BloodData data = GameManager.gameManager.PlayerDataPool.BloodData;
        if (data == null) { return; }
        data.AddNewBloodMix(cmd.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeBloodAwaken);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdataBloodMis, cmd.Id);
    }
}
