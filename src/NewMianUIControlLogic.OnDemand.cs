/*
 * Manages the main screen's widgets, each found by an anchor region and a numeric id, and creates
 * them on demand. GetObjByAnchor is the hub: it looks in the per-anchor dictionaries of objects
 * that already exist and runs the callback at once, or else passes the callback to the loader
 * registered for that id in mUIDict. ChangePos, ShowObj, PreLoad and OnDemandLoading all go
 * through it. AddCallBackFunc and InvokeLoadCallBack keep a per-id list of waiting callbacks in
 * mUIDictFunc. Layout methods for offline competition and the debug modes slide groups of widgets
 * to the m_*Out offsets or back to Vector3.zero, and the debug modes record their mode in
 * CloseMainUIOnDebugGMModelId. The rest covers the guardian-renewal prompt, the find-award prompt
 * and when the new-change button is visible.
 */
using Games.GlobeDefine;
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;
 
public partial class NewMianUIControlLogic : ComponentBase
{
    /// <summary>
    /// Searches the equip pack when isEquiped is true and the backpack otherwise, matching by item
    /// id only.
    /// </summary>
    private CItem GetCItemById(int id, bool isEquiped = false)
    {
        // find
        if (isEquiped)
        {
            return GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByItemId(id);
        }
        else
        {
            return GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(id);
        }
    }

    private void ShowShouHu(CItem m_item)
    {
        // All three checks must pass before CheckShowShouHu runs: the item exists, its count is at
        // least one, and its protection time has run out.
        if (m_item != null && m_item.ItemCount >= 1 && m_item.IsShouHuTimeOut())
        {
            //存在于背包且已经过保护期显示

            if (CheckShowShouHu(m_item.ItemId))
            {
                // The UI is not opened directly here; AutoEquip receives the item id and a
                // delegate that opens ShouHuRenewUI. The single-element array becomes param[0] in
                // UpdateShouHuRenew, so its order and type must stay an int at index 0.
                GameManager.gameManager.PlayerDataPool.AutoEquip.AddOtherSpecialId(m_item.ItemId, delegate()
                {
                    UIManager.ShowUI(UIInfo.ShouHuRenewUI, UpdateShouHuRenew, new object[] { m_item.ItemId });
                });
            }
        }
    }

    private bool CheckShowShouHu(int nItemId)
    {
        // Only four ids have a partner, in two swapped pairs. Any other id keeps -1 and the method
        // returns false. Example: 110010053 gets partner 110010043.
        int nAnotherItemId = -1;
        //出来的为未保护状态的饰品或仙决
        if (nItemId == 110010043)
        {
            nAnotherItemId = 110010053;
        }
        else if (nItemId == 110010053)
        {
            nAnotherItemId = 110010043;
        }
        else if (nItemId == 110010063)
        {
            nAnotherItemId = 110010073;
        }
        else if (nItemId == 110010073)
        {
            nAnotherItemId = 110010063;
        }

        // Both packs go into one list so that a copy in either the backpack or the equip pack
        // counts.
        List<CItem> mItemList = new List<CItem>();
        mItemList.AddRange(GameManager.gameManager.PlayerDataPool.m_oBackPack.m_Items);
        mItemList.AddRange(GameManager.gameManager.PlayerDataPool.m_oEquipPack.m_Items);

        if (nAnotherItemId == -1)
        {
            return false;
        }
        else
        {
            for (int i = 0; i < mItemList.Count; i++)
            {
                // Both the partner and the item's own id are checked, so a second copy of the same
                // id that is still protected also blocks the prompt. The method returns true only
                // if no copy of either id in either pack is still protected.
                if (mItemList[i].ItemId == nAnotherItemId || mItemList[i].ItemId == nItemId)
                {
                    if (!mItemList[i].IsShouHuTimeOut())
                    {//身上的饰品也有可能处于保护期。若有一个未过保护期，另外一个则不应该显示保护界面
                        return false;
                    }
                }
            }
            return true;
        }
    }

    void UpdateShouHuRenew(bool bSuccess, object[] param)
    {
        // The event carries a new CItem with only ItemId set from param[0]; bSuccess is not read,
        // so the event fires whatever it holds.
        CItem item = new CItem();
        item.ItemId = (int)param[0];
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShouHuPanel, item);
    }

    private void SetGlobalEffect(float fAlpha)
    {
        // Writes to the shared EffectSettingManager instance, so the alpha applies wherever
        // MainUIEffectAlpha is read, not only to this class.
        EffectSettingManager.Instance.MainUIEffectAlpha = fAlpha;
    }

    private void InitFindAward()
    {
        // Scans mission data ids 751 to 779, since the upper bound is exclusive. Each value is
        // reduced modulo 100, keeping its last two decimal digits. Example: 1203 gives 3, which
        // counts, and 1200 gives 0, which is skipped. A negative value stays negative under C#'s %
        // and is skipped too.
        for (int i = 751; i < 780; ++i)
        {
            int tempData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(i)) % 100;          
            if (tempData > 0)
            {
                // Registers OpenFindAwUI under special id 107001201 at most once per call, because
                // the loop breaks on the first positive value.
                GameManager.gameManager.PlayerDataPool.AutoEquip.AddOtherSpecialId(107001201, OpenFindAwUI);
                break;
            }
        }
    }

    private void OpenFindAwUI()
    {
        // Event_SwitchFind is fired from ShowUI's callback, so it goes out after the show request
        // reports back rather than before.
        UIManager.ShowUI(UIInfo.ActivityUI, (vObj, vParam) => { 
        
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchFind);
        }); 
    }

    public GameObject GetTopRightRoot()
    {
        return m_TopRightRoot;
    }

    /// <summary>
    /// Every ChangePos here goes through GetObjByAnchor, so widgets that are not loaded yet reach
    /// their loader with the callback instead of being skipped. After moving the widgets, it closes
    /// six side panels, shows top widget 851 at the local origin, and asks the skill panel to show.
    /// The flying branch then does extra work.
    /// </summary>
    private void ShowOfflineCompetionMainUI()//--1,隐藏右上，左上，上，上，右上
    {
        ChangePos(EMainUIAchorType.Type_TopRight, 205, m_RightOut);
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, m_LeftOut);//广播窗口
        ChangePos(EMainUIAchorType.Type_Top, 203, m_TopOut); //top
        ChangePos(EMainUIAchorType.Type_Top, 219, m_TopOut); //top
        ChangePos(EMainUIAchorType.Type_TopRight, 207, m_RightOut);

        ChangePos(EMainUIAchorType.Type_Left, 197, m_LeftOut);//mf
        ChangePos(EMainUIAchorType.Type_Left, 198, m_LeftOut); //集市左
        ChangePos(EMainUIAchorType.Type_Left, 486, m_LeftOut );//任务
        ChangePos(EMainUIAchorType.Type_Left, 570, m_LeftOut);//帮派
        ChangePos(EMainUIAchorType.Type_Left, 818, m_LeftOut);//组队

        ChangePos(EMainUIAchorType.Type_Center, 191, m_BottomOut); //中心虚拟按钮
        ChangePos(EMainUIAchorType.Type_Center, 193, m_BottomOut);//背包
        ChangePos(EMainUIAchorType.Type_Center, 196, m_BottomOut);//求生时的经验条
        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, m_LeftOut); //左下聊天按钮
        ChangePos(EMainUIAchorType.Type_BottomLeft, 215, m_LeftOut); //左下语音按钮
        ChangePos(EMainUIAchorType.Type_Bottom, 184, m_BottomOut);//好友
        ChangePos(EMainUIAchorType.Type_Top, 356, m_TopOut); //boss语音

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();

        ShowObj(EMainUIAchorType.Type_Top, 851, true, Vector3.zero);

        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillPanel);

        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            // Only while flying: closes the fly root, turns off the blood menu effect, and replays
            // the tweens on bottom-right widget 190 before calling ShowFlyTakeOff.
            CloseFlyRoot();

            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, false);
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190, (vObj) =>
             {
                 // GetChild(0) requires widget 190 to have at least one child. With NGUI tweens,
                 // calling ResetToBeginning after PlayForward restarts the enabled tween from its
                 // start value, so it replays in full even if it had finished.
                 TweenPosition tweenPosition = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                 if (tweenPosition != null)
                 {
                     tweenPosition.PlayForward();
                     tweenPosition.ResetToBeginning();
                 }

                 TweenAlpha tweenAlpha = vObj.GetComponent<TweenAlpha>();
                 if (tweenAlpha != null)
                 {
                     tweenAlpha.PlayForward();
                     tweenAlpha.ResetToBeginning();
                 }

                 ShowFlyTakeOff();
             });

          
        }
    }

    private void CloseOfflineCompetionMainUI()
    {
        // Returns the same widgets to Vector3.zero and reopens the six panels closed by
        // ShowOfflineCompetionMainUI. Widget 851 is hidden and parked at m_TopOut. The fly root
        // and skill panel are not touched here.
        ChangePos(EMainUIAchorType.Type_TopRight, 205, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 203, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 219, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopRight, 207, Vector3.zero);

        ChangePos(EMainUIAchorType.Type_Left, 197, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 198,Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 486, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 570, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 818, Vector3.zero);

        ChangePos(EMainUIAchorType.Type_Center, 191, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 193, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 196, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, Vector3.zero);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        }
        else
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        }
        ChangePos(EMainUIAchorType.Type_Bottom, 184, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 356, Vector3.zero);

        ShowAutoEquip();
        ShowBossAttention();
        ShowEventQueue();
        ShowBottomMission();
        ShowPassiveSkillPanel();
        ShowNpcPaoPao();

        ShowObj(EMainUIAchorType.Type_Top, 851, false, m_TopOut);
    }

    private void CloseBaseUIOnMainUIDebug()
    {
        // Records debug mode 1. The layout matches the offline-competition one, plus bottom
        // widgets 185 and 186 are moved out, and Event_ShowSkillRoot is fired.
        GameManager.gameManager.PlayerDataPool.CloseMainUIOnDebugGMModelId = 1;
        ChangePos(EMainUIAchorType.Type_TopRight, 205, m_RightOut);
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, m_LeftOut);//广播窗口
        ChangePos(EMainUIAchorType.Type_Top, 203, m_TopOut); //top
        ChangePos(EMainUIAchorType.Type_Top, 219, m_TopOut); //top
        ChangePos(EMainUIAchorType.Type_TopRight, 207, m_RightOut);

        ChangePos(EMainUIAchorType.Type_Left, 197, m_LeftOut);//mf
        ChangePos(EMainUIAchorType.Type_Left, 198, m_LeftOut); //集市左
        ChangePos(EMainUIAchorType.Type_Left, 486, m_LeftOut); //任务
        ChangePos(EMainUIAchorType.Type_Left, 570, m_LeftOut);//帮派
        ChangePos(EMainUIAchorType.Type_Left, 818, m_LeftOut); //组队

        ChangePos(EMainUIAchorType.Type_Center, 191, m_BottomOut); //中心虚拟按钮
        ChangePos(EMainUIAchorType.Type_Center, 193, m_BottomOut);//背包
        ChangePos(EMainUIAchorType.Type_Center, 196, m_BottomOut);//求生时的经验条

        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, m_LeftOut); //左下聊天按钮
        ChangePos(EMainUIAchorType.Type_BottomLeft, 215, m_LeftOut); //左下语音按钮
        ChangePos(EMainUIAchorType.Type_Bottom, 184, m_BottomOut);//好友
        ChangePos(EMainUIAchorType.Type_Bottom, 185, m_BottomOut); //骑宠控制面板根 骑上时放大打飞机底座
        ChangePos(EMainUIAchorType.Type_Bottom, 186, m_BottomOut); //flyRoot 骑上飞行器底座
        ChangePos(EMainUIAchorType.Type_Top, 356, m_TopOut); //boss语音

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillRoot);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            CloseFlyRoot();

            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, false);
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190, (vObj) =>
            {
                TweenPosition tweenPosition = vObj.transform.GetChild(0).GetComponent<TweenPosition>();
                if (tweenPosition != null)
                {
                    tweenPosition.PlayForward();
                    tweenPosition.ResetToBeginning();
                }

                TweenAlpha tweenAlpha = vObj.GetComponent<TweenAlpha>();
                if (tweenAlpha != null)
                {
                    tweenAlpha.PlayForward();
                    tweenAlpha.ResetToBeginning();
                }

                ShowFlyTakeOff();
            });

        }
    }

    private void CloseAllUIOnMainUIDebug()
    {
        // Records debug mode 2. This differs from mode 1 in two ways: bottom-left widget 187 is
        // also moved out, and Event_CloseSkillRoot is fired instead of Event_ShowSkillRoot.
        GameManager.gameManager.PlayerDataPool.CloseMainUIOnDebugGMModelId = 2;
        ChangePos(EMainUIAchorType.Type_TopRight, 205, m_RightOut);
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, m_LeftOut);//广播窗口
        ChangePos(EMainUIAchorType.Type_Top, 203, m_TopOut); //top
        ChangePos(EMainUIAchorType.Type_Top, 219, m_TopOut); //top
        ChangePos(EMainUIAchorType.Type_TopRight, 207, m_RightOut);

        ChangePos(EMainUIAchorType.Type_Left, 197, m_LeftOut);//mf
        ChangePos(EMainUIAchorType.Type_Left, 198, m_LeftOut); //集市左
        ChangePos(EMainUIAchorType.Type_Left, 486, m_LeftOut); //任务
        ChangePos(EMainUIAchorType.Type_Left, 570, m_LeftOut);//帮派
        ChangePos(EMainUIAchorType.Type_Left, 818, m_LeftOut); //组队

        ChangePos(EMainUIAchorType.Type_Center, 191, m_BottomOut); //中心虚拟按钮
        ChangePos(EMainUIAchorType.Type_Center, 193, m_BottomOut);//背包
        ChangePos(EMainUIAchorType.Type_Center, 196, m_BottomOut);//求生时的经验条

        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, m_LeftOut); //左下聊天按钮
        ChangePos(EMainUIAchorType.Type_BottomLeft, 215, m_LeftOut); //左下语音按钮
        ChangePos(EMainUIAchorType.Type_BottomLeft, 187, m_LeftOut); //扭蛋?
        ChangePos(EMainUIAchorType.Type_Bottom, 184, m_BottomOut);//好友
        ChangePos(EMainUIAchorType.Type_Bottom, 185, m_BottomOut); //骑宠控制面板根 骑上时放大打飞机底座
        ChangePos(EMainUIAchorType.Type_Bottom, 186, m_BottomOut); //flyRoot 骑上飞行器底座
        ChangePos(EMainUIAchorType.Type_Top, 356, m_TopOut); //boss语音

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();
        CEventManager.Instance.FireEvent(EEventType.Event_CloseSkillRoot);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            CloseFlyRoot();

            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, false);
            GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190, (vObj) =>
            {
                TweenPosition tweenPosition = vObj.transform.GetChild(0).GetComponent<TweenPosition>();

                if (tweenPosition != null)
                {
                    tweenPosition.PlayForward();
                    tweenPosition.ResetToBeginning();
                }
                TweenAlpha tweenAlpha = vObj.GetComponent<TweenAlpha>();
                if (tweenAlpha != null)
                {
                    tweenAlpha.PlayForward();
                    tweenAlpha.ResetToBeginning();
                }
                ShowFlyTakeOff();
            });
        }
    }

    private void ResetAllUIOnMainUIDebug()
    {
        // Sets the mode back to -1 and returns every widget moved by modes 1 and 2 to zero,
        // including 185, 186 and 187. It reopens the panels and shows the skill root. The fly root
        // and widget 851 are not restored here.
        GameManager.gameManager.PlayerDataPool.CloseMainUIOnDebugGMModelId = -1;
        ChangePos(EMainUIAchorType.Type_TopRight, 205, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopLeft, 206, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 203, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 219, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_TopRight, 207, Vector3.zero);

        ChangePos(EMainUIAchorType.Type_Left, 197, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 198, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 486, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 570, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Left, 818, Vector3.zero);

        ChangePos(EMainUIAchorType.Type_Center, 191, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 193, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Center, 196, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 188, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_BottomLeft, 187, Vector3.zero);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        }
        else
        {
            ChangePos(EMainUIAchorType.Type_BottomLeft, 215, Vector3.zero);
        }
        ChangePos(EMainUIAchorType.Type_Bottom, 184, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Bottom, 185, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Bottom, 186, Vector3.zero);
        ChangePos(EMainUIAchorType.Type_Top, 356, Vector3.zero);

        ShowAutoEquip();
        ShowBossAttention();
        ShowEventQueue();
        ShowBottomMission();
        ShowPassiveSkillPanel();
        ShowNpcPaoPao();

        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillRoot);        
    }

    private void UpdateNewChangeBtnState()
    {
        // Uses a two-argument overload of GetObjByAnchor that returns the object. When that yields
        // null, the button's active state is left as it was.
        GameObject btnObj = GetObjByAnchor(EMainUIAchorType.Type_Left, 9999);
        if (btnObj == null)
        {
            return;
        }

        btnObj.gameObject.SetActive(NewChangeBtnState());
    }

    private bool NewChangeBtnState()
    {
        // The result is true only when all three hold: function-open bit 69 is set, the current
        // scene class has Type 0, and CanShowNewChangeObj is false. So the button shows while the
        // conditions below are still unmet. Missing scene data leaves show false.
        bool show = false;
        bool showNewChangeBtn = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 69);
        Tab_SceneClass sceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        if (sceneData != null)
        {
            show = sceneData.Type == 0;
        }
        return (show && showNewChangeBtn && !CanShowNewChangeObj());
    }

    private bool CanShowNewChangeObj()
    {
        // The result needs three things: bit 69, every achievement listed in any Tab_TheInherit
        // row present with Status 2, and InheritData.RewList holding at least as many entries as
        // there are distinct first reward ids.
        bool showNewChangeBtn = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 69);

        //换生成功条件设计：达成全部成就可得到一颗神念果实，同时，达成所有阵营的换生成就才能进入换生园指引进行换生
        List<int> inheritIDList = new List<int>();
        List<int> achievementIDList = new List<int>();
        List<Tab_TheInherit> inheritDataList = DataInstance<Tab_TheInherit>.Instance.ListData;
        for (int i = 0; i < inheritDataList.Count; ++i)
        {
            //获取神念果实id
            if (!inheritIDList.Contains(inheritDataList[i].InheritRewardList[0]))
            {
                // Only InheritRewardList[0] of each row is used, so every row needs at least one
                // entry. Duplicates are skipped. Example: first rewards 5, 5 and 7 give two ids,
                // so a RewList of count 2 is enough; only counts are compared, not which ids.
                inheritIDList.Add(inheritDataList[i].InheritRewardList[0]);
            }
            //获取成就id
            for (int ii = 0; ii < inheritDataList[i].AchievementIDList.Count; ++ii)
            {
                if (!achievementIDList.Contains(inheritDataList[i].AchievementIDList[ii]))
                {
                    achievementIDList.Add(inheritDataList[i].AchievementIDList[ii]);
                }
            }
        }
        // With an empty table both lists stay empty, this stays true, and the count test is 0 >=
        // 0. The result then depends only on bit 69.
        bool existAllAchievement = true;
        for (int i = 0; i < achievementIDList.Count; ++i)
        {
            SMDAchievementUnitData achvData = GameManager.gameManager.PlayerDataPool.HonorData.GetAchvSMDDataById(achievementIDList[i]);
            // A missing achievement record counts the same as one whose Status is not 2, and the
            // first such one ends the scan.
            if (achvData == null || !(2 == achvData.Status))
            {
                existAllAchievement = false;
                break;
            }
        }

        return (showNewChangeBtn && existAllAchievement && GameManager.gameManager.PlayerDataPool.InheritData.RewList.Count >= inheritIDList.Count);
    }

    /// <summary>
    /// 预加载，如果该界面不显示，主界面显示进入那个节点去的时候保证有
    /// </summary>
    /// <param name="eType"></param>
    public void PreLoad(EMainUIAchorType eType, int nId)
    {
        // With a null callback, an object that already exists is left alone. Otherwise only the
        // registered loader runs, so this warms the widget without touching its state.
        // OnDemandLoading below behaves the same way.
        GetObjByAnchor(eType, nId, null);
    }

    public void OnDemandLoading(EMainUIAchorType eType, int nId)
    {
        GetObjByAnchor(eType, nId, null);
    }

    public void ShowObj(EMainUIAchorType eType, int nId, bool status, Vector3 pos, int childIndex = -1)
    {
        // With childIndex -1 the root is positioned; otherwise the child at that index is
        // positioned. SetActive always applies to the root. Example: ShowObj(Type_Top, 851, true,
        // Vector3.zero) puts the root at the origin and activates it.
        GetObjByAnchor(eType, nId, (InstGo) =>
        {
            if (null != InstGo)
            {
                if (-1 == childIndex)
                {
                    InstGo.transform.localPosition = pos;
                }
                else
                {
                    InstGo.transform.GetChild(childIndex).localPosition = pos;
                }
                InstGo.SetActive(status);
            }
        });
    }

    public void ChangePos(EMainUIAchorType eType, int nId,Vector3 pos)
    {
        // Only localPosition is set; the object's active state stays as it was.
        GetObjByAnchor(eType, nId, (InstGo) =>
        {
            if (null != InstGo)
            {
                InstGo.transform.localPosition = pos;
            }
        });
    }

    public void GetObjByAnchor(EMainUIAchorType eType, int nId, LoadCallBack OnCallBack)
    {
        GameObject obj = null;

        // Each anchor has its own dictionary, so the same id can name different objects under
        // different anchors. An anchor value not listed in the switch leaves obj null and falls
        // through to the loader lookup.
        switch (eType)
        {
            case EMainUIAchorType.Type_Top:
                m_TopDict.TryGetValue(nId, out obj);
                break;

            case EMainUIAchorType.Type_TopRight:
                m_TopRightDict.TryGetValue(nId, out obj);
                break;

            case EMainUIAchorType.Type_TopLeft:
                m_TopLeftDict.TryGetValue(nId, out obj);
                break;

            case EMainUIAchorType.Type_Bottom:
                m_BottomDict.TryGetValue(nId, out obj);
                break;

            case EMainUIAchorType.TYpe_BottomRight:
                m_BottomRightDict.TryGetValue(nId, out obj);
                break;

            case EMainUIAchorType.Type_BottomLeft:
                m_BottomLeftDict.TryGetValue(nId, out obj);
                break;

            case EMainUIAchorType.Type_Center:
                m_CenterDict.TryGetValue(nId, out obj);
                break;

            case EMainUIAchorType.Type_Left:
                m_LeftDict.TryGetValue(nId, out obj);
                break;

        }

        // An object that already exists gets the callback synchronously, and a null callback does
        // nothing.
        if (null != obj)
        {
            if (null != OnCallBack)
            {
                OnCallBack(obj);
            }
        }
        else
        {
            Action<LoadCallBack> action;
            // Loaders are keyed by id alone, not by anchor, so ids that exist under two anchors
            // share one loader. If no loader is registered, the request and its callback are
            // dropped without notice.
            if(mUIDict.TryGetValue(nId, out action))
            {
                action(OnCallBack);
            }
        }
    }
    
    /// <summary>
    /// 隐藏之后直接调用Initui可能会，初始化异常
    /// </summary>
    public void InitDependicesUI()
    {
        // Logs at error level whether Instance is set and whether the asset-bundle manager is
        // mid-load. Eight widgets are then preloaded through their loaders before the region Init
        // methods run.
        Debug.LogError(string.Format("### 主界面显示，开始异步加载界面资源, {0} loading:{1}", Instance != null, GameManager.gameManager.ABManager.isCurrentLoading));
        PreLoad(EMainUIAchorType.Type_TopLeft, 206);
        PreLoad(EMainUIAchorType.Type_Left, 198);
        PreLoad(EMainUIAchorType.Type_BottomLeft, 187);
        PreLoad(EMainUIAchorType.Type_BottomLeft, 184);
        PreLoad(EMainUIAchorType.TYpe_BottomRight, 190);
        PreLoad(EMainUIAchorType.Type_TopRight, 207);
        PreLoad(EMainUIAchorType.Type_TopRight, UIInfo.TopRightMenu);
        PreLoad(EMainUIAchorType.TYpe_BottomRight, 189);
        InitLeft();
        InitBottom();
        InitBottomLeft();
        InitBottomRight();
        InitTop();
        InitTopLeft();
        InitTopRight();
        InitCenter();

    }

    /// <summary>
    /// A true return means a list for uId already existed and the callback was appended. A false
    /// return marks the first request for that id, with a new list created holding the callback.
    /// </summary>
    private bool AddCallBackFunc(int uId, LoadCallBack loadCallFunc)
    {
        List<LoadCallBack> list;
        if (mUIDictFunc.TryGetValue(uId, out list))
        {
            list.Add(loadCallFunc);
            return true;
        }
        else
        {
            mUIDictFunc[uId] = new List<LoadCallBack>() { loadCallFunc };
            return false;
        }
    }

    private void InvokeLoadCallBack(int uId, GameObject instGo)
    {
        // The indexer throws KeyNotFoundException unless AddCallBackFunc has run for uId.
        List<LoadCallBack> list = mUIDictFunc[uId];
        // Callbacks run in the order they were added, and null entries are skipped. Count is read
        // again on each pass, so callbacks added during the loop also run before the list is
        // cleared.
        for (int i = 0; i < list.Count; i++)
        {
            if (null != list[i]) list[i](instGo);
        }
        // The list is emptied but its key stays in mUIDictFunc, so a later AddCallBackFunc for
        // this uId finds the empty list and returns true.
        list.Clear();
    }
}
