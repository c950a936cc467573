/*
 * Turns server messages that end a copy scene into the matching result panel. PushCopySceneEndMsg
 * checks the runtime type of each incoming message and starts a delay coroutine through
 * StartCoroutineManager.inst. After the wait, an Open method closes any open PveCopyEndUI, in most
 * paths confirms the player is still in a copy scene, and shows the panel with the message as its
 * argument. The show callback casts the message back and fires an EEventType event carrying it.
 * For GC_CopySceneEnd, the event is picked from the Tab_CopySceneLimit row of the copy scene. A
 * separate push and pop pair defers a FuWen unlock check until the caller asks for it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;

/// <summary>
/// Plain class rather than a MonoBehaviour, so its coroutines run on StartCoroutineManager.inst.
/// Each message is carried only by the coroutine and show callback started for it.
/// </summary>
public class CopySceneEndData
{
    private object CopySceneEndMsg { get; set; }

    /// <summary>
    /// One-shot flag, not a counter: PushCheckUnLockFuWen sets it and PopCheckUnLockFuWen consumes
    /// it.
    /// </summary>
    private bool m_bIsShoulCheckUnLockFuWen;
    #region CallBack
    /// <summary>
    /// Clears only the stored message. m_bIsShoulCheckUnLockFuWen and any coroutines already
    /// started are left as they are.
    /// </summary>
    public void CleanUp()
    {
        CopySceneEndMsg = null;
    }

    /// <summary>
    /// The TowerCardUpDateUI check runs for every message, matched or not. After that, the first
    /// type test that matches picks a coroutine, and a message of any other type starts nothing.
    /// Panel work is always deferred, so the caller returns before any panel opens.
    /// </summary>
    public void PushCopySceneEndMsg(object vObj)
    {
        if (UIManager.GetUIByUIInfo(UIInfo.TowerCardUpDateUI) != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseRelifeUI, null);
        }

        if (vObj is GC_ShowCSItemBox)
        {
            // The cast to a typed local is what selects the IE_OpenUICSEndUI overload, since C#
            // picks overloads from the static type at compile time.
            GC_ShowCSItemBox vMsg = (GC_ShowCSItemBox)vObj;
            StartCoroutineManager.inst.StartCoroutine(IE_OpenUICSEndUI(vMsg));
        }
        else if (vObj is GC_GuildDefenceBattleEnd)
        {
            GC_GuildDefenceBattleEnd vMsg = (GC_GuildDefenceBattleEnd)vObj;
            StartCoroutineManager.inst.StartCoroutine(IE_OpenUICSEndUI(vMsg));
        }
        else if (vObj is GC_PvpBattleResult)
        {
            GC_PvpBattleResult vMsg = (GC_PvpBattleResult)vObj;
            StartCoroutineManager.inst.StartCoroutine(IE_OpenUICSEndUI(vMsg));
            // Registered at once with an argument array holding 8, before the 0.5 second coroutine
            // shows the panel.
            GameManager.gameManager.FuncEventManager.SetLeaveCopySceneEvent(ELeaveCopySceneEventType.Type_TianJiaoZhan, new object[] { 8 });
        }
        else if (vObj is GC_CopySceneEnd)
        {
            GC_CopySceneEnd vMsg = (GC_CopySceneEnd)vObj;

            // A win counts only when the optional IsWin field was sent (IsWinSpecified) and is
            // true. That path shows PvpFinalUILogic's win panel after 2 seconds and never opens
            // the normal end panel.
            if (vMsg.IsWinSpecified && vMsg.IsWin)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_ShowWinPanel());
            }
            else
            {
                if(vMsg.IsSuccess)
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTowerStageTargetInfo);

                StartCoroutineManager.inst.StartCoroutine(IE_OpenUICSEndUI(vMsg));
            }
        }
        else if(vObj is GC_ArtifactCopySceneEnd)
        {
            GC_ArtifactCopySceneEnd vMsg = vObj as GC_ArtifactCopySceneEnd;
            if(vMsg != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenUIArtifactCEndUI(vMsg));
            }
        }
        else if(vObj is GC_MoNengFeiXuEnd)
        {
            GC_MoNengFeiXuEnd vMsg = vObj as GC_MoNengFeiXuEnd;
            if(vMsg != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenUIMoNengFeiXuEnd(vMsg));
            }
        }
        else if(vObj is GC_ChangeJobCopyEnd)
        {
            GC_ChangeJobCopyEnd vMsg = vObj as GC_ChangeJobCopyEnd;
            if(vMsg != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenUIChangeJobCopyEnd(vMsg));
            }
        }
        else if(vObj is GC_XiLianFuBenEnd)
        {
            GC_XiLianFuBenEnd vMsg = vObj as GC_XiLianFuBenEnd;
            if(vMsg != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenXiLianFuBenEnd(vMsg));
            }
        }
        else if (vObj is GC_ExpCSUI)
        {
            GC_ExpCSUI vMsg = vObj as GC_ExpCSUI;
            if (vMsg != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenUIExpCSEnd(vMsg));
            }
        }
        else if (vObj is GC_LuanZhanEnd)
        {
            // GC_LuanZhanEnd carries no data forward; LuanZhanUI is shown without a message or
            // callback.
            StartCoroutineManager.inst.StartCoroutine(IE_OpenUILuanZhan());
        }
        else if(vObj is GC_HuanTianShenDianEnd)
        {
            GC_HuanTianShenDianEnd vMsg = vObj as GC_HuanTianShenDianEnd;
            if (vMsg != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenHuanTianShenDianEnd(vMsg));
            }
        }
        else if(vObj is GC_TianDaoShengYuanEnd)
        {
            GC_TianDaoShengYuanEnd vMsg = vObj as GC_TianDaoShengYuanEnd;
            if (vMsg != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenTianDaoShengYuanEnd(vMsg));

            }
        }
        else if(vObj is GC_BossGongChengEnd)
        {
            GC_BossGongChengEnd vMsg = vObj as GC_BossGongChengEnd;
            if (vMsg != null)
            {
                StartCoroutineManager.inst.StartCoroutine(IE_OpenQianFaMoKuEnd(vMsg));
            }
        }
    }

    public void PopCopySceneEndMsg()
    {

    }
    #endregion

/// <summary>
/// Waits 2 seconds before showing. Among the other coroutines, the GC_PvpBattleResult one waits 0.5
/// seconds, the artifact one 1 second and the rest 2 seconds.
/// </summary>
IEnumerator IE_OpenUICSEndUI(GC_GuildDefenceBattleEnd vMsg)
    {
        yield return new WaitForSeconds(2.0f);
        OpenUICSEndUI(vMsg);
    }


    /// <summary>
    /// Unlike the PvP and item box paths, this one shows the panel without calling
    /// CheckRunScene_IsCopyScene, so it opens even if the scene changed during the wait.
    /// </summary>
    void OpenUICSEndUI(GC_GuildDefenceBattleEnd vMsg)
    {
        if (vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
           

            UIManager.ShowUI(UIInfo.PveCopyEndUI, OnUIOpen_GuildDefenceBattleEnd, vMsg);
        }
        else
        {
            LogModule.ErrorLog("GC_GuildDefenceBattleEnd vMsg==null will not show UIInfo.PveCopyEndUI");
        }
    }
    /// <summary>
    /// param[0] is expected to be the message given to ShowUI. If it is not a
    /// GC_GuildDefenceBattleEnd, the panel that just opened is closed again instead of being left
    /// without data.
    /// </summary>
    public void OnUIOpen_GuildDefenceBattleEnd(bool bSuccess, params object[] param)
    {
        GC_GuildDefenceBattleEnd vMsg = param[0] as GC_GuildDefenceBattleEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnUIOpen_GuildDefenceBattleEnd vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildDefenceBattleEndUI, vMsg);
        }
    }

    IEnumerator IE_OpenUICSEndUI(GC_PvpBattleResult vMsg)
    {
        yield return new WaitForSeconds(0.5f);
        OpenUICSEndUI(vMsg);
    }


    void OpenUICSEndUI(GC_PvpBattleResult vMsg)
    {
        if (vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            // If the player left the copy scene during the 0.5 second wait, the old panel is still
            // closed but no new one opens.
            if(CheckRunScene_IsCopyScene())
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OpenUIOnCall_PvPCopyEndPanel, vMsg);
        }
        else
        {
            LogModule.ErrorLog("GC_PvpBattleResult vMsg==null  will not show UIInfo.PveCopyEndUI");
        }
    }

    private void OpenUIOnCall_PvPCopyEndPanel(bool bSync, object[] param)
    {
        GC_PvpBattleResult vMsg = param[0] as GC_PvpBattleResult;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OpenUIOnCall_PvPCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdatePvpCopyEndPanel, vMsg);
        }
    }

    IEnumerator IE_OpenUICSEndUI(GC_ShowCSItemBox vMsg)
    {
        yield return new WaitForSeconds(2.0f);
        OpenUICSEndUI(vMsg);
    }

    void OpenUICSEndUI(GC_ShowCSItemBox vMsg)
    {
        if (vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
            {
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            }
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnOpenUI, vMsg);
            }
        }
        else
        {
            LogModule.ErrorLog("GC_ShowCSItemBox vMsg==null  will not show UIInfo.PveCopyEndUI");
        }
    }
    /// <summary>
    /// The only show callback here that checks param for null or empty before indexing it; both
    /// failure cases close the panel and log.
    /// </summary>
    void OnOpenUI(bool bSucc,object [] param)
    {
        if(param == null || param.Length == 0)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnOpenUI vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            GC_ShowCSItemBox vMsg = param[0] as GC_ShowCSItemBox;
            if (vMsg == null)
            {
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
                LogModule.ErrorLog("OnOpenUI vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateTianMengLinCopyEndUI, vMsg);
            }
        }
    }
    IEnumerator IE_OpenUICSEndUI(GC_CopySceneEnd vMsg)
    {
        yield return new WaitForSeconds(2.0f);
        OpenUICSEndUI(vMsg);
    }

    /// <summary>
    /// Looks up the Tab_CopySceneLimit row for vMsg.CopySceneId and returns silently if there is
    /// none. Branches are tested in order and the first match wins, so placement decides the panel.
    /// For example, a row with Id 1201 and CopySceneType 4 goes to OnShowBindEndPanel, not
    /// OnShowCardEndPanel, because the Id 1201 test comes first. Likewise, a row with Id 1400 and
    /// CopySceneType 10 gets the type 10 marry panel, since that type test precedes the Id 1400
    /// test.
    /// </summary>
    void OpenUICSEndUI(GC_CopySceneEnd vMsg)
    {
        Tab_CopySceneLimit data = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vMsg.CopySceneId);
        if (data == null)
            return;
        if (data != null && data.CopySceneType == 5 && vMsg!= null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            // The scene check sits inside the branch, so a type 5 message arriving outside a copy
            // scene closes the old panel and shows nothing.
            if (CheckRunScene_IsCopyScene())
            {
                // Ids 2200 to 2299 within type 5 use an inline callback and return; the rest of
                // type 5 goes to OnShowShangTelvarelEndPanel.
                if (data.Id >= 2200 && data.Id <= 2299 && vMsg != null)
                {
                    UIManager.ShowUI(UIInfo.PveCopyEndUI,
                   (vSync, vParam) =>
                   {
                       CEventManager.Instance.FireEvent(EEventType.Event_XingYuCopySceneEndPanel, vMsg);
                   });
                    return;
                }
                else
                {
                    UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowShangTelvarelEndPanel, vMsg);
                }
            }
             
        }
        else if(data != null && data.Id == 1201)//终极试炼
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowBindEndPanel, vMsg);
            }
            // Fired outside the scene check, so the countdown end event goes out even when no
            // panel is shown; branches for types 4, 7, 8 and 9 and the listed ids do the same.
            CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
        }
        else if (data != null && data.CopySceneType == 4 && vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowCardEndPanel, vMsg);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
        }
        //摩诺试炼结算和其他挑战副本进行区分
        else if ((data != null && data.CopySceneType == 7 && vMsg != null)||data != null && data.CopySceneType == 9 && vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowModuoEndPanel, vMsg);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
        }
        else if((data !=null && data.Id == 958 || data.Id == 959 || data.Id == 940 || data.Id == 600) && vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowJuHunEndPanel, vMsg);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
        }
        else if(data != null && data.CopySceneType == 8 && vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowJuLingEndPanel, vMsg);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
        }
        else if (data != null && data.CopySceneType == 9 && vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowLevelSealEndPanel, vMsg);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
        }
        else if(data != null && data.CopySceneType == 10 && vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            // Type 10 also closes MarryMainBaseUI if open. Unlike types 4, 7, 8 and 9, it fires no
            // Event_EndShiLianBossCountDown.
            if (UIManager.GetUIByUIInfo(UIInfo.MarryMainBaseUI) != null)
            {
                UIManager.CloseUI(UIInfo.MarryMainBaseUI);
            }
            if (CheckRunScene_IsCopyScene())
            {
                // The inline callbacks ignore vParam and close over vMsg, so they fire their event
                // with the original message and have no cast that could fail.
                UIManager.ShowUI(UIInfo.PveCopyEndUI,
                    (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryFubenEndPanel, vMsg);
                    });
            }
        }
        else if(data != null && data.Id == 1400 && vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            // Id 1400 also closes TianMengGoldSummonUI if it is open, before the end panel is
            // shown.
            if (UIManager.GetUIByUIInfo(UIInfo.TianMengGoldSummonUI) != null)
            {
                UIManager.CloseUI(UIInfo.TianMengGoldSummonUI);
            }
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI,
                    (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGoldEndPanel, vMsg);
                    });
            }
        }
        else if (data != null && data.Id == 1410 && vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI,
                    (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateXiLianEndPanel, vMsg);
                    });
            }
        }
        else if (data != null && data.CopySceneType == 11 && vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI,
                    (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCombatPetEndPanel, vMsg);
                    });
            }
        }
        else if (data != null && data.Id >= 1600 && data.Id <= 1610 && vMsg != null)
        {
            // Ids 1600 to 1610 open no panel and skip the copy scene check; the event is fired at
            // once with the message.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateZhanJiaCSEndPanel, vMsg);
        }
        else if (data != null && data.Id == 1801 && vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
            {
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            }
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI,
                    (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_XuLingXianZhenEndPanel, vMsg);
                    });
            }
        }
        else if (data != null && data.Id == 57 && vMsg != null)
        {
            // Id 57 closes and reopens OffLineArenaUI instead of PveCopyEndUI, and any open
            // PveCopyEndUI is left as it is.
            if (UIManager.GetUIByUIInfo(UIInfo.OffLineArenaUI) != null)
            {
                UIManager.CloseUI(UIInfo.OffLineArenaUI);
            }
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.OffLineArenaUI,
                    (vSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionEndPanel, vMsg);
                    });
            }
        }
        else if (vMsg != null)
        {
            // Any other row, with a message present, falls through to the tower end panel.
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowTowerCopyEndPanel, vMsg);
            }
        }
        else
        {
            LogModule.ErrorLog("GC_CopySceneEnd vMsg==null  will not show UIInfo.PveCopyEndUI");
        }
    }

    //封魔之塔结算
    public void OnShowLevelSealEndPanel(bool bSucc, object[] param)
    {
        // Reached from CopySceneType 9 rows. Each OnShow callback in this group casts param[0]
        // back to GC_CopySceneEnd; when that gives null it closes the panel and logs instead of
        // firing its update event.
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowTowerCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateLevelScene, vMsg);
        }
    }


    //商经结算

    public void OnShowShangTelvarelEndPanel(bool bSucc, object[] param)
    {
        // Target for type 5 rows outside ids 2200 to 2299.
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowTowerCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateShangTelvarelEndPanel, vMsg);
        }
    }

 
    public void OnShowCardEndPanel(bool bSucc, object[] param)
    {
        // Reached from CopySceneType 4 rows.
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowCardCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardEndPanel, vMsg);
        }
    }
    public void OnShowModuoEndPanel(bool bSucc, object[] param)
    {
        // Reached from CopySceneType 7 and 9 rows.
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowCardCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateModuoEndPanel, vMsg);
        }
    }
    public void OnShowJuLingEndPanel(bool bSucc, object[] param)
    {
        // Reached from CopySceneType 8 rows.
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowCardCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuLingEndPanel, vMsg);
        }
    }
    public void OnShowJuHunEndPanel(bool bSucc, object[] param)
    {
        // Reached from ids 958, 959, 940 and 600.
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowCardCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateJuHunCSPanel, vMsg);
        }
    }
    public void OnShowBindEndPanel(bool bSucc, object[] param)
    {
        // Reached only from the Id 1201 branch.
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowCardCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateBindCSPanel, vMsg);
        }
    }

    void OnShowTowerCopyEndPanel(bool bSucc,object [] param)
    {
        // Default for any GC_CopySceneEnd row that matched no earlier branch.
        GC_CopySceneEnd vMsg = param[0] as GC_CopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowTowerCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTowerCopyEndPanel,vMsg);
        }
    }

    /// <summary>
    /// Used only for a GC_CopySceneEnd that reports a win; this path uses no PveCopyEndUI and no
    /// scene check.
    /// </summary>
    IEnumerator IE_ShowWinPanel()
    {
        yield return new WaitForSeconds(2.0f);
        ShowWinPanel();
    }
    void ShowWinPanel()
    {
        PvpFinalUILogic.ShowWinPanel();
    }

    /// <summary>
    /// One second wait, shorter than the 2 seconds used by the coroutines next to it.
    /// </summary>
    IEnumerator IE_OpenUIArtifactCEndUI(GC_ArtifactCopySceneEnd vMsg)
    {
        yield return new WaitForSeconds(1f);
        OpenUIArtifactCSEndUI(vMsg);
    }

    IEnumerator IE_OpenUIMoNengFeiXuEnd(GC_MoNengFeiXuEnd vMsg)
    {
        yield return new WaitForSeconds(2.0f);
        OpenMoNengFeiXuEndUI(vMsg);
    }

    public IEnumerator IE_OpenXiLianFuBenEnd(GC_XiLianFuBenEnd vMsg)
    {
        yield return new WaitForSeconds(2.0f);
        OpenXiLianFuBenEndUI(vMsg);
    }

    public IEnumerator IE_OpenHuanTianShenDianEnd(GC_HuanTianShenDianEnd vMsg)
    {
        yield return new WaitForSeconds(2.0f);
        OpenHuanTianShenDianEndUI(vMsg);
    }
    //天道神域副本
    public IEnumerator IE_OpenTianDaoShengYuanEnd(GC_TianDaoShengYuanEnd vMsg)
    {
        yield return new WaitForSeconds(2.0f);
        OpenTianDaoShengYuanEnd(vMsg);
    }

    public IEnumerator IE_OpenQianFaMoKuEnd(GC_BossGongChengEnd vMsg)
    {
        yield return new WaitForSeconds(2.0f);
        OpenQianFaMoKuEnd(vMsg);
    }

    IEnumerator IE_OpenUIChangeJobCopyEnd(GC_ChangeJobCopyEnd vMsg)
    {
        yield return new WaitForSeconds(2.0f);
        OpenChangeJobCopyEndUI(vMsg);
    }

    /// <summary>
    /// No copy scene check here, so the artifact panel opens wherever the player is once the one
    /// second wait ends.
    /// </summary>
    void OpenUIArtifactCSEndUI(GC_ArtifactCopySceneEnd vMsg)
    {
        if (vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);

            UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowArtifactCopyScenePanel, vMsg);
        }
        else
        {
            LogModule.ErrorLog("GC_CopySceneEnd vMsg==null  will not show UIInfo.PveCopyEndUI");
        }
    }

    /// <summary>
    /// Close, scene check and show sequence; OpenTianDaoShengYuanEnd, OpenHuanTianShenDianEndUI and
    /// OpenXiLianFuBenEndUI follow it with their own callbacks.
    /// </summary>
    public void OpenMoNengFeiXuEndUI(GC_MoNengFeiXuEnd vMsg)
    {
        if(vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowMoNengFeiXuPanel, vMsg);
            }
        }
        else
        {
            LogModule.ErrorLog("GC_CopySceneEnd vMsg==null  will not show UIInfo.PveCopyEndUI");
        }
    }

    public  void OpenTianDaoShengYuanEnd(GC_TianDaoShengYuanEnd vMsg)
    {
        if (vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
            {
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            }
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnTianDaoShengYuanEnd, vMsg);
            }
        }
        else
        {
            LogModule.ErrorLog("GC_HuanTianShenDianEnd vMsg == null will not show UIInfo.PveCopyEndUI");
        }
    }

    /// <summary>
    /// A null message is dropped without a log, and the panel is shown without a copy scene check.
    /// </summary>
    public void OpenQianFaMoKuEnd(GC_BossGongChengEnd vMsg)
    {
        if (vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
            {
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            }
            UIManager.ShowUI(UIInfo.PveCopyEndUI, OnQianFaMoKuEnd, vMsg);
        }
    }

    public void OpenHuanTianShenDianEndUI(GC_HuanTianShenDianEnd vMsg)
    {
        if (vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
            {
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            }
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnHuanTianShenDian, vMsg);
            }
        }
        else
        {
            LogModule.ErrorLog("GC_HuanTianShenDianEnd vMsg == null will not show UIInfo.PveCopyEndUI");
        }
    }

    public void OpenXiLianFuBenEndUI(GC_XiLianFuBenEnd vMsg)
    {
        if(vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
            {
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            }
            if (CheckRunScene_IsCopyScene())
            {
                UIManager.ShowUI(UIInfo.PveCopyEndUI, OnXiLianFuBenPanel, vMsg);
            }
        }
        else
        {
            LogModule.ErrorLog("GC_CopySceneEnd vMsg==null  will not show UIInfo.PveCopyEndUI");
        }
    }

    /// <summary>
    /// Shown without a copy scene check, like the artifact and guild defence paths.
    /// </summary>
    public void OpenChangeJobCopyEndUI(GC_ChangeJobCopyEnd vMsg)
    {
        if (vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
                UIManager.CloseUI(UIInfo.PveCopyEndUI);

            UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowChangeJobPanel, vMsg);
        }
        else
        {
            LogModule.ErrorLog("GC_CopySceneEnd vMsg==null  will not show UIInfo.PveCopyEndUI");
        }
    }

    void OnTianDaoShengYuanEnd(bool bSuccess, object[] param)
    {
        // param[0] holds the message that OpenTianDaoShengYuanEnd passed to ShowUI.
        GC_TianDaoShengYuanEnd vMsg = param[0] as GC_TianDaoShengYuanEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ShowTianDaoShengYuan, vMsg);
    }

    void OnQianFaMoKuEnd(bool bSuccess, object[] param)
    {
        GC_BossGongChengEnd vMsg = param[0] as GC_BossGongChengEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQianFaEndPanel, vMsg);
    }

    void OnHuanTianShenDian(bool bSuccess ,object [] param)
    {
        GC_HuanTianShenDianEnd vMsg = param[0] as GC_HuanTianShenDianEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ShowHuanTianShenDian, vMsg);
    }

    void OnXiLianFuBenPanel(bool bSuccess,object [] param)
    {
        GC_XiLianFuBenEnd vMsg = param[0] as GC_XiLianFuBenEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowTowerCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ShowXiLianFuBenUI, vMsg);
    }

    void OnShowMoNengFeiXuPanel(bool bSuccess, object[] param)
    {
        GC_MoNengFeiXuEnd vMsg = param[0] as GC_MoNengFeiXuEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowTowerCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowMoNengFeiXuUI, vMsg);
        }
    }

    void OnShowChangeJobPanel(bool bSuccess, object[] param)
    {
        GC_ChangeJobCopyEnd vMsg = param[0] as GC_ChangeJobCopyEnd;
        if(vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowChangeJobPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ChangeJobCopyEndUI, vMsg);
        }
    }

    void OnShowArtifactCopyScenePanel(bool bSucc,object [] param)
    {
        GC_ArtifactCopySceneEnd vMsg = param[0] as GC_ArtifactCopySceneEnd;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowTowerCopyEndPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowArtifactUI, vMsg);
        }
    }

    IEnumerator IE_OpenUILuanZhan()
    {
        yield return new WaitForSeconds(2.0f);
        UIManager.ShowUI(UIInfo.LuanZhanUI);
    }

    IEnumerator IE_OpenUIExpCSEnd(GC_ExpCSUI vMsg)
    {
        yield return new WaitForSeconds(2.0f);
        OpenExpCSEndUI(vMsg);
    }

    /// <summary>
    /// Shown without a copy scene check, so it opens even if the scene changed during the 2 second
    /// wait.
    /// </summary>
    public void OpenExpCSEndUI(GC_ExpCSUI vMsg)
    {
        if(vMsg != null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.PveCopyEndUI) != null)
            {
                UIManager.CloseUI(UIInfo.PveCopyEndUI);
            }
            UIManager.ShowUI(UIInfo.PveCopyEndUI, OnShowExpCSEndPanel, vMsg);
        }
        else
        {
            LogModule.ErrorLog("GC_CopySceneEnd vMsg==null  will not show UIInfo.PveCopyEndUI");
        }
    }

    void OnShowExpCSEndPanel(bool bSuccess, object[] param)
    {
        GC_ExpCSUI vMsg = param[0] as GC_ExpCSUI;
        if (vMsg == null)
        {
            UIManager.CloseUI(UIInfo.PveCopyEndUI);
            LogModule.ErrorLog("OnShowChangeJobPanel vMsg==null UIManager.CloseUI(UIInfo.PveCopyEndUI)");
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ExpCSEndUI, vMsg);
        }
    }

    /// <summary>
    /// Only arms the check; nothing runs until PopCheckUnLockFuWen is called.
    /// </summary>
    public void PushCheckUnLockFuWen()
    {
        m_bIsShoulCheckUnLockFuWen = true;
    }

    /// <summary>
    /// The flag is cleared before the coroutine starts, so one push gives at most one check however
    /// often pop is called, and two pushes before a pop still give a single check.
    /// </summary>
    public void PopCheckUnLockFuWen()
    {
        if (m_bIsShoulCheckUnLockFuWen)
        {
            m_bIsShoulCheckUnLockFuWen = false;
            StartCoroutineManager.inst.StartCoroutine(DelayToCheckUnLockNewFuWen());
        }
    }

    /// <summary>
    /// Unity runs a coroutine up to its first yield inside StartCoroutine. The unlock lookup, and
    /// the UnLockFuWen panel when something unlocked, therefore happen during PopCheckUnLockFuWen
    /// itself; only the TowerPanel fallback waits 0.5 seconds.
    /// </summary>
    IEnumerator DelayToCheckUnLockNewFuWen()
    {
        List<int> lstDoubleProp = new List<int>();
        List<int> lstNewFuWenType = new List<int>();
        List<int> lstInlayProp = new List<int>();

        // The tower id is read from the EMDI_CurrentTowerTask mission data when the check runs,
        // not when it was pushed.
        int nTowerId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_CurrentTowerTask);
        // Only the count of the returned list is used to choose which panel opens.
        List<int> lstAll = TowerPanel.GetUnLockFuWenList(nTowerId, ref lstDoubleProp, ref lstNewFuWenType, ref lstInlayProp);
        if (lstAll.Count > 0)
        {
            // Clears GameManager.IsShowMain before opening UnLockFuWen; this branch does not open
            // TowerPanel.
            GameManager.IsShowMain = false;
            UIManager.ShowUI(UIInfo.UnLockFuWen);
        }
        else
        {
            yield return new WaitForSeconds(0.5f);
            UIManager.ShowUI(UIInfo.TowerPanel);
        }
    }

    /// <summary>
    /// Returns true only when the Tab_SceneClass row for GameManager.gameManager.RunningScene
    /// exists and its Type equals ESceneType.ECopyScene; a missing row counts as not a copy scene.
    /// Callers run it after their delay, so it reflects the scene at show time, not when the
    /// message arrived.
    /// </summary>
    private bool CheckRunScene_IsCopyScene()
    {
        Tab_SceneClass vSceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (vSceneData != null)
        {
            if (vSceneData.Type == (int)ESceneType.ECopyScene)
            {
                return true;
            }
        }
        return false;
    }

}
