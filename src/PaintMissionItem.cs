/*
 * Drives one row of a painting-mission list. InitItem binds a Tab_ShenWangZhanJiaPaintingMiss row
 * to labels and buttons, reads the player's progress and reward status, and derives a sort key.
 * UpdateCurState repeats that refresh when Event_UpdatePaintMissionItemState names this row's id.
 * InitItem must run first: it wires the widgets and sets m_curId and m_MissionBase, which the
 * event handler and both click handlers read. One button follows the mission's get-path row to
 * open a UI, auto-walk to an NPC or jump to an activity; the other sends a reward claim to the
 * server.
 */
using Common;
using UnityEngine;
using Shark;
using System;
using Games.GlobeDefine;
using Games.LogicObj;

class PaintMissionItem : ComponentBase
{
    /// <summary>
    /// Its values are compared with the int field type of a Tab_GetPathBase row in
    /// BeStrongBtnOnClick; a type outside 0..5 matches no case there.
    /// </summary>
    private enum EGetPathType
    {
        Type_OpenUI = 0,
        Type_AutoFindWay = 1,
        Type_Activity = 2,
        Type_CardHeCheng = 3,
        Type_PeiShiHeCheng = 4,
        Type_ActivityAndCopySceneEnterUI = 5,
    }

    GameObject m_BeStrongBtn;
    UILabel m_CurProgress;

    UILabel m_missionName;
    UILabel m_missionDesc;
    UILabel m_addExpCount;

    /// <summary>
    /// Mission id shown by this row. It stays -1 until InitItem gets a non-null row, so
    /// UpdateCurState ignores events until then; ids are assumed non-negative.
    /// </summary>
    int m_curId = -1;

    /// <summary>
    /// Sort key of the form state*100 + id, where state 1 means claimable, 2 means in progress and
    /// 3 means claimed. The setter overwrites it only until the next InitItem or UpdateCurState
    /// recomputes it.
    /// </summary>
    int m_SortIndex = 0;
    public int SortIndex
    {
        get
        {
            return m_SortIndex;
        }
        set
        {
            m_SortIndex = value;
        }
    }


    GameObject m_lingQuBtn;
    GameObject m_allreadyGetBtn;

    GameObject m_lingQuEffectRoot;

    /// <summary>
    /// Set by InitItem; read by UpdateCurState and BeStrongBtnOnClick. It may be null if InitItem
    /// got null.
    /// </summary>
    Tab_ShenWangZhanJiaPaintingMiss m_MissionBase;

    /// <summary>
    /// Also serves as the flag that the widgets are already bound.
    /// </summary>
    AttributeList vScripy;

    /// <summary>
    /// Resolves widget references from the attribute list. The null check keeps later calls from
    /// re-reading the list and from adding the click callbacks a second time.
    /// </summary>
    void InitInspector()
    {
        if(vScripy == null)
        {
            vScripy = GetAttrList();
            var nRetList = vScripy.m_lstGameObj;
            // Slots 1 to 8 of m_lstGameObj are read by fixed position, so the prefab's list order
            // must match; slot 0 is not read here.
            m_missionName = nRetList[1].GetComponent<UILabel>();
            m_missionDesc = nRetList[2].GetComponent<UILabel>();
            m_CurProgress = nRetList[3].GetComponent<UILabel>();
            m_BeStrongBtn = nRetList[4];
            m_lingQuBtn = nRetList[5];
            m_allreadyGetBtn = nRetList[6];
            m_lingQuEffectRoot = nRetList[7];
            m_addExpCount = nRetList[8].GetComponent<UILabel>();
            // Button slot 0 is the go-to button and slot 1 is the claim button.
            vScripy.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(BeStrongBtnOnClick)));
            vScripy.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(LingQuBtnOnClick)));
        }
        // Runs on every call, so reusing an item for another mission hides any claim effect left
        // from before.
        m_lingQuEffectRoot.SetActive(false);
    }

    /// <summary>
    /// Subscribes here as well as in OnEnable, so the item is listening from the moment it is
    /// created.
    /// </summary>
    public override void Awake()
    {
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePaintMissionItemState, UpdateCurState);
    }

    /// <summary>
    /// Unsubscribes with the same handler that OnEnable registered; OnDestroy reuses this method.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePaintMissionItemState, UpdateCurState);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Event handler that redraws the row when the broadcast id equals m_curId. It repeats
    /// InitItem's branch logic but does not hide all buttons first. It assumes m_MissionBase is set
    /// whenever m_curId matches.
    /// </summary>
    private void UpdateCurState(int id)
    {
        if(m_curId == id)
        {
            var nData = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetSMDPaintingRewData(m_curId);
            // RewStatus 1 is treated as already claimed; the mission counts as done once num
            // reaches MissNum.
            bool isRawResrd = nData.RewStatus==1;
            bool isCanGetReward = (nData.num >= m_MissionBase.MissNum);
            if (isCanGetReward)
            {
                // NGUI colour markup: the current count gets one colour when MissNum is reached
                // and another when short, while the "/total" part keeps a fixed colour. For
                // example num 5 and MissNum 5 gives "5/5" in the reached colour.
                m_CurProgress.text= string.Format("[34BA45]{0}[-][FFE9C0]/{1}[-]",nData.num, m_MissionBase.MissNum);
                m_BeStrongBtn.SetActive(false);
                if (isRawResrd)
                {
                    m_SortIndex = 3;
                    m_allreadyGetBtn.SetActive(true);
                    m_lingQuBtn.SetActive(false);
                }
                else
                {
                    m_SortIndex = 1;
                    m_allreadyGetBtn.SetActive(false);
                    m_lingQuBtn.SetActive(true);
                }
            }
            else
            {
                m_SortIndex = 2;
                m_CurProgress.text=string.Format("[F93F4C]{0}[-][FFE9C0]/{1}[-]", nData.num, m_MissionBase.MissNum);
                m_BeStrongBtn.SetActive(true);
            }
            // Worked example for id 7: claimable gives 107, in progress gives 207, claimed gives
            // 307. For ids 0 to 99 the state stays in the hundreds digit, so sorting ascending
            // puts claimable rows first.
            m_SortIndex *= 100;
            m_SortIndex += m_curId;
        }
    }

    /// <summary>
    /// Binds a mission row to this item and draws its state. Widgets are bound before the null
    /// check, so a null row still leaves a usable item, but the labels and m_curId keep their
    /// previous values.
    /// </summary>
    public void InitItem(Tab_ShenWangZhanJiaPaintingMiss vMissionBase)
    {
        InitInspector();
        m_MissionBase = vMissionBase;
        if (m_MissionBase == null)
            return;

        m_missionName.text = vMissionBase.MissName;
        m_missionDesc.text = vMissionBase.Desc;
        m_addExpCount.text = vMissionBase.AddExp.ToString();
        // Clears all three buttons so only the button for the current state is turned on below.
        SetAllBtnFalse();
        m_curId = vMissionBase.ID;
        // Progress and claim status come from the player data pool, keyed by mission id.
        var nData = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetSMDPaintingRewData(m_curId);
        bool isRawResrd = nData.RewStatus==1;
        bool isCanGetReward = (nData.num >= m_MissionBase.MissNum);
        if (isCanGetReward)
        {
            m_CurProgress.text = string.Format("[34BA45]{0}[-][FFE9C0]/{1}[-]", nData.num, m_MissionBase.MissNum);
            m_BeStrongBtn.SetActive(false);
            if (isRawResrd)
            {
                m_SortIndex = 3;
                m_allreadyGetBtn.SetActive(true);
                m_lingQuBtn.SetActive(false);
            }
            else
            {
                m_SortIndex = 1;
                m_allreadyGetBtn.SetActive(false);
                m_lingQuBtn.SetActive(true);
            }
        }
        else
        {
            m_SortIndex = 2;
            m_CurProgress.text = string.Format("[F93F4C]{0}[-][FFE9C0]/{1}[-]", nData.num, m_MissionBase.MissNum);
            m_BeStrongBtn.SetActive(true);
        }
        // Uses the same formula as UpdateCurState: state times 100 plus the mission id.
        m_SortIndex *= 100;
        m_SortIndex += vMissionBase.ID;
    }

    /// <summary>
    /// Used only by InitItem. UpdateCurState flips buttons without calling it.
    /// </summary>
    void SetAllBtnFalse()
    {
        m_BeStrongBtn.SetActive(false);
        m_allreadyGetBtn.SetActive(false);
        m_lingQuBtn.SetActive(false);
    }

    /// <summary>
    /// Turns on the claim effect, which InitInspector turns off again on the next InitItem.
    /// </summary>
    public void SetLingQuEffet()
    {
        m_lingQuEffectRoot.SetActive(true);
    }

    /// <summary>
    /// Go-to handler. It looks up the mission's get-path row and acts on its type. It then closes
    /// the common item, equip and get-path tips, unless it returned early because the function is
    /// locked or a card row is missing. A missing get-path row skips the whole switch but still
    /// closes those tips.
    /// </summary>
    public void BeStrongBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_MissionBase == null)
            return;

        // A null row here skips the whole jump block.
        var nData = DataInstance<Tab_GetPathBase>.Instance.GetDataById(m_MissionBase.GetPathBaseId);
        if (nData != null)
        {
            // FuncBaseID -1 means no unlock check. Otherwise the function's bit must be set in
            // FunctionOpen, or the player sees a locked tip and nothing opens.
            if (nData.FuncBaseID != -1 && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, nData.FuncBaseID))
            {
                // This function id picks its tip by the player's ChangeJobLevel instead of by the
                // function table.
                if (nData.FuncBaseID == 83)
                {
                    int nJobLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel;
                    // Job levels 0, 1 and 2 each have their own tip id; any other level shows no
                    // tip at all.
                    if (nJobLevel == 0)
                        MessageTipManager.ShowTips(350009);
                    else if (nJobLevel == 1)
                        MessageTipManager.ShowTips(350010);
                    else if (nJobLevel == 2)
                        MessageTipManager.ShowTips(350011);
                }
                else
                {
                    Tab_FunctionBase nFuncBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(nData.FuncBaseID);
                    if (nFuncBase != null)
                    {
                        MessageTipManager.ShowTips(nFuncBase.LockedTipsID);
                    }
                }
                // Returning here also skips the tip closes at the end of the method.
                return;
            }

            // ParamList meaning depends on the type: for OpenUI it is read by OnOpenUI; for
            // AutoFindWay [0], [2] and [3] build the search point and [1] is the NPC role id; for
            // the activity types [0] is the activity id.
            switch (nData.type)
            {
                case (int)EGetPathType.Type_OpenUI:
                    UIManager.CloseUI(UIInfo.TipGotoOffLineCard, true);
                    if (UIManager.GetUIByUIInfo(UIInfo.TipChangeName) != null)
                    {
                        UIManager.CloseUI(UIInfo.TipChangeName, true);
                    }
                    OnOpenUI(nData);
                    UIManager.CloseAllTipUI();
                    break;
                case (int)EGetPathType.Type_AutoFindWay:
                    // The last constructor argument is fixed at -1 and ChangeSenceType is set to 2
                    // before the path is built.
                    AutoSearchPoint point = new AutoSearchPoint(nData.ParamList[0], nData.ParamList[2], nData.ParamList[3], -1);
                    point.ChangeSenceType = 2;
                    // ParamList[1] is boxed into the object array that BuildPath hands to
                    // OnSelectNPC, which casts it back to int.
                    GameManager.gameManager.AutoSearch.BuildPath(point, true, true, 2, OnSelectNPC, new object[] { nData.ParamList[1] });
                    UIManager.CloseAllTipUI();
                    // After auto-walking starts, the last cached UI and the current UI are closed
                    // without animation (false) so the player can see the scene.
                    if (UIManager.Instance().m_CacheLastUIIds.Count > 0)
                    {
                        int iTopID = UIManager.Instance().m_CacheLastUIIds.Pop();
                        UIManager.CloseUI(iTopID, false);
                    }
                    // m_CurUIId -1 means no current UI to close.
                    if (UIManager.Instance().m_CurUIId != -1)
                    {
                        UIManager.CloseUI(UIManager.Instance().m_CurUIId, false);
                    }
                    break;
                case (int)EGetPathType.Type_Activity:
                    UIManager.CloseUI(UIInfo.TelvarelXiXianGouUI, true);
                    // If the activity UI is already open, the jump event fires at once; otherwise
                    // it fires in the ShowUI callback, after the UI is ready to receive it.
                    if (UIManager.GetUIByUIInfo(UIInfo.ActivityUI) != null)
                    {
                        // Activities that the FuLiDaTing data claims are redirected to the fixed
                        // jump id 56 instead of their own id.
                        if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(nData.ParamList[0]))
                        {
                            CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityJump, 56);
                        }
                        else
                        {
                            CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityJump, nData.ParamList[0]);
                        }
                    }
                    else
                    {
                        // nData is captured by the lambda, so the row's ParamList is read again
                        // when the callback runs.
                        UIManager.ShowUI(UIInfo.ActivityUI, (bool bSync, object[] vParam) =>
                        {
                            if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(nData.ParamList[0]))
                            {
                                CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityJump, 56);
                            }
                            else
                            {
                                CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityJump, nData.ParamList[0]);
                            }
                        });
                    }
                    if (UIManager.GetUIByUIInfo(UIInfo.GuildBoss) != null)
                    {
                        GameObject obj = UIManager.GetUIByUIInfo(UIInfo.GuildBoss) as GameObject;
                        // Moves the window to a far local position instead of closing it, so it
                        // stays loaded while the new UI is in front. The same shift is used for
                        // other windows below.
                        obj.transform.localPosition = new Vector3(5000, 5000, 0);
                    }
                    UIManager.CloseAllTipUI();
                    break;
                case (int)EGetPathType.Type_CardHeCheng:
                    int itemId = nData.ParamList[0];
                    Tab_CardBase nCardBase = DataInstance<Tab_CardBase>.Instance.GetDataById(itemId);
                    // A missing card row returns from the whole method, so the tip closes at the
                    // end do not run.
                    if (nCardBase == null)
                        return;

                    CardGamePanel.TabType cardTagCurShow = CardGamePanel.GetCurrentTab();
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseCardTipsPanel);
                    // Card tips close first, then the compound dialog opens for the card's id.
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowCardCompoundDlg, nCardBase.ID);
                    break;
                case (int)EGetPathType.Type_PeiShiHeCheng:
                    // CurrentItemId is set inside the callback, after DiamondCompoundUI is shown,
                    // not before.
                    UIManager.ShowUI(UIInfo.DiamondCompoundUI, (bool bSync, object[] vParam) =>
                    {
                        GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = nData.ParamList[0];
                    });
                    if (UIManager.GetUIByUIInfo(UIInfo.PeiShiUI) != null)
                    {
                        GameObject obj = UIManager.GetUIByUIInfo(UIInfo.PeiShiUI) as GameObject;
                        obj.transform.localPosition = new Vector3(5000, 5000, 0);
                    }
                    break;
                case (int)EGetPathType.Type_ActivityAndCopySceneEnterUI:
                    // JumpItemLevel is stored before any UI opens, so it is already set when the
                    // chained callbacks run.
                    GameManager.gameManager.PlayerDataPool.JumpItemLevel = nData.ParamList[1];
                    // Chained order: show ActivityUI, jump to activity ParamList[0], then show
                    // CopyScenEnterUI and select its enter panel with that activity's table row.
                    // vData may be null if the activity id has no row.
                    UIManager.ShowUI(UIInfo.ActivityUI, (bool bSync, object[] vParam) =>
                    {
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityJump, nData.ParamList[0]);
                        var vData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nData.ParamList[0]);
                        UIManager.ShowUI(UIInfo.CopyScenEnterUI, (bool bSync1, object[] vParam1) =>
                        {
                            CEventManager.Instance.FireEvent<ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_JalsaBexJiTanXu, vData);
                        });
                    });

                    if (UIManager.GetUIByUIInfo(UIInfo.GuildBoss) != null)
                    {
                        GameObject obj = UIManager.GetUIByUIInfo(UIInfo.GuildBoss) as GameObject;
                        obj.transform.localPosition = new Vector3(5000, 5000, 0);
                    }
                    UIManager.CloseAllTipUI();
                    break;
            }
            // Fired for every type that reaches this point, whenever ArtifactUI is open.
            if (UIManager.GetUIByUIInfo(UIInfo.ArtifactUI) != null)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_SetJumpIdForReturn);
            }
        }
        // These three closes run when nData is null too.
        UIManager.CloseUI(UIInfo.CommonItemTips, true);
        UIManager.CloseUI(UIInfo.CommonEquipTips, true);
        UIManager.CloseUI(UIInfo.OnlyGetPathTips, true);
    }

    /// <summary>
    /// Opens the UI that ParamList[0] names, with special handling per id; the default case passes
    /// the id straight to ShowUI. ParamList[1] and [2] select a sub-tab or item and mean something
    /// different in each case. After the switch it moves several windows aside and closes tip
    /// windows. The -1 guard and the cases that return early skip that cleanup.
    /// </summary>
    void OnOpenUI(Tab_GetPathBase vData)
    {
        Tab_GetPathBase m_Data = vData;
        // -1 means no UI to open; returning here also skips the cleanup after the switch.
        if (vData.ParamList[0] == -1)
            return;
        switch (vData.ParamList[0])
        {
            case 107:
                UIManager.ShowUI(UIInfo.AuctionUI, null);
                if (UIManager.Instance().HaveSopThreeTipPanel)
                {
                    UIManager.Instance().CloseOrOpenTipUI(false);
                }
                break;
            case 142:
                UIManager.ShowUI(UIInfo.ActivityUI, (bool bSync, object[] vParam) => { CEventManager.Instance.FireEvent<int>(EEventType.Event_InitActivityItemList, 1); });
                break;
            case 250:
                // ParamList[1]: -1 opens the treasure UI as it is, 1 adds a mission-data gate and
                // caches tab 1, and any other value is cached as the tab.
                if (vData.ParamList[1] == -1)
                {
                     UIManager.ShowUI(UIInfo.TreasureUI, null);
                }
                else if(vData.ParamList[1]==1)
                {
                    // The MDID_PlayerLogTime mission value must be at least 101, otherwise a tip
                    // is shown and nothing opens.
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDID_PlayerLogTime) >= 101)
                    {
                        UIManager.ShowUI(UIInfo.TreasureUI, (bSync, vParam) =>
                        {
                            UIManager.AddCacheUIInfo(1);
                            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                        });
                    }
                    else
                    {
                        MessageTipManager.ShowTips(1662125);
                    }

                }
                else
                {
                    // The cache call and the switch event run inside the callback, in that order,
                    // after TreasureUI is shown.
                    UIManager.ShowUI(UIInfo.TreasureUI, (bSync, vParam) =>
                    {
                        UIManager.AddCacheUIInfo(vData.ParamList[1]);
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                }

                break;
            case 211:
                UIManager.ShowUI(UIInfo.DiamondCompoundUI, null);
                break;
            case 231:
                // Returns with no UI and no cleanup when IsInOtherWorld is true.
                if (Utils.IsInOtherWorld())
                    return;
                UIManager.ShowUI(UIInfo.WorldBossUI, WorldBossUILogic.OnItemBtnClick, vData.ParamList[1]);
                break;
            case 16:
                if (m_Data.ParamList[1] == 1)
                {
                    UIManager.ShowUI(UIInfo.PlayerAttrUI, (bool bSuccess, object[] objs) =>
                    { CEventManager.Instance.FireEvent<int>(EEventType.Event_SwitchToAchievementPanel, -1); });
                }
                else if (m_Data.ParamList[1] == 4)
                {
                    UIManager.AddCacheUIInfoToUI(UIInfo.UIBag, 4);
                    UIManager.ShowUI(UIInfo.UIBag, (bool bSuccess, object[] objs) =>
                    {
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 4);
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowJuHunDecomposePanel);
                    });
                }
                break;
            case 309:
                if (Utils.IsInOtherWorld())
                    return;
                // Sub-tab 4 is gated by player level 100; the other sub-tabs open with no level
                // check.
                if (m_Data.ParamList[1] != 4)
                {
                    UIManager.ShowUI(UIInfo.VIPMainPanel, (bSync, vParam) =>
                    {
                        UIManager.AddCacheUIInfoToUI(UIInfo.VIPMainPanel, m_Data.ParamList[1]);
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                }
                else
                {
                    // Below level 100 a tip is shown and the method returns, skipping the cleanup.
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 100)
                    {
                        MessageTipManager.ShowTips(14516);
                        return;
                    }
                    UIManager.ShowUI(UIInfo.VIPMainPanel, (bSync, vParam) =>
                    {
                        UIManager.AddCacheUIInfoToUI(UIInfo.VIPMainPanel, m_Data.ParamList[1]);
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                }
                break;
            case 286:
                if (m_Data.ParamList[1] == 3)
                {
                    UIManager.ShowUI(UIInfo.FuLi, (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowShenQiRenZhu);
                    });
                }
                else
                {
                    UIManager.ShowUI(UIInfo.FuLi, null);
                }
                break;

            case 256:
                UIManager.ShowUI(UIInfo.RuneUI, (bool bSync, object[] vParam) =>
                {
                    UIManager.AddCacheUIInfoToUI(UIInfo.RuneUI, m_Data.ParamList[1]);
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
                break;
            case 45:
                // With the panel closed, it is shown, and the cache and switch event run right
                // after ShowUI rather than in its callback; ParamList[1] -1 becomes 0. With the
                // panel open, the origin tab is recorded and the panel is switched to tab 2.
                if (UIManager.GetUIByUIInfo(UIInfo.CardGamePanel) == null)
                {
                    UIManager.ShowUI(UIInfo.CardGamePanel, (bool bSync, object[] vParam) =>
                   { });
                    // -1 is mapped to 0 before caching.
                    if (m_Data.ParamList[1] != -1)
                    {
                        UIManager.AddCacheUIInfo(m_Data.ParamList[1]);
                    }
                    else
                    {
                        UIManager.AddCacheUIInfo(0);
                    }
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                }
                else
                {
                    CardGamePanel.TabType cardTagCurShow = CardGamePanel.GetCurrentTab();
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseCardTipsPanel);
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseChapterDetailPanel);

                    // The shop-origin value is set only for the CardExpand and StarPictureTab
                    // tabs; for other tabs it is left unchanged. StarPictureTab also sets
                    // ShouldOpenPanel.
                    if (cardTagCurShow == CardGamePanel.TabType.CardExpand)
                    {
                        GameManager.gameManager.PlayerDataPool.CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.FromCardTab;
                    }
                    else if (cardTagCurShow == CardGamePanel.TabType.StarPictureTab)
                    {
                        GameManager.gameManager.PlayerDataPool.CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.FromStarPictureTab;
                        GameManager.gameManager.PlayerDataPool.CardGameData.ShouldOpenPanel = true;
                    }
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_SetCardGamePanelTab, 2);
                }
                break;

            case 49:
                // Here the cache is set before ShowUI, not inside its callback.
                UIManager.AddCacheUIInfoToUI(UIInfo.TattooPanel, m_Data.ParamList[1]);
                UIManager.ShowUI(UIInfo.TattooPanel, null);
                break;
            case 230:
                GameManager.gameManager.PlayerDataPool.ArtifactData.ShowArtifactId = -1;
                UIManager.ShowUI(UIInfo.ArtifactUI, (bool bSync, object[] vParam) =>
                {
                    UIManager.AddCacheUIInfo(m_Data.ParamList[1]);
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
                break;
            case 86:
                UIManager.ShowUI(UIInfo.StarSoulRoot, (bool bSync, object[] vParam) =>
                {
                    // ParamList[1] picks the event: 0 shows the pet soul panel and 1 clicks an
                    // item, both with ParamList[2]. Other values fire nothing.
                    if (m_Data.ParamList[1] == 0)
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowPetSoulPanel, m_Data.ParamList[2]);
                    if (m_Data.ParamList[1] == 1)
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_OnItemButtonClick, m_Data.ParamList[2]);
                });
                break;
            case 92:
                UIManager.ShowUI(UIInfo.PetUI, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, m_Data.ParamList[1]);
                });
                break;
            case 17:
                UIManager.AddCacheUIInfoToUI(UIInfo.SkillLevelUpRoot, m_Data.ParamList[1]);
                UIManager.ShowUI(UIInfo.SkillLevelUpRoot, (bool bSync, object[] vParam) =>
                   CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel));
                break;
            case 341:
                UIManager.ShowUI(UIInfo.ShenShouUI, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, m_Data.ParamList[1]);
                });
                break;
            case 77:
                UIManager.AddCacheUIInfoToUI(UIInfo.UIBag, m_Data.ParamList[1]);
                UIManager.ShowUI(UIInfo.UIBag, (bool bSync, object[] vParam) =>
                   CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel));
                break;
            case 100:
                UIManager.ShowUI(UIInfo.GuildChooseTabUI, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_SwitchPanel, m_Data.ParamList[1]);
                });
                break;
            case 169:
                if (GameManager.gameManager.PlayerDataPool.GuildId >= 1)
                {
                    UIManager.ShowUI(UIInfo.GuildFormationUpgrade, null);
                }
                else
                {
                    MessageTipManager.ShowTips(1671026);
                }
                break;
            case 506:
                // jumpId is set as a static field before showing; ParamList[2] is cached once the
                // UI is shown.
                DestinyUI.jumpId = m_Data.ParamList[1];
                UIManager.ShowUI(UIInfo.DestinyUI, (bool bSync, object[] vParam) =>
                {
                    UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, m_Data.ParamList[2]);
                });
                break;
            case 313:
                if (m_Data.ParamList[1] == 1)
                {
                    DateTime today = ServerTimeHelper.GetCurDateTime();
                    // Only the year, month and day of the open date are kept, so the 7-day window
                    // starts at midnight. For example, a server opened on day D at 18:00 gives
                    // OffTime at midnight of day D+7.
                    DateTime serverOpenDate = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
                    DateTime OffTime = serverOpenDate.AddDays(7);
                    // Once the window has passed, a tip is shown. Inside it, the discount shop
                    // event fires only if KaiFuPaiHang is already open; otherwise nothing opens.
                    if (today >= OffTime)
                    {
                        MessageTipManager.ShowTips(2080013);
                    }
                    else
                    {
                        if (UIManager.GetUIByUIInfo(UIInfo.KaiFuPaiHang) != null)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_OpenKaiFuActivityZheKouShop);
                        }
                    }
                }
                else if (m_Data.ParamList[1] == 2)
                {
                    UIManager.ShowUI(UIInfo.KaiFuPaiHang, null);
                }
                break;
            case 512:
                if (GameManager.gameManager.PlayerDataPool.GuildId >= 1)
                {
                    UIManager.ShowUI(UIInfo.GuildShopUI, null);
                }
                else
                {
                    MessageTipManager.ShowTips(1671026);
                }
                break;
            case 515:
                ServerConfig nCfg = GameManager.gameManager.ServerCfg;
                DateTime cur = ServerTimeHelper.GetCurDateTime();
                // The window is half-open: the start instant counts, the end instant does not.
                // Cases 516 and 340 use the same form.
                if (cur >= nCfg.CardTreasureHuntStartTime && cur < nCfg.CardTreasureHuntEndTime)
                {
                    UIManager.ShowUI(m_Data.ParamList[0], null);
                }
                else
                {
                    MessageTipManager.ShowTips(2003127);
                }
                break;
            case 516:
                DateTime cur1 = ServerTimeHelper.GetCurDateTime();
                if (cur1 >= GameManager.gameManager.ServerCfg.CardJiBanActivityStartTime && cur1 < GameManager.gameManager.ServerCfg.CardJiBanActivityEndTime)
                {
                    if (UIManager.GetUIByUIInfo(UIInfo.CardRankUI) != null)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_CardChangeTabToFanPai);
                    }
                }
                else
                {
                    MessageTipManager.ShowTips(2003127);
                }
                break;
            case 340:
                DateTime curr = ServerTimeHelper.GetCurDateTime();
                // ParamList[1] 1 opens the shop and 2 opens the drop panel, each in its own time
                // window; other values do nothing.
                switch (m_Data.ParamList[1])
                {
                    case 1:
                        if (curr >= GameManager.gameManager.ServerCfg.FestivalShopStart3 && curr < GameManager.gameManager.ServerCfg.FestivalShopEnd3)
                        {
                            UIManager.ShowUI(UIInfo.XianYuMainPanel, (bool bSync, object[] vParam) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_OpenShop3);
                            });
                        }
                        else
                        {
                            MessageTipManager.ShowTips(2003127);
                        }
                        break;
                    case 2:
                        if (curr >= GameManager.gameManager.ServerCfg.FestivalDropStart3 && curr < GameManager.gameManager.ServerCfg.FestivalDropEnd3)
                        {
                            UIManager.ShowUI(UIInfo.XianYuMainPanel, (bool bSync, object[] vParam) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_OpenDrop3);
                            });
                        }
                        else
                        {
                            MessageTipManager.ShowTips(2003127);
                        }
                        break;
                }
                break;
            case 519:
                UIManager.ShowUI(UIInfo.MarryUIRoot, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 2);
                });
                break;
            // Does nothing in the switch but still runs the cleanup below.
            case 525:
                break;
            case 385:
                UIManager.ShowUI(UIInfo.WorldServerUI, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, m_Data.ParamList[1]);
                });
                break;

            case 587:
                {
                    int nJpMgr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel;
                    // ChangeJobLevel must be 5 or more, otherwise a tip is shown.
                    if (nJpMgr >= 5)
                    {
                        UIManager.ShowUI(UIInfo.CombatPetEnterPanel, null);
                    }
                    else
                    {
                        MessageTipManager.ShowTips(8521);
                    }
                }

                break;
            case 572:
                UIManager.ShowUI(UIInfo.JieYuanShopUI, (bool bSync, object[] vParam) =>
                {
                    // The four int arguments are passed unchanged as the shop setup for this jump.
                    CEventManager.Instance.FireEvent<int, int, int, int>(EEventType.Event_SetShopId, 103, 2030641, 25721, 25722);
                });
                break;
            case 592:
                // If ZhanJiaScene is already open, the panel switch happens at once; otherwise it
                // happens after the scene UI is shown.
                if (UIManager.GetUIByUIInfo(UIInfo.ZhanJiaScene) != null)
                {
                    UIManager.AddCacheUIInfo(m_Data.ParamList[1]);
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                }
                else
                {
                    UIManager.ShowUI(UIInfo.ZhanJiaScene, (bool bSync, object[] vParam) =>
                    {
                        UIManager.AddCacheUIInfo(m_Data.ParamList[1]);
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                }
                break;
            case 586:
                {
                    // SetNeedShowScene is fired with false before the panel is shown.
                    CEventManager.Instance.FireEvent(EEventType.Event_SetNeedShowScene, false);
                    UIManager.ShowUI(UIInfo.ShenWangZhanJiaPanel, null);
                }
                break;
            // Any id without its own case is passed straight to ShowUI with no callback.
            default:
                UIManager.ShowUI(m_Data.ParamList[0], null);
                break;
        }

        // Cleanup for every case that reaches here: windows that may sit over the new UI are moved
        // aside and tip windows are closed.
        if (UIManager.GetUIByUIInfo(UIInfo.TipPkState) != null)
        {
            GameObject obj = UIManager.GetUIByUIInfo(UIInfo.TipPkState) as GameObject;
            obj.transform.localPosition = new Vector3(5000, 5000, 0);
        }

        // These are closed with the same true flag used for the other tip closes in this file.
        UIManager.CloseUI(UIInfo.PopTipItem, true);
        UIManager.CloseUI(UIInfo.TipRuneItem, true);
        UIManager.CloseUI(UIInfo.TipGetPath, true);
        UIManager.CloseUI(UIInfo.TipFuncPer, true);
        UIManager.CloseUI(UIInfo.TipShenShouItem, true);
        UIManager.CloseUI(UIInfo.TipGotoWorldBoss, true);
        UIManager.CloseUI(UIInfo.TelvarelXiXianGouUI, true);
        if (UIManager.GetUIByUIInfo(UIInfo.CopyScenEnterUI) != null)
        {
            GameObject obj = UIManager.GetUIByUIInfo(UIInfo.CopyScenEnterUI) as GameObject;
            obj.transform.localPosition = new Vector3(5000, 5000, 0);
        }

        if (UIManager.GetUIByUIInfo(UIInfo.TipMopUp) != null)
        {

            GameObject obj = UIManager.GetUIByUIInfo(UIInfo.TipMopUp) as GameObject;
            obj.transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo(UIInfo.TipGotoOffLineCard) != null)
        {
            GameObject obj = UIManager.GetUIByUIInfo(UIInfo.TipGotoOffLineCard) as GameObject;
            obj.transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo(UIInfo.TipJunSaoDang) != null)
        {
            GameObject obj = UIManager.GetUIByUIInfo(UIInfo.TipJunSaoDang) as GameObject;
            obj.transform.localPosition = new Vector3(5000, 5000, 0);
        }

        if (UIManager.GetUIByUIInfo(UIInfo.FlowerUI) != null)
        {
            GameObject obj = UIManager.GetUIByUIInfo(UIInfo.FlowerUI) as GameObject;
            obj.transform.localPosition = new Vector3(5000, 5000, 0);
        }
    }

    /// <summary>
    /// Callback for the auto-walk path built in BeStrongBtnOnClick; vParams is the one-element
    /// array passed to BuildPath.
    /// </summary>
    void OnSelectNPC(object[] vParams)
    {
        // Unboxes the NPC role base id taken from ParamList[1].
        int nId = (int)vParams[0];
        // If no matching character is found in the scene, nothing is selected.
        Obj_Character pObj = ObjManager.Instance.FindObjCharacterInSceneByRoleBaseId(nId, true);
        if (pObj != null)
        {
            ObjManager.Instance.MainPlayer.OnSelectTarget(pObj, true);
        }
    }

    /// <summary>
    /// Sends the claim request for m_curId. The row is not redrawn here; it changes only when
    /// UpdateCurState later gets an event with this id.
    /// </summary>
    void LingQuBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_GetPaintingReward msg = new CG_GetPaintingReward();
        msg.TabId = m_curId;
        // Type is always sent as 1 from this item.
        msg.Type = 1;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
