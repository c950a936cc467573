/*
 * Drives a two-level list of LingBao entries and a detail pane with a QiangHua tab and a QiLing
 * tab. Awake binds every widget by fixed index from the inspector lists. Start then builds the
 * list from the type and base config tables and picks an entry: either one named by LingBaoData's
 * one-shot request fields, or the first with a red point. Selecting an entry sets CurId and drives
 * ShowLingBaoPanel and ShowAttrInfo, which combine the player's unit from LingBaoData with
 * level-up and QiLing config rows. Buttons only send requests, and the pane redraws when the
 * success events registered in OnEnable arrive.
 */
using UnityEngine;
using UnityEngine.Rendering;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Games;
using Shark;
using Games.LogicObj;
using Games.GlobeDefine;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using Games.Item;
using Games.FakeObject;
using Games.Mission;
using LitJson;

public class LingBaoPanel : ComponentBase
{
    /// <summary>
    /// Three slots each for QiangHua attribute names, current values and next-level deltas.
    /// InitInspector fills them from labelList 4-6, 7-9 and 23-25, and ShowAttrInfo writes only as
    /// many slots as the level-up row lists.
    /// </summary>
    UILabel[] m_BaseAttrNames = new UILabel[3];
    UILabel[] m_BaseAttrValues = new UILabel[3];
    UILabel[] m_BaseAttrNextValues = new UILabel[3];
    /// <summary>
    /// Four QiLing rows, bound to labelList 10-13 (names), 14-17 (values) and 18-21 (rates). Row i
    /// shows either the unit's i-th QiLing attribute or a locked preview of a base attribute.
    /// </summary>
    UILabel[] m_QiLingAttrNames = new UILabel[4];
    UILabel[] m_QiLingAttrValues = new UILabel[4];
    UILabel[] m_QiLingRates = new UILabel[4];

    /// <summary>
    /// Id of the selected entry, set only in OnLingBaoItemBtnClick. It stays -1 until the first
    /// selection, and every button handler and the red-point refresh reads it.
    /// </summary>
    int CurId = -1;

    /// <summary>
    /// Fetched from the player data pool on every access, so the panel keeps no copy of unlock,
    /// level or rate state and always reads the current data.
    /// </summary>
    LingBaoData LingBaoData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.LingBaoData;
        }
    }

    UITable m_LingBaoList;
    UIScrollView m_ScrollView;
    UIItemCtrl m_ItemCtrl;
    GameObject m_LingBaoPrefab;
    GameObject m_UnlockGo;
    GameObject m_LevelGo;
    GameObject m_ItemGo;
    GameObject m_UnLockLevelRedPoint;
    GameObject m_UnLockItemRedPoint;
    GameObject m_QiLingRedPoint;
    GameObject m_LevelUpRedPoint;
    GameObject m_DecomposeRedPoint;
    GameObject m_qiangHuaCost;
    /// <summary>
    /// One effect anchor per QiangHua row (goList 17-20). OnLevelUpSuccess plays the attribute-rise
    /// effect on all four of them.
    /// </summary>
    GameObject[] m_QiangHuaEffectPoints = new GameObject[4];
    GameObject m_qiangHuaMaxLevel;

    /// <summary>
    /// One effect anchor per QiLing row (goList 22-25). SetEffect indexes it by slot together with
    /// m_MaxRate.
    /// </summary>
    GameObject[] m_QiLingEffectPoints = new GameObject[4];
    /// <summary>
    /// m_MaxRate[i] records whether QiLing slot i already stood at rate 10000. This lets SetEffect
    /// play the max-reached effect once instead of on every later success; ShowLingBaoPanel resyncs
    /// it without effects when another entry is chosen.
    /// </summary>
    bool[] m_MaxRate = new bool[4];
    GameObject m_qiLingMaxLevel;
    UIItemCtrl m_qiLingItem;
    GameObject m_qiLingItemEffectRoot;
    GameObject m_qiLingBtnRedPoint;
    GameObject m_qiangHuaBtnRedPoint;

    GameObject m_combatPrearfab;
    GameObject m_combatRoot;
    CombatShow m_combatShow;

    UILabel m_InfoLabel;
    UILabel m_LingBaoLevelLabel;
    UILabel m_LingBaoLevel;
    UILabel m_qiangHuaCostLabel;
    UILabel m_lingBaoNextLevel;
    UILabel m_lingBaoName;
    UISprite m_qiLingCostIcon;
    UILabel m_PrivilegeStateLabel;

    /// <summary>
    /// Computed once in Awake and passed to every UIItemCtrl.ChangeItem call in this class.
    /// </summary>
    int bitNum = 0;
    UITexture m_TexFakeObj;
    UITexture m_bgTexture;
    UIButton m_LevelBtn;
    UIButton m_ItemBtn;
    /// <summary>
    /// One property block shared by every renderer in Update and SetBigIconUnLock. Each use first
    /// reads the renderer's own block into it, so only the two gray values change.
    /// </summary>
    MaterialPropertyBlock m_prop = null;
    GameObject m_FakeObjEffectRoot;
    /// <summary>
    /// Handle of the running un-gray coroutine, kept so StopUnLockEffect can remove it when the
    /// selection changes.
    /// </summary>
    IEnumerator m_unLockFakeObjCor;
    /// <summary>
    /// -1 before any tab has been chosen, 0 for QiangHua, 1 for QiLing. OnLingBaoItemBtnClick
    /// reapplies this tab after every selection.
    /// </summary>
    int mCurTabIndex = -1;
    /// <summary>
    /// Set by InitContent when the panel is opened through the level-up or QiLing shortcut. While
    /// set, ShowLingBaoPanel forces the matching tab instead of following red points.
    /// </summary>
    bool m_isFromUpUI_LevelUp = false;
    bool m_isFromUpUI_QiLing = false;
    GameObject m_qiangHuaBtnUnSelect;
    GameObject m_qiangHuaBtnSelect;
    GameObject m_qiLingBtnUnSelect;
    GameObject m_qiLingBtnSelect;
    GameObject m_qiangHuaPanel;
    GameObject m_qiLingPanel;
    GameObject m_qiLingItemRoot;

    /// <summary>
    /// Scroll distance per parent row. Opening the third parent (index 2) scrolls by 2 * 70 = 140.
    /// </summary>
    private const int m_Offset = 70;

    FakeObject m_BigIcon = null;

    /// <summary>
    /// Parent row opened last. Clicking the same row again finds it equal here, so the row stays
    /// collapsed and this field resets to null.
    /// </summary>
    GameObject LastClickGo = null;

    /// <summary>
    /// Button of the selected child. It is disabled while selected and re-enabled when another
    /// child is chosen.
    /// </summary>
    UIButton LastClickButton = null;

    /// <summary>
    /// FakeObjId of the model in the preview; Update and SetBigIconUnLock look for a child with
    /// this number as its name.
    /// </summary>
    int m_CurModelId = -1;

    /// <summary>
    /// True when the previewed entry is unlocked. Update then does nothing, because only locked
    /// models need graying.
    /// </summary>
    bool m_IsUnLockModel = false;

    /// <summary>
    /// Cleared by ShowBigIcon and set once Update has found and grayed the model, so the search
    /// runs once per model shown.
    /// </summary>
    bool m_IsFindModelTrans = false;

    /// <summary>
    /// Set at the end of InitContent. Until then OnEnable skips reselection, because the list
    /// doesn't exist yet.
    /// </summary>
    bool m_IsInitFinish = false;

    /// <summary>
    /// When true, opening a parent also selects its first child. The auto-select methods clear it
    /// when they are about to pick a specific child themselves.
    /// </summary>
    bool m_IsAutoSelectFirst = false;

    /// <summary>
    /// Item id and count for QiLing, and currency type and amount for the level-up, cached at the
    /// last draw. OnQiLingBtnClick uses the item pair.
    /// </summary>
    int m_ItemId;
    int m_ItemCount;
    int m_MoneyType;
    int m_MoneyCost;

    UIButton m_decomposeBtn;
    UIButton m_qiangHuaBtn;
    UIButton m_qiLingBtn;

    /// <summary>
    /// Hex strings for Utils.GetColorByString. The five UnLockColor values band QiLing rates by
    /// percent in ShowAttrInfo, and the lock colour marks previews of locked data.
    /// </summary>
    private const string m_LockColor = "818181";
    private const string m_BaseNameColor = "4E3831";
    private const string m_BaseAttrColor = "4E3831";
    private const string m_BaseAttrNextColor = "34BA45";
    private const string m_UnLockColor_White = "FFFFFF";
    private const string m_UnLockColor_Blue = "34BA45";
    private const string m_UnLockColor_Purple = "AB3CDA";
    private const string m_UnLockColor_Orange = "EF7725";
    private const string m_UnLockColor_Red = "F93F4C";

    /// <summary>
    /// Each effect name is also given to CreateEffect as its group name. This lets StopUnLockEffect
    /// and StopEffectOnChangeTab remove running effects by group.
    /// </summary>
    private const string EFFECT_NAME_JIESUO = "WS_UI_lingbao_01_jiesuo";    //解锁
    private const string EFFECT_NAME_HENGXIAN = "WS_UI_shuxingtisheng_01";      //属性提升
    private const string EFFECT_NAME_ITEM = "WS_UI_lingbao_02";             //升级

    /// <summary>
    /// Runs the setup chain by hand. InitInspector must bind the widgets before Init touches them.
    /// OnEnable runs before Start, so m_IsInitFinish is still false at that point: it only
    /// registers events and checks the privilege button. Start then builds the list and makes the
    /// first selection.
    /// </summary>
    public override void Awake(){
        bitNum = Utils.GetBitNumOfItemShowTypeList(11300);
        InitInspector();
        Init();
        OnEnable();
        Start();
        
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Binds every widget by its fixed position in the inspector lists, so the prefab's list order
    /// is part of this code's contract. Label offsets for the attribute arrays are derived from
    /// their lengths; for example, QiLing rates start at 4 + 3 + 3 + 4 + 4 = 18.
    /// </summary>
    void InitInspector(){
        AttributeList attrList = GetAttrList();
        List<GameObject> goList = attrList.m_lstGameObj;
        List<UILabel> labelList = attrList.m_lstLabel;
        List<UISprite> spriteList = attrList.m_lstSprite;
        List<UITexture> texList = attrList.m_lstTexture;
        List<UIButton> btnList = attrList.m_lstUIButton;

        m_prop = new MaterialPropertyBlock();

        m_LingBaoList = goList[0].GetComponent<UITable>();
        m_ScrollView = goList[1].GetComponent<UIScrollView>();
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(goList[2], true, null);
        m_LingBaoPrefab = goList[3];
        m_combatPrearfab = goList[4];
        m_combatRoot = goList[5];
        m_FakeObjEffectRoot = goList[6];
        m_UnlockGo = goList[7];

        m_LevelGo = goList[8];
        m_ItemGo = goList[9];
        m_UnLockLevelRedPoint = goList[10];
        m_UnLockItemRedPoint = goList[11];
        m_QiLingRedPoint = goList[12];
        m_LevelUpRedPoint = goList[13];
        m_DecomposeRedPoint = goList[14];

        // 强化
        m_qiangHuaCost = goList[16];
        // QiangHua effect anchors take goList 17 through 20, right before the max marker at 21.
        for(int i = 0; i < m_QiangHuaEffectPoints.Length; i++){
            m_QiangHuaEffectPoints[i] = goList[17 + i];
        }
        m_qiangHuaMaxLevel = goList[21];
        // 灵气
        for(int i = 0; i < m_QiLingEffectPoints.Length; i++){
            m_QiLingEffectPoints[i] = goList[22 + i];
        }
        m_qiLingMaxLevel = goList[26];

        m_qiLingItemRoot = goList[27];
        m_qiLingItem = this.CheckAndAddComp<UIItemCtrl>(goList[28], true, null);
        m_qiLingItemEffectRoot = goList[29];

        m_qiangHuaBtnUnSelect = goList[30];
        m_qiangHuaBtnSelect = goList[31];
        m_qiLingBtnUnSelect = goList[32];
        m_qiLingBtnSelect = goList[33];
        m_qiangHuaPanel = goList[34];
        m_qiLingPanel = goList[35];
        m_qiLingBtnRedPoint = goList[36];
        m_qiangHuaBtnRedPoint = goList[37];

        m_lingBaoName = labelList[0];
        m_InfoLabel = labelList[1];
        m_LingBaoLevelLabel = labelList[2];
        m_LingBaoLevel = labelList[3];

        for(int i = 0; i < m_BaseAttrNames.Length; i++){
            m_BaseAttrNames[i] = labelList[4 + i];
        }

        for(int i = 0; i < m_BaseAttrValues.Length; i++){
            m_BaseAttrValues[i] = labelList[4 + m_BaseAttrNames.Length + i];
        }

        for(int i = 0; i < m_QiLingAttrNames.Length; i++){
            m_QiLingAttrNames[i] = labelList[4 + m_BaseAttrNames.Length + m_BaseAttrValues.Length + i];
        }

        for(int i = 0; i < m_QiLingAttrValues.Length; i++){
            m_QiLingAttrValues[i] = labelList[4 + m_BaseAttrNames.Length + m_BaseAttrValues.Length + m_QiLingAttrNames.Length + i];
        }

        for(int i = 0; i < m_QiLingRates.Length; i++){
            m_QiLingRates[i] = labelList[4 + m_BaseAttrNames.Length + m_BaseAttrValues.Length + m_QiLingAttrNames.Length + m_QiLingAttrValues.Length + i];
        }

        // Index 22 follows the last QiLing rate label (21), and the next-level deltas take 23-25.
        m_lingBaoNextLevel = labelList[22];

        for(int i = 0; i < m_BaseAttrNextValues.Length; i++){
            m_BaseAttrNextValues[i] = labelList[23 + i];
        }

        m_qiangHuaCostLabel = labelList[26];
        m_PrivilegeStateLabel = labelList[27];
        m_qiLingCostIcon = spriteList[0];

        m_TexFakeObj = texList[0];
        m_bgTexture = texList[1];

        m_LevelBtn = btnList[0];
        m_ItemBtn = btnList[1];
        // The level unlock and the item unlock share one handler. Which condition applies comes
        // from the base row of CurId, not from the button clicked.
        btnList[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnUnLockBtnClick)));
        btnList[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnUnLockBtnClick)));

        btnList[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(ChangeQianghuaTab)));
        btnList[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(ChangeQiLingTab)));
        m_decomposeBtn = btnList[4];
        m_decomposeBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(OnDecomposeBtnClick)));
        m_qiLingBtn = btnList[5];
        m_qiLingBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(OnQiLingBtnClick)));
        m_qiangHuaBtn = btnList[6];
        m_qiangHuaBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(OnLevelUpBtnClick)));
        // Privilege button at index 7. CheckPrivilege later shows or hides the same button through
        // GetAttrList().
        btnList[7].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickPrivilege)));
    }

    /// <summary>
    /// Builds the list and makes the first selection, then draws the list red points.
    /// </summary>
    void Start(){
        InitContent();
        SetLeftListRedPoint();
    }

    /// <summary>
    /// Works only while a locked model's renderers haven't been found. It walks
    /// FakeObjRoot/TransformOff/&lt;model id&gt;/Model and returns quietly each frame until the
    /// model has loaded. Then it grays every skinned mesh, hides Bone001 and shows the preview
    /// texture, so a locked model is only shown after graying.
    /// </summary>
    public override void Update(){
        if(!m_IsUnLockModel){
            if(!m_IsFindModelTrans){
                Transform trans = GameManager.gameManager.ActiveScene.FakeObjRoot.transform.Find("TransformOff");
                if(trans == null){
                    return;
                }

                trans = trans.Find(m_CurModelId.ToString());
                if(trans == null){
                    return;
                }

                trans = trans.Find("Model");
                if(trans == null){
                    return;
                }

                // Set before graying so the search and graying happen once per ShowBigIcon call.
                m_IsFindModelTrans = true;

                SkinnedMeshRenderer[] arr = trans.GetComponentsInChildren<SkinnedMeshRenderer>(true);
                for (int i = 0; i < arr.Length; i++)
                {
                    // Reading the renderer's block first keeps any other properties it carries;
                    // only GrayRange (1 = gray) and GrayPow are overwritten.
                    arr[i].GetPropertyBlock(m_prop);
                    m_prop.SetFloat(ShaderProp.GrayRange, 1);
                    m_prop.SetFloat(ShaderProp.GrayPow, 0);
                    arr[i].SetPropertyBlock(m_prop);
                }

                trans = trans.Find("Bone001");
                if(trans != null){
                    UIChecker.SetActive(trans.gameObject, false);
                }

                UIChecker.SetActive(m_TexFakeObj.gameObject, true);
            }
        }
    }

    /// <summary>
    /// Shows the preview model again. After setup, it collapses the list and forgets the open
    /// parent so the next parent click expands. It then reselects: a pending ItemSelectId is used
    /// once and reset to -1, otherwise the first unlock red point is chosen.
    /// </summary>
    public override void OnEnable(){
        if(m_BigIcon != null){
            m_BigIcon.ShowFakeObj();
        }

        if(m_IsInitFinish){ // 已经初始化
            SetAllParentChildFalse(null);
            LastClickGo = null;

            if(GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId != -1){
                ItemSelect(GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId);
                GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId = -1;
            }
            else{
                AutoSelectUnLock();
            }
            m_IsAutoSelectFirst = true;
            SetLeftListRedPoint();
        }

        // Registered on every enable and removed in OnDisable, so the success events only reach
        // the panel while it is enabled.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoUnLockSuccess, OnUnLockSuccess);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoLevelUpSuccess, OnLevelUpSuccess);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoQiLingSuccess, OnQiLingSuccess);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLingBaoRedPoint, SetLeftListRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateInfoAfterLingBaoDecompose, UpdateInfoAfterDecompose);
        // Re-evaluated on each enable because the button's visibility depends on the current
        // server level and the mission data.
        CheckPrivilege();
    }

    /// <summary>
    /// Hides the preview model and removes the five event handlers added in OnEnable.
    /// </summary>
    public override void OnDisable(){
        if(m_BigIcon != null){
            m_BigIcon.HideFakeObj();
        }

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoUnLockSuccess, OnUnLockSuccess);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoLevelUpSuccess, OnLevelUpSuccess);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoQiLingSuccess, OnQiLingSuccess);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLingBaoRedPoint, SetLeftListRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateInfoAfterLingBaoDecompose, UpdateInfoAfterDecompose);
    }

    /// <summary>
    /// Reuses OnDisable to unregister events, then calls HideFakeObj(true) on the preview before
    /// dropping widget references.
    /// </summary>
    public override void OnDestroy(){
        OnDisable();
        
        if(m_BigIcon != null){
            m_BigIcon.HideFakeObj(true);
        }

        m_LingBaoList = null;
        m_ScrollView = null;
        m_ItemCtrl = null;
        m_LingBaoPrefab = null;
        m_UnlockGo = null;

        m_LevelGo = null;
        m_ItemGo = null;
        m_UnLockLevelRedPoint = null;
        m_UnLockItemRedPoint = null;
        m_QiLingRedPoint = null;
        m_LevelUpRedPoint = null;
        m_DecomposeRedPoint = null;

        m_InfoLabel = null;
        m_LingBaoLevelLabel = null;
        m_LingBaoLevel = null;
        m_lingBaoNextLevel = null;
        m_BaseAttrNames = null;
        m_BaseAttrValues = null;
        m_BaseAttrNextValues = null;
        m_QiLingAttrNames = null;
        m_QiLingAttrValues = null;

        m_QiLingRates = null;

        m_TexFakeObj = null;
        m_LevelBtn = null;
        m_ItemBtn = null;
    }

    /// <summary>
    /// Hides all three unlock-state groups until a selection picks one, blanks labels, and creates
    /// the combat display as a child of m_combatRoot from its prefab.
    /// </summary>
    void Init(){
        m_UnlockGo.SetActive(false);
        m_LevelGo.SetActive(false);
        m_ItemGo.SetActive(false);
        ClearLabel();
        GameObject combat = NGUITools.AddChild(m_combatRoot, m_combatPrearfab);
        m_combatShow = this.CheckAndAddComp<CombatShow>(combat, true, null);
    }

    /// <summary>
    /// Builds the list in two passes. First it makes one parent row per type-table row, reusing
    /// existing children before instantiating the prefab, and names each row by the type Id. Then
    /// it places each base row under the parent whose name equals its Type. The first row of a Type
    /// reuses the template child at index 0 and later rows clone it.
    /// </summary>
    void InitContent(){
        int realIndex = 0;
        List<Shark.Tab_LingBaoType> types = Shark.DataInstance<Shark.Tab_LingBaoType>.Instance.ListData;
        for(int i = 0; i < types.Count; i++){
            GameObject temp = null;
            if(realIndex < m_LingBaoList.transform.childCount){
                temp = m_LingBaoList.transform.GetChild(realIndex).gameObject;
            }
            else{
                temp = GameObject.Instantiate(m_LingBaoPrefab, m_LingBaoList.transform);
            }
            ResetLingBaoParent(temp.transform, types[i]);          // 设置灵宝父按钮
            temp.name = types[i].Id.ToString();
            realIndex++;
        }

        // bNew is true whenever Type differs from the previous row, so rows of one Type must be
        // consecutive. With Types 1, 1, 2, the first two rows become children 0 and 1 of parent 1,
        // and the third reuses parent 2's template.
        int lastType = -1;
        List<Shark.Tab_LingBaoBase> list = Shark.DataInstance<Shark.Tab_LingBaoBase>.Instance.ListData;
        for(int i = 0; i < list.Count; i++){
            // A base row whose Type has no parent row is skipped.
            Transform temp = m_LingBaoList.transform.Find(list[i].Type.ToString());
            if(temp == null){
                continue;
            }

            Transform childList = temp.Find("ChildList");
            if(childList != null){
                ResetLingBaoItem(childList, list[i], (lastType != list[i].Type));                // 设置灵宝子按钮
            }
            lastType = list[i].Type;
        }

        // Set before any selection so that later OnEnable calls take the reselect path.
        m_IsInitFinish = true;

        // Priority order: ItemSelectId, then AutoSelectLevelUp, then AutoSelectQiLing, then the
        // unlock red point. Each request field is reset after use, so it only steers this one
        // opening.
        if(GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId != -1){       // 一键升级传值初始化
            ItemSelect(GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId);
            GameManager.gameManager.PlayerDataPool.LingBaoData.ItemSelectId = -1;
        }
        else if(GameManager.gameManager.PlayerDataPool.LingBaoData.AutoSelectLevelUp){   // 一键升级强化跳转
            // Makes ShowLingBaoPanel force the QiangHua tab. Nothing in this class clears the flag
            // again, so every later selection on this panel also opens QiangHua.
            m_isFromUpUI_LevelUp = true;
            AutoSelectLevelUp();
            GameManager.gameManager.PlayerDataPool.LingBaoData.AutoSelectLevelUp = false;
        }
        else if(GameManager.gameManager.PlayerDataPool.LingBaoData.AutoSelectQiLing){    // 一键升级升灵跳转
            // Same as above for the QiLing tab; this flag is also never cleared here.
            m_isFromUpUI_QiLing = true;
            AutoSelectQiLing();
            GameManager.gameManager.PlayerDataPool.LingBaoData.AutoSelectQiLing = false;
        }
        else{
            AutoSelectUnLock();                                                          // 自动选择逻辑
        }

        // From now on, opening a parent selects its first child unless an auto-select method
        // clears this flag first.
        m_IsAutoSelectFirst = true;
    }

    /// <summary>
    /// Scans children in list order and selects the first whose unlock red point is on.
    /// m_IsAutoSelectFirst is cleared first, so the parent click only expands and doesn't also
    /// select its first child. A child name that doesn't parse as an integer ends the method,
    /// including the fallback.
    /// </summary>
    void AutoSelectUnLock(){
        if(m_LingBaoList.transform.childCount > 0){
            for(int i = 0; i < m_LingBaoList.transform.childCount; i++){
                Transform parentTrans = m_LingBaoList.transform.GetChild(i);
                if(parentTrans == null){
                    continue;
                }

                Transform childListTrans = parentTrans.Find("ChildList");
                if(childListTrans != null){
                    for(int j = 0; j < childListTrans.childCount; j++){
                        Transform childTrans = childListTrans.GetChild(j);

                        int nChildId = -1;
                        if(!int.TryParse(childTrans.name, out nChildId)){
                            return;
                        }

                        if(this.LingBaoData.CheckUnLockRedPoint(nChildId)){     // 存在未解锁红点
                            m_IsAutoSelectFirst = false;
                            OnLingBaoParentBtnClick(parentTrans.gameObject);
                            OnLingBaoItemBtnClick(childTrans.gameObject);
                            return;
                        }
                    }
                }
            }

            // When no entry qualifies, it opens the first parent with m_IsAutoSelectFirst set,
            // which makes OnLingBaoParentBtnClick select that parent's first child.
            // RestrictWithinBounds then pulls the scroll view back inside its content.
            Transform trans = m_LingBaoList.transform.GetChild(0);   // 没有设置选中第一个
            if(trans != null){
                m_IsAutoSelectFirst = true;
                OnLingBaoParentBtnClick(trans.gameObject);
            }
            m_ScrollView.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// Same scan as AutoSelectUnLock, but it tests the level-up red point. It runs on the level-up
    /// shortcut, where m_isFromUpUI_LevelUp already forces the QiangHua tab.
    /// </summary>
    void AutoSelectLevelUp(){
        if(m_LingBaoList.transform.childCount > 0){
            for(int i = 0; i < m_LingBaoList.transform.childCount; i++){
                Transform parentTrans = m_LingBaoList.transform.GetChild(i);
                if(parentTrans == null){
                    continue;
                }

                Transform childListTrans = parentTrans.Find("ChildList");
                if(childListTrans != null){
                    for(int j = 0; j < childListTrans.childCount; j++){
                        Transform childTrans = childListTrans.GetChild(j);

                        int nChildId = -1;
                        if(!int.TryParse(childTrans.name, out nChildId)){
                            return;
                        }

                        if(this.LingBaoData.CheckLevelUpRedPoint(nChildId)){     // 存在强化红点
                            m_IsAutoSelectFirst = false;
                            OnLingBaoParentBtnClick(parentTrans.gameObject);
                            OnLingBaoItemBtnClick(childTrans.gameObject);
                            return;
                        }
                    }
                }
            }

            Transform trans = m_LingBaoList.transform.GetChild(0);   // 没有设置选中第一个
            if(trans != null){
                m_IsAutoSelectFirst = true;
                OnLingBaoParentBtnClick(trans.gameObject);
            }
            m_ScrollView.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// Same scan again, testing the QiLing red point. It runs on the QiLing shortcut, where
    /// m_isFromUpUI_QiLing forces the QiLing tab.
    /// </summary>
    void AutoSelectQiLing(){
        if(m_LingBaoList.transform.childCount > 0){
            for(int i = 0; i < m_LingBaoList.transform.childCount; i++){
                Transform parentTrans = m_LingBaoList.transform.GetChild(i);
                if(parentTrans == null){
                    continue;
                }

                Transform childListTrans = parentTrans.Find("ChildList");
                if(childListTrans != null){
                    for(int j = 0; j < childListTrans.childCount; j++){
                        Transform childTrans = childListTrans.GetChild(j);

                        int nChildId = -1;
                        if(!int.TryParse(childTrans.name, out nChildId)){
                            return;
                        }

                        if(this.LingBaoData.CheckQiLingRedPoint(nChildId)){     // 存在升灵红点
                            m_IsAutoSelectFirst = false;
                            OnLingBaoParentBtnClick(parentTrans.gameObject);
                            OnLingBaoItemBtnClick(childTrans.gameObject);
                            return;
                        }
                    }
                }
            }

            Transform trans = m_LingBaoList.transform.GetChild(0);   // 没有设置选中第一个
            if(trans != null){
                m_IsAutoSelectFirst = true;
                OnLingBaoParentBtnClick(trans.gameObject);
            }
            m_ScrollView.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// Selects the first entry for which CheckUnLockItem(entry, item) holds. Unlike the auto-select
    /// methods it has no fallback: with no match nothing is selected, which after OnEnable leaves
    /// the list collapsed.
    /// </summary>
    void ItemSelect(int nItemId){
        if(m_LingBaoList.transform.childCount > 0) {
            for(int i = 0; i < m_LingBaoList.transform.childCount; i++){
                Transform parentTrans = m_LingBaoList.transform.GetChild(i);
                if(parentTrans == null){
                    continue;
                }

                Transform childListTrans = parentTrans.Find("ChildList");
                if(childListTrans != null){
                    for(int j = 0; j < childListTrans.childCount; j++){
                        Transform childTrans = childListTrans.GetChild(j);

                        int nChildId = -1;
                        if(!int.TryParse(childTrans.name, out nChildId)){
                            return;
                        }

                        if(this.LingBaoData.CheckUnLockItem(nChildId, nItemId)){     // 存在未解锁红点
                            m_IsAutoSelectFirst = false;
                            OnLingBaoParentBtnClick(parentTrans.gameObject);
                            OnLingBaoItemBtnClick(childTrans.gameObject);
                            return;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reuses one FakeObject across selections and renders it into the FakeObjRoot camera's target
    /// texture, which m_TexFakeObj displays. For a locked entry it hides the texture and clears
    /// m_IsFindModelTrans, so Update finds the new model, grays it and shows the texture again.
    /// </summary>
    void ShowBigIcon(int nId, bool bIsUnLock){
        if(m_BigIcon == null){
            m_BigIcon = new FakeObject();
        }

        if(!bIsUnLock){
            m_TexFakeObj.gameObject.SetActive(false);
        }

        m_BigIcon.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow,null,null,-1,-1,MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
        m_BigIcon.HideWeapons();
        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        m_CurModelId = nId;
        m_IsUnLockModel = bIsUnLock;
        m_IsFindModelTrans = false;
    }

    /// <summary>
    /// Draws the whole detail pane for nId. An entry counts as unlocked when LingBaoData holds a
    /// unit for it. For an unlocked unit it caches the current level's money cost and the type's
    /// QiLing item cost, which the button handlers read later. A missing config row returns early
    /// and leaves the pane partly drawn.
    /// </summary>
    void ShowLingBaoPanel(int nId){
        bool bIsUnLock = false;

        SMDLingBaoUnit data = this.LingBaoData.GetLingBaoUnitById(nId);
        if(data == null){
            bIsUnLock = false;
        }
        else{
            bIsUnLock = true;
        }

        Shark.Tab_LingBaoBase dataBase = Shark.DataInstance<Shark.Tab_LingBaoBase>.Instance.GetDataById(nId);
        if(dataBase == null){
            return;
        }

        // The type row is found by integer division: id 23 reads type row 2.
        Tab_LingBaoType dataType = Shark.DataInstance<Tab_LingBaoType>.Instance.GetDataById(nId / 10);
        if(dataType == null){
            return;
        }

        if(bIsUnLock){
            // QiLing rows are keyed by the base row's Type, so all entries of one Type share a
            // QiLing item cost and DefaultAttrValue.
            Shark.Tab_LingBaoQiLing dataQiLing = Shark.DataInstance<Shark.Tab_LingBaoQiLing>.Instance.GetDataById(dataBase.Type);
            if(dataQiLing == null){
                return;
            }

            // Level-up rows are keyed Id * 1000 + Level: unit 23 at level 5 reads row 23005.
            Shark.Tab_LingBaoLevelUp dataLevelUp = Shark.DataInstance<Shark.Tab_LingBaoLevelUp>.Instance.GetDataById(data.Id * 1000 + data.Level);
            if(dataLevelUp == null){
                return;
            }

            m_MoneyType = dataLevelUp.MoneyType;
            m_MoneyCost = dataLevelUp.MoneyCost;

            m_ItemId = dataQiLing.ItemId;
            m_ItemCount = dataQiLing.ItemCount;

            SetMoneyCount(dataLevelUp.MoneyType, dataLevelUp.MoneyCost);
            SetMoneyIcon(dataBase.Type);
            SetQiLingGo(data);
            SetQiLingBtn(dataQiLing.ItemId,dataQiLing.ItemCount);
            // Resyncs m_MaxRate with this unit without playing effects. A slot at exactly 10000 is
            // marked, any other non-negative rate clears it, and a negative rate keeps the old
            // flag. Slots past the unit's attribute count are cleared below; with two attributes,
            // slots 2 and 3 become false.
            for(int i = 0; i < data.AttrList.Count; i++){
                int nRate = data.AttrList[i].Rate;
                if(nRate < 0){
                    continue;
                } else if(nRate == 10000){
                    if(!m_MaxRate[i]){
                        m_MaxRate[i] = true;
                    }
                }
                else{
                    m_MaxRate[i] = false;
                }
            }
            for(int i = 0; i < m_MaxRate.Length; i++){
                if(i + 1 > data.AttrList.Count){
                    m_MaxRate[i] = false;
                }
            }
        }
        else{
            // A locked entry has no QiLing progress, so both the QiLing item area and the QiLing
            // max marker are hidden.
            m_qiLingItemRoot.SetActive(false);
            m_qiLingMaxLevel.SetActive(false);
        }

        m_lingBaoName.text = dataBase.Name;
        // The background is loaded through the asset-bundle manager from Texture/LingBao/ plus the
        // type's BgSpriteName and assigned to m_bgTexture.
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/LingBao/" + dataType.BgSpriteName, m_bgTexture, null));

        // Uses the unlocked list in LingBaoData, the same condition that set bIsUnLock above.
        if(CheckUnLock(nId)){                   // 模型解锁
            SMDLingBaoUnit temp = this.LingBaoData.GetLingBaoUnitById(nId);
            if(temp == null){
                return;
            }

            m_UnlockGo.SetActive(true);
            m_LevelGo.SetActive(false);
            m_ItemGo.SetActive(false);
            ShowBigIcon(dataBase.FakeObjId, true);

            m_combatShow.SetCombat(this.LingBaoData.GetLingBaoCombatPower(nId), false, true);
        }
        else{
            // UnlockType 1 depends on another entry: UnlockParam is that entry's id and
            // UnlockParamSec the level it must reach. With param 21 and level 10, the button is
            // enabled only if entry 21 is unlocked and at level 10 or higher; the info text
            // switches to the second dictionary string in that case.
            int nType = dataBase.UnlockType;
            if(nType == 1){                     // 等级解锁
                m_UnlockGo.SetActive(false);
                m_LevelGo.SetActive(true);
                m_ItemGo.SetActive(false);

                Shark.Tab_LingBaoBase base1 = Shark.DataInstance<Shark.Tab_LingBaoBase>.Instance.GetDataById(dataBase.UnlockParam);
                if(base1 == null){
                    return;
                }

                Shark.SMDLingBaoUnit unit1 = this.LingBaoData.GetLingBaoUnitById(dataBase.UnlockParam);
                if(unit1 == null){
                    m_LevelBtn.isEnabled = false;
                    m_InfoLabel.text = StrDictionary.GetClientDictionaryString("#{25220}", base1.Name, dataBase.UnlockParamSec);
                }
                else{
                    m_LevelBtn.isEnabled = unit1.Level >= dataBase.UnlockParamSec;

                    if(unit1.Level < dataBase.UnlockParamSec){
                        m_InfoLabel.text = StrDictionary.GetClientDictionaryString("#{25220}", base1.Name, dataBase.UnlockParamSec);
                    }
                    else{
                        m_InfoLabel.text = StrDictionary.GetClientDictionaryString("#{25228}", base1.Name, dataBase.UnlockParamSec);
                    }
                }

                m_UnLockLevelRedPoint.SetActive(this.LingBaoData.CheckUnLockRedPoint(nId));
            }
            else if(nType == 2){                // 道具解锁
                m_UnlockGo.SetActive(false);
                m_LevelGo.SetActive(false);
                m_ItemGo.SetActive(true);

                // UnlockType 2 uses UnlockParam as the item id and UnlockParamSec as the count
                // needed. The item widget shows owned against needed, and the button is enabled
                // once owned reaches needed; 3 owned of 5 leaves it disabled.
                int nItemId = dataBase.UnlockParam;
                int nItemCount = dataBase.UnlockParamSec;
                if(nItemId < 0){
                    return;
                }

                int nCurCount = (int)GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);
                Games.Item.CItem item = new CItem();
                item.ItemId = nItemId;
                item.ItemCount = nCurCount;
                m_ItemCtrl.ChangeItem(item, bitNum);
                m_ItemCtrl.SetNeedCount(nItemCount, true, true);
                m_ItemCtrl.SetBtnOnClickNoneBtn();
                if(nCurCount < nItemCount){
                    m_ItemBtn.isEnabled = false;
                }
                else{
                    m_ItemBtn.isEnabled = true;
                }

                m_UnLockItemRedPoint.SetActive(this.LingBaoData.CheckUnLockRedPoint(nId));
            }

            m_combatShow.SetCombat(this.LingBaoData.GetLingBaoCombatPower(nId), false, true);
            ShowBigIcon(dataBase.FakeObjId, false);

            // Applies the same button-enable rules through the shared helper, which
            // UpdateLingBaoInfo also calls.
            UpdateUnLockBtnState(nId);
        }

        // The small tab-button red points show only the entry's own QiLing or level-up red point.
        // The larger tab red points below also include unlock and decompose red points.
        m_qiLingBtnRedPoint.SetActive(this.LingBaoData.CheckQiLingRedPoint(nId));
        m_qiangHuaBtnRedPoint.SetActive(this.LingBaoData.CheckLevelUpRedPoint(nId));
        m_QiLingRedPoint.SetActive(IsShowQiLingRedPoint(nId));
        m_LevelUpRedPoint.SetActive(IsShowLevelUpRedPoint(nId));
        m_DecomposeRedPoint.SetActive(this.LingBaoData.CheckDecomposeRedPoint());

        // Chooses the tab to reopen. With both tab red points on, a chosen tab is kept and only -1
        // becomes 0. With one on, that tab is chosen; with neither, the last tab stays. A shortcut
        // flag overrides all of this.
        if(!m_isFromUpUI_LevelUp && !m_isFromUpUI_QiLing){
            if(m_QiLingRedPoint.activeSelf && m_LevelUpRedPoint.activeSelf){
                if(mCurTabIndex < 0){
                    mCurTabIndex = 0;
                }
            }
            else{
                if(m_LevelUpRedPoint.activeSelf){
                    mCurTabIndex = 0;
                }
                if(m_QiLingRedPoint.activeSelf){
                    mCurTabIndex = 1;
                }
            }
        }
        else{
            if(m_isFromUpUI_LevelUp){                
                mCurTabIndex = 0;
            }

            if(m_isFromUpUI_QiLing){                
                mCurTabIndex = 1;
            }
        }

        ShowAttrInfo(nId);
    }

    /// <summary>
    /// The QiangHua red point also lights for the global decompose red point and for a pending
    /// unlock, not only for an available level-up.
    /// </summary>
    bool IsShowLevelUpRedPoint(int nID){
        bool flag1 = this.LingBaoData.CheckDecomposeRedPoint();
        bool flag2 = this.LingBaoData.CheckLevelUpRedPoint(nID);
        bool flag3 = this.LingBaoData.CheckUnLockRedPoint(nID);

        return flag1 || flag2 || flag3;
    }

    /// <summary>
    /// The QiLing red point lights for the entry's QiLing red point or a pending unlock.
    /// </summary>
    bool IsShowQiLingRedPoint(int nID){
        bool flag1 = this.LingBaoData.CheckQiLingRedPoint(nID);
        bool flag3 = this.LingBaoData.CheckUnLockRedPoint(nID);

        return flag1 || flag3;
    }

    /// <summary>
    /// Recomputes only the enabled state of the two unlock buttons, using the same rules as
    /// ShowLingBaoPanel and leaving labels alone. It reads the current bag count and the required
    /// entry's level each time.
    /// </summary>
    void UpdateUnLockBtnState(int nId){
        Shark.Tab_LingBaoBase dataBase = Shark.DataInstance<Shark.Tab_LingBaoBase>.Instance.GetDataById(nId);
        if(dataBase == null){
            return;
        }

        int nType = dataBase.UnlockType;
        if(nType == 1){                     // 等级解锁
            Shark.SMDLingBaoUnit unit1 = this.LingBaoData.GetLingBaoUnitById(dataBase.UnlockParam);
            if(unit1 == null){
                m_LevelBtn.isEnabled = false;
            }
            else{
                m_LevelBtn.isEnabled = unit1.Level >= dataBase.UnlockParamSec;
            }
        }
        else if(nType == 2){                // 道具解锁
            int nItemId = dataBase.UnlockParam;
            int nItemCount = dataBase.UnlockParamSec;
            if(nItemId < 0){
                return;
            }

            int nCurCount = (int)GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);
            if(nCurCount < nItemCount){
                m_ItemBtn.isEnabled = false;
            }
            else{
                m_ItemBtn.isEnabled = true;
            }
        }
    }

    /// <summary>
    /// Fills the QiangHua and QiLing attribute rows. For an owned unit it shows the current level
    /// row, the delta to the next row and the unit's QiLing slots. For a locked entry it previews
    /// level 1 and the QiLing defaults in the lock colour. Several checks use return rather than
    /// break, so a short or negative list entry ends the whole method and skips the sections after
    /// it.
    /// </summary>
    void ShowAttrInfo(int nId){
        SMDLingBaoUnit unit = this.LingBaoData.GetLingBaoUnitById(nId);
        bool bIsMaxLevel = false;                                                       // 是否达满级
        if(unit != null){                                                               // 显示强化属性
            // 强化属性
            Shark.Tab_LingBaoBase dataBase = Shark.DataInstance<Shark.Tab_LingBaoBase>.Instance.GetDataById(unit.Id);
            if(dataBase == null){
                return;
            }

            // Id*1000+等级 为 强化Id
            Shark.Tab_LingBaoLevelUp dataLevelup = Shark.DataInstance<Shark.Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
            if(dataLevelup == null){
                // Without a row for the current level, the unit is treated as max level and none
                // of the labels below are touched.
                bIsMaxLevel = true;
            }
            else{
                Shark.Tab_LingBaoQiLing dataQiLingBase = Shark.DataInstance<Shark.Tab_LingBaoQiLing>.Instance.GetDataById(dataBase.Type);
                if(dataQiLingBase == null){
                    return;
                }

                // Max level is detected by the absence of the next row: at level 5, a missing row
                // 23006 means 5 is the cap.
                if(Shark.DataInstance<Shark.Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1) == null){
                    bIsMaxLevel = true;
                }
                else{
                    bIsMaxLevel = false;
                }

                m_LingBaoLevel.text = unit.Level.ToString();
                if(!bIsMaxLevel){
                    if(!m_lingBaoNextLevel.gameObject.activeSelf){
                        m_lingBaoNextLevel.gameObject.SetActive(true);
                    }
                    m_lingBaoNextLevel.text = (unit.Level + 1).ToString();
                }
                else{
                    m_lingBaoNextLevel.gameObject.SetActive(false);
                }

                SetLabelColor(m_LingBaoLevelLabel, m_BaseAttrColor);
                SetLabelColor(m_LingBaoLevel, m_BaseAttrColor);
                SetLabelColor(m_lingBaoNextLevel, m_BaseAttrNextColor);

                for(int i = 0; i < m_BaseAttrNames.Length; i++){
                    if(i >= dataLevelup.AttrIdList.Count){
                        return;
                    }

                    int nAttrId = dataLevelup.AttrIdList[i];
                    int nAttrValue = dataLevelup.AttrValueList[i];
                    if(nAttrId < 0 || nAttrValue < 0){
                        return;
                    }

                    m_BaseAttrNames[i].text = UITool.GetFormatAttrName(nAttrId) + ":";
                    // The raw value first passes through Utils.GetTeQuanAttrValue with the LingBao
                    // privilege tag, and the result is then formatted for its attribute type.
                    m_BaseAttrValues[i].text = UIManager.GetAttrValueTxt(Utils.GetTeQuanAttrValue((EPropertyType)nAttrId, nAttrValue, EPrivilegeTagType.LingBao), (EPropertyType)nAttrId);

                    SetLabelColor(m_BaseAttrNames[i], m_BaseAttrColor);
                    SetLabelColor(m_BaseAttrValues[i], m_BaseAttrColor);
                }

                // At max level the delta labels, the cost and both the decompose and level-up
                // buttons are hidden, and the max marker is shown. QiangHuaBtnOnClick reads that
                // marker to keep the buttons hidden.
                if(bIsMaxLevel){                                    // 已经满级
                    for(int i = 0; i < m_BaseAttrNextValues.Length; i++){
                        m_BaseAttrNextValues[i].gameObject.SetActive(false);
                    }

                    m_qiangHuaMaxLevel.SetActive(true);
                    m_qiangHuaCost.SetActive(false);

                    // 强化一键升级按钮取消
                    m_decomposeBtn.gameObject.SetActive(false);
                    m_qiangHuaBtn.gameObject.SetActive(false);
                }
                else{
                    m_qiangHuaMaxLevel.SetActive(false);
                    m_qiangHuaCost.SetActive(true);

                    // 下级强化数值和当前强化数值的差值
                    Shark.Tab_LingBaoLevelUp dataLevelupNext = Shark.DataInstance<Shark.Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1);
                    for(int i = 0; i < m_BaseAttrNextValues.Length; i++){
                        if(i >= dataLevelupNext.AttrIdList.Count){
                            return;
                        }

                        int nAttrId = dataLevelupNext.AttrIdList[i];
                        int nAttrValue = dataLevelupNext.AttrValueList[i] - dataLevelup.AttrValueList[i];
                        if(nAttrId < 0 || nAttrValue < 0){
                            return;
                        }

                        if(!m_BaseAttrNextValues[i].gameObject.activeSelf){
                            m_BaseAttrNextValues[i].gameObject.SetActive(true);
                        }

                        m_BaseAttrNextValues[i].text = "+" + Utils.GetTeQuanAttrValue((EPropertyType)nAttrId, nAttrValue, EPrivilegeTagType.LingBao);
                        SetLabelColor(m_BaseAttrNextValues[i], m_BaseAttrNextColor);
                    }
                }

                // 灵气属性
                Dictionary<int, int> baseQiLIngValue = new Dictionary<int, int>();
                for(int i = 0; i < dataBase.AttrIdList.Count; i++){
                    int nAttrId = dataBase.AttrIdList[i];
                    int nAttrValue = dataBase.AttrValueList[i];
                    if(!baseQiLIngValue.ContainsKey(nAttrId)){
                        baseQiLIngValue.Add(nAttrId, nAttrValue);
                    }
                }

                // Collects, in base order, the base attributes with no QiLing slot yet. They fill
                // the rows after the unit's own slots, and nIndex tracks how many have been used.
                int nIndex = 0;                                                         // 没有加成时属性灵气属性
                List<int> noRateAttrList = new List<int>();
                for(int i = 0; i < dataBase.AttrIdList.Count; i++){
                    int nAttrBaseId = dataBase.AttrIdList[i];

                    bool isFind = false;
                    for(int j = 0; j < unit.AttrList.Count; j++){
                        int nTemp = unit.AttrList[j].AttrId;
                        if(nTemp == nAttrBaseId){
                            isFind = true;
                            break;
                        }
                    }

                    if(!isFind){
                        noRateAttrList.Add(nAttrBaseId);
                    }
                }

                // Example: base attributes A, B, C and a unit holding only B. Row 0 shows B with
                // its rate, rows 1 and 2 preview A and C locked, and row 3 finds nothing left and
                // keeps its previous text.
                for(int i = 0; i < m_QiLingAttrNames.Length; i++){  // 灵气加成属性
                    if(i < unit.AttrList.Count){
                        int nAttrId = unit.AttrList[i].AttrId;
                        int nRate = unit.AttrList[i].Rate;
                        if(nAttrId < 0 || nRate < 0){
                            return;
                        }

                        m_QiLingAttrNames[i].text = UITool.GetFormatAttrName(nAttrId) + ":";
                        // Rates are in ten-thousandths. A base of 200 at rate 3500 gives 200 *
                        // 3500 / 10000 = +70, and the rate label shows (35%). Integer division
                        // truncates, so 3599 also shows 35%. The dictionary lookup needs the
                        // slot's attribute among the base attributes.
                        m_QiLingAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(baseQiLIngValue[nAttrId] * nRate / 10000, (EPropertyType)nAttrId);
                        m_QiLingRates[i].text = string.Format("({0}%)", nRate / 100);
                        // Colour bands use the truncated percent: 1-20 white, 21-40 blue, 41-60
                        // purple, 61-80 orange, above 80 red. A percent of 0 (rate below 100)
                        // matches no band and keeps the labels' previous colours.
                        nRate = nRate / 100;
                        if(nRate <= 20 && nRate > 0){
                            SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_White);
                            SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_White);
                            SetLabelColor(m_QiLingRates[i], m_UnLockColor_White);
                        }
                        else if(nRate > 20 && nRate <= 40){
                            SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Blue);
                            SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Blue);
                            SetLabelColor(m_QiLingRates[i], m_UnLockColor_Blue);
                        }
                        else if(nRate > 40 && nRate <= 60){
                            SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Purple);
                            SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Purple);
                            SetLabelColor(m_QiLingRates[i], m_UnLockColor_Purple);
                        }
                        else if(nRate > 60 && nRate <= 80){
                            SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Orange);
                            SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Orange);
                            SetLabelColor(m_QiLingRates[i], m_UnLockColor_Orange);
                        }
                        else if(nRate > 80){
                            SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Red);
                            SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Red);
                            SetLabelColor(m_QiLingRates[i], m_UnLockColor_Red);
                        }
                    }
                    else{                                               // 未解锁灵气属性
                        // Takes the next unused entry from noRateAttrList, starting at nIndex, and
                        // fills this row with a DefaultAttrValue preview in the lock colour. The
                        // break limits each row to one entry, and nIndex moves past it.
                        for(int j = nIndex; j < noRateAttrList.Count; j++){
                            int nAttrId = noRateAttrList[j];
                            if(nAttrId < 0){
                                continue;
                            }

                            int nValue = dataQiLingBase.DefaultAttrValue;
                            m_QiLingAttrNames[i].text = UITool.GetFormatAttrName(nAttrId) + ":";
                            m_QiLingAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(baseQiLIngValue[nAttrId] * nValue / 10000, (EPropertyType)nAttrId);
                            m_QiLingRates[i].text = StrDictionary.GetClientDictionaryString("#{1663019}");
                            SetLabelColor(m_QiLingAttrNames[i], m_LockColor);
                            SetLabelColor(m_QiLingAttrValues[i], m_LockColor);
                            SetLabelColor(m_QiLingRates[i], m_LockColor);
                            nIndex++;
                            break;
                        }
                    }
                }
            }
        }
        else{               // 取消升灵和强化数值
            // Locked entries show no cost and no max marker on the QiangHua side.
            m_qiangHuaMaxLevel.SetActive(false);
            m_qiangHuaCost.SetActive(false);

            // 属性UI状态
            Shark.Tab_LingBaoBase dataBase = Shark.DataInstance<Shark.Tab_LingBaoBase>.Instance.GetDataById(nId);
            if(dataBase == null){
                return;
            }

            // Previews level 1 for a locked entry: entry 23 reads row 23001.
            Shark.Tab_LingBaoLevelUp dataLevelup = Shark.DataInstance<Shark.Tab_LingBaoLevelUp>.Instance.GetDataById(nId * 1000 + 1);
            if(dataLevelup == null){
                return;
            }

            Shark.Tab_LingBaoQiLing dataQiLingbase = Shark.DataInstance<Shark.Tab_LingBaoQiLing>.Instance.GetDataById(dataBase.Type);
            if(dataQiLingbase == null){
                return;
            }

            m_LingBaoLevel.text = "1";
            m_lingBaoNextLevel.gameObject.SetActive(false);

            // Only the level labels are greyed; the next-level label is hidden above, so its
            // colour doesn't matter.
            SetLabelColor(m_LingBaoLevelLabel, m_LockColor);
            SetLabelColor(m_LingBaoLevel, m_LockColor);

            // 强化属性基础
            for(int i = 0; i < m_BaseAttrNames.Length; i++){
                if(i >= dataLevelup.AttrIdList.Count){
                    return;
                }

                int nAttrId = dataLevelup.AttrIdList[i];
                int nAttrValue = dataLevelup.AttrValueList[i];
                if(nAttrId < 0 || nAttrValue < 0){
                    return;
                }
                m_BaseAttrNames[i].text = UITool.GetFormatAttrName(nAttrId) + ":";
                m_BaseAttrValues[i].text = UIManager.GetAttrValueTxt(Utils.GetTeQuanAttrValue((EPropertyType)nAttrId, nAttrValue, EPrivilegeTagType.LingBao), (EPropertyType)nAttrId);

                SetLabelColor(m_BaseAttrNames[i], m_LockColor);
                SetLabelColor(m_BaseAttrValues[i], m_LockColor);
            }

            // 强化属性
            for(int i = 0; i < m_BaseAttrNextValues.Length; i++){
                m_BaseAttrNextValues[i].gameObject.SetActive(false);
            }

            // 灵气属性
            for(int i = 0; i < m_QiLingAttrNames.Length; i++){
                if(i >= dataBase.AttrIdList.Count){
                    return;
                }

                int nAttrId = dataBase.AttrIdList[i];
                int nAttrValue = dataQiLingbase.DefaultAttrValue;
                if(nAttrId < 0 || nAttrValue < 0){
                    return;
                }

                m_QiLingAttrNames[i].text = UITool.GetFormatAttrName(nAttrId) + ":";
                m_QiLingAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(dataBase.AttrValueList[i] * nAttrValue / 10000, (EPropertyType)nAttrId);
                m_QiLingRates[i].text = StrDictionary.GetClientDictionaryString("#{1663019}");
                SetLabelColor(m_QiLingAttrNames[i], m_LockColor);
                SetLabelColor(m_QiLingAttrValues[i], m_LockColor);
                SetLabelColor(m_QiLingRates[i], m_LockColor);
            }
        }
    }

    /// <summary>
    /// Level-up success handler. It redraws the pane for the returned id, then plays the
    /// attribute-rise effect on all four QiangHua anchors and the level-up effect on the model
    /// anchor. Both effects carry group names, so a tab change or a new selection removes them.
    /// </summary>
    void OnLevelUpSuccess(int id){            // 强化和灵气都会刷新
        UpdateLingBaoInfo(id);

        // The path is built with a pooled StringBuilder, which goes back to the pool right after
        // ToString.
        StringBuilder m_sb1 = MyStrBuilder.Get();
        m_sb1.Append("WSUIeffect/");
        m_sb1.Append(EFFECT_NAME_HENGXIAN);
        string m_effect1 = m_sb1.ToString();
        MyStrBuilder.Recycle(m_sb1);

        for (int i = 0; i < m_QiangHuaEffectPoints.Length; i++){
            EffectManager.Instance.CreateEffect(m_effect1, m_QiangHuaEffectPoints[i], 0, EFFECT_NAME_HENGXIAN, 2000, null, false);
        }

        StringBuilder m_sb2 = MyStrBuilder.Get();
        m_sb2.Append("WSUIeffect/");
        m_sb2.Append(EFFECT_NAME_ITEM);
        string m_effect2 = m_sb2.ToString();
        MyStrBuilder.Recycle(m_sb2);
        EffectManager.Instance.CreateEffect(m_effect2, m_FakeObjEffectRoot, 0, EFFECT_NAME_ITEM, 5000, null, false);
    }

    // 只有灵气才触发，所以要设置内容
    void OnQiLingSuccess(int id){
        UpdateLingBaoInfo(id);
        SMDLingBaoUnit unit = this.LingBaoData.GetLingBaoUnitById(id);
        if(unit == null){
            return;
        }

        SetEffect(unit.Id);
    }

    // 升级或者强化刷新界面
    void UpdateLingBaoInfo(int nId){
        SMDLingBaoUnit unit = this.LingBaoData.GetLingBaoUnitById(nId);
        bool bIsMaxLevel = false;                                                       // 是否达满级
        if(unit == null){
            return;
        }

        Shark.Tab_LingBaoBase dataBase = Shark.DataInstance<Shark.Tab_LingBaoBase>.Instance.GetDataById(unit.Id);
        if(dataBase == null){
            return;
        }

        Tab_LingBaoType dataType = Shark.DataInstance<Tab_LingBaoType>.Instance.GetDataById(unit.Id / 10);
        if(dataType == null){
            return;
        }

        Shark.Tab_LingBaoQiLing dataQiLing = Shark.DataInstance<Shark.Tab_LingBaoQiLing>.Instance.GetDataById(dataBase.Type);
        if(dataQiLing == null){
            return;
        }

        // The next-row check runs before the null check on the current row, but the method still
        // returns when the current row is missing.
        Shark.Tab_LingBaoLevelUp dataLevelUp = Shark.DataInstance<Shark.Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
        if(Shark.DataInstance<Shark.Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1) == null){
            bIsMaxLevel = true;
        }
        else{
            bIsMaxLevel = false;
        }
        if(dataLevelUp == null){
            return;
        }

        m_MoneyType = dataLevelUp.MoneyType;
        m_MoneyCost = dataLevelUp.MoneyCost;
        m_ItemId = dataQiLing.ItemId;
        m_ItemCount = dataQiLing.ItemCount;

        SetMoneyCount(dataLevelUp.MoneyType, dataLevelUp.MoneyCost); // 现有值/强化所需货币数量
        SetMoneyIcon(dataBase.Type);
        SetQiLingGo(unit);                              // 是否满级
        SetQiLingBtn(dataQiLing.ItemId,dataQiLing.ItemCount);

        m_LingBaoLevel.text = unit.Level.ToString();    // 当前等级
        if(!bIsMaxLevel){
            if(!m_lingBaoNextLevel.gameObject.activeSelf){
                m_lingBaoNextLevel.gameObject.SetActive(true);
            }
            m_lingBaoNextLevel.text = (unit.Level + 1).ToString();
        }
        else{
            m_lingBaoNextLevel.gameObject.SetActive(false);
        }

        m_combatShow.SetCombat(this.LingBaoData.GetLingBaoCombatPower(unit.Id), false, true);

        // 属性同步
        ShowAttrInfo(nId);
        // Keeps the list row's combat text in step with the value just shown in the pane.
        SetLingBaoItemCombatPower(nId);

        UpdateUnLockBtnState(nId);

        m_qiLingBtnRedPoint.SetActive(this.LingBaoData.CheckQiLingRedPoint(nId));
        m_qiangHuaBtnRedPoint.SetActive(this.LingBaoData.CheckLevelUpRedPoint(nId));
        m_QiLingRedPoint.SetActive(IsShowQiLingRedPoint(nId));
        m_LevelUpRedPoint.SetActive(IsShowLevelUpRedPoint(nId));
        m_DecomposeRedPoint.SetActive(this.LingBaoData.CheckDecomposeRedPoint());
    }

    /// <summary>
    /// Labels a parent row with its type name, tinted by Utils.GetItemNameColor(Id + 2), and starts
    /// it collapsed. Clicks are routed through UIEventListener after the button's own onClick list
    /// is cleared. A reused row therefore carries no old handlers, and each user click also plays
    /// the sound.
    /// </summary>
    void ResetLingBaoParent(Transform trans, Shark.Tab_LingBaoType data){
        if(data == null){
            return;
        }

        Transform temp = trans.Find("Name");
        if(temp != null){
            string sName ="[" + Utils.GetItemNameColor(data.Id + 2) + "]" + data.Name;
            UIManager.SetLabel(temp.GetComponent<UILabel>(), sName);
        }

        temp = trans.Find("ChildList");
        if(temp != null){
            temp.gameObject.SetActive(false);
        }

        UIButton btn = trans.GetComponent<UIButton>();
        if(btn != null){
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnLingBaoParentBtnRealClick;
        }
    }

    /// <summary>
    /// Sets up one child row. When bNew is true it reuses the template at index 0; otherwise it
    /// clones that template into the same list.
    /// </summary>
    void ResetLingBaoItem(Transform list, Shark.Tab_LingBaoBase data, bool bNew){
        if(data == null){
            return;
        }

        GameObject go = null;
        if(bNew){
            go = list.GetChild(0).gameObject;
        }
        else{
            go = GameObject.Instantiate(list.GetChild(0).gameObject, list);
        }

        // The row name is the base Id. Every later lookup parses this name back into the id, so
        // renaming rows breaks selection and red points.
        go.name = data.Id.ToString();

        Transform temp = go.transform.Find("Name");
        if(temp != null){
            string sName ="[" + Utils.GetItemNameColor(data.Type + 2) + "]" + data.Name;
            UIManager.SetLabel(temp.GetComponent<UILabel>(), sName);
        }

        // Unlocked rows show a dictionary prefix plus combat power. Locked rows show one text for
        // a level unlock and another for an item unlock, and any other UnlockType leaves the label
        // unchanged.
        temp = go.transform.Find("Combat");
        if(temp != null){
            if(CheckUnLock(data.Id)){
                UIManager.SetLabel(temp.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString("#{1663020}") + this.LingBaoData.GetLingBaoCombatPower(data.Id).ToString());
            }
            else{
                int nType = data.UnlockType;
                if(nType == 1){                     // 等级解锁
                    UIManager.SetLabel(temp.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString("#{1663021}"));
                }
                else if(nType == 2){                // 道具解锁
                    UIManager.SetLabel(temp.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString("#{1663022}"));
                }
            }
        }

        UIButton btn = go.GetComponent<UIButton>();
        if(btn != null){
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnLingBaoItemBtnRealClick;
        }
    }

    /// <summary>
    /// Collapses every parent and returns go's sibling index for the scroll offset. It returns 0
    /// when go is null or isn't a direct child of the table.
    /// </summary>
    int SetAllParentChildFalse(GameObject go){
        int nIndex = 0;
        for(int i = 0; i < m_LingBaoList.transform.childCount; i++){
            Transform child = m_LingBaoList.transform.GetChild(i);
            if(child == null){
                continue;
            }

            SetParentActive(child, false);
            if(child.gameObject == go){
                nIndex = i;
            }
        }
        return nIndex;
    }

    /// <summary>
    /// Opening a parent repositions its child grid so newly shown rows lay out, and flips the arrow
    /// sprite vertically. Closing also hides the row highlight; when opening, the caller sets the
    /// highlight.
    /// </summary>
    void SetParentActive(Transform trans, bool bActive){
        Transform temp = trans.Find("ChildList");
        if(temp != null){
            temp.gameObject.SetActive(bActive);
            if(bActive){
                UIGrid grid = temp.GetComponent<UIGrid>();
                if(grid != null){
                    grid.Reposition();
                }
            }
        }

        temp = trans.Find("Arrow");
        if(temp != null){
            UISprite arrow = temp.GetComponent<UISprite>();
            arrow.flip = bActive? UIBasicSprite.Flip.Vertically : UIBasicSprite.Flip.Nothing;
        }

        if(!bActive){
            temp = trans.Find("HeightLight");
            if(temp != null){
                temp.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Rewrites the Combat label of the child named nId. The break leaves only the current child
    /// list once a label is set, and scanning continues through the other parents.
    /// </summary>
    void SetLingBaoItemCombatPower(int nId){
        for(int i = 0; i < m_LingBaoList.transform.childCount; i++){
            Transform parentTrans = m_LingBaoList.transform.GetChild(i);
            if(parentTrans == null){
                continue;
            }

            Transform childListTrans = parentTrans.Find("ChildList");
            if(childListTrans == null){
                continue;
            }

            for(int j = 0; j < childListTrans.childCount; j++){
                Transform childTrans = childListTrans.GetChild(j);
                if(childTrans == null){
                    continue;
                }

                int nChildId = -1;
                if(!int.TryParse(childTrans.gameObject.name, out nChildId)){
                    continue;
                }

                if(nChildId == nId){        //找到相同对象
                    Transform temp = childTrans.transform.Find("Combat");
                    if(temp != null){
                        UIManager.SetLabel(temp.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString("#{1663020}") + this.LingBaoData.GetLingBaoCombatPower(nId).ToString());
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Refreshes the tab red points for CurId, which is -1 before any selection, and every list
    /// row. A child lights for an unlock, level-up, QiLing or decompose red point, and a parent
    /// lights when any of its children does. Every row must have a RedPoint child.
    /// </summary>
    void SetLeftListRedPoint(){
        m_qiLingBtnRedPoint.SetActive(this.LingBaoData.CheckQiLingRedPoint(CurId));
        m_qiangHuaBtnRedPoint.SetActive(this.LingBaoData.CheckLevelUpRedPoint(CurId));
        m_QiLingRedPoint.SetActive(IsShowQiLingRedPoint(CurId));
        m_LevelUpRedPoint.SetActive(IsShowLevelUpRedPoint(CurId));
        m_DecomposeRedPoint.SetActive(this.LingBaoData.CheckDecomposeRedPoint());

        for(int i = 0; i < m_LingBaoList.transform.childCount; i++){
            Transform parentTrans = m_LingBaoList.transform.GetChild(i);
            if(parentTrans == null){
                continue;
            }

            Transform childListTrans = parentTrans.Find("ChildList");
            if(childListTrans != null){
                bool bIsParentRedPoint = false;
                for(int j = 0; j < childListTrans.childCount; j++){
                    Transform childTrans = childListTrans.GetChild(j);
                    if(childTrans == null){
                        continue;
                    }

                    int nId = -1;
                    if(!int.TryParse(childTrans.gameObject.name, out nId)){
                        continue;
                    }

                    bool bIsUnLockRedPoint = this.LingBaoData.CheckUnLockRedPoint(nId);
                    bool bIsLevelUpRedPoint = this.LingBaoData.CheckLevelUpRedPoint(nId);
                    bool bIsQiLingRedPoint = this.LingBaoData.CheckQiLingRedPoint(nId);
                    bool bIsDecompose = CheckDecomposeRedPoint(nId);

                    childTrans.Find("RedPoint").gameObject.SetActive(bIsUnLockRedPoint || bIsLevelUpRedPoint || bIsQiLingRedPoint || bIsDecompose);
                    bIsParentRedPoint |= bIsUnLockRedPoint || bIsLevelUpRedPoint || bIsQiLingRedPoint || bIsDecompose;
                }

                parentTrans.Find("RedPoint").gameObject.SetActive(bIsParentRedPoint);
            }
        }
    }

    /// <summary>
    /// Per-entry view of the global decompose red point: only unlocked entries light for it, so
    /// locked rows stay dark even while decompose is available.
    /// </summary>
    bool CheckDecomposeRedPoint(int nId){
        if(!CheckUnLock(nId)){
            return false;
        }
        else if(this.LingBaoData.CheckDecomposeRedPoint()){
            return true;
        }
        else{
            return false;
        }
    }

    /// <summary>
    /// Blanks level and value labels before a new selection is drawn. QiangHua name labels are kept
    /// until ShowAttrInfo overwrites them. The first loop uses the names array length, which equals
    /// the values array length (3).
    /// </summary>
    void ClearLabel(){
        m_LingBaoLevel.text = "";
        m_lingBaoNextLevel.text = "";
        for(int i = 0; i < m_BaseAttrNames.Length; i++){
            m_BaseAttrValues[i].text = "";
        }

        for(int i = 0; i < m_BaseAttrNextValues.Length; i++){
            m_BaseAttrNextValues[i].text = "";
        }

        for(int i = 0; i < m_QiLingAttrNames.Length; i++){
            m_QiLingAttrNames[i].text = "";
            m_QiLingAttrValues[i].text = "";
            m_QiLingRates[i].text = "";
        }
    }

    /// <summary>
    /// Linear search of the player's unlocked list. A null or empty list gives false, and a null
    /// entry ends the search with false even if a later entry would match.
    /// </summary>
    bool CheckUnLock(int nId){
        if(this.LingBaoData.LingBaoList == null || this.LingBaoData.LingBaoList.Count == 0){
            return false;
        }

        for(int i = 0; i < this.LingBaoData.LingBaoList.Count; i++){
            SMDLingBaoUnit unit = this.LingBaoData.LingBaoList[i];
            if(unit == null){
                return false;
            }

            if(unit.Id == nId){
                return true;
            }
        }

        return false;
    }

    void SetLabelColor(UILabel nLabel, string nColor){
        nLabel.color = Utils.GetColorByString(nColor);
    }

    /// <summary>
    /// Maps type ids 1 to 5 to fixed colours. Ids 4 and 5 share one colour, and any other id leaves
    /// the label colour unchanged.
    /// </summary>
    void SetLingBaoParentColor(UILabel nLabel, int nId){
        switch(nId){
            case 1:{                // 2阶
                SetLabelColor(nLabel, m_UnLockColor_Purple);
            }
            break;
            case 2:{                // 3阶
                SetLabelColor(nLabel, m_UnLockColor_Orange);
            }
            break;
            case 3:{                // 4阶
                SetLabelColor(nLabel, m_UnLockColor_Red);
            }
            break;
            case 4:{                // 5阶
                SetLabelColor(nLabel, "D9BB00");
            }
            break;
            case 5:{                // 6阶
                SetLabelColor(nLabel, "D9BB00");
            }
            break;
        }
    }

    /// <summary>
    /// Entry point for user clicks. Auto-selection calls OnLingBaoParentBtnClick directly, so it
    /// plays no sound.
    /// </summary>
    void OnLingBaoParentBtnRealClick(GameObject go){
        OnLingBaoParentBtnClick(go);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>
    /// Acts as a toggle. Every parent is collapsed first, and go reopens only when it isn't
    /// LastClickGo, so a second click on the open parent leaves it closed and clears LastClickGo.
    /// When it opens with m_IsAutoSelectFirst set, its first child is selected as well.
    /// </summary>
    public void OnLingBaoParentBtnClick(GameObject go){
        int nIndex = SetAllParentChildFalse(go);
        if(LastClickGo != go){
            SetParentActive(go.transform, true);
            if(m_IsAutoSelectFirst){
                Transform childTrans = go.transform.Find("ChildList");
                if(childTrans != null){
                    int nSub = childTrans.childCount;
                    if(nSub > 0){
                        OnLingBaoItemBtnClick(childTrans.GetChild(0).gameObject);
                    }
                }
            }
        }

        // The highlight moves to go even when this click collapses it.
        if(LastClickGo != null){
            Transform lastHightLight = LastClickGo.transform.Find("HeightLight");
            if(lastHightLight != null){
                lastHightLight.gameObject.SetActive(false);
            }
        }

        Transform curHightLight = go.transform.Find("HeightLight");
        if(curHightLight != null){
            curHightLight.gameObject.SetActive(true);
        }

        m_LingBaoList.Reposition();
        // The table is repositioned first so the offset applies to the new layout. The third
        // parent (index 2) scrolls by 140.
        UIManager.SetScrollViewOffset(m_ScrollView, nIndex * m_Offset);
        if(LastClickGo == go){
            LastClickGo = null;
        }
        else{
            LastClickGo = go;
        }

        m_ScrollView.RestrictWithinBounds(true);
    }

    void OnLingBaoItemBtnRealClick(GameObject go){
        OnLingBaoItemBtnClick(go);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>
    /// Selects a child entry. Disabling its button marks it as chosen and blocks repeat clicks, and
    /// the previous selection is re-enabled. The name must parse as an id that has a base row,
    /// otherwise nothing changes. After drawing, the tab in mCurTabIndex is reapplied, and -1
    /// counts as QiangHua.
    /// </summary>
    public void OnLingBaoItemBtnClick(GameObject go){
        int nId = -1;
        if(!int.TryParse(go.name, out nId)){
            return;
        }

        Shark.Tab_LingBaoBase data = Shark.DataInstance<Shark.Tab_LingBaoBase>.Instance.GetDataById(nId);
        if(data == null){
            return;
        }

        // Stops a pending un-gray from the previous entry. SetBigIconUnLock looks up m_CurModelId,
        // which is about to change, so it would otherwise act on the new model.
        StopUnLockEffect();

        // 处理最后一个选中
        if(LastClickButton != null){            // 可以点击
            LastClickButton.isEnabled = true;
            // Both the previous and the new row get the same Combat colour. Each row must have a
            // Combat child with a UILabel.
            LastClickButton.transform.Find("Combat").GetComponent<UILabel>().color = Utils.GetColorByString("4E3831");
        }

        UIButton btn = go.GetComponent<UIButton>();
        if(btn != null){            // 不可点击
            btn.isEnabled = false;
            LastClickButton = btn;
            go.transform.Find("Combat").GetComponent<UILabel>().color = Utils.GetColorByString("4E3831");
        }

        CurId = nId;
        // Clears old values first so fields that ShowAttrInfo skips don't show the previous
        // entry's numbers.
        ClearLabel();
        ShowLingBaoPanel(nId);

        switch(mCurTabIndex){
            // 初始化界面 显示强化界面且强化红点要显示 否则切换到灵气界面
            case -1:
            case 0:{
                QiangHuaBtnOnClick();
            }
            break;
            case 1:{
                QiLingBtnOnClick();
            }
            break;
        }
    }

    /// <summary>
    /// Removes the unlock and level-up effect groups and the un-gray coroutine; called on every
    /// selection.
    /// </summary>
    void StopUnLockEffect(){
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_JIESUO);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_ITEM);

        RemoveCoroutine(m_unLockFakeObjCor);
    }

    /// <summary>
    /// Removes the attribute-rise, level-up and item tip effect groups so effects from one tab
    /// don't keep playing on the other.
    /// </summary>
    void StopEffectOnChangeTab(){
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_HENGXIAN);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_ITEM);
        EffectManager.Instance.RemoveByGroupName("WS_UI_djshiyong_01_Tip");
    }

    /// <summary>
    /// Reacts only when the unlocked id is the one on screen. It switches to the unlocked group and
    /// redraws costs, level, attributes, combat power and red points much as UpdateLingBaoInfo
    /// does. It then plays the unlock effect and starts a coroutine that removes the gray 0.6
    /// seconds later.
    /// </summary>
    void OnUnLockSuccess(int nId){
        if(CurId == nId){
            if(this.LingBaoData.GetLingBaoUnitById(nId) != null){
                m_UnlockGo.SetActive(true);
                m_LevelGo.SetActive(false);
                m_ItemGo.SetActive(false);

                SMDLingBaoUnit unit = this.LingBaoData.GetLingBaoUnitById(nId);
                if(unit == null){
                    return;
                }

                SetQiLingGo(unit);

                Shark.Tab_LingBaoBase dataBase = Shark.DataInstance<Shark.Tab_LingBaoBase>.Instance.GetDataById(unit.Id);
                if(dataBase != null){
                    Shark.Tab_LingBaoQiLing dataQiLing = Shark.DataInstance<Shark.Tab_LingBaoQiLing>.Instance.GetDataById(dataBase.Type);
                    if(dataQiLing != null){
                        SetQiLingBtn(dataQiLing.ItemId,dataQiLing.ItemCount);
                    }
                    SetMoneyIcon(dataBase.Type);
                }

                Shark.Tab_LingBaoLevelUp dataLevelUp = Shark.DataInstance<Shark.Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
                if(dataLevelUp != null){
                    SetMoneyCount(dataLevelUp.MoneyType, dataLevelUp.MoneyCost);
                }

                bool bIsMaxLevel = false;
                if(Shark.DataInstance<Shark.Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1) == null){
                    bIsMaxLevel = true;
                }
                else{
                    bIsMaxLevel = false;
                }

                ShowAttrInfo(nId);
                SetLingBaoItemCombatPower(nId);

                m_LingBaoLevel.text = unit.Level.ToString();    // 当前等级
                if(!bIsMaxLevel){
                    if(!m_lingBaoNextLevel.gameObject.activeSelf){
                        m_lingBaoNextLevel.gameObject.SetActive(true);
                    }
                    m_lingBaoNextLevel.text = (unit.Level + 1).ToString();
                }
                else{
                    m_lingBaoNextLevel.gameObject.SetActive(false);
                }

                m_combatShow.SetCombat(this.LingBaoData.GetLingBaoCombatPower(nId), false, true);

                m_qiLingBtnRedPoint.SetActive(this.LingBaoData.CheckQiLingRedPoint(nId));
                m_qiangHuaBtnRedPoint.SetActive(this.LingBaoData.CheckLevelUpRedPoint(nId));
                m_QiLingRedPoint.SetActive(IsShowQiLingRedPoint(nId));
                m_LevelUpRedPoint.SetActive(IsShowLevelUpRedPoint(nId));
                m_DecomposeRedPoint.SetActive(this.LingBaoData.CheckDecomposeRedPoint());

                EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_JIESUO, m_FakeObjEffectRoot, 0, EFFECT_NAME_JIESUO, 1900, null, false);
                // The handle is stored so that StopUnLockEffect can remove this coroutine if the
                // user picks another entry within the delay.
                m_unLockFakeObjCor = StartUnLockFakeObj();
                AddAndProcessCoroutine(m_unLockFakeObjCor);
            }
        }
    }

    /// <summary>
    /// Waits 0.6 seconds, then restores the preview model's colour.
    /// </summary>
    public IEnumerator StartUnLockFakeObj(){
        yield return new WaitForSeconds(0.6f);
        SetBigIconUnLock();
    }

    /// <summary>
    /// Reverses Update's graying on the same model path: GrayRange 0 restores colour and Bone001 is
    /// shown again. Switching FakeObjModel off and on makes Unity run its components' disable and
    /// enable callbacks again. If the model isn't loaded yet, the method returns without changes.
    /// </summary>
    void SetBigIconUnLock(){
        Transform trans = GameManager.gameManager.ActiveScene.FakeObjRoot.transform.Find("TransformOff");
        if(trans == null){
            return;
        }

        trans = trans.transform.Find(m_CurModelId.ToString());
        if(trans == null){
            return;
        }

        trans = trans.transform.Find("Model");
        if(trans == null){
            return;
        }

        SkinnedMeshRenderer[] arr1 = trans.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        for (int i = 0; i < arr1.Length; i++)
        {
            arr1[i].GetPropertyBlock(m_prop);
            m_prop.SetFloat(ShaderProp.GrayRange, 0);
            m_prop.SetFloat(ShaderProp.GrayPow, 0);
            arr1[i].SetPropertyBlock(m_prop);
        }

        trans = trans.Find("Bone001");
        if(trans != null){
            trans.gameObject.SetActive(true);
            if(m_BigIcon != null){
                m_BigIcon.FakeObjModel.SetActive(false);
                m_BigIcon.FakeObjModel.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Sends the unlock request for CurId only when CanUnLockLingBao allows it, with true as its
    /// second argument. The pane changes only when Event_LingBaoUnLockSuccess arrives.
    /// </summary>
    public void OnUnLockBtnClick(){
        if(!this.LingBaoData.CanUnLockLingBao(CurId, true)){
            return;
        }
        
        CG_UnlockLingBao_Ask ask =new CG_UnlockLingBao_Ask();
        ask.Id = CurId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Opens the decompose UI. Afterwards, Event_UpdateInfoAfterLingBaoDecompose refreshes the cost
    /// through UpdateInfoAfterDecompose.
    /// </summary>
    public void OnDecomposeBtnClick(){
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.LingBaoDecompose);
    }

    /// <summary>
    /// User-facing tab switch with sound. Code paths call QiangHuaBtnOnClick directly without
    /// sound.
    /// </summary>
    void ChangeQianghuaTab(){
        QiangHuaBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    void ChangeQiLingTab(){
        QiLingBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>
    /// Shows the QiangHua tab. The decompose and level-up buttons follow the max marker set by
    /// ShowAttrInfo, so switching tabs keeps them hidden at max level. The QiLing button is always
    /// hidden here.
    /// </summary>
    public void QiangHuaBtnOnClick(){
        StopEffectOnChangeTab();

        mCurTabIndex = 0;

        m_qiangHuaBtnUnSelect.SetActive(false);
        m_qiangHuaBtnSelect.SetActive(true);
        m_qiLingBtnUnSelect.SetActive(true);
        m_qiLingBtnSelect.SetActive(false);

        if(m_qiangHuaMaxLevel.activeSelf){
            m_decomposeBtn.gameObject.SetActive(false);
            m_qiangHuaBtn.gameObject.SetActive(false);
        }
        else{
            m_decomposeBtn.gameObject.SetActive(true);
            m_qiangHuaBtn.gameObject.SetActive(true);
        }
        m_qiLingBtn.gameObject.SetActive(false);

        m_qiangHuaPanel.SetActive(true);
        m_qiLingPanel.SetActive(false);
    }

    /// <summary>
    /// Shows the QiLing tab. The QiLing button follows the QiLing max marker set by SetQiLingGo,
    /// and both QiangHua buttons are hidden.
    /// </summary>
    public void QiLingBtnOnClick(){
        StopEffectOnChangeTab();

        mCurTabIndex = 1;

        m_qiangHuaBtnUnSelect.SetActive(true);
        m_qiangHuaBtnSelect.SetActive(false);
        m_qiLingBtnUnSelect.SetActive(false);
        m_qiLingBtnSelect.SetActive(true);

        m_decomposeBtn.gameObject.SetActive(false);
        m_qiangHuaBtn.gameObject.SetActive(false);
        
        if(m_qiLingMaxLevel.activeSelf){
            m_qiLingBtn.gameObject.SetActive(false);
        }
        else{
            m_qiLingBtn.gameObject.SetActive(true);
        }

        m_qiangHuaPanel.SetActive(false);
        m_qiLingPanel.SetActive(true);
    }

    /// <summary>
    /// Uses the item id and count cached at the last draw. If the bag holds too few, it returns
    /// without a message; SetQiLingBtn normally keeps the button disabled in that case.
    /// </summary>
    public void OnQiLingBtnClick(){
        int nCurCount = (int)GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_ItemId);
        if(nCurCount < m_ItemCount){
            return;
        }

        CG_LingBaoQiLing_Ask ask = new CG_LingBaoQiLing_Ask();
        ask.Id = CurId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Reads the current level row fresh rather than the cached cost. If currency is short it shows
    /// a tip instead of sending the request.
    /// </summary>
    public void OnLevelUpBtnClick(){
        SMDLingBaoUnit unit = this.LingBaoData.GetLingBaoUnitById(CurId);
        if(unit == null){
            return;
        }

        Shark.Tab_LingBaoLevelUp dataLevelUp = Shark.DataInstance<Shark.Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
        if(dataLevelUp == null){
            return;
        }

        int nOwnNum = (int)GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(dataLevelUp.MoneyType);
        if(nOwnNum < dataLevelUp.MoneyCost){
            MessageTipManager.ShowTips("#{1663018}");
            return;
        }

        CG_LingBaoLevelUp_Ask ask = new CG_LingBaoLevelUp_Ask();
        ask.Id = CurId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Shows owned against needed and sets the level-up button. With 800 owned and 1000 needed, the
    /// label reads [F93F4C]800[-]/1000 and the button is disabled. Negative values return without
    /// changing either.
    /// </summary>
    void SetMoneyCount(int nType, int nNeed){
        long nCurNum = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(nType);
        if(nCurNum < 0 || nNeed < 0){
            return;
        }

        if(nCurNum < nNeed){
            m_qiangHuaCostLabel.text = string.Format("[F93F4C]{0}[-]/{1}", nCurNum, nNeed);
            m_qiangHuaBtn.isEnabled = false;
        }
        else{
            m_qiangHuaCostLabel.text = string.Format("[FFFFFFFF]{0}[-]/{1}", nCurNum, nNeed);
            m_qiangHuaBtn.isEnabled = true;
        }
    }

    /// <summary>
    /// The spirit item area hides and the max marker shows only when every base attribute has a
    /// spirit slot and each slot's rate is at least 10000.
    /// </summary>
    void SetQiLingGo(SMDLingBaoUnit vUnit){
        Shark.Tab_LingBaoBase dataBase = Shark.DataInstance<Shark.Tab_LingBaoBase>.Instance.GetDataById(vUnit.Id);
        if(dataBase == null){
            return;
        }

        int nMaxCount = dataBase.AttrIdList.Count;
        if(nMaxCount == vUnit.AttrList.Count){
            int nMaxRateCount = 0;
            for(int i = 0; i < vUnit.AttrList.Count; i++){
                int nRate = vUnit.AttrList[i].Rate;
                if(nRate >= 10000){
                    nMaxRateCount += 1;
                }
            }

            if(nMaxRateCount == vUnit.AttrList.Count){
                m_qiLingItemRoot.SetActive(false);
                m_qiLingMaxLevel.SetActive(true);

                m_qiLingBtn.gameObject.SetActive(false);
            }
            else{
                m_qiLingItemRoot.SetActive(true);
                m_qiLingMaxLevel.SetActive(false);
            }
        }
        else{
            m_qiLingItemRoot.SetActive(true);
            m_qiLingMaxLevel.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the QiLing item as owned against needed and enables the QiLing button once owned
    /// reaches needed; 2 of 3 disables it. The item widget's own click is replaced by
    /// SetBtnOnClickNoneBtn after each ChangeItem.
    /// </summary>
    void SetQiLingBtn(int nItemId,int nItemCount){
        Games.Item.CItem item = new CItem();
        item.ItemId = nItemId;
        int nCurCount = (int)GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);
        if(nCurCount < nItemCount){
            m_qiLingBtn.isEnabled = false;
        }
        else{
            m_qiLingBtn.isEnabled = true;
        }

        item.ItemCount = nCurCount;
        m_qiLingItem.ChangeItem(item, bitNum);
        m_qiLingItem.SetNeedCount(nItemCount, true, true);
        m_qiLingItem.SetBtnOnClickNoneBtn();
    }

    /// <summary>
    /// Plays per-slot effects after a QiLing success. A slot that has just reached exactly 10000 is
    /// marked in m_MaxRate and gets one effect. A slot below max gets the effect on every success,
    /// and a slot already marked gets none. The item tip effect and the level-up effect on the
    /// model play whenever the unit exists.
    /// </summary>
    void SetEffect(int nId){
        SMDLingBaoUnit unit = this.LingBaoData.GetLingBaoUnitById(nId);
        StringBuilder sb1 = MyStrBuilder.Get();
        sb1.Append("WSUIeffect/");
        sb1.Append(EFFECT_NAME_HENGXIAN);
        string m_effect1 = sb1.ToString();
        MyStrBuilder.Recycle(sb1);

        if(unit != null){
            // 属性升级 需要满级进度条特效和升级特效
            for(int i = 0; i < unit.AttrList.Count; i++){
                int nRate = unit.AttrList[i].Rate;
                if(nRate < 0){
                    continue;
                }
                else if(nRate == 10000){
                    if(!m_MaxRate[i]){
                        m_MaxRate[i] = true;
                        EffectManager.Instance.CreateEffect(m_effect1, m_QiLingEffectPoints[i], 0, EFFECT_NAME_HENGXIAN, 2000, null, false);
                    }
                }
                if(!m_MaxRate[i]){
                    EffectManager.Instance.CreateEffect(m_effect1, m_QiLingEffectPoints[i], 0, EFFECT_NAME_HENGXIAN, 2000, null, false);
                }
            }

            StringBuilder sb2 = MyStrBuilder.Get();
            sb2.Append("WSUIeffect/");
            sb2.Append(EFFECT_NAME_ITEM);
            string m_effect2 = sb2.ToString();
            MyStrBuilder.Recycle(sb2);
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_qiLingItemEffectRoot, 0, "WS_UI_djshiyong_01_Tip", 1000, null, false);
            EffectManager.Instance.CreateEffect(m_effect2, m_FakeObjEffectRoot, 0, EFFECT_NAME_ITEM, 5000, null, false);
        }
    }

    /// <summary>
    /// Picks the QiLing cost icon from the base Type, 1 to 5. Any other Type keeps the previous
    /// sprite.
    /// </summary>
    void SetMoneyIcon(int nType){
        switch(nType){
            case 1:{
                m_qiLingCostIcon.spriteName = "gold_030";
            }
            break;
            case 2:{
                m_qiLingCostIcon.spriteName = "gold_031";
            }
            break;
            case 3:{
                m_qiLingCostIcon.spriteName = "gold_032";
            }
            break;
            case 4:{
                m_qiLingCostIcon.spriteName = "gold_033";
            }
            break;
            case 5:{
                m_qiLingCostIcon.spriteName = "gold_034";
            }
            break;
        }
    }

    /// <summary>
    /// Decomposing changes the player's currency, so only the cost label and the level-up button
    /// state for CurId are refreshed.
    /// </summary>
    void UpdateInfoAfterDecompose(){
        SMDLingBaoUnit unit = this.LingBaoData.GetLingBaoUnitById(CurId);
        if(unit == null){
            return;
        }

        Shark.Tab_LingBaoLevelUp dataLevelUp = Shark.DataInstance<Shark.Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
        if(dataLevelUp == null){
            return;
        }

        SetMoneyCount(dataLevelUp.MoneyType, dataLevelUp.MoneyCost);
    }

    /// <summary>
    /// Finds the first gift row with Type 18, reads its first RMB row and the mission data that row
    /// names; a value above 0 picks one dictionary string for the state label, otherwise the other.
    /// The privilege button is shown only while the server level lies within
    /// WorldLvList[0]..WorldLvList[1] inclusive, so a range of 100-300 at level 250 shows it.
    /// </summary>
    void CheckPrivilege(){
        Shark.Tab_IapGift2 cfg_privilege = null;
        List<Shark.Tab_IapGift2> gifts = Shark.DataInstance<Shark.Tab_IapGift2>.Instance.ListData;
        for(int i=0; i<gifts.Count; i++){
            Shark.Tab_IapGift2 gift = gifts[i];
            if(gift.Type == 18)
            {//选择永久特权礼包
                cfg_privilege = gift;
                break;
            }
        }
        if(cfg_privilege == null) return;
        
        Shark.Tab_RMB cfg_rmb = Shark.DataInstance<Shark.Tab_RMB>.Instance.GetDataById(cfg_privilege.RmbIdList[0]);
        int num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)cfg_rmb.MDId);
        if (num > 0)
        {
            m_PrivilegeStateLabel.text = StrDictionary.GetClientDictionaryString("#{40000032}");
        }
        else
        {
            m_PrivilegeStateLabel.text = StrDictionary.GetClientDictionaryString("#{40000031}");
        }
        int lv = GameManager.gameManager.PlayerDataPool.ServerLevel;
        bool canShow = lv >= cfg_privilege.WorldLvList[0] && lv <= cfg_privilege.WorldLvList[1];//世界等级是否可见
        GetAttrList().m_lstUIButton[7].gameObject.SetActive(canShow);
    }

    /// <summary>
    /// Queues the value 6 for IapGift2Panel through AddCacheUIInfoToUI, then shows that panel.
    /// </summary>
    void OnClickPrivilege()
    {
        UIManager.AddCacheUIInfoToUI(UIInfo.IapGift2Panel, 6);
        UIManager.ShowUI(UIInfo.IapGift2Panel, null);
    }
}
