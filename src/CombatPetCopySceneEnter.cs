/*
 * Runs an NGUI panel for a combat-pet copy scene activity: the player picks one of three stage
 * types, sees that type's stages in a scrolling grid, and uses enter, mop-up, buy-count, star-gift
 * and pass-reward buttons. Awake loads activity row 70, binds widgets by list position in
 * InitInspector, and calls Start, where SetStageParam picks the type and stage from player
 * progress before Init builds the grid. m_StageType chooses the table rows, star thresholds, model
 * and background shown, while m_CombatPetBaseId chooses the copy scene the buttons act on.
 * Attendance and purchase counters are mission values that hold a refresh stamp in value / 100 and
 * a count in value % 100.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.FakeObject;
using Games.GlobeDefine;

/// <summary>
/// Awake does the whole setup in one pass, calling Start and OnEnable itself. OnDisable removes the
/// event handlers that OnEnable adds.
/// </summary>
public class CombatPetCopySceneEnter : ComponentBase {
    /// <summary>
    /// Activity row fetched in Awake by m_ActivityId. It supplies Rounds, MopUpID and JoinCountId
    /// for the attendance checks and the join label.
    /// </summary>
    private Tab_ActivityBase m_Data;

    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private Transform m_GridTr;
    private GameObject m_UnitPrefab;

    private UILabel m_StageNameLbl;
    private UILabel m_DesLbl;
    private UILabel m_Gift_1;
    private UILabel m_Gift_2;
    private UILabel m_Gift_3;

    private GameObject m_GiftEffect_0;
    private GameObject m_GiftEffect_1;
    private GameObject m_GiftEffect_2;
    private GameObject m_GiftEffect_3;

    private UILabel m_GiftTipName;

    private UILabel m_DropLabel_1;
    private UILabel m_DropLabel_2;
    private UILabel m_DropLabel_3;

    /// <summary>
    /// Base row id of the stage the buttons act on, or -1 until it is chosen. Init(true) sets it
    /// from the locked stage, and the unit-item event replaces it later. Each button looks up
    /// Tab_CombatPetBase by this id and returns quietly when no row matches.
    /// </summary>
    private int m_CombatPetBaseId = -1;

    /// <summary>
    /// Starts at -1 so that the first SetStageType call never takes its "same type" early return.
    /// After that call it stays clamped to 1..3.
    /// </summary>
    private int m_StageType = -1;
    /// <summary>
    /// 1-based position of the stage that SetStageParam focuses on. Init passes it to every unit.
    /// </summary>
    private int m_StageIndex = 0;

    //左边
    private int m_ActivityId = 70;

    private UISprite m_Bg;
    private GameObject m_DropPanel;
    private UISprite m_Arrow;

    private UITexture m_FakeObjTexture;
    private FakeObject m_FakeObj;

    private UIItemCtrl m_TipUIItemCtrl_1;
    private UIItemCtrl m_TipUIItemCtrl_2;

    private GameObject m_TipPanel;

    private UILabel m_JoinCount;

    private UISprite m_Foreground;

    /// <summary>
    /// m_StarGiftSprs, m_StarGiftEffects and m_TweenEffects are parallel lists, with one entry per
    /// star gift (0..2). SetStarGiftBtn indexes all three with the same nIndex.
    /// </summary>
    private List<UISprite> m_StarGiftSprs;

    private List<GameObject> m_StarGiftEffects;

    private List<TweenRotation> m_TweenEffects;

    private UISprite m_PassRewardSpr;
    private GameObject m_PassRewardEffect;
    private TweenRotation m_PassRewardTween;


    private GameObject m_ChapterEffect;
    private TweenAlpha m_ChapterTween;
    private UISprite m_ChapterEffectBg;
    private TweenAlpha m_ChapterTwwen2;

    /// <summary>
    /// Computed once from Utils and handed to every ChangeItem call in the gift tips.
    /// </summary>
    private int m_BitNum = -1;

    /// <summary>
    /// Every widget comes from a fixed slot in the AttributeList, so the indices here must match
    /// the prefab's lists exactly. Note that gift effect 0 comes from slot 8, ahead of slots 5 to
    /// 7. Note also that sprite slot 0 serves both as m_Bg and as the source of m_ChapterTween.
    /// </summary>
    private void InitInspector() {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(3701);
            AttributeList attributeList = GetAttrList();
            m_ScrollView = attributeList.m_lstGameObj[0].GetComponent<UIScrollView>();
            m_Grid = attributeList.m_lstGameObj[1].GetComponent<UIGrid>();
            m_GridTr = m_Grid.transform;
            m_UnitPrefab = attributeList.m_lstGameObj[2];
            m_StageNameLbl = attributeList.m_lstLabel[0];
            m_DesLbl = attributeList.m_lstLabel[1];
            m_Gift_1 = attributeList.m_lstLabel[2];
            m_Gift_2 = attributeList.m_lstLabel[3];
            m_Gift_3 = attributeList.m_lstLabel[4];
            
            m_DropLabel_1 = attributeList.m_lstLabel[5];
            // Reward rows 1, 2 and 3 line up with stage types 1, 2 and 3, the same ids
            // SetStageType looks up. The three drop labels receive the type names here, and
            // SetStageType later copies one of them into the stage title, so this must run before
            // SetStageParam.
            Tab_CombatPetReward infoState=DataInstance<Tab_CombatPetReward>.Instance.GetDataById(1);
            m_DropLabel_1.text = StrDictionary.GetClientDictionaryString(infoState.DicId);
            
            m_DropLabel_2 = attributeList.m_lstLabel[6];
            infoState=DataInstance<Tab_CombatPetReward>.Instance.GetDataById(2);
            m_DropLabel_2.text = StrDictionary.GetClientDictionaryString(infoState.DicId);
            
            m_DropLabel_3 = attributeList.m_lstLabel[7];
            m_GiftTipName = attributeList.m_lstLabel[8];
            //左边
            m_JoinCount = attributeList.m_lstLabel[9];
            
            infoState=DataInstance<Tab_CombatPetReward>.Instance.GetDataById(3);
            m_DropLabel_3.text = StrDictionary.GetClientDictionaryString(infoState.DicId);
            
            m_Bg = attributeList.m_lstSprite[0];

            UICommonTitle lTitle = CheckAndAddComp<UICommonTitle>(attributeList.m_lstGameObj[3], true);
            lTitle.Init(587, true, false, MONEYTYPE.PVPSCORE, MONEYTYPE.PA, MONEYTYPE.GOLD, MONEYTYPE.INVALID);
            // Closing from the title bar goes through CloseBtnOnClick, which closes this UI by its
            // id.
            lTitle.closeCallBack = CloseBtnOnClick;

            m_DropPanel = attributeList.m_lstGameObj[4];

            m_GiftEffect_0 = attributeList.m_lstGameObj[8];
            m_GiftEffect_1 = attributeList.m_lstGameObj[5];
            m_GiftEffect_2 = attributeList.m_lstGameObj[6];
            m_GiftEffect_3 = attributeList.m_lstGameObj[7];

            m_TipUIItemCtrl_1 = CheckAndAddComp<UIItemCtrl>(attributeList.m_lstGameObj[9], true);
            m_TipUIItemCtrl_2 = CheckAndAddComp<UIItemCtrl>(attributeList.m_lstGameObj[10], true);
            m_TipPanel        = attributeList.m_lstGameObj[11];

            m_StarGiftEffects = new List<GameObject>();
            m_StarGiftEffects.Add(attributeList.m_lstGameObj[12]);
            m_StarGiftEffects.Add(attributeList.m_lstGameObj[13]);
            m_StarGiftEffects.Add(attributeList.m_lstGameObj[14]);
            m_PassRewardEffect = attributeList.m_lstGameObj[15];
            m_TweenEffects = new List<TweenRotation>();
            m_TweenEffects.Add(attributeList.m_lstGameObj[16].GetComponent<TweenRotation>());
            m_TweenEffects.Add(attributeList.m_lstGameObj[17].GetComponent<TweenRotation>());
            m_TweenEffects.Add(attributeList.m_lstGameObj[18].GetComponent<TweenRotation>());
            m_PassRewardTween = attributeList.m_lstGameObj[19].GetComponent<TweenRotation>();

            m_ChapterEffect = attributeList.m_lstGameObj[20];
            // This tween sits on the same sprite as m_Bg (sprite slot 0), so the chapter fade
            // animates the background itself.
            m_ChapterTween = attributeList.m_lstSprite[0].GetComponent<TweenAlpha>();
            m_ChapterEffectBg = attributeList.m_lstSprite[7];
            m_ChapterTwwen2 = m_ChapterEffectBg.GetComponent<TweenAlpha>();
            
            m_Arrow = attributeList.m_lstSprite[1];

            //左边
            m_Foreground = attributeList.m_lstSprite[2];

            m_StarGiftSprs = new List<UISprite>();
            m_StarGiftSprs.Add(attributeList.m_lstSprite[3]);
            m_StarGiftSprs.Add(attributeList.m_lstSprite[4]);
            m_StarGiftSprs.Add(attributeList.m_lstSprite[5]);
            m_PassRewardSpr = attributeList.m_lstSprite[6];


            m_FakeObjTexture = attributeList.m_lstTexture[0];
            // The texture shows what the FakeObjRoot camera renders, which is where the model that
            // SetStageType builds through m_FakeObj appears.
            m_FakeObjTexture.mainTexture =
                GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

            attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(BuyAddCountBtnOnClick));

            attributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(MopUpBtnOnClick)); //快速扫荡

            attributeList.m_lstUIButton[2].onClick.Add(new EventDelegate(EnterSceneBtnOnClick));

            attributeList.m_lstUIButton[3].onClick.Add(new EventDelegate(PassRewardBtnOnClick));

            attributeList.m_lstUIButton[4].onClick.Add(new EventDelegate(DropBtnOnClick));
            // Each drop entry passes its own GameObject. DropItemOnClick parses the object's name
            // as the stage type, so these objects must carry integer names such as "1" to "3".
            attributeList.m_lstUIButton[5]
                .onClick.Add(new EventDelegate(DropItemOnClick, attributeList.m_lstUIButton[5].gameObject));
            attributeList.m_lstUIButton[6]
                .onClick.Add(new EventDelegate(DropItemOnClick, attributeList.m_lstUIButton[6].gameObject));
            attributeList.m_lstUIButton[7]
                .onClick.Add(new EventDelegate(DropItemOnClick, attributeList.m_lstUIButton[7].gameObject));

            // The star gift buttons pass their GameObject the same way. The name is parsed as an
            // index 0..2 into StarLimitList, BonusIndexList and the claimed-reward flags.
            attributeList.m_lstUIButton[8]
                .onClick.Add(new EventDelegate(StarGiftBtnOnClick, attributeList.m_lstUIButton[8].gameObject));
            attributeList.m_lstUIButton[9]
                .onClick.Add(new EventDelegate(StarGiftBtnOnClick, attributeList.m_lstUIButton[9].gameObject));
            attributeList.m_lstUIButton[10]
                .onClick.Add(new EventDelegate(StarGiftBtnOnClick, attributeList.m_lstUIButton[10].gameObject));
            
            // Both buttons hide the shared tip panel, and only this one plays a sound.
            attributeList.m_lstUIButton[11].onClick.Add(new EventDelegate(CloseGiftTip));
            attributeList.m_lstUIButton[12].onClick.Add(new EventDelegate(CloseGiftTip2));
    }

    public override void Awake()
    {
        // The activity row is loaded first because Init, reached through Start, calls
        // UpdateJoinLabel, which reads m_Data.
        m_Data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_ActivityId);
        InitInspector();
        Start();
        OnEnable();
    }

    //左边
    public override void OnEnable() {
            // Each event registered here has a matching UnRegister in OnDisable with the same
            // handler, so the two lists must be changed together.
            CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_CombatPetCopySceneUnitItem, SetCopySceneLimitId);
            CEventManager.Instance.RegisterEvent(EEventType.Event_CombatPetCSUpdate, UpdateInfo);
            CEventManager.Instance.RegisterEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, UpdateJoinLabel);
            CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateJoinLabel2);
        }

    //左边
    public override void OnDisable() {
            CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_CombatPetCopySceneUnitItem, SetCopySceneLimitId);
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_CombatPetCSUpdate, UpdateInfo);
            CEventManager.Instance.UnRegisterEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, UpdateJoinLabel);
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateJoinLabel2);
        }

    private void Start() {
            // SetStageParam must run first, because Init filters rows by m_StageType and reads the
            // lock and select indices that SetStageParam writes into player data.
            SetStageParam();
            Init(true);
        }

    /// <summary>
    /// Rebuilds the stage grid for m_StageType. It gathers the matching scene rows in table order
    /// and hides every existing child. Then it reuses children by position, instantiating the
    /// prefab only when the grid has fewer children than rows, so grid slot i always shows
    /// currData[i].
    /// </summary>
    private void Init(bool bFirst = false) {
            List<Tab_CombatPetScene> allData = DataInstance<Tab_CombatPetScene>.Instance.ListData;
            List<Tab_CombatPetScene> currData = new List<Tab_CombatPetScene>();
            for (int i = 0; i < allData.Count; i++) {
                if (allData[i].StageType == m_StageType) {
                    currData.Add(allData[i]);
                }
            }

            // Children left over from a type with more stages stay hidden, because only the first
            // currData.Count children are reactivated.
            for (int i = 0; i < m_GridTr.childCount; i++) {
                m_GridTr.GetChild(i).gameObject.SetActive(false);
            }

            for (int i = 0; i < currData.Count; i++) {
                if (currData[i].StageType != m_StageType)
                    continue;
                GameObject go = null;
                if (m_GridTr.childCount > i) {
                    go = m_GridTr.GetChild(i).gameObject;
                } else {
                    go = NGUITools.AddChild(m_Grid.gameObject, m_UnitPrefab);
                }

                go.SetActive(true);
                var unit = CheckAndAddComp<CombatPetCopySceneUnit>(go);
                // Display label of the form "type-position". For example, the third stage of type
                // 2 shows "2-3".
                string unitIndexStr = string.Format("{0}-{1}", m_StageType, i + 1);

                unit.Init(currData[i], unitIndexStr, i, m_StageIndex);

                // Only the first build picks the acting stage, namely the row whose 1-based
                // position equals m_LockStageIndex. For example, a lock index of 3 takes
                // currData[2]. Later rebuilds keep the current m_CombatPetBaseId.
                if (bFirst) {
                    if (i + 1 == GameManager.gameManager.PlayerDataPool.m_combatPetData.m_LockStageIndex) {
                        m_CombatPetBaseId = currData[i].CombatPetBaseId;
                    }
                }
            }

            // Reposition runs before ResetPosition so that the scroll bounds include the children
            // just added or hidden.
            m_Grid.Reposition();
            m_ScrollView.ResetPosition();

            // Scrolls the selected stage into view only when the shown type is the selected one.
            // The offset is -(index-1)*cellHeight + 230, clamped to at most 0 and at least -260 -
            // cellHeight*(count-6). For example, with cellHeight 100 and 10 stages: selected stage
            // 1 gives 230, clamped to 0; stage 8 gives -470, which is kept; stage 10 gives -670,
            // clamped to -660. The value passed to SetScrollViewOffset is then 0, 470 or 660.
            if (GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageType == m_StageType) {
                int lockIndex = 0;
                lockIndex = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageIndex - 1;
                int offsetY = (int)(-lockIndex * m_Grid.cellHeight) - -230;
                if (offsetY > 0) {
                    offsetY = 0;
                } else if (offsetY < -260f - m_Grid.cellHeight * (currData.Count - 6)) {
                    offsetY = -260 - (int)m_Grid.cellHeight * (currData.Count - 6);
                }

                UIManager.SetScrollViewOffset(m_ScrollView, -offsetY);
            }

            UpdateJoinLabel(null);
            UpdateGiftBtn();

// Runs only on a type switch. The effect background receives the old background's sprite name,
// because m_Bg is renamed only below. Turning the effect off and on restarts it, and both fades
// replay from the start.
if (!bFirst)
{
            m_ChapterEffectBg.spriteName = m_Bg.spriteName;
            m_ChapterEffect.SetActive(false);
            m_ChapterEffect.SetActive(true);

            m_ChapterTween.ResetToBeginning();
            m_ChapterTween.PlayForward();

            m_ChapterTwwen2.ResetToBeginning();
            m_ChapterTwwen2.PlayForward();
}
            // Background sprite name, for example "bg_2" for type 2. The builder comes from a pool
            // and is returned to it right after use.
            System.Text.StringBuilder builder = MyStrBuilder.Get();
            builder.Append("bg_").Append(m_StageType);
            string name = builder.ToString();
            MyStrBuilder.Recycle(builder);
            m_Bg.spriteName = name;
        }

    /// <summary>
    /// Handler for the unit-item event. The first argument is ignored, and only the base id is kept
    /// for the buttons and the join label.
    /// </summary>
    private void SetCopySceneLimitId(int nId, int nCombatPetBaseId) {
            m_CombatPetBaseId = nCombatPetBaseId;
        }

    /// <summary>
    /// Resolves base row, then copy scene limit row, and stops silently if either is missing. The
    /// row is sent through an event fired in the show callback, so it reaches the buy UI once that
    /// UI exists. UpdateJoinLabel also listens to this event.
    /// </summary>
    private void BuyAddCountBtnOnClick() {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003,1);
            Tab_CombatPetBase tab_CombatPetBase=DataInstance<Tab_CombatPetBase>.Instance.GetDataById(m_CombatPetBaseId);
            if(tab_CombatPetBase==null)return;
            Tab_CopySceneLimit m_CopySceneData=DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(tab_CombatPetBase.CopySceneId);
            if (m_CopySceneData == null) return;
            UIManager.ShowUI((int)UI.UIID.UIBuyCopySceneCount, (bSync, vParams) => {
                CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
            });
        }

    /// <summary>
    /// The checks run in order, and the first failure ends the method, most with a tip: stage type
    /// must match the selected type, data rows must exist, the scene must not be blocked, the level
    /// must meet the mop-up limit, the stage must have at least one star, attendance must remain,
    /// and a counter must already be recorded. Only then does the mop-up UI open.
    /// </summary>
    private void MopUpBtnOnClick() {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003,1);
        // Mop-up acts only on the type stored as selected in player data. DropItemOnClick does not
        // change that value, so for any other shown type the method stops here.
        if (GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageType != m_StageType) {
            MessageTipManager.ShowTips(2030914);
            return;
        }

        if (m_Data == null) return;

        Tab_SceneClass sceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (sceneData == null) return;

        Tab_CombatPetBase tab_CombatPetBase=DataInstance<Tab_CombatPetBase>.Instance.GetDataById(m_CombatPetBaseId);
        if(tab_CombatPetBase==null)return;
        Tab_CopySceneLimit m_CopySceneData=DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(tab_CombatPetBase.CopySceneId);
        if (m_CopySceneData == null) return;

        if (sceneData.Type == (int)SCENE_TYPE.SCENE_TYPE_CUBE_COPY_SCENE || sceneData.SceneID == 101)//===暂时屏蔽支线副本快速扫荡==== 支线副本计划在7里放出
        {
            MessageTipManager.ShowTips(24018);
            return;
        }

        // -1 stands for "no level limit" when the activity has no mop-up row.
        int iLimitLvl = -1;

        Tab_MopUpBase tab_mopUp = DataInstance<Tab_MopUpBase>.Instance.GetDataById(m_Data.MopUpID);
        if (tab_mopUp != null) {
            iLimitLvl = tab_mopUp.LimitLvl;
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < iLimitLvl) {
            MessageTipManager.ShowTips(24042, iLimitLvl);
            return;
        }

        int star = GameManager.gameManager.PlayerDataPool.m_combatPetData.GetStarNumById(m_CombatPetBaseId);
        if (star <= 0) {
            MessageTipManager.ShowTips(86000);
            return;
        }

        bool bRequire = false;

        // Both values pack a refresh stamp and a count. For example, 1234507 means stamp 12345
        // with 7 uses.
        int nJoinCountState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(m_CopySceneData.MDId);
        int nBuyCountState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(m_CopySceneData.BuyAttendTimesMDID);

        // CheckRefreshTime is given the last join stamp and returns the current daily refresh
        // stamp. When the two differ, the day has rolled over, so the stored join count is stale
        // and attendance is allowed.
        int nCurRefresTime = TimeCheckHelp.CheckRefreshTime(nJoinCountState / 100, ERefreshType.REFRESH_DAY);
        // 上一次参加时间和当前刷新时间不同 && 当前能参加的次数要大于0
        if (nJoinCountState / 100 != nCurRefresTime) {
            bRequire = true;
        }
        else {
            // 购买参与次数和当前刷新时间不同 && 3次 - 已参加 > 0
            if (nBuyCountState / 100 != nCurRefresTime) {
                // When the purchase record is from an earlier refresh, bought uses count as 0, so
                // remaining = Rounds - joined. For example, with Rounds 3 and 3 joined, 0 remain
                // and the buy UI opens instead.
                if ((m_Data.Rounds - nJoinCountState % 100) != 0) {
                    bRequire = true;
                }
                else {
                    // When no attendance remains, the buy-count UI opens in place of mop-up,
                    // receiving the limit row the same way as from the buy button.
                    UIManager.ShowUI((int)UI.UIID.UIBuyCopySceneCount, (bSync, vParams) => {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;
                }
            }
            else {
                //剩余参与次数（int）= 3 + 购买参与次数（int）- 已参与次数（int）
                if (((m_Data.Rounds + nBuyCountState % 100) - (nJoinCountState % 100)) != 0) {
                    bRequire = true;
                }
                else {
                    UIManager.ShowUI((int)UI.UIID.UIBuyCopySceneCount, (bSync, vParams) => {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;
                }
            }
        }

        // A raw counter of 0 means nothing has ever been recorded for this copy scene, and mop-up
        // stops with a tip. This check comes after the count branch, which can already allow a 0
        // value through its stale-stamp case.
        if (nJoinCountState == 0) {
            MessageTipManager.ShowTips(2003272);
            return;
        }

        // The mop-up UI receives the limit row, the activity row and the base id through an event
        // fired once it is shown.
        UIManager.ShowUI((int)UI.UIID.UIMopUpNeed, (bSync, vParam) => {
            CEventManager.Instance.FireEvent(EEventType.Event_InitMopUpNeedUI, m_CopySceneData, m_Data, m_CombatPetBaseId);
        });

        return;
    }

    /// <summary>
    /// Uses the same gating order as mop-up, adding a minimum level check, the scene's
    /// CanEnterCopyScene flag and the copy scene cooldown. It then sends the enter request.
    /// </summary>
    private void EnterSceneBtnOnClick() {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003,1);
        if (GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageType != m_StageType) {
            MessageTipManager.ShowTips(2030913);
            return;
        }

        if (m_Data == null) return;

        Tab_CombatPetBase tab_CombatPetBase=DataInstance<Tab_CombatPetBase>.Instance.GetDataById(m_CombatPetBaseId);
        if(tab_CombatPetBase==null)return;

        Tab_SceneClass sceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (sceneData == null) return;

        Tab_CopySceneLimit m_CopySceneData=DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(tab_CombatPetBase.CopySceneId);
        if (m_CopySceneData == null) return;

        if (tab_CombatPetBase.MinLvl>GameManager.gameManager.PlayerDataPool.AttrData.Level) {
            string str = StrDictionary.GetClientDictionaryString(8548, "");
            MessageTipManager.ShowTips(str);
            return;
        }

        if (!sceneData.CanEnterCopyScene) {
            MessageTipManager.ShowTips(2003188);
            return;
        }

        if (sceneData.Type == (int)SCENE_TYPE.SCENE_TYPE_CUBE_COPY_SCENE || sceneData.SceneID == 101)//===暂时屏蔽支线副本快速扫荡==== 支线副本计划在7里放出
        {
            MessageTipManager.ShowTips(24021);
            return;
        }

        // Stops without a tip of its own while the copy scene is on cooldown.
        if (GameManager.gameManager.IsCopySceneCD(m_CopySceneData.Id))
            return;

        // Uses the same refresh-stamp and remaining-count rules as MopUpBtnOnClick: a stale join
        // stamp allows entry, and otherwise remaining = Rounds + bought - joined must be non-zero.
        bool bRequire = false;

        int nJoinCountState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(m_CopySceneData.MDId);
        int nBuyCountState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(m_CopySceneData.BuyAttendTimesMDID);

        int nCurRefresTime = TimeCheckHelp.CheckRefreshTime(nJoinCountState / 100, ERefreshType.REFRESH_DAY);
        // 上一次参加时间和当前刷新时间不同 && 当前能参加的次数要大于0
        if (nJoinCountState / 100 != nCurRefresTime) {
            bRequire = true;
        }
        else {
            // 购买参与次数和当前刷新时间不同 && 3次 - 已参加 > 0
            if (nBuyCountState / 100 != nCurRefresTime) {
                if ((m_Data.Rounds - nJoinCountState % 100) != 0)
                {
                    bRequire = true;
                }
                else
                {
                    UIManager.ShowUI((int)UI.UIID.UIBuyCopySceneCount, (bSync, vParams) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;
                }
            }
            else {
                //剩余参与次数（int）= 3 + 购买参与次数（int）- 已参与次数（int）
                if (((m_Data.Rounds + nBuyCountState % 100) - (nJoinCountState % 100)) != 0) {
                    bRequire = true;
                }
                else {
                    UIManager.ShowUI((int)UI.UIID.UIBuyCopySceneCount, (bSync, vParams) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;
                }
            }
        }

        // Every path that reaches this line has set bRequire, since each path that leaves it false
        // returns earlier. The combat-pet level message is sent before the copy scene request, and
        // the base id is recorded locally as the current one.
        if (bRequire) {
            CG_EnterCombatPetScene cGET = new CG_EnterCombatPetScene();
            cGET.LevelId = tab_CombatPetBase.ID;
            NetworkSystem.Instance.SendMessage(cGET);

            CG_RequestGoToCopyScene cGR = new CG_RequestGoToCopyScene();
            cGR.CopySceneId = m_CopySceneData.Id;
            NetworkSystem.Instance.SendMessage(cGR);

            GameManager.gameManager.PlayerDataPool.m_combatPetData.CurrentCopySceneBaseId = tab_CombatPetBase.ID;
        }
    }

    /// <summary>
    /// Toggles the drop list. The arrow is flipped vertically while the list is closed and
    /// unflipped while it is open, the same closed state that CloseDropPanel sets.
    /// </summary>
    private void DropBtnOnClick() {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003,1);
        if (m_DropPanel.activeSelf) {
            m_DropPanel.SetActive(false);
            m_Arrow.flip = UIBasicSprite.Flip.Vertically;
        }
        else {
            m_DropPanel.SetActive(true);

            m_Arrow.flip = UIBasicSprite.Flip.Nothing;
        }
    }

    private void DropItemOnClick(GameObject go) {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003,1);
        int nId = 1;
        // TryParse overwrites the initial 1. An object whose name is not an integer is ignored,
        // and the list stays open.
        if (!int.TryParse(go.name, out nId)) {
            return;
        }

        if (m_StageType == nId) {
            CloseDropPanel();
            return;
        }

        // Init runs without bFirst, so the chapter effect plays and m_CombatPetBaseId keeps its
        // previous value.
        SetStageType(nId);
        Init();
        CloseDropPanel();
    }

    /// <summary>
    /// Switches the shown type. Out-of-range values are clamped, so 0 becomes 1 and 5 becomes 3. It
    /// then reloads the model, the star thresholds, the progress bar, the title and the red points
    /// from the reward row of that type. If that row is missing, only m_StageType changes.
    /// </summary>
    private void SetStageType(int nIndex) {
        if (m_StageType == nIndex) {
            return;
        }

        m_StageType = nIndex;

        if (m_StageType < 1)
            m_StageType = 1;
        else if (m_StageType > 3)
            m_StageType = 3;


        Tab_CombatPetReward infoState=DataInstance<Tab_CombatPetReward>.Instance.GetDataById(m_StageType);
        if (infoState != null) {
            // One FakeObject is created on first use and re-initialized on each switch, so the
            // model shown in m_FakeObjTexture follows the type.
            if (m_FakeObj == null) {
                m_FakeObj = new FakeObject();
            }

            m_FakeObj.initFakeObject(infoState.FakeObjectId,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                EFakeObjActivityAvatarType.Type_UIShow);

            m_Gift_1.text = infoState.StarLimitList[0].ToString();
            m_Gift_2.text = infoState.StarLimitList[1].ToString();
            m_Gift_3.text = infoState.StarLimitList[2].ToString();

            int statetypenum = 0;
            List<int> modeldatares = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_StageTypeStarNum;
            // m_StageTypeStarNum is indexed by type - 1. A shorter list counts as 0 stars.
            if (modeldatares.Count >= m_StageType) {
                statetypenum = modeldatares[m_StageType - 1];
            }

            // The bar is built from three segments: 0..126 px up to the first threshold, then 189
            // + 132 px up to the second, then 384 + 132 px up to the third. For example, with
            // thresholds 10/20/30, 5 stars give 63, 10 stars give 126, and 15 stars give 189 +
            // 0.5*132 = 255. Above the third threshold the width is left unchanged.
            if (statetypenum <= infoState.StarLimitList[0])
            {
                m_Foreground.width = (int)(((float)statetypenum / (float)infoState.StarLimitList[0]) * 126);
            }
            else if (statetypenum <= infoState.StarLimitList[1])
            {
                m_Foreground.width = (int)(189 +
                     ((float)(statetypenum - infoState.StarLimitList[0]) / (float)(infoState.StarLimitList[1] - infoState.StarLimitList[0])) * 132);
            }
            else if (statetypenum <= infoState.StarLimitList[2])
            {
                m_Foreground.width = (int)(384 +
                     ((float)(statetypenum - infoState.StarLimitList[1]) / (float)(infoState.StarLimitList[2] - infoState.StarLimitList[1])) * 132);
            }

            // The title reuses the type name that InitInspector put on the matching drop label.
            if (m_StageType == 1)
            {
                m_StageNameLbl.text = m_DropLabel_1.text;
            }
            else if (m_StageType == 2)
            {
                m_StageNameLbl.text = m_DropLabel_2.text;
            }
            else if (m_StageType == 3)
            {
                m_StageNameLbl.text = m_DropLabel_3.text;
            }

            UpdateRedPoint();
        }
    }

    private void CloseDropPanel() {
        m_DropPanel.SetActive(false);
        m_Arrow.flip = UIBasicSprite.Flip.Vertically;
    }

    private void CloseBtnOnClick() {
        UIManager.CloseUI((int)UI.UIID.UICombatPetCopySceneEnter);
    }

    /// <summary>
    /// The button name gives the gift index. Once the stage type has enough stars, an unclaimed
    /// gift is requested from the server. Below the threshold, the gift's contents appear in the
    /// tip panel instead.
    /// </summary>
    private void StarGiftBtnOnClick(GameObject go) {
        int nId = -1;
        if (!int.TryParse(go.name, out nId)) {
            return;
        }

        Tab_CombatPetReward  infoState=DataInstance<Tab_CombatPetReward>.Instance.GetDataById(m_StageType);
        if(infoState==null)return;
        
        int statetypenum = 0;
        List<int> modeldatares = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_StageTypeStarNum;
        if (modeldatares.Count >= m_StageType) {
            statetypenum = modeldatares[m_StageType - 1];
        }

        int statenum = infoState.StarLimitList[nId];
        if (statetypenum >= statenum) {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021,1);
            // RewardParam packs type and threshold. For example, type 2 with threshold 15 gives
            // 20015. The claim sound plays even when the flag below shows the gift was already
            // claimed.
            int nArgs = m_StageType * 10000 + statenum;
            // m_CombatPetRewards[type-1][index] equal to 1 marks a claimed gift, and no message is
            // sent for it.
            if (GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetRewards[m_StageType - 1][nId] == 1) {
                return;
            }

            CG_CombatPetReward sCombatPetStarReward = new CG_CombatPetReward();
            sCombatPetStarReward.Type = 1;
            sCombatPetStarReward.RewardParam = nArgs;
            NetworkSystem.Instance.SendMessage(sCombatPetStarReward);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003,1);
            Tab_SYHBonusByStage m_Bonus=DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(infoState.BonusIndexList[nId]);
            if (m_Bonus == null) return;
            m_TipPanel.SetActive(true);

            if (nId == 0) {
                // The tip panel needs a child named "Position". Each gift index moves it to sit
                // near that gift.
                m_TipPanel.transform.Find("Position").localPosition = new Vector3(-263, -17, 0);
            }
            else if (nId == 1) {
                m_TipPanel.transform.Find("Position").localPosition = new Vector3(-69, -17, 0);
            }
            else if (nId == 2) {
                m_TipPanel.transform.Find("Position").localPosition = new Vector3(124, -17, 0);
            }

            m_GiftTipName.text = StrDictionary.GetClientDictionaryString(2030902, statenum);

            Games.Item.CItem m_Item = null;
            // ItemIDList and ItemNumList are read in parallel by the same index. Only the first
            // two items have a tip control, and later items are built but not shown.
            for (int i = 0; i < m_Bonus.ItemIDList.Count; ++i) {
                m_Item = new Games.Item.CItem();
                m_Item.ItemId = m_Bonus.ItemIDList[i];
                m_Item.m_nItemCount = m_Bonus.ItemNumList[i];

                if (i == 0) {
                    m_TipUIItemCtrl_1.ChangeItem(m_Item, m_BitNum);
                    m_TipUIItemCtrl_1.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
                else if (i == 1) {
                    m_TipUIItemCtrl_2.ChangeItem(m_Item, m_BitNum);
                    m_TipUIItemCtrl_2.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
        }
    }

    /// <summary>
    /// Counts the scene rows of the current type. The pass reward can be requested once the type's
    /// unit has passed at least that many stages and IsPassReward is still false. Before that, the
    /// reward's contents appear in the tip panel.
    /// </summary>
    private void PassRewardBtnOnClick() {
        Tab_CombatPetReward  infoState=DataInstance<Tab_CombatPetReward>.Instance.GetDataById(m_StageType);
        if(infoState==null)return;
        
        SMDCombatPetSceneData Stage = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetUnits;
        int dataNum = 0;
        List<Tab_CombatPetScene> allData = DataInstance<Tab_CombatPetScene>.Instance.ListData;

        for (int i = 0; i < allData.Count; i++) {
            if (allData[i].StageType == m_StageType) {
                dataNum++;
            }
        }

        bool isPassReward = false;
        // Units are indexed by type - 1. When the unit for this type is missing, the reward counts
        // as unclaimed and the stage count as not reached.
        if (Stage.CombatPetUnits.Count >= m_StageType) {
            isPassReward = Stage.CombatPetUnits[m_StageType - 1].IsPassReward;
        }

        if (isPassReward) {
            return;
        }

        if (Stage.CombatPetUnits.Count >= m_StageType &&
            Stage.CombatPetUnits[m_StageType - 1].PassListId.Count >= dataNum) {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021,1);
            CG_CombatPetReward sCombatPetPassReward = new CG_CombatPetReward();
            // Type 2 requests the pass reward, and its parameter is just the stage type, unlike
            // the packed value used for star gifts.
            sCombatPetPassReward.Type = 2;
            sCombatPetPassReward.RewardParam = m_StageType;
            NetworkSystem.Instance.SendMessage(sCombatPetPassReward);
        }
        else {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003,1);
            Tab_SYHBonusByStage m_PassBonus=DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(infoState.PassReward);
            if (m_PassBonus == null) return;
            m_TipPanel.SetActive(true);
            m_TipPanel.transform.Find("Position").localPosition = new Vector3(-202, 57, 0);

            m_GiftTipName.text = StrDictionary.GetClientDictionaryString(2030903);

            Games.Item.CItem m_Item = null;
            for (int i = 0; i < m_PassBonus.ItemIDList.Count; ++i) {
                m_Item = new Games.Item.CItem();
                m_Item.ItemId = m_PassBonus.ItemIDList[i];
                m_Item.m_nItemCount = m_PassBonus.ItemNumList[i];

                if (i == 0) {
                    m_TipUIItemCtrl_1.ChangeItem(m_Item, m_BitNum);
                    m_TipUIItemCtrl_1.SetBtnOnClickNoneBtn();
                }
                else if (i == 1) {
                    m_TipUIItemCtrl_2.ChangeItem(m_Item, m_BitNum);
                    m_TipUIItemCtrl_2.SetBtnOnClickNoneBtn();
                }
            }
        }
    }

    private void CloseGiftTip() {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021,1);
        m_TipPanel.SetActive(false);
    }

    private void CloseGiftTip2() {
        m_TipPanel.SetActive(false);
    }

    /// <summary>
    /// Chooses the type and stage to show on open. It starts from the last unit in CombatPetUnits
    /// and its passed count, then advances one stage, or to the next type, when the player's level
    /// meets that stage's MinLvl. It writes the result into player data as both the lock and the
    /// select values. When the unit data is null it returns and changes nothing.
    /// </summary>
    private void SetStageParam() {
        SMDCombatPetSceneData Stage = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetUnits;
        if (Stage == null) {
            return;
        }

        //以前的关卡类型、序号判定只判定完通关奖励领取，现在修改为：进入当前最后通关+1序号的关卡等级soure
        int type = 1;
        int index = 0;
        if (Stage.CombatPetUnits != null && Stage.CombatPetUnits.Count > 0)
        {
            // The number of unit entries is taken as the current type, and the last entry's passed
            // count as the index. For example, 2 entries with 4 passed in the second gives type 2,
            // index 4.
            type = Stage.CombatPetUnits.Count;
            index = Stage.CombatPetUnits[type - 1].PassListId.Count;
        }
        List<Tab_CombatPetScene> allData = DataInstance<Tab_CombatPetScene>.Instance.ListData;
        List<Tab_CombatPetScene> dataList = new List<Tab_CombatPetScene>();
        for (int i = 0; i < allData.Count; i++)
        {
            if (allData[i].StageType == type)
            {
                dataList.Add(allData[i]);
            }
        }
        bool isPassAllRewardView = false;//先判定大类型，如果为最后一关的最后一个，则类型+1，
        // All stages of the type are passed. Only the first table row of the next type is checked,
        // and its base row, limit row and MinLvl decide whether to move to that type at stage 1.
        if (index >= dataList.Count)
        {
            //最大关卡判定等级
            int nTabType = type + 1;
            Tab_CombatPetScene tab_levelsinfo = null;
            for (int i = 0; i < allData.Count; i++)
            {
                if (allData[i].StageType == nTabType)
                {
                    tab_levelsinfo = allData[i];
                    Tab_CombatPetBase combatPetBase = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(tab_levelsinfo.CombatPetBaseId);
                    if (combatPetBase != null)
                    {
                        Tab_CopySceneLimit copyscenetime = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(combatPetBase.CopySceneId);
                        if (copyscenetime != null)
                        {
                            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= combatPetBase.MinLvl)
                            {
                                isPassAllRewardView = true;
                            }
                        }
                    }
                    break;
                }
            }
        }
        else
        {
            // No progress yet on type 1, so the first stage is focused only when the level meets
            // its MinLvl. Otherwise index stays 0.
            if (type == 1 && index == 0 && dataList.Count > 0) {
                Tab_CombatPetBase combatPetBase = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(dataList[0].CombatPetBaseId);
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= combatPetBase.MinLvl)
                {
                    index++;
                }
            }
            else
            {
                // Finds the last passed stage (position index) and moves to the next one only if
                // it exists and its MinLvl is met. For example, with 4 passed, 10 rows and a level
                // at or above row 5's MinLvl, index becomes 5. If the level is lower, index stays
                // 4.
                for (int i = 0; i < dataList.Count; i++)
                {
                    if (type == dataList[i].StageType && i + 1 == index)
                    {
                        Tab_CombatPetBase combatPetBase = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(dataList[i].CombatPetBaseId);
                        if (combatPetBase != null)
                        {
                            Tab_CopySceneLimit copyscenetime = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(combatPetBase.CopySceneId);
                            if (copyscenetime != null)
                            {
                                int nTabIndex = i + 1;
                                if (nTabIndex < dataList.Count)
                                {
                                    Tab_CombatPetBase combatPetBasetmp = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(dataList[nTabIndex].CombatPetBaseId);
                                    if (combatPetBasetmp != null)
                                    {
                                        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= combatPetBasetmp.MinLvl)
                                        {
                                            index++;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
        }

        // Moving on to the next type starts at its first stage. SetStageType clamps the type, so a
        // result above 3 is shown as 3.
        if (isPassAllRewardView)
        {
            index = 1;
            type++;
        }
        SetStageType(type);

        m_StageIndex =index;

            // Init reads the lock index to pick m_CombatPetBaseId and the select values to scroll,
            // and both click handlers compare the select type with m_StageType.
            GameManager.gameManager.PlayerDataPool.m_combatPetData.m_LockStageType = m_StageType;
            GameManager.gameManager.PlayerDataPool.m_combatPetData.m_LockStageIndex = m_StageIndex;
            GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageType = m_StageType;
            GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageIndex = m_StageIndex;
    }

    /// <summary>
    /// Returns today's purchased extra attendances. It returns 0 for a null row, for a purchase id
    /// of -1, or when the stored stamp differs from the current refresh stamp. For example, a
    /// matching stamp with value % 100 == 2 returns 2.
    /// </summary>
    private int GetAddJoninCount(Tab_CopySceneLimit m_CopySceneData) {
        if (m_CopySceneData == null) return 0;
        if (m_CopySceneData.BuyAttendTimesMDID==-1) return 0;
        int nBuyCountState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(m_CopySceneData.BuyAttendTimesMDID);
        int nCurRefresTime = TimeCheckHelp.CheckRefreshTime(nBuyCountState / 100, ERefreshType.REFRESH_DAY);
        int iADDCount = 0;
        if (nBuyCountState / 100 != nCurRefresTime) {
            iADDCount = 0;
        }
        else {
            iADDCount = nBuyCountState % 100;
        }

        return iADDCount;
    }
    
    //所有的红点
    private void UpdateRedPoint() {
        // Each of the three type labels and the title label needs a child named "RedPoint". The
        // title's red point reflects all types together.
        m_DropLabel_1.transform.Find("RedPoint").gameObject.SetActive(GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckCombatPetCopySceneRedPointByStageType(1));
        m_DropLabel_2.transform.Find("RedPoint").gameObject.SetActive(GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckCombatPetCopySceneRedPointByStageType(2));
        m_DropLabel_3.transform.Find("RedPoint").gameObject.SetActive(GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckCombatPetCopySceneRedPointByStageType(3));
        m_StageNameLbl.transform.Find("RedPoint").gameObject.SetActive(GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckAllCombatPetCopySceneRedPoint());
    }

    //左边
    private void UpdateJoinLabel(Tab_CopySceneLimit tab) {
        // The event argument is ignored, and the shown base id picks the limit row. Joins are read
        // from m_Data.JoinCountId as value % 100 without checking the refresh stamp, and the total
        // is Rounds + bought. A count above the total is shown as 0. For example, with Rounds 3
        // and 1 bought, 4 joins show red "4/4", while 2 joins show green "2/4".
        Tab_CombatPetBase combatPetBase = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(m_CombatPetBaseId);
        if (combatPetBase == null)
            return;

        Tab_CopySceneLimit m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(combatPetBase.CopySceneId);
        int nBuyCountState = GetAddJoninCount(m_CopySceneData);
        int nJionCountState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(m_Data.JoinCountId) %
                              100;
        int iSurplusNum = m_Data.Rounds + nBuyCountState;
        if (nJionCountState > iSurplusNum) {
            nJionCountState = 0;
        }

        if (nJionCountState >= iSurplusNum) {
            m_JoinCount.text = string.Format("[F93F4C]{0}/{1}[-]", nJionCountState, iSurplusNum);
        }
        else {
            m_JoinCount.text = string.Format("[34BA45]{0}/{1}[-]", nJionCountState, iSurplusNum);
        }
    }

    //左边
    private void UpdateJoinLabel2() {
        // Parameterless adapter so the after-purchase event can reuse UpdateJoinLabel.
        UpdateJoinLabel(null);
    }

    //左边
    private void UpdateInfo() {
        // Handler for the combat-pet update event. It refreshes everything that depends on server
        // state: attendance, red points and the reward boxes.
        UpdateJoinLabel(null);
        UpdateRedPoint();
        UpdateGiftBtn();
    }

    /// <summary>
    /// Refreshes the three star gift boxes by index and then the pass reward box, all for the
    /// current m_StageType.
    /// </summary>
    private void UpdateGiftBtn() {
        for (int i = 0; i < m_StarGiftSprs.Count; ++i) {
            SetStarGiftBtn(i);
        }

        SetPassRewardBtn();
    }

    /// <summary>
    /// Sets one gift box to one of three looks. A claimed gift shows the open sprite with effect
    /// and tween off. A reached but unclaimed gift shows the closed sprite with effect and tween
    /// on. An unreached gift shows the closed sprite with both off. If the gift's bonus row is
    /// missing, the box keeps its previous look.
    /// </summary>
    private void SetStarGiftBtn(int nIndex) {
        if (nIndex < 0 || nIndex > 2) return;

        Tab_CombatPetReward  infoState=DataInstance<Tab_CombatPetReward>.Instance.GetDataById(m_StageType);
        if (infoState == null)
            return;

        int statetypenum = 0;
        List<int> modeldatares = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_StageTypeStarNum;
        if (modeldatares.Count >= m_StageType) {
            statetypenum = modeldatares[m_StageType - 1];
        }

        int statenum = infoState.StarLimitList[nIndex];
        if (statetypenum >= statenum) {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021,1);
            int nArgs = m_StageType * 10000 + statenum;
            if (GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetRewards[m_StageType - 1][nIndex] ==
                1) {
                m_StarGiftSprs[nIndex].spriteName = string.Format("xiangzi_{0}_open", nIndex);
                m_StarGiftEffects[nIndex].SetActive(false);
                m_TweenEffects[nIndex].enabled = false;
            }
            else {
                m_StarGiftEffects[nIndex].SetActive(true);
                // Each effect is created only once, when its holder has no children yet, and later
                // refreshes just toggle the holder. For example, index 0 loads ".._baoxiang_01_01"
                // and ".._baoxiang_01_02".
                if (m_StarGiftEffects[nIndex].transform.childCount == 0) {
                    string name = string.Format("WSUIeffect/WS_UI_ZCFB_baoxiang_0{0}_01", nIndex + 1);
                    EffectManager.Instance.CreateEffect(name, m_StarGiftEffects[nIndex], 0,"GiftEffect_01");
                    name = string.Format("WSUIeffect/WS_UI_ZCFB_baoxiang_0{0}_02", nIndex + 1);
                    EffectManager.Instance.CreateEffect(name, m_StarGiftEffects[nIndex], 0,"GiftEffect_02");
                }

                m_TweenEffects[nIndex].enabled = true;
                m_StarGiftSprs[nIndex].spriteName = string.Format("xiangzi_{0}", nIndex);
            }
        }
        else {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003,1);
            Tab_SYHBonusByStage m_Bonus=DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(infoState.BonusIndexList[nIndex]);
            if (m_Bonus == null) return;
            m_StarGiftSprs[nIndex].spriteName = string.Format("xiangzi_{0}", nIndex);
            m_StarGiftEffects[nIndex].SetActive(false);
            m_TweenEffects[nIndex].enabled = false;
        }
    }

    /// <summary>
    /// Uses the same three looks as the star gifts, with the opened state coming from IsPassReward.
    /// The glow and tween run only while the reward is unclaimed and every stage of the type has
    /// been passed.
    /// </summary>
    private void SetPassRewardBtn() {
        Tab_CombatPetReward  combatPet=DataInstance<Tab_CombatPetReward>.Instance.GetDataById(m_StageType);
        if(combatPet==null)return;
        
        SMDCombatPetSceneData Stage = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetUnits;
        int dataNum = 0;
        List<Tab_CombatPetScene> allData = DataInstance<Tab_CombatPetScene>.Instance.ListData;

        for (int i = 0; i < allData.Count; i++) {
            if (allData[i].StageType == m_StageType) {
                dataNum++;
            }
        }

        bool isPassReward = false;
        if (Stage.CombatPetUnits.Count >= m_StageType) {
            isPassReward = Stage.CombatPetUnits[m_StageType - 1].IsPassReward;
        }

        if (isPassReward) {
            m_PassRewardSpr.spriteName = "xiangzi_3_open";
            m_PassRewardEffect.SetActive(false);
            m_PassRewardTween.enabled = false;
        }
        else {
            m_PassRewardSpr.spriteName = "xiangzi_3";

            if (Stage.CombatPetUnits.Count >= m_StageType &&
                Stage.CombatPetUnits[m_StageType - 1].PassListId.Count >= dataNum) {
                m_PassRewardEffect.SetActive(true);
                // As with the star gifts, the two effects are created only on the first
                // activation, when the holder has no children yet.
                if (m_PassRewardEffect.transform.childCount == 0) {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZCFB_baoxiang_04_01", m_PassRewardEffect, 0, "GiftEffect_01");
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZCFB_baoxiang_04_02", m_PassRewardEffect, 0, "GiftEffect_02");
                }

                m_PassRewardTween.enabled = true;
            }
            else {
                m_PassRewardEffect.SetActive(false);
                m_PassRewardTween.enabled = false;
            }
        }
    }
}
